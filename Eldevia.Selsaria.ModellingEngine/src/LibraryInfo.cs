using System;
using System.Reflection;

namespace Eldevia.Selsaria.ModellingEngine
{
    public static class LibraryInfo
    {
        public static string Title 
        {
            get
            {
                // GetCustomAttribute returns null when the attribute is absent, so this getter and
                // the other attribute getters throw NullReferenceException for an assembly without
                // that attribute.
                return ms_asmThis.GetCustomAttribute<AssemblyTitleAttribute>().Title;
            }
        }

        public static string Version
        {
            get
            {
                return ms_asmThis.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
            }
        }

        public static string Company
        {
            get
            {
                return ms_asmThis.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
            }
        }

        public static string Authors 
        {
            get
            {
                return "Alex Sample";
            }
        }

        public static string Copyright
        {
            get
            {
                return ms_asmThis.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            }
        }

        public static DateTime BuildTime
        {
            get
            {
                return ms_dtBuild;
            }
        }

        public static string CompanyUrl
        {
            get
            {
                return "http://www.company.example";
            }
        }

        public static string ConMLUrl
        {
            get
            {
                return "http://www.modellinglanguage.example";
            }
        }

        static LibraryInfo()
        {
            // GetExecutingAssembly resolves to the assembly that contains this class, not to the
            // caller's assembly.
            ms_asmThis = Assembly.GetExecutingAssembly();
            // If the resource text does not parse, TryParse leaves the field at DateTime.MinValue
            // without throwing, and BuildTime then returns that value.
            DateTime.TryParse(Properties.Resources.BuildDateTime, out ms_dtBuild);
        }

        // Fields

        private static readonly DateTime ms_dtBuild;
        private static Assembly ms_asmThis;
    }
}
