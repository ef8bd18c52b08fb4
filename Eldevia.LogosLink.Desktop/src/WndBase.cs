/*
 * Provides the base window that the desktop's other windows derive from. It gives them shared
 * status-bar behaviour: the window title, the user or analyst name, long-operation messages, a
 * progress bar and an optional location-and-size readout. The controls behind this behaviour come
 * from virtual properties that derived windows override. The constructor only builds designer
 * items, and SetUp must follow once the derived window's controls exist. Window events record the
 * last non-negative location and the active window, open a dataset window for each dropped file,
 * and hand closing to UiUtils with the remembered location. Progress runs as BeginUiProgress, then
 * any number of ReportUiProgress calls, then EndUiProgress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// InitializeComponent sets StartPosition to Manual, so whoever shows a derived window decides
/// where it goes. It also sets AllowDrop, which makes every derived window accept file drops.
/// </summary>
internal class WndBase : Form
{
    /// <summary>
    /// Holds the count given to BeginUiProgress and the latest index, from which ShowProgress takes
    /// CurrentProgress.
    /// </summary>
    private ProgressReporter m_prorep = null;

    #region DevExpress-Generated Controls

    #region Handling

    /// <summary>
    /// Disposed in Dispose only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #endregion

    #region Events

    /// <summary>
    /// These three items, like ribbumiCorpusHomeEmbeddedAgencyPropagate, get a caption and Id in
    /// InitializeComponent but no image, unlike the items between them.
    /// </summary>
    private BarButtonItem ribbuArgumentationModelHomeOntologyCreate;
    private BarButtonItem ribbuArgumentationModelHomeOntologyDelete;
    private BarButtonItem ribbuArgumentationModelHomeOntologyEdit;

    // Document.Home.Document.Ontology.Create
    private BarButtonItem ribbumiHomeDocumentOntologyCreate;
    // Document.Home.Document.Ontology.Edit
    private BarButtonItem ribbumiHomeDocumentOntologyEdit;
    // Document.Home.Document.Ontology.Delete
    private BarButtonItem ribbumiHomeDocumentOntologyDelete;

    // Document.Home.Document.ArgumentationModel.Create
    private BarButtonItem ribbumiHomeDocumentArgumentationModelCreate;
    // Document.Home.Document.ArgumentationModel.Edit
    private BarButtonItem ribbumiHomeDocumentArgumentationModelEdit;
    // Document.Home.Document.ArgumentationModel.Delete
    private BarButtonItem ribbumiHomeDocumentArgumentationModelDelete;

    // Document.Home.Corpus.Ontology.Create
    private BarButtonItem ribbuCorpusHomeOntologyCreate;
    // Document.Home.Corpus.Ontology.Propagate
    private BarButtonItem ribbuCorpusHomeOntologyPropagate;
    // Document.Home.Corpus.Ontology.Delete
    private BarButtonItem ribbuCorpusHomeOntologyDelete;
    // Document.Home.Corpus.Ontology.Edit
    private BarButtonItem ribbuCorpusHomeOntologyEdit;

    // Corpus.Home.Corpus.Context.Create
    private BarButtonItem ribbuCorpusHomeContextCreate;
    // Corpus.Home.Corpus.Context.Propagate
    private BarButtonItem ribbuCorpusHomeContextPropagate;
    // Corpus.Home.Corpus.Context.Delete
    private BarButtonItem ribbuCorpusHomeContextDelete;
    // Corpus.Home.Corpus.Context.Edit
    private BarButtonItem ribbuCorpusHomeContextEdit;

    // Corpus.Home.Document.Context.Create
    private BarButtonItem ribbuCorpusDocumentContextCreate;
    // Corpus.Home.Document.Context.Delete
    private BarButtonItem ribbuCorpusDocumentContextDelete;
    // Corpus.Home.Document.Context.Edit
    private BarButtonItem ribbuCorpusDocumentContextEdit;

    // Corpus.Home.Document.Ontology.Create
    private BarButtonItem ribbuCorpusDocumentOntologyCreate;
    // Corpus.Home.Document.Ontology.Delete
    private BarButtonItem ribbuCorpusDocumentOntologyDelete;
    // Corpus.Home.Document.Ontology.Edit
    private BarButtonItem ribbuCorpusDocumentOntologyEdit;

    // Corpus.Home.Document.ArgumentationModel.Create
    private BarButtonItem ribbuCorpusDocumentArgumentationModelCreate;
    // Corpus.Home.Document.ArgumentationModel.Delete
    private BarButtonItem ribbuCorpusDocumentArgumentationModelDelete;
    // Corpus.Home.Document.ArgumentationModel.Edit
    private BarButtonItem ribbuCorpusDocumentArgumentationModelEdit;

    // Corpus.Home.Topic.Context.Create
    private BarButtonItem ribbuCorpusTopicContextCreate;
    // Corpus.Home.Topic.Context.Delete
    private BarButtonItem ribbuCorpusTopicContextDelete;
    // Corpus.Home.Topic.Context.Edit
    private BarButtonItem ribbuCorpusTopicContextEdit;
    // Corpus.Home.Topic.Context.Propagate
    private BarButtonItem ribbuCorpusTopicContextPropagate;

    // Corpus.Home.Topic.Ontology.Create
    private BarButtonItem ribbuCorpusTopicOntologyCreate;
    // Corpus.Home.Topic.Ontology.Propagate
    private BarButtonItem ribbuCorpusTopicOntologyPropagate;
    // Corpus.Home.Topic.Ontology.Delete
    private BarButtonItem ribbuCorpusTopicOntologyDelete;
    // Corpus.Home.Topic.Ontology.Edit
    private BarButtonItem ribbuCorpusTopicOntologyEdit;

    private BarButtonItem ribbumiCorpusHomeEmbeddedAgencyPropagate;

    #endregion

    #endregion

    /// <summary>
    /// Stays at (0, 0) until the first Move with non-negative coordinates.
    /// </summary>
    protected Point m_ptLocation = Point.Empty;
    #region Constructors and Destructors

    /// <summary>
    /// Wires the window's event handlers through InitializeComponent but does no scaling or status
    /// display; SetUp does that.
    /// </summary>
    internal WndBase()
    {
        InitializeComponent();
    }

    #endregion

    #region Internals

    /// <summary>
    /// Kept out of the constructor because it calls virtual members whose overrides use controls
    /// the derived window creates only after this constructor returns. Scaling runs before the
    /// title and name are shown.
    /// </summary>
    internal virtual void SetUp()
    {
        // DeviceDpi is read once here, so a later move to a display with another DPI does not pass
        // through this path.
        DpiScaler dpisc = new DpiScaler(0, DeviceDpi);
        ProcessDpiScaling(dpisc);
        // Runs after scaling so that overrides of RefreshUI work on controls that are already
        // resized.
        RefreshUI();
    }

    /// <summary>
    /// Read by ShowTitle, so an override changes the caption on the next RefreshUI.
    /// </summary>
    internal virtual string Title => Application.ProductName;

    /// <summary>
    /// The DPI of the display the window is on. Mono's Windows Forms has no Control.DeviceDpi;
    /// there the window's graphics give it.
    /// </summary>
    internal new int DeviceDpi
    {
        get
        {
            // The reflection looks up the public property declared on Control, not this hiding
            // member. Where the framework lacks it, GetProperty yields null, the ?. operator gives
            // null, and the pattern fails, so the code falls through to the graphics path.
            if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                return iDpi;

            using Graphics g = CreateGraphics();
            // DpiX is a float and is rounded to an int, for example 96.0 becomes 96 and 144.0
            // becomes 144; the using declaration disposes the Graphics after the return value is
            // computed.
            return Convert.ToInt32(g.DpiX);
        }
    }

    /// <summary>
    /// Hidden so the designer never writes this runtime flag into derived forms.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal bool IsSoftClose { get; set; } = false;

    /// <summary>
    /// Empty in the base, so calling it on a window that does not override it does nothing.
    /// </summary>
    internal virtual void RefreshSettings()
    {
    }

    internal void ShowUserOrAnalystName()
    {
        // Only dataset windows have a team, so all other windows always show the plain user name.
        // The analyst is matched by the configured user name.
        Analyst? analyst = ((this is WndDataset) ? ((WndDataset)this).Team.FindAnalyst(
            ServiceFacade.AppSettings.Settings.UserName) : null);
        // A matched analyst shows the full name with the analyst icon. Otherwise ShowUserName
        // picks the icon by window kind.
        if (analyst != null)
        {
            ShowAnalystName(analyst);
            return;
        }
        ShowUserName();
    }

    internal void CloseBackstage()
    {
        Backstage_Main.Close();
        // DoEvents pumps pending messages so the change paints before the caller's synchronous
        // work resumes. Input queued meanwhile also runs here.
        Application.DoEvents();
    }

    /// <summary>
    /// Callers such as ReportUiProgress pass a decimal that goes to the bar's EditValue unchanged.
    /// </summary>
    internal void ShowProgress(decimal decProgress)
    {
        // Analysers report from their worker threads while this thread waits for them; Mono's
        // controls must not be touched from those threads (a native crash), so such reports are
        // dropped.
        if (InvokeRequired)
            return;
        StatusBarItem_Progress.EditValue = decProgress;
        Application.DoEvents();
    }

    /// <summary>
    /// Unlike ShowProgress, this does not pump messages, so the cleared bar paints at the next
    /// normal message loop.
    /// </summary>
    internal void ShowProgressDone()
    {
        // Null clears the bar rather than leaving it at the last value.
        StatusBarItem_Progress.EditValue = null;
    }

    #endregion

    #region Controls Specific to Derived Windows

    /// <summary>
    /// The base has no controls of its own, so these getters throw unless overridden. A derived
    /// window must override every item the methods it uses reach.
    /// </summary>
    protected virtual BackstageViewControl Backstage_Main =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    protected virtual BackstageViewTabItem Backstage_New =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    protected virtual BackstageViewTabItem Backstage_Open =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    /// <summary>
    /// Move and Resize check this for null before writing to it. BeginLongOperation and
    /// EndLongOperation write to it directly, so an override returning null fails there.
    /// </summary>
    protected virtual BarStaticItem StatusBarItem_Message =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    protected virtual BarEditItem StatusBarItem_Progress =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    protected virtual BarStaticItem StatusBarItem_UserName =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    #endregion

    #region Protecteds

    /// <summary>
    /// The base only logs the three scaling values and does not resize anything. With no logger
    /// set, the call does nothing.
    /// </summary>
    protected virtual void ProcessDpiScaling(DpiScaler dpisc)
    {
        // The message is built by a delegate, so the string is only formatted if the logger
        // invokes it.
        ServiceFacade.Logger?.MayLogTaggedMessageInformation(
            "UI_ReportEnvironment", GetType().Name, "ProcessDpiScaling", string.Empty, string.Empty,
            () => $"PreviousScaling = {dpisc.PreviousScaling}, NewScaling = {dpisc.NewScaling}, " +
                  $"TransformScaling = {dpisc.TransformScaling}");
    }

    /// <summary>
    /// Title comes first, then the name, and both write to controls, so a derived window must
    /// override Backstage-independent items StatusBarItem_UserName before SetUp calls this.
    /// </summary>
    protected virtual void RefreshUI()
    {
        ShowTitle();
        ShowUserOrAnalystName();
    }

    protected virtual void ShowTitle()
    {
        Text = Title;
    }

    #endregion

    #region Privates

    /// <summary>
    /// Shows the configured user name whether or not it is empty; only the icon differs between
    /// dataset and other windows.
    /// </summary>
    void ShowUserName()
    {
        StatusBarItem_UserName.Caption = ServiceFacade.AppSettings.Settings.UserName;
        // In a dataset window with no matching analyst, this icon marks that the user is not on
        // the team.
        if (this is WndDataset)
        {
            StatusBarItem_UserName.ImageOptions.Image = Resources.AnalystNone;
        }
        else
        {
            StatusBarItem_UserName.ImageOptions.Image = Resources.User;
        }
    }

    /// <summary>
    /// Only the analyst's FullName is shown, and the configured user name is not repeated.
    /// </summary>
    void ShowAnalystName(Analyst an)
    {
        StatusBarItem_UserName.Caption = an.FullName;
        StatusBarItem_UserName.ImageOptions.Image = Resources.Analyst;
    }

    #endregion

    #region Protecteds

    /// <summary>
    /// Pairs with EndLongOperation, which is what resets both the caption and the cursor.
    /// </summary>
    protected internal void BeginLongOperation(string strMessage)
    {
        StatusBarItem_Message.Caption = strMessage;
        // The message is pumped before the cursor changes, so the new caption is visible before
        // the caller's blocking work begins.
        Application.DoEvents();

        Cursor = Cursors.WaitCursor;
    }

    /// <summary>
    /// Also called from Move and Resize when the diagnostic option is on, so a move during a long
    /// operation replaces its message and cursor early.
    /// </summary>
    protected internal void EndLongOperation()
    {
        StatusBarItem_Message.Caption = "Ready";

        if (ServiceFacade.DiagnosticsSettings.UiOptions.ReportWindowLocationAndSize == true)
        {
            // Point and Size format themselves, for example "Ready - location {X=100,Y=50}, size
            // {Width=800, Height=600}".
            StatusBarItem_Message.Caption += $" - location {Location}, size {Size}";
        }

        Cursor = Cursors.Default;
    }

    protected void BeginUiProgress(int iCount)
    {
        // Must be called before ReportUiProgress. Until then, and after EndUiProgress, m_prorep is
        // null and reporting throws.
        m_prorep = new ProgressReporter(iCount);
    }

    /// <summary>
    /// iIndex is stored as-is, and the percentage or fraction comes from ProgressReporter. When
    /// called off the UI thread, the value is stored but ShowProgress drops the display.
    /// </summary>
    protected void ReportUiProgress(int iIndex)
    {
        m_prorep.CurrentValue = iIndex;
        ShowProgress(m_prorep.CurrentProgress);
    }

    /// <summary>
    /// Clearing m_prorep first means a stray ReportUiProgress after this throws instead of showing
    /// a stale bar.
    /// </summary>
    protected void EndUiProgress()
    {
        m_prorep = null;
        ShowProgressDone();
    }

    #endregion

    #region DevExpress events handlers

    private void WndBase_Activated(object sender, EventArgs e)
    {
        // Records the most recently activated window, whichever derived type it is.
        UiUtils.ActiveWindow = this;
    }

    private void WndBase_Move(object sender, EventArgs e)
    {
        // Any negative coordinate is skipped, so a minimized window, which Windows parks far
        // off-screen at large negative coordinates, keeps its last on-screen position. A window
        // placed partly left of or above the origin is skipped in the same way.
        if ((Location.X >= 0) && (Location.Y >= 0))
        {
            // m_ptLocation is the value later handed to UiUtils on closing, so only a qualifying
            // move updates what is saved.
            m_ptLocation = Location;
        }
        if (ServiceFacade.DiagnosticsSettings.UiOptions.ReportWindowLocationAndSize == true)
        {
            // A null status item is skipped rather than written to.
            if (StatusBarItem_Message != null)
            {
                // Used here only to rewrite the status caption with the new location and size. It
                // also sets "Ready" over any long-operation message and restores the default
                // cursor.
                EndLongOperation();
            }
        }
    }

    /// <summary>
    /// Mirrors Move's diagnostic branch but records no location; a resize that also moves the
    /// window raises Move separately.
    /// </summary>
    private void WndBase_Resize(object sender, EventArgs e)
    {
        if (ServiceFacade.DiagnosticsSettings.UiOptions.ReportWindowLocationAndSize == true)
        {
            if (StatusBarItem_Message != null)
            {
                EndLongOperation();
            }
        }
    }

    private void WndBase_DragEnter(object sender, DragEventArgs e)
    {
        // With no data, Effect is left untouched.
        if (e.Data == null)
        {
            return;
        }

        // Only file drops get the Copy effect. Anything else keeps None, so Windows Forms refuses
        // the drop and DragDrop never fires for it.
        if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
        {
            e.Effect = DragDropEffects.Copy;
        }
    }

    private void WndBase_DragDrop(object sender, DragEventArgs e)
    {
        if (e.Data == null)
        {
            return;
        }

        // FileDrop data is an array of full paths to the dropped files and folders.
        string[]? strPaths = (string[]?)e.Data.GetData(DataFormats.FileDrop);
        if (strPaths == null)
        {
            return;
        }

        // Each dropped path opens its own dataset window, in the order given. No filtering by
        // extension or kind happens here.
        foreach (string strPath in strPaths)
        {
            // Each path goes to ServiceFacade as given, so it decides how a path that is not a
            // dataset is handled.
            ServiceFacade.OpenDatasetWindow(strPath);
        }
    }

    /// <summary>
    /// IsSoftClose is passed unchanged, so a derived window sets it before calling Close to change
    /// how UiUtils treats the closing.
    /// </summary>
    private void WndBase_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Passes the remembered m_ptLocation rather than Location, so closing while minimized
        // still hands over the last non-negative position.
        UiUtils.ProcessWindowClosing(this, m_ptLocation, e, IsSoftClose);
    }

    #endregion

    #region Windows Form Designer generated code

    #region Overrides

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only managed components are released when disposing is true. The base Form always runs,
        // so window handles are freed on both paths.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WndBase));
            ribbuArgumentationModelHomeOntologyCreate = new BarButtonItem();
            ribbuArgumentationModelHomeOntologyDelete = new BarButtonItem();
            ribbuArgumentationModelHomeOntologyEdit = new BarButtonItem();
            ribbumiHomeDocumentOntologyCreate = new BarButtonItem();
            ribbumiHomeDocumentOntologyEdit = new BarButtonItem();
            ribbumiHomeDocumentOntologyDelete = new BarButtonItem();
            ribbumiHomeDocumentArgumentationModelCreate = new BarButtonItem();
            ribbumiHomeDocumentArgumentationModelEdit = new BarButtonItem();
            ribbumiHomeDocumentArgumentationModelDelete = new BarButtonItem();
            ribbuCorpusHomeOntologyCreate = new BarButtonItem();
            ribbuCorpusHomeOntologyPropagate = new BarButtonItem();
            ribbuCorpusHomeOntologyDelete = new BarButtonItem();
            ribbuCorpusHomeOntologyEdit = new BarButtonItem();
            ribbuCorpusHomeContextCreate = new BarButtonItem();
            ribbuCorpusHomeContextPropagate = new BarButtonItem();
            ribbuCorpusHomeContextDelete = new BarButtonItem();
            ribbuCorpusHomeContextEdit = new BarButtonItem();
            ribbuCorpusDocumentContextCreate = new BarButtonItem();
            ribbuCorpusDocumentContextDelete = new BarButtonItem();
            ribbuCorpusDocumentContextEdit = new BarButtonItem();
            ribbuCorpusDocumentOntologyCreate = new BarButtonItem();
            ribbuCorpusDocumentOntologyDelete = new BarButtonItem();
            ribbuCorpusDocumentOntologyEdit = new BarButtonItem();
            ribbuCorpusDocumentArgumentationModelCreate = new BarButtonItem();
            ribbuCorpusDocumentArgumentationModelDelete = new BarButtonItem();
            ribbuCorpusDocumentArgumentationModelEdit = new BarButtonItem();
            ribbuCorpusTopicContextCreate = new BarButtonItem();
            ribbuCorpusTopicContextDelete = new BarButtonItem();
            ribbuCorpusTopicContextEdit = new BarButtonItem();
            ribbuCorpusTopicContextPropagate = new BarButtonItem();
            ribbuCorpusTopicOntologyCreate = new BarButtonItem();
            ribbuCorpusTopicOntologyPropagate = new BarButtonItem();
            ribbuCorpusTopicOntologyDelete = new BarButtonItem();
            ribbuCorpusTopicOntologyEdit = new BarButtonItem();
            ribbumiCorpusHomeEmbeddedAgencyPropagate = new BarButtonItem();
            SuspendLayout();
            // 
            // ribbuArgumentationModelHomeOntologyCreate
            // 
            ribbuArgumentationModelHomeOntologyCreate.Caption = "Create Ontology";
            ribbuArgumentationModelHomeOntologyCreate.Id = 63;
            ribbuArgumentationModelHomeOntologyCreate.Name = "ribbuArgumentationModelHomeOntologyCreate";
            // 
            // ribbuArgumentationModelHomeOntologyDelete
            // 
            ribbuArgumentationModelHomeOntologyDelete.Caption = "Delete Ontology";
            ribbuArgumentationModelHomeOntologyDelete.Id = 64;
            ribbuArgumentationModelHomeOntologyDelete.Name = "ribbuArgumentationModelHomeOntologyDelete";
            // 
            // ribbuArgumentationModelHomeOntologyEdit
            // 
            ribbuArgumentationModelHomeOntologyEdit.Caption = "Edit Ontology";
            ribbuArgumentationModelHomeOntologyEdit.Id = 65;
            ribbuArgumentationModelHomeOntologyEdit.Name = "ribbuArgumentationModelHomeOntologyEdit";
            // 
            // ribbumiHomeDocumentOntologyCreate
            // 
            ribbumiHomeDocumentOntologyCreate.Caption = "Create Document Ontology";
            ribbumiHomeDocumentOntologyCreate.Id = 34;
            ribbumiHomeDocumentOntologyCreate.ImageOptions.Image = (Image)resources.GetObject("ribbumiHomeDocumentOntologyCreate.ImageOptions.Image");
            ribbumiHomeDocumentOntologyCreate.Name = "ribbumiHomeDocumentOntologyCreate";
            // 
            // ribbumiHomeDocumentOntologyEdit
            // 
            ribbumiHomeDocumentOntologyEdit.Caption = "Edit Document Ontology";
            ribbumiHomeDocumentOntologyEdit.Id = 35;
            ribbumiHomeDocumentOntologyEdit.ImageOptions.Image = (Image)resources.GetObject("ribbumiHomeDocumentOntologyEdit.ImageOptions.Image");
            ribbumiHomeDocumentOntologyEdit.Name = "ribbumiHomeDocumentOntologyEdit";
            // 
            // ribbumiHomeDocumentOntologyDelete
            // 
            ribbumiHomeDocumentOntologyDelete.Caption = "Delete Document Ontology";
            ribbumiHomeDocumentOntologyDelete.Id = 36;
            ribbumiHomeDocumentOntologyDelete.ImageOptions.Image = (Image)resources.GetObject("ribbumiHomeDocumentOntologyDelete.ImageOptions.Image");
            ribbumiHomeDocumentOntologyDelete.Name = "ribbumiHomeDocumentOntologyDelete";
            // 
            // ribbumiHomeDocumentArgumentationModelCreate
            // 
            ribbumiHomeDocumentArgumentationModelCreate.Caption = "Create Argumentation Model";
            ribbumiHomeDocumentArgumentationModelCreate.Id = 37;
            ribbumiHomeDocumentArgumentationModelCreate.ImageOptions.Image = (Image)resources.GetObject("ribbumiHomeDocumentArgumentationModelCreate.ImageOptions.Image");
            ribbumiHomeDocumentArgumentationModelCreate.Name = "ribbumiHomeDocumentArgumentationModelCreate";
            // 
            // ribbumiHomeDocumentArgumentationModelEdit
            // 
            ribbumiHomeDocumentArgumentationModelEdit.Caption = "Edit Argumentation Model";
            ribbumiHomeDocumentArgumentationModelEdit.Id = 38;
            ribbumiHomeDocumentArgumentationModelEdit.ImageOptions.Image = (Image)resources.GetObject("ribbumiHomeDocumentArgumentationModelEdit.ImageOptions.Image");
            ribbumiHomeDocumentArgumentationModelEdit.Name = "ribbumiHomeDocumentArgumentationModelEdit";
            // 
            // ribbumiHomeDocumentArgumentationModelDelete
            // 
            ribbumiHomeDocumentArgumentationModelDelete.Caption = "Delete Argumentation Model";
            ribbumiHomeDocumentArgumentationModelDelete.Id = 39;
            ribbumiHomeDocumentArgumentationModelDelete.ImageOptions.Image = (Image)resources.GetObject("ribbumiHomeDocumentArgumentationModelDelete.ImageOptions.Image");
            ribbumiHomeDocumentArgumentationModelDelete.Name = "ribbumiHomeDocumentArgumentationModelDelete";
            // 
            // ribbuCorpusHomeOntologyCreate
            // 
            ribbuCorpusHomeOntologyCreate.Caption = "Create Ontology";
            ribbuCorpusHomeOntologyCreate.Id = 42;
            ribbuCorpusHomeOntologyCreate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusHomeOntologyCreate.ImageOptions.Image");
            ribbuCorpusHomeOntologyCreate.Name = "ribbuCorpusHomeOntologyCreate";
            // 
            // ribbuCorpusHomeOntologyPropagate
            // 
            ribbuCorpusHomeOntologyPropagate.Caption = "Propagate Ontology";
            ribbuCorpusHomeOntologyPropagate.Id = 43;
            ribbuCorpusHomeOntologyPropagate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusHomeOntologyPropagate.ImageOptions.Image");
            ribbuCorpusHomeOntologyPropagate.Name = "ribbuCorpusHomeOntologyPropagate";
            // 
            // ribbuCorpusHomeOntologyDelete
            // 
            ribbuCorpusHomeOntologyDelete.Caption = "Delete Ontology";
            ribbuCorpusHomeOntologyDelete.Id = 44;
            ribbuCorpusHomeOntologyDelete.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusHomeOntologyDelete.ImageOptions.Image");
            ribbuCorpusHomeOntologyDelete.Name = "ribbuCorpusHomeOntologyDelete";
            // 
            // ribbuCorpusHomeOntologyEdit
            // 
            ribbuCorpusHomeOntologyEdit.Caption = "Edit Ontology";
            ribbuCorpusHomeOntologyEdit.Id = 45;
            ribbuCorpusHomeOntologyEdit.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusHomeOntologyEdit.ImageOptions.Image");
            ribbuCorpusHomeOntologyEdit.ImageOptions.LargeImage = (Image)resources.GetObject("ribbuCorpusHomeOntologyEdit.ImageOptions.LargeImage");
            ribbuCorpusHomeOntologyEdit.Name = "ribbuCorpusHomeOntologyEdit";
            // 
            // ribbuCorpusHomeContextCreate
            // 
            ribbuCorpusHomeContextCreate.Caption = "Create Context";
            ribbuCorpusHomeContextCreate.Id = 242;
            ribbuCorpusHomeContextCreate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusHomeContextCreate.ImageOptions.Image");
            ribbuCorpusHomeContextCreate.Name = "ribbuCorpusHomeContextCreate";
            // 
            // ribbuCorpusHomeContextPropagate
            // 
            ribbuCorpusHomeContextPropagate.Caption = "Propagate Context";
            ribbuCorpusHomeContextPropagate.Id = 243;
            ribbuCorpusHomeContextPropagate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusHomeContextPropagate.ImageOptions.Image");
            ribbuCorpusHomeContextPropagate.Name = "ribbuCorpusHomeContextPropagate";
            // 
            // ribbuCorpusHomeContextDelete
            // 
            ribbuCorpusHomeContextDelete.Caption = "Delete Context";
            ribbuCorpusHomeContextDelete.Id = 244;
            ribbuCorpusHomeContextDelete.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusHomeContextDelete.ImageOptions.Image");
            ribbuCorpusHomeContextDelete.Name = "ribbuCorpusHomeContextDelete";
            // 
            // ribbuCorpusHomeContextEdit
            // 
            ribbuCorpusHomeContextEdit.Caption = "Edit Context";
            ribbuCorpusHomeContextEdit.Id = 245;
            ribbuCorpusHomeContextEdit.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusHomeContextEdit.ImageOptions.Image");
            ribbuCorpusHomeContextEdit.ImageOptions.LargeImage = (Image)resources.GetObject("ribbuCorpusHomeContextEdit.ImageOptions.LargeImage");
            ribbuCorpusHomeContextEdit.Name = "ribbuCorpusHomeContextEdit";
            // 
            // ribbuCorpusDocumentContextCreate
            // 
            ribbuCorpusDocumentContextCreate.Caption = "Create Context";
            ribbuCorpusDocumentContextCreate.Id = 246;
            ribbuCorpusDocumentContextCreate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusDocumentContextCreate.ImageOptions.Image");
            ribbuCorpusDocumentContextCreate.Name = "ribbuCorpusDocumentContextCreate";
            // 
            // ribbuCorpusDocumentContextDelete
            // 
            ribbuCorpusDocumentContextDelete.Caption = "Delete Context";
            ribbuCorpusDocumentContextDelete.Id = 247;
            ribbuCorpusDocumentContextDelete.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusDocumentContextDelete.ImageOptions.Image");
            ribbuCorpusDocumentContextDelete.Name = "ribbuCorpusDocumentContextDelete";
            // 
            // ribbuCorpusDocumentContextEdit
            // 
            ribbuCorpusDocumentContextEdit.Caption = "Edit Context";
            ribbuCorpusDocumentContextEdit.Id = 248;
            ribbuCorpusDocumentContextEdit.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusDocumentContextEdit.ImageOptions.Image");
            ribbuCorpusDocumentContextEdit.ImageOptions.LargeImage = (Image)resources.GetObject("ribbuCorpusDocumentContextEdit.ImageOptions.LargeImage");
            ribbuCorpusDocumentContextEdit.Name = "ribbuCorpusDocumentContextEdit";
            // 
            // ribbuCorpusDocumentOntologyCreate
            // 
            ribbuCorpusDocumentOntologyCreate.Caption = "Create Ontology";
            ribbuCorpusDocumentOntologyCreate.Id = 249;
            ribbuCorpusDocumentOntologyCreate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusDocumentOntologyCreate.ImageOptions.Image");
            ribbuCorpusDocumentOntologyCreate.Name = "ribbuCorpusDocumentOntologyCreate";
            // 
            // ribbuCorpusDocumentOntologyDelete
            // 
            ribbuCorpusDocumentOntologyDelete.Caption = "Delete Ontology";
            ribbuCorpusDocumentOntologyDelete.Id = 250;
            ribbuCorpusDocumentOntologyDelete.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusDocumentOntologyDelete.ImageOptions.Image");
            ribbuCorpusDocumentOntologyDelete.Name = "ribbuCorpusDocumentOntologyDelete";
            // 
            // ribbuCorpusDocumentOntologyEdit
            // 
            ribbuCorpusDocumentOntologyEdit.Caption = "Edit Ontology";
            ribbuCorpusDocumentOntologyEdit.Id = 251;
            ribbuCorpusDocumentOntologyEdit.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusDocumentOntologyEdit.ImageOptions.Image");
            ribbuCorpusDocumentOntologyEdit.ImageOptions.LargeImage = (Image)resources.GetObject("ribbuCorpusDocumentOntologyEdit.ImageOptions.LargeImage");
            ribbuCorpusDocumentOntologyEdit.Name = "ribbuCorpusDocumentOntologyEdit";
            // 
            // ribbuCorpusDocumentArgumentationModelCreate
            // 
            ribbuCorpusDocumentArgumentationModelCreate.Caption = "Create Argumentation Model";
            ribbuCorpusDocumentArgumentationModelCreate.Id = 252;
            ribbuCorpusDocumentArgumentationModelCreate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusDocumentArgumentationModelCreate.ImageOptions.Image");
            ribbuCorpusDocumentArgumentationModelCreate.Name = "ribbuCorpusDocumentArgumentationModelCreate";
            // 
            // ribbuCorpusDocumentArgumentationModelDelete
            // 
            ribbuCorpusDocumentArgumentationModelDelete.Caption = "Delete Argumentation Model";
            ribbuCorpusDocumentArgumentationModelDelete.Id = 253;
            ribbuCorpusDocumentArgumentationModelDelete.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusDocumentArgumentationModelDelete.ImageOptions.Image");
            ribbuCorpusDocumentArgumentationModelDelete.Name = "ribbuCorpusDocumentArgumentationModelDelete";
            // 
            // ribbuCorpusDocumentArgumentationModelEdit
            // 
            ribbuCorpusDocumentArgumentationModelEdit.Caption = "Edit Argumentation Model";
            ribbuCorpusDocumentArgumentationModelEdit.Id = 254;
            ribbuCorpusDocumentArgumentationModelEdit.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusDocumentArgumentationModelEdit.ImageOptions.Image");
            ribbuCorpusDocumentArgumentationModelEdit.ImageOptions.LargeImage = (Image)resources.GetObject("ribbuCorpusDocumentArgumentationModelEdit.ImageOptions.LargeImage");
            ribbuCorpusDocumentArgumentationModelEdit.Name = "ribbuCorpusDocumentArgumentationModelEdit";
            // 
            // ribbuCorpusTopicContextCreate
            // 
            ribbuCorpusTopicContextCreate.Caption = "Create Context";
            ribbuCorpusTopicContextCreate.Id = 258;
            ribbuCorpusTopicContextCreate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusTopicContextCreate.ImageOptions.Image");
            ribbuCorpusTopicContextCreate.Name = "ribbuCorpusTopicContextCreate";
            // 
            // ribbuCorpusTopicContextDelete
            // 
            ribbuCorpusTopicContextDelete.Caption = "Delete Context";
            ribbuCorpusTopicContextDelete.Id = 259;
            ribbuCorpusTopicContextDelete.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusTopicContextDelete.ImageOptions.Image");
            ribbuCorpusTopicContextDelete.Name = "ribbuCorpusTopicContextDelete";
            // 
            // ribbuCorpusTopicContextEdit
            // 
            ribbuCorpusTopicContextEdit.Caption = "Edit Context";
            ribbuCorpusTopicContextEdit.Id = 260;
            ribbuCorpusTopicContextEdit.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusTopicContextEdit.ImageOptions.Image");
            ribbuCorpusTopicContextEdit.ImageOptions.LargeImage = (Image)resources.GetObject("ribbuCorpusTopicContextEdit.ImageOptions.LargeImage");
            ribbuCorpusTopicContextEdit.Name = "ribbuCorpusTopicContextEdit";
            // 
            // ribbuCorpusTopicContextPropagate
            // 
            ribbuCorpusTopicContextPropagate.Caption = "Propagate Context";
            ribbuCorpusTopicContextPropagate.Id = 261;
            ribbuCorpusTopicContextPropagate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusTopicContextPropagate.ImageOptions.Image");
            ribbuCorpusTopicContextPropagate.Name = "ribbuCorpusTopicContextPropagate";
            // 
            // ribbuCorpusTopicOntologyCreate
            // 
            ribbuCorpusTopicOntologyCreate.Caption = "Create Ontology";
            ribbuCorpusTopicOntologyCreate.Id = 262;
            ribbuCorpusTopicOntologyCreate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusTopicOntologyCreate.ImageOptions.Image");
            ribbuCorpusTopicOntologyCreate.Name = "ribbuCorpusTopicOntologyCreate";
            // 
            // ribbuCorpusTopicOntologyPropagate
            // 
            ribbuCorpusTopicOntologyPropagate.Caption = "Propagate Ontology";
            ribbuCorpusTopicOntologyPropagate.Id = 263;
            ribbuCorpusTopicOntologyPropagate.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusTopicOntologyPropagate.ImageOptions.Image");
            ribbuCorpusTopicOntologyPropagate.Name = "ribbuCorpusTopicOntologyPropagate";
            // 
            // ribbuCorpusTopicOntologyDelete
            // 
            ribbuCorpusTopicOntologyDelete.Caption = "Delete Ontology";
            ribbuCorpusTopicOntologyDelete.Id = 264;
            ribbuCorpusTopicOntologyDelete.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusTopicOntologyDelete.ImageOptions.Image");
            ribbuCorpusTopicOntologyDelete.Name = "ribbuCorpusTopicOntologyDelete";
            // 
            // ribbuCorpusTopicOntologyEdit
            // 
            ribbuCorpusTopicOntologyEdit.Caption = "Edit Ontology";
            ribbuCorpusTopicOntologyEdit.Id = 265;
            ribbuCorpusTopicOntologyEdit.ImageOptions.Image = (Image)resources.GetObject("ribbuCorpusTopicOntologyEdit.ImageOptions.Image");
            ribbuCorpusTopicOntologyEdit.ImageOptions.LargeImage = (Image)resources.GetObject("ribbuCorpusTopicOntologyEdit.ImageOptions.LargeImage");
            ribbuCorpusTopicOntologyEdit.Name = "ribbuCorpusTopicOntologyEdit";
            // 
            // ribbumiCorpusHomeEmbeddedAgencyPropagate
            // 
            ribbumiCorpusHomeEmbeddedAgencyPropagate.Caption = "Propagate";
            ribbumiCorpusHomeEmbeddedAgencyPropagate.Id = 330;
            ribbumiCorpusHomeEmbeddedAgencyPropagate.Name = "ribbumiCorpusHomeEmbeddedAgencyPropagate";
            // 
            // WndBase
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 261);
            Name = "WndBase";
            StartPosition = FormStartPosition.Manual;
            Text = "(WndBase)";
            Activated += WndBase_Activated;
            FormClosing += WndBase_FormClosing;
            DragDrop += WndBase_DragDrop;
            DragEnter += WndBase_DragEnter;
            Move += WndBase_Move;
            Resize += WndBase_Resize;
            ResumeLayout(false);
    }
    #endregion
}
