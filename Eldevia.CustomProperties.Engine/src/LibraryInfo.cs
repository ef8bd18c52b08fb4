/*
 * Exposes metadata read from this assembly's attributes, plus a build time parsed once from a
 * resource string in the static constructor.
 */
using System.Reflection;
using Eldevia.CustomProperties.Engine.Properties;

namespace Eldevia.CustomProperties.Engine;

public static class LibraryInfo
{
	private static readonly DateTime ms_dtBuild;

	private static readonly Assembly ms_asmThis;

	public static string Title => ms_asmThis.GetCustomAttribute<AssemblyTitleAttribute>().Title;

	public static string Version => ms_asmThis.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;

	public static string Company => ms_asmThis.GetCustomAttribute<AssemblyCompanyAttribute>().Company;

	public static string Authors => "Jane Doe";

	public static string Copyright => ms_asmThis.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;

	public static DateTime BuildTime => ms_dtBuild;

	public static string CompanyUrl => "http://www.research-lab.example";

	static LibraryInfo()
	{
		ms_asmThis = Assembly.GetExecutingAssembly();
		// If the resource text does not parse, TryParse leaves the build time at
		// DateTime.MinValue.
		DateTime.TryParse(Resources.BuildDateTime, out ms_dtBuild);
	}
}
