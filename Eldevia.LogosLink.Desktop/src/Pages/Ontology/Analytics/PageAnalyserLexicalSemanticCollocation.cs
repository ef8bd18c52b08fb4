/*
 * Lets the user set a focus word, a maximum distance and sentence-boundary and case options, which
 * the change handlers write straight into a LexicalSemanticCollocationAnalyser. After a successful
 * run, ShowData draws the analyser's per-concept results on a rotated chart: a range bar from
 * minimum to maximum distance and a bubble at the average, weighted by count. SetUp must run
 * first, because it creates the analyser and then loads its parameters into the controls. The sort
 * choice lives in m_sb; picking one from the menu re-sorts and redraws the results already held.
 * The exports write either the analyser's table text or the chart as drawn.
 */
using DevExpress.XtraCharts;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.LexicalSemanticCollocation;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.DataProcessing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LanguageProfiler.Engine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics {

  /// <summary>
  /// Charts, for each concept near the focus word, its distance range, average distance and
  /// occurrence count.
  /// </summary>
  internal class PageAnalyserLexicalSemanticCollocation : PageAnalyserOntology {

    /// <summary>
    /// Concept is 1 and the rest follow in order, so Count through Maximum are 2 to 5; m_sb is read
    /// by SortResults and by the caption in RefreshUI.
    /// </summary>
    private enum SortBy { Concept = 1, Count, Minimum, Average, Maximum }

    /// <summary>
    /// Concept labels longer than this are cut by TruncateText before they become chart arguments.
    /// </summary>
    private const int km_iMaxLabelLength = 50;

    /// <summary>
    /// Null until SetUp creates it; ShowData, the exports and the change handlers all dereference
    /// it.
    /// </summary>
    private LexicalSemanticCollocationAnalyser m_ana;
    private SortBy m_sb;

    /// <summary>
    /// Holds the display text for each SortBy member; SetUp overwrites three of them.
    /// </summary>
    private readonly BetterEnumType<SortBy> m_betSortBy = new();

    // ctor
    public PageAnalyserLexicalSemanticCollocation() {
      InitializeComponent();
      // tsMain4 is hidden in the designer, and its separator and sort button are handed to
      // MergeToolStrip.
      MergeToolStrip(tsMain4);
      FocusOnShown = txFocusWord;
    }

    internal override void SetUp(LoadedOntology lon) {
      // Set before the check-item manager reads it, so Average starts out checked.
      m_sb = SortBy.Average;

      // These texts feed the button caption, e.g. "Sort by Average Distance".
      m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
      m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
      m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";
      UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);
      // The manager reads the current choice through the getter and reports a new one through
      // SetSortBy, which stores it and redraws.
      new CheckItemSetManagerToolStrip<SortBy>(tsddbuSortBy, () => m_sb, SetSortBy);

      SetUp(lon, "Lexical/Semantic Collocation Analytics", false, false);

      // Both commands call the export methods below, with a separator between data and chart.
      AddExportCommand("Collocations Data", null, ExportCollocationsData);
      AddExportSeparator();
      AddExportCommand("Collocations Chart", null, ExportCollocationsChart);

      // Relies on m_lon, so it must follow the base SetUp call.
      m_ana = new LexicalSemanticCollocationAnalyser(m_lon.Ontology);
      // Setting the controls fires their change handlers, which write back into m_ana, so m_ana
      // must exist first.
      txFocusWord.Text = m_ana.FocusWord;
      nudMaxDistance.Value = m_ana.MaxDistance;
      chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;
      chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;

      // The counts stay blank until ShowData fills them after a successful run.
      laFocusWordOccurrenceCount.Text = string.Empty;
      laCollocationCount.Text = string.Empty;
    }

    protected override string GetBaseImageName() {
      return "Collocation";
    }

    /// <summary>
    /// Exposes m_ana to the base page under the common Analyser type.
    /// </summary>
    protected override Common.Analyser Analyser {
      get { return m_ana; }
    }

    private void SetSortBy(SortBy sb) {
      m_sb = sb;
      ShowData();
    }

    protected internal override void RefreshUI() {
      base.RefreshUI();
      tsddbuSortBy.Text = $"Sort by {m_betSortBy.AllItems[m_sb].Text}";
    }

    /// <summary>
    /// With both boxes cleared this gives "Stay within sentences; Case insensitive".
    /// </summary>
    protected override string GetSecondaryParametersText() {
      return $"{(chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences")}; " +
             $"{(chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive")}";
    }

    /// <summary>
    /// Redraws from results already held in m_ana and does not start an analysis itself.
    /// </summary>
    protected internal override void ShowData() {
      RefreshUI();
      // On any status other than success, the count labels and chart keep their previous contents.
      if (m_ana.Status != AnalyserStatus.FinishedSuccess) return;

      laFocusWordOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.FocusWordOccurrenceCount);
      laCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.CollocationCount);

      UiUtils.ResetZoomAndScroll(chaMain);

      // These names must match the series names set in InitializeComponent.
      Series minMaxSer = chaMain.Series["MinMax"], aveSer = chaMain.Series["Average"];
      minMaxSer.Points.Clear(); aveSer.Points.Clear();
      // The series are cleared before this check, so an empty result leaves an empty chart rather
      // than the previous run's points.
      if (m_ana.CollocationCount == 0) return;

      // The diagram is rotated with a reversed X axis, so the first item in sort order is drawn at
      // the top of the chart.
      foreach (KeyValuePair<Concept, CollocationDistanceRecord> kvp in SortResults(m_ana.CollocationsByConcept)) {
        // The display text is the shared argument that puts a concept's bar and bubble on the same
        // row.
        string sConcept = DataConversion.TruncateText(m_lon.OntologyElementToDisplay(kvp.Key), km_iMaxLabelLength, true);

        // The bar spans minimum to maximum distance; the bubble sits at the average, sized by
        // collocation count.
        minMaxSer.Points.AddRangePoint(sConcept, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
        // For example, a record with minimum 1, maximum 6, average 3 and count 3 gives a bar from
        // 1 to 6 and a bubble at 3 with weight 3, shown on hover as "Average: 3.00; Count: 3".
        aveSer.Points.AddBubblePoint(sConcept, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
      }
    }

    /// <summary>
    /// Returns the records in drawing order for m_sb; every case except Concept is a LINQ ordering
    /// over dic that ShowData enumerates once.
    /// </summary>
    private IEnumerable<KeyValuePair<Concept, CollocationDistanceRecord>>
        SortResults(IReadOnlyDictionary<Concept, CollocationDistanceRecord> dic) {
      switch (m_sb) {
        case SortBy.Concept:
          // Orders by the ontology's own element sort instead of by Id, then pairs each concept
          // with its record.
          return m_lon.SortOntologyElements(dic.Keys).Cast<Concept>().ToDictionary(
              con => con, con => dic[con]);
        case SortBy.Count:
          // Every sort ends with the concept Id, so tied records keep a stable order across
          // refreshes.
          return dic.OrderByDescending(kvp => kvp.Value.CollocationCount).ThenBy(kvp => kvp.Key.Id);
        case SortBy.Minimum:
          // Ties fall through to the next key, e.g. two records with minimum 2 and averages 3.5
          // and 4.0 put the 3.5 record first.
          return dic.OrderBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.AverageDistance)
              .ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key.Id);
        case SortBy.Average:
          return dic.OrderBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance)
              .ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key.Id);
        case SortBy.Maximum:
          // Ties on maximum are broken by average and then by minimum.
          return dic.OrderBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Value.AverageDistance)
              .ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Key.Id);
        default:
          // Reached only if m_sb holds a value outside the five members.
          throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb);
      }
    }

    private void ExportCollocationsData() {
      // The analyser builds the table and is not given m_sb, so the page's sort choice is not
      // passed into it.
      string sExport = m_ana.ComposeCollocationsTable(2);
      ServiceFacade.ExportSaveText(m_lon, "Lexical/Semantic Collocations", sExport);
    }

    private void ExportCollocationsChart() {
      // Saves chaMain as currently drawn, so its rows follow the chosen sort.
      ServiceFacade.ExportSaveChart(m_lon, "Lexical/Semantic Collocations", chaMain);
    }

    #region Event Handling

    private void txFocusWord_TextChanged(object sender, EventArgs e) {
      // Only updates the analyser parameters; the results stay as they are until ShowData runs
      // again.
      m_ana.FocusWord = txFocusWord.Text.Trim();
      // Keeps the toolbar and captions in step with the new parameter; the other handlers follow
      // the same pattern.
      RefreshUI();
    }

    private void nudMaxDistance_ValueChanged(object sender, EventArgs e) {
      // The designer sets the minimum to 1, so the analyser never receives a distance below 1 from
      // here.
      m_ana.MaxDistance = Convert.ToInt32(nudMaxDistance.Value);
      RefreshUI();
    }

    private void chkCrossOverSentenceBoundaries_CheckedChanged(object sender, EventArgs e) {
      // This flag also feeds the text built by GetSecondaryParametersText.
      m_ana.CrossOverSentenceBoundaries = chkCrossOverSentenceBoundaries.Checked;
      RefreshUI();
    }

    private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e) {
      // Also reflected as "Case sensitive" or "Case insensitive" in the secondary parameters text.
      m_ana.IsCaseSensitive = chkIsCaseSensitive.Checked;
      RefreshUI();
    }

    #endregion

    #region Component Designer

    private IContainer components = null;
    private CheckBox chkIsCaseSensitive;
    private CheckBox chkCrossOverSentenceBoundaries;
    private NumericUpDown nudMaxDistance;
    private Label label1;
    private TextBox txFocusWord;
    private ToolStrip tsMain4;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripDropDownButton tsddbuSortBy;
    private ToolStripMenuItem tsmuSortByWord;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem tsmuSortByCount;
    private ToolStripMenuItem tsmuSortByMinimum;
    private ToolStripMenuItem tsmuSortByAverage;
    private ToolStripMenuItem tsmuSortByMaximum;
    private ChartControl chaMain;
    private Label laCollocationCount;
    private Label label2;
    private Label laFocusWordOccurrenceCount;
    private Label label3;

    /// <summary>
    /// The designer container is disposed only when disposing is true, and the base Dispose is
    /// called in both cases.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and the chart, whose XY diagram is rotated with a reversed X axis and
    /// holds series "MinMax" as overlapped range bars and "Average" as bubbles. ShowData looks both
    /// series up by name. The distance box starts at 5 with a minimum of 1 until SetUp loads the
    /// analyser's value, and SetUp also clears the count labels' designer text.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserLexicalSemanticCollocation));
      DevExpress.XtraCharts.XYDiagram xyDiagram = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
      DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView = new DevExpress.XtraCharts.BubbleSeriesView();
      DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
      this.chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
      this.chkCrossOverSentenceBoundaries = new System.Windows.Forms.CheckBox();
      this.nudMaxDistance = new System.Windows.Forms.NumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.txFocusWord = new System.Windows.Forms.TextBox();
      this.tsMain4 = new System.Windows.Forms.ToolStrip();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
      this.tsmuSortByWord = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmuSortByCount = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmuSortByMinimum = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmuSortByAverage = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmuSortByMaximum = new System.Windows.Forms.ToolStripMenuItem();
      this.chaMain = new DevExpress.XtraCharts.ChartControl();
      this.laCollocationCount = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.laFocusWordOccurrenceCount = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
      this.pupSecondaryParameters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
      this.paResults.SuspendLayout();
      this.paMainParameters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudMaxDistance)).BeginInit();
      this.tsMain4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chaMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).BeginInit();
      this.SuspendLayout();
      // 
      // pupSecondaryParameters
      // 
      this.pupSecondaryParameters.Controls.Add(this.chkIsCaseSensitive);
      this.pupSecondaryParameters.Controls.Add(this.chkCrossOverSentenceBoundaries);
      this.pupSecondaryParameters.Size = new System.Drawing.Size(185, 47);
      // 
      // paResults
      // 
      this.paResults.Controls.Add(this.laCollocationCount);
      this.paResults.Controls.Add(this.label2);
      this.paResults.Controls.Add(this.laFocusWordOccurrenceCount);
      this.paResults.Controls.Add(this.label3);
      this.paResults.Controls.Add(this.chaMain);
      this.paResults.Controls.SetChildIndex(this.chaMain, 0);
      this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
      this.paResults.Controls.SetChildIndex(this.label3, 0);
      this.paResults.Controls.SetChildIndex(this.laFocusWordOccurrenceCount, 0);
      this.paResults.Controls.SetChildIndex(this.label2, 0);
      this.paResults.Controls.SetChildIndex(this.laCollocationCount, 0);
      // 
      // paMainParameters
      // 
      this.paMainParameters.Controls.Add(this.nudMaxDistance);
      this.paMainParameters.Controls.Add(this.label1);
      this.paMainParameters.Controls.Add(this.txFocusWord);
      // 
      // chkIsCaseSensitive
      // 
      this.chkIsCaseSensitive.AutoSize = true;
      this.chkIsCaseSensitive.Location = new System.Drawing.Point(3, 26);
      this.chkIsCaseSensitive.Name = "chkIsCaseSensitive";
      this.chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
      this.chkIsCaseSensitive.TabIndex = 1;
      this.chkIsCaseSensitive.Text = "Case sensitive";
      this.chkIsCaseSensitive.UseVisualStyleBackColor = true;
      this.chkIsCaseSensitive.CheckedChanged += new System.EventHandler(this.chkIsCaseSensitive_CheckedChanged);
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
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(169, 3);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(79, 15);
      this.label1.TabIndex = 1;
      this.label1.Text = "Max distance:";
      // 
      // txFocusWord
      // 
      this.txFocusWord.Location = new System.Drawing.Point(3, 0);
      this.txFocusWord.Name = "txFocusWord";
      this.txFocusWord.Size = new System.Drawing.Size(150, 23);
      this.txFocusWord.TabIndex = 0;
      this.txFocusWord.TextChanged += new System.EventHandler(this.txFocusWord_TextChanged);
      // 
      // tsMain4
      // 
      this.tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsddbuSortBy});
      this.tsMain4.Location = new System.Drawing.Point(0, 50);
      this.tsMain4.Name = "tsMain4";
      this.tsMain4.Size = new System.Drawing.Size(800, 25);
      this.tsMain4.TabIndex = 9;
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
      this.tsddbuSortBy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmuSortByWord,
            this.toolStripSeparator2,
            this.tsmuSortByCount,
            this.tsmuSortByMinimum,
            this.tsmuSortByAverage,
            this.tsmuSortByMaximum});
      this.tsddbuSortBy.Image = ((System.Drawing.Image)(resources.GetObject("tsddbuSortBy.Image")));
      this.tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsddbuSortBy.Name = "tsddbuSortBy";
      this.tsddbuSortBy.Size = new System.Drawing.Size(99, 22);
      this.tsddbuSortBy.Text = "(tsddbuSortBy)";
      // 
      // tsmuSortByWord
      // 
      this.tsmuSortByWord.Name = "tsmuSortByWord";
      this.tsmuSortByWord.Size = new System.Drawing.Size(176, 22);
      this.tsmuSortByWord.Text = "Word";
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
      // 
      // tsmuSortByCount
      // 
      this.tsmuSortByCount.Name = "tsmuSortByCount";
      this.tsmuSortByCount.Size = new System.Drawing.Size(176, 22);
      this.tsmuSortByCount.Text = "Count";
      // 
      // tsmuSortByMinimum
      // 
      this.tsmuSortByMinimum.Name = "tsmuSortByMinimum";
      this.tsmuSortByMinimum.Size = new System.Drawing.Size(176, 22);
      this.tsmuSortByMinimum.Text = "Minimum Distance";
      // 
      // tsmuSortByAverage
      // 
      this.tsmuSortByAverage.Name = "tsmuSortByAverage";
      this.tsmuSortByAverage.Size = new System.Drawing.Size(176, 22);
      this.tsmuSortByAverage.Text = "Average Distance";
      // 
      // tsmuSortByMaximum
      // 
      this.tsmuSortByMaximum.Name = "tsmuSortByMaximum";
      this.tsmuSortByMaximum.Size = new System.Drawing.Size(176, 22);
      this.tsmuSortByMaximum.Text = "Maximum Distance";
      // 
      // chaMain
      // 
      this.chaMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      xyDiagram.AxisX.Reverse = true;
      xyDiagram.AxisX.Tickmarks.MinorVisible = false;
      xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram.AxisX.WholeRange.AutoSideMargins = false;
      xyDiagram.AxisX.WholeRange.EndSideMargin = 0.5D;
      xyDiagram.AxisX.WholeRange.StartSideMargin = 0.5D;
      xyDiagram.AxisY.NumericScaleOptions.AutoGrid = false;
      xyDiagram.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      xyDiagram.AxisY.Title.Text = "Distance";
      xyDiagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
      xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
      xyDiagram.EnableAxisXScrolling = true;
      xyDiagram.EnableAxisXZooming = true;
      xyDiagram.Rotated = true;
      this.chaMain.Diagram = xyDiagram;
      this.chaMain.Legend.LegendID = -1;
      this.chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
      this.chaMain.Location = new System.Drawing.Point(0, 18);
      this.chaMain.Name = "chaMain";
      series1.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
      series1.Name = "MinMax";
      series1.SeriesID = 1;
      overlappedRangeBarSeriesView.Color = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(204)))), ((int)(((byte)(228)))));
      series1.View = overlappedRangeBarSeriesView;
      series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series2.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
      series2.Name = "Average";
      series2.SeriesID = 0;
      bubbleSeriesView.Color = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
      series2.View = bubbleSeriesView;
      this.chaMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
      this.chaMain.SeriesTemplate.View = bubbleSeriesView2;
      this.chaMain.Size = new System.Drawing.Size(794, 497);
      this.chaMain.TabIndex = 4;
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
      // PageAnalyserLexicalSemanticCollocation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tsMain4);
      this.Name = "PageAnalyserLexicalSemanticCollocation";
      this.Controls.SetChildIndex(this.tsMain4, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
      this.pupSecondaryParameters.ResumeLayout(false);
      this.pupSecondaryParameters.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
      this.paResults.ResumeLayout(false);
      this.paResults.PerformLayout();
      this.paMainParameters.ResumeLayout(false);
      this.paMainParameters.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudMaxDistance)).EndInit();
      this.tsMain4.ResumeLayout(false);
      this.tsMain4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaMain)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
