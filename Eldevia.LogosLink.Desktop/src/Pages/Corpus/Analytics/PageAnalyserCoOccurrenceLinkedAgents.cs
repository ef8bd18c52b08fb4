/*
 * Shows co-occurrence results for linked agents as five heatmaps, pairing them with folders,
 * labels, topics, linked themes and other linked agents. SetUp passes the page title to the base
 * page, prepares each heatmap, registers data and chart export commands, and resizes the charts
 * for the display DPI. ShowData fills the heatmaps and the heterogeneity results from the
 * analyser, but only once it has finished successfully. The resize overrides apply the same step
 * to all five heatmaps.
 */
using DevExpress.XtraCharts;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Agent = Eldevia.LogosLink.ContextEngine.Agent;
using System;
using DevExpress.XtraCharts.Heatmap;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	internal partial class PageAnalyserCoOccurrenceLinkedAgents:  PageAnalyserCoOccurrence
	{
		/// <summary>
		/// Re-types the base page's analyser with a cast. A null base value stays null, which
		/// ShowData checks for, while an analyser of any other type would throw here.
		/// </summary>
		private new Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser)base.Analyser;
		#region Construction and set-up

		public PageAnalyserCoOccurrenceLinkedAgents()
		{
			InitializeComponent();
		}
	
		internal override void SetUp(LoadedCorpus lcor)
		{
			SetUp(lcor, "Linked Agent Co-Occurrence Analytics");

			UiUtils.SetUp(hmLinkedAgentsFolders, true);
			UiUtils.SetUp(hmLinkedAgentsLabels, true);
			UiUtils.SetUp(hmLinkedAgentsTopics, true);
			UiUtils.SetUp(hmLinkedAgentsLinkedThemes, true);
			UiUtils.SetUp(hmLinkedAgentsLinkedAgents, true);

			// Each lambda composes its table only when the command runs and reads the analyser at
			// that moment, so these commands can be registered before any analysis has run.
			AddExportCommand("Linked Agent/Folder Co-Occurrence Data", null, () => ExportCoOccurrenceData("Linked Agent-Folder", Analyser.ComposeFolderLinkedAgentCoOccurrencesTable()));
			AddExportCommand("Linked Agent/Label Co-Occurrence Data", null, () => ExportCoOccurrenceData("Linked Agent-Label", Analyser.ComposeLabelLinkedAgentCoOccurrencesTable()));
			AddExportCommand("Linked Agent/Topic Co-Occurrence Data", null, () => ExportCoOccurrenceData("Linked Agent-Topic", Analyser.ComposeTopicLinkedAgentCoOccurrencesTable()));
			AddExportCommand("Linked Agent/Linked Theme Co-Occurrence Data", null, () => ExportCoOccurrenceData("Linked Agent-Linked Theme", Analyser.ComposeLinkedThemeLinkedAgentCoOccurrencesTable()));
			AddExportCommand("Linked Agent/Linked Agent Co-Occurrence Data", null, () => ExportCoOccurrenceData("Linked Agent-Linked Agent", Analyser.ComposeLinkedAgentLinkedAgentCoOccurrencesTable()));
			AddExportCommand("Linked Agent Heterogeneity Data", null, () => ExportHeterogeneityData("Linked Agent", Analyser.ComposeLinkedAgentHeterogeneitiesTable(2)));
			AddExportSeparator();

			AddExportCommand("Linked Agent/Folder Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Linked Agent-Folder", hmLinkedAgentsFolders));
			AddExportCommand("Linked Agent/Label Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Linked Agent-Label", hmLinkedAgentsLabels));
			AddExportCommand("Linked Agent/Topic Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Linked Agent-Topic", hmLinkedAgentsTopics));
			AddExportCommand("Linked Agent/Linked Theme Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Linked Agent-Linked Theme", hmLinkedAgentsLinkedThemes));
			AddExportCommand("Linked Agent/Linked Agent Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Linked Agent-Linked Agent", hmLinkedAgentsLinkedAgents));
			AddExportCommand("Linked Agent Heterogeneity Chart", null, () => ExportHeterogeneityChart("Linked Agent"));

			// Scales the shared base chart size by the DPI factor and replaces the 200 by 200 size
			// set in the designer. For example, a base width of 200 at a factor of 1.25 gives 250.
			// SizeF.ToSize truncates any fraction, so 201 at 1.5 gives 301 rather than 302.
			DpiScaler dpisc = new DpiScaler(0, this.DeviceDpi);
			System.Drawing.Size szChart = new SizeF(PageAnalyserCoOccurrence.km_szChart.Width * System.Convert.ToSingle(dpisc.TransformScaling), PageAnalyserCoOccurrence.km_szChart.Height * System.Convert.ToSingle(dpisc.TransformScaling)).ToSize();
			hmLinkedAgentsFolders.Size = szChart;
			hmLinkedAgentsLabels.Size = szChart;
			hmLinkedAgentsTopics.Size = szChart;
			hmLinkedAgentsLinkedThemes.Size = szChart;
			hmLinkedAgentsLinkedAgents.Size = szChart;
		}
		#endregion

		#region Corpus and control data refreshment

		protected internal override void ShowData()
		{
			base.ShowData();

			// Results are read only from an analyser whose status is FinishedSuccess; otherwise
			// only the base page's refresh runs.
			if(Analyser == null || Analyser.Status != AnalyserStatus.FinishedSuccess)
				return;

			ShowResults_CoOccurrences(hmLinkedAgentsFolders, Analyser.FolderLinkedAgentCoOccurrences, true);
			ShowResults_CoOccurrences(hmLinkedAgentsLabels, Analyser.LabelLinkedAgentCoOccurrences, true);
			ShowResults_CoOccurrences(hmLinkedAgentsTopics, Analyser.TopicLinkedAgentCoOccurrences, true);
			ShowResults_CoOccurrences(hmLinkedAgentsLinkedThemes, Analyser.LinkedThemeLinkedAgentCoOccurrences, true);
			// This heatmap has linked agents on both axes, and it is the only one given false for
			// the final argument.
			ShowResults_CoOccurrences(hmLinkedAgentsLinkedAgents, Analyser.LinkedAgentLinkedAgentCoOccurrences, false);

			// Heterogeneities for folders, labels and topics are passed individually, with NaN in
			// the last position.
			ShowResults_HeterogeneitiesLinked(Analyser.LinkedAgentHeterogeneities, Analyser.FolderLinkedAgentHeterogeneity, Analyser.LabelLinkedAgentHeterogeneity, Analyser.TopicLinkedAgentHeterogeneity, double.NaN);
		}
		#endregion

		#region Chart size modification

		/// <summary>
		/// Applies the base page's enlarge step to each of the five heatmaps. A heatmap added to
		/// this page must be added here and in MakeChartsSmaller as well, or it will not resize
		/// with the others.
		/// </summary>
		protected override void MakeChartsLarger()
		{
			UiUtils.MakeLarger(hmLinkedAgentsFolders);
			UiUtils.MakeLarger(hmLinkedAgentsLabels);
			UiUtils.MakeLarger(hmLinkedAgentsTopics);
			UiUtils.MakeLarger(hmLinkedAgentsLinkedThemes);
			UiUtils.MakeLarger(hmLinkedAgentsLinkedAgents);
		}

		protected override void MakeChartsSmaller()
		{
			UiUtils.MakeSmaller(hmLinkedAgentsFolders);
			UiUtils.MakeSmaller(hmLinkedAgentsLabels);
			UiUtils.MakeSmaller(hmLinkedAgentsTopics);
			UiUtils.MakeSmaller(hmLinkedAgentsLinkedThemes);
			UiUtils.MakeSmaller(hmLinkedAgentsLinkedAgents);
		}
		#endregion
	}
}
