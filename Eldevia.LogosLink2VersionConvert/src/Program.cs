namespace Eldevia.LogosLink2VersionConvert {
    static class Program {
        /// <summary>
        /// The main entry point for the application. The program takes no arguments.
        /// </summary>
        [STAThread]
        static void Main() {
            ApplicationConfiguration.Initialize();
            Application.Run(new WndMain());
        }
    }
}
