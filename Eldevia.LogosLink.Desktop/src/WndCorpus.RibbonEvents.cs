/*
 * Routes the corpus window's ribbon buttons, tab events and popup menus to the window's own
 * operations. Most handlers read the current selection through GetSelectedElement or
 * GetSelectedElements, filter it by type and pass it on; the active-document commands work on the
 * corpus's ActiveDocuments instead. The BeforePopup handlers recompute which menu items are
 * enabled, or rebuild a menu's items, each time a menu opens, and several click handlers depend on
 * that state being in place. Tab events notify bmkedMain and comedMain through ActiveChanged and
 * send focus back to the document list or the element tree once no page is left open.
 */
using DevExpress.XtraBars;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;
using Eldevia.LogosLink.Desktop.Pages.Corpus;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Label = Eldevia.LogosLink.CorpusEngine.Label;
using Topic = Eldevia.LogosLink.CorpusEngine.Topic;

#pragma warning disable IDE0290, IDE1006


namespace Eldevia.LogosLink.Desktop;


partial class WndCorpus {

	#region Events Handlers


	#region Home Ribbon Events

	#region Home | Corpus


	#region Home | Corpus | Store

	/// <summary>
	/// When the document list gains focus it becomes the current selection locus in m_sloc, and
	/// then bmkedMain and comedMain are told that the active item changed.
	/// </summary>
	private void lvDocuments_Enter (
			object? sender,
			EventArgs e
			) {
		m_sloc = SelectionLocus.List;

		bmkedMain.ActiveChanged ();
		comedMain.ActiveChanged ();
	}

	/// <summary>
	/// Runs after any page switch, including the one caused by closing the last page: the UI is
	/// refreshed first, then bmkedMain and comedMain are notified.
	/// </summary>
	private void tabMain_ActivePageChanged (
			object sender,
			TabPageEventArgs e
			) {
		RefreshUI ();

		bmkedMain.ActiveChanged ();
		comedMain.ActiveChanged ();

		// With no page left, focus goes to the navigator for the current organise mode: the list
		// for AsList, and the tree for every other mode.
		if (!tabMain.Pages.Any ()) {
			if (Options.OrganiseMode == CorpusOrganiseMode.AsList) {
				lvDocuments.Focus ();
			} else { 
				tvElements.Focus ();
			}
		}
	}

	/// <summary>
	/// A page closes only if its content validates: a false result from Validate sets Cancel to
	/// true and the page stays open. The content is cast to ContainerControl, so content of any
	/// other type makes this cast throw InvalidCastException.
	/// </summary>
	private void tabMain_PageCloseRequested (
			object sender,
			CancelTabPageEventArgs e
			) {
		e.Cancel = !((ContainerControl) e.TabPageContent).Validate ();
	}

	/// <summary>
	/// Double-clicking the access-mode status item simulates a click on the Details button, so both
	/// routes open the same dialog through one handler.
	/// </summary>
	private void bsiAccessMode_ItemDoubleClick (
			object sender,
			ItemClickEventArgs e
			) {
		bbuHomeCorpusAccessModeDetails.PerformClick ();
	}

	private void bbuHomeCorpusSave_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// The active page is validated before saving so that its validation handlers run first;
		// with no page open the null-conditional call skips this step.
		tabMain.ActivePage?.Validate ();

		// Holding Ctrl while clicking saves all datasets; a plain click saves only this window's
		// LoadedCorpus.
		if (ModifierKeys.HasFlag (Keys.Control)) {
			ServiceFacade.DoSaveAllDatasets ();
		} else { 
			ServiceFacade.DoSaveCorpus (LoadedCorpus);
		}

		// The window is brought back to the front once the save call returns.
		BringToFront ();
	}

	#endregion


	#region Home | Corpus | Manage

	private void bbuHomeCorpusAccessModeDetails_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// The dialog is set up with the loaded corpus before it is shown modally; ShowDialog
		// blocks until the dialog closes.
		var dlg = new DlgAccessModeDetails ();
		dlg.SetUp (LoadedCorpus);
		dlg.ShowDialog ();
	}

	#endregion

	#endregion


	#region Home | Element

	private void bbuHomeElementProperties_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// The selection is materialised into a list before any page is opened, and then one
		// property page is opened per selected element, all in the first panel.
		var elements = GetSelectedElements ().ToList ();
		elements.ForEach (el => OpenElementPropertyPage (el, BetterTabControl.Panel.First));
	}

	private void bbuHomeElementDelete_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// OfType drops every selected item that is not a CorpusElement, so mixed selections pass
		// only corpus elements on to the delete operation.
		var elements = GetSelectedElements ().OfType<CorpusElement> ();
		DeleteElements (elements);
	}

	private void bbuHomeElementMove_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var elements = GetSelectedElements ().OfType<CorpusElement> ();
		DoMoveElements (elements);
	}

	private void bbuHomeElementFindDuplicates_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// Works on a single selected element; when there is no selection or it is not a
		// CorpusElement, the handler returns without doing anything.
		if (GetSelectedElement () is not CorpusElement element) return;

		// Candidates are drawn only from the pool of the same kind, so a selected Label is
		// compared only with AllLabels and a Document only with AllDocuments. Any other
		// CorpusElement subtype throws an InvalidOperationException instead of searching.
		IEnumerable<CorpusElement> findIn = element switch {
			Folder _ => LoadedCorpus.Corpus.AllFolders,
			Label _ => LoadedCorpus.Corpus.AllLabels,
			Topic _ => LoadedCorpus.Corpus.AllTopics,
			Author _ => LoadedCorpus.Corpus.AllAuthors,
			Document _ => LoadedCorpus.Corpus.AllDocuments,
			DocumentReference _ => LoadedCorpus.Corpus.AllDocumentReferences,
			_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<CorpusElement> ("corpus element", element)
		};

		DoFindDuplicates (element, findIn);
	}

	private void bbuHomeElementExplore_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// Explores the selected corpus elements and passes true as the second argument.
		var elements = GetSelectedElements ().OfType<CorpusElement> ();
		DoExplore (elements, true);
	}

	#endregion

	#region Home | Info

	/// <summary>
	/// Each Info button calls its report method directly and reads nothing from the selection.
	/// </summary>
	private void bbuHomeInfoCorpusStats_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoShowCorpusStatsReport ();
	}

	private void bbuHomeInfoAggregateStatsContext_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoShowAggregateContextStatsReport ();
	}

	private void bbuHomeInfoAggregateStatsOntology_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoShowAggregateOntologyStatsReport ();
	}

	private void bbuHomeInfoAggregateStatsArgumentationModel_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoShowAggregateArgumentationModelStatsReport ();
	}

	private void bbuHomeInfoAggregateStatsQuestionSet_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoShowAggregateQuestionSetStatsReport ();
	}

	private void bbuHomeInfoAggregateStatsAgencyModel_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoShowAggregateAgencyModelStatsReport ();
	}

	#endregion

	#region Home | Team

	private void bbuHomeTeamAnalysts_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// Opens team management with true as its only argument.
		DoShowTeamManagement (true);
	}

	#endregion

	#endregion


	#region View Ribbon Events

	#region View | Show

	private void bbuViewShowReload_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		// The data views are rebuilt first, and then the open pages are refreshed, so the pages
		// refresh after the views are rebuilt.
		ShowData ();
		RefreshPageData ();
	}

	private void bbuViewShowCollapseAll_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// Collapses the whole tree; in ByFolder mode the first root node is expanded again, so its
		// direct children stay visible. This indexes Nodes[0], so it needs at least one root node
		// in that mode.
		tvElements.CollapseAll ();

		if (Options.OrganiseMode == CorpusOrganiseMode.ByFolder) {
			tvElements.Nodes [0].Expand ();
		}
	}
	
	private void bbuViewShowGroupsOnly_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		// Passes the tree's root nodes, with Document as the only entry of the type list, to
		// UiUtils.ShowGroupNodesOnly.
		UiUtils.ShowGroupNodesOnly (tvElements.Nodes.Cast<TreeNode> (), [typeof (Document)]);
	}

	private void bbuViewShowExpandAll_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		tvElements.ExpandAll ();
	}

	#endregion

	#region View | Highlights

	private void bchkViewHighlightsToggle_CheckedChanged (
			object sender,
			ItemClickEventArgs e
			) {
		// The toggle's checked state turns tab colouring on or off, and then data and open pages
		// are both redrawn so that the change shows everywhere.
		tabMain.EnableTabColouring = bchkViewHighlightsToggle.Checked;

		ShowData ();
		RefreshPageData ();
	}

	private void bbuViewHighlightsManage_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		// Edits the corpus highlight set held in the application settings; only ShowData runs
		// afterwards, and open pages are not refreshed by this handler.
		DoManageHighlights (ServiceFacade.AppSettings.Highlights.CorpusHighlights);
		ShowData ();
	}

	#endregion

	#region View | Window List

	private void pmuViewWindowsList_BeforePopup (
			object? sender,
			CancelEventArgs e
			) {
		// The window list is rebuilt each time the menu opens, so it lists the windows that exist
		// at that moment.
		UiUtils.LoadWindowList (pmuViewWindowsList, this);
	}

	#endregion

	#endregion


	#region Shared Ribbon Events

	#region Shared | Corpus Sync

	private void bbuSharedSyncSync_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
	}

	#endregion

	#region Shared | Manage

	private void bbuSharedCheckOut_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
	}

	private void bbuSharedCheckIn_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
	}

	private void bbuSharedCheckOutUndo_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
	}

	private void bbuSharedManagePermission_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
	}

	#endregion

	#endregion


	#region Corpus Ribbon Events

	#region Corpus | Search

	private void bbuCorpusSearchSearchAndReplace_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		// The search and filter buttons pass nothing from the click event on to their operations.
		DoCorpusSearchAndReplace ();
	}

	private void bbuCorpusFilterEdit_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoCorpusFilterEdit ();
	}

	private void bbuCorpusFilterRemove_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoCorpusFilterRemove ();
	}

	#endregion

	#region Corpus | Collections

	private void bbuCorpusCollectionsCreateManual_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoCorpusCreateManualCollection ();
	}

	private void bbuCorpusCollectionsCreateSmart_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		// The smart-collection operation is called with null as its single argument.
		DoCorpusCreateSmartCollection (null);
	}

	private void bbuCorpusCollectionsCreateRandom_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoCorpusCreateRandomCollection ();
	}

	private void bbuCorpusCollectionsManage_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoCorpusManageCollections ();
	}
	#endregion

	#region Corpus | Elements

	private void bbuCorpusElementsManageFolders_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoCorpusManageFolders ();
	}

	private void bbuCorpusElementsManageLabels_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoCorpusManageLabels ();
	}

	private void bbuCorpusElementsManageTopics_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoCorpusManageTopics ();
	}

	private void bbuCorpusElementsManageAuthors_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoCorpusManageAuthors ();
	}

	#endregion

	#region Corpus | Files

	private void bbuCorpusFilesPersistStructure_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoCorpusPersistStructure ();
	}

	private void bbuCorpusFilesUpdateVersions_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoCorpusUpdateVersions ();
	}

	private void bbuCorpusFilesManage_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoCorpusManageFiles ();
	}

	#endregion

	#region Corpus | Customise

	private void bbuCorpusCustomiseOptionLists_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoCorpusCustomiseOptionLists ();
	}

	private void pmuCorpusCustomiseCustomProperties_BeforePopup (
			object sender,
			CancelEventArgs e
			) {
		// Takes a snapshot of the open pages. Each customisation item is disabled while a page of
		// its kind is open; for example, an open PageTopicProperties disables the Topics item, so
		// that menu cannot open a second page of the same kind.
		var pages = Pages.Values.ToList ();
		bbuCorpusCustomiseCustomPropertiesTopics.Enabled =
				!pages.Any (pa => pa is PageTopicProperties);
		bbuCorpusCustomiseCustomPropertiesAuthors.Enabled =
				!pages.Any (pa => pa is PageAuthorProperties);
		bbuCorpusCustomiseCustomPropertiesDocuments.Enabled =
				!pages.Any (pa => pa is PageDocumentProperties);
	}

	private void bbuCorpusCustomiseCustomPropertiesTopics_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// The element type passed in (Topic here, then Author and Document below) decides which
		// kind of element the custom properties apply to.
		DoCorpusCustomiseCustomProperties (typeof (Topic));
	}

	private void bbuCorpusCustomiseCustomPropertiesAuthors_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoCorpusCustomiseCustomProperties (typeof (Author));
	}

	private void bbuCorpusCustomiseCustomPropertiesDocuments_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoCorpusCustomiseCustomProperties (typeof (Document));
	}

	#endregion

	#region Corpus | Topic

	#region Corpus | Topic | Embedded Context
	/// <summary>
	/// When the selection is not a Topic, every item is disabled. For a Topic without an embedded
	/// context only Create is enabled; once it has a context, Create is disabled and Edit,
	/// Propagate and Delete are enabled.
	/// </summary>
	private void pmuTopicEmbeddedContext_BeforePopup (
			object sender,
			CancelEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;

		bbuTopicEmbeddedContextCreate.Enabled = (topic is not null) && (topic.EmbeddedContext is null);
		bbuTopicEmbeddedContextEdit.Enabled = topic?.EmbeddedContext is not null;
		bbuTopicEmbeddedContextPropagate.Enabled = topic?.EmbeddedContext is not null;
		bbuTopicEmbeddedContextDelete.Enabled = topic?.EmbeddedContext is not null;
	}

	private void bbuTopicEmbeddedContextCreate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// The as-cast yields null for a selection that is not a Topic; the popup's enabling rule
		// is what limits Create to a selected Topic that has no context.
		var topic = GetSelectedElement () as Topic;
		DoTopicCreateEmbeddedContext (topic);
	}

	private void bbuTopicEmbeddedContextEdit_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// The null-forgiving operators depend on the popup having enabled Edit only for a selected
		// Topic with a context; if the handler runs in any other state it throws
		// NullReferenceException.
		var topic = GetSelectedElement () as Topic;
		ServiceFacade.OpenEmbeddedDatasetWindow (topic!.EmbeddedContext!);
	}

	private void bbuTopicEmbeddedContextPropagate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		DoTopicPropagateEmbeddedContext (topic);
	}

	private void bbuTopicEmbeddedContextDelete_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		DoTopicDeleteEmbeddedContext (topic);
	}

	#endregion

	#region Corpus | Topic | Embedded Ontology
	/// <summary>
	/// Follows the same enabling rule as the embedded context menu, keyed on EmbeddedOntology.
	/// </summary>
	private void pmuTopicEmbeddedOntology_BeforePopup (
			object sender,
			CancelEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;

		bbuTopicEmbeddedOntologyCreate.Enabled = (topic is not null) && (topic.EmbeddedOntology is null);
		bbuTopicEmbeddedOntologyEdit.Enabled = topic?.EmbeddedOntology is not null;
		bbuTopicEmbeddedOntologyPropagate.Enabled = topic?.EmbeddedOntology is not null;
		bbuTopicEmbeddedOntologyDelete.Enabled = topic?.EmbeddedOntology is not null;
	}

	private void bbuTopicEmbeddedOntologyCreate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		DoTopicCreateEmbeddedOntology (topic);
	}

	private void bbuTopicEmbeddedOntologyEdit_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		// Like the context Edit handler, this requires a selected Topic whose EmbeddedOntology is
		// set, or it throws on dereference.
		ServiceFacade.OpenEmbeddedDatasetWindow (topic!.EmbeddedOntology!);
	}

	private void bbuTopicEmbeddedOntologyPropagate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		DoTopicPropagateEmbeddedOntology (topic);
	}

	private void bbuTopicEmbeddedOntologyDelete_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		DoTopicDeleteEmbeddedOntology (topic);
	}

	#endregion

	#region Corpus | Topic | Embedded Question Set
	/// <summary>
	/// Follows the same enabling rule again, keyed on EmbeddedQuestionSet.
	/// </summary>
	private void pmuTopicEmbeddedQuestionSet_BeforePopup (
			object sender,
			CancelEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;

		bbuTopicEmbeddedQuestionSetCreate.Enabled = (topic is not null) && (topic.EmbeddedQuestionSet is null);
		bbuTopicEmbeddedQuestionSetEdit.Enabled = topic?.EmbeddedQuestionSet is not null;
		bbuTopicEmbeddedQuestionSetPropagate.Enabled = topic?.EmbeddedQuestionSet is not null;
		bbuTopicEmbeddedQuestionSetDelete.Enabled = topic?.EmbeddedQuestionSet is not null;
	}

	private void bbuTopicEmbeddedQuestionSetCreate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		DoTopicCreateEmbeddedQuestionSet (topic);
	}

	private void bbuTopicEmbeddedQuestionSetEdit_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		// Requires a selected Topic with an EmbeddedQuestionSet, as guaranteed by the popup state
		// above.
		ServiceFacade.OpenEmbeddedDatasetWindow (topic!.EmbeddedQuestionSet!);
	}

	private void bbuTopicEmbeddedQuestionSetPropagate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		DoTopicPropagateEmbeddedQuestionSet (topic);
	}

	private void bbuTopicEmbeddedQuestionSetDelete_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		var topic = GetSelectedElement () as Topic;
		DoTopicDeleteEmbeddedQuestionSet (topic);
	}

	#endregion

	#endregion

	#region Corpus | Active Documents

	private void bbuActiveDocumentsDocumentsDelete_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		// The active-document commands below take no arguments from the event.
		DoActiveDocumentsDelete ();
	}

	private void bbuActiveDocumentsDocumentsDeleteDiscard_ItemClick (
			object? sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsDeleteDiscard ();
	}

	private void bbuActiveDocumentsDocumentsMove_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsMove ();
	}

	private void bbuActiveDocumentsDocumentsExplore_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// Unlike the Home Explore button, this explores the corpus's ActiveDocuments and ignores
		// the current tree or list selection.
		DoExplore (LoadedCorpus.Corpus.ActiveDocuments, true);
	}

	private void bbuActiveDocumentsAutoTitle_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsAutoTitle ();
	}

	private void bbuActiveDocumentsAutoLanguage_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsAutoLanguage ();
	}

	private void bbuActiveDocumentsAutoSourceId_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsAutoSourceId ();
	}

	private void bbuActiveDocumentsOrganiseAddLabel_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// The selected element is cast to Label; when it is not a label, null is passed on to the
		// add operation.
		var label = GetSelectedElement () as Label;
		DoActiveDocumentsAddLabel (label);
	}

	private void bbuActiveDocumentsOrganiseAddTopic_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// Like the label case, a selection that is not a Topic reaches DoActiveDocumentsAddTopic
		// as null.
		var topic = GetSelectedElement () as Topic;
		DoActiveDocumentsAddTopic (topic);
	}

	private void bbuActiveDocumentsOrganiseAddAuthor_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// A selection that is not an Author reaches DoActiveDocumentsAddAuthor as null.
		var author = GetSelectedElement () as Author;
		DoActiveDocumentsAddAuthor (author);
	}

	private void bbuActiveDocumentsOrganiseDiscard_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsDiscard ();
	}

	private void bbuActiveDocumentsOrganiseDoNotDiscard_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsDoNotDiscard ();
	}

	private void pmuActiveDocumentsOrganiseAddToCollection_BeforePopup (
			object? sender,
			CancelEventArgs e
			) {
		// Rebuilds the manual-collection list for the active documents each time the menu opens,
		// and wires every generated item to the handler below.
		UiUtils.LoadManualCollectionList_AddDocuments (pmuActiveDocumentsOrganiseAddToCollection,
				LoadedCorpus, LoadedCorpus.Corpus.ActiveDocuments,
				bbuActiveDocumentsOrganiseAddToCollection_Item_ItemClick);
	}

	private void bbuActiveDocumentsOrganiseAddToCollection_Item_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// The item's Tag is cast directly to ManualCollection, so each item raising this handler
		// must carry its collection in Tag, as the items built by the popup above do.
		var collection = (ManualCollection) e.Item.Tag;
		DoActiveDocumentsAddToCollection (collection);
	}

	private void pmuActiveDocumentsOrganiseRemoveFromCollection_BeforePopup (
			object? sender,
			CancelEventArgs e
			) {
		// Builds the removal list for the active documents in the same way, wiring its items to
		// the handler below.
		UiUtils.LoadManualCollectionList_RemoveDocuments (pmuActiveDocumentsOrganiseRemoveFromCollection,
				LoadedCorpus, LoadedCorpus.Corpus.ActiveDocuments,
				bbuActiveDocumentsOrganiseRemoveFromCollection_Item_ItemClick);
	}

	private void bbuActiveDocumentsOrganiseRemoveFromCollection_Item_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// As with adding, Tag must hold the ManualCollection that the documents are removed from.
		var collection = (ManualCollection) e.Item.Tag;
		DoActiveDocumentsRemoveFromCollection (collection);
	}

	private void bbuActiveDocumentsTextExtract_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// Each text command hands the whole operation to its own active-documents method.
		DoActiveDocumentsExtractText ();
	}

	private void bbuActiveDocumentsTextCreateTextFiles_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsCreateTextFiles ();
	}

	private void bbuActiveDocumentsTextAddTitle_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsAddTitlesToText ();
	}

	private void bbuActiveDocumentsTextNormalise_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsNormaliseText ();
	}

	private void bbuActiveDocumentsTextCleanUp_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsCleanUpText ();
	}

	private void bbuActiveDocumentsDependentContextCreate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		// Dependent contexts go through the CreateDependentContext and DeleteDependentContext
		// methods; the ontology, argumentation-model and agency-model buttons below call the
		// Embedded variants.
		DoActiveDocumentsCreateDependentContext ();
	}

	private void bbuActiveDocumentsDependentContextDelete_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsDeleteDependentContext ();
	}

	private void bbuActiveDocumentsDependentOntologyCreate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsCreateEmbeddedOntology ();
	}

	private void bbuActiveDocumentsDependentOntologyDelete_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsDeleteEmbeddedOntology ();
	}

	private void bbuActiveDocumentsDependentArgumentationModelCreate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsCreateEmbeddedArgumentationModel ();
	}

	private void bbuActiveDocumentsDependentArgumentationModelDelete_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsDeleteEmbeddedArgumentationModel ();
	}

	private void bbuActiveDocumentsDependentAgencyModelCreate_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsCreateEmbeddedAgencyModel ();
	}

	private void bbuActiveDocumentsDependentAgencyModelDelete_ItemClick (
			object sender,
			ItemClickEventArgs e
			) {
		DoActiveDocumentsDeleteEmbeddedAgencyModel ();
	}
	#endregion

	#region Corpus | Document

	private void pmuDocumentOrganiseAddToCollection_BeforePopup (
			object sender,
			CancelEventArgs e
			) {
		// Unlike the active-documents menu, this list is built for the Document instances in the
		// current selection; OfType drops any other selected kinds.
		var docs = GetSelectedElements ().OfType<Document> ();
		UiUtils.LoadManualCollectionList_AddDocuments (pmuDocumentOrganiseAddToCollection,
				LoadedCorpus, docs, bbuDocumentOrganiseAddToCollection_Item_ItemClick);
	}

	#endregion

	#endregion

	#endregion
}
