/*
 * Builds and fills a corpus analytics page that shows like-mindedness results for three views:
 * argumentation models, agency models and an aggregate of both. SetUp must run first, because it
 * creates the LikeMindednessAnalyser over m_lcor.Corpus, registers the export menu, sizes the
 * twelve chart controls and clears the placeholder labels. ShowData then reads the analyser once
 * its status is FinishedSuccess, writes each tab's percent labels and calls ShowResults_X per
 * view. ShowResults_X turns the agent-pair set into two square matrices for the heatmaps via
 * ConvertUnorderedPairSetToArrays, and fills the by-agent and intra-agent charts, adding reference
 * lines through AddAveragesConstantLine. The export handlers either compose a text table from the
 * analyser or pass a chart control as it currently stands.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.LikeMindedness;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	////////////////////////////////////////////////////////////////////////////////
	internal class PageAnalyserLikeMindedness: PageAnalyserCorpus
	{
		/// <summary>
		/// These strings are both the lookup keys for the designer series and the names of the
		/// constant lines. They must stay identical to the series names set in InitializeComponent.
		/// </summary>
		private const string km_strSeriesCommonAdherencesName = "Average Common Adherences";
		private const string km_strSeriesAgreementFactorName = "Average Agreement Factor";
		private const string km_strSeriesCommonAdherencesDispersionName = "Common Adherences Dispersion";
		private const string km_strSeriesAgreementFactorDispersionName = "Agreement Factor Dispersion";

		/// <summary>
		/// Assigned only in SetUp, not in the constructor, so it is null until SetUp runs;
		/// ShowData, the Analyser override and every export handler dereference it and must not be
		/// reached before then.
		/// </summary>
		private LikeMindednessAnalyser m_ana;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds three pages that share one layout: a row of caption and value labels above a flow
		/// panel with two heatmaps and two XY charts, in that order.
		/// </summary>
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tapArgumentationModels;
		private System.Windows.Forms.Panel paArgumentationModels;
		private System.Windows.Forms.Label laArgumentationModelsInterAgentCommonAdherencesDispersion;
		/// <summary>
		/// Caption labels like this one keep the text set in InitializeComponent; the shown code
		/// writes only to the value labels whose names start with "la".
		/// </summary>
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label laArgumentationModelsInterAgentCommonAdherences;
		private System.Windows.Forms.Label laArgumentationModelsInterAgentAgreementFactorDispersion;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label laArgumentationModelsInterAgentAgreementFactor;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// AutoScroll is on and the panel is anchored on all four sides, so when charts are
		/// enlarged past the visible area the panel scrolls rather than cutting them off.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel flpArgumentationModels;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmArgumentationModelsPairCommonAdherences;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmArgumentationModelsPairAgreementFactor;
		/// <summary>
		/// Its diagram is rotated with a reversed X axis, so the agent arguments run along the
		/// vertical axis and the percent values along the horizontal one.
		/// </summary>
		private DevExpress.XtraCharts.ChartControl chaArgumentationModelsByAgent;
		private DevExpress.XtraCharts.ChartControl chaArgumentationModelsIntraAgents;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label laArgumentationModelCount;
		private System.Windows.Forms.TabPage tapAgencyModels;
		private System.Windows.Forms.Panel paAgencyModels;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label laAgencyModelCount;
		private System.Windows.Forms.Label laAgencyModelsInterAgentCommonAdherencesDispersion;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label laAgencyModelsInterAgentCommonAdherences;
		private System.Windows.Forms.Label laAgencyModelsInterAgentAgreementFactorDispersion;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label laAgencyModelsInterAgentAgreementFactor;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.FlowLayoutPanel flpAgencyModels;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAgencyModelsPairCommonAdherences;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAgencyModelsPairAgreementFactor;
		private DevExpress.XtraCharts.ChartControl chaAgencyModelsByAgent;
		private DevExpress.XtraCharts.ChartControl chaAgencyModelsIntraAgents;
		/// <summary>
		/// This page has no "Count:" caption or model count label, unlike the other two pages, so
		/// SetUp and ShowData skip a count for it.
		/// </summary>
		private System.Windows.Forms.TabPage tapAggregated;
		private System.Windows.Forms.Panel paAggregated;
		private System.Windows.Forms.Label laAggregatedInterAgentCommonAdherencesDispersion;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label laAggregatedInterAgentCommonAdherences;
		private System.Windows.Forms.Label laAggregatedInterAgentAgreementFactorDispersion;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label laAggregatedInterAgentAgreementFactor;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.FlowLayoutPanel flpAggregated;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAggregatedPairCommonAdherences;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAggregatedPairAgreementFactor;
		private DevExpress.XtraCharts.ChartControl chaAggregatedByAgent;
		private DevExpress.XtraCharts.ChartControl chaAggregatedIntraAgents;

		/// <summary>
		/// Builds only the designer controls; the analyser, the export commands and the DPI-based
		/// chart sizes come later in SetUp.
		/// </summary>
		public PageAnalyserLikeMindedness()
		{
			InitializeComponent();
			// This has to follow InitializeComponent, because the heatmap field is still null
			// until that method creates it.
			FocusOnShown = hmArgumentationModelsPairCommonAdherences;
		}

		/// <summary>
		/// Runs in a set order: base setup, heatmap setup, export menu, chart sizing, analyser
		/// creation and label clearing. Only the analyser creation depends on an earlier step,
		/// since it needs m_lcor from the base call.
		/// </summary>
		internal override void SetUp(LoadedCorpus lcor)
		{
			this.SetUp(lcor, "Like-Mindedness Analytics", true, false);
			// The six heatmaps each get the same UiUtils setup with false; the six XY charts are
			// not passed to this call.
			UiUtils.SetUp(hmArgumentationModelsPairCommonAdherences, false);
			UiUtils.SetUp(hmArgumentationModelsPairAgreementFactor, false);
			UiUtils.SetUp(hmAgencyModelsPairCommonAdherences, false);
			UiUtils.SetUp(hmAgencyModelsPairAgreementFactor, false);
			UiUtils.SetUp(hmAggregatedPairCommonAdherences, false);
			UiUtils.SetUp(hmAggregatedPairAgreementFactor, false);

			// There is one export group per tab. Each group lists the four data tables, then a
			// separator, then the four charts, in the same order for every view.
			ToolStripMenuItem tsiArgumentationModelGroup
				= AddExportCommandGroup(strText: "Argumentation Models", img: null);
			// Each handler is passed as a delegate and runs only when the command is chosen, so
			// registering it before m_ana exists does not touch the analyser.
			AddExportCommand(strText: "Agent Position Adherences Data", img: null,
				ac: this.ExportArgumentationModelAgentPositionAdherencesData,
				tsmiParent: tsiArgumentationModelGroup);
			AddExportCommand(strText: "Agent Pair Data", img: null,
				ac: this.ExportArgumentationModelAgentPairLikeMindednessData,
				tsmiParent: tsiArgumentationModelGroup);
			AddExportCommand(strText: "By Agent Data", img: null,
				ac: this.ExportArgumentationModelAgentByAgentLikeMindednessData,
				tsmiParent: tsiArgumentationModelGroup);
			AddExportCommand(strText: "Intra-Agent Data", img: null,
				ac: this.ExportArgumentationModelIntraAgentSpeakerLikeMindednessData,
				tsmiParent: tsiArgumentationModelGroup);
			// The separator splits each group into the four data tables above it and the four
			// chart images below it.
			AddExportSeparator(tsiArgumentationModelGroup);
			AddExportCommand(strText: "Agent Pair Common Adherences Chart", img: null,
				ac: this.ExportArgumentationModelAgentPairCommonAdherencesChart,
				tsmiParent: tsiArgumentationModelGroup);
			AddExportCommand(strText: "Agent Pair Agreement Factor Chart", img: null,
				ac: this.ExportArgumentationModelAgentPairAgreementFactorChart,
				tsmiParent: tsiArgumentationModelGroup);
			AddExportCommand(strText: "By Agent Chart", img: null,
				ac: this.ExportArgumentationModelAgentByAgentChart,
				tsmiParent: tsiArgumentationModelGroup);
			AddExportCommand(strText: "Intra-Agent Chart", img: null,
				ac: this.ExportArgumentationModelIntraAgentSpeakerLikeMindednessChart,
				tsmiParent: tsiArgumentationModelGroup);

			// This group repeats the argumentation group entry for entry, wired to the agency
			// handlers instead.
			ToolStripMenuItem tsiAgencyModelGroup
				= AddExportCommandGroup(strText: "Agency Models", img: null);
			AddExportCommand(strText: "Agent Position Adherences Data", img: null,
				ac: this.ExportAgencyModelAgentPositionAdherencesData,
				tsmiParent: tsiAgencyModelGroup);
			AddExportCommand(strText: "Agent Pair Data", img: null,
				ac: this.ExportAgencyModelAgentPairLikeMindednessData,
				tsmiParent: tsiAgencyModelGroup);
			AddExportCommand(strText: "By Agent Data", img: null,
				ac: this.ExportAgencyModelAgentByAgentLikeMindednessData,
				tsmiParent: tsiAgencyModelGroup);
			AddExportCommand(strText: "Intra-Agent Data", img: null,
				ac: this.ExportAgencyModelIntraAgentSpeakerLikeMindednessData,
				tsmiParent: tsiAgencyModelGroup);
			AddExportSeparator(tsiAgencyModelGroup);
			AddExportCommand(strText: "Agent Pair Common Adherences Chart", img: null,
				ac: this.ExportAgencyModelAgentPairCommonAdherencesChart,
				tsmiParent: tsiAgencyModelGroup);
			AddExportCommand(strText: "Agent Pair Agreement Factor Chart", img: null,
				ac: this.ExportAgencyModelAgentPairAgreementFactorChart,
				tsmiParent: tsiAgencyModelGroup);
			AddExportCommand(strText: "By Agent Chart", img: null,
				ac: this.ExportAgencyModelAgentByAgentChart,
				tsmiParent: tsiAgencyModelGroup);
			AddExportCommand(strText: "Intra-Agent Chart", img: null,
				ac: this.ExportAgencyModelIntraAgentSpeakerLikeMindednessChart,
				tsmiParent: tsiAgencyModelGroup);

			// The aggregated group keeps the same eight entries, even though its tab shows no
			// model count.
			ToolStripMenuItem tsiAggregatedGroup
				= AddExportCommandGroup(strText: "Aggregated", img: null);
			AddExportCommand(strText: "Agent Position Adherences Data", img: null,
				ac: this.ExportAggregatedAgentPositionAdherencesData,
				tsmiParent: tsiAggregatedGroup);
			AddExportCommand(strText: "Agent Pair Data", img: null,
				ac: this.ExportAggregatedAgentPairLikeMindednessData,
				tsmiParent: tsiAggregatedGroup);
			AddExportCommand(strText: "By Agent Data", img: null,
				ac: this.ExportAggregatedAgentByAgentLikeMindednessData,
				tsmiParent: tsiAggregatedGroup);
			AddExportCommand(strText: "Intra-Agent Data", img: null,
				ac: this.ExportAggregatedIntraAgentSpeakerLikeMindednessData,
				tsmiParent: tsiAggregatedGroup);
			AddExportSeparator(tsiAggregatedGroup);
			AddExportCommand(strText: "Agent Pair Common Adherences Chart", img: null,
				ac: this.ExportAggregatedAgentPairCommonAdherencesChart,
				tsmiParent: tsiAggregatedGroup);
			AddExportCommand(strText: "Agent Pair Agreement Factor Chart", img: null,
				ac: this.ExportAggregatedAgentPairAgreementFactorChart,
				tsmiParent: tsiAggregatedGroup);
			AddExportCommand(strText: "By Agent Chart", img: null,
				ac: this.ExportAggregatedAgentByAgentChart,
				tsmiParent: tsiAggregatedGroup);
			AddExportCommand(strText: "Intra-Agent Chart", img: null,
				ac: this.ExportAggregatedIntraAgentSpeakerLikeMindednessChart,
				tsmiParent: tsiAggregatedGroup);

			// Charts are sized in code from km_szChart scaled to the device DPI, not from the
			// designer size of 200 by 200. At a scaling of 1.5, 400 by 300 becomes 600 by 450.
			// ToSize truncates any fraction.
			DpiScaler dpiScaler = new(0, DeviceDpi);
			// Convert.ToSingle narrows the scaling factor for SizeF. Because Size is a struct,
			// each assignment below copies the same szChart value, so resizing one control later
			// leaves the others unchanged.
			Size szChart = new SizeF(km_szChart.Width * Convert.ToSingle(dpiScaler.TransformScaling), km_szChart.Height * Convert.ToSingle(dpiScaler.TransformScaling)).ToSize();
			hmArgumentationModelsPairCommonAdherences.Size = szChart;
			hmArgumentationModelsPairAgreementFactor.Size = szChart;
			chaArgumentationModelsByAgent.Size = szChart;
			chaArgumentationModelsIntraAgents.Size = szChart;
			hmAgencyModelsPairCommonAdherences.Size = szChart;
			hmAgencyModelsPairAgreementFactor.Size = szChart;
			chaAgencyModelsByAgent.Size = szChart;
			chaAgencyModelsIntraAgents.Size = szChart;
			hmAggregatedPairCommonAdherences.Size = szChart;
			hmAggregatedPairAgreementFactor.Size = szChart;
			chaAggregatedByAgent.Size = szChart;
			chaAggregatedIntraAgents.Size = szChart;

			// This reads m_lcor, not the lcor parameter, so it must stay after the SetUp call
			// above.
			m_ana = new(m_lcor.Corpus);
			// This clears the designer placeholder texts so that no sample figures show before the
			// first computed result.
			laArgumentationModelCount.Text = string.Empty;
			laArgumentationModelsInterAgentCommonAdherences.Text = string.Empty;
			laArgumentationModelsInterAgentCommonAdherencesDispersion.Text = string.Empty;
			laArgumentationModelsInterAgentAgreementFactor.Text = string.Empty;
			laArgumentationModelsInterAgentAgreementFactorDispersion.Text = string.Empty;
			laAgencyModelCount.Text = string.Empty;
			laAgencyModelsInterAgentCommonAdherences.Text = string.Empty;
			laAgencyModelsInterAgentCommonAdherencesDispersion.Text = string.Empty;
			laAgencyModelsInterAgentAgreementFactor.Text = string.Empty;
			laAgencyModelsInterAgentAgreementFactorDispersion.Text = string.Empty;
			// No count label appears in this aggregated block, because that tab does not have one.
			laAggregatedInterAgentCommonAdherences.Text = string.Empty;
			laAggregatedInterAgentCommonAdherencesDispersion.Text = string.Empty;
			laAggregatedInterAgentAgreementFactor.Text = string.Empty;
			laAggregatedInterAgentAgreementFactorDispersion.Text = string.Empty;
		}

		/// <summary>
		/// The override narrows the analyser to the like-mindedness type, so the export methods can
		/// call its table composers directly.
		/// </summary>
		protected override Analyser Analyser => m_ana;

		/// <summary>
		/// Fills all three tabs in one pass with the same pattern per view: labels first, then
		/// ShowResults_X with that view's records and controls. Because ShowResults_X clears points
		/// and constant lines before refilling, calling this again redraws the charts instead of
		/// piling up data.
		/// </summary>
		protected internal override void ShowData()
		{
			// RefreshUI runs before the status check, so it also runs when there are no results to
			// show.
			RefreshUI();

			// Until the analyser has computed, the labels keep their previous text, which is empty
			// after SetUp, and no chart is touched.
			if (m_ana.Status != AnalyserStatus.FinishedSuccess)
				return;

			// The model count goes through the count formatter, while every other label here goes
			// through the percent formatter.
			laArgumentationModelCount.Text
				= DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);
			// The average and its dispersion come from two separate records: this label reads the
			// inter-agent like-mindedness record, and the dispersion label below reads the
			// inter-agent dispersion record.
			laArgumentationModelsInterAgentCommonAdherences.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.ArgumentationModelInterAgentLikeMindedness.CommonAdherencesRelative, 2);
			laArgumentationModelsInterAgentCommonAdherencesDispersion.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.ArgumentationModelInterAgentLikeMindednessDispersion.CommonAdherencesDispersion, 2);
			laArgumentationModelsInterAgentAgreementFactor.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.ArgumentationModelInterAgentLikeMindedness.AgreementFactor, 2);
			laArgumentationModelsInterAgentAgreementFactorDispersion.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.ArgumentationModelInterAgentLikeMindednessDispersion.AgreementFactorDispersion, 2);
			// The tab's reference lines get the same inter-agent record and dispersion that feed
			// the labels just above.
			ShowResults_X(
				m_ana.ArgumentationModelLinkedAgentPairLikeMindedness,
				m_ana.ArgumentationModelLinkedAgentAverageLikeMindedness,
				m_ana.ArgumentationModelLinkedAgentLikeMindednessDispersion,
				m_ana.ArgumentationModelIntraAgentSpeakerLikeMindedness,
				m_ana.ArgumentationModelIntraAgentSpeakerLikeMindednessDispersion,
				m_ana.ArgumentationModelInterAgentLikeMindedness,
				m_ana.ArgumentationModelInterAgentLikeMindednessDispersion,
				hmArgumentationModelsPairCommonAdherences,
				hmArgumentationModelsPairAgreementFactor,
				chaArgumentationModelsByAgent,
				chaArgumentationModelsIntraAgents);

			laAgencyModelCount.Text
				= DataConversion.Int32ToTextCount(m_ana.AgencyModelCount);
			laAgencyModelsInterAgentCommonAdherences.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.AgencyModelInterAgentLikeMindedness.CommonAdherencesRelative, 2);
			laAgencyModelsInterAgentCommonAdherencesDispersion.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.AgencyModelInterAgentLikeMindednessDispersion.CommonAdherencesDispersion, 2);
			laAgencyModelsInterAgentAgreementFactor.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.AgencyModelInterAgentLikeMindedness.AgreementFactor, 2);
			laAgencyModelsInterAgentAgreementFactorDispersion.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.AgencyModelInterAgentLikeMindednessDispersion.AgreementFactorDispersion, 2);
			// This call has the same shape as the argumentation call; only the analyser properties
			// and target controls change, so swapping an argument would draw agency data into
			// another tab's charts.
			ShowResults_X(
				m_ana.AgencyModelLinkedAgentPairLikeMindedness,
				m_ana.AgencyModelLinkedAgentAverageLikeMindedness,
				m_ana.AgencyModelLinkedAgentLikeMindednessDispersion,
				m_ana.AgencyModelIntraAgentSpeakerLikeMindedness,
				m_ana.AgencyModelIntraAgentSpeakerLikeMindednessDispersion,
				m_ana.AgencyModelInterAgentLikeMindedness,
				m_ana.AgencyModelInterAgentLikeMindednessDispersion,
				hmAgencyModelsPairCommonAdherences,
				hmAgencyModelsPairAgreementFactor,
				chaAgencyModelsByAgent,
				chaAgencyModelsIntraAgents);

			// The aggregated view has no model count label, so only the four inter-agent figures
			// are set here.
			laAggregatedInterAgentCommonAdherences.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.AggregatedInterAgentLikeMindedness.CommonAdherencesRelative, 2);
			laAggregatedInterAgentCommonAdherencesDispersion.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.AggregatedInterAgentLikeMindednessDispersion.CommonAdherencesDispersion, 2);
			laAggregatedInterAgentAgreementFactor.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.AggregatedInterAgentLikeMindedness.AgreementFactor, 2);
			laAggregatedInterAgentAgreementFactorDispersion.Text
				= DataConversion.DoubleToTextPercent(
					m_ana.AggregatedInterAgentLikeMindednessDispersion.AgreementFactorDispersion, 2);
			// This uses the aggregated properties with the aggregated tab's four controls, in the
			// same argument order as the two calls above.
			ShowResults_X(
				m_ana.AggregatedLinkedAgentPairLikeMindedness,
				m_ana.AggregatedLinkedAgentAverageLikeMindedness,
				m_ana.AggregatedLinkedAgentLikeMindednessDispersion,
				m_ana.AggregatedIntraAgentSpeakerLikeMindedness,
				m_ana.AggregatedIntraAgentSpeakerLikeMindednessDispersion,
				m_ana.AggregatedInterAgentLikeMindedness,
				m_ana.AggregatedInterAgentLikeMindednessDispersion,
				hmAggregatedPairCommonAdherences,
				hmAggregatedPairAgreementFactor,
				chaAggregatedByAgent,
				chaAggregatedIntraAgents);
		}

		/// <summary>
		/// This fills one tab: the two pair heatmaps, the by-agent chart and the intra-agent chart.
		/// All three model views share it, so each passed chart must carry the four series named by
		/// the constants. Each chart's constant lines show the matching inter-agent value or
		/// dispersion.
		/// </summary>
		private static void ShowResults_X(
			UnorderedPairSet<Agent, LikeMindednessRecord> upsetLinkedAgentPairLikeMindedness,
			IReadOnlyDictionary<Agent, LikeMindednessRecord> dicLinkedAgentAverageLikeMindedness,
			IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> dicLinkedAgentLikeMindednessDispersion,
			IReadOnlyDictionary<Agent, LikeMindednessRecord> dicIntraAgentSpeakerLikeMindedness,
			IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> dicIntraAgentSpeakerLikeMindednessDispersion,
			LikeMindednessRecord lmrInterAgentLikeMindedness,
			LikeMindednessSetDispersionRecord lmsdrInterAgentLikeMindednessDispersion,
			HeatmapControl hmPairCommonAdherences,
			HeatmapControl hmPairAgreementFactor,
			ChartControl chaByAgent,
			ChartControl chaIntraAgents
			)
		{
			// Zoom is reset before the adapter is replaced, so the new matrix is not shown through
			// the zoom of the previous one.
			hmPairCommonAdherences.ResetZoom();
			// Both heatmaps are reset before either adapter is replaced, so neither keeps a zoom
			// from the previous matrix.
			hmPairAgreementFactor.ResetZoom();
			(IReadOnlyList<string> rows, IReadOnlyList<string> cols, double[,] valuesCommonAdherences, double[,] valuesAgreementFactor)
				= ConvertUnorderedPairSetToArrays(upsetLinkedAgentPairLikeMindedness);
			// Both heatmaps share the same label lists, so the same agent sits at the same cell
			// position in each.
			var adapterCommonAdherences = new HeatmapMatrixAdapter
			{
				XArguments = rows,   // X labels
				YArguments = cols,   // Y labels
				Values = valuesCommonAdherences // [y, x]
			};
			// This differs from the first adapter only in its Values matrix. rows and cols are the
			// same list object here, so swapping X and Y changes nothing for these square,
			// symmetric matrices.
			var adapterAgreementFactor = new HeatmapMatrixAdapter
			{
				XArguments = rows,   // X labels
				YArguments = cols,   // Y labels
				Values = valuesAgreementFactor, // [y, x]
			};
			// Each heatmap gets its own adapter, so the common adherences matrix and the agreement
			// factor matrix are never shown on the wrong control.
			hmPairCommonAdherences.DataAdapter = adapterCommonAdherences;
			hmPairAgreementFactor.DataAdapter = adapterAgreementFactor;

			// Points are added in sorted order, so the chart must be cleared first. Otherwise a
			// second ShowData would append a second set of points.
			UiUtils.ResetZoomAndScroll(chaByAgent);
			// Agents are ordered by the ViewBy setting, the same ordering the heatmap labels use.
			var dnxByAgentView
				= from ag in UiUtils.SortAgents(dicLinkedAgentAverageLikeMindedness.Keys,
					ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
				select new KeyValuePair<Agent, LikeMindednessRecord>(
					ag, dicLinkedAgentAverageLikeMindedness[ag]);
			// This clears the lines added by the previous ShowData so that they do not stack up.
			// AddAveragesConstantLine adds to the series view's Y axis, and the clear removes
			// those lines only when the series plots on this diagram Y axis.
			ConstantLineCollection cocSecondaryY = ((XYDiagram)chaByAgent.Diagram).AxisY.ConstantLines;
			cocSecondaryY.Clear();
			// The series are found by name, so these constants must equal the Name strings the
			// designer gives the four series of each chart.
			Series sePersuasiveCohesive = chaByAgent.Series[km_strSeriesCommonAdherencesName];
			Series seReluctanceProne = chaByAgent.Series[km_strSeriesAgreementFactorName];
			Series seCohesionDispersion = chaByAgent.Series[km_strSeriesCommonAdherencesDispersionName];
			Series seReluctanceDispersion = chaByAgent.Series[km_strSeriesAgreementFactorDispersionName];
			// Clearing all four series together keeps them in step: the loop below then gives each
			// series exactly one point per agent, with the same argument text.
			sePersuasiveCohesive.Points.Clear();
			seReluctanceProne.Points.Clear();
			seCohesionDispersion.Points.Clear();
			seReluctanceDispersion.Points.Clear();
			// The LINQ query is deferred, so SortAgents and the averages lookups run during this
			// loop. The averages lookup cannot fail, because the keys come from that same
			// dictionary.
			foreach (var kvp in dnxByAgentView)
			{
				// The same display settings are used as for the heatmap labels, so an agent reads
				// the same on every chart of the tab.
				string strDisplay = UiUtils.AgentToDisplay(
					ag: kvp.Key,
					bShowIdentifiers: ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
					bShowContext: true);
				// The dispersion dictionary must contain every agent of the averages dictionary. A
				// missing agent makes this lookup throw, and the chart is left partly filled.
				var lmsdrLikeMindednessDispersion = dicLinkedAgentLikeMindednessDispersion[kvp.Key];
				// With the qualitative argument scale set in the designer, agents whose display
				// strings are equal would share one argument position on the axis.
				sePersuasiveCohesive.Points.AddPoint(strDisplay, kvp.Value.CommonAdherencesRelative);
				seReluctanceProne.Points.AddPoint(strDisplay, kvp.Value.AgreementFactor);
				seCohesionDispersion.Points.AddPoint(
					strDisplay,
					lmsdrLikeMindednessDispersion.CommonAdherencesDispersion);
				seReluctanceDispersion.Points.AddPoint(
					strDisplay,
					lmsdrLikeMindednessDispersion.AgreementFactorDispersion);
			}

			// Each series gets one reference line at the inter-agent figure. For example, an
			// inter-agent agreement factor of 0.42 gives a line at 0.42, which the axis pattern
			// 0.00% shows as 42.00 %.
			AddAveragesConstantLine(
				cha: chaByAgent,
				se: sePersuasiveCohesive,
				strName: km_strSeriesCommonAdherencesName,
				dValue: lmrInterAgentLikeMindedness.CommonAdherencesRelative);

			AddAveragesConstantLine(
				cha: chaByAgent,
				se: seReluctanceProne,
				strName: km_strSeriesAgreementFactorName,
				dValue: lmrInterAgentLikeMindedness.AgreementFactor);

			// The dispersion series get lines at the inter-agent dispersion values, which come
			// from the dispersion record rather than the average record.
			AddAveragesConstantLine(
				cha: chaByAgent,
				se: seCohesionDispersion,
				strName: km_strSeriesCommonAdherencesDispersionName,
				dValue: lmsdrInterAgentLikeMindednessDispersion.CommonAdherencesDispersion);

			AddAveragesConstantLine(
				cha: chaByAgent,
				se: seReluctanceDispersion,
				strName: km_strSeriesAgreementFactorDispersionName,
				dValue: lmsdrInterAgentLikeMindednessDispersion.AgreementFactorDispersion);

			// From here the by-agent steps repeat for the intra-agent chart, using the intra-agent
			// speaker dictionaries, whose agent set is sorted and looked up on its own.
			UiUtils.ResetZoomAndScroll(chaIntraAgents);
			var dnxIntraAgentView
				= from ag in UiUtils.SortAgents(dicIntraAgentSpeakerLikeMindedness.Keys,
					ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
				select new KeyValuePair<Agent, LikeMindednessRecord>(
					ag, dicIntraAgentSpeakerLikeMindedness[ag]);
			// This clears only this chart's diagram Y axis lines, for the same reason as on the
			// by-agent chart.
			ConstantLineCollection cocIntraAgentsSecondaryY
				= ((XYDiagram)chaIntraAgents.Diagram).AxisY.ConstantLines;
			cocIntraAgentsSecondaryY.Clear();
			Series sePersuasiveCohesiveIntraAgent = chaIntraAgents.Series[km_strSeriesCommonAdherencesName];
			Series seReluctanceProneIntraAgent = chaIntraAgents.Series[km_strSeriesAgreementFactorName];
			Series seCohesionDispersionIntraAgent = chaIntraAgents.Series[km_strSeriesCommonAdherencesDispersionName];
			Series seReluctanceDispersionIntraAgent = chaIntraAgents.Series[km_strSeriesAgreementFactorDispersionName];
			// These clears keep the intra-agent series free of points from a previous ShowData, as
			// on the by-agent chart.
			sePersuasiveCohesiveIntraAgent.Points.Clear();
			seReluctanceProneIntraAgent.Points.Clear();
			seCohesionDispersionIntraAgent.Points.Clear();
			seReluctanceDispersionIntraAgent.Points.Clear();
			// This loop also enumerates the deferred query once; an agent missing from the
			// intra-agent dispersion dictionary stops it partway through.
			foreach (var kvp in dnxIntraAgentView)
			{
				string strDisplay = UiUtils.AgentToDisplay(
					ag: kvp.Key,
					bShowIdentifiers: ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
					bShowContext: true);
				// As in the by-agent chart, every agent of the intra-agent averages must have a
				// dispersion entry, or this lookup throws.
				var lmsdrLikeMindednessDispersion = dicIntraAgentSpeakerLikeMindednessDispersion[kvp.Key];
				sePersuasiveCohesiveIntraAgent.Points.AddPoint(strDisplay, kvp.Value.CommonAdherencesRelative);
				seReluctanceProneIntraAgent.Points.AddPoint(strDisplay, kvp.Value.AgreementFactor);
				seCohesionDispersionIntraAgent.Points.AddPoint(
					strDisplay,
					lmsdrLikeMindednessDispersion.CommonAdherencesDispersion);
				seReluctanceDispersionIntraAgent.Points.AddPoint(
					strDisplay,
					lmsdrLikeMindednessDispersion.AgreementFactorDispersion);
			}

			// The reference lines on the intra-agent chart use the inter-agent values, the same
			// ones drawn on the by-agent chart.
			AddAveragesConstantLine(
				cha: chaIntraAgents,
				se: sePersuasiveCohesiveIntraAgent,
				strName: km_strSeriesCommonAdherencesName,
				dValue: lmrInterAgentLikeMindedness.CommonAdherencesRelative);

			AddAveragesConstantLine(
				cha: chaIntraAgents,
				se: seReluctanceProneIntraAgent,
				strName: km_strSeriesAgreementFactorName,
				dValue: lmrInterAgentLikeMindedness.AgreementFactor);

			AddAveragesConstantLine(
				cha: chaIntraAgents,
				se: seCohesionDispersionIntraAgent,
				strName: km_strSeriesCommonAdherencesDispersionName,
				dValue: lmsdrInterAgentLikeMindednessDispersion.CommonAdherencesDispersion);

			AddAveragesConstantLine(
				cha: chaIntraAgents,
				se: seReluctanceDispersionIntraAgent,
				strName: km_strSeriesAgreementFactorDispersionName,
				dValue: lmsdrInterAgentLikeMindednessDispersion.AgreementFactorDispersion);
		}

		/// <summary>
		/// Controls
		///		- The Y values are rows,
		///		- The X values are columns.
		/// </summary>
		private static (IReadOnlyList<string>, IReadOnlyList<string> cols, double[,], double[,])
			ConvertUnorderedPairSetToArrays(UnorderedPairSet<Agent, LikeMindednessRecord> upsetData )
		{
			// This one list serves as both row and column labels, so the tuple's first element is
			// the same object as the second.
			IReadOnlyList<string> cols;
			// The arrays are sized from upsetData.Keys, but they are filled by walking
			// agentsViewSource. Both must hold the same number of agents, or the indexing below
			// goes out of range. With no keys, the arrays are 0 by 0 and there are no labels.
			double[,] valuesCommonAdherences
				= new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
			// Both matrices are n by n, where n is the number of keys; 3 agents give two 3 by 3
			// arrays of 9 cells each, diagonal included.
			double[,] valuesAgreementFactor
				= new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
			// The sorted sequence is enumerated three times: once for the labels and twice in the
			// nested loops. The labels line up with the cells only if every enumeration yields the
			// same order.
			var agentsViewSource = UiUtils.SortAgents(
				upsetData.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy);
			List<string> liwstrAgentDisplaysForLabels = [];
			// Each label is built by the same call used for the chart points, so the heatmap axes
			// and the chart arguments match.
			liwstrAgentDisplaysForLabels.AddRange(agentsViewSource.Select(
				(ag) => UiUtils.AgentToDisplay(
					ag: ag,
					bShowIdentifiers: ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
					bShowContext: true
					)));
			// The wrapper exposes the labels without Add or Remove. It still reads through to
			// liwstrAgentDisplaysForLabels, which is not changed after this line.
			cols = new ReadOnlyCollection<string>(liwstrAgentDisplaysForLabels);
			int iRow = 0;
			foreach (var agY in agentsViewSource)
			{
				// iCol restarts at 0 for each row, so cell [iRow, iCol] pairs the iRow-th and
				// iCol-th agents of the sorted order, not agent identifiers.
				int iCol = 0;
				foreach (var agX in agentsViewSource)
				{
					// The pair set is unordered, so [agY, agX] and [agX, agY] give the same record
					// and the matrix comes out symmetric. A pair with no record, which may include
					// an agent paired with itself, yields null and becomes NaN, so the heatmap
					// shows no value in that cell.
					LikeMindednessRecord? lim = upsetData[agY, agX];
					// Values are rounded to 4 decimals, which is the precision the 0.00% label
					// pattern shows: 0.123456 becomes 0.1235, shown as 12.35 %. NaN cells skip
					// rounding.
					valuesCommonAdherences[iRow, iCol]
						= lim== null ? double.NaN : Math.Round(lim.CommonAdherencesRelative, 4);
					valuesAgreementFactor[iRow, iCol]
						= lim == null ? double.NaN : Math.Round(lim.AgreementFactor, 4);
					// iCol is advanced after both matrices are written, so the two arrays always
					// receive the same cell position for a given pair.
					iCol++;
				}
				iRow++;
			}
			// Rows and columns are the same agents in the same order, so one label list serves
			// both axes.
			return (cols, cols, valuesCommonAdherences, valuesAgreementFactor);
		}


		////////////////////////////////////////////////////////////////////////////////
		private static void AddAveragesConstantLine(
			ChartControl cha,
			Series se,
			string strName,
			double dValue
			)
		{
			// The colour comes from the chart's current palette, by the series' index in
			// chart.Series. In the designer order, index 0 is average common adherences, 1 average
			// agreement factor, and 2 and 3 the two dispersions. ShowInLegend is false, so the
			// legend lists only the four series.
			ConstantLine cod = new(strName, dValue)
			{
				ShowInLegend = false,
				Color = cha.PaletteRepository[cha.PaletteName][
					cha.Series.IndexOf(se)].Color
			};
			// The line takes the palette colour at the series' index in chart.Series, so it
			// matches its series only while that index is the series' position in the palette.
			// Reordering the designer series changes which colour each line gets.
			cod.Title.TextColor = Color.FromKnownColor(KnownColor.InfoText);
			((XYDiagramSeriesViewBase)se.View).AxisY.ConstantLines.Add(cod);
		}

		////////////////////////////////////////////////////////////////////////////////
		protected override void MakeChartsLarger()
		{
			// These are the same twelve controls sized in SetUp, and they are resized together.
			UiUtils.MakeLarger(hmArgumentationModelsPairCommonAdherences);
			UiUtils.MakeLarger(hmArgumentationModelsPairAgreementFactor);
			UiUtils.MakeLarger(chaArgumentationModelsByAgent);
			UiUtils.MakeLarger(chaArgumentationModelsIntraAgents);
			UiUtils.MakeLarger(hmAgencyModelsPairCommonAdherences);
			UiUtils.MakeLarger(hmAgencyModelsPairAgreementFactor);
			UiUtils.MakeLarger(chaAgencyModelsByAgent);
			UiUtils.MakeLarger(chaAgencyModelsIntraAgents);
			UiUtils.MakeLarger(hmAggregatedPairCommonAdherences);
			UiUtils.MakeLarger(hmAggregatedPairAgreementFactor);
			UiUtils.MakeLarger(chaAggregatedByAgent);
			UiUtils.MakeLarger(chaAggregatedIntraAgents);
		}

		/// <summary>
		/// Like MakeChartsLarger, this starts from each control's current size, which is the
		/// DPI-scaled km_szChart after SetUp or whatever earlier resizing left.
		/// </summary>
		protected override void MakeChartsSmaller()
		{
			// These mirror MakeChartsLarger over the same twelve controls.
			UiUtils.MakeSmaller(hmArgumentationModelsPairCommonAdherences);
			UiUtils.MakeSmaller(hmArgumentationModelsPairAgreementFactor);
			UiUtils.MakeSmaller(chaArgumentationModelsByAgent);
			UiUtils.MakeSmaller(chaArgumentationModelsIntraAgents);
			UiUtils.MakeSmaller(hmAgencyModelsPairCommonAdherences);
			UiUtils.MakeSmaller(hmAgencyModelsPairAgreementFactor);
			UiUtils.MakeSmaller(chaAgencyModelsByAgent);
			UiUtils.MakeSmaller(chaAgencyModelsIntraAgents);
			UiUtils.MakeSmaller(hmAggregatedPairCommonAdherences);
			UiUtils.MakeSmaller(hmAggregatedPairAgreementFactor);
			UiUtils.MakeSmaller(chaAggregatedByAgent);
			UiUtils.MakeSmaller(chaAggregatedIntraAgents);
		}

		/// <summary>
		/// Each data export composes its table from m_ana when the command runs and passes it to
		/// ExportSaveText along with m_lcor and a fixed title.
		/// </summary>
		private void ExportArgumentationModelAgentPositionAdherencesData()
		{
			// The position adherences table is composed without the numeric argument that the
			// other tables take.
			string strTable = m_ana.ComposeArgumentationModelLinkedAgentPositionAdherencesTable();
			// The title string is the only thing that tells this export apart from the agency and
			// aggregated position adherence exports.
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Argumentation Model Linked Agent Position Adherences", strTable);
		}

		/// <summary>
		/// Every composer that takes a numeric argument receives 2, in all three groups.
		/// </summary>
		private void ExportArgumentationModelAgentPairLikeMindednessData()
		{
			string strTable = m_ana.ComposeArgumentationModelLinkedAgentPairLikeMindednessTable(2);
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Argumentation Model Linked Agent Pairs", strTable);
		}

		private void ExportArgumentationModelAgentByAgentLikeMindednessData()
		{
			string strTable = m_ana.ComposeArgumentationModelLinkedAgentAverageLikeMindednessTable(2);
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Argumentation Model by Linked Agent", strTable);
		}

		private void ExportArgumentationModelIntraAgentSpeakerLikeMindednessData()
		{
			string strTable = m_ana.ComposeArgumentationModelIntraAgentSpeakerLikeMindednessTable(2);
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Argumentation Model Intra-Agent Speaker Average", strTable);
		}

		private void ExportArgumentationModelAgentPairCommonAdherencesChart()
		{
			// The heatmap control itself is passed for export, so the file reflects its current
			// contents as last set by ShowData.
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Argumentation Model Linked Agent Common Adherences",
				hmArgumentationModelsPairCommonAdherences);
		}

		/// <summary>
		/// The chart exports pass live controls, so resizing or zooming the control before export
		/// can change what ExportSaveChart receives.
		/// </summary>
		private void ExportArgumentationModelAgentPairAgreementFactorChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Argumentation Model Linked Agent Agreement Factor",
				hmArgumentationModelsPairAgreementFactor);
		}

		private void ExportArgumentationModelAgentByAgentChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Argumentation Model by Linked Agent",
				chaArgumentationModelsByAgent);
		}

		private void ExportArgumentationModelIntraAgentSpeakerLikeMindednessChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Argumentation Model Intra-Agent Speaker Averages",
				chaArgumentationModelsIntraAgents);
		}

		////////////////////////////////////////////////////////////////////////////////
		private void ExportAgencyModelAgentPositionAdherencesData()
		{
			// The agency handlers mirror the argumentation handlers one for one, changing only the
			// composer, the title and the control.
			string strTable = m_ana.ComposeAgencyModelLinkedAgentPositionAdherencesTable();
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Agency Model Linked Agent Position Adherences", strTable);
		}

		private void ExportAgencyModelAgentPairLikeMindednessData()
		{
			// Same argument 2 as the argumentation pair table.
			string strTable = m_ana.ComposeAgencyModelLinkedAgentPairLikeMindednessTable(2);
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Agency Model Linked Agent Pairs", strTable);
		}

		private void ExportAgencyModelAgentByAgentLikeMindednessData()
		{
			string strTable = m_ana.ComposeAgencyModelLinkedAgentAverageLikeMindednessTable(2);
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Agency Model by Linked Agent", strTable);
		}

		private void ExportAgencyModelIntraAgentSpeakerLikeMindednessData()
		{
			string strTable = m_ana.ComposeAgencyModelIntraAgentSpeakerLikeMindednessTable(2);
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Agency Model Intra-Agent Speaker Average", strTable);
		}

		private void ExportAgencyModelAgentPairCommonAdherencesChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Agency Model Linked Agent Common Adherences",
				hmAgencyModelsPairCommonAdherences);
		}

		private void ExportAgencyModelAgentPairAgreementFactorChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Agency Model Linked Agent Agreement Factor",
				hmAgencyModelsPairAgreementFactor);
		}

		private void ExportAgencyModelAgentByAgentChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Agency Model by Linked Agent",
				chaAgencyModelsByAgent);
		}

		private void ExportAgencyModelIntraAgentSpeakerLikeMindednessChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Agency Model Intra-Agent Speaker Averages",
				chaAgencyModelsIntraAgents);
		}

		////////////////////////////////////////////////////////////////////////////////
		private void ExportAggregatedAgentPositionAdherencesData()
		{
			// The aggregated handlers follow the same pattern with the aggregated composers and
			// controls.
			string strTable = m_ana.ComposeAggregatedLinkedAgentPositionAdherencesTable();
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Aggregated Linked Agent Position Adherences", strTable);
		}

		private void ExportAggregatedAgentPairLikeMindednessData()
		{
			// Same argument 2 as the other pair tables.
			string strTable = m_ana.ComposeAggregatedLinkedAgentPairLikeMindednessTable(2);
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Aggregated Linked Agent Pairs", strTable);
		}

		private void ExportAggregatedAgentByAgentLikeMindednessData()
		{
			string strTable = m_ana.ComposeAggregatedLinkedAgentAverageLikeMindednessTable(2);
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Aggregated by Linked Agent", strTable);
		}

		private void ExportAggregatedIntraAgentSpeakerLikeMindednessData()
		{
			string strTable = m_ana.ComposeAggregatedIntraAgentSpeakerLikeMindednessTable(2);
			ServiceFacade.ExportSaveText(m_lcor,
				"Like-Mindedness, Aggregated Intra-Agent Speaker Average", strTable);
		}

		private void ExportAggregatedAgentPairCommonAdherencesChart()
		{
			// This passes the aggregated common adherences heatmap as it was last filled by
			// ShowResults_X.
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Aggregated Linked Agent Common Adherences",
				hmAggregatedPairCommonAdherences);
		}

		private void ExportAggregatedAgentPairAgreementFactorChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Aggregated Linked Agent Agreement Factor",
				hmAggregatedPairAgreementFactor);
		}

		private void ExportAggregatedAgentByAgentChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Aggregated by Linked Agent",
				chaAggregatedByAgent);
		}

		private void ExportAggregatedIntraAgentSpeakerLikeMindednessChart()
		{
			// This is the last of the twelve chart exports, one per control sized in SetUp.
			ServiceFacade.ExportSaveChart(m_lcor,
				"Like-Mindedness, Aggregated Intra-Agent Speaker Averages",
				chaAggregatedIntraAgents);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// The components container is only created when the designer adds components that need
			// it, so it can be null here.
			if (disposing && (components != null)) {
				// This disposes the container and any components registered in it.
				components.Dispose();
			}
			// The base Dispose runs whether disposing is true or false, so the base page handles
			// its own cleanup on both paths.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle1 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
			DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle2 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
			DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView3 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView4 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle3 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
			DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle4 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
			DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView5 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView6 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.Series series13 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series14 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series15 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView7 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.Series series16 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView8 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle5 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
			DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle6 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
			DevExpress.XtraCharts.XYDiagram xyDiagram5 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.Series series17 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series18 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series19 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView9 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.Series series20 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView10 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle5 = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.XtraCharts.XYDiagram xyDiagram6 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.Series series21 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series22 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.Series series23 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView11 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.Series series24 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView12 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle6 = new DevExpress.XtraCharts.ChartTitle();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tapArgumentationModels = new System.Windows.Forms.TabPage();
			this.paArgumentationModels = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.laArgumentationModelCount = new System.Windows.Forms.Label();
			this.laArgumentationModelsInterAgentCommonAdherencesDispersion = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.laArgumentationModelsInterAgentCommonAdherences = new System.Windows.Forms.Label();
			this.laArgumentationModelsInterAgentAgreementFactorDispersion = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.laArgumentationModelsInterAgentAgreementFactor = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.flpArgumentationModels = new System.Windows.Forms.FlowLayoutPanel();
			this.hmArgumentationModelsPairCommonAdherences = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
			this.hmArgumentationModelsPairAgreementFactor = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
			this.chaArgumentationModelsByAgent = new DevExpress.XtraCharts.ChartControl();
			this.chaArgumentationModelsIntraAgents = new DevExpress.XtraCharts.ChartControl();
			this.tapAgencyModels = new System.Windows.Forms.TabPage();
			this.paAgencyModels = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.laAgencyModelCount = new System.Windows.Forms.Label();
			this.laAgencyModelsInterAgentCommonAdherencesDispersion = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.laAgencyModelsInterAgentCommonAdherences = new System.Windows.Forms.Label();
			this.laAgencyModelsInterAgentAgreementFactorDispersion = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.laAgencyModelsInterAgentAgreementFactor = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.flpAgencyModels = new System.Windows.Forms.FlowLayoutPanel();
			this.hmAgencyModelsPairCommonAdherences = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
			this.hmAgencyModelsPairAgreementFactor = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
			this.chaAgencyModelsByAgent = new DevExpress.XtraCharts.ChartControl();
			this.chaAgencyModelsIntraAgents = new DevExpress.XtraCharts.ChartControl();
			this.tapAggregated = new System.Windows.Forms.TabPage();
			this.paAggregated = new System.Windows.Forms.Panel();
			this.laAggregatedInterAgentCommonAdherencesDispersion = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.laAggregatedInterAgentCommonAdherences = new System.Windows.Forms.Label();
			this.laAggregatedInterAgentAgreementFactorDispersion = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.laAggregatedInterAgentAgreementFactor = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.flpAggregated = new System.Windows.Forms.FlowLayoutPanel();
			this.hmAggregatedPairCommonAdherences = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
			this.hmAggregatedPairAgreementFactor = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
			this.chaAggregatedByAgent = new DevExpress.XtraCharts.ChartControl();
			this.chaAggregatedIntraAgents = new DevExpress.XtraCharts.ChartControl();
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
			this.paResults.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tapArgumentationModels.SuspendLayout();
			this.paArgumentationModels.SuspendLayout();
			this.flpArgumentationModels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chaArgumentationModelsByAgent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaArgumentationModelsIntraAgents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView4)).BeginInit();
			this.tapAgencyModels.SuspendLayout();
			this.paAgencyModels.SuspendLayout();
			this.flpAgencyModels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chaAgencyModelsByAgent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAgencyModelsIntraAgents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView8)).BeginInit();
			this.tapAggregated.SuspendLayout();
			this.paAggregated.SuspendLayout();
			this.flpAggregated.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chaAggregatedByAgent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAggregatedIntraAgents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView12)).BeginInit();
			this.SuspendLayout();
			// 
			// paResults
			// 
			this.paResults.Controls.Add(this.tabMain);
			this.paResults.Controls.SetChildIndex(this.tabMain, 0);
			this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tapArgumentationModels);
			this.tabMain.Controls.Add(this.tapAgencyModels);
			this.tabMain.Controls.Add(this.tapAggregated);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(794, 515);
			this.tabMain.TabIndex = 0;
			// 
			// tapArgumentationModels
			// 
			this.tapArgumentationModels.Controls.Add(this.paArgumentationModels);
			this.tapArgumentationModels.Location = new System.Drawing.Point(4, 24);
			this.tapArgumentationModels.Name = "tapArgumentationModels";
			this.tapArgumentationModels.Padding = new System.Windows.Forms.Padding(3);
			this.tapArgumentationModels.Size = new System.Drawing.Size(786, 487);
			this.tapArgumentationModels.TabIndex = 1;
			this.tapArgumentationModels.Text = "Argumentation models";
			this.tapArgumentationModels.UseVisualStyleBackColor = true;
			// 
			// paArgumentationModels
			// 
			this.paArgumentationModels.Controls.Add(this.label1);
			this.paArgumentationModels.Controls.Add(this.laArgumentationModelCount);
			this.paArgumentationModels.Controls.Add(this.laArgumentationModelsInterAgentCommonAdherencesDispersion);
			this.paArgumentationModels.Controls.Add(this.label9);
			this.paArgumentationModels.Controls.Add(this.laArgumentationModelsInterAgentCommonAdherences);
			this.paArgumentationModels.Controls.Add(this.laArgumentationModelsInterAgentAgreementFactorDispersion);
			this.paArgumentationModels.Controls.Add(this.label5);
			this.paArgumentationModels.Controls.Add(this.label7);
			this.paArgumentationModels.Controls.Add(this.laArgumentationModelsInterAgentAgreementFactor);
			this.paArgumentationModels.Controls.Add(this.label3);
			this.paArgumentationModels.Controls.Add(this.flpArgumentationModels);
			this.paArgumentationModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paArgumentationModels.Location = new System.Drawing.Point(3, 3);
			this.paArgumentationModels.Name = "paArgumentationModels";
			this.paArgumentationModels.Size = new System.Drawing.Size(780, 481);
			this.paArgumentationModels.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(454, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 15);
			this.label1.TabIndex = 8;
			this.label1.Text = "Count:";
			// 
			// laArgumentationModelCount
			// 
			this.laArgumentationModelCount.AutoSize = true;
			this.laArgumentationModelCount.Location = new System.Drawing.Point(503, 0);
			this.laArgumentationModelCount.Name = "laArgumentationModelCount";
			this.laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
			this.laArgumentationModelCount.TabIndex = 9;
			this.laArgumentationModelCount.Text = "(laCount)";
			// 
			// laArgumentationModelsInterAgentCommonAdherencesDispersion
			// 
			this.laArgumentationModelsInterAgentCommonAdherencesDispersion.AutoSize = true;
			this.laArgumentationModelsInterAgentCommonAdherencesDispersion.Location = new System.Drawing.Point(193, 15);
			this.laArgumentationModelsInterAgentCommonAdherencesDispersion.Name = "laArgumentationModelsInterAgentCommonAdherencesDispersion";
			this.laArgumentationModelsInterAgentCommonAdherencesDispersion.Size = new System.Drawing.Size(47, 15);
			this.laArgumentationModelsInterAgentCommonAdherencesDispersion.TabIndex = 3;
			this.laArgumentationModelsInterAgentCommonAdherencesDispersion.Text = "23.89 %";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(122, 15);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 15);
			this.label9.TabIndex = 2;
			this.label9.Text = "Dispersion:";
			// 
			// laArgumentationModelsInterAgentCommonAdherences
			// 
			this.laArgumentationModelsInterAgentCommonAdherences.AutoSize = true;
			this.laArgumentationModelsInterAgentCommonAdherences.Location = new System.Drawing.Point(193, 0);
			this.laArgumentationModelsInterAgentCommonAdherences.Name = "laArgumentationModelsInterAgentCommonAdherences";
			this.laArgumentationModelsInterAgentCommonAdherences.Size = new System.Drawing.Size(47, 15);
			this.laArgumentationModelsInterAgentCommonAdherences.TabIndex = 1;
			this.laArgumentationModelsInterAgentCommonAdherences.Text = "23.89 %";
			// 
			// laArgumentationModelsInterAgentAgreementFactorDispersion
			// 
			this.laArgumentationModelsInterAgentAgreementFactorDispersion.AutoSize = true;
			this.laArgumentationModelsInterAgentAgreementFactorDispersion.Location = new System.Drawing.Point(391, 15);
			this.laArgumentationModelsInterAgentAgreementFactorDispersion.Name = "laArgumentationModelsInterAgentAgreementFactorDispersion";
			this.laArgumentationModelsInterAgentAgreementFactorDispersion.Size = new System.Drawing.Size(47, 15);
			this.laArgumentationModelsInterAgentAgreementFactorDispersion.TabIndex = 7;
			this.laArgumentationModelsInterAgentAgreementFactorDispersion.Text = "23.89 %";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(184, 15);
			this.label5.TabIndex = 0;
			this.label5.Text = "Inter-agent common adherences:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(320, 15);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 15);
			this.label7.TabIndex = 6;
			this.label7.Text = "Dispersion:";
			// 
			// laArgumentationModelsInterAgentAgreementFactor
			// 
			this.laArgumentationModelsInterAgentAgreementFactor.AutoSize = true;
			this.laArgumentationModelsInterAgentAgreementFactor.Location = new System.Drawing.Point(391, 0);
			this.laArgumentationModelsInterAgentAgreementFactor.Name = "laArgumentationModelsInterAgentAgreementFactor";
			this.laArgumentationModelsInterAgentAgreementFactor.Size = new System.Drawing.Size(47, 15);
			this.laArgumentationModelsInterAgentAgreementFactor.TabIndex = 5;
			this.laArgumentationModelsInterAgentAgreementFactor.Text = "23.89 %";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(256, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(129, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "Inter-agent agreement:";
			// 
			// flpArgumentationModels
			// 
			this.flpArgumentationModels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flpArgumentationModels.AutoScroll = true;
			this.flpArgumentationModels.Controls.Add(this.hmArgumentationModelsPairCommonAdherences);
			this.flpArgumentationModels.Controls.Add(this.hmArgumentationModelsPairAgreementFactor);
			this.flpArgumentationModels.Controls.Add(this.chaArgumentationModelsByAgent);
			this.flpArgumentationModels.Controls.Add(this.chaArgumentationModelsIntraAgents);
			this.flpArgumentationModels.Location = new System.Drawing.Point(0, 33);
			this.flpArgumentationModels.Name = "flpArgumentationModels";
			this.flpArgumentationModels.Size = new System.Drawing.Size(780, 448);
			this.flpArgumentationModels.TabIndex = 10;
			// 
			// hmArgumentationModelsPairCommonAdherences
			// 
			this.hmArgumentationModelsPairCommonAdherences.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmArgumentationModelsPairCommonAdherences.Label.Pattern = "{V:0.00%}";
			this.hmArgumentationModelsPairCommonAdherences.Label.Visible = true;
			this.hmArgumentationModelsPairCommonAdherences.Legend.LegendID = -1;
			this.hmArgumentationModelsPairCommonAdherences.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmArgumentationModelsPairCommonAdherences.Location = new System.Drawing.Point(3, 3);
			this.hmArgumentationModelsPairCommonAdherences.Name = "hmArgumentationModelsPairCommonAdherences";
			this.hmArgumentationModelsPairCommonAdherences.Size = new System.Drawing.Size(200, 200);
			this.hmArgumentationModelsPairCommonAdherences.TabIndex = 0;
			heatmapTitle1.Alignment = System.Drawing.StringAlignment.Near;
			heatmapTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			heatmapTitle1.Text = "Pair common adherences";
			this.hmArgumentationModelsPairCommonAdherences.Titles.Add(heatmapTitle1);
			this.hmArgumentationModelsPairCommonAdherences.ToolTipEnabled = true;
			this.hmArgumentationModelsPairCommonAdherences.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nCommon adherences: {V:0.00%}";
			// 
			// hmArgumentationModelsPairAgreementFactor
			// 
			this.hmArgumentationModelsPairAgreementFactor.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmArgumentationModelsPairAgreementFactor.Label.Pattern = "{V:0.00%}";
			this.hmArgumentationModelsPairAgreementFactor.Label.Visible = true;
			this.hmArgumentationModelsPairAgreementFactor.Legend.LegendID = -1;
			this.hmArgumentationModelsPairAgreementFactor.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmArgumentationModelsPairAgreementFactor.Location = new System.Drawing.Point(209, 3);
			this.hmArgumentationModelsPairAgreementFactor.Name = "hmArgumentationModelsPairAgreementFactor";
			this.hmArgumentationModelsPairAgreementFactor.Size = new System.Drawing.Size(200, 200);
			this.hmArgumentationModelsPairAgreementFactor.TabIndex = 1;
			heatmapTitle2.Alignment = System.Drawing.StringAlignment.Near;
			heatmapTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			heatmapTitle2.Text = "Pair agreement factor";
			this.hmArgumentationModelsPairAgreementFactor.Titles.Add(heatmapTitle2);
			this.hmArgumentationModelsPairAgreementFactor.ToolTipEnabled = true;
			this.hmArgumentationModelsPairAgreementFactor.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nAgreement factor: {V:0.00%}";
			// 
			// chaArgumentationModelsByAgent
			// 
			xyDiagram1.AxisX.Reverse = true;
			xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.Label.TextPattern = "{V:0.00%}";
			xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisY.Title.Text = "";
			xyDiagram1.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
			xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram1.Rotated = true;
			this.chaArgumentationModelsByAgent.Diagram = xyDiagram1;
			this.chaArgumentationModelsByAgent.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
			this.chaArgumentationModelsByAgent.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
			this.chaArgumentationModelsByAgent.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
			this.chaArgumentationModelsByAgent.Legend.LegendID = -1;
			this.chaArgumentationModelsByAgent.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaArgumentationModelsByAgent.Location = new System.Drawing.Point(415, 3);
			this.chaArgumentationModelsByAgent.Name = "chaArgumentationModelsByAgent";
			series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series1.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series1.Name = "Average Common Adherences";
			series1.SeriesID = 0;
			series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series2.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series2.Name = "Average Agreement Factor";
			series2.SeriesID = 0;
			series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series3.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series3.Name = "Common Adherences Dispersion";
			series3.SeriesID = 1;
			series3.View = pointSeriesView1;
			series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series4.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series4.Name = "Agreement Factor Dispersion";
			series4.SeriesID = 2;
			series4.View = pointSeriesView2;
			this.chaArgumentationModelsByAgent.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3,
        series4};
			this.chaArgumentationModelsByAgent.Size = new System.Drawing.Size(200, 200);
			this.chaArgumentationModelsByAgent.TabIndex = 2;
			chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
			chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle1.Text = "By agent";
			chartTitle1.TitleID = 0;
			this.chaArgumentationModelsByAgent.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle1});
			// 
			// chaArgumentationModelsIntraAgents
			// 
			xyDiagram2.AxisX.Reverse = true;
			xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram2.AxisY.Label.TextPattern = "{V:0.00%}";
			xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram2.AxisY.Title.Text = "";
			xyDiagram2.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
			xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram2.Rotated = true;
			this.chaArgumentationModelsIntraAgents.Diagram = xyDiagram2;
			this.chaArgumentationModelsIntraAgents.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
			this.chaArgumentationModelsIntraAgents.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
			this.chaArgumentationModelsIntraAgents.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
			this.chaArgumentationModelsIntraAgents.Legend.LegendID = -1;
			this.chaArgumentationModelsIntraAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaArgumentationModelsIntraAgents.Location = new System.Drawing.Point(3, 209);
			this.chaArgumentationModelsIntraAgents.Name = "chaArgumentationModelsIntraAgents";
			series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series5.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series5.Name = "Average Common Adherences";
			series5.SeriesID = 0;
			series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series6.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series6.Name = "Average Agreement Factor";
			series6.SeriesID = 0;
			series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series7.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series7.Name = "Common Adherences Dispersion";
			series7.SeriesID = 1;
			series7.View = pointSeriesView3;
			series8.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series8.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series8.Name = "Agreement Factor Dispersion";
			series8.SeriesID = 2;
			series8.View = pointSeriesView4;
			this.chaArgumentationModelsIntraAgents.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5,
        series6,
        series7,
        series8};
			this.chaArgumentationModelsIntraAgents.Size = new System.Drawing.Size(200, 200);
			this.chaArgumentationModelsIntraAgents.TabIndex = 3;
			chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
			chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle2.Text = "Intra-agent";
			chartTitle2.TitleID = 0;
			this.chaArgumentationModelsIntraAgents.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle2});
			// 
			// tapAgencyModels
			// 
			this.tapAgencyModels.Controls.Add(this.paAgencyModels);
			this.tapAgencyModels.Location = new System.Drawing.Point(4, 24);
			this.tapAgencyModels.Name = "tapAgencyModels";
			this.tapAgencyModels.Padding = new System.Windows.Forms.Padding(3);
			this.tapAgencyModels.Size = new System.Drawing.Size(786, 487);
			this.tapAgencyModels.TabIndex = 2;
			this.tapAgencyModels.Text = "Agency models";
			this.tapAgencyModels.UseVisualStyleBackColor = true;
			// 
			// paAgencyModels
			// 
			this.paAgencyModels.Controls.Add(this.label2);
			this.paAgencyModels.Controls.Add(this.laAgencyModelCount);
			this.paAgencyModels.Controls.Add(this.laAgencyModelsInterAgentCommonAdherencesDispersion);
			this.paAgencyModels.Controls.Add(this.label8);
			this.paAgencyModels.Controls.Add(this.laAgencyModelsInterAgentCommonAdherences);
			this.paAgencyModels.Controls.Add(this.laAgencyModelsInterAgentAgreementFactorDispersion);
			this.paAgencyModels.Controls.Add(this.label12);
			this.paAgencyModels.Controls.Add(this.label13);
			this.paAgencyModels.Controls.Add(this.laAgencyModelsInterAgentAgreementFactor);
			this.paAgencyModels.Controls.Add(this.label15);
			this.paAgencyModels.Controls.Add(this.flpAgencyModels);
			this.paAgencyModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paAgencyModels.Location = new System.Drawing.Point(3, 3);
			this.paAgencyModels.Name = "paAgencyModels";
			this.paAgencyModels.Size = new System.Drawing.Size(780, 481);
			this.paAgencyModels.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(454, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 15);
			this.label2.TabIndex = 8;
			this.label2.Text = "Count:";
			// 
			// laAgencyModelCount
			// 
			this.laAgencyModelCount.AutoSize = true;
			this.laAgencyModelCount.Location = new System.Drawing.Point(503, 0);
			this.laAgencyModelCount.Name = "laAgencyModelCount";
			this.laAgencyModelCount.Size = new System.Drawing.Size(57, 15);
			this.laAgencyModelCount.TabIndex = 9;
			this.laAgencyModelCount.Text = "(laCount)";
			// 
			// laAgencyModelsInterAgentCommonAdherencesDispersion
			// 
			this.laAgencyModelsInterAgentCommonAdherencesDispersion.AutoSize = true;
			this.laAgencyModelsInterAgentCommonAdherencesDispersion.Location = new System.Drawing.Point(193, 15);
			this.laAgencyModelsInterAgentCommonAdherencesDispersion.Name = "laAgencyModelsInterAgentCommonAdherencesDispersion";
			this.laAgencyModelsInterAgentCommonAdherencesDispersion.Size = new System.Drawing.Size(47, 15);
			this.laAgencyModelsInterAgentCommonAdherencesDispersion.TabIndex = 3;
			this.laAgencyModelsInterAgentCommonAdherencesDispersion.Text = "23.89 %";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(122, 15);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 15);
			this.label8.TabIndex = 2;
			this.label8.Text = "Dispersion:";
			// 
			// laAgencyModelsInterAgentCommonAdherences
			// 
			this.laAgencyModelsInterAgentCommonAdherences.AutoSize = true;
			this.laAgencyModelsInterAgentCommonAdherences.Location = new System.Drawing.Point(193, 0);
			this.laAgencyModelsInterAgentCommonAdherences.Name = "laAgencyModelsInterAgentCommonAdherences";
			this.laAgencyModelsInterAgentCommonAdherences.Size = new System.Drawing.Size(47, 15);
			this.laAgencyModelsInterAgentCommonAdherences.TabIndex = 1;
			this.laAgencyModelsInterAgentCommonAdherences.Text = "23.89 %";
			// 
			// laAgencyModelsInterAgentAgreementFactorDispersion
			// 
			this.laAgencyModelsInterAgentAgreementFactorDispersion.AutoSize = true;
			this.laAgencyModelsInterAgentAgreementFactorDispersion.Location = new System.Drawing.Point(391, 15);
			this.laAgencyModelsInterAgentAgreementFactorDispersion.Name = "laAgencyModelsInterAgentAgreementFactorDispersion";
			this.laAgencyModelsInterAgentAgreementFactorDispersion.Size = new System.Drawing.Size(47, 15);
			this.laAgencyModelsInterAgentAgreementFactorDispersion.TabIndex = 7;
			this.laAgencyModelsInterAgentAgreementFactorDispersion.Text = "23.89 %";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(3, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(184, 15);
			this.label12.TabIndex = 0;
			this.label12.Text = "Inter-agent common adherences:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(320, 15);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 15);
			this.label13.TabIndex = 6;
			this.label13.Text = "Dispersion:";
			// 
			// laAgencyModelsInterAgentAgreementFactor
			// 
			this.laAgencyModelsInterAgentAgreementFactor.AutoSize = true;
			this.laAgencyModelsInterAgentAgreementFactor.Location = new System.Drawing.Point(391, 0);
			this.laAgencyModelsInterAgentAgreementFactor.Name = "laAgencyModelsInterAgentAgreementFactor";
			this.laAgencyModelsInterAgentAgreementFactor.Size = new System.Drawing.Size(47, 15);
			this.laAgencyModelsInterAgentAgreementFactor.TabIndex = 5;
			this.laAgencyModelsInterAgentAgreementFactor.Text = "23.89 %";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(256, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(129, 15);
			this.label15.TabIndex = 4;
			this.label15.Text = "Inter-agent agreement:";
			// 
			// flpAgencyModels
			// 
			this.flpAgencyModels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flpAgencyModels.AutoScroll = true;
			this.flpAgencyModels.Controls.Add(this.hmAgencyModelsPairCommonAdherences);
			this.flpAgencyModels.Controls.Add(this.hmAgencyModelsPairAgreementFactor);
			this.flpAgencyModels.Controls.Add(this.chaAgencyModelsByAgent);
			this.flpAgencyModels.Controls.Add(this.chaAgencyModelsIntraAgents);
			this.flpAgencyModels.Location = new System.Drawing.Point(0, 33);
			this.flpAgencyModels.Name = "flpAgencyModels";
			this.flpAgencyModels.Size = new System.Drawing.Size(780, 448);
			this.flpAgencyModels.TabIndex = 10;
			// 
			// hmAgencyModelsPairCommonAdherences
			// 
			this.hmAgencyModelsPairCommonAdherences.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmAgencyModelsPairCommonAdherences.Label.Pattern = "{V:0.00%}";
			this.hmAgencyModelsPairCommonAdherences.Label.Visible = true;
			this.hmAgencyModelsPairCommonAdherences.Legend.LegendID = -1;
			this.hmAgencyModelsPairCommonAdherences.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmAgencyModelsPairCommonAdherences.Location = new System.Drawing.Point(3, 3);
			this.hmAgencyModelsPairCommonAdherences.Name = "hmAgencyModelsPairCommonAdherences";
			this.hmAgencyModelsPairCommonAdherences.Size = new System.Drawing.Size(200, 200);
			this.hmAgencyModelsPairCommonAdherences.TabIndex = 0;
			heatmapTitle3.Alignment = System.Drawing.StringAlignment.Near;
			heatmapTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			heatmapTitle3.Text = "Pair common adherences";
			this.hmAgencyModelsPairCommonAdherences.Titles.Add(heatmapTitle3);
			this.hmAgencyModelsPairCommonAdherences.ToolTipEnabled = true;
			this.hmAgencyModelsPairCommonAdherences.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nCommon adherences: {V:0.00%}";
			// 
			// hmAgencyModelsPairAgreementFactor
			// 
			this.hmAgencyModelsPairAgreementFactor.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmAgencyModelsPairAgreementFactor.Label.Pattern = "{V:0.00%}";
			this.hmAgencyModelsPairAgreementFactor.Label.Visible = true;
			this.hmAgencyModelsPairAgreementFactor.Legend.LegendID = -1;
			this.hmAgencyModelsPairAgreementFactor.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmAgencyModelsPairAgreementFactor.Location = new System.Drawing.Point(209, 3);
			this.hmAgencyModelsPairAgreementFactor.Name = "hmAgencyModelsPairAgreementFactor";
			this.hmAgencyModelsPairAgreementFactor.Size = new System.Drawing.Size(200, 200);
			this.hmAgencyModelsPairAgreementFactor.TabIndex = 1;
			heatmapTitle4.Alignment = System.Drawing.StringAlignment.Near;
			heatmapTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			heatmapTitle4.Text = "Pair agreement factor";
			this.hmAgencyModelsPairAgreementFactor.Titles.Add(heatmapTitle4);
			this.hmAgencyModelsPairAgreementFactor.ToolTipEnabled = true;
			this.hmAgencyModelsPairAgreementFactor.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nAgreement factor: {V:0.00%}";
			// 
			// chaAgencyModelsByAgent
			// 
			xyDiagram3.AxisX.Reverse = true;
			xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram3.AxisY.Label.TextPattern = "{V:0.00%}";
			xyDiagram3.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram3.AxisY.Title.Text = "";
			xyDiagram3.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
			xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram3.Rotated = true;
			this.chaAgencyModelsByAgent.Diagram = xyDiagram3;
			this.chaAgencyModelsByAgent.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
			this.chaAgencyModelsByAgent.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
			this.chaAgencyModelsByAgent.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
			this.chaAgencyModelsByAgent.Legend.LegendID = -1;
			this.chaAgencyModelsByAgent.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaAgencyModelsByAgent.Location = new System.Drawing.Point(415, 3);
			this.chaAgencyModelsByAgent.Name = "chaAgencyModelsByAgent";
			series9.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series9.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series9.Name = "Average Common Adherences";
			series9.SeriesID = 0;
			series10.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series10.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series10.Name = "Average Agreement Factor";
			series10.SeriesID = 0;
			series11.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series11.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series11.Name = "Common Adherences Dispersion";
			series11.SeriesID = 1;
			series11.View = pointSeriesView5;
			series12.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series12.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series12.Name = "Agreement Factor Dispersion";
			series12.SeriesID = 2;
			series12.View = pointSeriesView6;
			this.chaAgencyModelsByAgent.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series9,
        series10,
        series11,
        series12};
			this.chaAgencyModelsByAgent.Size = new System.Drawing.Size(200, 200);
			this.chaAgencyModelsByAgent.TabIndex = 2;
			chartTitle3.Alignment = System.Drawing.StringAlignment.Near;
			chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle3.Text = "By agent";
			chartTitle3.TitleID = 0;
			this.chaAgencyModelsByAgent.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle3});
			// 
			// chaAgencyModelsIntraAgents
			// 
			xyDiagram4.AxisX.Reverse = true;
			xyDiagram4.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram4.AxisY.Label.TextPattern = "{V:0.00%}";
			xyDiagram4.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram4.AxisY.Title.Text = "";
			xyDiagram4.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
			xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram4.Rotated = true;
			this.chaAgencyModelsIntraAgents.Diagram = xyDiagram4;
			this.chaAgencyModelsIntraAgents.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
			this.chaAgencyModelsIntraAgents.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
			this.chaAgencyModelsIntraAgents.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
			this.chaAgencyModelsIntraAgents.Legend.LegendID = -1;
			this.chaAgencyModelsIntraAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaAgencyModelsIntraAgents.Location = new System.Drawing.Point(3, 209);
			this.chaAgencyModelsIntraAgents.Name = "chaAgencyModelsIntraAgents";
			series13.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series13.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series13.Name = "Average Common Adherences";
			series13.SeriesID = 0;
			series14.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series14.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series14.Name = "Average Agreement Factor";
			series14.SeriesID = 0;
			series15.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series15.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series15.Name = "Common Adherences Dispersion";
			series15.SeriesID = 1;
			series15.View = pointSeriesView7;
			series16.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series16.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series16.Name = "Agreement Factor Dispersion";
			series16.SeriesID = 2;
			series16.View = pointSeriesView8;
			this.chaAgencyModelsIntraAgents.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series13,
        series14,
        series15,
        series16};
			this.chaAgencyModelsIntraAgents.Size = new System.Drawing.Size(200, 200);
			this.chaAgencyModelsIntraAgents.TabIndex = 3;
			chartTitle4.Alignment = System.Drawing.StringAlignment.Near;
			chartTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle4.Text = "Intra-agent";
			chartTitle4.TitleID = 0;
			this.chaAgencyModelsIntraAgents.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle4});
			// 
			// tapAggregated
			// 
			this.tapAggregated.Controls.Add(this.paAggregated);
			this.tapAggregated.Location = new System.Drawing.Point(4, 24);
			this.tapAggregated.Name = "tapAggregated";
            this.tapAggregated.Padding = new System.Windows.Forms.Padding(3);
			this.tapAggregated.Size = new System.Drawing.Size(786, 487);
			this.tapAggregated.TabIndex = 3;
			this.tapAggregated.Text = "Aggregated";
			this.tapAggregated.UseVisualStyleBackColor = true;
			// 
			// paAggregated
			// 
			this.paAggregated.Controls.Add(this.laAggregatedInterAgentCommonAdherencesDispersion);
			this.paAggregated.Controls.Add(this.label11);
			this.paAggregated.Controls.Add(this.laAggregatedInterAgentCommonAdherences);
			this.paAggregated.Controls.Add(this.laAggregatedInterAgentAgreementFactorDispersion);
			this.paAggregated.Controls.Add(this.label17);
			this.paAggregated.Controls.Add(this.label18);
			this.paAggregated.Controls.Add(this.laAggregatedInterAgentAgreementFactor);
			this.paAggregated.Controls.Add(this.label20);
			this.paAggregated.Controls.Add(this.flpAggregated);
			this.paAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paAggregated.Location = new System.Drawing.Point(3, 3);
			this.paAggregated.Name = "paAggregated";
			this.paAggregated.Size = new System.Drawing.Size(780, 481);
			this.paAggregated.TabIndex = 3;
			// 
			// laAggregatedInterAgentCommonAdherencesDispersion
			// 
			this.laAggregatedInterAgentCommonAdherencesDispersion.AutoSize = true;
			this.laAggregatedInterAgentCommonAdherencesDispersion.Location = new System.Drawing.Point(193, 15);
			this.laAggregatedInterAgentCommonAdherencesDispersion.Name = "laAggregatedInterAgentCommonAdherencesDispersion";
			this.laAggregatedInterAgentCommonAdherencesDispersion.Size = new System.Drawing.Size(47, 15);
			this.laAggregatedInterAgentCommonAdherencesDispersion.TabIndex = 3;
			this.laAggregatedInterAgentCommonAdherencesDispersion.Text = "23.89 %";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(122, 15);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 15);
			this.label11.TabIndex = 2;
			this.label11.Text = "Dispersion:";
			// 
			// laAggregatedInterAgentCommonAdherences
			// 
			this.laAggregatedInterAgentCommonAdherences.AutoSize = true;
			this.laAggregatedInterAgentCommonAdherences.Location = new System.Drawing.Point(193, 0);
			this.laAggregatedInterAgentCommonAdherences.Name = "laAggregatedInterAgentCommonAdherences";
			this.laAggregatedInterAgentCommonAdherences.Size = new System.Drawing.Size(47, 15);
			this.laAggregatedInterAgentCommonAdherences.TabIndex = 1;
			this.laAggregatedInterAgentCommonAdherences.Text = "23.89 %";
			// 
			// laAggregatedInterAgentAgreementFactorDispersion
			// 
			this.laAggregatedInterAgentAgreementFactorDispersion.AutoSize = true;
			this.laAggregatedInterAgentAgreementFactorDispersion.Location = new System.Drawing.Point(391, 15);
			this.laAggregatedInterAgentAgreementFactorDispersion.Name = "laAggregatedInterAgentAgreementFactorDispersion";
			this.laAggregatedInterAgentAgreementFactorDispersion.Size = new System.Drawing.Size(47, 15);
			this.laAggregatedInterAgentAgreementFactorDispersion.TabIndex = 7;
			this.laAggregatedInterAgentAgreementFactorDispersion.Text = "23.89 %";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(3, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(184, 15);
			this.label17.TabIndex = 0;
			this.label17.Text = "Inter-agent common adherences:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(320, 15);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(65, 15);
			this.label18.TabIndex = 6;
			this.label18.Text = "Dispersion:";
			// 
			// laAggregatedInterAgentAgreementFactor
			// 
			this.laAggregatedInterAgentAgreementFactor.AutoSize = true;
			this.laAggregatedInterAgentAgreementFactor.Location = new System.Drawing.Point(391, 0);
			this.laAggregatedInterAgentAgreementFactor.Name = "laAggregatedInterAgentAgreementFactor";
			this.laAggregatedInterAgentAgreementFactor.Size = new System.Drawing.Size(47, 15);
			this.laAggregatedInterAgentAgreementFactor.TabIndex = 5;
			this.laAggregatedInterAgentAgreementFactor.Text = "23.89 %";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(256, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(129, 15);
			this.label20.TabIndex = 4;
			this.label20.Text = "Inter-agent agreement:";
			// 
			// flpAggregated
			// 
			this.flpAggregated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flpAggregated.AutoScroll = true;
			this.flpAggregated.Controls.Add(this.hmAggregatedPairCommonAdherences);
			this.flpAggregated.Controls.Add(this.hmAggregatedPairAgreementFactor);
			this.flpAggregated.Controls.Add(this.chaAggregatedByAgent);
			this.flpAggregated.Controls.Add(this.chaAggregatedIntraAgents);
			this.flpAggregated.Location = new System.Drawing.Point(0, 33);
			this.flpAggregated.Name = "flpAggregated";
			this.flpAggregated.Size = new System.Drawing.Size(780, 448);
			this.flpAggregated.TabIndex = 10;
			// 
			// hmAggregatedPairCommonAdherences
			// 
			this.hmAggregatedPairCommonAdherences.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmAggregatedPairCommonAdherences.Label.Pattern = "{V:0.00%}";
			this.hmAggregatedPairCommonAdherences.Label.Visible = true;
			this.hmAggregatedPairCommonAdherences.Legend.LegendID = -1;
			this.hmAggregatedPairCommonAdherences.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmAggregatedPairCommonAdherences.Location = new System.Drawing.Point(3, 3);
			this.hmAggregatedPairCommonAdherences.Name = "hmAggregatedPairCommonAdherences";
			this.hmAggregatedPairCommonAdherences.Size = new System.Drawing.Size(200, 200);
			this.hmAggregatedPairCommonAdherences.TabIndex = 0;
			heatmapTitle5.Alignment = System.Drawing.StringAlignment.Near;
			heatmapTitle5.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			heatmapTitle5.Text = "Pair common adherences";
			this.hmAggregatedPairCommonAdherences.Titles.Add(heatmapTitle5);
			this.hmAggregatedPairCommonAdherences.ToolTipEnabled = true;
			this.hmAggregatedPairCommonAdherences.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nCommon adherences: {V:0.00%}";
			// 
			// hmAggregatedPairAgreementFactor
			// 
			this.hmAggregatedPairAgreementFactor.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmAggregatedPairAgreementFactor.Label.Pattern = "{V:0.00%}";
			this.hmAggregatedPairAgreementFactor.Label.Visible = true;
			this.hmAggregatedPairAgreementFactor.Legend.LegendID = -1;
			this.hmAggregatedPairAgreementFactor.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.hmAggregatedPairAgreementFactor.Location = new System.Drawing.Point(209, 3);
			this.hmAggregatedPairAgreementFactor.Name = "hmAggregatedPairAgreementFactor";
			this.hmAggregatedPairAgreementFactor.Size = new System.Drawing.Size(200, 200);
			this.hmAggregatedPairAgreementFactor.TabIndex = 1;
			heatmapTitle6.Alignment = System.Drawing.StringAlignment.Near;
			heatmapTitle6.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			heatmapTitle6.Text = "Pair agreement factor";
			this.hmAggregatedPairAgreementFactor.Titles.Add(heatmapTitle6);
			this.hmAggregatedPairAgreementFactor.ToolTipEnabled = true;
			this.hmAggregatedPairAgreementFactor.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nAgreement factor: {V:0.00%}";
			// 
			// chaAggregatedByAgent
			// 
			xyDiagram5.AxisX.Reverse = true;
			xyDiagram5.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram5.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram5.AxisY.Label.TextPattern = "{V:0.00%}";
			xyDiagram5.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram5.AxisY.Title.Text = "";
			xyDiagram5.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
			xyDiagram5.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram5.Rotated = true;
			this.chaAggregatedByAgent.Diagram = xyDiagram5;
			this.chaAggregatedByAgent.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
			this.chaAggregatedByAgent.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
			this.chaAggregatedByAgent.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
			this.chaAggregatedByAgent.Legend.LegendID = -1;
			this.chaAggregatedByAgent.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaAggregatedByAgent.Location = new System.Drawing.Point(415, 3);
			this.chaAggregatedByAgent.Name = "chaAggregatedByAgent";
			series17.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series17.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series17.Name = "Average Common Adherences";
			series17.SeriesID = 0;
			series18.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series18.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series18.Name = "Average Agreement Factor";
			series18.SeriesID = 0;
			series19.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series19.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series19.Name = "Common Adherences Dispersion";
			series19.SeriesID = 1;
			series19.View = pointSeriesView9;
			series20.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series20.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series20.Name = "Agreement Factor Dispersion";
			series20.SeriesID = 2;
			series20.View = pointSeriesView10;
			this.chaAggregatedByAgent.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series17,
        series18,
        series19,
        series20};
			this.chaAggregatedByAgent.Size = new System.Drawing.Size(200, 200);
			this.chaAggregatedByAgent.TabIndex = 2;
			chartTitle5.Alignment = System.Drawing.StringAlignment.Near;
			chartTitle5.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle5.Text = "By agent";
			chartTitle5.TitleID = 0;
			this.chaAggregatedByAgent.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle5});
			// 
			// chaAggregatedIntraAgents
			// 
			xyDiagram6.AxisX.Reverse = true;
			xyDiagram6.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram6.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram6.AxisY.Label.TextPattern = "{V:0.00%}";
			xyDiagram6.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram6.AxisY.Title.Text = "";
			xyDiagram6.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
			xyDiagram6.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram6.Rotated = true;
			this.chaAggregatedIntraAgents.Diagram = xyDiagram6;
			this.chaAggregatedIntraAgents.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
			this.chaAggregatedIntraAgents.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
			this.chaAggregatedIntraAgents.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
			this.chaAggregatedIntraAgents.Legend.LegendID = -1;
			this.chaAggregatedIntraAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaAggregatedIntraAgents.Location = new System.Drawing.Point(3, 209);
			this.chaAggregatedIntraAgents.Name = "chaAggregatedIntraAgents";
			series21.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series21.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series21.Name = "Average Common Adherences";
			series21.SeriesID = 0;
			series22.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series22.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series22.Name = "Average Agreement Factor";
			series22.SeriesID = 0;
			series23.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series23.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series23.Name = "Common Adherences Dispersion";
			series23.SeriesID = 1;
			series23.View = pointSeriesView11;
			series24.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series24.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series24.Name = "Agreement Factor Dispersion";
			series24.SeriesID = 2;
			series24.View = pointSeriesView12;
			this.chaAggregatedIntraAgents.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series21,
        series22,
        series23,
        series24};
			this.chaAggregatedIntraAgents.Size = new System.Drawing.Size(200, 200);
			this.chaAggregatedIntraAgents.TabIndex = 3;
			chartTitle6.Alignment = System.Drawing.StringAlignment.Near;
			chartTitle6.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle6.Text = "Intra-agent";
			chartTitle6.TitleID = 0;
			this.chaAggregatedIntraAgents.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle6});
			// 
			// PageAnalyserLikeMindedness
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PageAnalyserLikeMindedness";
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
			this.paResults.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tapArgumentationModels.ResumeLayout(false);
			this.paArgumentationModels.ResumeLayout(false);
			this.paArgumentationModels.PerformLayout();
			this.flpArgumentationModels.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaArgumentationModelsByAgent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaArgumentationModelsIntraAgents)).EndInit();
			this.tapAgencyModels.ResumeLayout(false);
			this.paAgencyModels.ResumeLayout(false);
			this.paAgencyModels.PerformLayout();
			this.flpAgencyModels.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAgencyModelsByAgent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAgencyModelsIntraAgents)).EndInit();
			this.tapAggregated.ResumeLayout(false);
			this.paAggregated.ResumeLayout(false);
			this.paAggregated.PerformLayout();
			this.flpAggregated.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(xyDiagram5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAggregatedByAgent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAggregatedIntraAgents)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// This is the chart size at 100 % scaling. SetUp multiplies it by the DPI scaling before
		/// applying it to all twelve controls.
		/// </summary>
		private static Size km_szChart = new(400, 300);
	}
}
