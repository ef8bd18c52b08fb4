namespace Eldevia.LogosLink2VersionConvert {
    static class ApplicationConfiguration {
        public static void Initialize() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // .NET Framework has no Application.SetHighDpiMode.
            SetDefaultFont(new System.Drawing.Font("Segoe UI", 9F));
        }

        // The forms are laid out for newer .NET's default font, Segoe UI 9pt (AutoScaleDimensions 7x15).
        // .NET Framework and Mono default to Microsoft Sans Serif 8.25pt, which scales them down; under
        // Mono 23-pixel buttons then lose their captions. .NET Framework has no Application.SetDefaultFont,
        // so the font goes where Control.DefaultFont reads it: Mono's theme, or .NET Framework's field.
        static void SetDefaultFont(System.Drawing.Font font) {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance
                | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            System.Reflection.Assembly swf = typeof(Control).Assembly;
            object? theme = swf.GetType("System.Windows.Forms.ThemeEngine")?.GetProperty("Current", flags)?.GetValue(null);
            if (theme != null)
                swf.GetType("System.Windows.Forms.Theme")?.GetField("default_font", flags)?.SetValue(theme, font);
            else
                typeof(Control).GetField("defaultFont", flags)?.SetValue(null, font);
        }
    }
}
