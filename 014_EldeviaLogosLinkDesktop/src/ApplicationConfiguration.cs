namespace Eldevia.LogosLink.Desktop
{
	internal static class ApplicationConfiguration
	{
		public static void Initialize()
		{
			// These calls must come before the first window is created. (.NET Framework has no
			// Application.SetHighDpiMode; DPI awareness is set through DevExpress's settings in Main.)
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
		}
	}
}
