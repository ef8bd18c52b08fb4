using System.Reflection;

namespace Eldevia.Basics.DataProcessing;

public static class LibraryInfo {

	private readonly static DateTime ms_dtBuild;
	private readonly static Assembly ms_asmThis;

	static LibraryInfo() {
		ms_asmThis = Assembly.GetExecutingAssembly();
		// A build time that fails to parse leaves BuildTime at DateTime.MinValue instead of
		// failing type initialization.
		DateTime.TryParse(Properties.Resources.BuildDateTime, out ms_dtBuild);
	}

	/// <summary>
	/// Throws if the assembly lacks this attribute.
	/// </summary>
	public static string Title
		=> ms_asmThis.GetCustomAttribute<AssemblyTitleAttribute>()!.Title;

	public static string Version
		=> ms_asmThis.GetCustomAttribute<AssemblyFileVersionAttribute>()!.Version;

	public static string Company
		=> ms_asmThis.GetCustomAttribute<AssemblyCompanyAttribute>()!.Company;

	public static string Authors
		=> "Jane Sample";

	public static string Copyright
		=> ms_asmThis.GetCustomAttribute<AssemblyCopyrightAttribute>()!.Copyright;

	public static DateTime BuildTime
		=> ms_dtBuild;


	public static string CompanyUrl
		=> "http://www.sample-institute.example";
}
