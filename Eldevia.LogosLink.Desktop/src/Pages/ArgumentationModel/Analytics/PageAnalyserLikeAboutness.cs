/*
 * Analyser page that runs like-aboutness analysis on a loaded argumentation model and shows the
 * results. SetUp must run first: it registers the export commands, sizes the four heatmaps for the
 * current DPI, creates the analyser and blanks the figure labels. ShowData fills the Speakers tab
 * and then the Linked Agents tab, but only after an analysis has finished successfully. ShowPairs
 * turns each pair set into two square matrices bound to a pair of heatmaps, and the exports and
 * chart sizing act on the same analyser and heatmaps.
 */
#region directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraCharts.Heatmap;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
#endregion directives


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
	{
	/// <summary>
	/// Analyser page for like-aboutness: how far speakers, and the agents linked to them, refer to
	/// the same concepts. The Speakers tab shows the inter-speaker figures and two pair heatmaps; the
	/// Linked Agents tab shows the same for agents. Every table and heatmap has an export command.
	/// </summary>
	internal class PageAnalyserLikeAboutness : PageAnalyserArgumentationModel
		{
		/// <summary>
		/// Created in SetUp on the model and exposed as Analyser; ShowData and the data exports
		/// read their results from it.
		/// </summary>
		private LikeAboutnessAnalyser m_ana;

		public PageAnalyserLikeAboutness()
			{
			InitializeComponent();
			// The first heatmap takes the focus when the page is shown.
			FocusOnShown = hmSpeakersPairCommonReferences;
			}

		internal override void SetUp(LoadedArgumentationModel larm)
			{
			SetUp(larm, "Like-Aboutness Analytics", true, false);

			UiUtils.SetUp(hmSpeakersPairCommonReferences, false);
			UiUtils.SetUp(hmSpeakersPairCoreferenceFactor, false);
			UiUtils.SetUp(hmLinkedAgentsPairCommonReferences, false);
			UiUtils.SetUp(hmLinkedAgentsPairCoreferenceFactor, false);

			// Commands are added for speakers first, then for agents, with data tables and charts
			// in separate groups.
			AddExportCommand("Speaker Referenced Concepts Data", null, ExportSpeakerReferencedConceptsData);
			AddExportCommand("Speaker Pair Like-Aboutness Data", null, ExportSpeakerPairLikeAboutnessData);
			AddExportCommand("By Speaker Like-Aboutness Data", null, ExportSpeakerBySpeakerLikeAboutnessData);
			AddExportSeparator();
			AddExportCommand("Speaker Pair Common References Chart", null, ExportSpeakerPairCommonReferencesChart);
			AddExportCommand("Speaker Pair Coreference Factor Chart", null, ExportSpeakerPairCoreferenceFactorChart);

			AddExportSeparator();
			AddExportCommand("Agent Referenced Concepts Data", null, ExportAgentReferencedConceptsData);
			AddExportCommand("Agent Pair Like-Aboutness Data", null, ExportAgentPairLikeAboutnessData);
			AddExportCommand("By Agent Like-Aboutness Data", null, ExportAgentByAgentLikeAboutnessData);
			AddExportCommand("Intra-Agent Speaker Like-Aboutness Data", null, ExportIntraAgentSpeakerLikeAboutnessData);
			AddExportSeparator();
			AddExportCommand("Agent Pair Common References Chart", null, ExportAgentPairCommonReferencesChart);
			AddExportCommand("Agent Pair Coreference Factor Chart", null, ExportAgentPairCoreferenceFactorChart);

			// The heatmap size is km_szChart scaled by the DPI factor, then truncated by ToSize.
			var dpisc = new DpiScaler(0, DeviceDpi);
			var sz = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();

			// All four heatmaps share one size: a scaling of 1.25 turns 400 by 300 into 500 by
			// 375, and 1.5 gives 600 by 450.
			hmSpeakersPairCommonReferences.Size = sz;
			hmSpeakersPairCoreferenceFactor.Size = sz;
			hmLinkedAgentsPairCommonReferences.Size = sz;
			hmLinkedAgentsPairCoreferenceFactor.Size = sz;

			m_ana = new(m_larm.ArgumentationModel);

			// Labels start blank, so figures appear only once ShowData has finished results to
			// show.
			laInterSpeakerCommonReferences.Text = String.Empty;
			laInterSpeakerCommonReferencesDispersion.Text = String.Empty;
			laInterSpeakerCoreferenceFactor.Text = String.Empty;
			laInterSpeakerCoreferenceFactorDispersion.Text = String.Empty;
			laInterAgentCommonReferences.Text = String.Empty;
			laInterAgentCommonReferencesDispersion.Text = String.Empty;
			laInterAgentCoreferenceFactor.Text = String.Empty;
			laInterAgentCoreferenceFactorDispersion.Text = String.Empty;
			}

		protected override Analyser Analyser => m_ana;

		protected internal override void ShowData()
			{
			// RefreshUI runs on every call, even when there are no results yet.
			RefreshUI();
			// Every statement below reads analyser results, so labels and heatmaps are left as
			// they are until an analysis has finished.
			if (m_ana.Status != AnalyserStatus.FinishedSuccess)
				{
				return;
				}

			// Each figure is passed 2 as the decimal count for its percent text; the dispersion
			// labels read the dispersion record and the others the like-aboutness record.
			laInterSpeakerCommonReferences.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeAboutness.CommonReferenceRelative, 2);
			laInterSpeakerCommonReferencesDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeAboutnessDispersion.CommonReferenceDispersion, 2);
			laInterSpeakerCoreferenceFactor.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeAboutness.CoreferenceFactor, 2);
			laInterSpeakerCoreferenceFactorDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeAboutnessDispersion.CoreferenceFactorDispersion, 2);

			// Speakers are sorted with the model's element order and labelled with its display
			// text; that order fixes both heatmap axes.
			ShowPairs(m_ana.SpeakerPairLikeAboutness,
			          m_larm.SortArgumentationModelElements(m_ana.SpeakerPairLikeAboutness.Keys).Cast<Speaker>(),
			          sp => m_larm.ArgumentationModelElementToDisplay(sp),
			          hmSpeakersPairCommonReferences, hmSpeakersPairCoreferenceFactor);

			laInterAgentCommonReferences.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeAboutness.CommonReferenceRelative, 2);
			laInterAgentCommonReferencesDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeAboutnessDispersion.CommonReferenceDispersion, 2);
			laInterAgentCoreferenceFactor.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeAboutness.CoreferenceFactor, 2);
			laInterAgentCoreferenceFactorDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeAboutnessDispersion.CoreferenceFactorDispersion, 2);

			// Agents are ordered by the default context's ViewBy setting.
			ShowPairs(m_ana.LinkedAgentPairLikeAboutness,
			          UiUtils.SortAgents(m_ana.LinkedAgentPairLikeAboutness.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy),
			          ag => UiUtils.AgentToDisplay(ag, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true),
			          hmLinkedAgentsPairCommonReferences, hmLinkedAgentsPairCoreferenceFactor);
			}

		/// <summary>
		/// Fills the two heatmaps of a pair set: common references and coreference factor. Both axes
		/// get the same sorted labels, so row i and column i belong to the same key. Pairs with no
		/// record become NaN rather than 0.
		/// </summary>
		private static void ShowPairs<T>(UnorderedPairSet<T, LikeAboutnessRecord> upsData, IEnumerable<T> sortedKeys, Func<T, string> funcLabel,
		                                 HeatmapControl hmCommonReferences, HeatmapControl hmCoreferenceFactor) where T : IComparable<T>
			{
			// Built once so that index i names the same key in the labels and in both matrices.
			List<T> keys = sortedKeys.ToList();
			IReadOnlyList<string> labels = keys.Select(funcLabel).ToList().AsReadOnly();
			// One cell for each ordered pair: with 3 keys each matrix is 3 by 3, 9 cells including
			// the diagonal where i equals j.
			double[,] values_cmn_references = new double[keys.Count, keys.Count];
			double[,] values_coref_factor = new double[keys.Count, keys.Count];

			for (int i = 0; i < keys.Count; i++)
				{
				for (int j = 0; j < keys.Count; j++)
					{
					// Every cell is read, so both (i, j) and (j, i) and the diagonal are looked
					// up. A null record becomes NaN, which keeps a pair without data apart from a
					// real 0.
					var record = upsData[keys[i], keys[j]];

					// Rounded to 4 decimals, all of which the 0.00% label pattern shows: 0.123456
					// becomes 0.1235 and shows as 12.35%.
					values_cmn_references[i, j] = record is null ? Double.NaN : Math.Round(record.CommonReferenceRelative, 4);
					values_coref_factor[i, j] = record is null ? Double.NaN : Math.Round(record.CoreferenceFactor, 4);
					}
				}

			// Zoom is reset before new data is bound, so each refresh starts from the whole
			// matrix.
			hmCommonReferences.ResetZoom();
			hmCoreferenceFactor.ResetZoom();
			hmCommonReferences.DataAdapter = new HeatmapMatrixAdapter { XArguments = labels, YArguments = labels, Values = values_cmn_references };
			hmCoreferenceFactor.DataAdapter = new HeatmapMatrixAdapter { XArguments = labels, YArguments = labels, Values = values_coref_factor };
			}

		protected override void MakeChartsLarger()
			{
			// All four heatmaps are resized together, so the two tabs stay alike.
			UiUtils.MakeLarger(hmSpeakersPairCommonReferences);
			UiUtils.MakeLarger(hmSpeakersPairCoreferenceFactor);
			UiUtils.MakeLarger(hmLinkedAgentsPairCommonReferences);
			UiUtils.MakeLarger(hmLinkedAgentsPairCoreferenceFactor);
			}

		protected override void MakeChartsSmaller()
			{
			UiUtils.MakeSmaller(hmSpeakersPairCommonReferences);
			UiUtils.MakeSmaller(hmSpeakersPairCoreferenceFactor);
			UiUtils.MakeSmaller(hmLinkedAgentsPairCommonReferences);
			UiUtils.MakeSmaller(hmLinkedAgentsPairCoreferenceFactor);
			}

		/// <summary>
		/// Data exports compose their table from the analyser when the command runs; the pair and
		/// average tables are given 2 as their argument.
		/// </summary>
		private void ExportSpeakerReferencedConceptsData()
			=> ServiceFacade.ExportSaveText(m_larm, "Like-Aboutness, Speaker Referenced Concepts", m_ana.ComposeSpeakerReferencedConceptsTable());

		private void ExportSpeakerPairLikeAboutnessData()
			=> ServiceFacade.ExportSaveText(m_larm, "Like-Aboutness, Speaker Pairs", m_ana.ComposeSpeakerPairLikeAboutnessTable(2));

		private void ExportSpeakerBySpeakerLikeAboutnessData()
			=> ServiceFacade.ExportSaveText(m_larm, "Like-Aboutness, By Speaker", m_ana.ComposeSpeakerAverageLikeAboutnessTable(2));

		/// <summary>
		/// Chart exports save the heatmap control as it is currently shown.
		/// </summary>
		private void ExportSpeakerPairCommonReferencesChart()
			=> ServiceFacade.ExportSaveChart(m_larm, "Like-Aboutness, Speaker Common References", hmSpeakersPairCommonReferences);

		private void ExportSpeakerPairCoreferenceFactorChart()
			=> ServiceFacade.ExportSaveChart(m_larm, "Like-Aboutness, Speaker Coreference Factor", hmSpeakersPairCoreferenceFactor);

		private void ExportAgentReferencedConceptsData()
			=> ServiceFacade.ExportSaveText(m_larm, "Like-Aboutness, Linked Agent Referenced Concepts", m_ana.ComposeLinkedAgentReferencedConceptsTable());

		private void ExportAgentPairLikeAboutnessData()
			=> ServiceFacade.ExportSaveText(m_larm, "Like-Aboutness, Linked Agent Pairs", m_ana.ComposeLinkedAgentPairLikeAboutnessTable(2));

		private void ExportAgentByAgentLikeAboutnessData()
			=> ServiceFacade.ExportSaveText(m_larm, "Like-Aboutness, By Linked Agent", m_ana.ComposeLinkedAgentAverageLikeAboutnessTable(2));

		private void ExportIntraAgentSpeakerLikeAboutnessData()
			=> ServiceFacade.ExportSaveText(m_larm, "Like-Aboutness, Intra-Agent Speaker Average", m_ana.ComposeIntraAgentSpeakerLikeAboutnessTable(2));

		private void ExportAgentPairCommonReferencesChart()
			=> ServiceFacade.ExportSaveChart(m_larm, "Like-Aboutness, Linked Agent Common References", hmLinkedAgentsPairCommonReferences);

		private void ExportAgentPairCoreferenceFactorChart()
			=> ServiceFacade.ExportSaveChart(m_larm, "Like-Aboutness, Linked Agent Coreference Factor", hmLinkedAgentsPairCoreferenceFactor);

		/// <summary>
		/// Base heatmap size before DPI scaling in SetUp.
		/// </summary>
		private static Size km_szChart = new(400, 300);

		#region Dispose and InitializeComponent

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tapSpeakers;
		private System.Windows.Forms.TabPage tapLinkedAgents;
		private System.Windows.Forms.FlowLayoutPanel flpSpeakers;
		private System.Windows.Forms.FlowLayoutPanel flpLinkedAgents;
		/// <summary>
		/// Value labels returned by AddFigure; the caption labels are added to the tab page but not
		/// kept in fields.
		/// </summary>
		private System.Windows.Forms.Label laInterSpeakerCommonReferences;
		private System.Windows.Forms.Label laInterSpeakerCommonReferencesDispersion;
		private System.Windows.Forms.Label laInterSpeakerCoreferenceFactor;
		private System.Windows.Forms.Label laInterSpeakerCoreferenceFactorDispersion;
		private System.Windows.Forms.Label laInterAgentCommonReferences;
		private System.Windows.Forms.Label laInterAgentCommonReferencesDispersion;
		private System.Windows.Forms.Label laInterAgentCoreferenceFactor;
		private System.Windows.Forms.Label laInterAgentCoreferenceFactorDispersion;
		/// <summary>
		/// These four heatmaps are filled by ShowPairs, sized in SetUp and saved by the chart
		/// exports.
		/// </summary>
		private HeatmapControl hmSpeakersPairCommonReferences;
		private HeatmapControl hmSpeakersPairCoreferenceFactor;
		private HeatmapControl hmLinkedAgentsPairCommonReferences;
		private HeatmapControl hmLinkedAgentsPairCoreferenceFactor;

		/// <summary>
		/// Adds a caption label and its value label to a tab page, on the row given.
		/// </summary>
		private static System.Windows.Forms.Label AddFigure(System.Windows.Forms.TabPage tap, string strCaption, int x, int y)
			{
			// The value label sits 200 pixels to the right of its caption. Callers put captions at
			// x 3 and 300 and at y 3 and 18, which gives two columns of two figures.
			tap.Controls.Add(new System.Windows.Forms.Label { AutoSize = true, Location = new Point(x, y), Text = strCaption });
			var laValue = new System.Windows.Forms.Label { AutoSize = true, Location = new Point(x + 200, y) };
			tap.Controls.Add(laValue);
			return laValue;
			}

		/// <summary>
		/// Creates a pair heatmap with its title and tooltip, showing values as percentages.
		/// </summary>
		private static HeatmapControl NewPairHeatmap(string strTitle, string strToolTip)
			{
			var hm = new HeatmapControl();
			hm.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
			// Cell labels are formatted as percents with two decimals, so 0.1235 shows as 12.35%;
			// the legend and border are hidden.
			hm.Label.Pattern = "{V:0.00%}";
			hm.Label.Visible = true;
			hm.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			// This size is replaced in SetUp by the DPI-scaled chart size.
			hm.Size = new Size(200, 200);
			hm.Titles.Add(new HeatmapTitle { Alignment = StringAlignment.Near, DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F), Text = strTitle });
			hm.ToolTipEnabled = true;
			hm.ToolTipTextPattern = strToolTip;
			return hm;
			}

		/// <summary>
		/// paResults belongs to the base page. The tab control is added to it and moved to child
		/// index 0, the front of the z-order, so its Fill docking takes the space left by the other
		/// docked controls.
		/// </summary>
		private void InitializeComponent()
			{
			tabMain = new System.Windows.Forms.TabControl();
			tapSpeakers = new System.Windows.Forms.TabPage();
			tapLinkedAgents = new System.Windows.Forms.TabPage();
			flpSpeakers = new System.Windows.Forms.FlowLayoutPanel();
			flpLinkedAgents = new System.Windows.Forms.FlowLayoutPanel();
			hmSpeakersPairCommonReferences = NewPairHeatmap("Pair common references", "Speaker: {Y}\nSpeaker: {X}\nCommon references: {V:0.00%}");
			hmSpeakersPairCoreferenceFactor = NewPairHeatmap("Pair coreference factor", "Speaker: {Y}\nSpeaker: {X}\nCoreference factor: {V:0.00%}");
			hmLinkedAgentsPairCommonReferences = NewPairHeatmap("Pair common references", "Agent: {Y}\nAgent: {X}\nCommon references: {V:0.00%}");
			hmLinkedAgentsPairCoreferenceFactor = NewPairHeatmap("Pair coreference factor", "Agent: {Y}\nAgent: {X}\nCoreference factor: {V:0.00%}");
			paResults.SuspendLayout();
			tabMain.SuspendLayout();
			SuspendLayout();
			// 
			// paResults
			// 
			paResults.Controls.Add(tabMain);
			paResults.Controls.SetChildIndex(tabMain, 0);
			// 
			// tabMain
			// 
			tabMain.Controls.Add(tapSpeakers);
			tabMain.Controls.Add(tapLinkedAgents);
			tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			tabMain.Name = "tabMain";
			tabMain.TabIndex = 0;
			// 
			// tapSpeakers
			// 
			tapSpeakers.Name = "tapSpeakers";
			tapSpeakers.Padding = new System.Windows.Forms.Padding(3);
			tapSpeakers.Text = "Speakers";
			tapSpeakers.UseVisualStyleBackColor = true;
			laInterSpeakerCommonReferences = AddFigure(tapSpeakers, "Inter-speaker common references:", 3, 3);
			laInterSpeakerCommonReferencesDispersion = AddFigure(tapSpeakers, "Dispersion:", 3, 18);
			laInterSpeakerCoreferenceFactor = AddFigure(tapSpeakers, "Inter-speaker coreference:", 300, 3);
			laInterSpeakerCoreferenceFactorDispersion = AddFigure(tapSpeakers, "Dispersion:", 300, 18);
			flpSpeakers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			flpSpeakers.AutoScroll = true;
			flpSpeakers.Controls.Add(hmSpeakersPairCommonReferences);
			flpSpeakers.Controls.Add(hmSpeakersPairCoreferenceFactor);
			flpSpeakers.Location = new Point(0, 36);
			flpSpeakers.Name = "flpSpeakers";
			flpSpeakers.Size = new Size(780, 445);
			tapSpeakers.Controls.Add(flpSpeakers);
			// 
			// tapLinkedAgents
			// 
			tapLinkedAgents.Name = "tapLinkedAgents";
			tapLinkedAgents.Padding = new System.Windows.Forms.Padding(3);
			tapLinkedAgents.Text = "Linked Agents";
			tapLinkedAgents.UseVisualStyleBackColor = true;
			laInterAgentCommonReferences = AddFigure(tapLinkedAgents, "Inter-agent common references:", 3, 3);
			laInterAgentCommonReferencesDispersion = AddFigure(tapLinkedAgents, "Dispersion:", 3, 18);
			laInterAgentCoreferenceFactor = AddFigure(tapLinkedAgents, "Inter-agent coreference:", 300, 3);
			laInterAgentCoreferenceFactorDispersion = AddFigure(tapLinkedAgents, "Dispersion:", 300, 18);
			flpLinkedAgents.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			flpLinkedAgents.AutoScroll = true;
			flpLinkedAgents.Controls.Add(hmLinkedAgentsPairCommonReferences);
			flpLinkedAgents.Controls.Add(hmLinkedAgentsPairCoreferenceFactor);
			flpLinkedAgents.Location = new Point(0, 36);
			flpLinkedAgents.Name = "flpLinkedAgents";
			flpLinkedAgents.Size = new Size(780, 445);
			tapLinkedAgents.Controls.Add(flpLinkedAgents);
			// 
			// PageAnalyserLikeAboutness
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "PageAnalyserLikeAboutness";
			tabMain.ResumeLayout(false);
			paResults.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
			}

		#endregion
		}
	}
