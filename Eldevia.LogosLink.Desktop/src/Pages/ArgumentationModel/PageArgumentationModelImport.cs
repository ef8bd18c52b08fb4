using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Page for importing (decision key and) argumentation model into and argumentation model database.
/// </summary>
internal partial class PageArgumentationModelImport : PageDatasetImport
{
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="PageArgumentationModelImport"/> class.
    /// </summary>
    public PageArgumentationModelImport()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Set up the page with the passed loaded argumentation model.
    /// </summary>
    /// <param name="larm">The loaded argumentation model.</param>
    internal void SetUp(LoadedArgumentationModel larm)
    {
        // Assign the field first: LoadedDataset returns it, so it has to be set before the base
        // SetUp() can use it.
        m_larm = larm;
        SetUp();
    }

    #endregion

    #region Properties

    #region Internal

    /// <summary>
    /// Tells the base import page which kind of dataset it handles.
    /// </summary>
    internal override DatasetKind DatasetKind => DatasetKind.ArgumentationModel;

    #endregion

    #region Protected

    /// <summary>
    /// The downcast of <see cref="PageDatasetImport.LoadedDataset" />.
    /// </summary>
    protected override LoadedDataset LoadedDataset => m_larm;

    #endregion

    #endregion

    #region Methods

    #region Protected

    /// <summary>
    /// The designer container is disposed only when disposing is true. The base is always called so
    /// the base page can release its own resources.
    /// </summary>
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

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion
}
