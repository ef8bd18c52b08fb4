using System;
using System.Reflection;

namespace Eldevia.Selsaria.DataTypes
{
    /// <summary>Provides information about the current .Net library being executed.</summary>
    public static class LibraryInfo
    {
        /// <summary>The assembly of this class library.</summary>
        private static Assembly ms_asmThis;
        /// <summary>The date and time when the library was built.</summary>
        private static readonly DateTime ms_dtBuild;

        /// <summary>Class constructor.</summary>
        static LibraryInfo()
        {
            // This is the assembly that contains this class, which is what the attribute
            // properties below read from.
            ms_asmThis = Assembly.GetExecutingAssembly();

            // If the resource text does not parse as a date under the current culture, TryParse
            // leaves the build time at default(DateTime) rather than throwing from the type
            // initializer.
            DateTime.TryParse(Properties.Resources.BuildDateTime, out ms_dtBuild);
        }

        /// <summary>Gets the name of the currently executing .Net library.</summary>
        public static string Title
        {
            get
            {
                AssemblyTitleAttribute att = ms_asmThis.GetCustomAttribute<AssemblyTitleAttribute>();
                // GetCustomAttribute returns null when the attribute is absent, so this property
                // and the other attribute-based properties require the matching assembly attribute
                // to be declared.
                return att.Title;
            }
        }

        /// <summary>Gets the version of the currently executing .Net library.</summary>
        public static string Version
        {
            get
            {
                AssemblyFileVersionAttribute att = ms_asmThis.GetCustomAttribute<AssemblyFileVersionAttribute>();
                // This reads the file version attribute, not the assembly version, so the two can
                // differ.
                return att.Version;
            }
        }

        /// <summary>Gets the company behind the currently executing .Net library.</summary>
        public static string Company
        {
            get
            {
                AssemblyCompanyAttribute att = ms_asmThis.GetCustomAttribute<AssemblyCompanyAttribute>();
                return att.Company;
            }
        }

        /// <summary>Gets the author of the currently executing .Net library.</summary>
        public static string Authors
        {
            get
            {
                return "Alex Sample";
            }
        }

        /// <summary>Gets the copyright indication for the currently executing .Net library.</summary>
        public static string Copyright
        {
            get
            {
                AssemblyCopyrightAttribute att = ms_asmThis.GetCustomAttribute<AssemblyCopyrightAttribute>();
                return att.Copyright;
            }
        }

        /// <summary>Gets the build time at which the currently executing .Net library was built.</summary>
        public static DateTime BuildTime
        {
            get
            {
                // This holds default(DateTime) when the build-time resource could not be parsed.
                return ms_dtBuild;
            }
        }

        /// <summary>Gets the URL of the company behind this DLL.</summary>
        public static string CompanyUrl
        {
            get
            {
                return "http://www.company.example";
            }
        }

        /// <summary>Gets the URL of the ConML initiative.</summary>
        public static string ConMLUrl
        {
            get
            {
                return "http://www.modelling-initiative.example";
            }
        }
    }
}
