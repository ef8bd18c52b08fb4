/*
 * Context-menu handlers for the corpus window's folder, label, topic, author and document items.
 * Each Opening handler reads the current selection through GetSelectedElements and
 * GetSelectedElement and sets the Enabled, Checked and Visible state of its menu items. Each Click
 * handler reads the selection again and acts on it in one of three ways: it calls a Do… method of
 * the window, opens an embedded dataset window through ServiceFacade, or builds a fresh Filter
 * from LoadedCorpus.Corpus and passes it to SetFilter. The window's selection and LoadedCorpus are
 * the state that all handlers share.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop
{
    internal partial class WndCorpus : WndDataset
    {
        /// <summary>
        /// Runs before the folder menu appears, so its item states always match the selection at
        /// that moment; it assumes the primary selected element is a Folder, since the as-cast
        /// result is dereferenced.
        /// </summary>
        private void cxmuFolder_Opening(object sender, CancelEventArgs e)
        {
            List<Element> selElements = GetSelectedElements().ToList();
            Folder selFolder = GetSelectedElement() as Folder;

            // Bookmark and comment act on one element only, so they are enabled only when exactly
            // one element is selected; the check mark mirrors whether the current user has
            // bookmarked the primary folder.
            cxmiFolderBookmark.Enabled = (selElements.Count == 1);
            cxmiFolderBookmark.Checked = selFolder.IsBookmarkedByCurrent;
            cxmiFolderComment.Enabled = (selElements.Count == 1);
            // The root folder cannot be deleted or moved, so both items are disabled for it.
            cxmiFolderDelete.Enabled = (!selFolder.IsRoot);
            cxmiFolderMove.Enabled = (!selFolder.IsRoot);
        }

        /// <summary>
        /// Hands the primary selected folder to DoInsertNewFolders as the parent of the folders to
        /// be created.
        /// </summary>
        private void cxmiFolderAddNewSubFolders_Click(object sender, EventArgs e)
        {
            Folder selFolder = GetSelectedElement() as Folder;

            DoInsertNewFolders(selFolder);
        }

        /// <summary>
        /// Builds a new filter with one criterion that keeps only items contained directly in the
        /// selected folder.
        /// </summary>
        private void cxmiFolderFilterInThis_Click(object sender, EventArgs e)
        {
            Folder selFolder = GetSelectedElement() as Folder;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForFolder(ReferenceCriterionOp.Includes, selFolder);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Same as the direct folder filter, but IncludesOrDescendants also matches items in any
        /// subfolder of the selected folder.
        /// </summary>
        private void cxmiFolderFilterInThisOrDescendants_Click(object sender, EventArgs e)
        {
            Folder selFolder = GetSelectedElement() as Folder;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForFolder(ReferenceCriterionOp.IncludesOrDescendants, selFolder);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Inverse of the direct folder filter: it keeps items that are not directly in the
        /// selected folder.
        /// </summary>
        private void cxmiFolderFilterNotInThis_Click(object sender, EventArgs e)
        {
            Folder selFolder = GetSelectedElement() as Folder;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForFolder(ReferenceCriterionOp.NotIncludes, selFolder);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Keeps only items that are outside both the selected folder and all of its descendant
        /// folders.
        /// </summary>
        private void cxmiFolderFilterNotInThisOrDescendants_Click(object sender, EventArgs e)
        {
            Folder selFolder = GetSelectedElement() as Folder;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForFolder(ReferenceCriterionOp.NotIncludesOrDescendants, selFolder);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Opens the operating-system shell at the folder's FullPath on disk.
        /// </summary>
        private void cxmiFolderBrowse_Click(object sender, EventArgs e)
        {
            Folder selFolder = GetSelectedElement() as Folder;

            Basics.WinForms.WindowsShell.ExploreToFolder(selFolder.FullPath);
        }

        /// <summary>
        /// Works like the folder menu, minus delete and move; it assumes the primary selected
        /// element is a Label.
        /// </summary>
        private void cxmuLabel_Opening(object sender, CancelEventArgs e)
        {
            List<Element> selElements = GetSelectedElements().ToList();
            Label selLabel = GetSelectedElement() as Label;

            cxmiLabelBookmark.Enabled = (selElements.Count == 1);
            cxmiLabelBookmark.Checked = selLabel.IsBookmarkedByCurrent;
            cxmiLabelComment.Enabled = (selElements.Count == 1);
        }

        /// <summary>
        /// Builds a filter whose single criterion keeps documents that carry the selected label.
        /// </summary>
        private void cxmiLabelFilterHavingThis_Click(object sender, EventArgs e)
        {
            Label selLabel = GetSelectedElement() as Label;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.Includes, selLabel);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Adds two parts to the root criterion, one requiring the selected label and one requiring
        /// a label count of exactly 1. They are combined under the root's PartBoolOperator, which
        /// this handler leaves unchanged.
        /// </summary>
        private void cxmiLabelFilterHavingThisOnly_Click(object sender, EventArgs e)
        {
            Label selLabel = GetSelectedElement() as Label;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.Includes, selLabel);
            niceFilter.RootCriterion.AddNewCriterionForLabelCount(IntegerCriterionOp.Equals, 1);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Builds a filter that keeps documents that do not carry the selected label.
        /// </summary>
        private void cxmiLabelFilterNotHavingThis_Click(object sender, EventArgs e)
        {
            Label selLabel = GetSelectedElement() as Label;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.NotIncludes, selLabel);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Shows either the Create or the Edit item for each embedded dataset, depending on whether
        /// the primary topic already has one. For any one topic, exactly one item of each pair is
        /// visible.
        /// </summary>
        private void cxmuTopic_Opening(object sender, CancelEventArgs e)
        {
            List<Element> selElements = GetSelectedElements().ToList();
            Topic selTopic = GetSelectedElement() as Topic;

            cxmiTopicContextCreate.Visible = (selTopic.EmbeddedContext == null);
            cxmiTopicContextEdit.Visible = (selTopic.EmbeddedContext != null);
            cxmiTopicOntologyCreate.Visible = (selTopic.EmbeddedOntology == null);
            cxmiTopicOntologyEdit.Visible = (selTopic.EmbeddedOntology != null);
            cxmiTopicQuestionSetCreate.Visible = (selTopic.EmbeddedQuestionSet == null);
            cxmiTopicQuestionSetEdit.Visible = (selTopic.EmbeddedQuestionSet != null);

            cxmiTopicBookmark.Enabled = (selElements.Count == 1);
            cxmiTopicBookmark.Checked = selTopic.IsBookmarkedByCurrent;
            cxmiTopicComment.Enabled = (selElements.Count == 1);
        }

        /// <summary>
        /// Hands the primary selected topic to DoInsertNewTopics as the parent of the topics to be
        /// created.
        /// </summary>
        private void cxmiTopicAddNewSubTopics_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;

            DoInsertNewTopics(selTopic);
        }

        /// <summary>
        /// Reached only while the topic has no embedded context, because the Opening handler hides
        /// this item otherwise.
        /// </summary>
        private void cxmiTopicContextCreate_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;

            DoTopicCreateEmbeddedContext(selTopic);
        }

        /// <summary>
        /// Reached only while EmbeddedContext is non-null, because the Opening handler hides this
        /// item otherwise; it opens a window on that dataset.
        /// </summary>
        private void cxmiTopicContextEdit_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;

            ServiceFacade.OpenEmbeddedDatasetWindow(selTopic.EmbeddedContext);
        }

        /// <summary>
        /// Creation is delegated to DoTopicCreateEmbeddedOntology; this item is shown only while
        /// the topic has no ontology.
        /// </summary>
        private void cxmiTopicOntologyCreate_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;

            DoTopicCreateEmbeddedOntology(selTopic);
        }

        /// <summary>
        /// Opens the topic's existing embedded ontology; this item is shown only when the ontology
        /// is non-null.
        /// </summary>
        private void cxmiTopicOntologyEdit_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;

            ServiceFacade.OpenEmbeddedDatasetWindow(selTopic.EmbeddedOntology);
        }

        /// <summary>
        /// Creation is delegated to DoTopicCreateEmbeddedQuestionSet; this item is shown only while
        /// no question set exists.
        /// </summary>
        private void cxmiTopicQuestionSetCreate_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;

            DoTopicCreateEmbeddedQuestionSet(selTopic);
        }

        /// <summary>
        /// Opens the topic's existing embedded question set in its own dataset window.
        /// </summary>
        private void cxmiTopicQuestionSetEdit_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;

            ServiceFacade.OpenEmbeddedDatasetWindow(selTopic.EmbeddedQuestionSet);
        }

        /// <summary>
        /// Builds a filter that keeps documents assigned the selected topic.
        /// </summary>
        private void cxmiTopicFilterHavingThis_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.Includes, selTopic);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Requires both the selected topic and a topic count of exactly 1, using the root's
        /// PartBoolOperator as it stands.
        /// </summary>
        private void cxmiTopicFilterHavingThisOnly_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.Includes, selTopic);
            niceFilter.RootCriterion.AddNewCriterionForTopicCount(IntegerCriterionOp.Equals, 1);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Also matches documents whose topics are descendants of the selected topic in the topic
        /// hierarchy.
        /// </summary>
        private void cxmiTopicFilterHavingThisOrDescendants_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.IncludesOrDescendants, selTopic);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Builds a filter that keeps documents not assigned the selected topic.
        /// </summary>
        private void cxmiTopicFilterNotHavingThis_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.NotIncludes, selTopic);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Excludes documents that carry the selected topic or any of its descendant topics.
        /// </summary>
        private void cxmiTopicFilterNotHavingThisOrDescendants_Click(object sender, EventArgs e)
        {
            Topic selTopic = GetSelectedElement() as Topic;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.NotIncludesOrDescendants, selTopic);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Sets the bookmark and comment items as the label menu does; it assumes the primary
        /// selected element is an Author.
        /// </summary>
        private void cxmuAuthor_Opening(object sender, CancelEventArgs e)
        {
            List<Element> selElements = GetSelectedElements().ToList();
            Author selAuthor = GetSelectedElement() as Author;

            cxmiAuthorBookmark.Enabled = (selElements.Count == 1);
            cxmiAuthorBookmark.Checked = selAuthor.IsBookmarkedByCurrent;
            cxmiAuthorComment.Enabled = (selElements.Count == 1);
        }

        /// <summary>
        /// Builds a filter that keeps documents by the selected author.
        /// </summary>
        private void cxmiAuthorFilterHavingThis_Click(object sender, EventArgs e)
        {
            Author selAuthor = GetSelectedElement() as Author;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForAuthors(ReferenceCriterionOp.Includes, selAuthor);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Requires the selected author and an author count of exactly 1, using the root's existing
        /// PartBoolOperator.
        /// </summary>
        private void cxmiAuthorFilterHavingThisOnly_Click(object sender, EventArgs e)
        {
            Author selAuthor = GetSelectedElement() as Author;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForAuthors(ReferenceCriterionOp.Includes, selAuthor);
            niceFilter.RootCriterion.AddNewCriterionForAuthorCount(IntegerCriterionOp.Equals, 1);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Builds a filter that keeps documents not by the selected author.
        /// </summary>
        private void cxmiAuthorFilterNotHavingThis_Click(object sender, EventArgs e)
        {
            Author selAuthor = GetSelectedElement() as Author;
            Filter niceFilter = LoadedCorpus.Corpus.CreateFilter();

            niceFilter.RootCriterion.AddNewCriterionForAuthors(ReferenceCriterionOp.NotIncludes, selAuthor);

            SetFilter(niceFilter);
        }

        /// <summary>
        /// Supports multiple selection: docs holds every selected Document, while selDoc is the
        /// primary one.
        /// </summary>
        private void cxmuDocument_Opening(object sender, CancelEventArgs e)
        {
            List<Element> selElements = GetSelectedElements().ToList();
            List<Document> docs = selElements.OfType<Document>().ToList();
            Document selDoc = GetSelectedElement() as Document;

            // The collection submenus are built from the primary document alone, as a one-element
            // collection expression, yet their item handlers apply to every selected document.
            UiUtils.LoadManualCollectionList_AddDocuments(cxmiDocumentAddToCollection, LoadedCorpus, [selDoc], cxmiDocumentAddToCollection_Item_Click);
            UiUtils.LoadManualCollectionList_RemoveDocuments(cxmiDocumentRemoveFromCollection, LoadedCorpus, [selDoc], cxmiDocumentRemoveFromCollection_Item_Click);

            // Uses Any over the whole selection, so a mixed selection makes Create and Edit both
            // visible. For example, with one document that has a context file and one that does
            // not, both context items appear.
            cxmiDocumentContextCreate.Visible = docs.Any(doc => (doc.ContextFile == null));
            // Create items stay visible on a read-only corpus but are disabled, because
            // LoadedCorpus.CanWrite is false.
            cxmiDocumentContextCreate.Enabled = LoadedCorpus.CanWrite;
            cxmiDocumentContextEdit.Visible = docs.Any(doc => (doc.ContextFile != null));
            cxmiDocumentOntologyCreate.Visible = docs.Any(doc => (doc.OntologyFile == null));
            cxmiDocumentOntologyCreate.Enabled = LoadedCorpus.CanWrite;
            cxmiDocumentOntologyEdit.Visible = docs.Any(doc => (doc.OntologyFile != null));
            cxmiDocumentArgumentationModelCreate.Visible = docs.Any(doc => (doc.ArgumentationModelFile == null));
            cxmiDocumentArgumentationModelCreate.Enabled = LoadedCorpus.CanWrite;
            cxmiDocumentArgumentationModelEdit.Visible = docs.Any(doc => (doc.ArgumentationModelFile != null));
            cxmiDocumentAgencyModelCreate.Visible = docs.Any(doc => (doc.AgencyModelFile == null));
            cxmiDocumentAgencyModelCreate.Enabled = LoadedCorpus.CanWrite;
            cxmiDocumentAgencyModelEdit.Visible = docs.Any(doc => (doc.AgencyModelFile != null));

            cxmiDocumentBookmark.Enabled = (selElements.Count == 1);
            cxmiDocumentBookmark.Checked = selDoc.IsBookmarkedByCurrent;
            cxmiDocumentComment.Enabled = (selElements.Count == 1);
            // With a mixed selection, Discard and Do-not-discard are both enabled, since each
            // checks only for at least one matching document.
            cxmiDocumentDiscard.Enabled = docs.Any(doc => (doc.Discard == false));
            cxmiDocumentDoNotDiscard.Enabled = docs.Any(doc => (doc.Discard == true));
        }

        /// <summary>
        /// Each dynamic submenu item must carry its ManualCollection in Tag; the selected documents
        /// are passed to DoDocumentAddToCollection lazily, as an OfType sequence.
        /// </summary>
        private void cxmiDocumentAddToCollection_Item_Click(object? sender, EventArgs e)
        {
            ManualCollection docColl = (sender as ToolStripMenuItem)!.Tag as ManualCollection;
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>();

            DoDocumentAddToCollection(docColl, docs);
        }

        /// <summary>
        /// Mirrors the add handler, taking the target collection from the clicked item's Tag.
        /// </summary>
        private void cxmiDocumentRemoveFromCollection_Item_Click(object? sender, EventArgs e)
        {
            ManualCollection docColl = (sender as ToolStripMenuItem)!.Tag as ManualCollection;
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>();

            DoDocumentRemoveFromCollection(docColl, docs);
        }

        /// <summary>
        /// Passes every selected Document to DoDocumentCreateDependentContext; selected elements of
        /// other types are dropped by OfType.
        /// </summary>
        private void cxmiDocumentContextCreate_Click(object sender, EventArgs e)
        {
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>()!;

            DoDocumentCreateDependentContext(docs);
        }

        /// <summary>
        /// Opens editing of existing context files for the selected documents through
        /// DoDocumentEditDependentContext.
        /// </summary>
        private void cxmiDocumentContextEdit_Click(object sender, EventArgs e)
        {
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>()!;

            DoDocumentEditDependentContext(docs);
        }

        /// <summary>
        /// Passes the selected documents on to create ontology files.
        /// </summary>
        private void cxmiDocumentOntologyCreate_Click(object sender, EventArgs e)
        {
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>()!;

            DoDocumentCreateDependentOntology(docs);
        }

        /// <summary>
        /// Passes the selected documents on to edit their existing ontology files.
        /// </summary>
        private void cxmiDocumentOntologyEdit_Click(object sender, EventArgs e)
        {
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>()!;

            DoDocumentEditDependentOntology(docs);
        }

        /// <summary>
        /// Passes the selected documents on to create argumentation model files.
        /// </summary>
        private void cxmiDocumentArgumentationModelCreate_Click(object sender, EventArgs e)
        {
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>()!;

            DoDocumentCreateDependentArgumentationModel(docs);
        }

        /// <summary>
        /// Passes the selected documents on to edit their argumentation model files.
        /// </summary>
        private void cxmiDocumentArgumentationModelEdit_Click(object sender, EventArgs e)
        {
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>()!;

            DoDocumentEditDependentArgumentationModel(docs);
        }

        /// <summary>
        /// Passes the selected documents on to create agency model files.
        /// </summary>
        private void cxmiDocumentAgencyModelCreate_Click(object sender, EventArgs e)
        {
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>()!;

            DoDocumentCreateDependentAgencyModel(docs);
        }

        /// <summary>
        /// Passes the selected documents on to edit their agency model files.
        /// </summary>
        private void cxmiDocumentAgencyModelEdit_Click(object sender, EventArgs e)
        {
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>()!;

            DoDocumentEditDependentAgencyModel(docs);
        }

        /// <summary>
        /// Disables each shared-value filter when the primary document has no values of that kind,
        /// so the click handlers below are never reached with an empty loop from this menu.
        /// </summary>
        private void cxmiDocumentFilter_DropDownOpening(object sender, EventArgs e)
        {
            Document selDoc = GetSelectedElement() as Document;

            cxmiDocumentFilterHavingSharedLabels.Enabled = selDoc.AllLabels.Count > 0;
            cxmiDocumentFilterHavingSharedTopics.Enabled = selDoc.AllTopics.Count > 0;
            cxmiDocumentFilterHavingSharedAuthors.Enabled = selDoc.AllAuthors.Count > 0;
        }

        /// <summary>
        /// Setting the root operator to Or before adding the parts makes a document match if it
        /// shares any one label. For example, a document labelled A and B yields two Includes
        /// parts, which match documents with A, with B, or with both.
        /// </summary>
        private void cxmiDocumentFilterHavingSharedLabels_Click(object sender, EventArgs e)
        {
            Document selDoc = GetSelectedElement() as Document;
            Filter newFilter = LoadedCorpus.Corpus.CreateFilter();

            newFilter.RootCriterion.PartBoolOperator = CompoundCriterionPartBoolOp.Or;
            foreach (Label label in selDoc.AllLabels)
            {
                newFilter.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.Includes, label);
            }

            SetFilter(newFilter);
        }

        /// <summary>
        /// Same Or construction as for labels, with one Includes part per topic of the primary
        /// document.
        /// </summary>
        private void cxmiDocumentFilterHavingSharedTopics_Click(object sender, EventArgs e)
        {
            Document selDoc = GetSelectedElement() as Document;
            Filter newFilter = LoadedCorpus.Corpus.CreateFilter();

            newFilter.RootCriterion.PartBoolOperator = CompoundCriterionPartBoolOp.Or;
            foreach (Topic topic in selDoc.AllTopics)
            {
                newFilter.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.Includes, topic);
            }

            SetFilter(newFilter);
        }

        /// <summary>
        /// Same Or construction, with one Includes part per author of the primary document.
        /// </summary>
        private void cxmiDocumentFilterHavingSharedAuthors_Click(object sender, EventArgs e)
        {
            Document selDoc = GetSelectedElement() as Document;
            Filter newFilter = LoadedCorpus.Corpus.CreateFilter();

            newFilter.RootCriterion.PartBoolOperator = CompoundCriterionPartBoolOp.Or;
            foreach (Author author in selDoc.AllAuthors)
            {
                newFilter.RootCriterion.AddNewCriterionForAuthors(ReferenceCriterionOp.Includes, author);
            }

            SetFilter(newFilter);
        }

        /// <summary>
        /// Marks each selected document as discarded and sets IsDirty on the loaded corpus so the
        /// change is recorded as unsaved. It then rebuilds the page data before ShowData displays
        /// it, so the list reflects the new Discard values.
        /// </summary>
        private void cxmiDocumentDiscard_Click(object sender, EventArgs e)
        {
            IEnumerable<Document> docs = GetSelectedElements().OfType<Document>();

            docs.ForEach(doc =>
            {
                doc.Discard = true;
            });
            LoadedCorpus.IsDirty = true;
            this.RefreshPageData();
            this.ShowData();
        }
    }
}
