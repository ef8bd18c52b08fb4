/*
 * Question-set flavour of the shared dataset export page, which reads the set through the
 * LoadedDataset override. Callers set it up through SetUp(LoadedQuestionSet), which stores the set
 * and then runs the parameterless SetUp.
 */
namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet;

internal class PageQuestionSetExport : PageDatasetExport
{
    LoadedQuestionSet m_lqst;

    public PageQuestionSetExport()
    {
        InitializeComponent();
    }

    internal void SetUp(LoadedQuestionSet lqst)
    {
        // Stored before SetUp, because LoadedDataset returns this field.
        m_lqst = lqst;

        SetUp();
    }

    internal override Common.DatasetKind DatasetKind => Common.DatasetKind.QuestionSet;

    /// <summary>
    /// Null until SetUp(LoadedQuestionSet) has stored a set.
    /// </summary>
    protected override LoadedDataset LoadedDataset => m_lqst;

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
        components = new System.ComponentModel.Container();
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
}
