using System.Windows.Forms;

using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;

using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages;

public partial class PageDatasetTab : BetterTabPageContent
{
    public PageDatasetTab()
    {
        InitializeComponent();
    }

    /// <summary>Handles DPI scaling changes.</summary>
    internal virtual void ProcessDpiScaling(DpiScaler dpisc)
    {
        // The message is passed as a delegate, so the scaling values are formatted only when the
        // logger builds the text.
        ServiceFacade.Logger?.MayLogTaggedMessageInformation
        (
            "UI_ReportEnvironment",
            GetType().Name,
            nameof(ProcessDpiScaling),
            string.Empty,
            string.Empty,
            () => $"PreviousScaling = {dpisc.PreviousScaling}, NewScaling = {dpisc.NewScaling}, " +
                $"TransformScaling = {dpisc.TransformScaling}"
        );
    }

    /// <summary>
    /// The DPI of the display the page is on. Mono's Windows Forms has no Control.DeviceDpi;
    /// there the page's graphics give it.
    /// </summary>
    protected new int DeviceDpi
    {
        get
        {
            if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                return iDpi;

            using System.Drawing.Graphics g = CreateGraphics();
            return System.Convert.ToInt32(g.DpiX);
        }
    }

    /// <summary>Refreshes the data on the page.</summary>
    protected internal virtual void ShowData()
    {
        RefreshUI();
    }

    /// <summary>Refreshes the user interface appearance and settings on the page.</summary>
    protected internal virtual void RefreshUI()
    {
    }

    /// <summary>Refreshes the settings on the page.</summary>
    protected internal virtual void RefreshSettings()
    {
    }

    /// <summary>
    /// Returns strBaseTitle if no page in the dataset window uses it, else the first free " (n)"
    /// counting from 2; with "Info" and "Info (2)" taken, it gives "Info (3)".
    /// </summary>
    private protected string MakeNumberedTitle(LoadedDataset lds, string strBaseTitle)
    {
        HashSet<string> setTaken = [.. lds.DatasetWindow.Pages.Values.Select(pa => pa.Title)];

        int ix = 1;
        string sReturn = strBaseTitle;

        while (setTaken.Contains(sReturn))
        {
            ix++;
            sReturn = strBaseTitle + " (" + ix.ToString() + ")";
        }

        return sReturn;
    }
}
