/*
 * Export page for context datasets. SetUp stores the loaded context that LoadedDataset hands to
 * the base class, then runs the base setup.
 */
namespace Eldevia.LogosLink.Desktop.Pages.Context;

internal partial class PageContextExport : PageDatasetExport
{
    LoadedContext m_lcx;

    public PageContextExport()
    {
        InitializeComponent();
    }

    internal void SetUp(LoadedContext lcx)
    {
        m_lcx = lcx;

        SetUp();
    }

    internal override Common.DatasetKind DatasetKind => Common.DatasetKind.Context;
    protected override LoadedDataset LoadedDataset => m_lcx;
}
