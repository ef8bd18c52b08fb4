using Eldevia.Selsaria.ModelDesigner.Properties;
using System;
using System.Reflection;
using WinFormsApp = System.Windows.Forms.Application;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Gathers operations related to application information
    /// </summary>
    static class ApplicationInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        static ApplicationInfo()
        {
            // Getting assembly info
            ms_asmThis = Assembly.GetEntryAssembly();

            // Getting build info
            DateTime.TryParse(Resources.BuildDateTime, out ms_dtBuild);
        }

        /// <summary>
        /// Gets the title
        /// </summary>
        internal static string Title => ms_asmThis.GetCustomAttribute<AssemblyTitleAttribute>().Title;

        /// <summary>
        /// Gets the version
        /// </summary>
        internal static string Version => WinFormsApp.ProductVersion;

        /// <summary>
        /// Gets the company
        /// </summary>
        internal static string Company => ms_asmThis.GetCustomAttribute<AssemblyCompanyAttribute>().Company;

        /// <summary>
        /// Gets the authors
        /// </summary>
        internal static string Authors => "Jane Doe";

        /// <summary>
        /// Gets the people to thank
        /// </summary>
        internal static string ThanksTo => "Alex Smith, Maria Jones, Sam Brown & Chris Taylor";

        /// <summary>
        /// Gets the copyright
        /// </summary>
        internal static string Copyright => ms_asmThis.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;

        /// <summary>
        /// Gets the build time
        /// </summary>
        public static DateTime BuildTime => ms_dtBuild;

        /// <summary>
        /// Gets the URL
        /// </summary>
        internal static string CompanyUrl => "http://www.research-lab.example";

        /// <summary>
        /// The build date/time
        /// </summary>
        private static DateTime ms_dtBuild;

        /// <summary>
        /// The current assembly
        /// </summary>
        private static Assembly ms_asmThis;
    }
}
