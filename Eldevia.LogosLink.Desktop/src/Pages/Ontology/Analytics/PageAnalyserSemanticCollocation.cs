/*
 * Runs a semantic collocation analysis on a loaded ontology and shows the result twice: as a
 * heatmap of every pair of concepts on the "All" tab, and as a rotated range-bar and bubble chart
 * for one focus concept on the "Selected" tab. SetUp wires the sort menu, the export commands, the
 * concept picker and a new analyser, and must run before anything that reads m_ana or m_lon. The
 * sort mode m_sb is state shared by the heatmap cell values, the label and tooltip patterns, and
 * the order of the detail rows, so changing it redraws through ShowData. The maximum-distance and
 * sentence-boundary controls write straight into the analyser and only refresh the captions.
 * ShowData redraws the charts only once the analyser reports FinishedSuccess.
 */
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.SemanticCollocation;
using DevExpress.XtraCharts.Heatmap;
using DevExpress.XtraCharts;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    /// <summary>
    /// The control fields and InitializeComponent are declared in this class itself rather than in
    /// a separate designer partial.
    /// </summary>
    internal class PageAnalyserSemanticCollocation : PageAnalyserOntology
    {
        // Constants

        private const int km_iMaxLabelLength = 50;

        // Private types

        private enum SortBy
        {
            /// <summary>
            /// Numbering starts at 1, so Count to Maximum are 2 to 5 and no member equals the
            /// default 0; before SetUp assigns m_sb, the switches below take their default branch
            /// and throw.
            /// </summary>
            Concept = 1,
            Count,
            Minimum,
            Average,
            Maximum
        }

        // Private fields

        private SemanticCollocationAnalyser m_ana;
        /// <summary>
        /// Read by GetLabelPattern, GetToolTipPattern, GetValueFromDistanceRecord and SortResults,
        /// so every one of them follows the same mode.
        /// </summary>
        private SortBy m_sb;
        /// <summary>
        /// Holds one display item per SortBy member; its texts feed both the drop-down menu and the
        /// "Sort by" caption built in RefreshUI.
        /// </summary>
        private readonly BetterEnumType<SortBy> m_betSortBy = new();

        private IContainer components;
        /// <summary>
        /// Minimum 1 and an initial value of 5 in the designer; SetUp then overwrites the value
        /// with the analyser's own MaxDistance.
        /// </summary>
        private NumericUpDown nudMaxDistance;
        private System.Windows.Forms.Label label1;
        private CheckBox chkCrossOverSentenceBoundaries;
        private ToolStrip tsMain4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton tsddbuSortBy;
        private ToolStripMenuItem tsmuSortByWord;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmuSortByCount;
        private ToolStripMenuItem tsmuSortByMinimum;
        private ToolStripMenuItem tsmuSortByAverage;
        private ToolStripMenuItem tsmuSortByMaximum;
        private TabControl tabMain;
        private TabPage tapAll;
        private TabPage tapSelected;
        private Panel paDetails;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        /// <summary>
        /// Its two series are named "MinMax" and "Average" in InitializeComponent, and ShowData
        /// looks them up by those names.
        /// </summary>
        private ChartControl chaSelected;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label laFocusConceptOccurrenceCount;
        private ConceptPicker conpkFocus;
        private System.Windows.Forms.Label label2;
        private HeatmapControl hmAll;
        private System.Windows.Forms.Label laCollocationCount;
        private System.Windows.Forms.Label label4;

        // Constructors

        public PageAnalyserSemanticCollocation()
        {
            // Must come first, because the event hookup, the toolstrip merge and FocusOnShown all
            // use controls created there.
            InitializeComponent();

            // Changing the focus concept redraws the heatmap as well as the detail chart.
            conpkFocus.SelectedConceptChanged += conpkFocus_SelectedConceptChanged;

            // tsMain4 is hidden in InitializeComponent, and its sort drop-down is passed to the
            // base page through this call.
            MergeToolStrip(tsMain4);
            FocusOnShown = hmAll;
        }

        // Internal methods

        internal override void SetUp(LoadedOntology lon)
        {
            // The default sort mode also decides which value the heatmap shows.
            m_sb = SortBy.Average;

            // These texts are set before the menu is loaded, so both the menu items and the "Sort
            // by" button caption include "Distance".
            m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
            m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
            m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";

            // Fills tsddbuSortBy from m_betSortBy after the texts above have been renamed.
            UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);
            // The manager reads the current mode through the getter and calls SetSortBy when an
            // item is picked, so a menu choice redraws both charts.
            new CheckItemSetManagerToolStrip<SortBy>(tsddbuSortBy, () => m_sb, SetSortBy);

            // Must come before the analyser is created below, which reads m_lon.
            SetUp(lon, "Semantic Collocation Analytics", false, false);

            UiUtils.SetUp(hmAll);

            // Each export reads its state when it is clicked: the data export builds its table
            // from the analyser, and the chart exports save the controls as they are currently
            // drawn.
            AddExportCommand("Collocations Data", null, ExportCollocationsData);
            AddExportSeparator();
            AddExportCommand("All Collocations Chart", null, ExportAllCollocationsChart);
            AddExportCommand("Selected Collocations Chart", null, ExportSelectedCollocationsChart);

            // The picker offers concepts through the ontology window's concept filter.
            conpkFocus.SetUp(lon, lon.OntologyWindow.ConceptFilter, false, null);

            // Each SetUp replaces the analyser, so settings from an earlier ontology are dropped
            // and reloaded into the controls below.
            m_ana = new SemanticCollocationAnalyser(m_lon.Ontology);
            // Setting this value raises ValueChanged when it differs from the current one, and
            // that writes the same value back to the analyser.
            nudMaxDistance.Value = m_ana.MaxDistance;
            // As with the numeric control, CheckedChanged fires only when the value differs and
            // writes it back to the analyser.
            chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;

            // Clears the designer's placeholder numbers until a focus concept is shown.
            laCollocationCount.Text = string.Empty;
            laFocusConceptOccurrenceCount.Text = string.Empty;
        }

        // Protected methods

        protected override string GetBaseImageName() => "Collocation";

        // Protected properties

        protected override Common.Analyser Analyser => m_ana;

        /// <summary>
        /// Changing the sort mode redraws both charts, because it changes both the heatmap values
        /// and the detail order.
        /// </summary>
        private void SetSortBy(SortBy sb)
        {
            m_sb = sb;
            ShowData();
        }

        /// <summary>
        /// Keeps the sort caption and the heatmap patterns in line with m_sb; it runs from ShowData
        /// and from both parameter handlers, including before the analysis has finished.
        /// </summary>
        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            // For example, with the default Average mode the caption reads "Sort by Average
            // Distance".
            tsddbuSortBy.Text = $"Sort by {m_betSortBy.AllItems[m_sb].Text}";

            hmAll.Label.Pattern = GetLabelPattern();
            // The doubled braces in the interpolated string produce the literal {X} and {Y} chart
            // placeholders.
            hmAll.ToolTipTextPattern = $"Focus: {{X}}\r\nCollocated: {{Y}}\r\n{GetToolTipPattern()}";
        }

        /// <summary>
        /// Lists the secondary parameters for display.
        /// </summary>
        protected override string GetSecondaryParametersText()
        {
            // Given a single value, Join returns it unchanged, so the result is exactly one of the
            // two phrases.
            return string.Join("; ",
                chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences");
        }

        protected internal override void ShowData()
        {
            // Runs before the status check, so the captions update even when the charts are left
            // alone.
            RefreshUI();

            // Both charts are left as they are until the report is up to date.
            if (m_ana.Status != AnalyserStatus.FinishedSuccess)
                return;

            // Zoom is reset before the data is replaced, so the new matrix starts fully in view.
            hmAll.ResetZoom();
            (var xargs, var yargs, var data) =
                ConvertUnorderedPairSetToArrays(m_ana.CollocationsOfConcepts);
            // Both axes receive the same label list, in the same order as the rows and columns of
            // the matrix.
            var adapter = new HeatmapMatrixAdapter
            {
                XArguments = xargs,
                YArguments = yargs,
                Values = data
            };
            hmAll.DataAdapter = adapter;

            // With no focus concept, only the heatmap is updated and the detail chart keeps its
            // old points.
            var selCon = conpkFocus.SelectedConcept;
            if (selCon is null)
                return;

            // Update details

            var dic = m_ana.CollocationsOfConcepts.Slice(selCon);
            // A concept that has no entry shows a count of 0.
            laFocusConceptOccurrenceCount.Text = DataConversion.Int32ToTextCount(
                m_ana.FocusConceptOccurrenceCountByConcept.GetValueOrDefault(selCon));
            laCollocationCount.Text = DataConversion.Int32ToTextCount(
                m_ana.CollocationCountByConcept.GetValueOrDefault(selCon));

            // Zoom and scroll are reset before the points are replaced, so the new rows start in
            // view.
            UiUtils.ResetZoomAndScroll(chaSelected);
            // These names must match the series names set in InitializeComponent.
            var mmseries = chaSelected.Series["MinMax"];
            var avgseries = chaSelected.Series["Average"];
            // Both series are cleared so that a redraw does not add to the points of the previous
            // focus concept.
            mmseries.Points.Clear();
            avgseries.Points.Clear();
            // The X axis is reversed and the diagram rotated, so the first concept in sorted order
            // is drawn at the top.
            foreach (var kvp in SortResults(dic))
            {
                // The same truncated label is the argument for both series, so each concept's
                // range bar and bubble sit on one row.
                var label = DataConversion.TruncateText(m_lon.OntologyElementToDisplay(kvp.Key), km_iMaxLabelLength);
                // The bar spans from the minimum to the maximum distance of this pair.
                mmseries.Points.AddRangePoint(label, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
                // The bubble's position is the average distance and its size is the collocation
                // count.
                avgseries.Points.AddBubblePoint(label, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
            }
        }

        // Private methods

        private string GetLabelPattern()
        {
            // Only average distance is fractional, so it alone gets four decimals.
            switch (m_sb)
            {
                case SortBy.Concept:
                    return "{V:N0}";
                case SortBy.Count:
                    return "{V:N0}";
                case SortBy.Minimum:
                    return "{V:N0}";
                case SortBy.Average:
                    return "{V:N4}";
                case SortBy.Maximum:
                    return "{V:N0}";
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb);
            }
        }

        /// <summary>
        /// Gives the part of the heatmap tooltip that follows the Focus and Collocated lines; each
        /// pattern uses the same precision as GetLabelPattern for that mode.
        /// </summary>
        private string GetToolTipPattern()
        {
            switch (m_sb)
            {
                case SortBy.Concept:
                    return "Collocation count: {V:N0}";
                case SortBy.Count:
                    return "Collocation count: {V:N0}";
                case SortBy.Minimum:
                    return "Minimum distance: {V:N0}";
                case SortBy.Average:
                    return "Average distance: {V:N4}";
                case SortBy.Maximum:
                    return "Maximum distance: {V:N0}";
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb);
            }
        }

        /// <summary>
        /// Turns the pair set into labels and a matrix for the heatmap, using one sorted concept
        /// order for both axes.
        /// </summary>
        private (
            IReadOnlyList<string> xargs,
            IReadOnlyList<string> yargs,
            double[,] data)
            ConvertUnorderedPairSetToArrays(
                UnorderedPairSet<Concept, CollocationDistanceRecord> upsetData)
        {
            // The matrix is square because both axes list the same concepts. With n keys there are
            // n×n cells, one per ordered pair, so each concept appears once as a focus and once as
            // a collocated concept.
            var d = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
            // This sequence is enumerated three times: once for the labels and once in each loop.
            // The cell at [i, j] lines up with label i and label j only while every pass yields
            // the same order.
            var collectionConcepts = m_lon.SortOntologyElements(upsetData.Keys).Cast<Concept>();
            // The labels are built from the same sorted sequence as the loops, so label k names
            // row k and column k.
            var args = new List<string>();
            args.AddRange(collectionConcepts
                .Select(con => DataConversion.TruncateText(m_lon.OntologyElementToDisplay(con),
                    km_iMaxLabelLength)));
            // The same list object is returned for both axes.
            IReadOnlyList<string> iargs = args;
            {
                int i = 0;
                foreach (var con1 in collectionConcepts)
                {
                    // j restarts at 0 for every row, so it indexes the columns of row i.
                    int j = 0;
                    foreach (var con2 in collectionConcepts)
                    {
                        // Both concepts of the pair are used as the index. A pair with no record
                        // yields null, and that becomes NaN below, so it is not drawn as zero.
                        var v = upsetData[con1, con2];
                        // Values are rounded to 4 places to match the N4 label for average
                        // distance. For example, 2.333333 is stored as 2.3333.
                        d[i, j] = Math.Round(GetValueFromDistanceRecord(v), 4);
                        j++;
                    }
                    i++;
                }
            }

            // For example, with sorted keys A, B and C the matrix is 3 by 3, and d[0, 2] holds the
            // value for A as focus and C as collocated.
            return (iargs, iargs, d);
        }

        /// <summary>
        /// Picks the heatmap value for the current sort mode. Concept and Count both show the
        /// collocation count.
        /// </summary>
        private double GetValueFromDistanceRecord(CollocationDistanceRecord? cdr)
        {
            // NaN leaves the heatmap cell empty instead of showing 0.
            if (cdr is null)
                return double.NaN;
            switch (m_sb)
            {
                case SortBy.Concept:
                    return cdr.CollocationCount;
                case SortBy.Count:
                    return cdr.CollocationCount;
                case SortBy.Minimum:
                    return cdr.MinimumDistance;
                case SortBy.Average:
                    return cdr.AverageDistance;
                case SortBy.Maximum:
                    return cdr.MaximumDistance;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb);
            }
        }

        /// <summary>
        /// Every ordering ends with the concept Id, so concepts with equal distances or counts
        /// always come out in the same order.
        /// </summary>
        private IEnumerable<KeyValuePair<Concept, CollocationDistanceRecord>> SortResults(
            IReadOnlyDictionary<Concept, CollocationDistanceRecord> dic)
        {
            // Orders the detail rows; because the X axis is reversed, the first row returned is
            // drawn at the top.
            switch (m_sb)
            {
                // Uses the ontology's display order, which is the same order as the heatmap axes.
                case SortBy.Concept:
                    return m_lon.SortOntologyElements(dic.Keys).Cast<Concept>()
                        .ToDictionary(con => con, con => dic[con]);
                // Most collocations come first. For example, counts 7, 7 and 3 with Ids 12, 5 and
                // 9 come out as Id 5, Id 12, Id 9.
                case SortBy.Count:
                    return dic.OrderByDescending(kvp => kvp.Value.CollocationCount)
                        .ThenBy(kvp => kvp.Key.Id);
                // Ties on the primary distance are broken by the other two distances. For example,
                // two concepts with minimum 1 are ordered by average and then by maximum.
                case SortBy.Minimum:
                    return dic.OrderBy(kvp => kvp.Value.MinimumDistance)
                        .ThenBy(kvp => kvp.Value.AverageDistance)
                        .ThenBy(kvp => kvp.Value.MaximumDistance)
                        .ThenBy(kvp => kvp.Key.Id);
                // Ties on the average are broken by the minimum and then by the maximum distance.
                case SortBy.Average:
                    return dic.OrderBy(kvp => kvp.Value.AverageDistance)
                        .ThenBy(kvp => kvp.Value.MinimumDistance)
                        .ThenBy(kvp => kvp.Value.MaximumDistance)
                        .ThenBy(kvp => kvp.Key.Id);
                // Ties on the maximum are broken by the average and then by the minimum, which
                // differs from the order used for Minimum.
                case SortBy.Maximum:
                    return dic.OrderBy(kvp => kvp.Value.MaximumDistance)
                        .ThenBy(kvp => kvp.Value.AverageDistance)
                        .ThenBy(kvp => kvp.Value.MinimumDistance)
                        .ThenBy(kvp => kvp.Key.Id);
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb);
            }
        }

        /// <summary>
        /// The table comes from the analyser, so it does not depend on the current sort mode or
        /// focus concept.
        /// </summary>
        private void ExportCollocationsData()
        {
            var txt = m_ana.ComposeCollocationsTable();
            ServiceFacade.ExportSaveText(m_lon, "Semantic Collocations", txt);
        }

        private void ExportAllCollocationsChart() =>
            ServiceFacade.ExportSaveChart(m_lon, "All Semantic Collocations", hmAll);

        private void ExportSelectedCollocationsChart() =>
            ServiceFacade.ExportSaveChart(m_lon, "Selected Semantic Collocations", chaSelected);

        private void nudMaxDistance_ValueChanged(object sender, EventArgs e)
        {
            // The control's minimum is 1, so the analyser never receives a distance below 1 from
            // here. Only the UI is refreshed; the charts are redrawn by ShowData.
            m_ana.MaxDistance = Convert.ToInt32(nudMaxDistance.Value);
            RefreshUI();
        }

        /// <summary>
        /// As with the maximum distance, the charts keep their old data until ShowData runs again.
        /// </summary>
        private void chkCrossOverSentenceBoundaries_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.CrossOverSentenceBoundaries = chkCrossOverSentenceBoundaries.Checked;
            RefreshUI();
        }

        /// <summary>
        /// Hooked up in the constructor; picking a concept redraws through ShowData, which returns
        /// early until the analysis has finished.
        /// </summary>
        private void conpkFocus_SelectedConceptChanged(object? sender, EventArgs e)
        {
            ShowData();
        }

        /// <summary>
        /// Disposes components when present, then lets the base page dispose of its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds this page's controls into panels taken from the base page (pupSecondaryParameters,
        /// paResults, paMainParameters) and relies on them already existing. The ValueChanged
        /// handler is attached after Value is set to 5, so that assignment does not reach the
        /// handler while m_ana is still null.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageAnalyserSemanticCollocation));
            XYDiagram xyDiagram1 = new XYDiagram();
            Series series1 = new Series();
            OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new OverlappedRangeBarSeriesView();
            Series series2 = new Series();
            BubbleSeriesView bubbleSeriesView1 = new BubbleSeriesView();
            BubbleSeriesView bubbleSeriesView2 = new BubbleSeriesView();
            nudMaxDistance = new NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            chkCrossOverSentenceBoundaries = new CheckBox();
            tsMain4 = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            tsddbuSortBy = new ToolStripDropDownButton();
            tsmuSortByWord = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            tsmuSortByCount = new ToolStripMenuItem();
            tsmuSortByMinimum = new ToolStripMenuItem();
            tsmuSortByAverage = new ToolStripMenuItem();
            tsmuSortByMaximum = new ToolStripMenuItem();
            tabMain = new TabControl();
            tapAll = new TabPage();
            hmAll = new HeatmapControl();
            tapSelected = new TabPage();
            paDetails = new Panel();
            laCollocationCount = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            conpkFocus = new ConceptPicker();
            label2 = new System.Windows.Forms.Label();
            toolStrip1 = new ToolStrip();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripMenuItem();
            toolStripMenuItem5 = new ToolStripMenuItem();
            chaSelected = new ChartControl();
            label3 = new System.Windows.Forms.Label();
            laFocusConceptOccurrenceCount = new System.Windows.Forms.Label();
            ((ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            ((ISupportInitialize)nudMaxDistance).BeginInit();
            tsMain4.SuspendLayout();
            tabMain.SuspendLayout();
            tapAll.SuspendLayout();
            tapSelected.SuspendLayout();
            paDetails.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)chaSelected).BeginInit();
            ((ISupportInitialize)xyDiagram1).BeginInit();
            ((ISupportInitialize)series1).BeginInit();
            ((ISupportInitialize)overlappedRangeBarSeriesView1).BeginInit();
            ((ISupportInitialize)series2).BeginInit();
            ((ISupportInitialize)bubbleSeriesView1).BeginInit();
            ((ISupportInitialize)bubbleSeriesView2).BeginInit();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(chkCrossOverSentenceBoundaries);
            pupSecondaryParameters.Size = new Size(186, 22);
            // 
            // paResults
            // 
            paResults.Controls.Add(tabMain);
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            paMainParameters.Controls.Add(nudMaxDistance);
            paMainParameters.Controls.Add(label1);
            // 
            // nudMaxDistance
            // 
            nudMaxDistance.Location = new Point(89, 0);
            nudMaxDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMaxDistance.Name = "nudMaxDistance";
            nudMaxDistance.Size = new Size(40, 23);
            nudMaxDistance.TabIndex = 1;
            nudMaxDistance.TextAlign = HorizontalAlignment.Right;
            nudMaxDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudMaxDistance.ValueChanged += nudMaxDistance_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 3);
            label1.Name = "label1";
            label1.Size = new Size(79, 15);
            label1.TabIndex = 0;
            label1.Text = "Max distance:";
            // 
            // chkCrossOverSentenceBoundaries
            // 
            chkCrossOverSentenceBoundaries.AutoSize = true;
            chkCrossOverSentenceBoundaries.Location = new Point(3, 3);
            chkCrossOverSentenceBoundaries.Name = "chkCrossOverSentenceBoundaries";
            chkCrossOverSentenceBoundaries.Size = new Size(181, 17);
            chkCrossOverSentenceBoundaries.TabIndex = 0;
            chkCrossOverSentenceBoundaries.Text = "Cross over sentence boundaries";
            chkCrossOverSentenceBoundaries.UseVisualStyleBackColor = true;
            chkCrossOverSentenceBoundaries.CheckedChanged += chkCrossOverSentenceBoundaries_CheckedChanged;
            // 
            // tsMain4
            // 
            tsMain4.GripStyle = ToolStripGripStyle.Hidden;
            tsMain4.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, tsddbuSortBy });
            tsMain4.Location = new Point(0, 50);
            tsMain4.Name = "tsMain4";
            tsMain4.Size = new Size(800, 25);
            tsMain4.TabIndex = 13;
            tsMain4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsddbuSortBy
            // 
            tsddbuSortBy.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsddbuSortBy.DropDownItems.AddRange(new ToolStripItem[] { tsmuSortByWord, toolStripSeparator2, tsmuSortByCount, tsmuSortByMinimum, tsmuSortByAverage, tsmuSortByMaximum });
            tsddbuSortBy.Image = (Image)resources.GetObject("tsddbuSortBy.Image");
            tsddbuSortBy.ImageTransparentColor = Color.Magenta;
            tsddbuSortBy.Name = "tsddbuSortBy";
            tsddbuSortBy.Size = new Size(99, 22);
            tsddbuSortBy.Text = "(tsddbuSortBy)";
            // 
            // tsmuSortByWord
            // 
            tsmuSortByWord.Name = "tsmuSortByWord";
            tsmuSortByWord.Size = new Size(176, 22);
            tsmuSortByWord.Text = "Word";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(173, 6);
            // 
            // tsmuSortByCount
            // 
            tsmuSortByCount.Name = "tsmuSortByCount";
            tsmuSortByCount.Size = new Size(176, 22);
            tsmuSortByCount.Text = "Count";
            // 
            // tsmuSortByMinimum
            // 
            tsmuSortByMinimum.Name = "tsmuSortByMinimum";
            tsmuSortByMinimum.Size = new Size(176, 22);
            tsmuSortByMinimum.Text = "Minimum Distance";
            // 
            // tsmuSortByAverage
            // 
            tsmuSortByAverage.Name = "tsmuSortByAverage";
            tsmuSortByAverage.Size = new Size(176, 22);
            tsmuSortByAverage.Text = "Average Distance";
            // 
            // tsmuSortByMaximum
            // 
            tsmuSortByMaximum.Name = "tsmuSortByMaximum";
            tsmuSortByMaximum.Size = new Size(176, 22);
            tsmuSortByMaximum.Text = "Maximum Distance";
            // 
            // tabMain
            // 
            tabMain.Controls.Add(tapAll);
            tabMain.Controls.Add(tapSelected);
            tabMain.Dock = DockStyle.Fill;
            tabMain.Location = new Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new Size(794, 515);
            tabMain.TabIndex = 1;
            // 
            // tapAll
            // 
            tapAll.Controls.Add(hmAll);
            tapAll.Location = new Point(4, 24);
            tapAll.Name = "tapAll";
            tapAll.Padding = new System.Windows.Forms.Padding(3);
            tapAll.Size = new Size(786, 487);
            tapAll.TabIndex = 0;
            tapAll.Text = "All";
            tapAll.UseVisualStyleBackColor = true;
            // 
            // hmAll
            // 
            hmAll.AxisX.Title.Text = "Focus concepts";
            hmAll.AxisY.Title.Text = "Collocated concepts";
            hmAll.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmAll.Dock = DockStyle.Fill;
            hmAll.Label.Pattern = "";
            hmAll.Legend.LegendID = -1;
            hmAll.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmAll.Location = new Point(3, 3);
            hmAll.Name = "hmAll";
            hmAll.Size = new Size(780, 481);
            hmAll.TabIndex = 5;
            hmAll.ToolTipEnabled = true;
            hmAll.ToolTipTextPattern = "";
            // 
            // tapSelected
            // 
            tapSelected.Controls.Add(paDetails);
            tapSelected.Location = new Point(4, 24);
            tapSelected.Name = "tapSelected";
            tapSelected.Padding = new System.Windows.Forms.Padding(3);
            tapSelected.Size = new Size(786, 487);
            tapSelected.TabIndex = 1;
            tapSelected.Text = "Selected";
            tapSelected.UseVisualStyleBackColor = true;
            // 
            // paDetails
            // 
            paDetails.Controls.Add(laCollocationCount);
            paDetails.Controls.Add(label4);
            paDetails.Controls.Add(conpkFocus);
            paDetails.Controls.Add(label2);
            paDetails.Controls.Add(toolStrip1);
            paDetails.Controls.Add(chaSelected);
            paDetails.Controls.Add(label3);
            paDetails.Controls.Add(laFocusConceptOccurrenceCount);
            paDetails.Dock = DockStyle.Fill;
            paDetails.Location = new Point(3, 3);
            paDetails.Name = "paDetails";
            paDetails.Size = new Size(780, 481);
            paDetails.TabIndex = 7;
            // 
            // laCollocationCount
            // 
            laCollocationCount.AutoSize = true;
            laCollocationCount.Location = new Point(620, 6);
            laCollocationCount.Name = "laCollocationCount";
            laCollocationCount.Size = new Size(37, 15);
            laCollocationCount.TabIndex = 5;
            laCollocationCount.Text = "35027";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(509, 6);
            label4.Name = "label4";
            label4.Size = new Size(105, 15);
            label4.TabIndex = 4;
            label4.Text = "Collocation count:";
            // 
            // conpkFocus
            // 
            conpkFocus.Location = new Point(50, 3);
            conpkFocus.Name = "conpkFocus";
            conpkFocus.Size = new Size(201, 23);
            conpkFocus.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(3, 6);
            label2.Name = "label2";
            label2.Size = new Size(41, 15);
            label2.TabIndex = 0;
            label2.Text = "Focus:";
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripSeparator3, toolStripDropDownButton1 });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(794, 25);
            toolStrip1.TabIndex = 12;
            toolStrip1.Visible = false;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripSeparator4, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5 });
            toolStripDropDownButton1.Image = (Image)resources.GetObject("toolStripDropDownButton1.Image");
            toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new Size(99, 22);
            toolStripDropDownButton1.Text = "(tsddbuSortBy)";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(176, 22);
            toolStripMenuItem1.Text = "Word";
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(173, 6);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(176, 22);
            toolStripMenuItem2.Text = "Count";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(176, 22);
            toolStripMenuItem3.Text = "Minimum Distance";
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new Size(176, 22);
            toolStripMenuItem4.Text = "Average Distance";
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new Size(176, 22);
            toolStripMenuItem5.Text = "Maximum Distance";
            // 
            // chaSelected
            // 
            chaSelected.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisX.WholeRange.EndSideMargin = 0.5D;
            xyDiagram1.AxisX.WholeRange.StartSideMargin = 0.5D;
            xyDiagram1.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            xyDiagram1.AxisY.Title.Text = "Distance";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.Rotated = true;
            chaSelected.Diagram = xyDiagram1;
            chaSelected.Legend.LegendID = -1;
            chaSelected.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaSelected.Location = new Point(0, 32);
            chaSelected.Name = "chaSelected";
            series1.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
            series1.Name = "MinMax";
            series1.SeriesID = 1;
            overlappedRangeBarSeriesView1.Color = Color.FromArgb(184, 204, 228);
            series1.View = overlappedRangeBarSeriesView1;
            series2.ArgumentScaleType = ScaleType.Qualitative;
            series2.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
            series2.Name = "Average";
            series2.SeriesID = 0;
            bubbleSeriesView1.Color = Color.FromArgb(126, 192, 80, 77);
            series2.View = bubbleSeriesView1;
            chaSelected.SeriesSerializable = new Series[] { series1, series2 };
            chaSelected.SeriesTemplate.View = bubbleSeriesView2;
            chaSelected.Size = new Size(780, 449);
            chaSelected.TabIndex = 6;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(267, 6);
            label3.Name = "label3";
            label3.Size = new Size(183, 15);
            label3.TabIndex = 2;
            label3.Text = "Focus concept occurrence count:";
            // 
            // laFocusConceptOccurrenceCount
            // 
            laFocusConceptOccurrenceCount.AutoSize = true;
            laFocusConceptOccurrenceCount.Location = new Point(456, 6);
            laFocusConceptOccurrenceCount.Name = "laFocusConceptOccurrenceCount";
            laFocusConceptOccurrenceCount.Size = new Size(37, 15);
            laFocusConceptOccurrenceCount.TabIndex = 3;
            laFocusConceptOccurrenceCount.Text = "35027";
            // 
            // PageAnalyserSemanticCollocation
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tsMain4);
            Name = "PageAnalyserSemanticCollocation";
            Controls.SetChildIndex(tsMain4, 0);
            ((ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            paMainParameters.ResumeLayout(false);
            paMainParameters.PerformLayout();
            ((ISupportInitialize)nudMaxDistance).EndInit();
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            tabMain.ResumeLayout(false);
            tapAll.ResumeLayout(false);
            tapSelected.ResumeLayout(false);
            paDetails.ResumeLayout(false);
            paDetails.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)xyDiagram1).EndInit();
            ((ISupportInitialize)overlappedRangeBarSeriesView1).EndInit();
            ((ISupportInitialize)series1).EndInit();
            ((ISupportInitialize)bubbleSeriesView1).EndInit();
            ((ISupportInitialize)series2).EndInit();
            ((ISupportInitialize)bubbleSeriesView2).EndInit();
            ((ISupportInitialize)chaSelected).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
