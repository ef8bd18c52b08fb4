using System.Reflection;

namespace Eldevia.Selsaria.DataExchange
{
    /// <summary>
    /// Read-only facts about this library's own build, read from this assembly's attributes, as
    /// the other Selsaria libraries give them (the designer's About box shows them).
    /// </summary>
    public static class LibraryInfo
    {
        private static readonly Assembly ms_asmThis = typeof(LibraryInfo).Assembly;

        public static string Title => ms_asmThis.GetCustomAttribute<AssemblyTitleAttribute>().Title;

        public static string Version => ms_asmThis.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
    }
}
