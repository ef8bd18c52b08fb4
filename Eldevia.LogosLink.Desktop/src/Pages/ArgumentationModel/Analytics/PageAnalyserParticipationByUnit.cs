/*
 * Charts how the speakers of a loaded argumentation model take part across successive blocks of
 * units, using four charts fed by one ParticipationByUnitAnalyser. SetUp must run before anything
 * else: it registers the export commands, sizes the charts for the screen DPI, creates the
 * analyser and seeds the unit-type and block-length editors from it. Changing either editor writes
 * the new value into the analyser and calls RefreshUI. ShowData then rebuilds every chart from the
 * analyser's LocutionDetails and SpeakerParticipation. Per-speaker series are cloned from hidden
 * designer templates and marked with their speaker as Tag, so each refresh can remove the previous
 * clones before adding fresh ones.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraCharts;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation;
using Drawing = System.Drawing;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics;

/// <summary>
/// Analytics page that charts speaker participation per block of units, with one chart each for
/// locution timing, counts, speaking length and utterance speed.
/// </summary>
internal class PageAnalyserParticipationByUnit : PageAnalyserArgumentationModel
{
    #region Static

    /// <summary>
    /// Chart size at 100% scaling. SetUp multiplies it by the DPI factor, so it is never applied
    /// unscaled.
    /// </summary>
    private static System.Drawing.Size km_szChart = new(600, 500);

    #endregion

    #region Instance

    /// <summary>
    /// Created in SetUp, not in the constructor. ShowData, the export commands and both editor
    /// handlers read it, and the handlers write the current unit type and block length into it.
    /// </summary>
    private ParticipationByUnitAnalyser m_ana = default!;

    private System.ComponentModel.IContainer components = null!;

    /// <summary>
    /// Only builds the controls. The model and the analyser arrive later through SetUp.
    /// </summary>
    public PageAnalyserParticipationByUnit() : base() {
        InitializeComponent();
        FocusOnShown = chaCounts;
    }

    /// <summary>
    /// Registers five export commands, with a separator after the data export, and then prepares
    /// the charts and editors for the given model.
    /// </summary>
    internal override void SetUp(LoadedArgumentationModel larm) {
        SetUp(larm, "Participation by Unit Analytics", true, false);
        AddExportCommand("Speaker Participation Data", null, ExportSpeakerParticipationData);
        AddExportSeparator();
        AddExportCommand("Speaker Locutions Chart", null, ExportSpeakerLocutionsChart);
        AddExportCommand("Speaker Counts Chart", null, ExportSpeakerCountsChart);
        AddExportCommand("Speaker Units Chart", null, ExportSpeakerUnitsChart);
        AddExportCommand("Speaker Utterance Speed Chart", null, ExportSpeakerUtteranceSpeedChart);
        // TransformScaling is the factor applied to km_szChart. The result is rounded to whole
        // pixels by ToSize.
        var dpiscaler = new DpiScaler(ItemScaling.None, DeviceDpi);
        // A factor of 1.5 turns 600 × 500 into 900 × 750.
        var szChart_actual = new SizeF(km_szChart.Width * System.Convert.ToSingle(dpiscaler.TransformScaling), km_szChart.Height * System.Convert.ToSingle(dpiscaler.TransformScaling)).ToSize();
        // All four charts get the same size, and MakeChartsLarger and MakeChartsSmaller change
        // them together from here.
        chaLocutions.Size = szChart_actual;
        chaCounts.Size = szChart_actual;
        chaUnits.Size = szChart_actual;
        chaSpeed.Size = szChart_actual;

        // The analyser must exist before the editors below are seeded, because their change
        // handlers write into m_ana.
        m_ana = new ParticipationByUnitAnalyser(m_larm.ArgumentationModel);

        // Unknown is kept out of the choices, so the handler's cast never sees it.
        ecbUnit.SetUp(BetterEnums.ParticipationUnitTypeEnum, bei => bei.Value != ParticipationUnitType.Unknown);
        // The editors start from the analyser's own values, so the first charts match its state.
        // If these assignments raise the change handlers, those handlers only write the same
        // values back and refresh.
        ecbUnit.SelectedEnumItem = m_ana.UnitType;
        nudUnitBlockLength.Value = m_ana.UnitBlockLength;
    }

    protected override string GetBaseImageName() => "Participation";

    /// <summary>
    /// Hands the base page the same analyser instance that the editors write into.
    /// </summary>
    protected override Common.Analyser Analyser => m_ana;

    // Shows all our output data in its charts.
    protected internal override void ShowData() {
        // Refresh the chart showing how the speakers are locuting over time.
        {
            // The locutions chart uses only its first designer series. It gets one range bar per
            // locution, with the speaker's display name as a qualitative argument and the
            // locution's start and end as the range.
            var series1 = chaLocutions.Series[0];
            series1.Points.Clear();
            // The diagram is rotated, so the Y axis carries time. Its grid spacing equals the
            // block length, so gridlines fall on block boundaries.
            var axisY2 = ((XYDiagram)chaLocutions.Diagram).AxisY;
            // With a block length of 10, gridlines fall at 0, 10, 20 and so on along the time
            // axis.
            axisY2.NumericScaleOptions.GridAlignment = NumericGridAlignment.Ones;
            axisY2.NumericScaleOptions.GridSpacing = m_ana.UnitBlockLength;
            // Per speaker: primary colour, secondary colour, and whether the next locution takes
            // the primary one.
            var colors = new System.Collections.Generic.Dictionary<Speaker, (Drawing.Color, Drawing.Color, bool)>(m_larm.ArgumentationModel.Speakers.Count);
            // One palette entry is requested per speaker. Entry i goes to the i-th speaker in the
            // model's own order, not the sorted order used by the other charts.
            var palette_entries = chaLocutions.GetPaletteEntries(m_larm.ArgumentationModel.Speakers.Count);
            for (var i = 0; i < m_larm.ArgumentationModel.Speakers.Count; i++) {
                var speaker = m_larm.ArgumentationModel.Speakers.ElementAt(i);
                colors.Add(speaker, (palette_entries[i].Color, palette_entries[i].Color2, true));
            }
            // Locutions are plotted in model order, and LocutionDetails is indexed with every one
            // of them.
            foreach (var loc in m_larm.ArgumentationModel.Locutions) {
                var iPoint2 = series1.Points.Add(new SeriesPoint(m_larm.ArgumentationModelElementToDisplay(loc.Speaker), [m_ana.LocutionDetails[loc].Start, m_ana.LocutionDetails[loc].End]));
                var point2 = series1.Points[iPoint2];
                // A speaker's successive locutions alternate between the two colours of its
                // palette entry, starting with the primary. This keeps adjacent bars of the same
                // speaker apart.
                if (colors[loc.Speaker].Item3) {
                    point2.Color = colors[loc.Speaker].Item1;
                }
                else
                    point2.Color = colors[loc.Speaker].Item2;
                // The dictionary holds tuples by value, so the flipped flag only takes effect when
                // a whole new tuple is stored. For one speaker, the first and third locutions get
                // the primary colour and the second gets the secondary one.
                colors[loc.Speaker] = (colors[loc.Speaker].Item1, colors[loc.Speaker].Item2, !colors[loc.Speaker].Item3);
            }
        }

        // Refresh the chart showing how many locutions and speakers there are in each unit.
        {
            // Only the per-speaker clones carry a Tag. The designer's series survive each refresh,
            // and stale clones never pile up.
            chaCounts.Series.Where(se => se.Tag is not null).ToList().ForEach(se => chaCounts.Series.Remove((Series)se));
            // Maps each speaker to its cloned series so the point loop below can fill them.
            var dicSpeakerSeries = new System.Collections.Generic.Dictionary<Speaker, Series>();
            // Looked up by name, so this string must match the series name set in
            // InitializeComponent.
            var seTemplate = chaCounts.Series["(Locution Count of X)"];
            // The template is only cloned, never drawn.
            seTemplate.Visible = false;
            // Note: this loop really must run backwards for as long as we want "Series 1" to be different from  "Series 0":
            // https://www.devexpress.com/Support/Center/Question/Details/T1104671
            var palette_entries = chaLocutions.GetPaletteEntries(m_larm.ArgumentationModel.Speakers.Count);
            // The colour index counts down while speakers run in reverse sorted order. The first
            // sorted speaker therefore gets palette entry 0.
            var color_speaker = m_larm.ArgumentationModel.Speakers.Count - 1;
            // With sorted speakers A, B and C, the loop visits C, B, A with colour indexes 2, 1,
            // 0. After the insertions the order is Speaker Count, A, B, C, the hidden template,
            // then Total Locution Count.
            foreach (var speaker in m_larm.SortArgumentationModelElements(m_larm.ArgumentationModel.Speakers).Reverse().Cast<Speaker>()) {
                var se = (Series)seTemplate.Clone();
                se.Name = "Locution Count of " + m_larm.ArgumentationModelElementToDisplay(speaker);
                // Colours come from the locutions chart's palette, not from chaCounts' own.
                se.View.Color = palette_entries[color_speaker--].Color;
                se.Visible = true;
                se.ShowInLegend = true;
                se.Tag = speaker;
                // Inserting each reversed speaker at index 1 leaves them in sorted order straight
                // after "Speaker Count".
                chaCounts.Series.Insert(1, se);
                dicSpeakerSeries.Add(speaker, se);
            }

            // The bar width is given in axis units: with a block length of 10, bars are 8 wide,
            // leaving a gap of 2 between neighbouring blocks.
            var seCounts = chaCounts.Series["Speaker Count"];
            ((BarSeriesView)seCounts.View).BarWidth = m_ana.UnitBlockLength * 0.8;
            // The designer series keep their place across refreshes, so only their points are
            // cleared. The cloned series start empty.
            var seLocCounts = chaCounts.Series["Total Locution Count"];
            seCounts.Points.Clear();
            seLocCounts.Points.Clear();
            var axisX = ((XYDiagram)chaCounts.Diagram).AxisX;
            axisX.NumericScaleOptions.GridAlignment = NumericGridAlignment.Ones;
            axisX.NumericScaleOptions.GridSpacing = m_ana.UnitBlockLength;
            // Each entry is one block: its key gives the block start, Item1 holds totals for the
            // whole block and Item2 holds per-speaker figures keyed by speaker. Points are added
            // in the order the analyser yields the blocks.
            foreach (var pair in m_ana.SpeakerParticipation) {
                // Points sit at the middle of their block. With a block length of 10, a block
                // starting at 20 is plotted at 25.
                var pointX = pair.Key.Start + m_ana.UnitBlockLength / 2;
                // The argument scale is numerical, so the grey bars and the dashed total line
                // share the block-midpoint positions with the speaker lines.
                seCounts.Points.Add(new SeriesPoint(pointX, [pair.Value.Item1.SpeakerCount]));
                seLocCounts.Points.Add(new SeriesPoint(pointX, [pair.Value.Item1.LocutionCount]));
                foreach (var pair2 in dicSpeakerSeries) {
                    // Assumes every block's per-speaker data holds an entry for every speaker of
                    // the model.
                    pair2.Value.Points.Add(new SeriesPoint(pointX, [pair.Value.Item2[pair2.Key].LocutionCount]));
                }
            }
        }

        // Refresh the chart showing how much speakers are speaking.
        {
            // The same Tag-based cleanup as in the counts chart keeps the hidden template and
            // removes only clones from the last refresh.
            chaUnits.Series.Where(se => se.Tag is not null).ToList().ForEach(se => chaUnits.Series.Remove((Series)se));
            var dicSpeakerSeries = new System.Collections.Generic.Dictionary<Speaker, Series>();
            // The template's view is a stacked area, and each clone carries it, so the speakers'
            // areas stack on top of each other.
            var seTemplate = chaUnits.Series["(Speaking Units of X)"];
            seTemplate.Visible = false;
            // No palette colours are assigned here, unlike the counts chart.
            foreach (var speaker in m_larm.SortArgumentationModelElements(m_larm.ArgumentationModel.Speakers).Reverse().Cast<Speaker>()) {
                var se = (Series)seTemplate.Clone();
                se.Name = "Speaking Units of " + m_larm.ArgumentationModelElementToDisplay(speaker);
                se.Visible = true;
                se.ShowInLegend = true;
                se.Tag = speaker;
                // Inserting the reversed speakers at 0 puts them in sorted order ahead of the
                // hidden template. That order is the stacking order of the areas.
                chaUnits.Series.Insert(0, se);
                dicSpeakerSeries.Add(speaker, se);
            }

            // Grid spacing along the X axis follows the block length, as in the other charts.
            var axisX = ((XYDiagram)chaUnits.Diagram).AxisX;
            axisX.NumericScaleOptions.GridAlignment = NumericGridAlignment.Ones;
            axisX.NumericScaleOptions.GridSpacing = m_ana.UnitBlockLength;
            // Because the areas stack, the top edge at each block is the sum of all speakers'
            // SpeakingLength for that block, in the units named on the Y axis.
            foreach (var pair in m_ana.SpeakerParticipation) {
                var pointX = pair.Key.Start + m_ana.UnitBlockLength / 2;
                foreach (var pair2 in dicSpeakerSeries) {
                    pair2.Value.Points.Add(new SeriesPoint(pointX, [pair.Value.Item2[pair2.Key].SpeakingLength]));
                }
            }
        }

        // Refresh the chart showing how the speakers' utterance speed changes over time.
        {
            // The speed chart keeps its template and "Average Utterance Speed" and rebuilds only
            // the tagged clones.
            chaSpeed.Series.Where(se => se.Tag is not null).ToList().ForEach(se => chaSpeed.Series.Remove((Series)se));
            var dicSpeakerSeries = new System.Collections.Generic.Dictionary<Speaker, Series>();
            var seTemplate = chaSpeed.Series["(Utterance Speed of X)"];
            seTemplate.Visible = false;
            foreach (var speaker in m_larm.SortArgumentationModelElements(m_larm.ArgumentationModel.Speakers).Reverse().Cast<Speaker>()) {
                var se = (Series)seTemplate.Clone();
                se.Name = "Utterance Speed of " + m_larm.ArgumentationModelElementToDisplay(speaker);
                se.Visible = true;
                se.ShowInLegend = true;
                se.Tag = speaker;
                // Speaker series go before "Average Utterance Speed", in sorted order.
                chaSpeed.Series.Insert(0, se);
                dicSpeakerSeries.Add(speaker, se);
            }

            // The average line is a designer series, so it is cleared here rather than recreated.
            var seAverage = chaSpeed.Series["Average Utterance Speed"];
            seAverage.Points.Clear();
            var axisX = ((XYDiagram)chaSpeed.Diagram).AxisX;
            axisX.NumericScaleOptions.GridAlignment = NumericGridAlignment.Ones;
            axisX.NumericScaleOptions.GridSpacing = m_ana.UnitBlockLength;
            foreach (var pair in m_ana.SpeakerParticipation) {
                var pointX = pair.Key.Start + m_ana.UnitBlockLength / 2;
                // Item1 holds the block-wide average and Item2 holds each speaker's own. Both are
                // plotted against the axis titled word-forming characters per unit.
                seAverage.Points.Add(new SeriesPoint(pointX, [pair.Value.Item1.AverageUtteranceSpeed]));
                foreach (var pair2 in dicSpeakerSeries) {
                    pair2.Value.Points.Add(new SeriesPoint(pointX, [pair.Value.Item2[pair2.Key].AverageUtteranceSpeed]));
                }
            }
        }
    }

    /// <summary>
    /// All four charts are resized together, so they keep the equal size set in SetUp.
    /// </summary>
    protected override void MakeChartsLarger() {
        UiUtils.MakeLarger(chaLocutions);
        UiUtils.MakeLarger(chaCounts);
        UiUtils.MakeLarger(chaUnits);
        UiUtils.MakeLarger(chaSpeed);
    }

    protected override void MakeChartsSmaller() {
        UiUtils.MakeSmaller(chaLocutions);
        UiUtils.MakeSmaller(chaCounts);
        UiUtils.MakeSmaller(chaUnits);
        UiUtils.MakeSmaller(chaSpeed);
    }

    /// <summary>
    /// Exports the participation table as text.
    /// </summary>
    private void ExportSpeakerParticipationData() {
        // Built from the analyser's current results, so the table reflects the unit type and block
        // length in effect at the moment of export.
        var str = m_ana.ComposeSpeakerParticipationTable(2);
        ServiceFacade.ExportSaveText(m_larm, "Speaker Participation by Units", str);
    }

    /// <summary>
    /// Each chart export passes its own title and chart control to the shared chart-saving service.
    /// </summary>
    private void ExportSpeakerLocutionsChart() {
        ServiceFacade.ExportSaveChart(m_larm, "Speaker Participation by Units, Locutions", chaLocutions);
    }

    private void ExportSpeakerCountsChart() {
        ServiceFacade.ExportSaveChart(m_larm, "Speaker Participation by Units, Counts", chaCounts);
    }

    private void ExportSpeakerUnitsChart() {
        ServiceFacade.ExportSaveChart(m_larm, "Speaker Participation by Units, Units", chaUnits);
    }

    private void ExportSpeakerUtteranceSpeedChart() {
        ServiceFacade.ExportSaveChart(m_larm, "Speaker Participation by Units, Utterance Speed", chaSpeed);
    }

    #endregion

    #region Events Subscribed

    /// <summary>
    /// Raised when the user picks another unit type. The analyser is updated first and the page
    /// refreshes afterwards.
    /// </summary>
    private void ecbUnit_SelectedIndexChanged(object sender, System.EventArgs e) {
        // The list holds only non-None values, so the selection is expected to be set here.
        m_ana.UnitType = (ParticipationUnitType)ecbUnit.SelectedEnumItem!;
        // Refreshes the page after the analyser has been updated, so the redrawn charts use the
        // new unit type.
        RefreshUI();
    }

    /// <summary>
    /// Converting the decimal editor value to Int32 matches the analyser's block length, which also
    /// sets grid spacing, bar width and block midpoints.
    /// </summary>
    private void nudUnitBlockLength_ValueChanged(object sender, System.EventArgs e) {
        // The editor is bounded to 1..1000, so the block length is never zero or negative.
        m_ana.UnitBlockLength = System.Convert.ToInt32(nudUnitBlockLength.Value);
        // Redraws with the new block length. All four charts depend on it for grid spacing, and
        // the counts chart also uses it for bar width.
        RefreshUI();
    }

    #endregion

    #region Storage

    // Clean up any resources being used.
    protected override void Dispose(bool disposing) {
        // Only the designer container is released here. The base page disposes the rest.
        if (disposing && components != null) { components.Dispose(); }
        base.Dispose(disposing);
    }

    // Required method for Designer support - do not modify
    // the contents of this method with the code editor.
    private void InitializeComponent() {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView1 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView2 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView3 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
            this.label1 = new System.Windows.Forms.Label();
            this.ecbUnit = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudUnitBlockLength = new System.Windows.Forms.NumericUpDown();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.chaLocutions = new DevExpress.XtraCharts.ChartControl();
            this.chaCounts = new DevExpress.XtraCharts.ChartControl();
            this.chaUnits = new DevExpress.XtraCharts.ChartControl();
            this.chaSpeed = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUnitBlockLength)).BeginInit();
            this.flpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaLocutions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaCounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView3)).BeginInit();
            this.SuspendLayout();
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.flpMain);
            this.paResults.Controls.SetChildIndex(this.flpMain, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            this.paMainParameters.Controls.Add(this.nudUnitBlockLength);
            this.paMainParameters.Controls.Add(this.ecbUnit);
            this.paMainParameters.Controls.Add(this.label2);
            this.paMainParameters.Controls.Add(this.label1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Unit:";
            // 
            // ecbUnit
            // 
            this.ecbUnit.BackColor = System.Drawing.SystemColors.Window;
            this.ecbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecbUnit.FormattingEnabled = true;
            this.ecbUnit.Location = new System.Drawing.Point(41, 0);
            this.ecbUnit.Name = "ecbUnit";
            this.ecbUnit.SelectedEnumItem = null;
            this.ecbUnit.Size = new System.Drawing.Size(121, 23);
            this.ecbUnit.TabIndex = 1;
            this.ecbUnit.SelectedIndexChanged += ecbUnit_SelectedIndexChanged;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Block length:";
            // 
            // nudUnitBlockLength
            // 
            this.nudUnitBlockLength.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudUnitBlockLength.Location = new System.Drawing.Point(260, 0);
            this.nudUnitBlockLength.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudUnitBlockLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUnitBlockLength.Name = "nudUnitBlockLength";
            this.nudUnitBlockLength.Size = new System.Drawing.Size(50, 23);
            this.nudUnitBlockLength.TabIndex = 3;
            this.nudUnitBlockLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudUnitBlockLength.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudUnitBlockLength.ValueChanged += nudUnitBlockLength_ValueChanged;
            // 
            // flpMain
            // 
            this.flpMain.AutoScroll = true;
            this.flpMain.Controls.Add(this.chaLocutions);
            this.flpMain.Controls.Add(this.chaCounts);
            this.flpMain.Controls.Add(this.chaUnits);
            this.flpMain.Controls.Add(this.chaSpeed);
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(794, 515);
            this.flpMain.TabIndex = 1;
            // 
            // chaLocutions
            // 
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram1.AxisY.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.Rotated = true;
            this.chaLocutions.Diagram = xyDiagram1;
            this.chaLocutions.Legend.LegendID = -1;
            this.chaLocutions.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chaLocutions.Location = new System.Drawing.Point(3, 3);
            this.chaLocutions.Name = "chaLocutions";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.View = overlappedRangeBarSeriesView1;
            this.chaLocutions.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chaLocutions.Size = new System.Drawing.Size(200, 200);
            this.chaLocutions.TabIndex = 0;
            chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle1.Text = "Locutions";
            chartTitle1.TitleID = 0;
            this.chaLocutions.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle1});
            // 
            // chaCounts
            // 
            xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram2.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            this.chaCounts.Diagram = xyDiagram2;
            this.chaCounts.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chaCounts.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chaCounts.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chaCounts.Legend.LegendID = -1;
            this.chaCounts.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaCounts.Location = new System.Drawing.Point(209, 3);
            this.chaCounts.Name = "chaCounts";
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series2.Name = "Speaker Count";
            series2.SeriesID = 0;
            sideBySideBarSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            series2.View = sideBySideBarSeriesView1;
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series3.Name = "(Locution Count of X)";
            series3.SeriesID = 2;
            series3.ShowInLegend = false;
            series3.View = lineSeriesView1;
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series4.Name = "Total Locution Count";
            series4.SeriesID = 1;
            lineSeriesView2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            lineSeriesView2.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            series4.View = lineSeriesView2;
            this.chaCounts.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2,
        series3,
        series4};
            this.chaCounts.Size = new System.Drawing.Size(200, 200);
            this.chaCounts.TabIndex = 1;
            chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle2.Text = "Counts";
            chartTitle2.TitleID = 0;
            this.chaCounts.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle2});
            // 
            // chaUnits
            // 
            xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram3.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram3.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram3.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram3.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram3.AxisY.Title.Text = "units";
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            this.chaUnits.Diagram = xyDiagram3;
            this.chaUnits.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chaUnits.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chaUnits.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chaUnits.Legend.LegendID = -1;
            this.chaUnits.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaUnits.Location = new System.Drawing.Point(415, 3);
            this.chaUnits.Name = "chaUnits";
            series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series5.Name = "(Speaking Units of X)";
            series5.SeriesID = 0;
            series5.ShowInLegend = false;
            stackedAreaSeriesView1.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series5.View = stackedAreaSeriesView1;
            this.chaUnits.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5};
            stackedAreaSeriesView2.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            this.chaUnits.SeriesTemplate.View = stackedAreaSeriesView2;
            this.chaUnits.Size = new System.Drawing.Size(200, 200);
            this.chaUnits.TabIndex = 2;
            chartTitle3.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle3.Text = "Units";
            chartTitle3.TitleID = 0;
            this.chaUnits.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle3});
            // 
            // chaSpeed
            // 
            xyDiagram4.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram4.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram4.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram4.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram4.AxisY.Title.Text = "word-forming characters / unit";
            xyDiagram4.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            this.chaSpeed.Diagram = xyDiagram4;
            this.chaSpeed.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chaSpeed.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chaSpeed.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chaSpeed.Legend.LegendID = -1;
            this.chaSpeed.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaSpeed.Location = new System.Drawing.Point(3, 209);
            this.chaSpeed.Name = "chaSpeed";
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series6.Name = "(Utterance Speed of X)";
            series6.SeriesID = 0;
            series6.ShowInLegend = false;
            splineSeriesView1.LineTensionPercent = 50;
            series6.View = splineSeriesView1;
            series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series7.Name = "Average Utterance Speed";
            series7.SeriesID = 1;
            splineSeriesView2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            splineSeriesView2.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            splineSeriesView2.LineTensionPercent = 50;
            series7.View = splineSeriesView2;
            this.chaSpeed.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series6,
        series7};
            stackedAreaSeriesView3.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            this.chaSpeed.SeriesTemplate.View = stackedAreaSeriesView3;
            this.chaSpeed.Size = new System.Drawing.Size(200, 200);
            this.chaSpeed.TabIndex = 3;
            chartTitle4.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle4.Text = "Utterance Speed";
            chartTitle4.TitleID = 0;
            this.chaSpeed.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle4});
            // 
            // PageAnalyserParticipationByUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PageAnalyserParticipationByUnit";
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.paMainParameters.ResumeLayout(false);
            this.paMainParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUnitBlockLength)).EndInit();
            this.flpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaLocutions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaCounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    #region UI

    private Basics.WinForms.Controls.EnumComboBox ecbUnit = default!;
    private System.Windows.Forms.Label label1 = default!;
    private System.Windows.Forms.Label label2 = default!;
    private System.Windows.Forms.NumericUpDown nudUnitBlockLength = default!;
    private System.Windows.Forms.FlowLayoutPanel flpMain = default!;
    /// <summary>
    /// The four charts are placed in flpMain in this order and are sized together by SetUp and the
    /// resize overrides.
    /// </summary>
    private ChartControl chaLocutions = default!;
    private ChartControl chaCounts = default!;
    private ChartControl chaUnits = default!;
    private ChartControl chaSpeed = default!;
    #endregion
}
