using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Eldevia.Basics.WinForms;


/// <summary>
/// Hands URLs, files and folders to the desktop shell: Explorer and the associated programs on
/// Windows, xdg-open elsewhere (Mono on Linux).
/// </summary>
public static class WindowsShell
{
	public static void ExploreToURL(string strUrl) {
		WindowsShell.OpenWithShell(strUrl);
	}

	public static void ExploreToFolder(string strPath) {
		WindowsShell.OpenWithShell(strPath);
	}

	/// <summary>
	/// Explorer opens the folder with the file selected; xdg-open can't select, so elsewhere the
	/// containing folder is opened.
	/// </summary>
	public static void ExploreToFile(string strPath) {
		if(WindowsShell.IsWindows) {
			Process.Start("explorer.exe", "/select,\"" + strPath + "\"");
		}
		else {
			WindowsShell.OpenWithShell(Path.GetDirectoryName(Path.GetFullPath(strPath))!);
		}
	}

	public static void OpenFileWithApp(string strPath) {
		WindowsShell.OpenWithShell(strPath);
	}

	/// <summary>
	/// Activate alone only flashes the taskbar button when another program has the focus, so on
	/// Windows the window is also made the foreground window.
	/// </summary>
	public static void BringToForeground(Form frm) {
		if(WindowsShell.IsWindows) {
			WindowsShell.SetForegroundWindow(frm.Handle);
		}
		frm.Activate();
	}


	private static bool IsWindows {
		get {
			return (Environment.OSVersion.Platform == PlatformID.Win32NT);
		}
	}

	private static void OpenWithShell(string strTarget) {
		if(WindowsShell.IsWindows) {
			Process.Start(new ProcessStartInfo(strTarget) { UseShellExecute = true });
		}
		else {
			// The target goes as one quoted argument, with inner quotes escaped.
			Process.Start(new ProcessStartInfo("xdg-open", "\"" + strTarget.Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
		}
	}


	[DllImport("user32.dll")]
	[return: MarshalAs(UnmanagedType.Bool)]
	private static extern bool SetForegroundWindow(IntPtr hWnd);
}
