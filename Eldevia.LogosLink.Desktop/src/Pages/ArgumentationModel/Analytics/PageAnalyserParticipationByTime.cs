/*
 * Shows how speakers take part over time in four DevExpress charts on one page. SetUp registers
 * the export commands, gives the charts a DPI-scaled size, creates the ParticipationByTimeAnalyser
 * and copies its block length into the editor. m_ana is created only there, so ShowData, the
 * export commands and the editor handler all rely on SetUp having run first. ShowData reads
 * m_ana.SpeakerParticipation, which maps each time block to block totals and per-speaker results.
 * It fills fixed designer series and clones hidden template series, one clone per speaker. Each
 * clone is tagged with its Speaker, so the next ShowData call can find it and remove it before
 * building new ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics {
	/// <summary>
	/// Shows how speakers take part over time in four charts that share one time block length:
	/// locutions, counts, speaking times and utterance speed.
	/// </summary>
	internal class PageAnalyserParticipationByTime:PageAnalyserArgumentationModel {
		/// <summary>
		/// Null until SetUp runs. It is the single source of the time blocks and of the block
		/// length that every chart's grid spacing uses.
		/// </summary>
		private ParticipationByTimeAnalyser m_ana;
		private IContainer components;
		private FlowLayoutPanel flpMain;
		private ChartControl chaLocutions;
		private ChartControl chaCounts;
		private ChartControl chaTimes;
		private ChartControl chaSpeed;
		private TimeSpanEdit tsedTimeBlockDuration;
		private Label label1;
		/// <summary>
		/// Base chart size that SetUp scales by the control's DPI. All four charts get the same
		/// resulting size.
		/// </summary>
		private static Size km_szChart = new Size(600,500);

		public PageAnalyserParticipationByTime() {
			this.InitializeComponent();

			base.FocusOnShown = this.tsedTimeBlockDuration;
		}

		#region implementation of abstract members of PageAnalyserArgumentationModel
		/// <summary>
		/// The data export is registered first, then a separator, then one export command for each
		/// of the four charts.
		/// </summary>
		internal override void SetUp(LoadedArgumentationModel larm) {
			this.SetUp(larm,"Participation by Time Analytics",true,false);

			this.AddExportCommand("Speaker Participation Data",null,this.ExportSpeakerParticipationData);
			this.AddExportSeparator();
			this.AddExportCommand("Speaker Locutions Chart",null,this.ExportSpeakerLocutionsChart);
			this.AddExportCommand("Speaker Counts Chart",null,this.ExportSpeakerCountsChart);
			this.AddExportCommand("Speaker Times Chart",null,this.ExportSpeakerTimesChart);
			this.AddExportCommand("Speaker Utterance Speed Chart",null,this.ExportSpeakerUtteranceSpeedChart);


			// The 600×500 base size is scaled by the factor for this control's DPI. A factor of
			// 1.5 gives 900×750.
			DpiScaler dpi = new DpiScaler(0,this.DeviceDpi);
			// SizeF.ToSize truncates the fractions, so a factor of 1.3333 turns 600 into 799, not
			// 800.
			Size szNew = new SizeF(PageAnalyserParticipationByTime.km_szChart.Width * Convert.ToSingle(dpi.TransformScaling), PageAnalyserParticipationByTime.km_szChart.Height * Convert.ToSingle(dpi.TransformScaling)).ToSize();

			// The charts sit in an auto-scrolling FlowLayoutPanel, so they wrap to the panel's
			// width.
			this.chaLocutions.Size=this.chaCounts.Size=this.chaTimes.Size=this.chaSpeed.Size=szNew;

			// The analyser brings its own default block length, which the next line reads back
			// into the editor.
			this.m_ana=new ParticipationByTimeAnalyser(this.m_larm.ArgumentationModel);

			this.tsedTimeBlockDuration.TimeSpan=this.m_ana.TimeBlockDuration;
				// do this after the analyser has been initialized. If we set the
				// value first it would stay unchanged (as per our implementation
				// in the dialogue), despite our analyser's initialization.
		}

		protected override string GetBaseImageName() { return "Participation"; }

		/// <summary>
		/// The base page reaches the analyser through this property. It is null before SetUp.
		/// </summary>
		protected override Common.Analyser Analyser => this.m_ana;

		/// <summary>
		/// Rebuilds all four charts from the analyser's current blocks. It may run repeatedly, so
		/// every series is cleared or recreated first.
		/// </summary>
		protected internal override void ShowData() {
			// The single designer series is an overlapped range bar on a rotated diagram. The
			// argument is the speaker's display text, and the two values are the start and end
			// time of the locution.
			Series seLocutions = this.chaLocutions.Series[0];
			seLocutions.Points.Clear();

			AxisY axisYLocutions = ((XYDiagram)this.chaLocutions.Diagram).AxisY;
			axisYLocutions.TimeSpanScaleOptions.GridAlignment=TimeSpanGridAlignment.Second;
			TimeSpanScaleOptions tsLocutions = axisYLocutions.TimeSpanScaleOptions;
			// AutoGrid is off in the designer, so this spacing puts one grid line at each block
			// boundary.
			tsLocutions.GridSpacing=this.m_ana.TimeBlockDuration.TotalSeconds;

			// Each value holds the palette entry's Color, its Color2, and a flag that says whether
			// the next locution of that speaker takes Color.
			var dicLocutionColors = new Dictionary<Speaker,ValueTuple<Color,Color,bool>>(this.m_larm.ArgumentationModel.Speakers.Count);

			// Palette entries here are indexed by the speakers' order in the model, not by sorted
			// order.
			var palLocutions = this.chaLocutions.GetPaletteEntries(this.m_larm.ArgumentationModel.Speakers.Count);
			for(int cx=0;cx<this.m_larm.ArgumentationModel.Speakers.Count;cx++) {
				Speaker speCur = this.m_larm.ArgumentationModel.Speakers.ElementAt(cx);
				// Dictionary.Add throws if the same speaker appears twice.
				dicLocutionColors.Add(speCur,new ValueTuple<Color,Color,bool>(palLocutions[cx].Color,palLocutions[cx].Color2,true));
			}

			// adding locution visualizations:
			foreach(Locution locCur in this.m_larm.ArgumentationModel.Locutions) {
				// Points.Add returns the new point's index, so it can be colored. If a locution's
				// speaker is not in Speakers, the color lookups below throw KeyNotFoundException.
				int i=seLocutions.Points.Add(new SeriesPoint(
					this.m_larm.ArgumentationModelElementToDisplay(locCur.Speaker),
					locCur.StartTime,locCur.EndTime));

				SeriesPoint spCur = seLocutions.Points[i];

				// Consecutive locutions of one speaker alternate between the palette entry's Color
				// and Color2 so that adjacent bars stay distinguishable; the first locution of
				// each speaker uses Color because the flag starts true.
				if(dicLocutionColors[locCur.Speaker].Item3) {
					spCur.Color=dicLocutionColors[locCur.Speaker].Item1;
				} else {
					spCur.Color=dicLocutionColors[locCur.Speaker].Item2;
				}

				(Color,Color,bool) tupCur = dicLocutionColors[locCur.Speaker];
				// The tuple is a value type, so the toggled copy has to be written back into the
				// dictionary, or the next locution would get the same color again.
				tupCur.Item3=!dicLocutionColors[locCur.Speaker].Item3;
				dicLocutionColors[locCur.Speaker]=tupCur;
			}

			// speaker diagrams:
			this.chaCounts.Series.Where(se => se.Tag!=null).ToList().ForEach(se => this.chaCounts.Series.Remove(se));
				// remove temporary data

			var dicCountsSeries = new Dictionary<Speaker,Series>();

			// Designer series have a null Tag. Only the per-speaker clones carry one, which is
			// what the removal just above uses to find them.
			Series seLocutionsTemplate = this.chaCounts.Series["(Locution Count of X)"];
			// The template only supplies the view settings and stays hidden. Its clones inherit
			// Visible=false, so each one is switched back on below.
			seLocutionsTemplate.Visible=false;

			// The counts series take their colors from the locutions chart's palette, indexed by
			// sorted position.
			var palCounts = this.chaLocutions.GetPaletteEntries(this.m_larm.ArgumentationModel.Speakers.Count);
			// Counts down as the reversed loop runs. With three speakers it takes the values 2, 1,
			// 0.
			int ixColorCounts  = this.m_larm.ArgumentationModel.Speakers.Count-1;

			// Walking the sorted speakers in reverse and always inserting at index 1 leaves them
			// in sorted order right after "Speaker Count". The color index counts down, so the
			// first sorted speaker gets palette entry 0. For A, B, C the order becomes Speaker
			// Count, A, B, C.
			foreach(Speaker spe in this.m_larm.SortArgumentationModelElements(this.m_larm.ArgumentationModel.Speakers).Reverse().Cast<Speaker>()) {
				// Clones are built fresh on every ShowData call, so they start with no points and
				// need no clearing.
				Series se = (Series)seLocutionsTemplate.Clone();

				se.Name="Locution Count of "+this.m_larm.ArgumentationModelElementToDisplay(spe);

				se.View.Color=palCounts[ixColorCounts--].Color;

				se.Visible=true;
				se.ShowInLegend=true;

				// The Speaker in Tag marks this series as temporary for the next rebuild.
				se.Tag=spe;

				this.chaCounts.Series.Insert(1,se);

				// Keyed by speaker, so the block loop below can fetch each speaker's result for
				// the matching series.
				dicCountsSeries.Add(spe,se);
			}


			Series seSpeakerCount = this.chaCounts.Series["Speaker Count"];
			// The designer view is a SideBySideBarSeriesView, which this cast to BarSeriesView
			// accepts.
			BarSeriesView bsvSpeakerCount = (BarSeriesView)((Series)seSpeakerCount).View;
			// The bar width is given in seconds on the axis, so 80 % of the block leaves a gap
			// between neighbours. A 30 s block gives 24.
			bsvSpeakerCount.BarWidth=this.m_ana.TimeBlockDuration.TotalSeconds*0.8;

			Series seLocutionCount = this.chaCounts.Series["Total Locution Count"];

			// Only the fixed designer series keep points between runs, so only these two need
			// clearing.
			seSpeakerCount.Points.Clear();
			seLocutionCount.Points.Clear();

			((XYDiagram)this.chaCounts.Diagram).AxisX.TimeSpanScaleOptions.GridAlignment=TimeSpanGridAlignment.Second;
			TimeSpanScaleOptions tsCounts = ((XYDiagram)this.chaCounts.Diagram).AxisX.TimeSpanScaleOptions;
			tsCounts.GridSpacing=this.m_ana.TimeBlockDuration.TotalSeconds;

			// One iteration per time block. Every series gets exactly one point per block, all
			// placed at the same midpoint argument.
			foreach(KeyValuePair<TimeBlock,(BlockResults block,IReadOnlyDictionary<Speaker,SpeakerResultsByTime> speakers)> kvpTimeCur in this.m_ana.SpeakerParticipation) {
				// Points sit at the block's midpoint. A 30 s block starting at 1:00 is plotted at
				// 1:15.
				TimeSpan spMid = kvpTimeCur.Key.Start+new TimeSpan(this.m_ana.TimeBlockDuration.Ticks/2);

				// Drawn as gray bars, with the total locution count as a dashed gray line on top
				// of them.
				seSpeakerCount.Points.Add(new SeriesPoint(spMid,kvpTimeCur.Value.block.SpeakerCount));
				seLocutionCount.Points.Add(new SeriesPoint(spMid,kvpTimeCur.Value.block.LocutionCount));

				foreach(KeyValuePair<Speaker,Series> kvpSpeakerSeries in dicCountsSeries) {
					// Every block must hold an entry for every speaker in the model, or this
					// lookup throws.
					kvpSpeakerSeries.Value.Points.Add(new SeriesPoint(spMid,kvpTimeCur.Value.speakers[kvpSpeakerSeries.Key].LocutionCount));
				}
			}

			// Same cleanup as in the counts chart: clones from the previous run are found by their
			// non-null Tag.
			this.chaTimes.Series.Where(se => se.Tag!=null).ToList().ForEach(se => this.chaTimes.Series.Remove(se));
				// remove temporary data

			var dicTimesSeries = new Dictionary<Speaker,Series>();

			// Unlike the counts chart, these clones get no palette color here. The chart picks
			// their colors.
			Series seTimesTemplate = this.chaTimes.Series["(Speaking Time of X)"];
			seTimesTemplate.Visible=false;

			foreach(Speaker spe in this.m_larm.SortArgumentationModelElements(this.m_larm.ArgumentationModel.Speakers).Reverse().Cast<Speaker>()) {
				Series se = (Series)seTimesTemplate.Clone();

				se.Name="Speaking Time of "+this.m_larm.ArgumentationModelElementToDisplay(spe);

				se.Visible=true;
				se.ShowInLegend=true;

				se.Tag=spe;

				// Reverse order with Insert(0) leaves the clones in sorted order ahead of the
				// template, which fixes the stacking order of the areas.
				this.chaTimes.Series.Insert(0,se);

				dicTimesSeries.Add(spe,se);
			}

			((XYDiagram)this.chaTimes.Diagram).AxisX.TimeSpanScaleOptions.GridAlignment=TimeSpanGridAlignment.Second;
			TimeSpanScaleOptions tsTimes = ((XYDiagram)this.chaTimes.Diagram).AxisX.TimeSpanScaleOptions;
			tsTimes.GridSpacing=this.m_ana.TimeBlockDuration.TotalSeconds;

			foreach(KeyValuePair<TimeBlock,(BlockResults block,IReadOnlyDictionary<Speaker,SpeakerResultsByTime> speakers)> kvpTimeCur in this.m_ana.SpeakerParticipation) {
				// Same midpoint rule as in the counts chart, so points line up across the charts.
				TimeSpan spMid = kvpTimeCur.Key.Start+new TimeSpan(this.m_ana.TimeBlockDuration.Ticks/2);

				foreach(KeyValuePair<Speaker,Series> kvpSpeakerSeries in dicTimesSeries) {
					// Speaking time is plotted in seconds, which matches the y-axis title set in
					// the designer.
					kvpSpeakerSeries.Value.Points.Add(new SeriesPoint(spMid,kvpTimeCur.Value.speakers[kvpSpeakerSeries.Key].SpeakingTime.TotalSeconds));
				}
			}

			// Removes the previous run's per-speaker speed series before recreating them.
			this.chaSpeed.Series.Where(se => se.Tag!=null).ToList().ForEach(se => this.chaSpeed.Series.Remove(se));
				// remove temporary data

			var dicSpeedSeries = new Dictionary<Speaker,Series>();

			// The template is a spline view. The clones copy its 50 % line tension.
			Series seSpeedTemplate = this.chaSpeed.Series["(Utterance Speed of X)"];
			seSpeedTemplate.Visible=false;

			foreach(Speaker spe in this.m_larm.SortArgumentationModelElements(this.m_larm.ArgumentationModel.Speakers).Reverse().Cast<Speaker>()) {
				Series se = (Series)seSpeedTemplate.Clone();

				se.Name="Utterance Speed of "+this.m_larm.ArgumentationModelElementToDisplay(spe);

				se.Visible=true;
				se.ShowInLegend=true;

				se.Tag=spe;

				// Insert(0) places the clones ahead of the template and of "Average Utterance
				// Speed".
				this.chaSpeed.Series.Insert(0,se);

				dicSpeedSeries.Add(spe,se);
			}

			// The block average is drawn as a dashed gray spline, set in the designer.
			Series seSpeed = this.chaSpeed.Series["Average Utterance Speed"];
			seSpeed.Points.Clear();

			((XYDiagram)this.chaSpeed.Diagram).AxisX.TimeSpanScaleOptions.GridAlignment=TimeSpanGridAlignment.Second;
			TimeSpanScaleOptions tsSpeed = ((XYDiagram)this.chaSpeed.Diagram).AxisX.TimeSpanScaleOptions;
			tsSpeed.GridSpacing=this.m_ana.TimeBlockDuration.TotalSeconds;

			foreach(KeyValuePair<TimeBlock,(BlockResults block,IReadOnlyDictionary<Speaker,SpeakerResultsByTime> speakers)> kvpTimeCur in this.m_ana.SpeakerParticipation) {
				TimeSpan spMid = kvpTimeCur.Key.Start+new TimeSpan(this.m_ana.TimeBlockDuration.Ticks/2);

				// The block-wide average, plotted next to each speaker's own average below.
				seSpeed.Points.Add(new SeriesPoint(spMid,kvpTimeCur.Value.block.AverageUtteranceSpeed));

				foreach(KeyValuePair<Speaker,Series> kvpSpeakerSeries in dicSpeedSeries) {
					kvpSpeakerSeries.Value.Points.Add(new SeriesPoint(spMid,kvpTimeCur.Value.speakers[kvpSpeakerSeries.Key].AverageUtteranceSpeed));
				}
			}
		}

		/// <summary>
		/// Resizes the four charts together, so they stay the same size.
		/// </summary>
		protected override void MakeChartsLarger() {
			UiUtils.MakeLarger(this.chaLocutions);
			UiUtils.MakeLarger(this.chaCounts);
			UiUtils.MakeLarger(this.chaTimes);
			UiUtils.MakeLarger(this.chaSpeed);
		}

		protected override void MakeChartsSmaller() {
			UiUtils.MakeSmaller(this.chaLocutions);
			UiUtils.MakeSmaller(this.chaCounts);
			UiUtils.MakeSmaller(this.chaTimes);
			UiUtils.MakeSmaller(this.chaSpeed);
		}
		#endregion

		private void ExportSpeakerParticipationData() {
			// The analyser composes the whole text. This page passes it to
			// ServiceFacade.ExportSaveText under a fixed title.
			string stbCsv = this.m_ana.ComposeSpeakerParticipationTable(2);

			ServiceFacade.ExportSaveText(this.m_larm,"Speaker Participation by Time",stbCsv);
		}

		/// <summary>
		/// Each chart export passes the chart control itself, with a title naming that chart.
		/// </summary>
		private void ExportSpeakerLocutionsChart() => ServiceFacade.ExportSaveChart(this.m_larm,"Speaker Participation by Time, Locutions",this.chaLocutions);
		private void ExportSpeakerCountsChart() => ServiceFacade.ExportSaveChart(this.m_larm,"Speaker Participation by Time, Counts",this.chaCounts);
		private void ExportSpeakerTimesChart() => ServiceFacade.ExportSaveChart(this.m_larm,"Speaker Participation by Time, Times",this.chaTimes);
		private void ExportSpeakerUtteranceSpeedChart() => ServiceFacade.ExportSaveChart(this.m_larm,"Speaker Participation by Time, Utterance Speed",this.chaSpeed);


		/// <summary>
		/// Changing the block length recomputes the analyser and rebuilds every chart through
		/// RefreshUI.
		/// </summary>
		private void tsedTimeBlockDuration_EditValueChanged(object sender,EventArgs e) {
			// The designer sets the editor's 30 s value before attaching this handler, so that
			// value never reaches here. The assignment in SetUp can.
			this.m_ana.TimeBlockDuration=this.tsedTimeBlockDuration.TimeSpan;
			this.RefreshUI();
		}

		/// <summary>
		/// Disposes the designer's component container before the base page's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components!=null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.chaLocutions = new DevExpress.XtraCharts.ChartControl();
            this.chaCounts = new DevExpress.XtraCharts.ChartControl();
            this.chaTimes = new DevExpress.XtraCharts.ChartControl();
            this.chaSpeed = new DevExpress.XtraCharts.ChartControl();
            this.label1 = new System.Windows.Forms.Label();
            this.tsedTimeBlockDuration = new DevExpress.XtraEditors.TimeSpanEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.paMainParameters.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.chaTimes)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.tsedTimeBlockDuration.Properties)).BeginInit();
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
            this.paMainParameters.Controls.Add(this.tsedTimeBlockDuration);
            this.paMainParameters.Controls.Add(this.label1);
            // 
            // flpMain
            // 
            this.flpMain.AutoScroll = true;
            this.flpMain.Controls.Add(this.chaLocutions);
            this.flpMain.Controls.Add(this.chaCounts);
            this.flpMain.Controls.Add(this.chaTimes);
            this.flpMain.Controls.Add(this.chaSpeed);
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(794, 515);
            this.flpMain.TabIndex = 0;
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
            series1.ValueScaleType = DevExpress.XtraCharts.ScaleType.TimeSpan;
            series1.View = overlappedRangeBarSeriesView1;
            this.chaLocutions.SeriesSerializable = new DevExpress.XtraCharts.Series[] {series1};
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
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.TimeSpan;
            series2.Name = "Speaker Count";
            series2.SeriesID = 0;
            sideBySideBarSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            series2.View = sideBySideBarSeriesView1;
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.TimeSpan;
            series3.Name = "(Locution Count of X)";
            series3.SeriesID = 2;
            series3.ShowInLegend = false;
            series3.View = lineSeriesView1;
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.TimeSpan;
            series4.Name = "Total Locution Count";
            series4.SeriesID = 1;
            lineSeriesView2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            lineSeriesView2.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            series4.View = lineSeriesView2;
            this.chaCounts.SeriesSerializable = new DevExpress.XtraCharts.Series[] {series2,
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
            // chaTimes
            // 
            xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram3.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram3.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram3.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram3.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram3.AxisY.Title.Text = "seconds";
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            this.chaTimes.Diagram = xyDiagram3;
            this.chaTimes.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chaTimes.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chaTimes.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chaTimes.Legend.LegendID = -1;
            this.chaTimes.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaTimes.Location = new System.Drawing.Point(415, 3);
            this.chaTimes.Name = "chaTimes";
            series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.TimeSpan;
            series5.Name = "(Speaking Time of X)";
            series5.SeriesID = 0;
            series5.ShowInLegend = false;
            stackedAreaSeriesView1.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series5.View = stackedAreaSeriesView1;
            this.chaTimes.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5};
            stackedAreaSeriesView2.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            this.chaTimes.SeriesTemplate.View = stackedAreaSeriesView2;
            this.chaTimes.Size = new System.Drawing.Size(200, 200);
            this.chaTimes.TabIndex = 2;
            chartTitle3.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle3.Text = "Times";
            chartTitle3.TitleID = 0;
            this.chaTimes.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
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
            xyDiagram4.AxisY.Title.Text = "word-forming characters / second";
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
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.TimeSpan;
            series6.Name = "(Utterance Speed of X)";
            series6.SeriesID = 0;
            series6.ShowInLegend = false;
            splineSeriesView1.LineTensionPercent = 50;
            series6.View = splineSeriesView1;
            series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.TimeSpan;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Time block length:";
            // 
            // tsedTimeBlockDuration
            // 
            this.tsedTimeBlockDuration.EditValue = System.TimeSpan.Parse("00:00:30");
            this.tsedTimeBlockDuration.Location = new System.Drawing.Point(114, 1);
            this.tsedTimeBlockDuration.MenuManager = this.bmanMain;
            this.tsedTimeBlockDuration.Name = "tsedTimeBlockDuration";
            this.tsedTimeBlockDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tsedTimeBlockDuration.Properties.EditFormat.FormatString = "[d.]hh:mm:ss[.f3]";
            this.tsedTimeBlockDuration.Properties.MaskSettings.Set("mask", "[d.]hh:mm:ss[.f3]");
            this.tsedTimeBlockDuration.Properties.MaskSettings.Set("allowNegativeValues", false);
            this.tsedTimeBlockDuration.Properties.MinValue = System.TimeSpan.Parse("00:00:00");
            this.tsedTimeBlockDuration.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            this.tsedTimeBlockDuration.Properties.UseMaskAsDisplayFormat = true;
            this.tsedTimeBlockDuration.Size = new System.Drawing.Size(90, 20);
            this.tsedTimeBlockDuration.TabIndex = 1;
            this.tsedTimeBlockDuration.EditValueChanged += new System.EventHandler(this.tsedTimeBlockDuration_EditValueChanged);
            // 
            // PageAnalyserParticipationByTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PageAnalyserParticipationByTime";
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.paMainParameters.ResumeLayout(false);
            this.paMainParameters.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.chaTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsedTimeBlockDuration.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
