/*
 * Shows a question set's dataset properties, with a context viewer below them that is set up from
 * the loaded question set. SetUp must store that set before ShowData or the viewer's navigation
 * handler reads it.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet;

internal class PageQuestionSetProperties : PageDatasetProperties
{
    LoadedQuestionSet m_lqst;

    public PageQuestionSetProperties()
    {
        InitializeComponent();

        // Replaces the designer's LabelWidth of 107 with the page's own sizes.
        dsctxvMain.LabelWidth = LabelWidth;
        dsctxvMain.BoxHeight = BoxHeight;

        // A navigation request closes the backstage, then opens the chosen dataset embedded,
        // passing the element's Id, or null if there is no element.
        dsctxvMain.DatasetNavRequested += (_, e) =>
        {
            m_lqst.DatasetWindow.CloseBackstage();
            ServiceFacade.OpenEmbeddedDatasetWindow(e.Dataset, e.Element?.Id);
        };
    }

    internal void SetUp(LoadedQuestionSet lqst)
    {
        m_lqst = lqst;

        SetUp();
    }

    internal override DatasetKind DatasetKind => DatasetKind.QuestionSet;
    protected override LoadedDataset LoadedDataset => m_lqst;

    protected override void ShowData()
    {
        base.ShowData();

        dsctxvMain.SetUp(m_lqst);

        AdjustStructurePanel(dsctxvMain);
    }

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        dsctxvMain = new LogosLink.Desktop.Controls.DatasetContextViewer();
        SuspendLayout();
        // 
        // dsctxvMain
        // 
        dsctxvMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        dsctxvMain.LabelWidth = 107;
        dsctxvMain.Location = new System.Drawing.Point(33, 241);
        dsctxvMain.Name = "dsctxvMain";
        dsctxvMain.Size = new System.Drawing.Size(508, 53);
        dsctxvMain.TabIndex = 15;
        // 
        // PageQuestionSetProperties
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(dsctxvMain);
        Name = "PageQuestionSetProperties";
        Controls.SetChildIndex(dsctxvMain, 0);
        ResumeLayout(false);
        PerformLayout();
    }

    private Controls.DatasetContextViewer dsctxvMain;
}
