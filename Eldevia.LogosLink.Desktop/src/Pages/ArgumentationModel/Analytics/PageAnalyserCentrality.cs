/*
 * Builds the centrality analytics page for an argumentation model: one list of propositions with
 * twelve relation-count columns and twelve relative columns, plus two trees for linked themes and
 * linked positions. The constructor sets column widths and loads the image list, and SetUp then
 * wires the base page, the export commands and each column's text and sort value, and creates the
 * CentralityAnalyser. The speaker and agent pickers write their filters into that analyser, while
 * ShowData rebuilds all three views from its results. Every tab's selection funnels through
 * GetSelectedElement, which both enables the navigate button and picks the navigation target.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Centrality;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.Infrastructure;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics;

/// <summary>
/// Analysis page that lists per-proposition relation counts and relative centralities, and shows
/// linked themes and positions as trees with their overall centrality. Results can be filtered by
/// speaker and agent.
/// </summary>
internal class PageAnalyserCentrality: PageAnalyserArgumentationModel
	{

	#region Private Attributes

	/// <summary>
	/// Wraps the designer's imglsMain, so loading and DPI scaling go through this wrapper while the
	/// trees still look images up on imglsMain by key.
	/// </summary>
	private readonly BetterImageList m_bimglsMain;
	/// <summary>
	/// Null until SetUp runs. ShowData, the exports and the picker handlers all dereference it, so
	/// they depend on SetUp having been called first.
	/// </summary>
	private CentralityAnalyser m_ana;

	#endregion

	#region Construction and Destruction

	/// <summary>
	/// Widths are set in code rather than in the designer, except the content column, which keeps
	/// the designer's 210.
	/// </summary>
	public PageAnalyserCentrality()
		{
		InitializeComponent();
		//
		chPropositionKey.Width = UiUtils.ColumnWidth_Key;
		// Count columns get 75 and relative columns 90, because the relative columns hold wider
		// percentage text.
		chPropositionSpeaker.Width= 120;
		//
		chInInferenceCount.Width = 75;
		chOutInferenceCount.Width = 75;
		chInConflictCount.Width= 75;
		chOutConflictCount.Width = 75;
		chInRephraseCount.Width = 75;
		chOutRephraseCount.Width = 75;
		chAllInferenceCount.Width = 75;
		chAllConflictCount.Width = 75;
		chAllRephraseCount.Width = 75;
		chInAllCount.Width= 75;
		chOutAllCount.Width = 75;
		chOverallCount.Width = 75;
		//
		chInInferenceRelative.Width = 90;
		chOutInferenceRelative.Width = 90;
		chInConflictRelative.Width = 90;
		chOutConflictRelative.Width = 90;
		chInRephraseRelative.Width = 90;
		chOutRephraseRelative.Width = 90;
		chAllInferenceRelative.Width = 90;
		chAllConflictRelative.Width = 90;
		chAllRephraseRelative.Width = 90;
		chInAllRelative.Width= 90;
		chOutAllRelative.Width = 90;
		chOverallRelative.Width = 90;
		//
		m_bimglsMain= new BetterImageList(imglsMain);
		//
		UiUtils.LoadImageList_Context(m_bimglsMain);
		// Both sets load into the same list, whose keys include element type names.
		// AppendContextElementKindNode looks those keys up with IndexOfKey.
		UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
		// tsMain3 is hidden in the designer; its items appear through this merge.
		MergeToolStrip(tsMain3);
		// This list takes focus when the page is shown, since it is on the first tab.
		FocusOnShown= lvPropositions;
		}

	#endregion

	#region Action methods

	/// <summary>
	/// The base SetUp call must come first, because the code after it reads m_larm rather than the
	/// larm parameter.
	/// </summary>
	internal override void SetUp(LoadedArgumentationModel larm)
		{
		SetUp(larm,"Centrality Analytics",false,false);
		// Export commands
		AddExportCommand("Proposition Centrality Data",null,ExportPropositionCentralityData);
		// Each command pairs a menu caption with a method that composes a table from the analyser
		// and hands it to ExportSaveText.
		AddExportCommand("Theme Centrality Data",null,ExportThemeCentralityData);
		AddExportCommand("Position Centrality Data",null,ExportPositionCentralityData);
		// Configures list of propositions
		lvPropositions.PrepareForEntities<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		null,
		kvp=> "Proposition",
		null,
		null,
		null
		);
		// The second lambda is the sort value, so the key column shows Key but orders rows by Id.
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chPropositionKey,
		kvp=> kvp.Key.Key,
		kvp=> kvp.Key.Id,
		true,
		false
		);
		// No sort value is given, so this column has no separate sort key of its own.
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chPropositionContent,
		kvp=> kvp.Key.Content,
		null,
		true,
		true
		);
		// The lambda reads the Anonymise option each time a cell is produced, not once at set-up,
		// so the current setting applies whenever rows are rebuilt.
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chPropositionSpeaker,
		kvp=> UiUtils.SpeakerToDisplay(kvp.Key.Speaker,larm.ArgumentationModelWindow.Options.Anonymise),
		null,
		true,
		false
		);
		//
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chInInferenceCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.IncomingInferenceCount),
		kvp=> kvp.Value.IncomingInferenceCount,
		true,
		false
		);
		// Count columns show formatted text but sort on the raw integer. For example, 10 ranks
		// above 9 here, where comparing the text would put "10" before "9".
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOutInferenceCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.OutgoingInferenceCount),
		kvp=> kvp.Value.OutgoingInferenceCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chInConflictCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.IncomingConflictCount),
		kvp=> kvp.Value.IncomingConflictCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOutConflictCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.OutgoingConflictCount),
		kvp=> kvp.Value.OutgoingConflictCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chInRephraseCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.IncomingRephraseCount),
		kvp=> kvp.Value.IncomingRephraseCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOutRephraseCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.OutgoingRephraseCount),
		kvp=> kvp.Value.OutgoingRephraseCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chAllInferenceCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.InferenceCount),
		kvp=> kvp.Value.InferenceCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chAllConflictCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.ConflictCount),
		kvp=> kvp.Value.ConflictCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chAllRephraseCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.RephraseCount),
		kvp=> kvp.Value.RephraseCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chInAllCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.IncomingRelationCount),
		kvp=> kvp.Value.IncomingRelationCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOutAllCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.OutgoingRelationCount),
		kvp=> kvp.Value.OutgoingRelationCount,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOverallCount,
		kvp=> DataConversion.Int32ToTextCount(kvp.Value.TotalRelationCount),
		kvp=> kvp.Value.TotalRelationCount,
		true,
		false
		);
		//
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chInInferenceRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.IncomingInferenceCentrality,2),
		kvp=> kvp.Value.IncomingInferenceCentrality,
		true,
		false
		);
		// Relative columns show the value as a two-decimal percentage but sort on the underlying
		// double, so two values that look equal on screen keep their true order.
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOutInferenceRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.OutgoingInferenceCentrality,2),
		kvp=> kvp.Value.OutgoingInferenceCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chInConflictRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.IncomingConflictCentrality,2),
		kvp=> kvp.Value.IncomingConflictCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOutConflictRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.OutgoingConflictCentrality,2),
		kvp=> kvp.Value.OutgoingConflictCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chInRephraseRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.IncomingRephraseCentrality,2),
		kvp=> kvp.Value.IncomingRephraseCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOutRephraseRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.OutgoingRephraseCentrality,2),
		kvp=> kvp.Value.OutgoingRephraseCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chAllInferenceRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.InferenceCentrality,2),
		kvp=> kvp.Value.InferenceCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chAllConflictRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.ConflictCentrality,2),
		kvp=> kvp.Value.ConflictCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chAllRephraseRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.RephraseCentrality,2),
		kvp=> kvp.Value.RephraseCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chInAllRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.IncomingRelationCentrality,2),
		kvp=> kvp.Value.IncomingRelationCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOutAllRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.OutgoingRelationCentrality,2),
		kvp=> kvp.Value.OutgoingRelationCentrality,
		true,
		false
		);
		lvPropositions.SetColumnDetails<KeyValuePair<Proposition,PropositionCentralityRecord>>
		(
		chOverallRelative,
		kvp=> DataConversion.DoubleToTextPercent(kvp.Value.OverallCentrality,2),
		kvp=> kvp.Value.OverallCentrality,
		true,
		false
		);
		//
		m_ana= new CentralityAnalyser(m_larm.ArgumentationModel);
		// The model's speakers become the picker's items. The analyser has already been created,
		// so any change event raised from here finds m_ana set.
		itpkSpeaker.SetUp(m_larm,true,m_larm.ArgumentationModel.Speakers);
		// Without an embedded context there are no agents to offer, so the picker is disabled and
		// left without SetUp. Its SelectedItem is still assigned below.
		if (m_larm.ArgumentationModel.EmbeddedContext==null)
			itpkAgent.Enabled= false;
		else
			itpkAgent.SetUp(LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext,false),true,m_larm.ArgumentationModel.EmbeddedContext.Agents);
		// The pickers start from the analyser's current filters so that they show what the
		// analyser will apply.
		itpkSpeaker.SelectedItem= m_ana.Speaker;
		// Assigned even when the picker is disabled, so its displayed value still reflects the
		// analyser's agent filter.
		itpkAgent.SelectedItem= m_ana.Agent;
		}

	/// <summary>
	/// Exposes the analyser under its concrete type, so members specific to centrality are
	/// reachable without a cast.
	/// </summary>
	protected override Analyser Analyser => m_ana;

	/// <summary>
	/// Rebuilds all three views from the analyser's current results. Each view is cleared first, so
	/// calling this again replaces rather than appends.
	/// </summary>
	internal protected override void ShowData()
		{
		//
		lvPropositions.BeginUpdate();
		// Clearing before adding lets repeated calls replace the rows rather than duplicate them.
		lvPropositions.ClearEntities();
		// The dictionary pairs themselves are the entities, which is why every column lambda reads
		// kvp.Key or kvp.Value.
		lvPropositions.AddEntities<KeyValuePair<Proposition,PropositionCentralityRecord>>(m_ana.PropositionCentralities);
		// Rows are ordered by overall relative centrality.
		lvPropositions.SortBy(chOverallRelative,true);
		// BeginUpdate and EndUpdate bracket the clear, add and sort, so the list repaints once.
		lvPropositions.EndUpdate();
		//
		tlThemes.BeginUpdate();
		tlThemes.ClearNodes();
		// Without an embedded context, both trees stay empty after clearing.
		if (m_ana.Dataset.EmbeddedContext!=null)
			{
			// Themes are added in DependencySortKey order so that a parent's node already exists
			// when its children look it up. If the parent isn't linked, or the theme has no
			// parent, FirstOrDefault yields null and the node is appended with no parent.
			foreach (KeyValuePair<Theme,ContextCentralityRecord> kvp in m_ana.LinkedThemeCentralities
				.OrderBy(kvp=> kvp.Key.DependencySortKey)
				)
				{
				//
				Theme thParent= kvp.Key.ParentTheme;
				// FindNodes scans the whole tree for every theme, comparing each node's Tag
				// against the parent theme.
				TreeListNode tlnoParent= tlThemes.FindNodes
					(
					tlno=> tlno.Tag is Theme th && (Item)th==(Item)thParent
					).FirstOrDefault();
				// The record overload puts the theme's OverallCentrality in the second column.
				AppendContextElementKindNode(tlThemes,kvp.Key,kvp.Value,tlnoParent);
				}
			// Expansion and best fit run after all nodes exist, so the column widths account for
			// the deepest rows.
			tlThemes.ExpandAll();
			tlThemes.BestFitColumns();
			}
		// EndUpdate runs even when the context is null, which keeps it paired with the BeginUpdate
		// above.
		tlThemes.EndUpdate();
		//
		tlPositions.BeginUpdate();
		tlPositions.ClearNodes();
		if (m_ana.Dataset.EmbeddedContext!=null)
			{
			// This tree holds every theme of the embedded context, linked or not, so that each
			// position can sit under its owner theme. Only positions get a centrality value.
			foreach (Theme th in m_ana.Dataset.EmbeddedContext.Themes
				.OrderBy(th=> th.DependencySortKey)
				)
				{
				// Since every context theme is added, in dependency order, a parent is always
				// found unless the theme is a root. For example, with root theme A and its child
				// B, A is appended with a null parent and B then finds A's node.
				TreeListNode tlnoParent= tlPositions.FindNodes
					(
					tlno=> tlno.Tag is Theme th2 && (Item)th2==(Item)th.ParentTheme
					).FirstOrDefault(); // Find the parent node
				// The overload without a record leaves the centrality cell null, so theme rows
				// show no value here.
				TreeListNode tlnoTheme= AppendContextElementKindNode(tlPositions,th,tlnoParent);
				// Every theme scans the full position set, so the cost grows as themes ×
				// positions.
				foreach (KeyValuePair<Position,ContextCentralityRecord> kvp in m_ana.LinkedPositionCentralities
					.Where(kvp=> (Item)kvp.Key.OwnerTheme==(Item)th)
					)
					{
					// Positions go under the node just created for their owner theme, so a theme
					// with no linked positions stays a leaf.
					AppendContextElementKindNode(tlPositions,kvp.Key,kvp.Value,tlnoTheme);
					}
				}
			tlPositions.ExpandAll();
			tlPositions.BestFitColumns();
			}
		tlPositions.EndUpdate();
		}

	/// <summary>
	/// Appends a tree node that carries the element in Tag, which the selection getters read back.
	/// </summary>
	private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, TreeListNode tlnoParent)
		{
		// The object array fills the tree's two columns in order: display text, then a null
		// centrality.
		TreeListNode tlno= tl.AppendNode(new object[]{UiUtils.ContextElementToDisplay(cxe,ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,false),null},tlnoParent);
		// GetSelectedTheme and GetSelectedPositionOrTheme cast this Tag back, so it must stay the
		// element itself.
		tlno.Tag= cxe;
		// IndexOfKey returns -1 when no image is registered under the element's type name.
		tlno.StateImageIndex= imglsMain.Images.IndexOfKey(cxe.GetType().Name);
		return tlno;
		}

	/// <summary>
	/// The cell values must match the designer column order: text first, then the OverallCentrality
	/// that the column formats as P2.
	/// </summary>
	private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, ContextCentralityRecord cxcr, TreeListNode tlnoParent)
		{
		// The raw fraction is stored, and the designer's P2 column format renders it as a
		// two-decimal percentage.
		TreeListNode tlno= tl.AppendNode(new object[]{UiUtils.ContextElementToDisplay(cxe,ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,false),cxcr.OverallCentrality},tlnoParent);
		tlno.Tag= cxe;
		tlno.StateImageIndex= imglsMain.Images.IndexOfKey(cxe.GetType().Name);
		return tlno;
		}

	/// <summary>
	/// Called from every selection, tab and picker handler, so the navigate button tracks whatever
	/// is selected on the visible tab.
	/// </summary>
	internal protected override void RefreshUI()
		{
		base.RefreshUI();
		// GetSelectedElement throws for any tab name it does not know, so this call throws too
		// unless the visible tab is one of the three.
		Element selectedElement= GetSelectedElement();
		// Navigation is offered only while the current tab has a selection.
		tsbuNav.Enabled= selectedElement!=null;
		}

	/// <summary>
	/// Only the image list and the proposition list are scaled here. The trees use imglsMain
	/// through the wrapper that was just scaled.
	/// </summary>
	internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
		base.ProcessDpiScaling(dpisc);
		dpisc.ScaleImageList(m_bimglsMain);
		dpisc.ScaleListView(lvPropositions);
		}

	/// <summary>
	/// Callers test the returned proposition for null before using it.
	/// </summary>
	private Proposition GetSelectedProposition() => lvPropositions.GetSelectedEntity<KeyValuePair<Proposition,PropositionCentralityRecord>>().Key;

	/// <summary>
	/// Yields null when nothing is selected or when the node's Tag is not a Theme.
	/// </summary>
	private Theme GetSelectedTheme() => tlThemes.Selection.FirstOrDefault()?.Tag as Theme;

	/// <summary>
	/// The positions tree holds both theme and position nodes, so either can come back, typed as
	/// ContextElement.
	/// </summary>
	private ContextElement GetSelectedPositionOrTheme() => tlPositions.Selection.FirstOrDefault()?.Tag as ContextElement;

	/// <summary>
	/// The keys are the designer Name values of the tab pages. Renaming a page, adding a tab, or
	/// having no selected tab lands in the throwing branch.
	/// </summary>
	private Element GetSelectedElement() => tabMain.SelectedTab?.Name switch
		{
		"tapPropositions" => GetSelectedProposition(),
		"tapThemes" => GetSelectedTheme(),
		"tapPositions" => GetSelectedPositionOrTheme(),
		_ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: "+ tabMain.SelectedTab?.Name)
		};

	private void ExportPropositionCentralityData()
		{
		// The same 2 is passed here as to DoubleToTextPercent for the on-screen relative columns.
		// Change both together to keep the export and the display alike.
		string tsvText= m_ana.ComposePropositionCentralitiesTable(2);
		// The caption passed here labels the exported text, while the table itself is composed by
		// the analyser.
		ServiceFacade.ExportSaveText(m_larm,"Proposition Centrality",tsvText);
		}

	private void ExportThemeCentralityData()
		{
		// Passes 2, as the proposition export does, so all three exports format to the same number
		// of decimals.
		string tsvText= m_ana.ComposeLinkedThemeCentralitiesTable(2);
		ServiceFacade.ExportSaveText(m_larm,"Theme Centrality",tsvText);
		}

	private void ExportPositionCentralityData()
		{
		string tsvText= m_ana.ComposeLinkedPositionCentralitiesTable(2);
		ServiceFacade.ExportSaveText(m_larm,"Position Centrality",tsvText);
		}

	#endregion

	#region Event Handlers

	/// <summary>
	/// An explicit cast rather than as, so a non-Speaker value throws instead of silently clearing
	/// the filter.
	/// </summary>
	private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
		{
		// A null item means no speaker filter, which the picker shows as "(all speakers)".
		m_ana.Speaker= (Speaker?) itpkSpeaker.SelectedItem;
		// Only the UI state is refreshed here; the views are not rebuilt in this handler.
		RefreshUI();
		}

	private void itpkAgent_EditValueChanged(object sender, EventArgs e)
		{
		// A null item means no agent filter, shown as "(all agents)".
		m_ana.Agent= (Agent?) itpkAgent.SelectedItem;
		// Same pattern as the speaker handler: store the filter, then update the button state.
		RefreshUI();
		}

	private void tsbuNav_Click(object sender, EventArgs e)
		{
		//
		Element selectedElement= GetSelectedElement();
		// Propositions are opened inside this model. Themes and positions are opened through a
		// LoadedContext built from their owner.
		bool isInternal= selectedElement is Proposition;
		// A proposition stays within this model and is raised with this page's Panel.
		if (isInternal)
			{
			Proposition prop= (Proposition)selectedElement;
			RaiseNavRequested(prop,Panel);
			}
		else
			{
			// Returns when nothing is selected on the current tab.
			if (selectedElement is not ContextElement cxe)
				return;
			// Builds a LoadedContext around the element's owning context, so navigation targets
			// that context, not this model.
			LoadedContext lc= LoadedContext.FromEmbedded(cxe.Owner,false);
			RaiseExternalNavRequested(lc,cxe);
			}
		}

	/// <summary>
	/// Switching tabs changes which view GetSelectedElement reads, so the button state has to be
	/// recomputed.
	/// </summary>
	private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{
		RefreshUI();
		}

	/// <summary>
	/// Double-clicking anywhere in the list also fires this, and with no row selected the navigate
	/// handler does nothing.
	/// </summary>
	private void lvPropositions_DoubleClick(object sender, EventArgs e)
		{
		// Double-click goes through the toolbar button, so both share one navigation path.
		tsbuNav.PerformClick();
		}

	private void lvPropositions_SelectedIndexChanged(object sender, EventArgs e)
		{
		// Read again here rather than passed by the event, because SelectedIndexChanged carries no
		// item.
		Proposition prop= GetSelectedProposition();
		// Other views are synced only when a proposition is actually selected.
		if (prop!=null) RaiseSyncRequested(prop);
		RefreshUI();
		}

	/// <summary>
	/// The trees disable expand-on-double-click in the designer, so a double-click only navigates.
	/// </summary>
	private void tlThemes_DoubleClick(object sender, EventArgs e)
		{
		tsbuNav.PerformClick();
		}

	/// <summary>
	/// Tree selection changes affect only the navigate button, with no sync request as the
	/// proposition list raises.
	/// </summary>
	private void tlThemes_SelectionChanged(object sender, EventArgs e)
		{
		RefreshUI();
		}

	private void tlPositions_DoubleClick(object sender, EventArgs e)
		{
		tsbuNav.PerformClick();
		}

	/// <summary>
	/// Same as for themes: selection changes only update the button state.
	/// </summary>
	private void tlPositions_SelectionChanged(object sender, EventArgs e)
		{
		RefreshUI();
		}

	#endregion

	#region Windows Form Designer generated code

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
		{
		// Disposes only the components container, which owns imglsMain. Controls are disposed
		// through the base call.
		if (disposing && (components!=null))
			{
			components.Dispose();
			}
		base.Dispose(disposing);
		}

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			lvPropositions = new Basics.WinForms.Controls.BetterListView();
			chPropositionKey = new ColumnHeader();
			chPropositionContent = new ColumnHeader();
			chPropositionSpeaker = new ColumnHeader();
			chInInferenceCount = new ColumnHeader();
			chInInferenceRelative = new ColumnHeader();
			chOutInferenceCount = new ColumnHeader();
			chOutInferenceRelative = new ColumnHeader();
			chInConflictCount = new ColumnHeader();
			chInConflictRelative = new ColumnHeader();
			chOutConflictCount = new ColumnHeader();
			chOutConflictRelative = new ColumnHeader();
			chInRephraseCount = new ColumnHeader();
			chInRephraseRelative = new ColumnHeader();
			chOutRephraseCount = new ColumnHeader();
			chOutRephraseRelative = new ColumnHeader();
			chAllInferenceCount = new ColumnHeader();
			chAllInferenceRelative = new ColumnHeader();
			chAllConflictCount = new ColumnHeader();
			chAllConflictRelative = new ColumnHeader();
			chAllRephraseCount = new ColumnHeader();
			chAllRephraseRelative = new ColumnHeader();
			chInAllCount = new ColumnHeader();
			chInAllRelative = new ColumnHeader();
			chOutAllCount = new ColumnHeader();
			chOutAllRelative = new ColumnHeader();
			chOverallCount = new ColumnHeader();
			chOverallRelative = new ColumnHeader();
			imglsMain = new ImageList(components);
			tabMain = new TabControl();
			tapPropositions = new TabPage();
			tapThemes = new TabPage();
			tlThemes = new DevExpress.XtraTreeList.TreeList();
			tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcThemeCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tapPositions = new TabPage();
			tlPositions = new DevExpress.XtraTreeList.TreeList();
			tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcPositionCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tsMain3 = new ToolStrip();
			toolStripSeparator1 = new ToolStripSeparator();
			tsbuNav = new ToolStripButton();
			itpkSpeaker = new ItemPicker();
			itpkAgent = new ItemPicker();
			((ISupportInitialize)pupSecondaryParameters).BeginInit();
			paResults.SuspendLayout();
			paMainParameters.SuspendLayout();
			tabMain.SuspendLayout();
			tapPropositions.SuspendLayout();
			tapThemes.SuspendLayout();
			((ISupportInitialize)tlThemes).BeginInit();
			tapPositions.SuspendLayout();
			((ISupportInitialize)tlPositions).BeginInit();
			tsMain3.SuspendLayout();
			((ISupportInitialize)itpkSpeaker.Properties).BeginInit();
			((ISupportInitialize)itpkAgent.Properties).BeginInit();
			SuspendLayout();
			// 
			// paResults
			// 
			paResults.Controls.Add(tabMain);
			paResults.Controls.SetChildIndex(tabMain, 0);
			paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
			// 
			// paMainParameters
			// 
			paMainParameters.Controls.Add(itpkAgent);
			paMainParameters.Controls.Add(itpkSpeaker);
			// 
			// lvPropositions
			// 
			lvPropositions.Columns.AddRange(new ColumnHeader[] { chPropositionKey, chPropositionContent, chPropositionSpeaker, chInInferenceCount, chInInferenceRelative, chOutInferenceCount, chOutInferenceRelative, chInConflictCount, chInConflictRelative, chOutConflictCount, chOutConflictRelative, chInRephraseCount, chInRephraseRelative, chOutRephraseCount, chOutRephraseRelative, chAllInferenceCount, chAllInferenceRelative, chAllConflictCount, chAllConflictRelative, chAllRephraseCount, chAllRephraseRelative, chInAllCount, chInAllRelative, chOutAllCount, chOutAllRelative, chOverallCount, chOverallRelative });
			lvPropositions.Dock = DockStyle.Fill;
			lvPropositions.FullRowSelect = true;
			lvPropositions.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			lvPropositions.LargeImageList = imglsMain;
			lvPropositions.Location = new Point(3, 3);
			lvPropositions.MultiSelect = false;
			lvPropositions.Name = "lvPropositions";
			lvPropositions.Size = new Size(780, 481);
			lvPropositions.SmallImageList = imglsMain;
			lvPropositions.TabIndex = 0;
			lvPropositions.UseCompatibleStateImageBehavior = false;
			lvPropositions.View = View.Details;
			lvPropositions.SelectedIndexChanged += lvPropositions_SelectedIndexChanged;
			lvPropositions.DoubleClick += lvPropositions_DoubleClick;
			// 
			// chPropositionKey
			// 
			chPropositionKey.Text = "Key";
			// 
			// chPropositionContent
			// 
			chPropositionContent.Text = "Content";
			chPropositionContent.Width = 210;
			// 
			// chPropositionSpeaker
			// 
			chPropositionSpeaker.Text = "Speaker";
			// 
			// chInInferenceCount
			// 
			chInInferenceCount.Text = "In Inferences";
			chInInferenceCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chInInferenceRelative
			// 
			chInInferenceRelative.Text = "Relative";
			chInInferenceRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chOutInferenceCount
			// 
			chOutInferenceCount.Text = "Out Inferences";
			chOutInferenceCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chOutInferenceRelative
			// 
			chOutInferenceRelative.Text = "Relative";
			chOutInferenceRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chInConflictCount
			// 
			chInConflictCount.Text = "In Conflicts";
			chInConflictCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chInConflictRelative
			// 
			chInConflictRelative.Text = "Relative";
			chInConflictRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chOutConflictCount
			// 
			chOutConflictCount.Text = "Out Conflicts";
			chOutConflictCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chOutConflictRelative
			// 
			chOutConflictRelative.Text = "Relative";
			chOutConflictRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chInRephraseCount
			// 
			chInRephraseCount.Text = "In Rephrases";
			chInRephraseCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chInRephraseRelative
			// 
			chInRephraseRelative.Text = "Relative";
			chInRephraseRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chOutRephraseCount
			// 
			chOutRephraseCount.Text = "Out Rephrases";
			chOutRephraseCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chOutRephraseRelative
			// 
			chOutRephraseRelative.Text = "Relative";
			chOutRephraseRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chAllInferenceCount
			// 
			chAllInferenceCount.Text = "All Inferences";
			chAllInferenceCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chAllInferenceRelative
			// 
			chAllInferenceRelative.Text = "Relative";
			chAllInferenceRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chAllConflictCount
			// 
			chAllConflictCount.Text = "All Conficts";
			chAllConflictCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chAllConflictRelative
			// 
			chAllConflictRelative.Text = "Relative";
			chAllConflictRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chAllRephraseCount
			// 
			chAllRephraseCount.Text = "All Rephrases";
			chAllRephraseCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chAllRephraseRelative
			// 
			chAllRephraseRelative.Text = "Relative";
			chAllRephraseRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chInAllCount
			// 
			chInAllCount.Text = "In All";
			chInAllCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chInAllRelative
			// 
			chInAllRelative.Text = "Relative";
			chInAllRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chOutAllCount
			// 
			chOutAllCount.Text = "Out All";
			chOutAllCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chOutAllRelative
			// 
			chOutAllRelative.Text = "Relative";
			chOutAllRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// chOverallCount
			// 
			chOverallCount.Text = "Overall";
			chOverallCount.TextAlign = HorizontalAlignment.Right;
			// 
			// chOverallRelative
			// 
			chOverallRelative.Text = "Relative";
			chOverallRelative.TextAlign = HorizontalAlignment.Right;
			// 
			// imglsMain
			// 
			imglsMain.ColorDepth = ColorDepth.Depth32Bit;
			imglsMain.ImageSize = new Size(16, 16);
			imglsMain.TransparentColor = Color.Transparent;
			// 
			// tabMain
			// 
			tabMain.Controls.Add(tapPropositions);
			tabMain.Controls.Add(tapThemes);
			tabMain.Controls.Add(tapPositions);
			tabMain.Dock = DockStyle.Fill;
			tabMain.Location = new Point(0, 0);
			tabMain.Name = "tabMain";
			tabMain.SelectedIndex = 0;
			tabMain.Size = new Size(794, 515);
			tabMain.TabIndex = 0;
			tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
			// 
			// tapPropositions
			// 
			tapPropositions.Controls.Add(lvPropositions);
			tapPropositions.Location = new Point(4, 24);
			tapPropositions.Name = "tapPropositions";
			tapPropositions.Padding = new Padding(3);
			tapPropositions.Size = new Size(786, 487);
			tapPropositions.TabIndex = 0;
			tapPropositions.Text = "Propositions";
			tapPropositions.UseVisualStyleBackColor = true;
			// 
			// tapThemes
			// 
			tapThemes.Controls.Add(tlThemes);
			tapThemes.Location = new Point(4, 24);
			tapThemes.Name = "tapThemes";
			tapThemes.Padding = new Padding(3);
			tapThemes.Size = new Size(786, 487);
			tapThemes.TabIndex = 1;
			tapThemes.Text = "Linked Themes";
			tapThemes.UseVisualStyleBackColor = true;
			// 
			// tlThemes
			// 
			tlThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcThemeText, tlcThemeCentrality });
			tlThemes.Dock = DockStyle.Fill;
			tlThemes.Location = new Point(3, 3);
			tlThemes.MenuManager = bmanMain;
			tlThemes.Name = "tlThemes";
			tlThemes.OptionsBehavior.AllowExpandOnDblClick = false;
			tlThemes.OptionsBehavior.Editable = false;
			tlThemes.Size = new Size(780, 481);
			tlThemes.StateImageList = imglsMain;
			tlThemes.TabIndex = 1;
			tlThemes.SelectionChanged += tlThemes_SelectionChanged;
			tlThemes.DoubleClick += tlThemes_DoubleClick;
			// 
			// tlcThemeText
			// 
			tlcThemeText.Caption = "Theme";
			tlcThemeText.FieldName = "Theme";
			tlcThemeText.Name = "tlcThemeText";
			tlcThemeText.Visible = true;
			tlcThemeText.VisibleIndex = 0;
			// 
			// tlcThemeCentrality
			// 
			tlcThemeCentrality.AppearanceCell.Options.UseTextOptions = true;
			tlcThemeCentrality.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcThemeCentrality.AppearanceHeader.Options.UseTextOptions = true;
			tlcThemeCentrality.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcThemeCentrality.Caption = "Centrality";
			tlcThemeCentrality.FieldName = "Centrality";
			tlcThemeCentrality.Format.FormatString = "P2";
			tlcThemeCentrality.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcThemeCentrality.Name = "tlcThemeCentrality";
			tlcThemeCentrality.Visible = true;
			tlcThemeCentrality.VisibleIndex = 1;
			// 
			// tapPositions
			// 
			tapPositions.Controls.Add(tlPositions);
			tapPositions.Location = new Point(4, 24);
			tapPositions.Name = "tapPositions";
			tapPositions.Padding = new Padding(3);
			tapPositions.Size = new Size(786, 487);
			tapPositions.TabIndex = 2;
			tapPositions.Text = "Linked Positions";
			tapPositions.UseVisualStyleBackColor = true;
			// 
			// tlPositions
			// 
			tlPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcPositionText, tlcPositionCentrality });
			tlPositions.Dock = DockStyle.Fill;
			tlPositions.Location = new Point(3, 3);
			tlPositions.MenuManager = bmanMain;
			tlPositions.Name = "tlPositions";
			tlPositions.OptionsBehavior.AllowExpandOnDblClick = false;
			tlPositions.OptionsBehavior.Editable = false;
			tlPositions.Size = new Size(780, 481);
			tlPositions.StateImageList = imglsMain;
			tlPositions.TabIndex = 2;
			tlPositions.SelectionChanged += tlPositions_SelectionChanged;
			tlPositions.DoubleClick += tlPositions_DoubleClick;
			// 
			// tlcPositionText
			// 
			tlcPositionText.Caption = "Position";
			tlcPositionText.FieldName = "Position";
			tlcPositionText.Name = "tlcPositionText";
			tlcPositionText.Visible = true;
			tlcPositionText.VisibleIndex = 0;
			// 
			// tlcPositionCentrality
			// 
			tlcPositionCentrality.AppearanceCell.Options.UseTextOptions = true;
			tlcPositionCentrality.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcPositionCentrality.AppearanceHeader.Options.UseTextOptions = true;
			tlcPositionCentrality.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcPositionCentrality.Caption = "Centrality";
			tlcPositionCentrality.FieldName = "Centrality";
			tlcPositionCentrality.Format.FormatString = "P2";
			tlcPositionCentrality.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcPositionCentrality.Name = "tlcPositionCentrality";
			tlcPositionCentrality.Visible = true;
			tlcPositionCentrality.VisibleIndex = 1;
			// 
			// tsMain3
			// 
			tsMain3.GripStyle = ToolStripGripStyle.Hidden;
			tsMain3.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, tsbuNav });
			tsMain3.Location = new Point(0, 50);
			tsMain3.Name = "tsMain3";
			tsMain3.Size = new Size(800, 25);
			tsMain3.TabIndex = 13;
			tsMain3.Visible = false;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 25);
			// 
			// tsbuNav
			// 
			tsbuNav.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbuNav.Image = Resources.GoTo;
			tsbuNav.ImageTransparentColor = Color.Magenta;
			tsbuNav.Name = "tsbuNav";
			tsbuNav.Size = new Size(23, 22);
			tsbuNav.ToolTipText = "Navigate to the selected element";
			tsbuNav.Click += tsbuNav_Click;
			// 
			// itpkSpeaker
			// 
			itpkSpeaker.Location = new Point(7, 2);
			itpkSpeaker.MenuManager = bmanMain;
			itpkSpeaker.Name = "itpkSpeaker";
			itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
			itpkSpeaker.Properties.NullText = "(all speakers)";
			itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
			itpkSpeaker.Size = new Size(150, 20);
			itpkSpeaker.TabIndex = 0;
			itpkSpeaker.EditValueChanged += itpkSpeaker_EditValueChanged;
			// 
			// itpkAgent
			// 
			itpkAgent.Location = new Point(163, 2);
			itpkAgent.MenuManager = bmanMain;
			itpkAgent.Name = "itpkAgent";
			itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
			itpkAgent.Properties.NullText = "(all agents)";
			itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
			itpkAgent.Size = new Size(150, 20);
			itpkAgent.TabIndex = 1;
			itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
			// 
			// PageAnalyserCentrality
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tsMain3);
			Name = "PageAnalyserCentrality";
			Controls.SetChildIndex(tsMain3, 0);
			((ISupportInitialize)pupSecondaryParameters).EndInit();
			paResults.ResumeLayout(false);
			paMainParameters.ResumeLayout(false);
			tabMain.ResumeLayout(false);
			tapPropositions.ResumeLayout(false);
			tapThemes.ResumeLayout(false);
			((ISupportInitialize)tlThemes).EndInit();
			tapPositions.ResumeLayout(false);
			((ISupportInitialize)tlPositions).EndInit();
			tsMain3.ResumeLayout(false);
			tsMain3.PerformLayout();
			((ISupportInitialize)itpkSpeaker.Properties).EndInit();
			((ISupportInitialize)itpkAgent.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
			}

		#endregion

	/// <summary>
	/// Owns the components created with it in InitializeComponent, such as imglsMain.
	/// </summary>
	private IContainer components;
	private BetterListView lvPropositions;
	private ColumnHeader chPropositionKey;
	private ColumnHeader chPropositionContent;
	private ColumnHeader chPropositionSpeaker;
	/// <summary>
	/// Its pages' Name values are the string keys GetSelectedElement switches on.
	/// </summary>
	private TabControl tabMain;
	private TabPage tapPropositions;
	private TabPage tapThemes;
	private TabPage tapPositions;
	private ColumnHeader chInInferenceCount;
	private ColumnHeader chOutInferenceCount;
	private ColumnHeader chInConflictCount;
	private ColumnHeader chOutConflictCount;
	private ColumnHeader chInRephraseCount;
	private ColumnHeader chOutRephraseCount;
	private ColumnHeader chAllInferenceCount;
	private ColumnHeader chAllConflictCount;
	private ColumnHeader chAllRephraseCount;
	private ColumnHeader chInAllCount;
	private ColumnHeader chOutAllCount;
	private ColumnHeader chOverallCount;
	private ColumnHeader chInInferenceRelative;
	private ColumnHeader chOutInferenceRelative;
	private ColumnHeader chInConflictRelative;
	private ColumnHeader chOutConflictRelative;
	private ColumnHeader chInRephraseRelative;
	private ColumnHeader chOutRephraseRelative;
	private ColumnHeader chAllInferenceRelative;
	private ColumnHeader chAllConflictRelative;
	private ColumnHeader chAllRephraseRelative;
	private ColumnHeader chInAllRelative;
	private ColumnHeader chOutAllRelative;
	private ColumnHeader chOverallRelative;
	private ImageList imglsMain;
	/// <summary>
	/// Hidden in the designer and shown only through MergeToolStrip, so its separator and button
	/// appear on the merged strip.
	/// </summary>
	private ToolStrip tsMain3;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton tsbuNav;
	/// <summary>
	/// Its NullText shows when the picker holds no item, which the handler passes to the analyser
	/// as a null speaker.
	/// </summary>
	private ItemPicker itpkSpeaker;
	private ItemPicker itpkAgent;
	/// <summary>
	/// Filled by ShowData with linked themes only, nested by parent theme; its second column
	/// formats as P2.
	/// </summary>
	private DevExpress.XtraTreeList.TreeList tlThemes;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeCentrality;
	/// <summary>
	/// Holds every context theme as a grouping node and linked positions under their owner themes.
	/// </summary>
	private DevExpress.XtraTreeList.TreeList tlPositions;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionCentrality;
	}
