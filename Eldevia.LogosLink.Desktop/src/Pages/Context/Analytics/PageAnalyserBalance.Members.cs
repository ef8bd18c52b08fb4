/*
 * Fields of the balance analytics page: the analyser made in SetUp and the scrolling flow panel
 * that holds its three charts, with the standard designer disposal.
 */
using Eldevia.LogosLink.ContextEngine.Analytics.Balance;

namespace Eldevia.LogosLink.Desktop.Pages.Context.Analytics
{
partial class PageAnalyserBalance : PageAnalyserContext
{
    /// <summary>
    /// default! only quiets the nullable check; the field stays null until SetUp runs, so ShowData
    /// needs SetUp first.
    /// </summary>
    BalanceAnalyser m_ana = default!;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;
    private FlowLayoutPanel flpMain;
    private DevExpress.XtraCharts.ChartControl chaThemeAspects;
    private DevExpress.XtraCharts.ChartControl chaThemeOverall;
    private DevExpress.XtraCharts.ChartControl chaAspectOverall;
}
}
