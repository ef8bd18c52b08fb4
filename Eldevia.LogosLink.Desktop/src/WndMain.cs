/*
 * Runs the application's main window. SetUp restores the saved window placement, attaches a
 * backstage manager to the backstage view and stores the filenames given at startup. Once the
 * window is shown, the Shown handler may show the registration and settings dialogs, then opens
 * each stored file in its own dataset window. Ribbon buttons forward to ServiceFacade actions or
 * open help links, and keyboard shortcuts open the backstage view on a chosen tab. Closing the
 * window saves its layout and the settings. HandleIpcMessage lets another process open a file here
 * or bring the active window to the front.
 */
namespace Eldevia.LogosLink.Desktop;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Properties;

internal partial class WndMain : WndBase
{
    /// <summary>
    /// Set by SetUp and read in WndMain_Shown. SetUp must therefore run before the window is shown,
    /// or the null-forgiving access there throws.
    /// </summary>
    private IEnumerable<string>? m_strsInitialFilenames;

    internal WndMain()
    {
        InitializeComponent();
    }

    internal void SetUp(IEnumerable<string> strsFilenames)
    {
        this.BeginLongOperation("Starting up...");

        m_strsInitialFilenames = strsFilenames;

        this.Location = ServiceFacade.AppSettings.WindowLayout.Location;
        this.Size = ServiceFacade.AppSettings.WindowLayout.Size;
        this.WindowState = ServiceFacade.AppSettings.WindowLayout.State;

        new BackstageManager<LoadedDataset?>(this, this.bvcMain);

        base.SetUp();

        // This is set after base.SetUp returns, so Open Shared stays hidden whatever the base
        // setup did to it.
        this.bbuHomeOpenOpenShared.Visibility = BarItemVisibility.Never;

        this.EndLongOperation();
    }

    /// <summary>
    /// Static, so it acts on UiUtils.ActiveWindow rather than on this instance. FILENAME treats the
    /// parameters as a path to open, and FOCUS brings the window forward. Any other message type is
    /// ignored.
    /// </summary>
    internal static void HandleIpcMessage(string strMessageType, string strMessageParams)
    {
        switch (strMessageType)
        {
            case "FILENAME":
                ServiceFacade.OpenDatasetWindow(strMessageParams);

                break;

            case "FOCUS":
                UiUtils.ActiveWindow.BringToFront();
                WindowsShell.BringToForeground(UiUtils.ActiveWindow);
                // Setting Normal restores a minimized window. A maximized window also becomes
                // normal-sized.
                UiUtils.ActiveWindow.WindowState = FormWindowState.Normal;
                UiUtils.ActiveWindow.Focus();

                break;
        }
    }

    /// <summary>
    /// The settings dialog opens, with argument true, only when an analyst should be created
    /// automatically and no given name is set yet. For example, CreateAnalystIfNoMatch true with a
    /// zero-length GivenName opens it; a GivenName of any length above zero skips it.
    /// </summary>
    private static void CheckAndGetSettings()
    {
        if (ServiceFacade.AppSettings.Settings.DefaultAnalyst.CreateAnalystIfNoMatch &&
            (ServiceFacade.AppSettings.Settings.DefaultAnalyst.GivenName.Length == 0))
        {
            ServiceFacade.DoSettings(true);
        }
    }

    private static void ShowRegisterDialogIfNeeded()
    {
        if (ServiceFacade.AppSettings.ShowRegisterDialog)
        {
            new DlgRegister().ShowDialog();
        }
    }

    /// <summary>
    /// These overrides give the base class the items created by the designer for the backstage view
    /// and the status bar.
    /// </summary>
    protected override DevExpress.XtraBars.Ribbon.BackstageViewControl Backstage_Main => this.bvcMain!;

    protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_New => this.bvtNew!;

    protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_Open => this.bvtOpen!;

    protected override DevExpress.XtraBars.BarStaticItem StatusBarItem_Message => this.bsiMessage!;

    protected override DevExpress.XtraBars.BarEditItem StatusBarItem_Progress => this.beiProgress!;

    protected override DevExpress.XtraBars.BarStaticItem StatusBarItem_UserName => this.bsiUserName!;

    /// <summary>
    /// Registration comes first, then the settings check, then the files. ShowDialog blocks, so
    /// files open only after the dialogs close.
    /// </summary>
    private void WndMain_Shown(object? sender, EventArgs e)
    {
        WndMain.ShowRegisterDialogIfNeeded();

        WndMain.CheckAndGetSettings();

        m_strsInitialFilenames!.ForEach(strFilename =>
            ServiceFacade.OpenDatasetWindow(strFilename));
    }

    /// <summary>
    /// The designer sets KeyPreview, so the form sees these keys before the focused control does.
    /// SuppressKeyPress keeps the key from reaching that control. Ctrl+B opens the backstage view
    /// on its current tab, while Ctrl+Shift+N and Ctrl+Shift+O first select New or Open.
    /// </summary>
    private void WndMain_KeyDown(object? sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.B:
                if (e.Control)
                {
                    this.ribMain.ShowApplicationButtonContentControl();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                break;

            case Keys.N:
                if (e.Control && e.Shift)
                {
                    this.bvcMain.SelectedTab = this.bvtNew;
                    this.ribMain.ShowApplicationButtonContentControl();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                break;

            // Shift is required here, so plain Ctrl+O is left to the Open button's own shortcut.
            case Keys.O:
                if (e.Control && e.Shift)
                {
                    this.bvcMain.SelectedTab = this.bvtOpen;
                    this.ribMain.ShowApplicationButtonContentControl();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                break;
        }
    }

    /// <summary>
    /// The window state is always saved. Position and size are saved only in the Normal state, so a
    /// maximized or minimized window keeps its last normal bounds for the next start. The logger is
    /// disposed only after the settings have been saved.
    /// </summary>
    private void WndMain_FormClosing(object? sender, FormClosingEventArgs e)
    {
        ServiceFacade.AppSettings.WindowLayout.State = this.WindowState;

        if (this.WindowState == FormWindowState.Normal)
        {
            ServiceFacade.AppSettings.WindowLayout.Left = this.Left;
            ServiceFacade.AppSettings.WindowLayout.Top = this.Top;

            ServiceFacade.AppSettings.WindowLayout.Width = this.Width;
            ServiceFacade.AppSettings.WindowLayout.Height = this.Height;
        }

        ServiceFacade.SaveAppSettings();
        ServiceFacade.Logger?.Dispose();
    }

    private void bbuHomeNewCorpus_ItemClick(object? sender, ItemClickEventArgs e)
    {
        ServiceFacade.DoNewCorpus();
    }

    private void bbuHomeNewCorpusFromPackage_ItemClick(object? sender, ItemClickEventArgs e)
    {
        ServiceFacade.DoNewCorpusFromPackage();
    }

    private void bbuHomeNewContext_ItemClick(object? sender, ItemClickEventArgs e)
    {
        ServiceFacade.DoNewContext();
    }

    private void bbuHomeNewOntology_ItemClick(object? sender, ItemClickEventArgs e)
    {
        ServiceFacade.DoNewOntology();
    }

    private void bbuHomeNewArgumentationModel_ItemClick(object? sender, ItemClickEventArgs e)
    {
        ServiceFacade.DoNewArgumentationModel();
    }

    private void bbuHomeNewQuestionSet_ItemClick(object? sender, ItemClickEventArgs e)
    {
        ServiceFacade.DoNewQuestionSet();
    }

    private void bbuHomeNewAgencyModel_ItemClick(object? sender, ItemClickEventArgs e)
    {
        ServiceFacade.DoNewAgencyModel();
    }

    private void bbuHomeOpenOpen_ItemClick(object? sender, ItemClickEventArgs e)
    {
        ServiceFacade.DoOpen();
    }

    private void bbuHomeOpenOpenShared_ItemClick(object? sender, ItemClickEventArgs e)
    {
    }

    private void bbuHelpHelpUsersManual_ItemClick(object? sender, ItemClickEventArgs e)
    {
        WindowsShell.ExploreToURL(Resources.URL_UsersManual);
    }

    private void bbuHelpHelpIatMlResources_ItemClick(object? sender, ItemClickEventArgs e)
    {
        WindowsShell.ExploreToURL(Resources.URL_IATMLResources);
    }

    private void bbuHelpHelpReleaseHistory_ItemClick(object? sender, ItemClickEventArgs e)
    {
        WindowsShell.ExploreToURL(Resources.URL_DesktopReleaseHistory);
    }

    private void bbuHelpHelpAbout_ItemClick(object? sender, ItemClickEventArgs e)
    {
        ServiceFacade.DoAbout();
    }

    /// <summary>
    /// Disposes the designer's component container before the base class disposes the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
