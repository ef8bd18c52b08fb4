/*
 * Runs the corpus window's commands for moving topics and documents, opening find-duplicates and
 * explorer pages, and managing datasets tied to the corpus: the context, ontology and question set
 * embedded in it, its embedded team, and the contexts and ontologies that depend on single
 * documents. Most commands follow one path: a dialog or confirmation gathers options, the engine
 * call runs between BeginLongOperation and EndLongOperation, any exception is shown in a dialog
 * and ends the command, and on success LoadedCorpus.IsDirty is set and the views refreshed. All
 * four propagate commands read and overwrite the shared field m_pddop, so whichever runs next
 * starts from the options chosen last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.Corpus;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LanguageProfiler.Engine;
using Eldevia.LogosLink.Desktop.Pages.Team;
using Eldevia.LogosLink.Desktop.Pages.Ontology;
using Eldevia.LogosLink.Desktop.Pages.Context;

namespace Eldevia.LogosLink.Desktop
{
    internal partial class WndCorpus : WndDataset
    {

        #region Commands

        #region Move

        /// <summary>
        /// Moves the given topics under a new parent topic chosen in the move dialog. The dialog is
        /// offered every topic in the corpus, and the lambdas give it each moved topic's current
        /// parent, a candidate's parent and a candidate's subtopics.
        /// </summary>
        private void MoveElements_Topics(List<Topic> tos)
        {
            DlgMoveCorpusElements dlg = new DlgMoveCorpusElements();
            dlg.SetUp(LoadedCorpus, tos, LoadedCorpus.Corpus.AllTopics, (to) => to.ParentTopic, (to) => to.ParentTopic, (to) => to.AllSubTopics, true);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            // The dialog's target is cast to Topic, so it must return a topic here.
            Topic toNewLocation = (Topic)dlg.Data_Target;
            // Nothing changes if every topic already sits under the chosen parent, so the command
            // ends without marking the corpus dirty or redrawing. For example, two topics both
            // under X with X chosen return here.
            if(tos.All(to => to.ParentTopic == toNewLocation))
            {
                return;
            }
            // Records whether any topic was reassigned before a failure. If three topics are moved
            // and the third throws, the first two have already changed, so bAnyMoved is true and
            // the corpus is still marked dirty and redrawn to show the partial move.
            var bAnyMoved = false;
            try
            {
                foreach(Topic to in tos)
                {
                    // Topics already under the target are skipped, so they neither get reassigned
                    // nor count as moved.
                    if (to.ParentTopic != toNewLocation )
                    {
                        to.ParentTopic = toNewLocation;
                        bAnyMoved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // After reporting the error, the command returns only when nothing was moved;
                // otherwise it falls through to the dirty flag and refresh below.
                CommonDialogs.ShowDlgException(dlg.Text, "The topics could not be moved.", ex);
                if (!bAnyMoved) return;
            }
            // Set for a full move and also for a partial one, so the corpus is known to need
            // saving and both the main view and the open pages show the new tree.
            LoadedCorpus.IsDirty = true;
            ShowData();
            RefreshPageData();
        }

        /// <summary>
        /// Moves documents into a folder chosen in the same move dialog, this time offered every
        /// folder, with each document's folder, a folder's parent and its subfolders as the
        /// lambdas. The extra option label gives the dialog a choice to move the files on disk as
        /// well.
        /// </summary>
        private void MoveElements_Documents(List<Document> docs)
        {
            DlgMoveCorpusElements dlg = new DlgMoveCorpusElements();
            dlg.SetUp(LoadedCorpus, docs, LoadedCorpus.Corpus.AllFolders, (doc) => doc.Folder, (fo) => fo.ParentFolder, (fo) => fo.SubFolders, false, "Move &files too");
            if (dlg.ShowDialog() != DialogResult.OK) return;
            // The target is cast to Folder, matching the folder list handed to the dialog.
            Folder foNewLocation = (Folder)dlg.Data_Target;
            if (docs.All(doc => doc.Folder == foNewLocation))
            {
                return;
            }
            // A second confirmation is asked only when the files are to stay where they are; the
            // document count picks the singular or plural word passed to Int32ToTextCount.
            // Declining ends the command before anything moves.
            if (!dlg.Data_MovePhysical && !CommonDialogs.GetDlgConfirmation(dlg.Text, $"You are about to move {DataConversion.Int32ToTextCount(docs.Count, "document", "documents")} without moving the associated files on disk.\nAre you sure?"))
            {
                return;
            }
            // Same partial-failure tracking as for topics: a failure after the first document
            // moved still leads to the dirty flag and refresh.
            var bAnyMoved = false;
            try
            {
                foreach (Document doc in docs)
                {
                    if (doc.Folder != foNewLocation)
                    {
                        // Document.Move receives the physical-move choice, so the file move, if
                        // any, happens per document inside this loop.
                        doc.Move(foNewLocation, dlg.Data_MovePhysical);
                        bAnyMoved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The documents could not be moved.", ex);
                if (!bAnyMoved) return;
            }
            LoadedCorpus.IsDirty = true;
            ShowData();
            RefreshPageData();
        }

        #endregion Move

        #region Compound

        /// <summary>
        /// Opens a find-duplicates page for one corpus element compared against the given set of
        /// elements of the same type. The page's events route back into this window: navigation
        /// opens the element's property page, data changes redraw the main view, and delete
        /// requests go to DeleteElements.
        /// </summary>
        internal void DoFindDuplicates<T>(T core, IEnumerable<T> coresAll) where T: CorpusElement
        {
            PageFindDuplicates page = new PageFindDuplicates();
            page.SetUp(LoadedCorpus, core, coresAll);
            page.NavRequested += (_,e) => OpenElementPropertyPage((CorpusElement)e.Element);
            page.DataChanged += (_, _) => ShowData();
            page.DeleteElementsRequested += (_, e) => DeleteElements(e.Elements.Cast<CorpusElement>());
            // The page is scaled from a DPI of 0 to this window's current DPI before it is added,
            // so its controls match the window.
            DpiScaler factor = new DpiScaler(0, this.DeviceDpi);
            page.ProcessDpiScaling(factor);
            // The page opens in the secondary results pane only when the user setting asks for it
            // and the page pane is currently split; otherwise it opens normally.
            AddPage(page, ServiceFacade.AppSettings.Settings.PageDisplay.OpenOnSecondaryResults && IsPagePaneSplit);
        }
 
        #region Explore

        /// <summary>
        /// Shows corpus elements in an explorer page. With bReuseActive and an explorer already
        /// active, that page just switches to the new elements and no page is created.
        /// </summary>
        private void DoExplore(IEnumerable<CorpusElement> cores, bool bReuseActive)
        {
            if (bReuseActive && tabMain.ActivePage is PageExplorer pse)
            {
                pse.ShowElements(cores);
                return;
            }

            // Creating and filling a new explorer page runs as a long operation with a loading
            // message.
            BeginLongOperation("Loading explorer...");
            PageExplorer page = new PageExplorer();
            page.SetUp(LoadedCorpus);
            page.SyncRequested += (_,e) => SyncElement(e.Element);
            page.NavRequested += (_, e) => OpenElementPropertyPage((CorpusElement)e.Element);
            // Explore requests from inside an explorer always open a further page, since false is
            // passed for reuse.
            page.ExploreRequested += (_, e) => DoExplore(e.Elements.Cast<CorpusElement>(), false);
            page.DeleteElementsRequested += PageExplorer_DeleteElementsRequested;
            DpiScaler factor = new DpiScaler(0, this.DeviceDpi);
            page.ProcessDpiScaling(factor);
            AddPage(page, false);
            // Elements are shown only after the page is added and scaled.
            page.ShowElements(cores);
            EndLongOperation();
        }

/// <summary>
/// Deletes the elements an explorer page asked to remove and, only if DeleteElements reports
/// success, hides them on that same page. The sender is cast to PageExplorer because only explorer
/// pages subscribe this handler.
/// </summary>
private void PageExplorer_DeleteElementsRequested(object sender, ElementsEventArgs e)
{
    IEnumerable<CorpusElement> elements = e.Elements.Cast<CorpusElement>();
    bool bSuccess = DeleteElements(elements);
    if (bSuccess) (sender as PageExplorer).HideElements(elements);
}

#endregion Explore

        #endregion Compound    
            
        #region Embedded dependent datasets

        /// <summary>
        /// Creates a context embedded in the corpus, using a mode chosen in a dialog. The two
        /// predicates let the dialog tell which topics already have an embedded context and which
        /// documents already have a context file.
        /// </summary>
        private void DoCorpusCreateEmbeddedContext()
        {
            DlgGetCreateDatasetOfCorpusModeOptions dlg = new DlgGetCreateDatasetOfCorpusModeOptions();
            dlg.SetUp(LoadedCorpus, "You are about to create an embedded context for the corpus.", DatasetKind.Context,
                to => to.EmbeddedContext != null, doc => doc.ContextFile != null);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            BeginLongOperation($"Creating embedded context...");
            try
            {
                Context context = LoadedCorpus.Corpus.CreateEmbeddedContext(dlg.Data_CreateMode);
                // The corpus's embedded team is merged with the new context's embedded team.
                TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, context.EmbeddedTeam);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The embedded context could not be created.", ex);
                return;
            }
            finally
            {
                // Runs on success and also when the catch block returns, so the long-operation
                // state always ends.
                EndLongOperation();
            }
            // Reached only when creation and merge both succeeded.
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            // The newly created context is opened in its own window at once.
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedCorpus.Corpus.EmbeddedContext);
        }

        /// <summary>
        /// Inserts a context from a file as the corpus's embedded context, then merges teams as
        /// creation does. This path has no long-operation wrapper.
        /// </summary>
        private void DoCorpusInsertEmbeddedContext()
        {
            String fn = GetContextFilenameForInsert();
            // An empty filename from the picker ends the command with nothing changed.
            if (fn == string.Empty) return;
            try
            {
                Context context = LoadedCorpus.Corpus.InsertEmbeddedContext(fn);
                TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, context.EmbeddedTeam);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Insert Embedded Context", "The embedded context could not be inserted.", ex);
                return;
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedCorpus.Corpus.EmbeddedContext);
        }

        /// <summary>
        /// Propagates the embedded context using options from a dialog that is pre-filled with
        /// m_pddop.
        /// </summary>
        private void DoCorpusPropagateEmbeddedContext()
        {
            DlgGetPropagateDependentDatasetOptions dlg = new DlgGetPropagateDependentDatasetOptions();
            dlg.SetUp(LoadedCorpus, "You are about to propagate the context embedded in the corpus.", DatasetKind.Context,  m_pddop);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            // The chosen options replace m_pddop before use, so they are remembered even if
            // propagation then fails.
            m_pddop = dlg.Data_Options;
            BeginLongOperation($"Propagating embedded context...");
            // Declared outside the try so the messages returned by propagation are still in scope
            // after the finally block.
            IReadOnlyList<CopyMessage> messages;
            try
            {
                messages = LoadedCorpus.Corpus.PropagateEmbeddedContext(m_pddop);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The embedded context could not be propagated.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            // The messages collected during propagation are handed to MayShowCopyMessages with the
            // command's title after the views are refreshed.
            MayShowCopyMessages("Propagate Embedded Context", "The following issues were found during propagation.", messages);
        }

        /// <summary>
        /// Deletes the embedded context after a confirmation.
        /// </summary>
        private void DoCorpusDeleteEmbeddedContext()
        {
            bool bConfirm = CommonDialogs.GetDlgConfirmation("Delete Embedded Context", "You are about to delete the context embedded in this corpus.\nAre you sure?");
            if (!bConfirm) return;
            BeginLongOperation($"Deleting embedded context...");
            // Any window open on the embedded context is closed before the data is deleted; the
            // null-conditional call does nothing when no such window is open.
            UiUtils.GetDatasetWindow(LoadedCorpus.Corpus.EmbeddedContext)?.Close();
            try
            {
                LoadedCorpus.Corpus.DeleteEmbeddedContext();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Delete Embedded Context", "The embedded context could not be deleted.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            RefreshPageData();
        }

        /// <summary>
        /// Same flow as creating the embedded context, but it also passes the dialog's context
        /// propagation mode to the engine, and the predicates check topics for an embedded ontology
        /// and documents for an ontology file.
        /// </summary>
        private void DoCorpusCreateEmbeddedOntology()
        {
            DlgGetCreateDatasetOfCorpusModeOptions dlg = new DlgGetCreateDatasetOfCorpusModeOptions();
            dlg.SetUp(LoadedCorpus, "You are about to create an embedded ontology for the corpus.", DatasetKind.Ontology,
                to => to.EmbeddedOntology != null, doc => doc.OntologyFile != null);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            BeginLongOperation($"Creating embedded ontology...");
            try
            {
                // Both the create mode and the context propagation mode come from the dialog.
                Ontology ontology = LoadedCorpus.Corpus.CreateEmbeddedOntology(dlg.Data_CreateMode, dlg.Data_PropagateModeContext);
                TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, ontology.EmbeddedTeam);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The embedded ontology could not be created.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedCorpus.Corpus.EmbeddedOntology);
        }

        /// <summary>
        /// Inserts an ontology file as the corpus's embedded ontology and merges teams, mirroring
        /// the context insert.
        /// </summary>
        private void DoCorpusInsertEmbeddedOntology()
        {
            String fn = GetOntologyFilenameForInsert(); ;
            if (fn == string.Empty) return;
            try
            {
                Ontology ontology = LoadedCorpus.Corpus.InsertEmbeddedOntology(fn);
                TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, ontology.EmbeddedTeam);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Insert Embedded Ontology", "The embedded ontology could not be inserted.", ex);
                return;
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedCorpus.Corpus.EmbeddedOntology);
        }

        /// <summary>
        /// Propagates the embedded ontology with the shared m_pddop options, which the dialog
        /// updates first.
        /// </summary>
        private void DoCorpusPropagateEmbeddedOntology()
        {
            DlgGetPropagateDependentDatasetOptions dlg = new DlgGetPropagateDependentDatasetOptions();
            dlg.SetUp(LoadedCorpus, "You are about to propagate the ontology embedded in the corpus.", DatasetKind.Ontology, m_pddop);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            m_pddop = dlg.Data_Options;
            BeginLongOperation($"Propagating embedded ontology...");
            IReadOnlyList<CopyMessage> messages;
            try
            {
                messages = LoadedCorpus.Corpus.PropagateEmbeddedOntology(m_pddop);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The embedded ontology could not be propagated.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            MayShowCopyMessages("Propagate Embedded Ontology", "The following issues were found during propagation.", messages);
        }

        /// <summary>
        /// Deletes the embedded ontology after confirmation, closing its open window first.
        /// </summary>
        private void DoCorpusDeleteEmbeddedOntology()
        {
            bool bConfirm = CommonDialogs.GetDlgConfirmation("Delete Embedded Ontology", "You are about to delete the ontology embedded in this corpus.\nAre you sure?");
            if (!bConfirm) return;
            BeginLongOperation($"Deleting embedded ontology...");
            UiUtils.GetDatasetWindow(LoadedCorpus.Corpus.EmbeddedOntology)?.Close();
            try
            {
                LoadedCorpus.Corpus.DeleteEmbeddedOntology();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Delete Embedded Ontology", "The embedded ontology could not be deleted.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
        }

        /// <summary>
        /// Creates an embedded question set. The document predicate always returns false, so no
        /// document is counted as already having one.
        /// </summary>
        private void DoCorpusCreateEmbeddedQuestionSet()
        {
            DlgGetCreateDatasetOfCorpusModeOptions dlg = new DlgGetCreateDatasetOfCorpusModeOptions();
            dlg.SetUp(LoadedCorpus, "You are about to create an embedded question set for the corpus.", DatasetKind.QuestionSet,
                to => to.EmbeddedQuestionSet != null, doc => false);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            BeginLongOperation($"Creating embedded question set...");
            try
            {
                // Like the ontology, creation takes both the create mode and the context
                // propagation mode.
                QuestionSet questionSet = LoadedCorpus.Corpus.CreateEmbeddedQuestionSet(dlg.Data_CreateMode, dlg.Data_PropagateModeContext);
                TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, questionSet.EmbeddedTeam);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The embedded question set could not be created.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedCorpus.Corpus.EmbeddedQuestionSet);
        }

        /// <summary>
        /// Inserts a question set file as the embedded question set and merges teams.
        /// </summary>
        private void DoCorpusInsertEmbeddedQuestionSet()
        {
            String fn = GetQuestionSetFilenameForInsert(); ;
            if (fn == string.Empty) return;
            try
            {
                QuestionSet questionSet = LoadedCorpus.Corpus.InsertEmbeddedQuestionSet(fn);
                TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, questionSet.EmbeddedTeam);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Insert Embedded QuestionSet", "The embedded question set could not be inserted.", ex);
                return;
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedCorpus.Corpus.EmbeddedQuestionSet);
        }

        /// <summary>
        /// Propagates the embedded question set with the shared m_pddop options.
        /// </summary>
        private void DoCorpusPropagateEmbeddedQuestionSet()
        {
            DlgGetPropagateDependentDatasetOptions dlg = new DlgGetPropagateDependentDatasetOptions();
            dlg.SetUp(LoadedCorpus, "You are about to propagate the question set embedded in the corpus.", DatasetKind.QuestionSet, m_pddop);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            m_pddop = dlg.Data_Options;
            BeginLongOperation($"Propagating embedded question set...");
            IReadOnlyList<CopyMessage> messages;
            try
            {
                messages = LoadedCorpus.Corpus.PropagateEmbeddedQuestionSet(m_pddop);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The embedded question set could not be propagated.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            MayShowCopyMessages("Propagate Embedded Question Set", "The following issues were found during propagation.", messages);
        }

        /// <summary>
        /// Deletes the embedded question set after confirmation, closing any window open on it
        /// first.
        /// </summary>
        private void DoCorpusDeleteEmbeddedQuestionSet()
        {
            bool bConfirm = CommonDialogs.GetDlgConfirmation("Delete Embedded Question Set", "You are about to delete the question set embedded in this corpus.\nAre you sure?");
            if (!bConfirm) return;
            BeginLongOperation($"Deleting embedded question set...");
            UiUtils.GetDatasetWindow(LoadedCorpus.Corpus.EmbeddedQuestionSet)?.Close();
            try
            {
                LoadedCorpus.Corpus.DeleteEmbeddedQuestionSet();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Delete Embedded Question Set", "The embedded question set could not be deleted.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
        }

        #endregion Embedded dependent datasets

        #region Team embedded

        /// <summary>
        /// Overrides the base window's team propagation for a corpus: the options dialog is set up
        /// for the Team kind and shares m_pddop with the other propagate commands.
        /// </summary>
        protected override void DoPropagateTeam()
        {
            DlgGetPropagateDependentDatasetOptions dlg = new DlgGetPropagateDependentDatasetOptions();
            dlg.SetUp(LoadedCorpus, "You are about to propagate the team embedded in the corpus.", DatasetKind.Team, m_pddop);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            m_pddop = dlg.Data_Options;
            BeginLongOperation($"Propagating embedded team...");
            IReadOnlyList<CopyMessage> messages;
            try
            {
                // Propagation returns messages instead of throwing for each issue, and they are
                // shown after the refresh.
                messages = LoadedCorpus.Corpus.PropagateEmbeddedTeam(m_pddop);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Propagate Embedded Team", "The embedded team could not be propagated.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            MayShowCopyMessages("Propagate Embedded Team", "The following issues were found during propagation.", messages);
        }

        #endregion Team embedded

        #region Document dependent datasets

        /// <summary>
        /// These one-line commands pass the collection and document list straight to the matching
        /// Impl method without filtering.
        /// </summary>
        private void DoDocumentAddToCollection(ManualCollection mcol, IEnumerable<Document> docs) { DoDocumentsAddToCollectionImpl(mcol, docs); }

        private void DoDocumentRemoveFromCollection(ManualCollection mcol, IEnumerable<Document> docs) { DoDocumentsRemoveFromCollectionImpl(mcol, docs); }

        private void DoDocumentExtractText(IEnumerable<Document> docs) { DoDocumentsExtractTextImpl(docs); }

        private void DoDocumentCreateTextFile(IEnumerable<Document> docs) { DoDocumentsCreateTextFilesImpl(docs); }

        private void DoDocumentNormaliseText(IEnumerable<Document> docs) { DoDocumentsNormaliseTextImpl(docs); }

        private void DoDocumentCleanUpText(IEnumerable<Document> docs) { DoDocumentsCleanUpTextImpl(docs); }

        /// <summary>
        /// Creation takes the raw document selection; any filtering is left to the Impl method.
        /// </summary>
        private void DoDocumentCreateDependentContext(IEnumerable<Document> docsRaw) { DoDocumentsCreateDependentContextImpl(docsRaw); }

        /// <summary>
        /// Opens the dependent context of each selected document that has a context file, each in
        /// its own standalone window.
        /// </summary>
        private void DoDocumentEditDependentContext(IEnumerable<Document> docsRaw)
        {
            // Documents without a context file are dropped first, so the count checks below see
            // only documents that can be opened.
            List<Document> docs = docsRaw.Where(doc => doc.ContextFile != null).ToList();

            // With nothing left after filtering, the user is told why and no window opens.
            if (docs.Count == 0)
            {
                CommonDialogs.ShowDlgInformation("Edit Dependent Contexts", "There are no documents for which dependent contexts can be edited. Please make sure that there are documents having an associated context file.");
                return;
            }
            // Above km_iMaxOpenMultipleDataset documents, the user must confirm before that many
            // windows open; exactly the limit opens without asking.
            if (docs.Count > km_iMaxOpenMultipleDataset && !CommonDialogs.GetDlgConfirmation("Edit Dependent Contexts", "You are trying to open many datasets at once.\nDo you want to continue?"))
            {
                return;
            }
            // Each context is loaded through the document and opened with its file path; the
            // windows are forced read-only whenever the corpus cannot be written.
            docs.ForEach(doc => ServiceFacade.OpenStandaloneDatasetWindow(doc.GetContext(), doc.ContextFile.FullPath, bForceReadOnly: !LoadedCorpus.CanWrite));
        }

        /// <summary>
        /// Deletion likewise passes the unfiltered selection to its Impl method.
        /// </summary>
        private void DoDocumentDeleteDependentContext(IEnumerable<Document> docsRaw) { DoDocumentsDeleteDependentContextImpl(docsRaw); }

        private void DoDocumentCreateDependentOntology(IEnumerable<Document> docsRaw) { DoDocumentsCreateDependentOntologyImpl(docsRaw); }

        /// <summary>
        /// Same flow as editing dependent contexts, but it filters on the ontology file and opens
        /// each document's ontology.
        /// </summary>
        private void DoDocumentEditDependentOntology(IEnumerable<Document> docsRaw)
        {
            List<Document> docs = docsRaw.Where(doc => doc.OntologyFile != null).ToList();

            if (docs.Count == 0)
            {
                CommonDialogs.ShowDlgInformation("Edit Dependent Ontologies", "There are no documents for which dependent ontologies can be edited. Please make sure that there are documents having an associated ontology file.");
                return;
            }
            // The same km_iMaxOpenMultipleDataset limit and confirmation apply to ontology
            // windows.
            if (docs.Count > km_iMaxOpenMultipleDataset && !CommonDialogs.GetDlgConfirmation("Edit Dependent Ontologies", "You are trying to open many datasets at once.\nDo you want to continue?"))
            {
                return;
            }
            // Ontology windows are forced read-only when the corpus cannot be written, as for
            // contexts.
            docs.ForEach(doc => ServiceFacade.OpenStandaloneDatasetWindow(doc.GetOntology(), doc.OntologyFile.FullPath, bForceReadOnly: !LoadedCorpus.CanWrite));
        }

        private void DoDocumentDeleteDependentOntology(IEnumerable<Document> docsRaw) { DoDocumentsDeleteDependentOntologyImpl(docsRaw); }

        #endregion Document dependent datasets
        #endregion Commands
    }
}
