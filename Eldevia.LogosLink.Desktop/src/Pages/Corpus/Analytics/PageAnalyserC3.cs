/*
 * Builds a corpus analytics page that plots, for themes and for positions, three pairwise scatter
 * charts of centrality, cogency and contentiousness, and shows a correlation figure for each pair.
 * SetUp registers the export menu commands, sizes the charts for the screen DPI, creates the
 * C3Analyser and clears the placeholder label text. After that, the agent picker and the exponent
 * box write their values into the analyser and call RefreshUI. ShowData copies the analyser's
 * results into the labels and charts, but only after a successful run. Export commands read either
 * the analyser's composed tables or the charts as they currently appear.
 */
using Eldevia.LogosLink.CorpusEngine.Analytics.C3;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal partial class PageAnalyserC3: PageAnalyserCorpus
    {
        /// <summary>
        /// Null until SetUp runs. ReloadEnvironmentInfo and the Analyser property must therefore
        /// cope with it being unset.
        /// </summary>
        private C3Analyser m_ana;
        /// <summary>
        /// Holds the reference context the agent picker was last built from. The picker is rebuilt
        /// only when the analyser's context differs from it.
        /// </summary>
        private ContextEngine.Context m_cxCurrent;

        /// <summary>
        /// Chart size before DPI scaling. SetUp multiplies both sides by the scaler's factor, so a
        /// factor of 1.5 gives 900×750 and 1.25 gives 750×625.
        /// </summary>
        private static System.Drawing.Size km_szChart = new System.Drawing.Size(600, 500);

        public PageAnalyserC3()
        {
            InitializeComponent();
            // The first theme chart receives focus when the page is shown.
            FocusOnShown = chaThemeCentralityCogency;
        }

        internal override void SetUp(LoadedCorpus lcor)
        {
            // The base SetUp runs before the analyser is created, and the analyser is built from
            // m_lcor.Corpus below.
            SetUp(lcor, "C3 Analytics", true, false);
            System.Windows.Forms.ToolStripMenuItem tsiThemes = AddExportCommandGroup("Linked Themes", null, null);
            AddExportCommand("Centrality/Cogency Data", null, ExportThemeCentralityCogencyData, tsiThemes);
            AddExportCommand("Centrality/Contentiousness Data", null, ExportThemeCentralityContentiousnessData, tsiThemes);
            AddExportCommand("Cogency/Contentiousness Data", null, ExportThemeCogencyContentiousnessData, tsiThemes);
            AddExportSeparator(tsiThemes);
            AddExportCommand("Centrality/Cogency Chart", null, ExportThemeCentralityCogencyChart, tsiThemes);
            AddExportCommand("Centrality/Contentiousness Chart", null, ExportThemeCentralityContentiousnessChart, tsiThemes);
            AddExportCommand("Cogency/Contentiousness Chart", null, ExportThemeCogencyContentiousnessChart, tsiThemes);
            System.Windows.Forms.ToolStripMenuItem tsiPositions = AddExportCommandGroup("Linked Positions", null, null);
            AddExportCommand("Centrality/Cogency Data", null, ExportPositionCentralityCogencyData, tsiPositions);
            AddExportCommand("Centrality/Contentiousness Data", null, ExportPositionCentralityContentiousnessData, tsiPositions);
            AddExportCommand("Cogency/Contentiousness Data", null, ExportPositionCogencyContentiousnessData, tsiPositions);
            AddExportSeparator(tsiPositions);
            AddExportCommand("Centrality/Cogency Chart", null, ExportPositionCentralityCogencyChart, tsiPositions);
            AddExportCommand("Centrality/Contentiousness Chart", null, ExportPositionCentralityContentiousnessChart, tsiPositions);
            AddExportCommand("Cogency/Contentiousness Chart", null, ExportPositionCogencyContentiousnessChart, tsiPositions);
            Eldevia.Basics.WinForms.DpiScaler dpisc = new Eldevia.Basics.WinForms.DpiScaler(0, DeviceDpi);
            // Each side is multiplied as a float and then converted back with ToSize, which
            // truncates any fractional pixel.
            System.Drawing.Size szChart = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();
            // Every chart gets the same DPI-scaled size, replacing the 200×200 set in the
            // designer.
            chaThemeCentralityCogency.Size = szChart;
            chaThemeCentralityContentiousness.Size = szChart;
            chaThemeCogencyContentiousness.Size = szChart;
            chaPositionCentralityCogency.Size = szChart;
            chaPositionCentralityContentiousness.Size = szChart;
            chaPositionCogencyContentiousness.Size = szChart;
            m_ana = new C3Analyser(m_lcor.Corpus);
            // The box takes its start value from the analyser's default. The value must lie within
            // the box's range (maximum 10), or the assignment throws. If it differs from the
            // designer value of 3, ValueChanged fires and writes the same value back to the
            // analyser.
            nudContentiousnessExponent.Value = Convert.ToDecimal(m_ana.ContentiousnessExponent);
            // These labels hold designer placeholder text, so they are blanked until ShowData
            // fills them.
            laArgumentationModelCount.Text = string.Empty;
            laThemeCentralityCogencyCorrelation.Text = string.Empty;
            laThemeCentralityContentiousnessCorrelation.Text = string.Empty;
            laThemeCogencyContentiousnessCorrelation.Text = string.Empty;
            laPositionCentralityCogencyCorrelation.Text = string.Empty;
            laPositionCentralityContentiousnessCorrelation.Text = string.Empty;
            laPositionCogencyContentiousnessCorrelation.Text = string.Empty;
            // The analyser exists by this point, so this call gets past the null guard and sets up
            // the agent picker.
            ReloadEnvironmentInfo();
        }

        protected override Common.Analyser Analyser => m_ana;

        protected override void ReloadEnvironmentInfo()
        {
            base.ReloadEnvironmentInfo();
            // The base class may call this before SetUp has created the analyser; in that case
            // only the base work is done.
            if (m_ana is null) 
                return;
            if (m_ana.ReferenceContext is not null && m_ana.ReferenceContext != m_cxCurrent)
            {
                m_cxCurrent = m_ana.ReferenceContext;
                // The picker is rebuilt from the new context's agents. It is not rebuilt when the
                // context is unchanged.
                itpkAgent.SetUp(LoadedContext.FromEmbedded(m_ana.ReferenceContext, false), true, m_ana.ReferenceContext.Agents, null);
            }
            // With no reference context the picker stays disabled, though its selection is still
            // synced to the analyser's Agent.
            itpkAgent.Enabled = m_ana.ReferenceContext is not null;
            itpkAgent.SelectedItem = m_ana.Agent;
        }

        protected override string GetSecondaryParametersText()
        {
            string strContentiousnessExponent = "Contentiousness exponent: ";
            strContentiousnessExponent += Eldevia.Basics.DataProcessing.DataConversion.DoubleToText(Convert.ToDouble(nudContentiousnessExponent.Value), 2);
            // There is only one item, so no "; " separator appears. Further parameters would be
            // added to this array.
            string[] sds = [strContentiousnessExponent];
            return string.Join("; ", sds);
        }

        internal protected override void ShowData()
        {
            base.ShowData();
            // Any status other than FinishedSuccess leaves the labels and charts as they were.
            if (m_ana.Status != Common.AnalyserStatus.FinishedSuccess)
                return;
            // The correlation labels below use four decimals, while the exponent text uses two.
            laArgumentationModelCount.Text = Eldevia.Basics.DataProcessing.DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);
            laThemeCentralityCogencyCorrelation.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToText(m_ana.ThemeCentralityCogencyCorrelation, 4);
            laThemeCentralityContentiousnessCorrelation.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToText(m_ana.ThemeCentralityContentiousnessCorrelation, 4);
            laThemeCogencyContentiousnessCorrelation.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToText(m_ana.ThemeCogencyContentiousnessCorrelation, 4);
            PrepareAndAddThemePoints(chaThemeCentralityCogency, m_ana.ThemeCentralityCogencyResults);
            PrepareAndAddThemePoints(chaThemeCentralityContentiousness, m_ana.ThemeCentralityContentiousnessResults);
            PrepareAndAddThemePoints(chaThemeCogencyContentiousness, m_ana.ThemeCogencyContentiousnessResults);
            laPositionCentralityCogencyCorrelation.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToText(m_ana.PositionCentralityCogencyCorrelation, 4);
            laPositionCentralityContentiousnessCorrelation.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToText(m_ana.PositionCentralityContentiousnessCorrelation, 4);
            laPositionCogencyContentiousnessCorrelation.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToText(m_ana.PositionCogencyContentiousnessCorrelation, 4);
            PrepareAndAddPositionPoints(chaPositionCentralityCogency, m_ana.PositionCentralityCogencyResults);
            PrepareAndAddPositionPoints(chaPositionCentralityContentiousness, m_ana.PositionCentralityContentiousnessResults);
            PrepareAndAddPositionPoints(chaPositionCogencyContentiousness, m_ana.PositionCogencyContentiousnessResults);
        }

        /// <summary>
        /// Resets zoom and scroll, then refills the chart's single designer series with one point
        /// per theme. Value1 is the argument and Value2 is the value. An empty dictionary leaves
        /// the chart empty.
        /// </summary>
        private static void PrepareAndAddThemePoints(DevExpress.XtraCharts.ChartControl cha, IReadOnlyDictionary<Theme, C3Record> dic)
        {
            UiUtils.ResetZoomAndScroll(cha);
            DevExpress.XtraCharts.Series ser = cha.Series[0];
            ser.Points.Clear();
            foreach (KeyValuePair<Theme, C3Record> kvp in dic)
            {
                int iIndex = ser.Points.Add(new DevExpress.XtraCharts.SeriesPoint(kvp.Value.Value1, kvp.Value.Value2));
                // The hint fills the {HINT} slot of the crosshair pattern set in the designer,
                // above the two percentage lines.
                ser.Points[iIndex].ToolTipHint = UiUtils.ThemeToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true);
            }
        }

        /// <summary>
        /// Does the same as the theme version for positions. It differs only in how the hint text
        /// is built, with a different display call and argument list.
        /// </summary>
        private static void PrepareAndAddPositionPoints(DevExpress.XtraCharts.ChartControl cha, IReadOnlyDictionary<Position, C3Record> dic)
        {
            UiUtils.ResetZoomAndScroll(cha);
            DevExpress.XtraCharts.Series ser = cha.Series[0];
            ser.Points.Clear();
            foreach (KeyValuePair<Position, C3Record> kvp in dic)
            {
                int iIndex = ser.Points.Add(new DevExpress.XtraCharts.SeriesPoint(kvp.Value.Value1, kvp.Value.Value2));
                ser.Points[iIndex].ToolTipHint = UiUtils.PositionToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers);
            }
        }

        /// <summary>
        /// Applies the same UiUtils step to all six charts, so the theme and position tabs stay the
        /// same size.
        /// </summary>
        protected override void MakeChartsLarger()
        {
            UiUtils.MakeLarger(chaThemeCentralityCogency);
            UiUtils.MakeLarger(chaThemeCentralityContentiousness);
            UiUtils.MakeLarger(chaThemeCogencyContentiousness);
            UiUtils.MakeLarger(chaPositionCentralityCogency);
            UiUtils.MakeLarger(chaPositionCentralityContentiousness);
            UiUtils.MakeLarger(chaPositionCogencyContentiousness);
        }

        protected override void MakeChartsSmaller()
        {
            UiUtils.MakeSmaller(chaThemeCentralityCogency);
            UiUtils.MakeSmaller(chaThemeCentralityContentiousness);
            UiUtils.MakeSmaller(chaThemeCogencyContentiousness);
            UiUtils.MakeSmaller(chaPositionCentralityCogency);
            UiUtils.MakeSmaller(chaPositionCentralityContentiousness);
            UiUtils.MakeSmaller(chaPositionCogencyContentiousness);
        }

        /// <summary>
        /// Each data export passes 2 to the analyser's compose method and saves the returned text
        /// under the given title. The other five data exports follow the same pattern.
        /// </summary>
        private void ExportThemeCentralityCogencyData()
        {
            string strContent = m_ana.ComposeThemeCentralityCogencyTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Theme Centrality-Cogency", strContent);
        }

        private void ExportThemeCentralityContentiousnessData()
        {
            string strContent = m_ana.ComposeThemeCentralityContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Theme Centrality-Contentiousness", strContent);
        }

        private void ExportThemeCogencyContentiousnessData()
        {
            string strContent = m_ana.ComposeThemeCogencyContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Theme Cogency-Contentiousness", strContent);
        }

        /// <summary>
        /// Chart exports hand over the live control, so the saved image reflects its current zoom,
        /// scroll and size.
        /// </summary>
        private void ExportThemeCentralityCogencyChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Theme Centrality-Cogency", chaThemeCentralityCogency);
        }

        private void ExportThemeCentralityContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Theme Centrality-Contentiousness", chaThemeCentralityContentiousness);
        }

        private void ExportThemeCogencyContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Theme Cogency-Contentiousness", chaThemeCogencyContentiousness);
        }

        private void ExportPositionCentralityCogencyData()
        {
            string strContent = m_ana.ComposePositionCentralityCogencyTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Position Centrality-Cogency", strContent);
        }

        private void ExportPositionCentralityContentiousnessData()
        {
            string strContent = m_ana.ComposePositionCentralityContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Position Centrality-Contentiousness", strContent);
        }

        private void ExportPositionCogencyContentiousnessData()
        {
            string strContent = m_ana.ComposePositionCogencyContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Position Cogency-Contentiousness", strContent);
        }

        private void ExportPositionCentralityCogencyChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Position Centrality-Cogency", chaPositionCentralityCogency);
        }

        private void ExportPositionCentralityContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Position Centrality-Contentiousness", chaPositionCentralityContentiousness);
        }

        private void ExportPositionCogencyContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Position Cogency-Contentiousness", chaPositionCogencyContentiousness);
        }

        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            // When nothing is picked, null reaches the analyser. The picker shows this state as
            // its "(all agents)" null text.
            m_ana.Agent = (Agent?)itpkAgent.SelectedItem;
            RefreshUI();
        }

        private void nudContentiousnessExponent_ValueChanged(object sender, EventArgs e)
        {
            // The decimal box value is converted to double for the analyser. RefreshUI is then
            // called so the page reflects the new exponent.
            m_ana.ContentiousnessExponent = Convert.ToDouble(nudContentiousnessExponent.Value);
            RefreshUI();
        }

        private void paResults_Resize(object sender, EventArgs e)
        {
            // The tab control fills the panel's width and the height below its own top. For
            // example, an 800×600 client area with the designer top of 18 gives an 800×582 tab
            // control.
            tabMain.Width = paResults.ClientSize.Width;
            tabMain.Height = paResults.ClientSize.Height - tabMain.Top;
        }
    }
}
