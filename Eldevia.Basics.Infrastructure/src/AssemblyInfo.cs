using System;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace Eldevia.Basics.Infrastructure
{
    public class AssemblyInfo
    {
        public AssemblyInfo(object ob)
            : this(ob.GetType().Assembly)
        {

        }

        public AssemblyInfo(Type ty)
            : this(ty.Assembly)
        {

        }

        public AssemblyInfo(Assembly asm)
        {
            Assembly = asm;
            LoadData();
        }

        public string Title
        {
            get
            {
                return Assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title;
            }
        }

        public string Version
        {
            get
            {
                return Assembly.GetName().Version?.ToString();
            }
        }

        public string FileVersion
        {
            get
            {
                return Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
            }
        }

        public string Configuration
        {
            get
            {
                return Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>().Configuration;
            }
        }

        public string Company
        {
            get
            {
                return Assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
            }
        }

        public string Product
        {
            get
            {
                return Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            }
        }

        public string Authors
        {
            get
            {
                return "Jane Doe";
            }
        }

        public string Contributors
        {
            get
            {
                return "";
            }
        }

        public string LicenseDetails
        {
            get
            {
                return Assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            }
        }

        public DateTimeOffset BuildDateTime { get; private set; }

        public string CompanyUrl
        {
            get
            {
                return "http://www.institute.example";
            }
        }

        public Assembly Assembly { get; }

        private void LoadData()
        {
            var rsmgr = new ResourceManager(Assembly.GetName().Name + @".Properties.Resources", Assembly);

            string strBuildDateTime = null;
            try
            {
                strBuildDateTime = rsmgr.GetString(@"BuildDateTime", Thread.CurrentThread.CurrentUICulture);
            }
            catch
            {
            }
            if (strBuildDateTime != null)
            {
                if (DateTimeOffset.TryParse(strBuildDateTime, out var dtoBuildDateTime))
                {
                    BuildDateTime = dtoBuildDateTime;
                }
            }
        }

    }
}
