/*
 * Balance analytics page for a loaded context. SetUp names the page, registers one data export and
 * three chart exports, scales the three charts to the display DPI and builds a BalanceAnalyser
 * over the context. ShowData reads the analyser's per-theme and overall balance records and
 * refills every chart series from scratch. The export commands save either a composed text table
 * or the chart controls as they are shown.
 */
using Eldevia.LogosLink.ContextEngine.Analytics.Balance;

namespace Eldevia.LogosLink.Desktop.Pages.Context.Analytics
{
    partial class PageAnalyserBalance : PageAnalyserContext
    {
        public PageAnalyserBalance()
        {
            InitializeComponent();
        }

        internal override void SetUp(LoadedContext lcx)
        {
            // By the parameter order of PageAnalyserContext.SetUp, true allows chart resizing,
            // which the MakeCharts overrides serve, and false disables value toggling.
            SetUp(lcx, "Balance Analytics", true, false);
            AddExportCommand("Balance Data", null, ExportBalanceData);
            AddExportSeparator();
            AddExportCommand("Theme Aspects Chart", null, ExportThemeAspectsChart);
            AddExportCommand("Theme Overall Chart", null, ExportThemeOverallChart);
            AddExportCommand("Aspect Overall Chart", null, ExportAspectOverallChart);
            var dpisc = new Eldevia.Basics.WinForms.DpiScaler(0, DeviceDpi);
            // Multiplies the base size by the DPI factor. For example, a factor of 1.5 turns 400
            // by 300 into 600 by 450; ToSize truncates any fraction.
            Size szChart = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();
            chaThemeAspects.Size = szChart;
            chaThemeOverall.Size = szChart;
            chaAspectOverall.Size = szChart;
            // Must come after the SetUp call above, which is what stores m_lcx.
            m_ana = new BalanceAnalyser(m_lcx.Context);
        }

        protected override Common.Analyser Analyser => m_ana;

        protected internal override void ShowData()
        {
            // Cast is deferred, so each of the two loops below enumerates the sorted keys again.
            IEnumerable<ContextEngine.Theme> ths = m_lcx.SortContextElements(m_ana.BalanceByThemeResults.Keys).Cast<ContextEngine.Theme>();

            // theme-aspect chart
            DevExpress.XtraCharts.Series ser;
            // These lookups use the series names set in the designer, so the two sets of names
            // must match.
            DevExpress.XtraCharts.Series serTheme = chaThemeAspects.Series["Sub-Themes"];
            DevExpress.XtraCharts.Series serPosition = chaThemeAspects.Series["Positions"];
            DevExpress.XtraCharts.Series serAgent = chaThemeAspects.Series["Agents"];
            // Clearing first lets ShowData run again without stacking points from earlier runs.
            serTheme.Points.Clear();
            serPosition.Points.Clear();
            serAgent.Points.Clear();

            foreach (var th in ths)
            {
                BalanceRecord br = m_ana.BalanceByThemeResults[th];
                // Each label follows the context window's identifier option and is shared by all
                // three series, so every theme gets a group of three values.
                string strTh = UiUtils.ContextElementToDisplay(th, m_lcx.ContextWindow.Options.ShowIdentifiers, true);
                serTheme.Points.AddPoint(strTh, br.BalanceSubThemes);
                serPosition.Points.AddPoint(strTh, br.BalancePositions);
                serAgent.Points.AddPoint(strTh, br.BalanceAgents);
            }

            // theme-overall chart
            ser = chaThemeOverall.Series["Overall"];
            ser.Points.Clear();
            foreach (var th in ths)
            {
                BalanceRecord br = m_ana.BalanceByThemeResults[th];
                // This chart labels themes with the loaded context's own formatter, not the
                // option-driven UiUtils call used above.
                ser.Points.AddPoint(m_lcx.ContextElementToDisplay(th), br.BalanceOverall);
            }
            // Adds one point for the whole context after all the per-theme points.
            ser.Points.AddPoint("Overall", m_ana.BalanceOverallResults.BalanceOverall);

            // aspect-overall chart
            ser = chaAspectOverall.Series["Overall"];
            ser.Points.Clear();
            // This chart shows only context-wide totals: one point per aspect, then the overall
            // balance.
            ser.Points.AddPoint("Sub-Themes", m_ana.BalanceOverallResults.BalanceSubThemes);
            ser.Points.AddPoint("Positions", m_ana.BalanceOverallResults.BalancePositions);
            ser.Points.AddPoint("Agents", m_ana.BalanceOverallResults.BalanceAgents);
            ser.Points.AddPoint("Overall", m_ana.BalanceOverallResults.BalanceOverall);
        }

        /// <summary>
        /// All three charts are resized together, so they keep the same size in the flow panel.
        /// </summary>
        protected override void MakeChartsLarger()
        {
            UiUtils.MakeLarger(chaThemeAspects);
            UiUtils.MakeLarger(chaThemeOverall);
            UiUtils.MakeLarger(chaAspectOverall);
        }

        protected override void MakeChartsSmaller()
        {
            UiUtils.MakeSmaller(chaThemeAspects);
            UiUtils.MakeSmaller(chaThemeOverall);
            UiUtils.MakeSmaller(chaAspectOverall);
        }

        private void ExportBalanceData()
        {
            // Builds the text table from the analyser and saves it under the title "Balance Data".
            string strFile = m_ana.ComposeBalanceByThemeResultsTable(2);
            ServiceFacade.ExportSaveText(m_lcx, "Balance Data", strFile);
        }

        /// <summary>
        /// Passes the live chart control, so the export saves the chart as currently shown,
        /// including any resizing.
        /// </summary>
        private void ExportThemeAspectsChart() => ServiceFacade.ExportSaveChart(m_lcx, "Balance Chart, Theme Aspects", chaThemeAspects);

        private void ExportThemeOverallChart() => ServiceFacade.ExportSaveChart(m_lcx, "Balance Chart, Theme Overall", chaThemeOverall);

        private void ExportAspectOverallChart() => ServiceFacade.ExportSaveChart(m_lcx, "Balance Chart, Aspect Overall", chaAspectOverall);

        /// <summary>
        /// Base chart size before DPI scaling; SetUp uses it to replace the 200 by 200 size set in
        /// the designer.
        /// </summary>
        private static Size km_szChart = new(400, 300);
    }
}
