/*
 * Runs a lexical collocation analysis over the ontology's text content and charts, for each word
 * found near the focus word, its minimum, average and maximum distance. The option controls write
 * straight into the LexicalCollocationAnalyser through their change handlers and only refresh the
 * UI. ShowData reads the last successful result into two labels and two chart series, ordered by
 * the sort mode held in m_sb. SetUp must run before any handler fires, because every handler
 * dereferences m_ana. Choosing a sort from the drop-down goes through SetSortBy, which redraws
 * without recomputing.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.Common.Analytics.LexicalCollocation;
using Eldevia.LogosLink.Desktop.Managers;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    internal class PageAnalyserLexicalCollocation
        : PageAnalyserOntology
    {
        public PageAnalyserLexicalCollocation()
        {
            InitializeComponent();

            // tsMain4 is set invisible in the designer, and its items reach the page through this
            // merge.
            MergeToolStrip(tsMain4);

            FocusOnShown = txFocusWord;
        }

        internal override void SetUp(LoadedOntology lon)
        {
            // Set before the check-item manager, which reads m_sb through its getter.
            m_sb = SortBy.Average;

            // Only the three distance-based modes get new texts here. Word and Count keep whatever
            // text m_betSortBy already holds for them.
            m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
            m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
            m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";

            UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);

            // The manager is not stored in a field. It ties the drop-down's checked item to m_sb
            // and routes each choice through SetSortBy.
            new CheckItemSetManagerToolStrip<SortBy>(tsddbuSortBy, () => m_sb, SetSortBy);

            SetUp(lon, "Lexical Collocation Analytics", false, false);

            AddExportCommand("Collocations Data", null, ExportCollocationsData);
            AddExportSeparator();
            AddExportCommand("Collocations Chart", null, ExportCollocationsChart);

            // Create the analyser before the control assignments below, because each assignment
            // raises a change handler that writes back into m_ana.
            m_ana = new LexicalCollocationAnalyser(m_lon.Ontology.TextContent);

            // An assignment that leaves a control's value unchanged raises no change event. The
            // matching handler therefore runs only where the analyser's default differs from the
            // designer's value.
            txFocusWord.Text = m_ana.FocusWord;
            // NumericUpDown rejects a value outside its range. Here that range is at least 1 and,
            // with the designer's default Maximum, at most 100, so the analyser's MaxDistance must
            // fall within it.
            nudMaxDistance.Value = m_ana.MaxDistance;
            chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;
            chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
            chkIncludeCodes.Checked = m_ana.IncludeCodes;
            chkIncludeUrls.Checked = m_ana.IncludeUrls;
            chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;

            // Clears the designer's sample numbers until a successful run fills them in.
            laFocusWordOccurrenceCount.Text = string.Empty;
            laCollocationCount.Text = string.Empty;
        }

        protected override string GetBaseImageName() => "Collocation";

        /// <summary>
        /// Returns null until SetUp has created the analyser.
        /// </summary>
        protected override Common.Analyser Analyser => m_ana;

        /// <summary>
        /// Only the display order changes. ShowData re-sorts the existing results, and its
        /// RefreshUI call updates the button caption to the new mode.
        /// </summary>
        private void SetSortBy(SortBy sb)
        {
            m_sb = sb;

            ShowData();
        }

        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            // For example "Sort by Average Distance" for the default sort.
            tsddbuSortBy.Text = "Sort by " + m_betSortBy.AllItems[m_sb].Text;
        }

        protected override string GetSecondaryParametersText()
        {
            // Lists each option in its current state, e.g. with all boxes clear: "Stay within
            // sentences; Exclude numbers; Exclude codes; Exclude URLs; Case insensitive".
            return string.Join("; ",
                chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences",
                chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
                chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
                chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
                chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive");
        }

        /// <summary>
        /// Never starts an analysis. It rewrites the labels and chart from the analyser's last
        /// successful run, applying the current sort order on the way.
        /// </summary>
        protected internal override void ShowData()
        {
            RefreshUI();

            // RefreshUI has already run, so the sort button text is current even when there are no
            // results to show.
            if (m_ana.Status != AnalyserStatus.FinishedSuccess)
            {
                return;
            }

            laFocusWordOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.FocusWordOccurrenceCount);
            laCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.CollocationCount);

            UiUtils.ResetZoomAndScroll(chaMain);

            // The lookups use the series names set in InitializeComponent, so renaming a series in
            // the designer requires matching changes here.
            var seMinMax = chaMain.Series["MinMax"];
            var seAverage = chaMain.Series["Average"];

            // Clear the points before the zero-count check, so an empty result leaves an empty
            // chart rather than the previous words.
            seMinMax.Points.Clear();
            seAverage.Points.Clear();

            if (m_ana.CollocationCount == 0)
            {
                return;
            }

            foreach (var kvp in SortResults(m_ana.CollocationsByWord))
            {
                // One bar per word, spanning from its minimum to its maximum distance.
                seMinMax.Points.AddRangePoint(kvp.Key, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
                // The bubble sits at the average distance, and its size is the number of
                // collocations for that word.
                seAverage.Points.AddBubblePoint(kvp.Key, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
            }
        }

        /// <summary>
        /// Returns a deferred LINQ query over the analyser's dictionary, which is ordered only when
        /// ShowData enumerates it. Word keys are compared with the default string comparer, which
        /// is culture-sensitive.
        /// </summary>
        private System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, CollocationDistanceRecord>>
            SortResults(System.Collections.Generic.IReadOnlyDictionary<string, CollocationDistanceRecord> dic)
        {
            // This method returns a query rather than yielding, so the switch is evaluated at the
            // call itself. An unexpected m_sb therefore throws before any chart point is added.
            switch (m_sb)
            {
                case SortBy.Word:
                    return dic.OrderBy(kvp => kvp.Key);
                case SortBy.Count:
                    // Higher counts come first, and words with equal counts are ordered
                    // alphabetically.
                    return dic.OrderByDescending(kvp => kvp.Value.CollocationCount).ThenBy(kvp => kvp.Key);
                case SortBy.Minimum:
                    // Each sort ends with the word, so the order is total and repeatable. For
                    // example, two words with minimum 1 are ordered by average, then by maximum,
                    // then alphabetically.
                    return dic.OrderBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key);
                // Ties on average fall back to the minimum. For example, two words averaging 2.0
                // with minima 1 and 2 list the one with minimum 1 first.
                case SortBy.Average:
                    return dic.OrderBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key);
                case SortBy.Maximum:
                    return dic.OrderBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Key);
                default:
                    // Any value outside the five members ends up here.
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb);
            }
        }

        private void ExportCollocationsData()
        {
            var text = m_ana.ComposeCollocationsTable();

            ServiceFacade.ExportSaveText(m_lon, "Lexical Collocations", text);
        }

        /// <summary>
        /// Exports the chart control as it currently stands, so the saved chart follows the sort
        /// order chosen at that time.
        /// </summary>
        private void ExportCollocationsChart()
        {
            ServiceFacade.ExportSaveChart(m_lon, "Lexical Collocations", chaMain);
        }

        private void txFocusWord_TextChanged(object sender, EventArgs e)
        {
            // Trimmed so that spaces around the typed word are not searched for.
            m_ana.FocusWord = txFocusWord.Text.Trim();

            // This only refreshes the UI and does not call ShowData, so the chart keeps its last
            // results until ShowData runs again.
            RefreshUI();
        }

        private void nudMaxDistance_ValueChanged(object sender, EventArgs e)
        {
            // The designer sets the minimum to 1, so MaxDistance gets at least 1 from here.
            m_ana.MaxDistance = Convert.ToInt32(nudMaxDistance.Value);

            RefreshUI();
        }

        private void chkCrossOverSentenceBoundaries_CheckedChanged(object sender, EventArgs e)
        {
            // Like every option handler here, this one only updates the analyser's setting and the
            // UI. The chart keeps its old results until ShowData runs again.
            m_ana.CrossOverSentenceBoundaries = chkCrossOverSentenceBoundaries.Checked;

            RefreshUI();
        }

        private void chkIncludeNumbers_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.IncludeNumbers = chkIncludeNumbers.Checked;

            RefreshUI();
        }

        private void chkIncludeCodes_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.IncludeCodes = chkIncludeCodes.Checked;

            RefreshUI();
        }

        private void chkIncludeUrls_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.IncludeUrls = chkIncludeUrls.Checked;

            RefreshUI();
        }

        private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.IsCaseSensitive = chkIsCaseSensitive.Checked;

            RefreshUI();
        }

        #region boilerplate code

        /// <summary>
        /// The values start at 1, so default(SortBy), which is zero, is not a member. m_sb holds
        /// zero until SetUp assigns Average, and SortResults would throw for that value.
        /// </summary>
        private enum SortBy
            : int
        {
            Word = 1,
            Count = 2,
            Minimum = 3,
            Average = 4,
            Maximum = 5
        }

        private LexicalCollocationAnalyser m_ana;
        private SortBy m_sb;

        /// <summary>
        /// Initialised with the field, so it already exists when SetUp sets the item texts.
        /// </summary>
        private readonly BetterEnumType<SortBy> m_betSortBy = new();

        #endregion // boilerplate code

        #region V2.1.x designer generated code

        private IContainer components;
        private TextBox txFocusWord;
        private NumericUpDown nudMaxDistance;
        private Label label1;
        private CheckBox chkCrossOverSentenceBoundaries;
        private CheckBox chkIsCaseSensitive;
        private CheckBox chkIncludeCodes;
        private CheckBox chkIncludeNumbers;
        private Label label2;
        private Label laCollocationCount;
        private Label laFocusWordOccurrenceCount;
        private Label label3;
        private Panel paDetails;
        private ToolStrip tsMain4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton tsddbuSortBy;
        private DevExpress.XtraCharts.ChartControl chaMain;
        private CheckBox chkIncludeUrls;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the option controls and the chart. The diagram is rotated, with Distance titled
        /// on the value axis and zooming and scrolling enabled along the argument axis. The
        /// "MinMax" series draws range bars whose crosshair shows both ends in N0. The "Average"
        /// series draws bubbles whose crosshair shows the value in N2 and the weight, the
        /// collocation count, in N0. The distance box starts at 5 with a minimum of 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserLexicalCollocation));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView1 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
            this.txFocusWord = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudMaxDistance = new System.Windows.Forms.NumericUpDown();
            this.chkCrossOverSentenceBoundaries = new System.Windows.Forms.CheckBox();
            this.chkIncludeNumbers = new System.Windows.Forms.CheckBox();
            this.chkIncludeCodes = new System.Windows.Forms.CheckBox();
            this.chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.laFocusWordOccurrenceCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.laCollocationCount = new System.Windows.Forms.Label();
            this.paDetails = new System.Windows.Forms.Panel();
            this.tsMain4 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
            this.chaMain = new DevExpress.XtraCharts.ChartControl();
            this.chkIncludeUrls = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            this.pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDistance)).BeginInit();
            this.paDetails.SuspendLayout();
            this.tsMain4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).BeginInit();
            this.SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            this.pupSecondaryParameters.Controls.Add(this.chkIncludeUrls);
            this.pupSecondaryParameters.Controls.Add(this.chkIsCaseSensitive);
            this.pupSecondaryParameters.Controls.Add(this.chkIncludeCodes);
            this.pupSecondaryParameters.Controls.Add(this.chkIncludeNumbers);
            this.pupSecondaryParameters.Controls.Add(this.chkCrossOverSentenceBoundaries);
            this.pupSecondaryParameters.Size = new System.Drawing.Size(190, 117);
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.paDetails);
            this.paResults.Controls.SetChildIndex(this.paDetails, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            this.paMainParameters.Controls.Add(this.nudMaxDistance);
            this.paMainParameters.Controls.Add(this.label1);
            this.paMainParameters.Controls.Add(this.txFocusWord);
            // 
            // txFocusWord
            // 
            this.txFocusWord.Location = new System.Drawing.Point(3, 0);
            this.txFocusWord.Name = "txFocusWord";
            this.txFocusWord.Size = new System.Drawing.Size(150, 23);
            this.txFocusWord.TabIndex = 0;
            this.txFocusWord.TextChanged += new System.EventHandler(this.txFocusWord_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(169, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Max distance:";
            // 
            // nudMaxDistance
            // 
            this.nudMaxDistance.Location = new System.Drawing.Point(255, 0);
            this.nudMaxDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxDistance.Name = "nudMaxDistance";
            this.nudMaxDistance.Size = new System.Drawing.Size(40, 23);
            this.nudMaxDistance.TabIndex = 2;
            this.nudMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMaxDistance.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudMaxDistance.ValueChanged += new System.EventHandler(this.nudMaxDistance_ValueChanged);
            // 
            // chkCrossOverSentenceBoundaries
            // 
            this.chkCrossOverSentenceBoundaries.AutoSize = true;
            this.chkCrossOverSentenceBoundaries.Location = new System.Drawing.Point(3, 3);
            this.chkCrossOverSentenceBoundaries.Name = "chkCrossOverSentenceBoundaries";
            this.chkCrossOverSentenceBoundaries.Size = new System.Drawing.Size(181, 17);
            this.chkCrossOverSentenceBoundaries.TabIndex = 0;
            this.chkCrossOverSentenceBoundaries.Text = "Cross over sentence boundaries";
            this.chkCrossOverSentenceBoundaries.UseVisualStyleBackColor = true;
            this.chkCrossOverSentenceBoundaries.CheckedChanged += new System.EventHandler(this.chkCrossOverSentenceBoundaries_CheckedChanged);
            // 
            // chkIncludeNumbers
            // 
            this.chkIncludeNumbers.AutoSize = true;
            this.chkIncludeNumbers.Location = new System.Drawing.Point(3, 26);
            this.chkIncludeNumbers.Name = "chkIncludeNumbers";
            this.chkIncludeNumbers.Size = new System.Drawing.Size(105, 17);
            this.chkIncludeNumbers.TabIndex = 1;
            this.chkIncludeNumbers.Text = "Include numbers";
            this.chkIncludeNumbers.UseVisualStyleBackColor = true;
            this.chkIncludeNumbers.CheckedChanged += new System.EventHandler(this.chkIncludeNumbers_CheckedChanged);
            // 
            // chkIncludeCodes
            // 
            this.chkIncludeCodes.AutoSize = true;
            this.chkIncludeCodes.Location = new System.Drawing.Point(3, 49);
            this.chkIncludeCodes.Name = "chkIncludeCodes";
            this.chkIncludeCodes.Size = new System.Drawing.Size(92, 17);
            this.chkIncludeCodes.TabIndex = 2;
            this.chkIncludeCodes.TabStop = false;
            this.chkIncludeCodes.Text = "Include codes";
            this.chkIncludeCodes.UseVisualStyleBackColor = true;
            this.chkIncludeCodes.CheckedChanged += new System.EventHandler(this.chkIncludeCodes_CheckedChanged);
            // 
            // chkIsCaseSensitive
            // 
            this.chkIsCaseSensitive.AutoSize = true;
            this.chkIsCaseSensitive.Location = new System.Drawing.Point(3, 95);
            this.chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            this.chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
            this.chkIsCaseSensitive.TabIndex = 4;
            this.chkIsCaseSensitive.Text = "Case sensitive";
            this.chkIsCaseSensitive.UseVisualStyleBackColor = true;
            this.chkIsCaseSensitive.CheckedChanged += new System.EventHandler(this.chkIsCaseSensitive_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Focus word occurrence count:";
            // 
            // laFocusWordOccurrenceCount
            // 
            this.laFocusWordOccurrenceCount.AutoSize = true;
            this.laFocusWordOccurrenceCount.Location = new System.Drawing.Point(176, 0);
            this.laFocusWordOccurrenceCount.Name = "laFocusWordOccurrenceCount";
            this.laFocusWordOccurrenceCount.Size = new System.Drawing.Size(37, 15);
            this.laFocusWordOccurrenceCount.TabIndex = 1;
            this.laFocusWordOccurrenceCount.Text = "35027";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(229, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Collocation count:";
            // 
            // laCollocationCount
            // 
            this.laCollocationCount.AutoSize = true;
            this.laCollocationCount.Location = new System.Drawing.Point(340, 0);
            this.laCollocationCount.Name = "laCollocationCount";
            this.laCollocationCount.Size = new System.Drawing.Size(37, 15);
            this.laCollocationCount.TabIndex = 3;
            this.laCollocationCount.Text = "35027";
            // 
            // paDetails
            // 
            this.paDetails.Controls.Add(this.tsMain4);
            this.paDetails.Controls.Add(this.laCollocationCount);
            this.paDetails.Controls.Add(this.label2);
            this.paDetails.Controls.Add(this.laFocusWordOccurrenceCount);
            this.paDetails.Controls.Add(this.label3);
            this.paDetails.Controls.Add(this.chaMain);
            this.paDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paDetails.Location = new System.Drawing.Point(0, 0);
            this.paDetails.Name = "paDetails";
            this.paDetails.Size = new System.Drawing.Size(794, 515);
            this.paDetails.TabIndex = 5;
            // 
            // tsMain4
            // 
            this.tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsddbuSortBy});
            this.tsMain4.Location = new System.Drawing.Point(0, 0);
            this.tsMain4.Name = "tsMain4";
            this.tsMain4.Size = new System.Drawing.Size(794, 25);
            this.tsMain4.TabIndex = 8;
            this.tsMain4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsddbuSortBy
            // 
            this.tsddbuSortBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbuSortBy.Image = ((System.Drawing.Image)(resources.GetObject("tsddbuSortBy.Image")));
            this.tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbuSortBy.Name = "tsddbuSortBy";
            this.tsddbuSortBy.Size = new System.Drawing.Size(99, 22);
            this.tsddbuSortBy.Text = "(tsddbuSortBy)";
            // 
            // chaMain
            // 
            this.chaMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.chaMain.Diagram = xyDiagram1;
            this.chaMain.Legend.LegendID = -1;
            this.chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chaMain.Location = new System.Drawing.Point(0, 18);
            this.chaMain.Name = "chaMain";
            series1.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
            series1.Name = "MinMax";
            series1.SeriesID = 1;
            overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(204)))), ((int)(((byte)(228)))));
            series1.View = overlappedRangeBarSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series2.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
            series2.Name = "Average";
            series2.SeriesID = 0;
            bubbleSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
            series2.View = bubbleSeriesView1;
            this.chaMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.chaMain.SeriesTemplate.View = bubbleSeriesView2;
            this.chaMain.Size = new System.Drawing.Size(794, 497);
            this.chaMain.TabIndex = 9;
            // 
            // chkIncludeUrls
            // 
            this.chkIncludeUrls.AutoSize = true;
            this.chkIncludeUrls.Location = new System.Drawing.Point(3, 72);
            this.chkIncludeUrls.Name = "chkIncludeUrls";
            this.chkIncludeUrls.Size = new System.Drawing.Size(88, 17);
            this.chkIncludeUrls.TabIndex = 3;
            this.chkIncludeUrls.TabStop = false;
            this.chkIncludeUrls.Text = "Include URLs";
            this.chkIncludeUrls.UseVisualStyleBackColor = true;
            this.chkIncludeUrls.CheckedChanged += new System.EventHandler(this.chkIncludeUrls_CheckedChanged);
            // 
            // PageAnalyserLexicalCollocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PageAnalyserLexicalCollocation";
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            this.pupSecondaryParameters.ResumeLayout(false);
            this.pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.paMainParameters.ResumeLayout(false);
            this.paMainParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDistance)).EndInit();
            this.paDetails.ResumeLayout(false);
            this.paDetails.PerformLayout();
            this.tsMain4.ResumeLayout(false);
            this.tsMain4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion // V2.1.x designer generated code
    }
}
