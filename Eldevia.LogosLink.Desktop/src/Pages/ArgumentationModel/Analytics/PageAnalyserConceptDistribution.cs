/*
 * Shows, for every concept in the argumentation model's embedded ontology, where in the discourse
 * it is used: a rotated range-bar chart of locution spans and a list of speaker, agent and
 * argumentation-role shares per concept. SetUp configures exports, list columns and the speaker
 * and agent pickers, and creates the analyser that every later call reads, so it must run before
 * ShowData, the exports or the picker handlers. ShowData rebuilds both chart and list from the
 * analyser's results, filtered by four toolbar toggles that each trigger a redraw. Picker changes
 * write the chosen speaker or agent into the analyser and then call RefreshUI.
 */
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptDistribution;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
	internal partial class PageAnalyserConceptDistribution : PageAnalyserArgumentationModel
	{
		/// <summary>
		/// Wraps the designer image list so it can be filled with ontology icons and rescaled in
		/// ProcessDpiScaling.
		/// </summary>
		private readonly BetterImageList m_bimglsMain;

		/// <summary>
		/// Null until SetUp runs.
		/// </summary>
		private ConceptDistributionAnalyser m_ana;

		public PageAnalyserConceptDistribution()
		{
			InitializeComponent();

			// The argumentation-roles column keeps its designer width.
			chConceptKey.Width = UiUtils.ColumnWidth_Key;
			chConceptIdentifier.Width = UiUtils.ColumnWidth_Identifier;
			chConceptText.Width = 120;
			chSpeakers.Width = 150;
			chAgents.Width = 150;

			m_bimglsMain = new BetterImageList(imglsMain);
			UiUtils.LoadImageList_Ontology(m_bimglsMain);

			// Moves the hidden designer tool strip's buttons into the page's shared tool strip.
			MergeToolStrip(tsMain3);

			FocusOnShown = chaMain;
		}

		internal override void SetUp(LoadedArgumentationModel larm)
		{
			// Parameter setup
			SetUp(larm, "Concept Distribution Analytics", false, false);

			// Both exports read state built by SetUp and ShowData: the analyser's table and the
			// chart as currently drawn.
			AddExportCommand("Concept Distribution Data", null, ExportConceptDistributionData);
			AddExportCommand("Concept Distribution Chart", null, ExportConceptDistributionChart);

			// Results setup
			lvArgumentationSituation.PrepareForEntities<KeyValuePair<Concept, ConceptDistributionRecord>>(null, concept => concept.Key.GetType().Name, null, kvp => kvp.Value.Points.Count == 0 ? Color.FromKnownColor(KnownColor.GrayText) : lvArgumentationSituation.ForeColor);

			// Rows are the analyser's concept-to-record pairs; concepts with no points are greyed
			// by the colour rule set just above.
			lvArgumentationSituation.SetColumnDetails<KeyValuePair<Concept, ConceptDistributionRecord>>(chConceptKey, kvp => kvp.Key.Key, kvp => kvp.Key.Id, true, false);
			lvArgumentationSituation.SetColumnDetails<KeyValuePair<Concept, ConceptDistributionRecord>>(chConceptText, kvp => kvp.Key.SimpleText, null, true, false);
			lvArgumentationSituation.SetColumnDetails<KeyValuePair<Concept, ConceptDistributionRecord>>(chConceptIdentifier, kvp => kvp.Key.Identifier, null, true, false);
			lvArgumentationSituation.SetColumnDetails<KeyValuePair<Concept, ConceptDistributionRecord>>(chSpeakers, kvp => GetSpeakersText(kvp.Value), null, true, false);
			lvArgumentationSituation.SetColumnDetails<KeyValuePair<Concept, ConceptDistributionRecord>>(chAgents, kvp => GetAgentsText(kvp.Value), null, true, false);
			lvArgumentationSituation.SetColumnDetails<KeyValuePair<Concept, ConceptDistributionRecord>>(chArgumentationRoles, kvp => GetArgumentationRolesText(kvp.Value), null, true, true);
			
			// Analyser setup
			m_ana = new ConceptDistributionAnalyser(m_larm.ArgumentationModel);

			itpkSpeaker.SetUp(m_larm, true, m_larm.ArgumentationModel.Speakers);
			// Without an embedded context there are no agents to pick, so the agent picker stays
			// disabled and the analyser keeps its own agent value.
			if (m_larm.ArgumentationModel.EmbeddedContext == null)
				itpkAgent.Enabled = false;
			else
				itpkAgent.SetUp(LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext, false), true, m_larm.ArgumentationModel.EmbeddedContext.Agents);
			// Pickers start on the analyser's current filter values.
			itpkSpeaker.SelectedItem = m_ana.Speaker;
			itpkAgent.SelectedItem = m_ana.Agent;
		}

		protected override Common.Analyser Analyser => m_ana;

		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			base.ProcessDpiScaling(dpisc);

			dpisc.ScaleImageList(m_bimglsMain);
			dpisc.ScaleListView(lvArgumentationSituation);
		}

		/// <summary>
		/// Lists each speaker as "name: presence", most frequent first and ties ordered by key,
		/// joined by " / ". Two speakers with counts 3 and 2 appear in that order. Concepts with no
		/// points get an empty cell.
		/// </summary>
		private string GetSpeakersText(ConceptDistributionRecord cdr)
		{
			if (cdr.Points.Count == 0) return string.Empty;
			else return cdr.SpeakerFrequencies.OrderByDescending(kvp => kvp.Value.Count).ThenBy(kvp => kvp.Key).Select(kvp => m_larm.ArgumentationModelElementToDisplay(kvp.Key) + ": " + DataConversion.DoubleToTextPercent(kvp.Value.Presence, 2)).MakeList(" / ");
		}
		/// <summary>
		/// Same ordering and format as GetSpeakersText, with agents shown through the default
		/// context display settings.
		/// </summary>
		private string GetAgentsText(ConceptDistributionRecord cdr)
		{
			if (cdr.Points.Count == 0) return string.Empty;
			else return cdr.AgentFrequencies.OrderByDescending(kvp => kvp.Value.Count).ThenBy(kvp => kvp.Key).Select(kvp => UiUtils.ContextElementToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true) + ": " + DataConversion.DoubleToTextPercent(kvp.Value.Presence, 2)).MakeList(" / ");
		}
		/// <summary>
		/// Same ordering and format, with roles shown as their flag text.
		/// </summary>
		private string GetArgumentationRolesText(ConceptDistributionRecord cdr)
		{
			if (cdr.Points.Count == 0) return string.Empty;
			else return cdr.ArgumentationRoleFrequencies.OrderByDescending(kvp => kvp.Value.Count).ThenBy(kvp => kvp.Key).Select(kvp => ArgumentationRoleEnum.GetFlagText(kvp.Key, true) + ": " + DataConversion.DoubleToTextPercent(kvp.Value.Presence, 2)).MakeList(" / ");
		}

		/// <summary>
		/// Clears and refills all four chart series and the list; the toggles are read once so
		/// chart and list use the same filter.
		/// </summary>
		protected internal override void ShowData()
		{
			bool showEmptyConcepts = tsbuShowEmpty.Checked;
			bool showTypes = tsbuShowTypes.Checked;
			bool showInstances = tsbuShowInstances.Checked;
			bool showNonEntities = tsbuShowNonEntities.Checked;

			// Discourse chart
			double discourseRangeMargin = 1d / m_ana.Dataset.Locutions.Count / 2d;
			// SeriesPoint axis value (Y) = center of locution column
			// Plot range is centered on each series's center of locution column to start and end at margins
			// For each range concept	Earliest Locution shows all of earliest locution column
			//								Intermediate Locution from one row over to two rows under
			//								Latest Locution shows all of latest locution column
			// For each single concept Single Locution shows all of both locutions columns
			Series seriesEL = chaMain.Series["Earliest Locution"];
			Series seriesIL = chaMain.Series["Intermediate Locution"];
			Series seriesLL = chaMain.Series["Latest Locution"];
			Series seriesSL = chaMain.Series["Single Locution"];
			// Series are cleared because points from earlier calls would otherwise remain.
			seriesEL.Points.Clear();
			seriesIL.Points.Clear();
			seriesLL.Points.Clear();
			seriesSL.Points.Clear();
			// Discourse location runs 0 to 1, and each side gets half a locution column. With 4
			// locutions the margin is 1 / 4 / 2 = 0.125.
			AxisY axisYDiscourseLocation = ((XYDiagram)chaMain.Diagram).AxisY;
			axisYDiscourseLocation.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisUnit;
			axisYDiscourseLocation.WholeRange.StartSideMargin = discourseRangeMargin;
			axisYDiscourseLocation.WholeRange.EndSideMargin = discourseRangeMargin;
			// The locution axis runs 1 to N and gets the same half column in its own units: 0.125
			// * 4 = 0.5 locution.
			SecondaryAxisY axisYLocution = ((XYDiagram)chaMain.Diagram).SecondaryAxesY[0];
			axisYLocution.WholeRange.MinValue = 1;
			axisYLocution.WholeRange.MaxValue = m_ana.Dataset.Locutions.Count;
			axisYLocution.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisUnit;
			axisYLocution.WholeRange.StartSideMargin = discourseRangeMargin * m_ana.Dataset.Locutions.Count;
			axisYLocution.WholeRange.EndSideMargin = discourseRangeMargin * m_ana.Dataset.Locutions.Count;
			// One full column width, used to push intermediate bars past the earliest and latest
			// columns.
			double discourseRangeReduction = discourseRangeMargin * 2;
			// Chart order follows the user's ontology view setting.
			foreach (Concept concept in UiUtils.SortOntologyElements(m_ana.Dataset.EmbeddedOntology.Concepts, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy).Cast<Concept>())
			{
				// Check concept type
				if (!showTypes && (concept is Category || concept is Feature || concept is Association))
					continue;
				if (!showInstances && (concept is Atom || concept is Facet || concept is Link))
					continue;
				if (!showNonEntities && (concept is Feature || concept is Facet || concept is Association || concept is Link))
					continue;

				// Indexing assumes the results hold a record for every ontology concept.
				ConceptDistributionRecord cdr = m_ana.ConceptDistributionResults[concept];
				if (!showEmptyConcepts && cdr.Points.Count == 0)
					continue;

				// Legend text
				string legendText = UiUtils.OntologyElementToDisplay(concept, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true);

				// Intermediate Locution series
				foreach ((ConceptDistributionPointRecord cdpFrom, ConceptDistributionPointRecord cdpTo) in cdr.PointRanges)
				{
					// A one-point range at the earliest or latest point is already drawn by the
					// Earliest, Latest or Single series.
					if (cdpFrom == cdpTo && (cdpFrom == cdr.EarliestPoint || cdpFrom == cdr.LatestPoint))
						continue;

					// Do not plot extremes if they are at the list end
					int rangeFromOffset = cdpFrom == cdr.EarliestPoint ? 1 : 0;
					int rangeToOffset = cdpTo == cdr.LatestPoint ? 1 : 0;
					double seriesMarginFrom = cdpFrom == cdr.EarliestPoint ? discourseRangeReduction : 0;
					double seriesMarginTo = cdpTo == cdr.LatestPoint ? discourseRangeReduction : 0;
					int displayFrom = cdpFrom.LocutionIndex + rangeFromOffset;
					int displayTo = cdpTo.LocutionIndex - rangeToOffset;
					// With earliest at 2 and latest at 3 the range gives 3 to 2, so no
					// intermediate bar is drawn.
					if (displayTo >= displayFrom)
					{
						int i = seriesIL.Points.Add(new SeriesPoint(legendText, cdpFrom.DiscourseLocation + seriesMarginFrom - discourseRangeMargin, cdpTo.DiscourseLocation - seriesMarginTo + discourseRangeMargin));
						seriesIL.Points[i].ToolTipHint = displayFrom == displayTo ? $"{displayFrom}" : $"{displayFrom} - {displayTo}";
					}
				}

				// Concepts with no points add nothing beyond any intermediate bars.
				if (cdr.Points.Count > 0)
				{
					// One distinct point is drawn once in the Single series rather than twice as
					// both earliest and latest.
					if (cdr.EarliestPoint == cdr.LatestPoint)
					{
						// Single Locution series
						int i = seriesSL.Points.Add(new SeriesPoint(legendText, cdr.EarliestPoint.DiscourseLocation - discourseRangeMargin, cdr.EarliestPoint.DiscourseLocation + discourseRangeMargin));
						seriesSL.Points[i].ToolTipHint = $"{cdr.EarliestPoint.LocutionIndex}";
					}
					else
					{
						// Earliest Locution series
						int i = seriesEL.Points.Add(new SeriesPoint(legendText, cdr.EarliestPoint.DiscourseLocation - discourseRangeMargin, cdr.EarliestPoint.DiscourseLocation + discourseRangeMargin));
						seriesEL.Points[i].ToolTipHint = $"{cdr.EarliestPoint.LocutionIndex}";
						// Latest Locution series
						i = seriesLL.Points.Add(new SeriesPoint(legendText, cdr.LatestPoint.DiscourseLocation - discourseRangeMargin, cdr.LatestPoint.DiscourseLocation + discourseRangeMargin));
						seriesLL.Points[i].ToolTipHint = $"{cdr.LatestPoint.LocutionIndex}";
					}
				}
			}

			// Results list
			lvArgumentationSituation.BeginUpdate();

			// Check concept type
			lvArgumentationSituation.ClearEntities();
			// The same filters are applied to the unsorted results dictionary for the list.
			IEnumerable<KeyValuePair<Concept, ConceptDistributionRecord>> cdrs = m_ana.ConceptDistributionResults;
			if (!showTypes)
				cdrs = cdrs.Where(kvp => !(kvp.Key is Category || kvp.Key is Feature || kvp.Key is Association));
			if (!showInstances)
				cdrs = cdrs.Where(kvp => !(kvp.Key is Atom || kvp.Key is Facet || kvp.Key is Link));
			if (!showNonEntities)
				cdrs = cdrs.Where(kvp => !(kvp.Key is Feature || kvp.Key is Facet || kvp.Key is Association || kvp.Key is Link));

			// Empty concepts
			if (!showEmptyConcepts)
				cdrs = cdrs.Where(kvp => kvp.Value.Points.Count > 0);

			lvArgumentationSituation.AddEntities(cdrs);

			lvArgumentationSituation.EndUpdate();
		}
		/// <summary>
		/// Navigation is enabled only while a list row is selected.
		/// </summary>
		protected internal override void RefreshUI()
		{
			base.RefreshUI();

			Concept selectedConcept = GetSelectedConcept();
			tsbuNav.Enabled = selectedConcept != null;
		}
		/// <summary>
		/// RefreshUI treats a null Key as no selection.
		/// </summary>
		private Concept GetSelectedConcept() => lvArgumentationSituation.GetSelectedEntity<KeyValuePair<Concept, ConceptDistributionRecord>>().Key;
		private void ExportConceptDistributionData()
		{
			// Exports the analyser's own table, not the filtered list contents.
			string table = m_ana.ComposeConceptDistributionTable(2);

			ServiceFacade.ExportSaveText(m_larm, "Concept Distribution", table);
		}
		private void ExportConceptDistributionChart()
		{
			ServiceFacade.ExportSaveChart(m_larm, "Concept Distribution", chaMain);
		}

		/// <summary>
		/// Each toggle only needs a redraw, since ShowData reads the button states directly.
		/// </summary>
		private void tsbuShowEmpty_Click(object sender, EventArgs e)
		{
			ShowData();
		}
		private void tsbuShowTypes_Click(object sender, EventArgs e)
		{
			ShowData();
		}
		private void tsbuShowInstances_Click(object sender, EventArgs e)
		{
			ShowData();
		}
		private void tsbuShowNonEntities_Click(object sender, EventArgs e)
		{
			ShowData();
		}
		/// <summary>
		/// Uses the concept's owning ontology as the navigation target.
		/// </summary>
		private void tsbuNav_Click(object sender, EventArgs e)
		{
			Concept concept = GetSelectedConcept();
			RaiseExternalNavRequested(LoadedOntology.FromEmbedded(concept.Owner, false), concept);
		}

		/// <summary>
		/// Changes the analyser's speaker filter; the UI is refreshed, but the chart and list are
		/// not redrawn here.
		/// </summary>
		private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
		{
			m_ana.Speaker = (Speaker)itpkSpeaker.SelectedItem;
			RefreshUI();
		}
		/// <summary>
		/// Like the speaker handler, but for the agent filter.
		/// </summary>
		private void itpkAgent_EditValueChanged(object sender, EventArgs e)
		{
			m_ana.Agent = (Agent)itpkAgent.SelectedItem;
			RefreshUI();
		}

		/// <summary>
		/// Keeps the navigation button in step with the selection.
		/// </summary>
		private void lvArgumentationSituation_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshUI();
		}
		/// <summary>
		/// Double-click goes through the navigation button's click handler.
		/// </summary>
		private void lvArgumentationSituation_DoubleClick(object sender, EventArgs e)
		{
			tsbuNav.PerformClick();
		}
	}
}
