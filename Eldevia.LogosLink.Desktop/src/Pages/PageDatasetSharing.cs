/*
 * Base page for sharing a dataset; it shows only a bold title and an info line, both set through
 * SetTitleAndInfo. A derived page supplies DatasetKind and LoadedDataset, whose base versions
 * throw.
 */
using System.Windows.Forms;

using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages;

using Controls = Eldevia.Basics.WinForms.Controls;

internal partial class PageDatasetSharing : PageDatasetOperation
{
    public PageDatasetSharing()
    {
        InitializeComponent();
    }

    internal virtual DatasetKind DatasetKind =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    /// <summary>The loaded dataset associated with this page.</summary>
    protected virtual LoadedDataset LoadedDataset =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    protected void SetTitleAndInfo(string strTitle, string strInfo)
    {
        laTitle.Text = strTitle;
        laInfo.Text = strInfo;
    }
}
