/*
 * Displays the C3 analysis of a loaded argumentation model on three tabs, for propositions, linked
 * themes and linked positions. Each tab holds three correlation labels and three scatter charts
 * pairing centrality, cogency and contentiousness. SetUp must be called first: it registers
 * eighteen export commands, resizes the nine charts for the control's DeviceDpi, builds the
 * C3Analyser kept in m_ana and seeds the speaker, agent and exponent controls from it. ShowData
 * reads correlations and per-item records from m_ana, writes the labels and rebuilds every chart's
 * points. Changing a filter control writes the new value into m_ana and calls RefreshUI, while
 * data exports ask m_ana for a table and chart exports pass the chart control as it stands.
 */
using System;
using System.Collections.Generic;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.C3;
using Eldevia.LogosLink.ContextEngine;
using DevExpress.XtraCharts;
using System.Linq;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    /// <summary>
    /// Page for the C3 analysis of an argumentation model.
    /// </summary>
    internal class PageAnalyserC3 : PageAnalyserArgumentationModel
    {
        /// <summary>
        /// The analyser is created once per SetUp call and read by ShowData, every export handler
        /// and all three filter handlers, so none of them may run before SetUp has assigned it.
        /// </summary>
        private C3Analyser m_ana;
        /// <summary>
        /// This is the base chart size in unscaled pixels. It is shared by all instances and scaled
        /// per page by the device DPI in SetUp.
        /// </summary>
        private static System.Drawing.Size km_szChart = new System.Drawing.Size(600, 500);

        /// <summary>
        /// This is the designer's component container, which stays null unless the designer adds
        /// components; Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel paDetails;
        /// <summary>
        /// Each correlation label sits just right of a fixed caption label (label1 to label13)
        /// reading "…ρ:", and the nine labels are filled in ShowData.
        /// </summary>
        private System.Windows.Forms.Label laPropositionCentralityCogencyCorrelation;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapPropositions;
        private System.Windows.Forms.TabPage tapPositions;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The agent picker's selection is copied into m_ana.Agent, and the picker stays disabled
        /// when the model has no embedded context.
        /// </summary>
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkSpeaker;
        /// <summary>
        /// The exponent control ranges from 0 to 10 in steps of 0.5 with two decimals and starts at
        /// 3. Its value feeds both m_ana and the secondary-parameters text.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudContentiousnessExponent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tapThemes;
        private System.Windows.Forms.Label laPropositionCentralityContentiousnessCorrelation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label laPropositionCogencyContentiousnessCorrelation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel paPropositions;
        private System.Windows.Forms.FlowLayoutPanel flpPropositions;
        /// <summary>
        /// After ShowData, each proposition chart holds its hidden designer series at index 0 plus
        /// one visible clone per speaker.
        /// </summary>
        private ChartControl chaPropositionCentralityCogency;
        private ChartControl chaPropositionCentralityContentiousness;
        private ChartControl chaPropositionCogencyContentiousness;
        private System.Windows.Forms.Panel paPositions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ChartControl chaPositionCentralityCogency;
        private ChartControl chaPositionCentralityContentiousness;
        private ChartControl chaPositionCogencyContentiousness;
        private System.Windows.Forms.Label laPositionCogencyContentiousnessCorrelation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label laPositionCentralityContentiousnessCorrelation;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label laPositionCentralityCogencyCorrelation;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// Theme and position charts keep a single designer series that is refilled on each
        /// refresh, and their legends are turned off in the designer.
        /// </summary>
        private ChartControl chaThemeCentralityCogency;
        private ChartControl chaThemeCentralityContentiousness;
        private ChartControl chaThemeCogencyContentiousness;
        private System.Windows.Forms.Label laThemeCogencyContentiousnessCorrelation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label laThemeCentralityContentiousnessCorrelation;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label laThemeCentralityCogencyCorrelation;
        private System.Windows.Forms.Label label13;

        /// <summary>
        /// Generic constructor.
        /// </summary>
        public PageAnalyserC3()
        {
            // The chart fields are null until InitializeComponent has built them, so FocusOnShown
            // can only be assigned after this call.
            InitializeComponent();
            // The first proposition chart receives focus when the page is shown.
            FocusOnShown = chaPropositionCentralityCogency;
        }
        
        /// <summary>
        /// The export menu order is data then charts, for propositions, then themes, then
        /// positions. Each item maps to one handler below.
        /// </summary>
        internal override void SetUp(LoadedArgumentationModel larm)
        {
            // The base overload runs before anything else here, because every later step reads
            // m_larm.
            SetUp(larm, "C3 Analytics", true, false);

            AddExportCommand("Proposition Centrality/Cogency Data", null, ExportPropositionCentralityCogencyData);
            AddExportCommand("Proposition Centrality/Contentiousness Data", null, ExportPropositionCentralityContentiousnessData);
            AddExportCommand("Proposition Cogency/Contentiousness Data", null, ExportPropositionCogencyContentiousnessData);
            // Each separator closes a group of three commands, which gives six groups in total.
            AddExportSeparator();
            AddExportCommand("Proposition Centrality/Cogency Chart", null, ExportPropositionCentralityCogencyChart);
            AddExportCommand("Proposition Centrality/Contentiousness Chart", null, ExportPropositionCentralityContentiousnessChart);
            AddExportCommand("Proposition Cogency/Contentiousness Chart", null, ExportPropositionCogencyContentiousnessChart);
            AddExportSeparator();
            AddExportCommand("Theme Centrality/Cogency Data", null, ExportThemeCentralityCogencyData);
            AddExportCommand("Theme Centrality/Contentiousness Data", null, ExportThemeCentralityContentiousnessData);
            AddExportCommand("Theme Cogency/Contentiousness Data", null, ExportThemeCogencyContentiousnessData);
            AddExportSeparator();
            AddExportCommand("Theme Centrality/Cogency Chart", null, ExportThemeCentralityCogencyChart);
            AddExportCommand("Theme Centrality/Contentiousness Chart", null, ExportThemeCentralityContentiousnessChart);
            AddExportCommand("Theme Cogency/Contentiousness Chart", null, ExportThemeCogencyContentiousnessChart);
            AddExportSeparator();
            AddExportCommand("Position Centrality/Cogency Data", null, ExportPositionCentralityCogencyData);
            AddExportCommand("Position Centrality/Contentiousness Data", null, ExportPositionCentralityContentiousnessData);
            AddExportCommand("Position Cogency/Contentiousness Data", null, ExportPositionCogencyContentiousnessData);
            AddExportSeparator();
            AddExportCommand("Position Centrality/Cogency Chart", null, ExportPositionCentralityCogencyChart);
            AddExportCommand("Position Centrality/Contentiousness Chart", null, ExportPositionCentralityContentiousnessChart);
            AddExportCommand("Position Cogency/Contentiousness Chart", null, ExportPositionCogencyContentiousnessChart);

            // The designer gives every chart 200×200, and this overrides that for all nine charts.
            DpiScaler dpisc = new DpiScaler(0, DeviceDpi);
            // Both sides are scaled as floats, and ToSize truncates the result. At a
            // scaling factor of 1.25, 600×500 becomes 750×625. At 1.5 it becomes 900×750.
            var size = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();
            chaPropositionCentralityCogency.Size = size;
            chaPropositionCentralityContentiousness.Size = size;
            chaPropositionCogencyContentiousness.Size = size;
            chaThemeCentralityCogency.Size = size;
            chaThemeCentralityContentiousness.Size = size;
            chaThemeCogencyContentiousness.Size = size;
            chaPositionCentralityCogency.Size = size;
            chaPositionCentralityContentiousness.Size = size;
            chaPositionCogencyContentiousness.Size = size;

            // The analyser has to exist before the pickers and the exponent control are assigned
            // below. If those assignments raise their change events, the handlers write straight
            // into m_ana.
            m_ana = new C3Analyser(m_larm.ArgumentationModel);

            // The speaker picker lists the same Speakers collection that
            // PrepareAndAddPropositionPoints walks to build one series per speaker, so the picker
            // entries and the legend entries match.
            itpkSpeaker.SetUp(m_larm, true, m_larm.ArgumentationModel.Speakers, null);
            // Without an embedded context there is no agent list, so the agent picker is left
            // disabled and never set up.
            if(m_larm.ArgumentationModel.EmbeddedContext == null)
                itpkAgent.Enabled= false;
            else
                itpkAgent.SetUp(LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext, false), true, m_larm.ArgumentationModel.EmbeddedContext.Agents, null);
            
            // These pickers are seeded from the analyser's current filters, so the page opens in
            // step with it.
            itpkSpeaker.SelectedItem = m_ana.Speaker;
            // This assignment runs even when the agent picker was left disabled above.
            itpkAgent.SelectedItem = m_ana.Agent;
            // NumericUpDown throws ArgumentOutOfRangeException outside its range of 0 to 10, so
            // the analyser's exponent must lie within it. Assigning a value equal to the current
            // one (the designer default is 3) raises no ValueChanged.
            nudContentiousnessExponent.Value = Convert.ToDecimal(m_ana.ContentiousnessExponent);

            // The designer shows "-0.4567" as a layout placeholder. The labels stay blank until
            // ShowData fills them.
            laPropositionCentralityCogencyCorrelation.Text = string.Empty;
            laPropositionCentralityContentiousnessCorrelation.Text = string.Empty;
            laPropositionCogencyContentiousnessCorrelation.Text = string.Empty;
            laThemeCentralityCogencyCorrelation.Text = string.Empty;
            laThemeCentralityContentiousnessCorrelation.Text = string.Empty;
            laThemeCogencyContentiousnessCorrelation.Text = string.Empty;
            laPositionCentralityCogencyCorrelation.Text = string.Empty;
            laPositionCentralityContentiousnessCorrelation.Text = string.Empty;
            laPositionCogencyContentiousnessCorrelation.Text = string.Empty;
        }

        /// <summary>
        /// This returns the instance built in SetUp, and it is null before then.
        /// </summary>
        protected override Common.Analyser Analyser => m_ana;

        /// <summary>
        /// The text is read from the control rather than from m_ana. The two agree because
        /// nudContentiousnessExponent_ValueChanged copies every change into the analyser.
        /// </summary>
        protected override string GetSecondaryParametersText()
        {
            // Join with a single item returns just that item. Further parameters can be added as
            // extra arguments and will be separated by "; ".
            return String.Join("; ",
                "Contentiousness exponent: " +
                DataConversion.DoubleToText(Convert.ToDouble(nudContentiousnessExponent.Value), 2)
            );
        }
        
        /// <summary>
        /// This fills the three tabs in the same order: correlation labels first, then the three
        /// charts of each tab.
        /// </summary>
        protected internal override void ShowData()
        {
            // Correlations are shown with 4 decimals, matching the placeholder's width.
            laPropositionCentralityCogencyCorrelation.Text = DataConversion.DoubleToText(m_ana.PropositionCentralityCogencyCorrelation, 4);
            laPropositionCentralityContentiousnessCorrelation.Text = DataConversion.DoubleToText(m_ana.PropositionCentralityContentiousnessCorrelation, 4);
            laPropositionCogencyContentiousnessCorrelation.Text = DataConversion.DoubleToText(m_ana.PropositionCogencyContentiousnessCorrelation, 4);
            // Each proposition dictionary pairs a proposition with a C3Record, and the chart plots
            // Value1 on X and Value2 on Y.
            PrepareAndAddPropositionPoints(chaPropositionCentralityCogency, m_ana.PropositionCentralityCogencyResults);
            PrepareAndAddPropositionPoints(chaPropositionCentralityContentiousness, m_ana.PropositionCentralityContentiousnessResults);
            PrepareAndAddPropositionPoints(chaPropositionCogencyContentiousness, m_ana.PropositionCogencyContentiousnessResults);

            // The theme tab reads the analyser's Linked theme results. These are separate from the
            // proposition results above.
            laThemeCentralityCogencyCorrelation.Text = DataConversion.DoubleToText(m_ana.LinkedThemeCentralityCogencyCorrelation, 4);
            laThemeCentralityContentiousnessCorrelation.Text = DataConversion.DoubleToText(m_ana.LinkedThemeCentralityContentiousnessCorrelation, 4);
            laThemeCogencyContentiousnessCorrelation.Text = DataConversion.DoubleToText(m_ana.LinkedThemeCogencyContentiousnessCorrelation, 4);
            // Theme and position charts use the static helpers, which need no per-speaker split.
            PrepareAndAddThemePoints(chaThemeCentralityCogency, m_ana.LinkedThemeCentralityCogencyResults);
            PrepareAndAddThemePoints(chaThemeCentralityContentiousness, m_ana.LinkedThemeCentralityContentiousnessResults);
            PrepareAndAddThemePoints(chaThemeCogencyContentiousness, m_ana.LinkedThemeCogencyContentiousnessResults);

            // The position tab follows the same sequence as the two tabs above: three correlations
            // first, then three charts.
            laPositionCentralityCogencyCorrelation.Text = DataConversion.DoubleToText(m_ana.LinkedPositionCentralityCogencyCorrelation, 4);
            laPositionCentralityContentiousnessCorrelation.Text = DataConversion.DoubleToText(m_ana.LinkedPositionCentralityContentiousnessCorrelation, 4);
            laPositionCogencyContentiousnessCorrelation.Text = DataConversion.DoubleToText(m_ana.LinkedPositionCogencyContentiousnessCorrelation, 4);
            PrepareAndAddPositionPoints(chaPositionCentralityCogency, m_ana.LinkedPositionCentralityCogencyResults);
            PrepareAndAddPositionPoints(chaPositionCentralityContentiousness, m_ana.LinkedPositionCentralityContentiousnessResults);
            PrepareAndAddPositionPoints(chaPositionCogencyContentiousness, m_ana.LinkedPositionCogencyContentiousnessResults);
        }

        /// <summary>
        /// This method rebuilds one proposition chart with one point series per speaker, so
        /// speakers can be told apart by colour and legend.
        /// </summary>
        private void PrepareAndAddPropositionPoints(ChartControl cha, IReadOnlyDictionary<Proposition, C3Record> dic)
        {
            // Zoom and scroll are reset on every rebuild, so each refresh starts from an unzoomed
            // view of the new points.
            UiUtils.ResetZoomAndScroll(cha);
            // Per-speaker series carry their speaker as Tag, and the designer template keeps a
            // null Tag, so this removes only the clones from the previous call. ToList takes a
            // snapshot first, because removing items while enumerating the live collection would
            // break the enumeration.
            cha.Series.Where(se => se.Tag != null).ToList().ForEach(se => cha.Series.Remove((Series)se));

            // This dictionary maps each speaker to its newly cloned series, and the point loop
            // below uses it to find where each proposition goes.
            Dictionary<Speaker, Series> dicSeries = new Dictionary<Speaker, Series>();
            // The designer series is the template and stays at index 0, because clones are only
            // ever appended and then removed. It stays hidden, and every clone inherits its point
            // view and crosshair pattern ("{S}\n{HINT}...").
            Series modSeries = cha.Series[0];
            // Hiding the template again on every call is harmless, and it keeps the template
            // hidden whatever state it was in.
            modSeries.Visible = false;
            // Every speaker gets a series and a legend entry, even when the filtered results hold
            // none of that speaker's propositions.
            foreach (Speaker speaker in m_larm.ArgumentationModel.Speakers)
            {
                // Clone carries over the view and crosshair pattern, but also the template's
                // hidden and legend-less state, which the next lines undo.
                Series newSeries = (Series)modSeries.Clone();
                // This name appears in the legend and fills {S} in the crosshair label.
                newSeries.Name = m_larm.ArgumentationModelElementToDisplay(speaker);
                newSeries.Visible = true;
                newSeries.ShowInLegend = true;
                // Setting the Tag marks this series for removal on the next refresh, so it must be
                // set on every clone.
                newSeries.Tag = speaker;
                cha.Series.Add(newSeries);
                // Dictionary.Add throws ArgumentException if the model's Speakers list holds the
                // same speaker twice.
                dicSeries.Add(speaker, newSeries);
            }

            // Points are added in the dictionary's enumeration order. An empty dictionary leaves
            // every speaker series empty, but the legend still shows each speaker.
            foreach (var kvp in dic)
            {
                // Precondition: every proposition's Speaker must be one of the model's Speakers.
                // Otherwise the indexer throws KeyNotFoundException, and a null Speaker throws
                // ArgumentNullException.
                Series series = dicSeries[kvp.Key.Speaker];
                // Value1 is the argument (X) and Value2 the value (Y). They must match the axis
                // order of each chart. For example, Centrality/Cogency puts centrality on X (0 to
                // 1) and cogency on Y (-1 to 1).
                int index = series.Points.Add(new SeriesPoint(kvp.Value.Value1, new double[]{ kvp.Value.Value2 } ));
                // This text fills {HINT} in the crosshair label.
                series.Points[index].ToolTipHint = m_larm.ArgumentationModelElementToDisplay(kvp.Key);
            }
        }
        
        /// <summary>
        /// This method is static, unlike the proposition variant, because it needs no model access
        /// to name speakers.
        /// </summary>
        private static void PrepareAndAddThemePoints(ChartControl cha, IReadOnlyDictionary<Theme, C3Record> dic)
        {
            // Themes and positions are not split by speaker. A single designer series is cleared
            // and refilled, and their legend is hidden in the designer.
            UiUtils.ResetZoomAndScroll(cha);
            // Theme charts never receive clones, so index 0 is always the single designer series.
            var series = cha.Series[0];
            // Clearing first stops points from the previous refresh from building up alongside the
            // new ones.
            series.Points.Clear();

            foreach (var kvp in dic)
            {
                // For example, a record with Value1 0.25 and Value2 -0.5 is plotted at X 0.25 and
                // Y -0.5 on the Centrality/Cogency chart. Its crosshair then reads "Centrality:
                // 25.00%" and "Cogency: -50.00%" under the patterns set in the designer.
                int index = series.Points.Add(new SeriesPoint(kvp.Value.Value1, new double[] { kvp.Value.Value2 }));
                // ShowIdentifiers is read from the current settings on every refresh, so a change
                // there takes effect on the next ShowData.
                series.Points[index].ToolTipHint = UiUtils.ThemeToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false);
            }
        }
        
        /// <summary>
        /// This works in the same steps as PrepareAndAddThemePoints. The one difference is the
        /// tooltip text, which comes from UiUtils.PositionToDisplay and takes only the
        /// ShowIdentifiers flag.
        /// </summary>
        private static void PrepareAndAddPositionPoints(ChartControl cha, IReadOnlyDictionary<Position, C3Record> dic)
        {
            UiUtils.ResetZoomAndScroll(cha);
            var series = cha.Series[0];
            // Without this clear, each refresh would add its points on top of those already in the
            // series.
            series.Points.Clear();

            foreach (var kvp in dic)
            {
                int index = series.Points.Add(new SeriesPoint(kvp.Value.Value1, new double[] { kvp.Value.Value2 }));
                // ShowIdentifiers is read again for every point, so a settings change shows up on
                // the next ShowData.
                series.Points[index].ToolTipHint = UiUtils.PositionToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers);
            }
        }

        /// <summary>
        /// MakeLarger is applied to all nine charts, so sizes stay equal across tabs.
        /// MakeChartsSmaller must list the same charts.
        /// </summary>
        protected override void MakeChartsLarger()
        {
            // The charts are listed tab by tab, in the same order as in SetUp and ShowData.
            UiUtils.MakeLarger(chaPropositionCentralityCogency);
            UiUtils.MakeLarger(chaPropositionCentralityContentiousness);
            UiUtils.MakeLarger(chaPropositionCogencyContentiousness);
            
            UiUtils.MakeLarger(chaThemeCentralityCogency);
            UiUtils.MakeLarger(chaThemeCentralityContentiousness);
            UiUtils.MakeLarger(chaThemeCogencyContentiousness);
            
            UiUtils.MakeLarger(chaPositionCentralityCogency);
            UiUtils.MakeLarger(chaPositionCentralityContentiousness);
            UiUtils.MakeLarger(chaPositionCogencyContentiousness);
        }

        /// <summary>
        /// This applies UiUtils.MakeSmaller to the same nine charts, in the same order as
        /// MakeChartsLarger.
        /// </summary>
        protected override void MakeChartsSmaller()
        {
            UiUtils.MakeSmaller(chaPropositionCentralityCogency);
            UiUtils.MakeSmaller(chaPropositionCentralityContentiousness);
            UiUtils.MakeSmaller(chaPropositionCogencyContentiousness);
            
            UiUtils.MakeSmaller(chaThemeCentralityCogency);
            UiUtils.MakeSmaller(chaThemeCentralityContentiousness);
            UiUtils.MakeSmaller(chaThemeCogencyContentiousness);
            
            UiUtils.MakeSmaller(chaPositionCentralityCogency);
            UiUtils.MakeSmaller(chaPositionCentralityContentiousness);
            UiUtils.MakeSmaller(chaPositionCogencyContentiousness);
        }

        /// <summary>
        /// Every data export passes 2 to its Compose method and gives ExportSaveText a title that
        /// matches the menu label, with a hyphen where the menu uses a slash.
        /// </summary>
        private void ExportPropositionCentralityCogencyData()
        {
            // The table text is composed from the current analyser state, so it reflects the
            // active speaker, agent and exponent filters.
            string strText = m_ana.ComposePropositionCentralityCogencyTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Proposition Centrality-Cogency", strText);
        }

        private void ExportPropositionCentralityContentiousnessData()
        {
            string strText = m_ana.ComposePropositionCentralityContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Proposition Centrality-Contentiousness", strText);
        }

        private void ExportPropositionCogencyContentiousnessData()
        {
            string strText = m_ana.ComposePropositionCogencyContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Proposition Cogency-Contentiousness", strText);
        }

        /// <summary>
        /// Chart exports hand over the control itself, so the result includes whatever series and
        /// points the last ShowData built.
        /// </summary>
        private void ExportPropositionCentralityCogencyChart()
        {
            // The chart is exported as currently displayed, including any zoom or scroll the user
            // applied.
            ServiceFacade.ExportSaveChart(m_larm, "Proposition Centrality-Cogency", chaPropositionCentralityCogency);
        }

        private void ExportPropositionCentralityContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_larm, "Proposition Centrality-Contentiousness", chaPropositionCentralityContentiousness);
        }

        private void ExportPropositionCogencyContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_larm, "Proposition Cogency-Contentiousness", chaPropositionCogencyContentiousness);
        }

        /// <summary>
        /// Theme data exports call the Linked compose methods, matching the Linked results shown on
        /// the Linked Themes tab.
        /// </summary>
        private void ExportThemeCentralityCogencyData()
        {
            string strText = m_ana.ComposeLinkedThemeCentralityCogencyTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Theme Centrality-Cogency", strText);
        }

        private void ExportThemeCentralityContentiousnessData()
        {
            string strText = m_ana.ComposeLinkedThemeCentralityContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Theme Centrality-Contentiousness", strText);
        }

        private void ExportThemeCogencyContentiousnessData()
        {
            string strText = m_ana.ComposeLinkedThemeCogencyContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Theme Cogency-Contentiousness", strText);
        }

        /// <summary>
        /// This exports the theme chart as it is currently drawn, with a single series and no
        /// legend.
        /// </summary>
        private void ExportThemeCentralityCogencyChart()
        {
            ServiceFacade.ExportSaveChart(m_larm, "Theme Centrality-Cogency", chaThemeCentralityCogency);
        }

        private void ExportThemeCentralityContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_larm, "Theme Centrality-Contentiousness", chaThemeCentralityContentiousness);
        }

        private void ExportThemeCogencyContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_larm, "Theme Cogency-Contentiousness", chaThemeCogencyContentiousness);
        }

        /// <summary>
        /// Position data exports likewise use the Linked compose methods, so their tables match the
        /// Linked Positions tab.
        /// </summary>
        private void ExportPositionCentralityCogencyData()
        {
            string strText = m_ana.ComposeLinkedPositionCentralityCogencyTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Position Centrality-Cogency", strText);
        }

        private void ExportPositionCentralityContentiousnessData()
        {
            string strText = m_ana.ComposeLinkedPositionCentralityContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Position Centrality-Contentiousness", strText);
        }

        private void ExportPositionCogencyContentiousnessData()
        {
            string strText = m_ana.ComposeLinkedPositionCogencyContentiousnessTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Position Cogency-Contentiousness", strText);
        }

        private void ExportPositionCentralityCogencyChart()
        {
            ServiceFacade.ExportSaveChart(m_larm, "Position Centrality-Cogency", chaPositionCentralityCogency);
        }

        private void ExportPositionCentralityContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_larm, "Position Centrality-Contentiousness", chaPositionCentralityContentiousness);
        }

        private void ExportPositionCogencyContentiousnessChart()
        {
            ServiceFacade.ExportSaveChart(m_larm, "Position Cogency-Contentiousness", chaPositionCogencyContentiousness);
        }

        private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
        {
            // A null selection means "(all speakers)" and casts to a null Speaker. Any item that
            // is not a Speaker would throw InvalidCastException.
            m_ana.Speaker = (Speaker)itpkSpeaker.SelectedItem;
            // The filter is stored in m_ana before RefreshUI runs, so the refresh works with the
            // new speaker.
            RefreshUI();
        }

        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            // A null selection means "(all agents)". This is also the only state while the picker
            // is disabled.
            m_ana.Agent = (Agent)itpkAgent.SelectedItem;
            // The same order applies here: the agent is stored in m_ana before the refresh.
            RefreshUI();
        }

        private void nudContentiousnessExponent_ValueChanged(object sender, EventArgs e)
        {
            // Each step of the control (0.5, between 0 and 10) updates the analyser and recomputes
            // everything through RefreshUI.
            m_ana.ContentiousnessExponent = Convert.ToDouble(nudContentiousnessExponent.Value);
            // The cast to double is exact for every reachable value, since all of them are
            // multiples of 0.5 between 0 and 10.
            RefreshUI();
        }

        protected override void Dispose(bool disposing)
        {
            // This disposes the designer container only. The charts and controls are disposed
            // through the control tree by the base class.
            if (disposing && (components != null))
            {
                // Only the component container is disposed here, and only when disposing is true.
                components.Dispose();
            }
            // The base Dispose always runs last, whatever the value of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in the designer's way. Each of the nine charts gets an XYDiagram with
        /// fixed ranges: centrality from 0 to 1, cogency from -1 to 1 and contentiousness from 0 to
        /// 1, with 5% side margins on Y and zoom and scroll on both axes. Each chart also gets one
        /// point series, a crosshair pattern and a title. Proposition charts show a bottom legend,
        /// while the other six hide theirs. The method also sets up both pickers with their "(all
        /// …)" null text and the exponent control, wires the three change handlers and adds
        /// controls to the inherited panels.
        /// </summary>
        private void InitializeComponent()
        {
            XYDiagram xyDiagram1 = new XYDiagram();
            Series series1 = new Series();
            PointSeriesView pointSeriesView1 = new PointSeriesView();
            StackedAreaSeriesView stackedAreaSeriesView1 = new StackedAreaSeriesView();
            ChartTitle chartTitle1 = new ChartTitle();
            XYDiagram xyDiagram2 = new XYDiagram();
            Series series2 = new Series();
            PointSeriesView pointSeriesView2 = new PointSeriesView();
            StackedAreaSeriesView stackedAreaSeriesView2 = new StackedAreaSeriesView();
            ChartTitle chartTitle2 = new ChartTitle();
            XYDiagram xyDiagram3 = new XYDiagram();
            Series series3 = new Series();
            PointSeriesView pointSeriesView3 = new PointSeriesView();
            StackedAreaSeriesView stackedAreaSeriesView3 = new StackedAreaSeriesView();
            ChartTitle chartTitle3 = new ChartTitle();
            XYDiagram xyDiagram4 = new XYDiagram();
            Series series4 = new Series();
            PointSeriesView pointSeriesView4 = new PointSeriesView();
            StackedAreaSeriesView stackedAreaSeriesView4 = new StackedAreaSeriesView();
            ChartTitle chartTitle4 = new ChartTitle();
            XYDiagram xyDiagram5 = new XYDiagram();
            Series series5 = new Series();
            PointSeriesView pointSeriesView5 = new PointSeriesView();
            StackedAreaSeriesView stackedAreaSeriesView5 = new StackedAreaSeriesView();
            ChartTitle chartTitle5 = new ChartTitle();
            XYDiagram xyDiagram6 = new XYDiagram();
            Series series6 = new Series();
            PointSeriesView pointSeriesView6 = new PointSeriesView();
            StackedAreaSeriesView stackedAreaSeriesView6 = new StackedAreaSeriesView();
            ChartTitle chartTitle6 = new ChartTitle();
            XYDiagram xyDiagram7 = new XYDiagram();
            Series series7 = new Series();
            PointSeriesView pointSeriesView7 = new PointSeriesView();
            StackedAreaSeriesView stackedAreaSeriesView7 = new StackedAreaSeriesView();
            ChartTitle chartTitle7 = new ChartTitle();
            XYDiagram xyDiagram8 = new XYDiagram();
            Series series8 = new Series();
            PointSeriesView pointSeriesView8 = new PointSeriesView();
            StackedAreaSeriesView stackedAreaSeriesView8 = new StackedAreaSeriesView();
            ChartTitle chartTitle8 = new ChartTitle();
            XYDiagram xyDiagram9 = new XYDiagram();
            Series series9 = new Series();
            PointSeriesView pointSeriesView9 = new PointSeriesView();
            StackedAreaSeriesView stackedAreaSeriesView9 = new StackedAreaSeriesView();
            ChartTitle chartTitle9 = new ChartTitle();
            paDetails = new System.Windows.Forms.Panel();
            tabMain = new System.Windows.Forms.TabControl();
            tapPropositions = new System.Windows.Forms.TabPage();
            paPropositions = new System.Windows.Forms.Panel();
            flpPropositions = new System.Windows.Forms.FlowLayoutPanel();
            chaPropositionCentralityCogency = new ChartControl();
            chaPropositionCentralityContentiousness = new ChartControl();
            chaPropositionCogencyContentiousness = new ChartControl();
            laPropositionCogencyContentiousnessCorrelation = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            laPropositionCentralityContentiousnessCorrelation = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            laPropositionCentralityCogencyCorrelation = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tapThemes = new System.Windows.Forms.TabPage();
            panel1 = new System.Windows.Forms.Panel();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            chaThemeCentralityCogency = new ChartControl();
            chaThemeCentralityContentiousness = new ChartControl();
            chaThemeCogencyContentiousness = new ChartControl();
            laThemeCogencyContentiousnessCorrelation = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            laThemeCentralityContentiousnessCorrelation = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            laThemeCentralityCogencyCorrelation = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            tapPositions = new System.Windows.Forms.TabPage();
            paPositions = new System.Windows.Forms.Panel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            chaPositionCentralityCogency = new ChartControl();
            chaPositionCentralityContentiousness = new ChartControl();
            chaPositionCogencyContentiousness = new ChartControl();
            laPositionCogencyContentiousnessCorrelation = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            laPositionCentralityContentiousnessCorrelation = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            laPositionCentralityCogencyCorrelation = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            itpkSpeaker = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            nudContentiousnessExponent = new System.Windows.Forms.NumericUpDown();
            label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(bmanMain)).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            paDetails.SuspendLayout();
            tabMain.SuspendLayout();
            tapPropositions.SuspendLayout();
            paPropositions.SuspendLayout();
            flpPropositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chaPropositionCentralityCogency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chaPropositionCentralityContentiousness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chaPropositionCogencyContentiousness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView3)).BeginInit();
            tapThemes.SuspendLayout();
            panel1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chaThemeCentralityCogency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chaThemeCentralityContentiousness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chaThemeCogencyContentiousness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView6)).BeginInit();
            tapPositions.SuspendLayout();
            paPositions.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chaPositionCentralityCogency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chaPositionCentralityContentiousness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chaPositionCogencyContentiousness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(itpkAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(itpkSpeaker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudContentiousnessExponent)).BeginInit();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(nudContentiousnessExponent);
            pupSecondaryParameters.Controls.Add(label5);
            pupSecondaryParameters.Size = new System.Drawing.Size(208, 28);
            // 
            // paResults
            // 
            paResults.Controls.Add(paDetails);
            paResults.Controls.SetChildIndex(paDetails, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            paMainParameters.Controls.Add(itpkAgent);
            paMainParameters.Controls.Add(itpkSpeaker);
            // 
            // paDetails
            // 
            paDetails.Controls.Add(tabMain);
            paDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            paDetails.Location = new System.Drawing.Point(0, 0);
            paDetails.Name = "paDetails";
            paDetails.Size = new System.Drawing.Size(794, 515);
            paDetails.TabIndex = 1;
            // 
            // tabMain
            // 
            tabMain.Controls.Add(tapPropositions);
            tabMain.Controls.Add(tapThemes);
            tabMain.Controls.Add(tapPositions);
            tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain.Location = new System.Drawing.Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new System.Drawing.Size(794, 515);
            tabMain.TabIndex = 0;
            // 
            // tapPropositions
            // 
            tapPropositions.Controls.Add(paPropositions);
            tapPropositions.Location = new System.Drawing.Point(4, 24);
            tapPropositions.Name = "tapPropositions";
            tapPropositions.Padding = new System.Windows.Forms.Padding(3);
            tapPropositions.Size = new System.Drawing.Size(786, 487);
            tapPropositions.TabIndex = 0;
            tapPropositions.Text = "Propositions";
            tapPropositions.UseVisualStyleBackColor = true;
            // 
            // paPropositions
            // 
            paPropositions.Controls.Add(flpPropositions);
            paPropositions.Controls.Add(laPropositionCogencyContentiousnessCorrelation);
            paPropositions.Controls.Add(label1);
            paPropositions.Controls.Add(laPropositionCentralityContentiousnessCorrelation);
            paPropositions.Controls.Add(label2);
            paPropositions.Controls.Add(laPropositionCentralityCogencyCorrelation);
            paPropositions.Controls.Add(label3);
            paPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            paPropositions.Location = new System.Drawing.Point(3, 3);
            paPropositions.Name = "paPropositions";
            paPropositions.Size = new System.Drawing.Size(780, 481);
            paPropositions.TabIndex = 0;
            // 
            // flpPropositions
            // 
            flpPropositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            flpPropositions.AutoScroll = true;
            flpPropositions.Controls.Add(chaPropositionCentralityCogency);
            flpPropositions.Controls.Add(chaPropositionCentralityContentiousness);
            flpPropositions.Controls.Add(chaPropositionCogencyContentiousness);
            flpPropositions.Location = new System.Drawing.Point(0, 18);
            flpPropositions.Name = "flpPropositions";
            flpPropositions.Size = new System.Drawing.Size(780, 463);
            flpPropositions.TabIndex = 6;
            // 
            // chaPropositionCentralityCogency
            // 
            xyDiagram1.AxisX.GridLines.Visible = true;
            xyDiagram1.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram1.AxisX.TimeSpanScaleOptions.GridAlignment = TimeSpanGridAlignment.Second;
            xyDiagram1.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram1.AxisX.Title.Text = "Centrality";
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.WholeRange.Auto = false;
            xyDiagram1.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram1.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram1.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram1.AxisY.Title.Text = "Cogency";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.WholeRange.Auto = false;
            xyDiagram1.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram1.AxisY.WholeRange.MinValueSerializable = "-1";
            xyDiagram1.AxisY.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisRangePercentage;
            xyDiagram1.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.EnableAxisYScrolling = true;
            xyDiagram1.EnableAxisYZooming = true;
            chaPropositionCentralityCogency.Diagram = xyDiagram1;
            chaPropositionCentralityCogency.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chaPropositionCentralityCogency.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chaPropositionCentralityCogency.Legend.Direction = LegendDirection.LeftToRight;
            chaPropositionCentralityCogency.Legend.LegendID = -1;
            chaPropositionCentralityCogency.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            chaPropositionCentralityCogency.Location = new System.Drawing.Point(3, 3);
            chaPropositionCentralityCogency.Name = "chaPropositionCentralityCogency";
            series1.ArgumentScaleType = ScaleType.Numerical;
            series1.CrosshairLabelPattern = "{S}\n{HINT}\nCentrality: {A:0.00%}\nCogency: {V:0.00%}";
            series1.Name = "(Speaker X)";
            series1.SeriesID = 1;
            series1.ShowInLegend = false;
            series1.View = pointSeriesView1;
            chaPropositionCentralityCogency.SeriesSerializable = new Series[] { series1 };
            stackedAreaSeriesView1.EmptyPointOptions.FillStyle.FillMode = FillMode.Solid;
            chaPropositionCentralityCogency.SeriesTemplate.View = stackedAreaSeriesView1;
            chaPropositionCentralityCogency.Size = new System.Drawing.Size(200, 200);
            chaPropositionCentralityCogency.TabIndex = 3;
            chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle1.Text = "Centrality/Cogency";
            chartTitle1.TitleID = 0;
            chaPropositionCentralityCogency.Titles.AddRange(new ChartTitle[] { chartTitle1 });
            // 
            // chaPropositionCentralityContentiousness
            // 
            xyDiagram2.AxisX.GridLines.Visible = true;
            xyDiagram2.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram2.AxisX.TimeSpanScaleOptions.GridAlignment = TimeSpanGridAlignment.Second;
            xyDiagram2.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram2.AxisX.Title.Text = "Centrality";
            xyDiagram2.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.WholeRange.Auto = false;
            xyDiagram2.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram2.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram2.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram2.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram2.AxisY.Title.Text = "Contentiousness";
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.WholeRange.Auto = false;
            xyDiagram2.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram2.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram2.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram2.AxisY.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisRangePercentage;
            xyDiagram2.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram2.EnableAxisXScrolling = true;
            xyDiagram2.EnableAxisXZooming = true;
            xyDiagram2.EnableAxisYScrolling = true;
            xyDiagram2.EnableAxisYZooming = true;
            chaPropositionCentralityContentiousness.Diagram = xyDiagram2;
            chaPropositionCentralityContentiousness.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chaPropositionCentralityContentiousness.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chaPropositionCentralityContentiousness.Legend.Direction = LegendDirection.LeftToRight;
            chaPropositionCentralityContentiousness.Legend.LegendID = -1;
            chaPropositionCentralityContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            chaPropositionCentralityContentiousness.Location = new System.Drawing.Point(209, 3);
            chaPropositionCentralityContentiousness.Name = "chaPropositionCentralityContentiousness";
            series2.ArgumentScaleType = ScaleType.Numerical;
            series2.CrosshairLabelPattern = "{S}\n{HINT}\nCentrality: {A:0.00%}\nContentiousness: {V:0.00%}";
            series2.Name = "(Speaker X)";
            series2.SeriesID = 1;
            series2.ShowInLegend = false;
            series2.View = pointSeriesView2;
            chaPropositionCentralityContentiousness.SeriesSerializable = new Series[] { series2 };
            stackedAreaSeriesView2.EmptyPointOptions.FillStyle.FillMode = FillMode.Solid;
            chaPropositionCentralityContentiousness.SeriesTemplate.View = stackedAreaSeriesView2;
            chaPropositionCentralityContentiousness.Size = new System.Drawing.Size(200, 200);
            chaPropositionCentralityContentiousness.TabIndex = 4;
            chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle2.Text = "Centrality/Contentiousness";
            chartTitle2.TitleID = 0;
            chaPropositionCentralityContentiousness.Titles.AddRange(new ChartTitle[] { chartTitle2 });
            // 
            // chaPropositionCogencyContentiousness
            // 
            xyDiagram3.AxisX.GridLines.Visible = true;
            xyDiagram3.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram3.AxisX.TimeSpanScaleOptions.GridAlignment = TimeSpanGridAlignment.Second;
            xyDiagram3.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram3.AxisX.Title.Text = "Cogency";
            xyDiagram3.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.WholeRange.Auto = false;
            xyDiagram3.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram3.AxisX.WholeRange.MinValueSerializable = "-1";
            xyDiagram3.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram3.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram3.AxisY.Title.Text = "Contentiousness";
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.WholeRange.Auto = false;
            xyDiagram3.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram3.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram3.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram3.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram3.AxisY.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisRangePercentage;
            xyDiagram3.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram3.EnableAxisXScrolling = true;
            xyDiagram3.EnableAxisXZooming = true;
            xyDiagram3.EnableAxisYScrolling = true;
            xyDiagram3.EnableAxisYZooming = true;
            chaPropositionCogencyContentiousness.Diagram = xyDiagram3;
            chaPropositionCogencyContentiousness.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chaPropositionCogencyContentiousness.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chaPropositionCogencyContentiousness.Legend.Direction = LegendDirection.LeftToRight;
            chaPropositionCogencyContentiousness.Legend.LegendID = -1;
            chaPropositionCogencyContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            chaPropositionCogencyContentiousness.Location = new System.Drawing.Point(415, 3);
            chaPropositionCogencyContentiousness.Name = "chaPropositionCogencyContentiousness";
            series3.ArgumentScaleType = ScaleType.Numerical;
            series3.CrosshairLabelPattern = "{S}\n{HINT}\nCogency: {A:0.00%}\nContentiousness: {V:0.00%}";
            series3.Name = "(Speaker X)";
            series3.SeriesID = 1;
            series3.ShowInLegend = false;
            series3.View = pointSeriesView3;
            chaPropositionCogencyContentiousness.SeriesSerializable = new Series[] { series3 };
            stackedAreaSeriesView3.EmptyPointOptions.FillStyle.FillMode = FillMode.Solid;
            chaPropositionCogencyContentiousness.SeriesTemplate.View = stackedAreaSeriesView3;
            chaPropositionCogencyContentiousness.Size = new System.Drawing.Size(200, 200);
            chaPropositionCogencyContentiousness.TabIndex = 5;
            chartTitle3.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle3.Text = "Cogency/Contentiousness";
            chartTitle3.TitleID = 0;
            chaPropositionCogencyContentiousness.Titles.AddRange(new ChartTitle[] { chartTitle3 });
            // 
            // laPropositionCogencyContentiousnessCorrelation
            // 
            laPropositionCogencyContentiousnessCorrelation.AutoSize = true;
            laPropositionCogencyContentiousnessCorrelation.Location = new System.Drawing.Point(590, 0);
            laPropositionCogencyContentiousnessCorrelation.Name = "laPropositionCogencyContentiousnessCorrelation";
            laPropositionCogencyContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laPropositionCogencyContentiousnessCorrelation.TabIndex = 5;
            laPropositionCogencyContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(123, 15);
            label1.TabIndex = 0;
            label1.Text = "Centrality/Cogency ρ:";
            // 
            // laPropositionCentralityContentiousnessCorrelation
            // 
            laPropositionCentralityContentiousnessCorrelation.AutoSize = true;
            laPropositionCentralityContentiousnessCorrelation.Location = new System.Drawing.Point(363, 0);
            laPropositionCentralityContentiousnessCorrelation.Name = "laPropositionCentralityContentiousnessCorrelation";
            laPropositionCentralityContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laPropositionCentralityContentiousnessCorrelation.TabIndex = 3;
            laPropositionCentralityContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(193, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(164, 15);
            label2.TabIndex = 2;
            label2.Text = "Centrality/Contentiousness ρ:";
            // 
            // laPropositionCentralityCogencyCorrelation
            // 
            laPropositionCentralityCogencyCorrelation.AutoSize = true;
            laPropositionCentralityCogencyCorrelation.Location = new System.Drawing.Point(132, 0);
            laPropositionCentralityCogencyCorrelation.Name = "laPropositionCentralityCogencyCorrelation";
            laPropositionCentralityCogencyCorrelation.Size = new System.Drawing.Size(45, 15);
            laPropositionCentralityCogencyCorrelation.TabIndex = 1;
            laPropositionCentralityCogencyCorrelation.Text = "-0.4567";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(424, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(160, 15);
            label3.TabIndex = 4;
            label3.Text = "Cogency/Contentiousness ρ:";
            // 
            // tapThemes
            // 
            tapThemes.Controls.Add(panel1);
            tapThemes.Location = new System.Drawing.Point(4, 24);
            tapThemes.Name = "tapThemes";
            tapThemes.Padding = new System.Windows.Forms.Padding(3);
            tapThemes.Size = new System.Drawing.Size(786, 487);
            tapThemes.TabIndex = 1;
            tapThemes.Text = "Linked Themes";
            tapThemes.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(flowLayoutPanel2);
            panel1.Controls.Add(laThemeCogencyContentiousnessCorrelation);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(laThemeCentralityContentiousnessCorrelation);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(laThemeCentralityCogencyCorrelation);
            panel1.Controls.Add(label13);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(780, 481);
            panel1.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            flowLayoutPanel2.AutoScroll = true;
            flowLayoutPanel2.Controls.Add(chaThemeCentralityCogency);
            flowLayoutPanel2.Controls.Add(chaThemeCentralityContentiousness);
            flowLayoutPanel2.Controls.Add(chaThemeCogencyContentiousness);
            flowLayoutPanel2.Location = new System.Drawing.Point(0, 18);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(780, 463);
            flowLayoutPanel2.TabIndex = 6;
            // 
            // chaThemeCentralityCogency
            // 
            xyDiagram4.AxisX.GridLines.Visible = true;
            xyDiagram4.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram4.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram4.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram4.AxisX.TimeSpanScaleOptions.GridAlignment = TimeSpanGridAlignment.Second;
            xyDiagram4.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram4.AxisX.Title.Text = "Centrality";
            xyDiagram4.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisX.WholeRange.Auto = false;
            xyDiagram4.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram4.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram4.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram4.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram4.AxisY.Title.Text = "Cogency";
            xyDiagram4.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.WholeRange.Auto = false;
            xyDiagram4.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram4.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram4.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram4.AxisY.WholeRange.MinValueSerializable = "-1";
            xyDiagram4.AxisY.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisRangePercentage;
            xyDiagram4.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram4.EnableAxisXScrolling = true;
            xyDiagram4.EnableAxisXZooming = true;
            xyDiagram4.EnableAxisYScrolling = true;
            xyDiagram4.EnableAxisYZooming = true;
            chaThemeCentralityCogency.Diagram = xyDiagram4;
            chaThemeCentralityCogency.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chaThemeCentralityCogency.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chaThemeCentralityCogency.Legend.Direction = LegendDirection.LeftToRight;
            chaThemeCentralityCogency.Legend.LegendID = -1;
            chaThemeCentralityCogency.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaThemeCentralityCogency.Location = new System.Drawing.Point(3, 3);
            chaThemeCentralityCogency.Name = "chaThemeCentralityCogency";
            series4.ArgumentScaleType = ScaleType.Numerical;
            series4.CrosshairLabelPattern = "{HINT}\nCentrality: {A:0.00%}\nCogency: {V:0.00%}";
            series4.Name = "Series 1";
            series4.SeriesID = 1;
            series4.View = pointSeriesView4;
            chaThemeCentralityCogency.SeriesSerializable = new Series[] { series4 };
            stackedAreaSeriesView4.EmptyPointOptions.FillStyle.FillMode = FillMode.Solid;
            chaThemeCentralityCogency.SeriesTemplate.View = stackedAreaSeriesView4;
            chaThemeCentralityCogency.Size = new System.Drawing.Size(200, 200);
            chaThemeCentralityCogency.TabIndex = 3;
            chartTitle4.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle4.Text = "Centrality/Cogency";
            chartTitle4.TitleID = 0;
            chaThemeCentralityCogency.Titles.AddRange(new ChartTitle[] { chartTitle4 });
            // 
            // chaThemeCentralityContentiousness
            // 
            xyDiagram5.AxisX.GridLines.Visible = true;
            xyDiagram5.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram5.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram5.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram5.AxisX.TimeSpanScaleOptions.GridAlignment = TimeSpanGridAlignment.Second;
            xyDiagram5.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram5.AxisX.Title.Text = "Centrality";
            xyDiagram5.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram5.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram5.AxisX.WholeRange.Auto = false;
            xyDiagram5.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram5.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram5.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram5.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram5.AxisY.Title.Text = "Contentiousness";
            xyDiagram5.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram5.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram5.AxisY.WholeRange.Auto = false;
            xyDiagram5.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram5.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram5.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram5.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram5.AxisY.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisRangePercentage;
            xyDiagram5.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram5.EnableAxisXScrolling = true;
            xyDiagram5.EnableAxisXZooming = true;
            xyDiagram5.EnableAxisYScrolling = true;
            xyDiagram5.EnableAxisYZooming = true;
            chaThemeCentralityContentiousness.Diagram = xyDiagram5;
            chaThemeCentralityContentiousness.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chaThemeCentralityContentiousness.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chaThemeCentralityContentiousness.Legend.Direction = LegendDirection.LeftToRight;
            chaThemeCentralityContentiousness.Legend.LegendID = -1;
            chaThemeCentralityContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaThemeCentralityContentiousness.Location = new System.Drawing.Point(209, 3);
            chaThemeCentralityContentiousness.Name = "chaThemeCentralityContentiousness";
            series5.ArgumentScaleType = ScaleType.Numerical;
            series5.CrosshairLabelPattern = "{HINT}\nCentrality: {A:0.00%}\nContentiousness: {V:0.00%}";
            series5.Name = "Series 1";
            series5.SeriesID = 1;
            series5.View = pointSeriesView5;
            chaThemeCentralityContentiousness.SeriesSerializable = new Series[] { series5 };
            stackedAreaSeriesView5.EmptyPointOptions.FillStyle.FillMode = FillMode.Solid;
            chaThemeCentralityContentiousness.SeriesTemplate.View = stackedAreaSeriesView5;
            chaThemeCentralityContentiousness.Size = new System.Drawing.Size(200, 200);
            chaThemeCentralityContentiousness.TabIndex = 4;
            chartTitle5.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle5.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle5.Text = "Centrality/Contentiousness";
            chartTitle5.TitleID = 0;
            chaThemeCentralityContentiousness.Titles.AddRange(new ChartTitle[] { chartTitle5 });
            // 
            // chaThemeCogencyContentiousness
            // 
            xyDiagram6.AxisX.GridLines.Visible = true;
            xyDiagram6.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram6.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram6.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram6.AxisX.TimeSpanScaleOptions.GridAlignment = TimeSpanGridAlignment.Second;
            xyDiagram6.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram6.AxisX.Title.Text = "Cogency";
            xyDiagram6.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram6.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram6.AxisX.WholeRange.Auto = false;
            xyDiagram6.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram6.AxisX.WholeRange.MinValueSerializable = "-1";
            xyDiagram6.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram6.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram6.AxisY.Title.Text = "Contentiousness";
            xyDiagram6.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram6.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram6.AxisY.WholeRange.Auto = false;
            xyDiagram6.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram6.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram6.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram6.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram6.AxisY.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisRangePercentage;
            xyDiagram6.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram6.EnableAxisXScrolling = true;
            xyDiagram6.EnableAxisXZooming = true;
            xyDiagram6.EnableAxisYScrolling = true;
            xyDiagram6.EnableAxisYZooming = true;
            chaThemeCogencyContentiousness.Diagram = xyDiagram6;
            chaThemeCogencyContentiousness.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chaThemeCogencyContentiousness.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chaThemeCogencyContentiousness.Legend.Direction = LegendDirection.LeftToRight;
            chaThemeCogencyContentiousness.Legend.LegendID = -1;
            chaThemeCogencyContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaThemeCogencyContentiousness.Location = new System.Drawing.Point(415, 3);
            chaThemeCogencyContentiousness.Name = "chaThemeCogencyContentiousness";
            series6.ArgumentScaleType = ScaleType.Numerical;
            series6.CrosshairLabelPattern = "{HINT}\nCogency: {A:0.00%}\nContentiousness: {V:0.00%}";
            series6.Name = "Series 1";
            series6.SeriesID = 1;
            series6.View = pointSeriesView6;
            chaThemeCogencyContentiousness.SeriesSerializable = new Series[] { series6 };
            stackedAreaSeriesView6.EmptyPointOptions.FillStyle.FillMode = FillMode.Solid;
            chaThemeCogencyContentiousness.SeriesTemplate.View = stackedAreaSeriesView6;
            chaThemeCogencyContentiousness.Size = new System.Drawing.Size(200, 200);
            chaThemeCogencyContentiousness.TabIndex = 5;
            chartTitle6.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle6.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle6.Text = "Cogency/Contentiousness";
            chartTitle6.TitleID = 0;
            chaThemeCogencyContentiousness.Titles.AddRange(new ChartTitle[] { chartTitle6 });
            // 
            // laThemeCogencyContentiousnessCorrelation
            // 
            laThemeCogencyContentiousnessCorrelation.AutoSize = true;
            laThemeCogencyContentiousnessCorrelation.Location = new System.Drawing.Point(590, 0);
            laThemeCogencyContentiousnessCorrelation.Name = "laThemeCogencyContentiousnessCorrelation";
            laThemeCogencyContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laThemeCogencyContentiousnessCorrelation.TabIndex = 5;
            laThemeCogencyContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(3, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(123, 15);
            label7.TabIndex = 0;
            label7.Text = "Centrality/Cogency ρ:";
            // 
            // laThemeCentralityContentiousnessCorrelation
            // 
            laThemeCentralityContentiousnessCorrelation.AutoSize = true;
            laThemeCentralityContentiousnessCorrelation.Location = new System.Drawing.Point(363, 0);
            laThemeCentralityContentiousnessCorrelation.Name = "laThemeCentralityContentiousnessCorrelation";
            laThemeCentralityContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laThemeCentralityContentiousnessCorrelation.TabIndex = 3;
            laThemeCentralityContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(193, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(164, 15);
            label11.TabIndex = 2;
            label11.Text = "Centrality/Contentiousness ρ:";
            // 
            // laThemeCentralityCogencyCorrelation
            // 
            laThemeCentralityCogencyCorrelation.AutoSize = true;
            laThemeCentralityCogencyCorrelation.Location = new System.Drawing.Point(132, 0);
            laThemeCentralityCogencyCorrelation.Name = "laThemeCentralityCogencyCorrelation";
            laThemeCentralityCogencyCorrelation.Size = new System.Drawing.Size(45, 15);
            laThemeCentralityCogencyCorrelation.TabIndex = 1;
            laThemeCentralityCogencyCorrelation.Text = "-0.4567";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(424, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(160, 15);
            label13.TabIndex = 4;
            label13.Text = "Cogency/Contentiousness ρ:";
            // 
            // tapPositions
            // 
            tapPositions.Controls.Add(paPositions);
            tapPositions.Location = new System.Drawing.Point(4, 24);
            tapPositions.Name = "tapPositions";
            tapPositions.Padding = new System.Windows.Forms.Padding(3);
            tapPositions.Size = new System.Drawing.Size(786, 487);
            tapPositions.TabIndex = 2;
            tapPositions.Text = "Linked Positions";
            tapPositions.UseVisualStyleBackColor = true;
            // 
            // paPositions
            // 
            paPositions.Controls.Add(flowLayoutPanel1);
            paPositions.Controls.Add(laPositionCogencyContentiousnessCorrelation);
            paPositions.Controls.Add(label6);
            paPositions.Controls.Add(laPositionCentralityContentiousnessCorrelation);
            paPositions.Controls.Add(label8);
            paPositions.Controls.Add(laPositionCentralityCogencyCorrelation);
            paPositions.Controls.Add(label10);
            paPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            paPositions.Location = new System.Drawing.Point(3, 3);
            paPositions.Name = "paPositions";
            paPositions.Size = new System.Drawing.Size(780, 481);
            paPositions.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Controls.Add(chaPositionCentralityCogency);
            flowLayoutPanel1.Controls.Add(chaPositionCentralityContentiousness);
            flowLayoutPanel1.Controls.Add(chaPositionCogencyContentiousness);
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 18);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(780, 463);
            flowLayoutPanel1.TabIndex = 6;
            // 
            // chaPositionCentralityCogency
            // 
            xyDiagram7.AxisX.GridLines.Visible = true;
            xyDiagram7.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram7.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram7.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram7.AxisX.TimeSpanScaleOptions.GridAlignment = TimeSpanGridAlignment.Second;
            xyDiagram7.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram7.AxisX.Title.Text = "Centrality";
            xyDiagram7.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram7.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram7.AxisX.WholeRange.Auto = false;
            xyDiagram7.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram7.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram7.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram7.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram7.AxisY.Title.Text = "Cogency";
            xyDiagram7.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram7.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram7.AxisY.WholeRange.Auto = false;
            xyDiagram7.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram7.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram7.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram7.AxisY.WholeRange.MinValueSerializable = "-1";
            xyDiagram7.AxisY.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisRangePercentage;
            xyDiagram7.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram7.EnableAxisXScrolling = true;
            xyDiagram7.EnableAxisXZooming = true;
            xyDiagram7.EnableAxisYScrolling = true;
            xyDiagram7.EnableAxisYZooming = true;
            chaPositionCentralityCogency.Diagram = xyDiagram7;
            chaPositionCentralityCogency.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chaPositionCentralityCogency.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chaPositionCentralityCogency.Legend.Direction = LegendDirection.LeftToRight;
            chaPositionCentralityCogency.Legend.LegendID = -1;
            chaPositionCentralityCogency.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaPositionCentralityCogency.Location = new System.Drawing.Point(3, 3);
            chaPositionCentralityCogency.Name = "chaPositionCentralityCogency";
            series7.ArgumentScaleType = ScaleType.Numerical;
            series7.CrosshairLabelPattern = "{HINT}\nCentrality: {A:0.00%}\nCogency: {V:0.00%}";
            series7.Name = "Series 1";
            series7.SeriesID = 1;
            series7.View = pointSeriesView7;
            chaPositionCentralityCogency.SeriesSerializable = new Series[] { series7 };
            stackedAreaSeriesView7.EmptyPointOptions.FillStyle.FillMode = FillMode.Solid;
            chaPositionCentralityCogency.SeriesTemplate.View = stackedAreaSeriesView7;
            chaPositionCentralityCogency.Size = new System.Drawing.Size(200, 200);
            chaPositionCentralityCogency.TabIndex = 3;
            chartTitle7.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle7.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle7.Text = "Centrality/Cogency";
            chartTitle7.TitleID = 0;
            chaPositionCentralityCogency.Titles.AddRange(new ChartTitle[] { chartTitle7 });
            // 
            // chaPositionCentralityContentiousness
            // 
            xyDiagram8.AxisX.GridLines.Visible = true;
            xyDiagram8.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram8.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram8.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram8.AxisX.TimeSpanScaleOptions.GridAlignment = TimeSpanGridAlignment.Second;
            xyDiagram8.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram8.AxisX.Title.Text = "Centrality";
            xyDiagram8.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram8.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram8.AxisX.WholeRange.Auto = false;
            xyDiagram8.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram8.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram8.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram8.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram8.AxisY.Title.Text = "Contentiousness";
            xyDiagram8.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram8.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram8.AxisY.WholeRange.Auto = false;
            xyDiagram8.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram8.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram8.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram8.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram8.AxisY.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisRangePercentage;
            xyDiagram8.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram8.EnableAxisXScrolling = true;
            xyDiagram8.EnableAxisXZooming = true;
            xyDiagram8.EnableAxisYScrolling = true;
            xyDiagram8.EnableAxisYZooming = true;
            chaPositionCentralityContentiousness.Diagram = xyDiagram8;
            chaPositionCentralityContentiousness.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chaPositionCentralityContentiousness.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chaPositionCentralityContentiousness.Legend.Direction = LegendDirection.LeftToRight;
            chaPositionCentralityContentiousness.Legend.LegendID = -1;
            chaPositionCentralityContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaPositionCentralityContentiousness.Location = new System.Drawing.Point(209, 3);
            chaPositionCentralityContentiousness.Name = "chaPositionCentralityContentiousness";
            series8.ArgumentScaleType = ScaleType.Numerical;
            series8.CrosshairLabelPattern = "{HINT}\nCentrality: {A:0.00%}\nContentiousness: {V:0.00%}";
            series8.Name = "Series 1";
            series8.SeriesID = 1;
            series8.View = pointSeriesView8;
            chaPositionCentralityContentiousness.SeriesSerializable = new Series[] { series8 };
            stackedAreaSeriesView8.EmptyPointOptions.FillStyle.FillMode = FillMode.Solid;
            chaPositionCentralityContentiousness.SeriesTemplate.View = stackedAreaSeriesView8;
            chaPositionCentralityContentiousness.Size = new System.Drawing.Size(200, 200);
            chaPositionCentralityContentiousness.TabIndex = 4;
            chartTitle8.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle8.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle8.Text = "Centrality/Contentiousness";
            chartTitle8.TitleID = 0;
            chaPositionCentralityContentiousness.Titles.AddRange(new ChartTitle[] { chartTitle8 });
            // 
            // chaPositionCogencyContentiousness
            // 
            xyDiagram9.AxisX.GridLines.Visible = true;
            xyDiagram9.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram9.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram9.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram9.AxisX.TimeSpanScaleOptions.GridAlignment = TimeSpanGridAlignment.Second;
            xyDiagram9.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram9.AxisX.Title.Text = "Cogency";
            xyDiagram9.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram9.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram9.AxisX.WholeRange.Auto = false;
            xyDiagram9.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram9.AxisX.WholeRange.MinValueSerializable = "-1";
            xyDiagram9.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram9.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram9.AxisY.Title.Text = "Contentiousness";
            xyDiagram9.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram9.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram9.AxisY.WholeRange.Auto = false;
            xyDiagram9.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram9.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram9.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram9.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram9.AxisY.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisRangePercentage;
            xyDiagram9.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram9.EnableAxisXScrolling = true;
            xyDiagram9.EnableAxisXZooming = true;
            xyDiagram9.EnableAxisYScrolling = true;
            xyDiagram9.EnableAxisYZooming = true;
            chaPositionCogencyContentiousness.Diagram = xyDiagram9;
            chaPositionCogencyContentiousness.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chaPositionCogencyContentiousness.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chaPositionCogencyContentiousness.Legend.Direction = LegendDirection.LeftToRight;
            chaPositionCogencyContentiousness.Legend.LegendID = -1;
            chaPositionCogencyContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaPositionCogencyContentiousness.Location = new System.Drawing.Point(415, 3);
            chaPositionCogencyContentiousness.Name = "chaPositionCogencyContentiousness";
            series9.ArgumentScaleType = ScaleType.Numerical;
            series9.CrosshairLabelPattern = "{HINT}\nCogency: {A:0.00%}\nContentiousness: {V:0.00%}";
            series9.Name = "Series 1";
            series9.SeriesID = 1;
            series9.View = pointSeriesView9;
            chaPositionCogencyContentiousness.SeriesSerializable = new Series[] { series9 };
            stackedAreaSeriesView9.EmptyPointOptions.FillStyle.FillMode = FillMode.Solid;
            chaPositionCogencyContentiousness.SeriesTemplate.View = stackedAreaSeriesView9;
            chaPositionCogencyContentiousness.Size = new System.Drawing.Size(200, 200);
            chaPositionCogencyContentiousness.TabIndex = 5;
            chartTitle9.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle9.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle9.Text = "Cogency/Contentiousness";
            chartTitle9.TitleID = 0;
            chaPositionCogencyContentiousness.Titles.AddRange(new ChartTitle[] { chartTitle9 });
            // 
            // laPositionCogencyContentiousnessCorrelation
            // 
            laPositionCogencyContentiousnessCorrelation.AutoSize = true;
            laPositionCogencyContentiousnessCorrelation.Location = new System.Drawing.Point(590, 0);
            laPositionCogencyContentiousnessCorrelation.Name = "laPositionCogencyContentiousnessCorrelation";
            laPositionCogencyContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laPositionCogencyContentiousnessCorrelation.TabIndex = 5;
            laPositionCogencyContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(3, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(123, 15);
            label6.TabIndex = 0;
            label6.Text = "Centrality/Cogency ρ:";
            // 
            // laPositionCentralityContentiousnessCorrelation
            // 
            laPositionCentralityContentiousnessCorrelation.AutoSize = true;
            laPositionCentralityContentiousnessCorrelation.Location = new System.Drawing.Point(363, 0);
            laPositionCentralityContentiousnessCorrelation.Name = "laPositionCentralityContentiousnessCorrelation";
            laPositionCentralityContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laPositionCentralityContentiousnessCorrelation.TabIndex = 3;
            laPositionCentralityContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(193, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(164, 15);
            label8.TabIndex = 2;
            label8.Text = "Centrality/Contentiousness ρ:";
            // 
            // laPositionCentralityCogencyCorrelation
            // 
            laPositionCentralityCogencyCorrelation.AutoSize = true;
            laPositionCentralityCogencyCorrelation.Location = new System.Drawing.Point(132, 0);
            laPositionCentralityCogencyCorrelation.Name = "laPositionCentralityCogencyCorrelation";
            laPositionCentralityCogencyCorrelation.Size = new System.Drawing.Size(45, 15);
            laPositionCentralityCogencyCorrelation.TabIndex = 1;
            laPositionCentralityCogencyCorrelation.Text = "-0.4567";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(424, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(160, 15);
            label10.TabIndex = 4;
            label10.Text = "Cogency/Contentiousness ρ:";
            // 
            // itpkAgent
            // 
            itpkAgent.Location = new System.Drawing.Point(163, 2);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkAgent.Size = new System.Drawing.Size(150, 20);
            itpkAgent.TabIndex = 1;
            itpkAgent.EditValueChanged += new System.EventHandler(itpkAgent_EditValueChanged);
            // 
            // itpkSpeaker
            // 
            itpkSpeaker.Location = new System.Drawing.Point(7, 2);
            itpkSpeaker.MenuManager = bmanMain;
            itpkSpeaker.Name = "itpkSpeaker";
            itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            itpkSpeaker.Properties.NullText = "(all speakers)";
            itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkSpeaker.Size = new System.Drawing.Size(150, 20);
            itpkSpeaker.TabIndex = 0;
            itpkSpeaker.EditValueChanged += new System.EventHandler(itpkSpeaker_EditValueChanged);
            // 
            // nudContentiousnessExponent
            // 
            nudContentiousnessExponent.DecimalPlaces = 2;
            nudContentiousnessExponent.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            nudContentiousnessExponent.Location = new System.Drawing.Point(149, 3);
            nudContentiousnessExponent.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudContentiousnessExponent.Name = "nudContentiousnessExponent";
            nudContentiousnessExponent.Size = new System.Drawing.Size(55, 21);
            nudContentiousnessExponent.TabIndex = 3;
            nudContentiousnessExponent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudContentiousnessExponent.Value = new decimal(new int[] { 3, 0, 0, 0 });
            nudContentiousnessExponent.ValueChanged += new System.EventHandler(nudContentiousnessExponent_ValueChanged);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 5);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(140, 13);
            label5.TabIndex = 2;
            label5.Text = "Contentiousness exponent:";
            // 
            // PageAnalyserC3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PageAnalyserC3";
            ((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(bmanMain)).EndInit();
            paResults.ResumeLayout(false);
            paMainParameters.ResumeLayout(false);
            paDetails.ResumeLayout(false);
            tabMain.ResumeLayout(false);
            tapPropositions.ResumeLayout(false);
            paPropositions.ResumeLayout(false);
            paPropositions.PerformLayout();
            flpPropositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaPropositionCentralityCogency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaPropositionCentralityContentiousness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaPropositionCogencyContentiousness)).EndInit();
            tapThemes.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaThemeCentralityCogency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaThemeCentralityContentiousness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaThemeCogencyContentiousness)).EndInit();
            tapPositions.ResumeLayout(false);
            paPositions.ResumeLayout(false);
            paPositions.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaPositionCentralityCogency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaPositionCentralityContentiousness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaPositionCogencyContentiousness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(itpkAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(itpkSpeaker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudContentiousnessExponent)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
