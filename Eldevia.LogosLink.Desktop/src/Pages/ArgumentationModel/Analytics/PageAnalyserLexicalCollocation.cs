/*
 * Lets the user set up a lexical collocation analysis of the model's text content and shows the
 * result as a rotated chart. Each co-occurring word gets a range bar from its minimum to its
 * maximum distance, overlaid by a bubble at its average distance whose weight is the collocation
 * count. SetUp wires the sort-by menu, runs the base setup, creates the analyser and copies the
 * analyser's defaults into the parameter controls. Each control's change handler then writes its
 * value back to the analyser and refreshes the UI. ShowData fills the counts and refills both
 * series in the order SortResults picks, and it runs again whenever the sort order changes.
 */
namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics;

using Eldevia.Basics.DataTypes;
using AA = Eldevia.LogosLink.Common.Analytics.LexicalCollocation;

/// <summary>
/// User control for analysing lexical collocations in a text corpus.
/// </summary>
/// <remarks>
/// <para>
/// A <b>collocation</b> is a pair of words that co-occur within a specified distance in a text.
/// The analyser locates all occurrences of a focus word, then for every other word that appears
/// within the maximum distance in word positions it records the distances between the two.
/// </para>
/// <para>
/// The results are displayed in a range bar chart (minimum to maximum distance) overlaid with a
/// bubble chart (average distance, bubble size encodes frequency). The collocation data and the
/// chart can be exported.
/// </para>
/// </remarks>
internal class PageAnalyserLexicalCollocation : PageAnalyserArgumentationModel {
    #region Internal - Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="PageAnalyserLexicalCollocation"/> class.
    /// </summary>
    public PageAnalyserLexicalCollocation() {
        // Must come first, because the toolbar merged below and the control given focus are
        // created there.
        InitializeComponent();
        // tsMain4 is built invisible. Its separator and sort-by button are handed to
        // MergeToolStrip.
        MergeToolStrip(tsMain4);
        FocusOnShown = txFocusWord;
    }

    #endregion

    #region Protected Properties

    /// <inheritdoc/>
    protected override Common.Analyser Analyser => m_ana;

    #endregion

    #region Internal - Methods

    /// <inheritdoc/>
    internal override void SetUp(LoadedArgumentationModel larm) {
        // Set before the check-item manager is created, because the manager reads the current
        // choice through this field.
        m_sb = SortBy.Average;
        // Only the three distance orders get captions here. Word and Count are not renamed.
        m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
        m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
        m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";
        UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);
        // The manager is not kept in a field. It reads the current choice through the getter and
        // calls SetSortBy when the user picks an order.
        new Managers.CheckItemSetManagerToolStrip<SortBy>(
            tsddbuSortBy,
            () => m_sb,
            SetSortBy);
        SetUp(larm, "Lexical Collocation Analytics", false, false);
        // Adds two exports, the data table and the chart image, with a separator between them.
        AddExportCommand("Collocations Data", null, ExportCollocationsData);
        AddExportSeparator(null);
        AddExportCommand("Collocations Chart", null, ExportCollocationsChart);
        // m_larm is assigned by the base SetUp call above, so this line must stay after it.
        m_ana = new AA.LexicalCollocationAnalyser(m_larm!.ArgumentationModel.TextContent);
        // Setting these controls raises their change handlers, which write each value back to
        // m_ana and refresh the UI; that is why the analyser is created first.
        txFocusWord.Text = m_ana.FocusWord;
        // The control's minimum is 1; a value outside its range makes this assignment throw.
        nudMaxDistance.Value = m_ana.MaxDistance;
        // A check box raises CheckedChanged only when its state actually changes. Each box starts
        // unchecked from the designer, so a false value from the analyser raises no handler.
        chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;
        chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
        chkIncludeCodes.Checked = m_ana.IncludeCodes;
        chkIncludeUrls.Checked = m_ana.IncludeUrls;
        chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;
        // Left blank until ShowData has a completed result to report.
        laFocusWordOccurrenceCount.Text = string.Empty;
        laCollocationCount.Text = string.Empty;
    }

    #endregion

    #region Protected Methods

    /// <inheritdoc/>
    protected override string GetBaseImageName() => "Collocation";

    #endregion

    #region Internal - Methods

    /// <summary>
    /// Called by the check-item manager created in SetUp when the user picks a sort order.
    /// </summary>
    private void SetSortBy(SortBy sb) {
        // Re-sorts and redraws the existing results; no new analysis is run.
        m_sb = sb;
        ShowData();
    }

    /// <inheritdoc/>
    protected internal override void RefreshUI() {
        base.RefreshUI();
        // For example, with m_sb set to Average the button reads "Sort by Average Distance".
        tsddbuSortBy.Text = $"Sort by {m_betSortBy.AllItems[m_sb].Text}";
    }

    /// <inheritdoc/>
    protected override string GetSecondaryParametersText() {
        // Listed in the same top-to-bottom order as the check boxes in the secondary-parameters
        // panel.
        string[] tx = [
            chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences",
            chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
            chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
            chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
            chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive"
        ];
        // For example, with all five boxes unchecked the result is "Stay within sentences; Exclude
        // numbers; Exclude codes; Exclude URLs; Case insensitive".
        return string.Join("; ", tx);
    }

    /// <inheritdoc/>
    protected internal override void ShowData() {
        // Runs first so the sort-by caption follows the current choice even when there are no
        // results.
        RefreshUI();
        // Until an analysis completes, the counts and the chart keep whatever they last showed.
        if (m_ana.Status != Common.AnalyserStatus.FinishedSuccess) {
            return;
        }
        // Both counts come from the finished analysis and are formatted for display by
        // Int32ToTextCount.
        laFocusWordOccurrenceCount.Text = Basics.DataProcessing.DataConversion.Int32ToTextCount(m_ana.FocusWordOccurrenceCount);
        laCollocationCount.Text = Basics.DataProcessing.DataConversion.Int32ToTextCount(m_ana.CollocationCount);
        // Clears any zoom or scroll left from earlier results before the points are replaced.
        UiUtils.ResetZoomAndScroll(chaMain);
        // These names must match the series names given in InitializeComponent, or the lookups
        // fail.
        var sMinMax = chaMain.Series["MinMax"]!;
        var sAverage = chaMain.Series["Average"]!;
        // Both series are emptied together, so the bars and bubbles always describe the same
        // result.
        sMinMax.Points.Clear();
        sAverage.Points.Clear();
        // With no collocations the chart stays empty while the counts still show, e.g. a focus
        // word found 3 times with 0 collocations.
        if (m_ana.CollocationCount == 0) {
            return;
        }
        // Each word adds one range point and one bubble with the same argument, so the bar and the
        // bubble fall on the same category. For example, a record with minimum 1, maximum 5,
        // average 2.5 and count 4 gives a bar from 1 to 5 and a bubble at 2.5 with weight 4.
        foreach (var kvp in SortResults(m_ana.CollocationsByWord)) {
            sMinMax.Points.AddRangePoint(kvp.Key, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
            sAverage.Points.AddBubblePoint(kvp.Key, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
        }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Each order falls back on the other distances and then on the word, so records with equal
    /// keys always come out in the same order. Count puts the most frequent first. Points are added
    /// to the chart in exactly this order.
    /// </summary>
    private IEnumerable<KeyValuePair<string, AA.CollocationDistanceRecord>> SortResults(IReadOnlyDictionary<string, AA.CollocationDistanceRecord> dic) => m_sb switch {
        SortBy.Word => dic.OrderBy(kvp => kvp.Key),
        SortBy.Count => dic.OrderByDescending(kvp => kvp.Value.CollocationCount).ThenBy(kvp => kvp.Key),
        SortBy.Minimum => dic.OrderBy(kvp => kvp.Value.MinimumDistance)
            .ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key),
        SortBy.Average => dic.OrderBy(kvp => kvp.Value.AverageDistance)
            .ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key),
        SortBy.Maximum => dic.OrderBy(kvp => kvp.Value.MaximumDistance)
            .ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Key),
        _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb),
    };

    /// <summary>
    /// The table comes from the analyser and is given no sort order, so the page's sort choice and
    /// the chart's state do not reach this export.
    /// </summary>
    private void ExportCollocationsData() {
        var tx = m_ana.ComposeCollocationsTable(2);
        ServiceFacade.ExportSaveText(m_larm, "Lexical Collocations", tx);
    }

    /// <summary>
    /// Passes the live chart control, so the export holds the points ShowData last added.
    /// </summary>
    private void ExportCollocationsChart() {
        ServiceFacade.ExportSaveChart(m_larm, "Lexical Collocations", chaMain);
    }

    private void txFocusWord_TextChanged(object sender, EventArgs e) {
        // Surrounding spaces are dropped so they never form part of the focus word. Like the other
        // parameter handlers, this only refreshes the UI and does not redraw the chart.
        m_ana.FocusWord = txFocusWord.Text.Trim();
        RefreshUI();
    }

    /// <summary>
    /// Convert.ToInt32 turns the control's decimal value into the analyser's int. The control keeps
    /// the value between its minimum of 1 and the default maximum of 100.
    /// </summary>
    private void nudMaxDistance_ValueChanged(object sender, EventArgs e) {
        m_ana.MaxDistance = Convert.ToInt32(nudMaxDistance.Value);
        RefreshUI();
    }

    /// <summary>
    /// GetSecondaryParametersText reads these check boxes, not the analyser, so its summary follows
    /// the controls directly.
    /// </summary>
    private void chkCrossOverSentenceBoundaries_CheckedChanged(object sender, EventArgs e) {
        m_ana.CrossOverSentenceBoundaries = chkCrossOverSentenceBoundaries.Checked;
        RefreshUI();
    }

    private void chkIncludeNumbers_CheckedChanged(object sender, EventArgs e) {
        m_ana.IncludeNumbers = chkIncludeNumbers.Checked;
        RefreshUI();
    }

    private void chkIncludeCodes_CheckedChanged(object sender, EventArgs e) {
        m_ana.IncludeCodes = chkIncludeCodes.Checked;
        RefreshUI();
    }

    private void chkIncludeUrls_CheckedChanged(object sender, EventArgs e) {
        m_ana.IncludeUrls = chkIncludeUrls.Checked;
        RefreshUI();
    }

    private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e) {
        m_ana.IsCaseSensitive = chkIsCaseSensitive.Checked;
        RefreshUI();
    }

    #endregion

    #region Protected Methods

    /// <inheritdoc/>
    protected override void Dispose(bool disposing) {
        // The owned container is disposed only on an explicit dispose when it is not null. The
        // base cleanup runs in both cases.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Private Methods - Component Designer generated code

    /// <summary>
    /// Represents the method used to sort the collocation results before display.
    /// </summary>
    private enum SortBy { Word = 1, Count = 2, Minimum = 3, Average = 4, Maximum = 5, }

    /// <summary>
    /// Builds the parameter controls and a details panel holding both count labels and the chart,
    /// plus the hidden toolbar. The chart diagram is rotated with a reversed argument axis. Its two
    /// series are named MinMax and Average, the names ShowData looks up.
    /// </summary>
    private void InitializeComponent() {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserLexicalCollocation));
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
        this.chaMain = new DevExpress.XtraCharts.ChartControl();
        this.tsMain4 = new System.Windows.Forms.ToolStrip();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
        this.chkIncludeUrls = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
        this.pupSecondaryParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
        this.paResults.SuspendLayout();
        this.paMainParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudMaxDistance)).BeginInit();
        this.paDetails.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chaMain)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).BeginInit();
        this.tsMain4.SuspendLayout();
        this.SuspendLayout();
        // 
        // pupSecondaryParameters
        // 
        this.pupSecondaryParameters.Controls.Add(this.chkIncludeUrls);
        this.pupSecondaryParameters.Controls.Add(this.chkIsCaseSensitive);
        this.pupSecondaryParameters.Controls.Add(this.chkIncludeCodes);
        this.pupSecondaryParameters.Controls.Add(this.chkIncludeNumbers);
        this.pupSecondaryParameters.Controls.Add(this.chkCrossOverSentenceBoundaries);
        this.pupSecondaryParameters.Size = new System.Drawing.Size(190, 116);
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
        this.label1.Location = new System.Drawing.Point(169, 4);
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
        // chaMain
        // 
        this.chaMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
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
        this.chaMain.TabIndex = 10;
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
        this.tsddbuSortBy.Image = ((System.Drawing.Image)(resources.GetObject("tsddbuSortBy.Image")));
        this.tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsddbuSortBy.Name = "tsddbuSortBy";
        this.tsddbuSortBy.Size = new System.Drawing.Size(99, 22);
        this.tsddbuSortBy.Text = "(tsddbuSortBy)";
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
        this.Controls.Add(this.tsMain4);
        this.Name = "PageAnalyserLexicalCollocation";
        this.Controls.SetChildIndex(this.tsMain4, 0);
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
        ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(chaMain)).EndInit();
        this.tsMain4.ResumeLayout(false);
        this.tsMain4.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    #region File-scoped Variables

    /// <summary>
    /// Null until SetUp; ShowData and the change handlers use it without a check, so SetUp must run
    /// before any of them.
    /// </summary>
    private AA.LexicalCollocationAnalyser? m_ana;

    /// <summary>
    /// The current sort order applied when populating the chart.
    /// </summary>
    private SortBy m_sb;

    /// <summary>
    /// Holds a display caption for each SortBy value. SetUp sets three of them, and RefreshUI reads
    /// the current one for the button text.
    /// </summary>
    private readonly BetterEnumType<SortBy> m_betSortBy = new();

    System.ComponentModel.IContainer? components = null;
    private TextBox txFocusWord;
    private Label label1;
    private NumericUpDown nudMaxDistance;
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
    /// <summary>
    /// Holds the MinMax and Average series that ShowData clears and refills.
    /// </summary>
    private DevExpress.XtraCharts.ChartControl chaMain;
    private CheckBox chkIncludeUrls;

    #endregion
}
