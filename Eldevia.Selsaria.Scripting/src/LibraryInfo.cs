using System;
using System.Reflection;


namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// A set of properties that describe the ConML library.
	/// </summary>
	public static class LibraryInfo
	{
		static readonly DateTime	ms_dtBuild;
		static Assembly				ms_asmThis;

		/// <summary>
		/// If the build timestamp resource does not parse, BuildTime stays DateTime.MinValue and no
		/// exception is raised.
		/// </summary>
		static LibraryInfo()
		{
			ms_asmThis = Assembly.GetExecutingAssembly();
			DateTime.TryParse(Properties.Resources.BuildDateTime, out ms_dtBuild);
		}

		/// <summary>
		/// The title of the library.
		/// </summary>
		public static string Title
		{
			// Throws NullReferenceException if the assembly has no title attribute. The same
			// applies to the other attribute-based properties below.
			get { AssemblyTitleAttribute ata = ms_asmThis.GetCustomAttribute<AssemblyTitleAttribute>(); return ata.Title; }
		}

		/// <summary>
		/// The version of the library.
		/// </summary>
		public static string Version
		{
			get { AssemblyFileVersionAttribute afva = ms_asmThis.GetCustomAttribute<AssemblyFileVersionAttribute>(); return afva.Version; }
		}

		/// <summary>
		/// The name of the company that makes the library.
		/// </summary>
		public static string Company
		{
			get { AssemblyCompanyAttribute aca = ms_asmThis.GetCustomAttribute<AssemblyCompanyAttribute>(); return aca.Company; }
		}

		/// <summary>
		/// The authors of the library.
		/// </summary>
		public static string Authors
		{
			get { return "Alex Morgan"; }
		}

		/// <summary>
		/// The copyright notice for the library.
		/// </summary>
		public static string Copyright
		{
			get { AssemblyCopyrightAttribute aca = ms_asmThis.GetCustomAttribute<AssemblyCopyrightAttribute>(); return aca.Copyright; }
		}

		/// <summary>
		/// The time stamp when this version of the library was built.
		/// </summary>
		public static DateTime BuildTime
		{
			get { return ms_dtBuild; }
		}

		/// <summary>
		/// The URL for the company that makes this library.
		/// </summary>
		public static string CompanyUrl
		{
			get { return "http://www.research-institute.example"; }
		}

		/// <summary>
		/// The URL for knowing more about ConML.
		/// </summary>
		public static string ConMLUrl
		{
			get { return "http://www.conml.example"; }
		}
	}
}
