using System.Reflection;
using Eldevia.Basics.DataTypes.Properties;


namespace Eldevia.Basics.DataTypes;

/// <summary>
/// Contains metadata about this library.
/// </summary>
public static class LibraryInfo
{
    /// <summary>
    /// The date and time at which this library was built.
    /// </summary>
    private static readonly DateTime ms_dtBuild;
    /// <summary>
    /// This library's assembly.
    /// </summary>
    private static readonly Assembly ms_asmThis;

    /// <summary>
    /// Initialise the build's metadata.
    /// </summary>
    static LibraryInfo()
    {
        // Capture this library's assembly once, so every metadata property reads its attributes
        // from this library and not from the calling assembly.
        ms_asmThis = Assembly.GetExecutingAssembly();

        // A build time that fails to parse is ignored. BuildTime then stays at DateTime.MinValue,
        // and the type initialiser does not throw and make the whole class unusable.
        _ = DateTime.TryParse(Resources.BuildDateTime, out ms_dtBuild);
    }



    /// <summary>
    /// The <see cref="AssemblyTitleAttribute.Title"/> property of the executing assembly.
    /// </summary>
    public static string Title =>
        ms_asmThis.GetCustomAttribute<AssemblyTitleAttribute>()!.Title;

    /// <summary>
    /// The <see cref="AssemblyFileVersionAttribute.Version"/> property of this library.
    /// </summary>
    public static string Version =>
        ms_asmThis.GetCustomAttribute<AssemblyFileVersionAttribute>()!.Version;

    /// <summary>
    /// The <see cref="AssemblyCompanyAttribute.Company"/> property of this library.
    /// </summary>
    public static string Company =>
        ms_asmThis.GetCustomAttribute<AssemblyCompanyAttribute>()!.Company;

    /// <summary>
    /// List of authors of this library, as a free-form string.
    /// </summary>
    public static string Authors =>
        "Alex Sample";

    /// <summary>
    /// The <see cref="AssemblyCopyrightAttribute.Copyright"/> property of this library.
    /// </summary>
    public static string Copyright =>
        ms_asmThis.GetCustomAttribute<AssemblyCopyrightAttribute>()!.Copyright;

    /// <summary>
    /// The date and time at which this library was built.
    /// </summary>
    public static DateTime BuildTime =>
        ms_dtBuild;

    /// <summary>
    /// URL to more information about this library.
    /// </summary>
    public static string CompanyUrl =>
        "http://www.research-institute.example";
}
