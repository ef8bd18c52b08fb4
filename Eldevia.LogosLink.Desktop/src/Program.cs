using System.IO.Pipes;
using System.Threading;

namespace Eldevia.LogosLink.Desktop {
  internal static class Program {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] strsParameters) {
      // Naming the mutex after the product makes a second launch find it already existing, so
      // bIsNewInstance is false there and the arguments are forwarded instead. Under Mono the
      // mutex is seen by this process only, so a first instance listening for messages counts too.
      Mutex mtxApp = new Mutex(initiallyOwned: true, name: Application.ProductName, out bool bIsNewInstance);
      if (bIsNewInstance && IpcManager.IsFirstInstanceListening())
        bIsNewInstance = false;

      try {
        if (bIsNewInstance) { // First instance of the Desktop
          ApplicationConfiguration.Initialize();
          DevExpress.XtraEditors.WindowsFormsSettings.SetPerMonitorDpiAware(); // In case we log stdout/stderror before first GUI initialized

          WndMain wnd = new WndMain();

          // Set reference in the static class for easy access from other forms. The main window
          // is also the active one until another window is activated (without a window manager,
          // as under Xvfb, no Activated event may ever come).
          UiUtils.MainWindow = wnd;
          UiUtils.ActiveWindow = wnd;

          IpcManager ipcm = new IpcManager();

          _ = wnd.Handle; // Create the window handle on this thread so Invoke from the listener succeeds

          // Register the listener before SetUp and Run so messages from later launches are handled
          // while this window is open.
          ipcm.StartListening((string strMessageType, string strMessageParameters) => {
            // Marshal the call to the GUI thread
            wnd.Invoke((MethodInvoker)(() => {
              WndMain.HandleIpcMessage(strMessageType, strMessageParameters);
            }));
          });

          wnd.SetUp(strsParameters);
          Application.Run(mainForm: wnd);
        }
        else { // Not the first instance; send message to the main Desktop instance
          IpcManager ipcm = new IpcManager();
          
          // Each argument is sent as its own filename message, and focus is requested last, even
          // with no arguments.
          if(strsParameters.Length > 0)
            foreach(string strsParameter in strsParameters)
              ipcm.SendFilename(strsParameter);

          ipcm.SendFocus(); // Force the main instance to focus
        }
      }
      finally {
        if(mtxApp != null)
          mtxApp.Dispose();
      }
    }
  }
}
