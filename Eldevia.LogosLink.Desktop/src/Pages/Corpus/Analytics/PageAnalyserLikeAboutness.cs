/*
 * Shows like-aboutness analytics for a loaded corpus: two pair heatmaps, a by-agent chart, an
 * intra-agent chart and four summary labels. SetUp must run first: it builds the analyser from the
 * corpus, registers the export commands and sizes the four charts for the screen DPI. ShowData
 * then reads the analyser's results, but only after a successful run. It fills the labels, turns
 * the unordered pair set into two square matrices for the heatmaps, and plots per-agent values
 * with reference lines at the inter-agent values. The export handlers and the resize overrides all
 * act on these same four charts and on the analyser field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	internal class PageAnalyserLikeAboutness : PageAnalyserCorpus
	{
		/// <summary>
		/// Created in SetUp and null until then, so ShowData, Analyser and every export handler
		/// depend on SetUp having run.
		/// </summary>
		private Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness.LikeAboutnessAnalyser m_ana;
		/// <summary>
		/// Base chart size in logical pixels; SetUp scales it by DPI and overwrites the 200 x 200
		/// sizes set in InitializeComponent.
		/// </summary>
		private static readonly Size km_szChart = new Size(400, 300);

		private IContainer components;
		private Panel paLinkedAgents;
		private Label laInterAgentCommonReferenceDispersion;
		private Label label9;
		private Label laInterAgentCommonReference;
		private Label laInterAgentCoreferenceFactorDispersion;
		private Label label5;
		private Label label7;
		private Label laInterAgentCoreferenceFactor;
		private Label label3;
		private FlowLayoutPanel flpLinkedAgents;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmPairCommonReference;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmPairCoreferenceFactor;
		private ChartControl chaByAgent;
		private ChartControl chaIntraAgents;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label laArgumentationModelCount;

		public PageAnalyserLikeAboutness()
		{
			InitializeComponent();
			FocusOnShown = hmPairCommonReference;
		}
		internal override void SetUp(LoadedCorpus lcor)
		{
			SetUp(lcor, "Like-Aboutness Analytics", true, false);
			UiUtils.SetUp(hmPairCommonReference, false);
			UiUtils.SetUp(hmPairCoreferenceFactor, false);

			// Data exports come before the separator and chart exports after it, so the order of
			// these calls is the order of the export commands.
			AddExportCommand("Agent Referenced Concepts Data", null, ExportAgentReferencedConceptsData, null);
			AddExportCommand("Agent Pair Data", null, ExportAgentPairLikeAboutnessData, null);
			AddExportCommand("By Agent Data", null, ExportAgentByAgentLikeAboutnessData, null);
			AddExportCommand("Intra-Agent Data", null, ExportIntraAgentSpeakerLikeAboutnessData, null);
			AddExportSeparator(null);
			AddExportCommand("Agent Pair Common Reference Chart", null, ExportAgentPairCommonReferenceChart, null);
			AddExportCommand("Agent Pair Coreference Factor Chart", null, ExportAgentPairCoreferenceFactorChart, null);
			AddExportCommand("By Agent Chart", null, ExportAgentByAgentChart, null);
			AddExportCommand("Intra-Agent Chart", null, ExportIntraAgentSpeakerLikeAboutnessChart, null);

			// Compute the DPI-scaled size factor.
			var dpisc = new Eldevia.Basics.WinForms.DpiScaler(0, DeviceDpi);
			// Both sides use the same factor and ToSize truncates; at a scaling of 1.5 this gives
			// 600 x 450.
			var szChart = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();
			hmPairCommonReference.Size = szChart;
			hmPairCoreferenceFactor.Size = szChart;
			chaByAgent.Size = szChart;
			chaIntraAgents.Size = szChart;

			// The labels are cleared so the designer placeholder text does not show before
			// ShowData fills in real results.
			m_ana = new Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness.LikeAboutnessAnalyser(m_lcor.Corpus);
			this.laArgumentationModelCount.Text = string.Empty;
			this.laInterAgentCommonReference.Text = string.Empty;
			this.laInterAgentCommonReferenceDispersion.Text = string.Empty;
			this.laInterAgentCoreferenceFactor.Text = string.Empty;
			this.laInterAgentCoreferenceFactorDispersion.Text = string.Empty;
		}
		protected override Common.Analyser Analyser => m_ana;
		protected internal override void ShowData()
		{
			// RefreshUI runs before the status check. If the analyser has not finished
			// successfully, the method returns and the labels and charts keep their current
			// content.
			RefreshUI();

			if (m_ana.Status != Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess)
				return;

			// The four inter-agent values below are formatted as percentages with two decimals,
			// matching the {V:0.00%} patterns used in the charts.
			this.laArgumentationModelCount.Text = Eldevia.Basics.DataProcessing.DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);

			this.laInterAgentCommonReference.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeAboutness.CommonReferenceRelative, 2);
			this.laInterAgentCommonReferenceDispersion.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeAboutnessDispersion.CommonReferenceDispersion, 2);
			this.laInterAgentCoreferenceFactor.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeAboutness.CoreferenceFactor, 2);
			this.laInterAgentCoreferenceFactorDispersion.Text = Eldevia.Basics.DataProcessing.DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeAboutnessDispersion.CoreferenceFactorDispersion, 2);

			// Pair matrices
			this.hmPairCommonReference.ResetZoom();
			this.hmPairCoreferenceFactor.ResetZoom();

			// The same sorted agent list is returned for rows and columns, so both heatmaps are
			// square and use the same agent order on both axes.
			var (listComboAgentRows, listComboAgentCols, matrixCommonReference, matrixCoreferenceFactor) = ConvertUnorderedPairSetToArrays(m_ana.LinkedAgentPairLikeAboutness);
			var adaptCommonReference = new DevExpress.XtraCharts.Heatmap.HeatmapMatrixAdapter
			{
				XArguments = listComboAgentRows,
				YArguments = listComboAgentCols,
				Values = matrixCommonReference
			};
			var adaptCoreferenceFactor = new DevExpress.XtraCharts.Heatmap.HeatmapMatrixAdapter
			{
				XArguments = listComboAgentRows,
				YArguments = listComboAgentCols,
				Values = matrixCoreferenceFactor
			};
			this.hmPairCommonReference.DataAdapter = adaptCommonReference;
			this.hmPairCoreferenceFactor.DataAdapter = adaptCoreferenceFactor;

			// By agents
			UiUtils.ResetZoomAndScroll(this.chaByAgent);
			// Agents are ordered by the ViewBy setting, and each agent is paired with its average
			// record. The loop below also indexes the dispersion map with each of these keys, so
			// every agent here needs a dispersion entry.
			var listRecords = UiUtils.SortAgents(m_ana.LinkedAgentAverageLikeAboutness.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
				.Select(ag => new KeyValuePair<Eldevia.LogosLink.ContextEngine.Agent, Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness.LikeAboutnessRecord>(ag, m_ana.LinkedAgentAverageLikeAboutness[ag]));

			((Axis2D)(this.chaByAgent.Diagram as XYDiagram).AxisY).ConstantLines.Clear();
			// Series are looked up by name, so these strings must match the names given in
			// InitializeComponent.
			var seMainCommonReference = this.chaByAgent.Series["Average Common Reference"];
			var seMainCoreferenceFactor = this.chaByAgent.Series["Average Coreference Factor"];
			var seCommonReferenceDispersion = this.chaByAgent.Series["Common Reference Dispersion"];
			var seCoreferenceFactorDispersion = this.chaByAgent.Series["Coreference Factor Dispersion"];
			seMainCommonReference.Points.Clear();
			seMainCoreferenceFactor.Points.Clear();
			seCommonReferenceDispersion.Points.Clear();
			seCoreferenceFactorDispersion.Points.Clear();
			// Points are added in sorted order. The designer reverses the argument axis of this
			// rotated diagram, so the first sorted agent is drawn at the top.
			foreach (var mi in listRecords)
			{
				string strAgent = UiUtils.AgentToDisplay(mi.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, bShowContext: true);
				Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness.LikeAboutnessSetDispersionRecord recDispersion = m_ana.LinkedAgentLikeAboutnessDispersion[mi.Key];

				seMainCommonReference.Points.AddPoint(strAgent, mi.Value.CommonReferenceRelative);
				seMainCoreferenceFactor.Points.AddPoint(strAgent, mi.Value.CoreferenceFactor);
				seCommonReferenceDispersion.Points.AddPoint(strAgent, recDispersion.CommonReferenceDispersion);
				seCoreferenceFactorDispersion.Points.AddPoint(strAgent, recDispersion.CoreferenceFactorDispersion);
			}

			// Each reference line marks the inter-agent value for one series and takes that
			// series' palette colour.
			AddAveragesConstantLine(this.chaByAgent, seMainCommonReference, "Average Common Reference", m_ana.InterAgentLikeAboutness.CommonReferenceRelative);
			AddAveragesConstantLine(this.chaByAgent, seMainCoreferenceFactor, "Average Coreference Factor", m_ana.InterAgentLikeAboutness.CoreferenceFactor);
			AddAveragesConstantLine(this.chaByAgent, seCommonReferenceDispersion, "Common Reference Dispersion", m_ana.InterAgentLikeAboutnessDispersion.CommonReferenceDispersion);
			AddAveragesConstantLine(this.chaByAgent, seCoreferenceFactorDispersion, "Coreference Factor Dispersion", m_ana.InterAgentLikeAboutnessDispersion.CoreferenceFactorDispersion);

			// Intra-agents
			UiUtils.ResetZoomAndScroll(this.chaIntraAgents);
			// Same steps as the by-agent chart, but driven by the intra-agent speaker maps.
			var colIntraAgents = UiUtils.SortAgents(m_ana.IntraAgentSpeakerLikeAboutness.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
				.Select(ag => new KeyValuePair<Eldevia.LogosLink.ContextEngine.Agent, Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness.LikeAboutnessRecord>(ag, m_ana.IntraAgentSpeakerLikeAboutness[ag]));

			((Axis2D)(this.chaIntraAgents.Diagram as XYDiagram).AxisY).ConstantLines.Clear();
			var seIntraMainCommonReference = this.chaIntraAgents.Series["Average Common Reference"];
			var seIntraMainCoreferenceFactor = this.chaIntraAgents.Series["Average Coreference Factor"];
			var seIntraCommonReferenceDispersion = this.chaIntraAgents.Series["Common Reference Dispersion"];
			var seIntraCoreferenceFactorDispersion = this.chaIntraAgents.Series["Coreference Factor Dispersion"];
			seIntraMainCommonReference.Points.Clear();
			seIntraMainCoreferenceFactor.Points.Clear();
			seIntraCommonReferenceDispersion.Points.Clear();
			seIntraCoreferenceFactorDispersion.Points.Clear();
			foreach (var mi in colIntraAgents)
			{
				string strAgent = UiUtils.AgentToDisplay(mi.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, bShowContext: true);
				Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness.LikeAboutnessSetDispersionRecord recDispersion = m_ana.IntraAgentSpeakerLikeAboutnessDispersion[mi.Key];

				seIntraMainCommonReference.Points.AddPoint(strAgent, mi.Value.CommonReferenceRelative);
				seIntraMainCoreferenceFactor.Points.AddPoint(strAgent, mi.Value.CoreferenceFactor);
				seIntraCommonReferenceDispersion.Points.AddPoint(strAgent, recDispersion.CommonReferenceDispersion);
				seIntraCoreferenceFactorDispersion.Points.AddPoint(strAgent, recDispersion.CoreferenceFactorDispersion);
			}

			// These reference lines use the inter-agent values, the same ones drawn on the
			// by-agent chart.
			AddAveragesConstantLine(this.chaIntraAgents, seIntraMainCommonReference, "Average Common Reference", m_ana.InterAgentLikeAboutness.CommonReferenceRelative);
			AddAveragesConstantLine(this.chaIntraAgents, seIntraMainCoreferenceFactor, "Average Coreference Factor", m_ana.InterAgentLikeAboutness.CoreferenceFactor);
			AddAveragesConstantLine(this.chaIntraAgents, seIntraCommonReferenceDispersion, "Common Reference Dispersion", m_ana.InterAgentLikeAboutnessDispersion.CommonReferenceDispersion);
			AddAveragesConstantLine(this.chaIntraAgents, seIntraCoreferenceFactorDispersion, "Coreference Factor Dispersion", m_ana.InterAgentLikeAboutnessDispersion.CoreferenceFactorDispersion);
		}
		/// <summary>
		/// Builds n x n matrices, where n is the number of agents, in the sorted display order.
		/// Because the set is unordered, [a, b] and [b, a] read the same record, so both matrices
		/// are symmetric. A pair with no record becomes NaN. Values are rounded to four decimals,
		/// so 0.123456 becomes 0.1235 and displays as 12.35%.
		/// </summary>
		private static (IReadOnlyList<string> listComboAgentRows, IReadOnlyList<string> listComboAgentCols, double[,] matrixCommonReference, double[,] matrixCoreferenceFactor) ConvertUnorderedPairSetToArrays(Eldevia.Basics.DataTypes.UnorderedPairSet<Eldevia.LogosLink.ContextEngine.Agent, Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness.LikeAboutnessRecord> upsetData)
		{
			var matrixCommonReference = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
			var matrixCoreferenceFactor = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];

			var sortedAgents = UiUtils.SortAgents(upsetData.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy);
			var listAgents = new List<string>();
			listAgents.AddRange(sortedAgents.Select(ag => UiUtils.AgentToDisplay(ag, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, bShowContext: true)));
			// One read-only list serves both axes, so row and column labels cannot drift apart.
			IReadOnlyList<string> listComboAgents = new ReadOnlyCollection<string>(listAgents);

			// n0 and n1 follow the position in sortedAgents, so each cell's indices match the
			// label order.
			int n0 = 0;
			foreach (var ag0 in sortedAgents)
			{
				int n1 = 0;
				foreach (var ag1 in sortedAgents)
				{
					var LAboutness = upsetData[ag0, ag1];

					// NaN marks a missing pair, including a missing diagonal entry, instead of
					// treating it as zero.
					matrixCommonReference[n0, n1] = (LAboutness == null) ? Double.NaN : Math.Round(LAboutness.CommonReferenceRelative, 4);
					matrixCoreferenceFactor[n0, n1] = (LAboutness == null) ? Double.NaN : Math.Round(LAboutness.CoreferenceFactor, 4);

					n1++;
				}
				n0++;
			}

			return (listComboAgents, listComboAgents, matrixCommonReference, matrixCoreferenceFactor);
		}
		/// <summary>
		/// Adds a constant line at dValue to the Y axis of the series' own view. Its colour is
		/// taken from the active palette at the series' position in cha.Series, so the line matches
		/// the series colour only while the series keeps its default palette colour.
		/// </summary>
		private static void AddAveragesConstantLine(ChartControl cha, Series se, string strName, double dValue)
		{
			var linLinkedAgents = new ConstantLine(strName, dValue)
			{
				ShowInLegend = false,
				Color = cha.PaletteRepository[cha.PaletteName][cha.Series.IndexOf(se)].Color
			};
			// The line title uses the system InfoText colour rather than the line colour.
			linLinkedAgents.Title.TextColor = Color.FromKnownColor(KnownColor.InfoText);
			((XYDiagramSeriesViewBase)se.View).AxisY.ConstantLines.Add(linLinkedAgents);
		}

		/// <summary>
		/// The same helper is applied to all four charts so they keep equal sizes.
		/// </summary>
		protected override void MakeChartsLarger()
		{
			UiUtils.MakeLarger(this.hmPairCommonReference);
			UiUtils.MakeLarger(this.hmPairCoreferenceFactor);
			UiUtils.MakeLarger(this.chaByAgent);
			UiUtils.MakeLarger(this.chaIntraAgents);
		}
		protected override void MakeChartsSmaller()
		{
			UiUtils.MakeSmaller(this.hmPairCommonReference);
			UiUtils.MakeSmaller(this.hmPairCoreferenceFactor);
			UiUtils.MakeSmaller(this.chaByAgent);
			UiUtils.MakeSmaller(this.chaIntraAgents);
		}

		/// <summary>
		/// Each data export composes a text table from the analyser (the pair, by-agent and
		/// intra-agent tables with two decimals) and saves it under its own title.
		/// </summary>
		private void ExportAgentReferencedConceptsData()
		{
			string strText = m_ana.ComposeLinkedAgentReferencedConceptsTable();
			ServiceFacade.ExportSaveText(m_lcor, "Like-Aboutness, Linked Agent Referenced Concepts", strText);
		}
		private void ExportAgentPairLikeAboutnessData()
		{
			string strText = m_ana.ComposeLinkedAgentPairLikeAboutnessTable(2);
			ServiceFacade.ExportSaveText(m_lcor, "Like-Aboutness, Linked Agent Pairs", strText);
		}
		private void ExportAgentByAgentLikeAboutnessData()
		{
			string strText = m_ana.ComposeLinkedAgentAverageLikeAboutnessTable(2);
			ServiceFacade.ExportSaveText(m_lcor, "Like-Aboutness, by Linked Agent", strText);
		}
		private void ExportIntraAgentSpeakerLikeAboutnessData()
		{
			string strText = m_ana.ComposeIntraAgentSpeakerLikeAboutnessTable(2);
			ServiceFacade.ExportSaveText(m_lcor, "Like-Aboutness, Intra-Agent Speaker Average", strText);
		}
		/// <summary>
		/// Chart exports save the control as currently shown, including any zoom or scroll state.
		/// </summary>
		private void ExportAgentPairCommonReferenceChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor, "Like-Aboutness, Linked Agent Common Reference", this.hmPairCommonReference);
		}
		private void ExportAgentPairCoreferenceFactorChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor, "Like-Aboutness, Linked Agent Coreference Factor", this.hmPairCoreferenceFactor);
		}
		private void ExportAgentByAgentChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor, "Like-Aboutness, by Linked Agent", this.chaByAgent);
		}
		private void ExportIntraAgentSpeakerLikeAboutnessChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor, "Like-Aboutness, Intra-Agent Speaker Averages", this.chaIntraAgents);
		}

		#region Component Designer generated code

		/// <summary>
		/// Only the designer container is disposed here before the base class runs its own
		/// disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout: a panel with the summary labels above a scrolling flow panel holding
		/// the four charts. The first two series of each chart use the default view and the two
		/// dispersion series use point views. Placeholder texts and the 200 x 200 chart sizes are
		/// replaced in SetUp.
		/// </summary>
		private void InitializeComponent()
		{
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
			this.paLinkedAgents = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.laArgumentationModelCount = new System.Windows.Forms.Label();
			this.laInterAgentCommonReferenceDispersion = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.laInterAgentCommonReference = new System.Windows.Forms.Label();
			this.laInterAgentCoreferenceFactorDispersion = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.laInterAgentCoreferenceFactor = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.flpLinkedAgents = new System.Windows.Forms.FlowLayoutPanel();
			this.hmPairCommonReference = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
			this.hmPairCoreferenceFactor = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
			this.chaByAgent = new DevExpress.XtraCharts.ChartControl();
			this.chaIntraAgents = new DevExpress.XtraCharts.ChartControl();
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
			this.paResults.SuspendLayout();
			this.paLinkedAgents.SuspendLayout();
			this.flpLinkedAgents.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chaByAgent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaIntraAgents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView4)).BeginInit();
			this.SuspendLayout();
			// 
			// paResults
			// 
			this.paResults.Controls.Add(this.paLinkedAgents);
			this.paResults.Controls.SetChildIndex(this.paLinkedAgents, 0);
			this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
			// 
			// paLinkedAgents
			// 
			this.paLinkedAgents.Controls.Add(this.label1);
			this.paLinkedAgents.Controls.Add(this.laArgumentationModelCount);
			this.paLinkedAgents.Controls.Add(this.laInterAgentCommonReferenceDispersion);
			this.paLinkedAgents.Controls.Add(this.label9);
			this.paLinkedAgents.Controls.Add(this.laInterAgentCommonReference);
			this.paLinkedAgents.Controls.Add(this.laInterAgentCoreferenceFactorDispersion);
			this.paLinkedAgents.Controls.Add(this.label5);
			this.paLinkedAgents.Controls.Add(this.label7);
			this.paLinkedAgents.Controls.Add(this.laInterAgentCoreferenceFactor);
			this.paLinkedAgents.Controls.Add(this.label3);
			this.paLinkedAgents.Controls.Add(this.flpLinkedAgents);
			this.paLinkedAgents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paLinkedAgents.Location = new System.Drawing.Point(0, 0);
			this.paLinkedAgents.Name = "paLinkedAgents";
			this.paLinkedAgents.Size = new System.Drawing.Size(794, 515);
			this.paLinkedAgents.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(448, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(162, 15);
			this.label1.TabIndex = 8;
			this.label1.Text = "Argumentation model count:";
			// 
			// laArgumentationModelCount
			// 
			this.laArgumentationModelCount.AutoSize = true;
			this.laArgumentationModelCount.Location = new System.Drawing.Point(616, 0);
			this.laArgumentationModelCount.Name = "laArgumentationModelCount";
			this.laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
			this.laArgumentationModelCount.TabIndex = 9;
			this.laArgumentationModelCount.Text = "(laCount)";
			// 
			// laInterAgentCommonReferenceDispersion
			// 
			this.laInterAgentCommonReferenceDispersion.AutoSize = true;
			this.laInterAgentCommonReferenceDispersion.Location = new System.Drawing.Point(182, 15);
			this.laInterAgentCommonReferenceDispersion.Name = "laInterAgentCommonReferenceDispersion";
			this.laInterAgentCommonReferenceDispersion.Size = new System.Drawing.Size(47, 15);
			this.laInterAgentCommonReferenceDispersion.TabIndex = 3;
			this.laInterAgentCommonReferenceDispersion.Text = "23.89 %";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(111, 15);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 15);
			this.label9.TabIndex = 2;
			this.label9.Text = "Dispersion:";
			// 
			// laInterAgentCommonReference
			// 
			this.laInterAgentCommonReference.AutoSize = true;
			this.laInterAgentCommonReference.Location = new System.Drawing.Point(182, 0);
			this.laInterAgentCommonReference.Name = "laInterAgentCommonReference";
			this.laInterAgentCommonReference.Size = new System.Drawing.Size(47, 15);
			this.laInterAgentCommonReference.TabIndex = 1;
			this.laInterAgentCommonReference.Text = "23.89 %";
			// 
			// laInterAgentCoreferenceFactorDispersion
			// 
			this.laInterAgentCoreferenceFactorDispersion.AutoSize = true;
			this.laInterAgentCoreferenceFactorDispersion.Location = new System.Drawing.Point(385, 15);
			this.laInterAgentCoreferenceFactorDispersion.Name = "laInterAgentCoreferenceFactorDispersion";
			this.laInterAgentCoreferenceFactorDispersion.Size = new System.Drawing.Size(47, 15);
			this.laInterAgentCoreferenceFactorDispersion.TabIndex = 7;
			this.laInterAgentCoreferenceFactorDispersion.Text = "23.89 %";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(173, 15);
			this.label5.TabIndex = 0;
			this.label5.Text = "Inter-agent common reference:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(314, 15);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 15);
			this.label7.TabIndex = 6;
			this.label7.Text = "Dispersion:";
			// 
			// laInterAgentCoreferenceFactor
			// 
			this.laInterAgentCoreferenceFactor.AutoSize = true;
			this.laInterAgentCoreferenceFactor.Location = new System.Drawing.Point(385, 0);
			this.laInterAgentCoreferenceFactor.Name = "laInterAgentCoreferenceFactor";
			this.laInterAgentCoreferenceFactor.Size = new System.Drawing.Size(47, 15);
			this.laInterAgentCoreferenceFactor.TabIndex = 5;
			this.laInterAgentCoreferenceFactor.Text = "23.89 %";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(245, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(134, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "Inter-agent coreference:";
			// 
			// flpLinkedAgents
			// 
			this.flpLinkedAgents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.flpLinkedAgents.AutoScroll = true;
			this.flpLinkedAgents.Controls.Add(this.hmPairCommonReference);
			this.flpLinkedAgents.Controls.Add(this.hmPairCoreferenceFactor);
			this.flpLinkedAgents.Controls.Add(this.chaByAgent);
			this.flpLinkedAgents.Controls.Add(this.chaIntraAgents);
			this.flpLinkedAgents.Location = new System.Drawing.Point(0, 33);
			this.flpLinkedAgents.Name = "flpLinkedAgents";
			this.flpLinkedAgents.Size = new System.Drawing.Size(794, 482);
			this.flpLinkedAgents.TabIndex = 10;
			// 
			// hmPairCommonReference
			// 
			this.hmPairCommonReference.Border.Visibility = DefaultBoolean.False;
			this.hmPairCommonReference.Label.Pattern = "{V:0.00%}";
			this.hmPairCommonReference.Label.Visible = true;
			this.hmPairCommonReference.Legend.LegendID = -1;
			this.hmPairCommonReference.Legend.Visibility = DefaultBoolean.False;
			this.hmPairCommonReference.Location = new System.Drawing.Point(3, 3);
			this.hmPairCommonReference.Name = "hmPairCommonReference";
			this.hmPairCommonReference.Size = new System.Drawing.Size(200, 200);
			this.hmPairCommonReference.TabIndex = 0;
			heatmapTitle1.Alignment = System.Drawing.StringAlignment.Near;
			heatmapTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			heatmapTitle1.Text = "Pair common reference";
			this.hmPairCommonReference.Titles.Add(heatmapTitle1);
			this.hmPairCommonReference.ToolTipEnabled = true;
			this.hmPairCommonReference.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nCommon support: {V:0.00%}";
			// 
			// hmPairCoreferenceFactor
			// 
			this.hmPairCoreferenceFactor.Border.Visibility = DefaultBoolean.False;
			this.hmPairCoreferenceFactor.Label.Pattern = "{V:0.00%}";
			this.hmPairCoreferenceFactor.Label.Visible = true;
			this.hmPairCoreferenceFactor.Legend.LegendID = -1;
			this.hmPairCoreferenceFactor.Legend.Visibility = DefaultBoolean.False;
			this.hmPairCoreferenceFactor.Location = new System.Drawing.Point(209, 3);
			this.hmPairCoreferenceFactor.Name = "hmPairCoreferenceFactor";
			this.hmPairCoreferenceFactor.Size = new System.Drawing.Size(200, 200);
			this.hmPairCoreferenceFactor.TabIndex = 1;
			heatmapTitle2.Alignment = System.Drawing.StringAlignment.Near;
			heatmapTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			heatmapTitle2.Text = "Pair coreference factor";
			this.hmPairCoreferenceFactor.Titles.Add(heatmapTitle2);
			this.hmPairCoreferenceFactor.ToolTipEnabled = true;
			this.hmPairCoreferenceFactor.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nAgreement factor: {V:0.00%}";
			// 
			// chaByAgent
			// 
			xyDiagram1.AxisX.Reverse = true;
			xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.Label.TextPattern = "{V:0.00%}";
			xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisY.Title.Text = "";
			xyDiagram1.AxisY.Visibility = DefaultBoolean.True;
			xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram1.Rotated = true;
			this.chaByAgent.Diagram = xyDiagram1;
			this.chaByAgent.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
			this.chaByAgent.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
			this.chaByAgent.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
			this.chaByAgent.Legend.LegendID = -1;
			this.chaByAgent.Legend.Visibility = DefaultBoolean.True;
			this.chaByAgent.Location = new System.Drawing.Point(415, 3);
			this.chaByAgent.Name = "chaByAgent";
			series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series1.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series1.Name = "Average Common Reference";
			series1.SeriesID = 0;
			series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series2.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series2.Name = "Average Coreference Factor";
			series2.SeriesID = 0;
			series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series3.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series3.Name = "Common Reference Dispersion";
			series3.SeriesID = 1;
			series3.View = pointSeriesView1;
			series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series4.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series4.Name = "Coreference Factor Dispersion";
			series4.SeriesID = 2;
			series4.View = pointSeriesView2;
			this.chaByAgent.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3,
        series4};
			this.chaByAgent.Size = new System.Drawing.Size(200, 200);
			this.chaByAgent.TabIndex = 2;
			chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
			chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle1.Text = "By agent";
			chartTitle1.TitleID = 0;
			this.chaByAgent.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
			// 
			// chaIntraAgents
			// 
			xyDiagram2.AxisX.Reverse = true;
			xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram2.AxisY.Label.TextPattern = "{V:0.00%}";
			xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram2.AxisY.Title.Text = "";
			xyDiagram2.AxisY.Visibility = DefaultBoolean.True;
			xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram2.Rotated = true;
			this.chaIntraAgents.Diagram = xyDiagram2;
			this.chaIntraAgents.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
			this.chaIntraAgents.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
			this.chaIntraAgents.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
			this.chaIntraAgents.Legend.LegendID = -1;
			this.chaIntraAgents.Legend.Visibility = DefaultBoolean.True;
			this.chaIntraAgents.Location = new System.Drawing.Point(3, 209);
			this.chaIntraAgents.Name = "chaIntraAgents";
			series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series5.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series5.Name = "Average Common Reference";
			series5.SeriesID = 0;
			series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series6.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series6.Name = "Average Coreference Factor";
			series6.SeriesID = 0;
			series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series7.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series7.Name = "Common Reference Dispersion";
			series7.SeriesID = 1;
			series7.View = pointSeriesView3;
			series8.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series8.CrosshairLabelPattern = "{S} : {V:0.00%}";
			series8.Name = "Coreference Factor Dispersion";
			series8.SeriesID = 2;
			series8.View = pointSeriesView4;
			this.chaIntraAgents.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5,
        series6,
        series7,
        series8};
			this.chaIntraAgents.Size = new System.Drawing.Size(200, 200);
			this.chaIntraAgents.TabIndex = 3;
			chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
			chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle2.Text = "Intra-agent";
			chartTitle2.TitleID = 0;
			this.chaIntraAgents.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
			// 
			// PageAnalyserLikeAboutness
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PageAnalyserLikeAboutness";
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
			this.paResults.ResumeLayout(false);
			this.paLinkedAgents.ResumeLayout(false);
			this.paLinkedAgents.PerformLayout();
			this.flpLinkedAgents.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaByAgent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaIntraAgents)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
