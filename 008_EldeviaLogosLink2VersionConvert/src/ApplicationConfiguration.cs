namespace Eldevia.LogosLink2VersionConvert {
    static class ApplicationConfiguration {
        public static void Initialize() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // .NET Framework has no Application.SetHighDpiMode.
        }
    }
}
