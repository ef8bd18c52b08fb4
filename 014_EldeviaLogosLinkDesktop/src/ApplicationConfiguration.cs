namespace Eldevia.LogosLink.Desktop
{
	internal static class ApplicationConfiguration
	{
		public static void Initialize()
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			// These calls must come before the first window is created.
			System.Windows.Forms.Application.SetHighDpiMode(System.Windows.Forms.HighDpiMode.SystemAware);
		}
	}
}
