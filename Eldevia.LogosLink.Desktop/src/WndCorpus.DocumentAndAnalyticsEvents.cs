/*
 * Handles the corpus window's ribbon buttons, popup submenus and context-menu items, each
 * forwarding the current selection to a worker method of the same window. Most handlers read the
 * selection through GetSelectedElements or GetSelectedElement, narrow it to the element type the
 * action needs with OfType or an as-cast, and pass the result on unchanged. The BeforePopup
 * handlers run each time a submenu opens and recompute which items are enabled from
 * LoadedCorpus.CanWrite and whether the selected documents have the relevant dependent file. The
 * analytics buttons each open one analyser page type through the generic AddAnalyserPage method.
 */
using System.ComponentModel;

using DevExpress.XtraBars;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

using PageCorpusAnalyserSize = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSize;
using PageCorpusAnalyserEvolution = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserEvolution;
using PageCorpusAnalyserAnalysisProgress = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserAnalysisProgress;
using PageCorpusAnalyserWordFrequency = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserWordFrequency;
using PageCorpusAnalyserReadability = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserReadability;
using PageCorpusAnalyserElementDensity = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserElementDensity;
using PageCorpusAnalyserContextCoverage = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserContextCoverage;
using PageCorpusAnalyserCentrality = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserCentrality;
using PageCorpusAnalyserCanonicity = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserCanonicity;
using PageCorpusAnalyserLexicalCollocation = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserLexicalCollocation;
using PageCorpusAnalyserLexicalSemanticCollocation = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserLexicalSemanticCollocation;
using PageCorpusAnalyserSemanticLexicalCollocation = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSemanticLexicalCollocation;
using PageCorpusAnalyserSemanticCollocation = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSemanticCollocation;
using PageCorpusAnalyserCoOccurrenceFolders = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserCoOccurrenceFolders;
using PageCorpusAnalyserCoOccurrenceLabels = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserCoOccurrenceLabels;
using PageCorpusAnalyserCoOccurrenceTopics = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserCoOccurrenceTopics;
using PageCorpusAnalyserCoOccurrenceAuthors = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserCoOccurrenceAuthors;
using PageCorpusAnalyserCoOccurrenceLinkedThemes = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserCoOccurrenceLinkedThemes;
using PageCorpusAnalyserCoOccurrenceLinkedAgents = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserCoOccurrenceLinkedAgents;
using PageCorpusAnalyserSignificanceFolders = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSignificanceFolders;
using PageCorpusAnalyserSignificanceLabels = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSignificanceLabels;
using PageCorpusAnalyserSignificanceTopics = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSignificanceTopics;
using PageCorpusAnalyserSignificanceAuthors = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSignificanceAuthors;
using PageCorpusAnalyserSignificanceLinkedThemes = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSignificanceLinkedThemes;
using PageCorpusAnalyserSignificanceLinkedAgents = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSignificanceLinkedAgents;
using PageCorpusAnalyserSignificanceWords = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserSignificanceWords;
using PageCorpusAnalyserIntertextuality = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserIntertextuality;
using PageCorpusAnalyserC3 = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserC3;
using PageCorpusAnalyserDenotation = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserDenotation;
using PageCorpusAnalyserConceptDistribution = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserConceptDistribution;
using PageCorpusAnalyserLikeAboutness = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserLikeAboutness;
using PageCorpusAnalyserLikeMindedness = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserLikeMindedness;
using PageCorpusAnalyserPositionReasoning = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserPositionReasoning;
using PageCorpusAnalyserPositionAdherence = Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics.PageAnalyserPositionAdherence;

namespace Eldevia.LogosLink.Desktop
{
	partial class WndCorpus
	{
		#region "<Document Organisation>"

		/// <summary>
		/// The clicked menu item's Tag is expected to hold the target ManualCollection; a Tag of
		/// another type makes the cast throw, while a null Tag passes through as null. OfType drops
		/// every selected element that is not a Document, and because OfType is deferred the
		/// filtering happens when the worker enumerates the sequence, not here.
		/// </summary>
		private void bbuDocumentOrganiseAddToCollection_Item_ItemClick(object sender, ItemClickEventArgs e)
		{
			var collection = (ManualCollection)e.Item.Tag;
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentAddToCollection(collection, documents);
		}

		/// <summary>
		/// The removal submenu is rebuilt from the loaded corpus each time it opens, so it reflects
		/// the current selection; UiUtils fills it and attaches the handler below to each generated
		/// item, which is how that handler later finds the collection in the item's Tag.
		/// </summary>
		private void pmuDocumentOrganiseRemoveFromCollection_BeforePopup(object? sender, CancelEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			UiUtils.LoadManualCollectionList_RemoveDocuments(pmuDocumentOrganiseRemoveFromCollection, LoadedCorpus, documents, bbuDocumentOrganiseRemoveFromCollection_Item_ItemClick);
		}

		/// <summary>
		/// Relies on the item having been created by the popup loader above, which wires this
		/// handler; an item with a Tag that is not a ManualCollection would fail the cast.
		/// </summary>
		private void bbuDocumentOrganiseRemoveFromCollection_Item_ItemClick(object sender, ItemClickEventArgs e)
		{
			var collection = (ManualCollection)e.Item.Tag;
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentRemoveFromCollection(collection, documents);
		}

		#endregion



		#region "<Document Text>"

		/// <summary>
		/// The four text actions share one pattern: the selection is narrowed to documents and
		/// handed over as is, so an empty or document-free selection reaches the worker as an empty
		/// sequence and any handling of that case is left to it.
		/// </summary>
		private void bbuDocumentTextExtract_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentExtractText(documents);
		}

		private void bbuDocumentTextCreateTextFile_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentCreateTextFile(documents);
		}

		private void bbuDocumentTextNormalise_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentNormaliseText(documents);
		}

		private void bbuDocumentTextCleanUp_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentCleanUpText(documents);
		}

		#endregion



		#region "<Dependent Context>"

		/// <summary>
		/// The two flags are computed independently, so a mixed selection can enable all three
		/// items at once. Example: documents A (has a context file) and B (none) in a writable
		/// corpus give documents_without and documents_with both true, enabling Create, Edit and
		/// Delete. An empty selection makes both Any calls false and disables all three. Edit
		/// ignores CanWrite, so it stays available on a read-only corpus as long as one selected
		/// document has a context file.
		/// </summary>
		private void pmuDocumentDependentContext_BeforePopup(object sender, CancelEventArgs e)
		{
			var documents_without = GetSelectedElements().OfType<Document>().Any(doc => doc.ContextFile == null);
			var documents_with = GetSelectedElements().OfType<Document>().Any(doc => doc.ContextFile != null);

			bbuDocumentDependentContextCreate.Enabled = LoadedCorpus.CanWrite && documents_without;
			bbuDocumentDependentContextEdit.Enabled = documents_with;
			bbuDocumentDependentContextDelete.Enabled = LoadedCorpus.CanWrite && documents_with;
		}

		/// <summary>
		/// Passes every selected document, including any that already have a context file; the
		/// popup only ensures that at least one of them lacks one when the item is enabled.
		/// </summary>
		private void bbuDocumentDependentContextCreate_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentCreateDependentContext(documents);
		}

		/// <summary>
		/// Receives the full selection, so documents without a context file are included; the popup
		/// only ensured that at least one has one.
		/// </summary>
		private void bbuDocumentDependentContextEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentEditDependentContext(documents);
		}

		private void bbuDocumentDependentContextDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentDeleteDependentContext(documents);
		}

		#endregion



		#region "<Dependent Ontology>"

		/// <summary>
		/// Same enabling rule as the context submenu, applied to OntologyFile: Create needs write
		/// access and a document without an ontology, Edit needs only a document with one, Delete
		/// needs both write access and a document with one.
		/// </summary>
		private void pmuDocumentDependentOntology_BeforePopup(object sender, CancelEventArgs e)
		{
			var documents_without = GetSelectedElements().OfType<Document>().Any(doc => doc.OntologyFile == null);
			var documents_with = GetSelectedElements().OfType<Document>().Any(doc => doc.OntologyFile != null);

			bbuDocumentDependentOntologyCreate.Enabled = LoadedCorpus.CanWrite && documents_without;
			bbuDocumentDependentOntologyEdit.Enabled = documents_with;
			bbuDocumentDependentOntologyDelete.Enabled = LoadedCorpus.CanWrite && documents_with;
		}

		/// <summary>
		/// As with the context actions, the whole document selection is passed, not just the
		/// documents lacking an ontology file.
		/// </summary>
		private void bbuDocumentDependentOntologyCreate_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentCreateDependentOntology(documents);
		}

		private void bbuDocumentDependentOntologyEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentEditDependentOntology(documents);
		}

		private void bbuDocumentDependentOntologyDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentDeleteDependentOntology(documents);
		}

		#endregion



		#region "<Dependent Argumentation Model>"

		/// <summary>
		/// Same rule again, keyed on ArgumentationModelFile; a read-only corpus still allows Edit
		/// when any selected document has such a file.
		/// </summary>
		private void pmuDocumentDependentArgumentationModel_BeforePopup(object sender, CancelEventArgs e)
		{
			var documents_without = GetSelectedElements().OfType<Document>().Any(doc => doc.ArgumentationModelFile == null);
			var documents_with = GetSelectedElements().OfType<Document>().Any(doc => doc.ArgumentationModelFile != null);

			bbuDocumentDependentArgumentationModelCreate.Enabled = LoadedCorpus.CanWrite && documents_without;
			bbuDocumentDependentArgumentationModelEdit.Enabled = documents_with;
			bbuDocumentDependentArgumentationModelDelete.Enabled = LoadedCorpus.CanWrite && documents_with;
		}

		/// <summary>
		/// Passes the entire document selection; documents that already have an argumentation model
		/// file are not filtered out here.
		/// </summary>
		private void bbuDocumentDependentArgumentationModelCreate_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentCreateDependentArgumentationModel(documents);
		}

		private void bbuDocumentDependentArgumentationModelEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentEditDependentArgumentationModel(documents);
		}

		private void bbuDocumentDependentArgumentationModelDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentDeleteDependentArgumentationModel(documents);
		}

		#endregion



		#region "<Dependent Agency Model>"

		/// <summary>
		/// Same rule, keyed on AgencyModelFile; with nothing selected, all three items are
		/// disabled.
		/// </summary>
		private void pmuDocumentDependentAgencyModel_BeforePopup(object sender, CancelEventArgs e)
		{
			var documents_without = GetSelectedElements().OfType<Document>().Any(doc => doc.AgencyModelFile == null);
			var documents_with = GetSelectedElements().OfType<Document>().Any(doc => doc.AgencyModelFile != null);

			bbuDocumentDependentAgencyModelCreate.Enabled = LoadedCorpus.CanWrite && documents_without;
			bbuDocumentDependentAgencyModelEdit.Enabled = documents_with;
			bbuDocumentDependentAgencyModelDelete.Enabled = LoadedCorpus.CanWrite && documents_with;
		}

		/// <summary>
		/// Passes the entire document selection; documents that already have an agency model file
		/// are not filtered out here.
		/// </summary>
		private void bbuDocumentDependentAgencyModelCreate_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentCreateDependentAgencyModel(documents);
		}

		private void bbuDocumentDependentAgencyModelEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentEditDependentAgencyModel(documents);
		}

		private void bbuDocumentDependentAgencyModelDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			DoDocumentDeleteDependentAgencyModel(documents);
		}

		#endregion



		#region "<Common Insertion>"

		/// <summary>
		/// The as-cast yields null when nothing is selected or the selection is not a Folder, so
		/// DoInsertNewFolders must accept a null parent.
		/// </summary>
		private void bbuInsertFoldersNewFolders_ItemClick(object sender, ItemClickEventArgs e)
		{
			var folder = GetSelectedElement() as Folder;
			DoInsertNewFolders(folder);
		}

		/// <summary>
		/// Takes no selection, so the same action results regardless of what is highlighted in the
		/// window.
		/// </summary>
		private void bbuInsertLabelsNewLabels_ItemClick(object sender, ItemClickEventArgs e)
		{
			DoInsertNewLabels();
		}

		/// <summary>
		/// A non-Topic or empty selection becomes null here, as with folders above.
		/// </summary>
		private void bbuInsertTopicsNewTopics_ItemClick(object sender, ItemClickEventArgs e)
		{
			var topic = GetSelectedElement() as Topic;
			DoInsertNewTopics(topic);
		}

		private void bbuInsertTopicsNewTopicsFromDirectories_ItemClick(object sender, ItemClickEventArgs e)
		{
			DoInsertNewTopicsFromDirectories();
		}

		private void bbuInsertTopicsNewTopicsFromThemes_ItemClick(object sender, ItemClickEventArgs e)
		{
			DoInsertNewTopicsFromThemes();
		}

		private void bbuInsertAuthorsNewAuthors_ItemClick(object sender, ItemClickEventArgs e)
		{
			DoInsertNewAuthors();
		}

		/// <summary>
		/// The selected Folder, or null when the selection is not a folder, is handed over as the
		/// destination; the two handlers below follow the same rule.
		/// </summary>
		private void bbuInsertDocumentsNewDocuments_ItemClick(object sender, ItemClickEventArgs e)
		{
			var folder = GetSelectedElement() as Folder;
			DoInsertNewDocuments(folder);
		}

		private void bbuInsertDocumentsNewDocumentsFromFiles_ItemClick(object sender, ItemClickEventArgs e)
		{
			var folder = GetSelectedElement() as Folder;
			DoInsertNewDocumentsFromFiles(folder);
		}

		private void bbuInsertDocumentsNewDocumentsFromWeb_ItemClick(object sender, ItemClickEventArgs e)
		{
			var folder = GetSelectedElement() as Folder;
			DoInsertNewDocumentsFromWeb(folder);
		}

		private void bbuInsertDocumentsSync_ItemClick(object sender, ItemClickEventArgs e)
		{
			DoInsertSyncDocuments();
		}

		/// <summary>
		/// The first two selected documents, in the order GetSelectedElements yields them, become
		/// source and target. Example: selecting A, B and C gives source A and target B, with C
		/// ignored; selecting only A gives target null; selecting nothing gives null for both.
		/// Since documents is deferred, each ElementAtOrDefault call enumerates the selection
		/// again.
		/// </summary>
		private void bbuInsertDocumentsNewDocumentReference_ItemClick(object sender, ItemClickEventArgs e)
		{
			var documents = GetSelectedElements().OfType<Document>();
			var document_source = documents.ElementAtOrDefault(0);
			var document_target = documents.ElementAtOrDefault(1);
			DoInsertNewDocumentReference(document_source, document_target);
		}

		#endregion



		#region "<Analytics>"

		/// <summary>
		/// Each analytics button maps to one page type alias; AddAnalyserPage&lt;T&gt; does the
		/// rest, so adding an analyser means adding a handler that names its type here.
		/// </summary>
		private void bbuAnalyticsVolumeSize_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSize>();
		}

		private void bbuAnalyticsVolumeEvolution_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserEvolution>();
		}

		private void bbuAnalyticsVolumeAnalysisProgress_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserAnalysisProgress>();
		}

		private void bbuAnalyticsContentWordFrequency_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserWordFrequency>();
		}

		private void bbuAnalyticsContentReadability_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserReadability>();
		}

		private void bbuAnalyticsContentElementDensity_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserElementDensity>();
		}

		private void bbuAnalyticsStructureContextCoverage_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserContextCoverage>();
		}

		private void bbuAnalyticsStructureCentrality_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserCentrality>();
		}

		private void bbuAnalyticsDiscourseCanonicity_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserCanonicity>();
		}

		private void bbuAnalyticsPatternsCollocationLexical_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserLexicalCollocation>();
		}

		private void bbuAnalyticsPatternsCollocationLexicalSemantic_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserLexicalSemanticCollocation>();
		}

		private void bbuAnalyticsPatternsCollocationSemanticLexical_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSemanticLexicalCollocation>();
		}

		private void bbuAnalyticsPatternsCollocationSemantic_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSemanticCollocation>();
		}

		private void bbuAnalyticsPatternsCoOccurrenceFolders_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserCoOccurrenceFolders>();
		}

		private void bbuAnalyticsPatternsCoOccurrenceLabels_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserCoOccurrenceLabels>();
		}

		/// <summary>
		/// The handler name is used exactly as spelled wherever the click event is subscribed;
		/// renaming it here alone would break that link.
		/// </summary>
		private void bbuAnalyticsPatternsCoOccurrenceTopìcs_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserCoOccurrenceTopics>();
		}

		private void bbuAnalyticsPatternsCoOccurrenceAuthors_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserCoOccurrenceAuthors>();
		}

		private void bbuAnalyticsPatternsCoOccurrenceLinkedThemes_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserCoOccurrenceLinkedThemes>();
		}

		private void bbuAnalyticsPatternsCoOccurrenceLinkedAgents_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserCoOccurrenceLinkedAgents>();
		}

		private void bbuAnalyticsPatternsSignificanceFolders_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSignificanceFolders>();
		}

		private void bbuAnalyticsPatternsSignificanceLabels_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSignificanceLabels>();
		}

		private void bbuAnalyticsPatternsSignificanceTopics_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSignificanceTopics>();
		}

		private void bbuAnalyticsPatternsSignificanceAuthors_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSignificanceAuthors>();
		}

		private void bbuAnalyticsPatternsSignificanceLinkedThemes_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSignificanceLinkedThemes>();
		}

		private void bbuAnalyticsPatternsSignificanceLinkedAgents_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSignificanceLinkedAgents>();
		}

		private void bbuAnalyticsPatternsSignificanceWords_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserSignificanceWords>();
		}

		private void bbuAnalyticsPatternsIntertextuality_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserIntertextuality>();
		}

		/// <summary>
		/// Opens the page type that the PageCorpusAnalyserC3 alias resolves to.
		/// </summary>
		private void bbuAnalyticsArgumentationC3_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserC3>();
		}

		private void bbuAnalyticsSemanticsDenotation_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserDenotation>();
		}

		private void bbuAnalyticsSemanticsConceptDistribution_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserConceptDistribution>();
		}

		private void bbuAnalyticsContextLikeAboutness_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserLikeAboutness>();
		}

		private void bbuAnalyticsContextLikeMindedness_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserLikeMindedness>();
		}

		private void bbuAnalyticsContextPositionReasoning_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserPositionReasoning>();
		}

		private void bbuAnalyticsContextPositionAdherence_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddAnalyserPage<PageCorpusAnalyserPositionAdherence>();
		}

		#endregion



		#region "<Help>"

		/// <summary>
		/// The help targets come from the application's resource strings rather than code, so
		/// changing a link means editing the resource entry; WindowsShell.ExploreToURL opens it
		/// outside the application.
		/// </summary>
		private void bbuHelpHelpUsersManual_ItemClick(object sender, ItemClickEventArgs e)
		{
			WindowsShell.ExploreToURL(Properties.Resources.URL_UsersManual);
		}

		private void bbuHelpHelpIatMlResources_ItemClick(object sender, ItemClickEventArgs e)
		{
			WindowsShell.ExploreToURL(Properties.Resources.URL_IATMLResources);
		}

		private void bbuHelpHelpReleaseHistory_ItemClick(object sender, ItemClickEventArgs e)
		{
			WindowsShell.ExploreToURL(Properties.Resources.URL_DesktopReleaseHistory);
		}

		/// <summary>
		/// Unlike the other help items, About opens no resource URL and goes through
		/// ServiceFacade.DoAbout instead.
		/// </summary>
		private void bbuHelpHelpAbout_ItemClick(object sender, ItemClickEventArgs e)
		{
			ServiceFacade.DoAbout();
		}

		#endregion



		#region "<Element Common Operations>"

		/// <summary>
		/// The context-menu items use plain Click events with EventArgs rather than the bar-item
		/// signature. Bookmarking and commenting act on the single element from GetSelectedElement,
		/// not on the whole selection.
		/// </summary>
		private void cxmiElementBookmark_Click(object sender, EventArgs e)
		{
			var element = GetSelectedElement();
			ToggleElementBookmark(element);
		}

		private void cxmiElementComment_Click(object sender, EventArgs e)
		{
			var element = GetSelectedElement();
			AddNewElementComment(element);
		}

		/// <summary>
		/// ToList materialises the selection into a List, which makes ForEach available and fixes
		/// the set of elements before the first page opens. Each page goes to
		/// BetterTabControl.Panel.First. No type filter applies, so every selected element, not
		/// only CorpusElement instances, gets a property page.
		/// </summary>
		private void cxmiElementProperties_Click(object sender, EventArgs e)
		{
			GetSelectedElements().ToList().ForEach(el => OpenElementPropertyPage(el, BetterTabControl.Panel.First));
		}

		/// <summary>
		/// OfType keeps only CorpusElement instances, so any other selected item is silently left
		/// out of the deletion.
		/// </summary>
		private void cxmiElementDelete_Click(object sender, EventArgs e)
		{
			var elements = GetSelectedElements().OfType<CorpusElement>();
			DeleteElements(elements);
		}

		/// <summary>
		/// The same CorpusElement filter as deletion applies, so any other selected items are not
		/// moved.
		/// </summary>
		private void cxmiElementMove_Click(object sender, EventArgs e)
		{
			var elements = GetSelectedElements().OfType<CorpusElement>();
			DoMoveElements(elements);
		}

		/// <summary>
		/// Only CorpusElement instances are passed; the second argument is always true from this
		/// menu item.
		/// </summary>
		private void cxmiElementExplore_Click(object sender, EventArgs e)
		{
			var elements = GetSelectedElements().OfType<CorpusElement>();
			DoExplore(elements, true);
		}

		#endregion
	}
}
