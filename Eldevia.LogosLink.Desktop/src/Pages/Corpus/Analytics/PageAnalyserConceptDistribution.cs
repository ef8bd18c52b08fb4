/*
 * Runs the concept distribution analysis on the loaded corpus and shows its results on two tabs: a
 * rotated range-bar chart of where each concept is mentioned, and a table of agent and
 * argumentation role frequencies per concept. SetUp must run first, because it creates the
 * analyser in m_ana; ReloadEnvironmentInfo does nothing while that field is null. ShowData
 * rebuilds both tabs from the analyser's results each time it runs, and every kind toggle calls it
 * again. Both tabs take their concept set from GetConceptReferencesToDisplay. The agent picker
 * writes its selection into the analyser, and a selected table row drives navigation.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine.Analytics.ConceptDistribution;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	/// <summary>
	/// Analysis page that charts where each concept is mentioned across the discourse (earliest,
	/// intermediate, latest or single mention) and tabulates agent and argumentation role
	/// frequencies per concept.
	/// </summary>
	internal class PageAnalyserConceptDistribution : PageAnalyserCorpus
	{
		#region Fields

		/// <summary>
		/// Wraps imglsMain; the constructor loads ontology images into it, and ProcessDpiScaling
		/// rescales it.
		/// </summary>
		private readonly BetterImageList m_bimglsMain;
		/// <summary>
		/// Null until SetUp builds it from the corpus; the Analyser property hands this same
		/// instance to the base page.
		/// </summary>
		private ConceptDistributionAnalyser m_ana;
		/// <summary>
		/// Holds the reference context the agent picker was last built for; ReloadEnvironmentInfo
		/// compares it by reference.
		/// </summary>
		private ContextEngine.Context m_cxCurrent;

		private IContainer components;
		private TabControl tabMain;
		private TabPage tapDistributionRanges;
		private ChartControl chaMain;
		private TabPage tapArgumentationSituation;
		private BetterListView lvArgumentationSituation;
		private ColumnHeader chConceptKey;
		private ColumnHeader chConceptText;
		private ColumnHeader chAgents;
		private ColumnHeader chArgumentationRoles;
		private ToolStrip tsMain4;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tsbuShowEmpty;
		private ToolStripButton tsbuShowTypes;
		private ToolStripButton tsbuShowInstances;
		private ToolStripButton tsbuShowNonEntities;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton tsbuNav;
		private ImageList imglsMain;
		private ColumnHeader chConceptIdentifier;
		private ItemPicker itpkAgent;
		private Label laArgumentationModelCount;
		private Label label2;
		private ColumnHeader chConceptAbstraction;

		#endregion

		#region Construction and finalization

		public PageAnalyserConceptDistribution()
		{
			// Must come first, since the lines below touch column headers and the image list that
			// InitializeComponent creates.
			InitializeComponent();

			this.chConceptKey.Width = UiUtils.ColumnWidth_Key;
			this.chConceptIdentifier.Width = UiUtils.ColumnWidth_Identifier;
			this.chConceptText.Width = 120;
			this.chConceptAbstraction.Width = 150;
			this.chAgents.Width = 150;

			this.m_bimglsMain = new BetterImageList(this.imglsMain, null);
			UiUtils.LoadImageList_Ontology(this.m_bimglsMain);

			// tsMain4 is created invisible; its buttons are handed to the page toolbar here.
			this.MergeToolStrip(this.tsMain4);

			this.FocusOnShown = this.chaMain;
		}

		internal override void SetUp(LoadedCorpus lcor)
		{
			this.SetUp(lcor, "Concept Distribution Analytics", false, false);

			// The data export writes a table composed by the analyser, which does not take this
			// page's toggles. The chart export saves chaMain as currently drawn, so toggles and
			// the empty filter shape it.
			this.AddExportCommand("Concept Distribution Data", null, this.ExportConceptDistributionData, null);
			this.AddExportCommand("Concept Distribution Chart", null, this.ExportConceptDistributionChart, null);

			// Set up lvArgumentationSituation:

			this.lvArgumentationSituation.PrepareForEntities<KeyValuePair<ConceptReference, ConceptDistributionRecord>>(
				null,
				kvp => kvp.Key.IsNull ? "Default" : kvp.Key.Type.ToString(),
				null,
				kvp => kvp.Value.Points.Count == 0 ? Color.FromKnownColor(KnownColor.GrayText) : this.lvArgumentationSituation.ForeColor,
				null
				);

			// A null reference shows "(unknown)" and sorts with id 0.
			this.lvArgumentationSituation.SetColumnDetails<KeyValuePair<ConceptReference, ConceptDistributionRecord>>(
				this.chConceptKey,
				kvp => kvp.Key.IsNull ? "(unknown)" : kvp.Key.BaseConcept.Key,
				kvp => kvp.Key.BaseConcept?.Id ?? 0);

			// Rows with a null key show empty text in this column and the next two; only the key
			// column shows "(unknown)".
			this.lvArgumentationSituation.SetColumnDetails<KeyValuePair<ConceptReference, ConceptDistributionRecord>>(
				this.chConceptIdentifier,
				kvp => kvp.Key.IsNull ? "" : kvp.Key.BaseConcept.Identifier,
				null,
				ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers,
				false);

			this.lvArgumentationSituation.SetColumnDetails<KeyValuePair<ConceptReference, ConceptDistributionRecord>>(
				this.chConceptText,
				kvp => kvp.Key.IsNull ? "" : kvp.Key.BaseConcept.SimpleText);

			this.lvArgumentationSituation.SetColumnDetails<KeyValuePair<ConceptReference, ConceptDistributionRecord>>(
				this.chConceptAbstraction,
				kvp => kvp.Key.IsNull ? "" : kvp.Key.AbstractionPathText);

			// Cell text is computed per row by GetAgentsText, which leaves concepts without points
			// blank.
			this.lvArgumentationSituation.SetColumnDetails<KeyValuePair<ConceptReference, ConceptDistributionRecord>>(
				this.chAgents,
				kvp => this.GetAgentsText(kvp.Value));

			this.lvArgumentationSituation.SetColumnDetails<KeyValuePair<ConceptReference, ConceptDistributionRecord>>(
				this.chArgumentationRoles,
				kvp => this.GetArgumentationRolesText(kvp.Value),
				null,
				true,
				true);

			// Initialize analyser:

			this.m_ana = new ConceptDistributionAnalyser(this.m_lcor.Corpus);

			// Clear displayed data entities:

			this.laArgumentationModelCount.Text = string.Empty;

			// Reload environment info (Actualizes agent selector if applicable):

			this.ReloadEnvironmentInfo();
		}

		/// <summary>
		/// components owns imglsMain, which was created with it, so disposing components releases
		/// the image list too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns null before SetUp has run.
		/// </summary>
		protected override Analyser Analyser
		{
			get { return this.m_ana; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The base refresh runs first; the agent selector is then synchronised with the analyser's
		/// reference context and agent.
		/// </summary>
		protected override void ReloadEnvironmentInfo()
		{
			base.ReloadEnvironmentInfo();

			// m_ana is null until SetUp creates it, and nothing below may run before that.
			if (this.m_ana == null) return;

			// Set up the reference agents selector:

			if (this.m_ana.ReferenceContext != null && this.m_ana.ReferenceContext != this.m_cxCurrent)
			{
				// The current context is cached so the picker is rebuilt only when the reference
				// context changes. Otherwise the user's selection stays as it is.
				this.m_cxCurrent = this.m_ana.ReferenceContext;
				this.itpkAgent.SetUp(LoadedContext.FromEmbedded(this.m_ana.ReferenceContext), true, this.m_ana.ReferenceContext.Agents);
			}

			// With no reference context the picker is disabled and shows its null text, "(all
			// agents)".
			this.itpkAgent.Enabled = !(this.m_ana.ReferenceContext == null);

			// Set the selected agent:

			this.itpkAgent.SelectedItem = this.m_ana.Agent;
		}

		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			base.ProcessDpiScaling(dpisc);

			dpisc.ScaleImageList(this.m_bimglsMain);
			dpisc.ScaleListView(this.lvArgumentationSituation);
		}

		/// <summary>
		/// Agents are listed by descending Item1, with ties ordered by key, and each shows its
		/// Item2 as a percentage. A concept with no points shows an empty cell rather than a list.
		/// </summary>
		private string GetAgentsText(ConceptDistributionRecord cdr)
		{
			if (cdr.Points.Count == 0) return string.Empty;

			// For example, if agent B has Item1 5 and agent A has Item1 3, B is listed first;
			// equal counts fall back to key order. Entries are joined with " / ".
			return cdr.AgentFrequencies
				.OrderByDescending(kvp => kvp.Value.Item1)
				.ThenBy(kvp => kvp.Key)
				.Select(kvp => UiUtils.ContextElementToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true)
				+ ": " + DataConversion.DoubleToTextPercent(kvp.Value.Item2))
				.MakeList(" / ", false);
		}

		/// <summary>
		/// Uses the same ordering and format as GetAgentsText, applied to argumentation roles.
		/// </summary>
		private string GetArgumentationRolesText(ConceptDistributionRecord cdr)
		{
			if (cdr.Points.Count == 0) return string.Empty;

			// Role names come from GetFlagText, and ties are ordered by the role key itself.
			return cdr.ArgumentationRoleFrequencies
				.OrderByDescending(kvp => kvp.Value.Item1)
				.ThenBy(kvp => kvp.Key)
				.Select(kvp => ArgumentationRoleEnum.GetFlagText(kvp.Key, false)
				+ ": " + DataConversion.DoubleToTextPercent(kvp.Value.Item2))
				.MakeList(" / ", false);
		}

		/// <summary>
		/// Rebuilds the chart and the table from the current analyser results. The series are
		/// looked up by the names given in InitializeComponent, so renaming a series there breaks
		/// this lookup.
		/// </summary>
		protected internal override void ShowData()
		{
			// Show collection sizes:

			this.laArgumentationModelCount.Text = DataConversion.Int32ToTextCount(this.m_ana.ArgumentationModelCount);

			// Get options:

			bool showEmpty = this.tsbuShowEmpty.Checked;

			// Prepare series:

			Series serEarliest = this.chaMain.Series["Earliest Locution"];
			// These four names must match the Name values set on series1 to series4 in
			// InitializeComponent.
			Series serMid = this.chaMain.Series["Intermediate Locution"];
			Series serLatest = this.chaMain.Series["Latest Locution"];
			Series serSingle = this.chaMain.Series["Single Locution"];

			// ShowData runs on every toggle click, so old points are cleared first to keep them
			// from piling up.
			serEarliest.Points.Clear();
			serMid.Points.Clear();
			serLatest.Points.Clear();
			serSingle.Points.Clear();

			// Prepare axes:

			AxisY axis = ((XYDiagram)this.chaMain.Diagram).AxisY;

			// Margins are in axis units and equal the half-height of every bar. With the axis
			// fixed to 0..1, a mention at 0 spans -0.0025..0.0025 and one at 1 spans
			// 0.9975..1.0025; both stay visible instead of being cut in half.
			axis.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisUnits;
			axis.WholeRange.StartSideMargin = 0.0025;
			axis.WholeRange.EndSideMargin = 0.0025;

			// Prepare series points:

			double ptHalfWidth = 0.005;

			// This set can include ontology concepts that have no analyser result, so the lookup
			// below may return null.
			var conrs = this.GetConceptReferencesToDisplay(this.m_ana.ConceptDistributionResults.Keys);

			// conceptText is each bar's argument on the qualitative axis, so all bars for one
			// concept share a row of the rotated chart.
			foreach (var conr in conrs)
			{
				var cdr = this.m_ana.ConceptDistributionResults.GetValueOrDefault(conr);

				if (cdr == null) continue;

				// With showEmpty on, a record with no points passes this check but adds no point
				// to any series below, so it appears only in the table.
				if (!showEmpty && cdr.Points.Count == 0) continue;

				string conceptText = UiUtils.ConceptReferenceToDisplay(conr, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true);

				foreach (var pt in cdr.Points)
				{
					// Earliest and latest mentions are drawn in their own series below. Skipping
					// them here keeps a second bar from being drawn over them.
					if (pt == cdr.EarliestPoint) continue;
					if (pt == cdr.LatestPoint) continue;

					double plusExt = (pt == cdr.EarliestPoint ? ptHalfWidth : 0);
					double minusExt = (pt == cdr.LatestPoint ? ptHalfWidth : 0);
					// Each intermediate mention becomes a bar 0.005 wide centred on its location.
					// For example, 0.40 is drawn from 0.3975 to 0.4025, and the tooltip shows the
					// centre value.
					int tmpIdx = serMid.Points.Add(new SeriesPoint(conceptText,
						pt.DiscourseLocation + plusExt - 0.0025, pt.DiscourseLocation - minusExt + 0.0025));
					// ToolTipHint fills the {HINT} placeholder in each series'
					// CrosshairLabelPattern "{S} : {HINT}".
					serMid.Points[tmpIdx].ToolTipHint = DataConversion.DoubleToTextPercent(pt.DiscourseLocation);
				}

				// A record without points has no earliest or latest mention to draw, so this block
				// is skipped for it.
				if (cdr.Points.Count > 0)
				{
					// When the earliest and the latest are the same point, the concept gets one
					// bar in the single series. It does not get an overlapping pair of bars.
					if (cdr.EarliestPoint == cdr.LatestPoint)
					{
						int tmpIdx = serSingle.Points.Add(new SeriesPoint(conceptText,
							cdr.EarliestPoint.DiscourseLocation - 0.0025, cdr.EarliestPoint.DiscourseLocation + 0.0025));
						serSingle.Points[tmpIdx].ToolTipHint = DataConversion.DoubleToTextPercent(cdr.EarliestPoint.DiscourseLocation);
					}
					else
					{
						// For example, earliest 0.10 and latest 0.90 give bars from 0.0975 to
						// 0.1025 in the earliest series and from 0.8975 to 0.9025 in the latest
						// series.
						int tmpIdx = serEarliest.Points.Add(new SeriesPoint(conceptText,
							cdr.EarliestPoint.DiscourseLocation - 0.0025,
							cdr.EarliestPoint.DiscourseLocation + 0.0025));
						serEarliest.Points[tmpIdx].ToolTipHint = DataConversion.DoubleToTextPercent(cdr.EarliestPoint.DiscourseLocation);

						tmpIdx = serLatest.Points.Add(new SeriesPoint(conceptText,
							cdr.LatestPoint.DiscourseLocation - 0.0025,
							cdr.LatestPoint.DiscourseLocation + 0.0025));
						serLatest.Points[tmpIdx].ToolTipHint = DataConversion.DoubleToTextPercent(cdr.LatestPoint.DiscourseLocation);
					}
				}
			}

			// Fill main table lvArgumentationSituation:

			this.lvArgumentationSituation.BeginUpdate();
			// Clearing and refilling between BeginUpdate and EndUpdate lets the list repaint once,
			// after all rows are added.
			this.lvArgumentationSituation.ClearEntities();

			// The table uses the same concept set and the same empty filter as the chart, so both
			// tabs show the same concepts.
			var kvps = this.m_ana.ConceptDistributionResults
				.Where(kvp => conrs.Contains(kvp.Key));

			// Records from the analyser are never null here, so only the empty filter and the
			// concept set decide which rows appear.
			if (!showEmpty) kvps = kvps.Where(kvp => kvp.Value.Points.Count > 0);

			this.lvArgumentationSituation.AddEntities(kvps);

			// The key column sorts by BaseConcept Id, so the "(unknown)" row sorts with id 0.
			this.lvArgumentationSituation.SortBy(this.chConceptKey, false);
			this.lvArgumentationSituation.EndUpdate();
		}

		/// <summary>
		/// Builds the set of concepts to show from the kind toggles. A kind is hidden if any
		/// unchecked toggle excludes it; for example, Feature disappears when either types or
		/// non-entities is off. Ontology concepts that pass the toggles are added even when the
		/// analyser produced no record for them.
		/// </summary>
		private HashSet<ConceptReference> GetConceptReferencesToDisplay(IEnumerable<ConceptReference> conrs)
		{
			// The toggles are read on every call. CheckOnClick flips Checked before the Click
			// handler runs ShowData, so the new state is the one used.
			bool showTypes = this.tsbuShowTypes.Checked;
			bool showInstances = this.tsbuShowInstances.Checked;
			bool showNonEntities = this.tsbuShowNonEntities.Checked;

			// Compose result:

			var ret = new HashSet<ConceptReference>();

			foreach (var conr in conrs)
			{
				if (!showTypes)
				{
					if (conr.BaseConcept is Category) continue;
					if (conr.BaseConcept is Feature) continue;
					if (conr.BaseConcept is Association) continue;
				}

				if (!showInstances)
				{
					if (conr.BaseConcept is Atom) continue;
					if (conr.BaseConcept is Link) continue;
					if (conr.BaseConcept is Facet) continue;
				}

				if (!showNonEntities)
				{
					if (conr.BaseConcept is Feature) continue;
					if (conr.BaseConcept is Facet) continue;
					if (conr.BaseConcept is Link) continue;
					if (conr.BaseConcept is Association) continue;
				}

				ret.Add(conr);
			}

			// Second pass: concepts of the reference ontology are tested with the same toggle
			// rules. This lets concepts that have no analyser key still enter the set.
			foreach (var con in this.m_ana.ReferenceOntology.Concepts)
			{
				if (!showTypes && (con is Category || con is Feature || con is Association)) continue;
				if (!showInstances && (con is Atom || con is Facet || con is Link)) continue;
				if (!showNonEntities && (con is Feature || con is Facet || con is Association || con is Link)) continue;

				var conr = this.m_ana.ReferenceOntology.GetConceptReferenceFor(con, true);
				if (!ret.Contains(conr)) ret.Add(conr);
			}

			// The set is ordered according to the ontology ViewBy setting before it is returned;
			// callers use it for membership tests.
			return UiUtils.SortConceptReferences(ret, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy).ToHashSet();
		}

		/// <summary>
		/// Navigation is enabled or disabled from the current table selection after each base
		/// refresh.
		/// </summary>
		protected internal override void RefreshUI()
		{
			base.RefreshUI();

			ConceptReference conr = this.GetSelectedConceptReference();

			this.tsbuNav.Enabled = conr != null;
		}

		private ConceptReference GetSelectedConceptReference()
		{
			// Reads the Key of the selected row's entity; the table holds at most one selection
			// because MultiSelect is off.
			return this.lvArgumentationSituation.GetSelectedEntity<KeyValuePair<ConceptReference, ConceptDistributionRecord>>().Key;
		}

		private void ExportConceptDistributionData()
		{
			// The analyser composes the text, which is saved under the name "Concept
			// Distribution".
			string ret = this.m_ana.ComposeConceptDistributionTable();
			ServiceFacade.ExportSaveText(this.m_lcor, "Concept Distribution", ret);
		}

		private void ExportConceptDistributionChart()
		{
			ServiceFacade.ExportSaveChart(this.m_lcor, "Concept Distribution", this.chaMain);
		}

		/// <summary>
		/// All four toggle handlers only re-run ShowData, which rebuilds both the chart and the
		/// table.
		/// </summary>
		private void tsbuShowEmpty_Click(object sender, EventArgs e)
		{
			this.ShowData();
		}

		private void tsbuShowTypes_Click(object sender, EventArgs e)
		{
			this.ShowData();
		}

		private void tsbuShowInstances_Click(object sender, EventArgs e)
		{
			this.ShowData();
		}

		private void tsbuShowNonEntities_Click(object sender, EventArgs e)
		{
			this.ShowData();
		}

		private void tsbuNav_Click(object sender, EventArgs e)
		{
			var conr = this.GetSelectedConceptReference();

			// The "(unknown)" row has no base concept, so there is nothing to navigate to.
			if (conr.IsNull) return;

			// Opens the concept in the ontology that owns it, wrapped via
			// LoadedOntology.FromEmbedded.
			this.RaiseExternalNavRequested(LoadedOntology.FromEmbedded(conr.BaseConcept.Owner), conr.BaseConcept);
		}
		#endregion

		#region Event handling

		/// <summary>
		/// The picker's selection is copied into the analyser's Agent, and then the page UI is
		/// refreshed.
		/// </summary>
		private void itpkAgent_EditValueChanged(object sender, EventArgs e)
		{
			// A cleared picker gives null, which leaves the analyser without a chosen agent.
			this.m_ana.Agent = (Agent)this.itpkAgent.SelectedItem;

			this.RefreshUI();
		}

		/// <summary>
		/// Each selection change updates whether tsbuNav is enabled.
		/// </summary>
		private void lvArgumentationSituation_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.RefreshUI();
		}

		private void lvArgumentationSituation_DoubleClick(object sender, EventArgs e)
		{
			// PerformClick does nothing while tsbuNav is disabled, so a double-click follows the
			// same enable rule as the button.
			this.tsbuNav.PerformClick();
		}

		private void paResults_Resize(object sender, EventArgs e)
		{
			// tabMain sits below the count labels, so its height subtracts its Top to fill the
			// rest of the panel.
			this.tabMain.Width = this.paResults.ClientSize.Width;
			this.tabMain.Height = this.paResults.ClientSize.Height - this.tabMain.Top;
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Sets up a rotated XY diagram, so categories run vertically with the X axis reversed and
		/// discourse location runs horizontally on a Y axis fixed to 0..1 with percent labels. The
		/// four overlapped range-bar series created here carry the names ShowData looks up. Types
		/// and instances start checked, while empty and non-entity concepts start hidden. tsMain4
		/// is added hidden, and its buttons are merged into the page toolbar by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
			DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView2 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
			DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView3 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
			DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView4 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tapDistributionRanges = new System.Windows.Forms.TabPage();
			this.chaMain = new DevExpress.XtraCharts.ChartControl();
			this.tapArgumentationSituation = new System.Windows.Forms.TabPage();
			this.lvArgumentationSituation = new Eldevia.Basics.WinForms.Controls.BetterListView();
			this.chConceptKey = new System.Windows.Forms.ColumnHeader();
			this.chConceptIdentifier = new System.Windows.Forms.ColumnHeader();
			this.chConceptText = new System.Windows.Forms.ColumnHeader();
			this.chConceptAbstraction = new System.Windows.Forms.ColumnHeader();
			this.chAgents = new System.Windows.Forms.ColumnHeader();
			this.chArgumentationRoles = new System.Windows.Forms.ColumnHeader();
			this.imglsMain = new System.Windows.Forms.ImageList(this.components);
			this.tsMain4 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuShowEmpty = new System.Windows.Forms.ToolStripButton();
			this.tsbuShowTypes = new System.Windows.Forms.ToolStripButton();
			this.tsbuShowInstances = new System.Windows.Forms.ToolStripButton();
			this.tsbuShowNonEntities = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuNav = new System.Windows.Forms.ToolStripButton();
			this.itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
			this.laArgumentationModelCount = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
			this.paResults.SuspendLayout();
			this.paMainParameters.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tapDistributionRanges.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chaMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView4)).BeginInit();
			this.tapArgumentationSituation.SuspendLayout();
			this.tsMain4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// paResults
			// 
			this.paResults.Controls.Add(this.laArgumentationModelCount);
			this.paResults.Controls.Add(this.label2);
			this.paResults.Controls.Add(this.tabMain);
			this.paResults.Resize += new System.EventHandler(this.paResults_Resize);
			this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
			this.paResults.Controls.SetChildIndex(this.tabMain, 0);
			this.paResults.Controls.SetChildIndex(this.label2, 0);
			this.paResults.Controls.SetChildIndex(this.laArgumentationModelCount, 0);
			// 
			// paMainParameters
			// 
			this.paMainParameters.Controls.Add(this.itpkAgent);
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tapDistributionRanges);
			this.tabMain.Controls.Add(this.tapArgumentationSituation);
			this.tabMain.Location = new System.Drawing.Point(0, 18);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(738, 455);
			this.tabMain.TabIndex = 2;
			// 
			// tapDistributionRanges
			// 
			this.tapDistributionRanges.Controls.Add(this.chaMain);
			this.tapDistributionRanges.Location = new System.Drawing.Point(4, 24);
			this.tapDistributionRanges.Name = "tapDistributionRanges";
			this.tapDistributionRanges.Padding = new System.Windows.Forms.Padding(3);
			this.tapDistributionRanges.Size = new System.Drawing.Size(730, 427);
			this.tapDistributionRanges.TabIndex = 0;
			this.tapDistributionRanges.Text = "Distribution ranges";
			this.tapDistributionRanges.UseVisualStyleBackColor = true;
			// 
			// chaMain
			// 
			xyDiagram1.AxisX.Reverse = true;
			xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.Label.TextPattern = "{V:0%}";
			xyDiagram1.AxisY.MinorCount = 1;
			xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisY.TimeSpanScaleOptions.AutoGrid = false;
			xyDiagram1.AxisY.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
			xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
			xyDiagram1.AxisY.Title.Text = "Discourse location";
			xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.Default;
			xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.WholeRange.Auto = false;
			xyDiagram1.AxisY.WholeRange.AutoSideMargins = false;
			xyDiagram1.AxisY.WholeRange.EndSideMargin = 0D;
			xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "1";
			xyDiagram1.AxisY.WholeRange.MinValueSerializable = "0";
			xyDiagram1.AxisY.WholeRange.StartSideMargin = 0D;
			xyDiagram1.Rotated = true;
			this.chaMain.Diagram = xyDiagram1;
			this.chaMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaMain.Location = new System.Drawing.Point(3, 3);
			this.chaMain.Name = "chaMain";
			series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series1.CrosshairLabelPattern = "{S} : {HINT}";
			series1.Name = "Earliest Locution";
			series1.SeriesID = 0;
			overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb(0, 176, 80);
			series1.View = overlappedRangeBarSeriesView1;
			series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series2.CrosshairLabelPattern = "{S} : {HINT}";
			series2.Name = "Intermediate Locution";
			series2.SeriesID = 0;
			overlappedRangeBarSeriesView2.Color = System.Drawing.Color.FromArgb(146, 205, 220);
			series2.View = overlappedRangeBarSeriesView2;
			series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series3.CrosshairLabelPattern = "{S} : {HINT}";
			series3.Name = "Latest Locution";
			series3.SeriesID = 0;
			overlappedRangeBarSeriesView3.Color = System.Drawing.Color.FromArgb(192, 0, 0);
			series3.View = overlappedRangeBarSeriesView3;
			series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series4.CrosshairLabelPattern = "{S} : {HINT}";
			series4.Name = "Single Locution";
			series4.SeriesID = 0;
			overlappedRangeBarSeriesView4.Color = System.Drawing.Color.FromArgb(128, 100, 162);
			series4.View = overlappedRangeBarSeriesView4;
			this.chaMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
				series1,
				series2,
				series3,
				series4};
			this.chaMain.Size = new System.Drawing.Size(724, 421);
			this.chaMain.TabIndex = 1;
			// 
			// tapArgumentationSituation
			// 
			this.tapArgumentationSituation.Controls.Add(this.lvArgumentationSituation);
			this.tapArgumentationSituation.Location = new System.Drawing.Point(4, 24);
			this.tapArgumentationSituation.Name = "tapArgumentationSituation";
			this.tapArgumentationSituation.Padding = new System.Windows.Forms.Padding(3);
			this.tapArgumentationSituation.Size = new System.Drawing.Size(730, 427);
			this.tapArgumentationSituation.TabIndex = 1;
			this.tapArgumentationSituation.Text = "Argumentation situation";
			this.tapArgumentationSituation.UseVisualStyleBackColor = true;
			// 
			// lvArgumentationSituation
			// 
			this.lvArgumentationSituation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.chConceptKey,
				this.chConceptIdentifier,
				this.chConceptText,
				this.chConceptAbstraction,
				this.chAgents,
				this.chArgumentationRoles});
			this.lvArgumentationSituation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvArgumentationSituation.FullRowSelect = true;
			this.lvArgumentationSituation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvArgumentationSituation.LargeImageList = this.imglsMain;
			this.lvArgumentationSituation.Location = new System.Drawing.Point(3, 3);
			this.lvArgumentationSituation.MultiSelect = false;
			this.lvArgumentationSituation.Name = "lvArgumentationSituation";
			this.lvArgumentationSituation.Size = new System.Drawing.Size(724, 421);
			this.lvArgumentationSituation.SmallImageList = this.imglsMain;
			this.lvArgumentationSituation.TabIndex = 0;
			this.lvArgumentationSituation.UseCompatibleStateImageBehavior = false;
			this.lvArgumentationSituation.View = System.Windows.Forms.View.Details;
			this.lvArgumentationSituation.SelectedIndexChanged += new System.EventHandler(this.lvArgumentationSituation_SelectedIndexChanged);
			this.lvArgumentationSituation.DoubleClick += new System.EventHandler(this.lvArgumentationSituation_DoubleClick);
			// 
			// chConceptKey
			// 
			this.chConceptKey.Text = "Key";
			// 
			// chConceptIdentifier
			// 
			this.chConceptIdentifier.Text = "Identifier";
			// 
			// chConceptText
			// 
			this.chConceptText.Text = "Text";
			// 
			// chConceptAbstraction
			// 
			this.chConceptAbstraction.Text = "Abstraction";
			// 
			// chAgents
			// 
			this.chAgents.Text = "Agents";
			// 
			// chArgumentationRoles
			// 
			this.chArgumentationRoles.Text = "Argumentation roles";
			// 
			// imglsMain
			// 
			this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tsMain4
			// 
			this.tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator1,
				this.tsbuShowEmpty,
				this.tsbuShowTypes,
				this.tsbuShowInstances,
				this.tsbuShowNonEntities,
				this.toolStripSeparator2,
				this.tsbuNav});
			this.tsMain4.Location = new System.Drawing.Point(0, 288);
			this.tsMain4.Name = "tsMain4";
			this.tsMain4.Size = new System.Drawing.Size(800, 25);
			this.tsMain4.TabIndex = 17;
			this.tsMain4.Visible = false;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuShowEmpty
			// 
			this.tsbuShowEmpty.CheckOnClick = true;
			this.tsbuShowEmpty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuShowEmpty.Image = Eldevia.LogosLink.Desktop.Properties.Resources.ShowEmpty;
			this.tsbuShowEmpty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuShowEmpty.Name = "tsbuShowEmpty";
			this.tsbuShowEmpty.Size = new System.Drawing.Size(23, 22);
			this.tsbuShowEmpty.ToolTipText = "Show elements with no denotations";
			this.tsbuShowEmpty.Click += new System.EventHandler(this.tsbuShowEmpty_Click);
			// 
			// tsbuShowTypes
			// 
			this.tsbuShowTypes.Checked = true;
			this.tsbuShowTypes.CheckOnClick = true;
			this.tsbuShowTypes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbuShowTypes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuShowTypes.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Type;
			this.tsbuShowTypes.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuShowTypes.Name = "tsbuShowTypes";
			this.tsbuShowTypes.Size = new System.Drawing.Size(23, 22);
			this.tsbuShowTypes.ToolTipText = "Show types";
			this.tsbuShowTypes.Click += new System.EventHandler(this.tsbuShowTypes_Click);
			// 
			// tsbuShowInstances
			// 
			this.tsbuShowInstances.Checked = true;
			this.tsbuShowInstances.CheckOnClick = true;
			this.tsbuShowInstances.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbuShowInstances.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuShowInstances.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Instance;
			this.tsbuShowInstances.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuShowInstances.Name = "tsbuShowInstances";
			this.tsbuShowInstances.Size = new System.Drawing.Size(23, 22);
			this.tsbuShowInstances.ToolTipText = "Show instances";
			this.tsbuShowInstances.Click += new System.EventHandler(this.tsbuShowInstances_Click);
			// 
			// tsbuShowNonEntities
			// 
			this.tsbuShowNonEntities.CheckOnClick = true;
			this.tsbuShowNonEntities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuShowNonEntities.Image = Eldevia.LogosLink.Desktop.Properties.Resources.NonEntity;
			this.tsbuShowNonEntities.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuShowNonEntities.Name = "tsbuShowNonEntities";
			this.tsbuShowNonEntities.Size = new System.Drawing.Size(23, 22);
			this.tsbuShowNonEntities.ToolTipText = "Show non-entities";
			this.tsbuShowNonEntities.Click += new System.EventHandler(this.tsbuShowNonEntities_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuNav
			// 
			this.tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuNav.Image = Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
			this.tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuNav.Name = "tsbuNav";
			this.tsbuNav.Size = new System.Drawing.Size(23, 22);
			this.tsbuNav.ToolTipText = "Navigate to the selected element";
			this.tsbuNav.Click += new System.EventHandler(this.tsbuNav_Click);
			// 
			// itpkAgent
			// 
			this.itpkAgent.Location = new System.Drawing.Point(7, 2);
			this.itpkAgent.MenuManager = this.bmanMain;
			this.itpkAgent.Name = "itpkAgent";
			this.itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.itpkAgent.Properties.NullText = "(all agents)";
			this.itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
			this.itpkAgent.Size = new System.Drawing.Size(150, 20);
			this.itpkAgent.TabIndex = 0;
			this.itpkAgent.EditValueChanged += new System.EventHandler(this.itpkAgent_EditValueChanged);
			// 
			// laArgumentationModelCount
			// 
			this.laArgumentationModelCount.AutoSize = true;
			this.laArgumentationModelCount.Location = new System.Drawing.Point(171, 0);
			this.laArgumentationModelCount.Name = "laArgumentationModelCount";
			this.laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
			this.laArgumentationModelCount.TabIndex = 1;
			this.laArgumentationModelCount.Text = "(laCount)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(162, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "Argumentation model count:";
			// 
			// PageAnalyserConceptDistribution
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tsMain4);
			this.Name = "PageAnalyserConceptDistribution";
			this.Controls.SetChildIndex(this.tsMain4, 0);
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
			this.paResults.ResumeLayout(false);
			this.paResults.PerformLayout();
			this.paMainParameters.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tapDistributionRanges.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaMain)).EndInit();
			this.tapArgumentationSituation.ResumeLayout(false);
			this.tsMain4.ResumeLayout(false);
			this.tsMain4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
