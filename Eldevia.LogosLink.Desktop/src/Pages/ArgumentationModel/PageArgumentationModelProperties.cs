using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Page for displaying and editing high level properties of (decision key and) argumentation model.
/// </summary>
internal partial class PageArgumentationModelProperties : PageDatasetProperties
{
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="PageArgumentationModelProperties"/> class.
    /// </summary>
    public PageArgumentationModelProperties()
    {
        InitializeComponent();

        // Copies the page's label width and box height into the viewer. This overrides the
        // designer's LabelWidth of 107, so the viewer lines up with the page's own fields.
        dsctxvMain.LabelWidth = LabelWidth; // Hack.
        dsctxvMain.BoxHeight = BoxHeight; // Hack.
        // Navigating from the context viewer closes the backstage, then opens the target dataset.
        // A null element passes a null id.
        dsctxvMain.DatasetNavRequested += (_, e) =>
        {
            // m_larm is read when the event fires, so SetUp must have run before any navigation.
            m_larm.DatasetWindow.CloseBackstage();
            ServiceFacade.OpenEmbeddedDatasetWindow(e.Dataset, e.Element?.Id);
        };
    }

    /// <summary>
    /// Set up the page with the passed loaded argumentation model.
    /// </summary>
    /// <param name="larm">The loaded argumentation model.</param>
    internal void SetUp(LoadedArgumentationModel larm)
    {
        // Set before SetUp() because LoadedDataset returns this field.
        m_larm = larm;
        SetUp();
    }

    #endregion

    #region Properties

    #region Internal

    internal override DatasetKind DatasetKind => DatasetKind.ArgumentationModel;

    #endregion

    #region Protected

    /// <summary>
    /// The downcast of <see cref="PageDatasetProperties.LoadedDataset" />.
    /// </summary>
    protected override LoadedDataset LoadedDataset => m_larm;

    #endregion

    #endregion

    #region Methods

    #region Event handlers

    /// <summary>
    /// Does the work for <see cref="PageDatasetProperties.ShowData" />.
    /// </summary>
    protected override void ShowData()
    {
        // Base data is shown first. The viewer is then filled from the current model, and the
        // structure panel is adjusted to the filled viewer.
        base.ShowData();

        dsctxvMain.SetUp(m_larm);
        AdjustStructurePanel(dsctxvMain);
    }

    #endregion

    #region Protected

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #endregion

    #region Fields

    private LoadedArgumentationModel m_larm;
    private System.ComponentModel.IContainer components;
    private Controls.DatasetContextViewer dsctxvMain;

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        dsctxvMain = new Controls.DatasetContextViewer();
        SuspendLayout();
        // 
        // dsctxvMain
        // 
        dsctxvMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        dsctxvMain.LabelWidth = 107;
        dsctxvMain.Location = new Point(33, 241);
        dsctxvMain.Name = "dsctxvMain";
        dsctxvMain.Size = new Size(508, 53);
        dsctxvMain.TabIndex = 15;
        // 
        // PageArgumentationModelProperties
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(dsctxvMain);
        Name = "PageArgumentationModelProperties";
        Controls.SetChildIndex(dsctxvMain, 0);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
