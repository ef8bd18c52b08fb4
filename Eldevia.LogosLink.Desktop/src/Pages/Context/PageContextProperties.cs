/*
 * Dataset properties page for a context, with a viewer of the datasets it links to. Navigating
 * from the viewer closes the backstage and opens the target dataset in an embedded window.
 * ShowData refreshes the viewer and resizes the structure panel to fit it.
 */
using System.Windows.Forms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.Context;

internal partial class PageContextProperties : PageDatasetProperties
{
    LoadedContext m_lcx;

    public PageContextProperties()
    {
        InitializeComponent();

        dsctxvMain.LabelWidth = LabelWidth;
        dsctxvMain.BoxHeight = BoxHeight;

        dsctxvMain.DatasetNavRequested += (_, e) =>
        {
            // The backstage is closed before the other window opens.
            m_lcx.DatasetWindow.CloseBackstage();
            // When no element is given, a null id is passed and only the dataset is opened.
            ServiceFacade.OpenEmbeddedDatasetWindow(e.Dataset, e.Element?.Id);
        };
    }

    internal void SetUp(LoadedContext lcx)
    {
        m_lcx = lcx;

        SetUp();
    }

    internal override DatasetKind DatasetKind => DatasetKind.Context;
    protected override LoadedDataset LoadedDataset => m_lcx;

    protected override void ShowData()
    {
        base.ShowData();

        dsctxvMain.SetUp(m_lcx);

        AdjustStructurePanel(dsctxvMain);
    }

    void dpivProvider_DatasetLocated(object sender, DatasetLocationEventArgs e) => ServiceFacade.OpenDatasetWindow(e.DatasetFilename, e.ElementId, false);
}
