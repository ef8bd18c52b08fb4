/*
 * Implements the corpus window's commands for documents and topics: opening, creating and deleting
 * the argumentation and agency models that depend on documents; creating, propagating and deleting
 * the context, ontology and question set embedded in a topic; and bulk edits over the active
 * documents. Most commands follow one pattern. They collect targets and stop with an information
 * dialog when there are none, then get confirmation or options from a dialog. The work runs
 * between BeginLongOperation and EndLongOperation, with a progress bar for per-document loops. On
 * failure they show an exception dialog and return; on success they set LoadedCorpus.IsDirty and
 * refresh. The propagate commands share the m_pddop field, so options chosen in one propagate
 * dialog become the defaults for the next.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop {
    internal partial class WndCorpus : WndDataset {
        /// <summary>
        /// Passes the selection unchanged to the shared plural implementation, so the
        /// single-document and multi-document entry points behave the same.
        /// </summary>
        private void DoDocumentCreateDependentArgumentationModel(IEnumerable<Document> docsRaw) {
            DoDocumentsCreateDependentArgumentationModelImpl(docsRaw);
        }
        private void DoDocumentEditDependentArgumentationModel(IEnumerable<Document> docsRaw) {
            // Only documents with an argumentation model file can be opened, because the open call
            // below dereferences ArgumentationModelFile.FullPath. The list is materialized once so
            // that the count checks and the ForEach see the same documents.
            var docs = docsRaw.Where(doc => doc.ArgumentationModelFile != null).ToList();
            if (docs.Count == 0) {
                Basics.WinForms.CommonDialogs.ShowDlgInformation("Edit Dependent Argumentation Models", "There are no documents for which dependent argumentation models can be edited. Please make sure that there are documents having an associated argumentation model file.");
                return;
            } else if (docs.Count > km_iMaxOpenMultipleDataset) {
                if (!Basics.WinForms.CommonDialogs.GetDlgConfirmation("Edit Dependent Argumentation Models", "You are trying to open many datasets at once." + '\n' + "Do you want to continue?")) return;
            }
            // Each model opens in its own standalone window bound to its file path. The last
            // argument is the inverse of LoadedCorpus.CanWrite, so a corpus opened without write
            // access yields model windows flagged the same way. No long-operation wrapper is used
            // here, and any exception from GetArgumentationModel or the window call propagates to
            // the caller.
            docs.ForEach(doc => ServiceFacade.OpenStandaloneDatasetWindow(doc.GetArgumentationModel(), doc.ArgumentationModelFile.FullPath, null, !LoadedCorpus.CanWrite));
        }
        private void DoDocumentDeleteDependentArgumentationModel(IEnumerable<Document> docsRaw) {
            DoDocumentsDeleteDependentArgumentationModelImpl(docsRaw);
        }
        private void DoDocumentCreateDependentAgencyModel(IEnumerable<Document> docsRaw) {
            DoDocumentsCreateDependentAgencyModelImpl(docsRaw);
        }
        private void DoDocumentEditDependentAgencyModel(IEnumerable<Document> docsRaw) {
            // Same filter as the argumentation variant, applied to AgencyModelFile. Without it,
            // the FullPath access in the open call would hit a null file for documents that have
            // no agency model.
            var _docs = docsRaw.Where(doc => doc.AgencyModelFile != null).ToList();
            if (_docs.Count == 0) {
                Basics.WinForms.CommonDialogs.ShowDlgInformation("Edit Dependent Agency Models", "There are no documents for which dependent agency models can be edited. Please make sure that there are documents having an associated agency model file.");
                return;
            } else if (_docs.Count > km_iMaxOpenMultipleDataset) {
                if (!Basics.WinForms.CommonDialogs.GetDlgConfirmation("Edit Dependent Agency Models", "You are trying to open many datasets at once." + '\n' + "Do you want to continue?")) return;
            }
            // Windows are opened in list order; if one open throws, the documents after it get no
            // window.
            _docs.ForEach(doc => ServiceFacade.OpenStandaloneDatasetWindow(doc.GetAgencyModel(), doc.AgencyModelFile.FullPath, null, !LoadedCorpus.CanWrite));
        }
        private void DoDocumentDeleteDependentAgencyModel(IEnumerable<Document> docsRaw) {
            DoDocumentsDeleteDependentAgencyModelImpl(docsRaw);
        }
        private void DoTopicCreateEmbeddedContext(Topic to) {
            // The dialog decides the creation mode for the new embedded context and is configured
            // with three predicates. These report whether the corpus, a topic, or a document
            // already holds a context; for documents, having a ContextFile counts.
            DlgGetCreateDatasetOfTopicModeOptions _dlgDso = new();
            _dlgDso.SetUp(LoadedCorpus, "You are about to create an embedded context for topic '" + LoadedCorpus.CorpusElementToDisplay(to) + "'.", to, DatasetKind.Context, corpus => corpus.EmbeddedContext != null, x => x.EmbeddedContext != null, doc => doc.ContextFile != null);
            if (_dlgDso.ShowDialog() != DialogResult.OK) return;
            BeginLongOperation("Creating topic embedded context...");
            try {
                // Creation uses the mode the user picked in the dialog. The returned context is
                // needed on the next line for its team.
                var _context = to.CreateEmbeddedContext(_dlgDso.Data_CreateMode);
                // Folds the new context's embedded team into the corpus's embedded team, so
                // members defined in the created dataset become known at corpus level.
                TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, _context.EmbeddedTeam, false);
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException(_dlgDso.Text, "The topic embedded context could not be created.", _ex);
                // Returning from the catch still runs the finally block, so the long operation is
                // ended, but IsDirty, the refreshes and the window opening are skipped.
                return;
            } finally {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            RefreshUI();
            // The window is opened on the dataset read back from the topic rather than on the
            // local variable from the try block, which is out of scope here.
            ServiceFacade.OpenEmbeddedDatasetWindow(to.EmbeddedContext);
        }
        private void DoTopicPropagateEmbeddedContext(Topic to) {
            DlgGetPropagateDependentDatasetOptions iDlg = new();
            // m_pddop is passed in as the dialog's starting options and is overwritten only after
            // OK. A cancelled dialog therefore leaves the remembered options untouched.
            iDlg.SetUp(LoadedCorpus, "You are about to propagate the context embedded in topic '" + LoadedCorpus.CorpusElementToDisplay(to) + "'.", DatasetKind.Context, m_pddop);
            if (iDlg.ShowDialog() != DialogResult.OK) return;
            m_pddop = iDlg.Data_Options;
            BeginLongOperation("Propagating topic embedded context...");
            try {
                // Propagation uses the options just stored in m_pddop, which become the defaults
                // for later context, ontology and question set propagations alike.
                to.PropagateEmbeddedContext(m_pddop);
            } catch (Exception iEx) {
                Basics.WinForms.CommonDialogs.ShowDlgException(iDlg.Text, "The topic embedded context could not be propagated.", iEx);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            RefreshPageData();
        }
        private void DoTopicDeleteEmbeddedContext(Topic to) {
            // The confirmation names the topic by its Key, unlike the create and propagate
            // messages, which use CorpusElementToDisplay.
            if (!Basics.WinForms.CommonDialogs.GetDlgConfirmation("Delete Topic Embedded Context", "You are about to delete the context embedded in topic " + to.Key + ".\nAre you sure?")) return;
            BeginLongOperation("Deleting topic embedded context...");
            try {
                // Deletion runs only after the user confirms. If it throws, the corpus is not
                // marked dirty and the page is not refreshed.
                to.DeleteEmbeddedContext();
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException("Delete Topic Embedded Context", "The topic embedded context could not be deleted.", _ex);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            RefreshUI();
        }
        private void DoTopicCreateEmbeddedOntology(Topic to) {
            DlgGetCreateDatasetOfTopicModeOptions _dlgDso = new();
            // The ontology counterpart of the context setup: corpus and topic are checked for an
            // existing EmbeddedOntology, and documents for an OntologyFile.
            _dlgDso.SetUp(LoadedCorpus, "You are about to create an embedded ontology for topic '" + LoadedCorpus.CorpusElementToDisplay(to) + "'.", to, DatasetKind.Ontology, cor => cor.EmbeddedOntology != null, x => x.EmbeddedOntology != null, doc => doc.OntologyFile != null);
            if (_dlgDso.ShowDialog() != DialogResult.OK) return;
            BeginLongOperation("Creating topic embedded ontology...");
            try {
                // Beyond the creation mode, ontology creation also takes two dialog choices. One
                // sets whether text content is copied from the documents, the other sets the
                // propagate mode for context.
                var _ontology = to.CreateEmbeddedOntology(_dlgDso.Data_CreateMode, _dlgDso.Data_CopyTextContentFromDocuments, _dlgDso.Data_PropagateModeContext);
                // The new ontology's embedded team is merged into the corpus team, as for
                // contexts, so the two stay aligned after creation.
                TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, _ontology.EmbeddedTeam, false);
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException(_dlgDso.Text, "The topic embedded ontology could not be created.", _ex);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            RefreshUI();
            // Opens the freshly created ontology, read back from the topic, in its embedded
            // dataset window once the page has been refreshed.
            ServiceFacade.OpenEmbeddedDatasetWindow(to.EmbeddedOntology);
        }
        private void DoTopicPropagateEmbeddedOntology(Topic to) {
            DlgGetPropagateDependentDatasetOptions iDlg = new();
            // Shares m_pddop with the context and question set propagation commands, so the last
            // confirmed options carry across dataset kinds.
            iDlg.SetUp(LoadedCorpus, "You are about to propagate the ontology embedded in topic '" + LoadedCorpus.CorpusElementToDisplay(to) + "'.", DatasetKind.Ontology, m_pddop);
            if (iDlg.ShowDialog() != DialogResult.OK) return;
            m_pddop = iDlg.Data_Options;
            BeginLongOperation("Propagating topic embedded ontology...");
            try {
                // After success only RefreshUI runs; RefreshPageData is not called on this path.
                to.PropagateEmbeddedOntology(m_pddop);
            } catch (Exception iEx) {
                Basics.WinForms.CommonDialogs.ShowDlgException(iDlg.Text, "The embedded topic ontology could not be propagated.", iEx);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
        }
        private void DoTopicDeleteEmbeddedOntology(Topic to) {
            // Deletion happens only after confirmation; declining returns before any long
            // operation starts.
            if (!Basics.WinForms.CommonDialogs.GetDlgConfirmation("Delete Topic Embedded Ontology", "You are about to delete the ontology embedded in topic " + to.Key + ".\nAre you sure?")) return;
            BeginLongOperation("Deleting topic embedded ontology...");
            try {
                to.DeleteEmbeddedOntology();
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException("Delete Topic Embedded Ontology", "The topic embedded ontology could not be deleted.", _ex);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            RefreshUI();
        }
        private void DoTopicCreateEmbeddedQuestionSet(Topic to) {
            DlgGetCreateDatasetOfTopicModeOptions _dlgDso = new();
            // The document predicate is constant false, so the dialog never treats a document as
            // already holding a question set. Only the corpus and topics are checked for an
            // existing EmbeddedQuestionSet.
            _dlgDso.SetUp(LoadedCorpus, "You are about to create an embedded question set for topic '" + LoadedCorpus.CorpusElementToDisplay(to) + "'.", to, DatasetKind.QuestionSet, cor => cor.EmbeddedQuestionSet != null, x => x.EmbeddedQuestionSet != null, doc => false);
            if (_dlgDso.ShowDialog() != DialogResult.OK) return;
            BeginLongOperation("Creating topic embedded question set...");
            try {
                // Question set creation takes the creation mode and the propagate mode for
                // context, but no text-copy flag.
                var _questionSet = to.CreateEmbeddedQuestionSet(_dlgDso.Data_CreateMode, _dlgDso.Data_PropagateModeContext);
                TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, _questionSet.EmbeddedTeam, false);
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException(_dlgDso.Text, "The topic embedded question set could not be created.", _ex);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            RefreshUI();
            ServiceFacade.OpenEmbeddedDatasetWindow(to.EmbeddedQuestionSet);
        }
        private void DoTopicPropagateEmbeddedQuestionSet(Topic to) {
            DlgGetPropagateDependentDatasetOptions iDlg = new();
            // Same remembered-options flow as the other propagate commands: the dialog opens with
            // m_pddop, and m_pddop is replaced only on OK.
            iDlg.SetUp(LoadedCorpus, "You are about to propagate the question set embedded in topic '" + LoadedCorpus.CorpusElementToDisplay(to) + "'.", DatasetKind.QuestionSet, m_pddop);
            if (iDlg.ShowDialog() != DialogResult.OK) return;
            m_pddop = iDlg.Data_Options;
            BeginLongOperation("Propagating topic embedded question set...");
            try {
                to.PropagateEmbeddedQuestionSet(m_pddop);
            } catch (Exception iEx) {
                Basics.WinForms.CommonDialogs.ShowDlgException(iDlg.Text, "The embedded topic question set could not be propagated.", iEx);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshUI();
        }
        private void DoTopicDeleteEmbeddedQuestionSet(Topic to) {
            // Confirmation comes first; the long operation begins only after the user accepts.
            if (!Basics.WinForms.CommonDialogs.GetDlgConfirmation("Delete Topic Embedded Question Set", "You are about to delete the question set embedded in topic " + to.Key + ".\nAre you sure?")) return;
            BeginLongOperation("Deleting topic embedded question set...");
            try {
                to.DeleteEmbeddedQuestionSet();
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException("Delete Topic Embedded Question Set", "The topic embedded question set could not be deleted.", _ex);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            RefreshUI();
        }
        private void DoActiveDocumentsDelete() {
            // Hands every active document to the shared element deletion.
            DeleteElements(LoadedCorpus.Corpus.ActiveDocuments);
        }
        private void DoActiveDocumentsDeleteDiscard() {
            // Narrows deletion to the active documents whose Discard flag is set; the others are
            // left in place.
            DeleteElements(LoadedCorpus.Corpus.ActiveDocuments.Where(doc => doc.Discard));
        }
        private void DoActiveDocumentsMove() {
            // Hands every active document to the shared move operation.
            DoMoveElements(LoadedCorpus.Corpus.ActiveDocuments);
        }
        private void DoActiveDocumentsAutoTitle() {
            // Any associated file qualifies a document for auto titling, so documents with only a
            // source file and no text file are included.
            var _docs = LoadedCorpus.Corpus.ActiveDocuments.Where(doc => doc.Files.Any()).ToList();
            if (_docs.Count == 0) {
                Basics.WinForms.CommonDialogs.ShowDlgInformation("Auto Title", "There are no documents for which titles can be automatically obtained. Please make sure that there are documents having an associated text and/or source file.");
                return;
            } else if (!Basics.WinForms.CommonDialogs.GetDlgConfirmation("Auto Title", "You are about to automatically obtain titles for " + DataConversion.Int32ToTextCount(_docs.Count, "document", "documents") + ".\nAre you sure?")) return;
            BeginLongOperation("Obtaining auto titles...");
            // The progress bar's range is the number of documents in the list, and the counter
            // below reports 1 through that number as each document finishes. For 4 documents, the
            // reports are 1, 2, 3 and 4.
            BeginUiProgress(_docs.Count);
            try {
                int _completedCount = 0;
                foreach (var _doc in _docs) {
                    // The loop stops at the first exception. Documents handled before it keep
                    // their new titles, and the rest are left unchanged.
                    _doc.SetAutoTitleFromFile();
                    _completedCount += 1;
                    ReportUiProgress(_completedCount);
                }
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException("Auto Title", "Titles could not be automatically obtained for all documents.", _ex);
                return;
            } finally {
                // The progress bar is closed before the long operation, the reverse of the order
                // in which they were begun.
                EndUiProgress();
                EndLongOperation();
            }
            // Reached only when every document succeeded. ShowData is called here instead of
            // RefreshUI, as in the other bulk edits.
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            ShowData();
        }
        private void DoActiveDocumentsAutoLanguage() {
            // Language detection needs a text file specifically; unlike auto title and auto source
            // id, a source file alone does not qualify.
            var _docs = LoadedCorpus.Corpus.ActiveDocuments.Where(doc => doc.TextFile != null).ToList();
            if (_docs.Count == 0) {
                Basics.WinForms.CommonDialogs.ShowDlgInformation("Auto Language", "There are no documents for which the language can be automatically determined. Please make sure that there are documents having an associated text file.");
                return;
            } else if (!Basics.WinForms.CommonDialogs.GetDlgConfirmation("Auto Language", "You are about to automatically set the language for " + DataConversion.Int32ToTextCount(_docs.Count, "document", "documents") + ".\nAre you sure?")) return;
            BeginLongOperation("Setting language automatically...");
            BeginUiProgress(_docs.Count);
            try {
                int _completedCount = 0;
                foreach (var _doc in _docs) {
                    // Each call works on one document; a failure partway leaves the earlier
                    // documents with their detected language.
                    _doc.SetAutoLanguage();
                    _completedCount += 1;
                    ReportUiProgress(_completedCount);
                }
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException("Auto Language", "The language could not be automatically determined for all documents.", _ex);
                return;
            } finally {
                EndUiProgress();
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            ShowData();
        }
        private void DoActiveDocumentsAutoSourceId() {
            // Uses the same any-file filter as auto title, since source ids are also read from
            // text or source files.
            var _docs = LoadedCorpus.Corpus.ActiveDocuments.Where(doc => doc.Files.Any()).ToList();
            if (_docs.Count == 0) {
                Basics.WinForms.CommonDialogs.ShowDlgInformation("Auto Source Id", "There are no documents for which source ids can be automatically obtained. Please make sure that there are documents having an associated text and/or source file.");
                return;
            } else if (!Basics.WinForms.CommonDialogs.GetDlgConfirmation("Auto Source Id", "You are about to automatically obtain source ids for " + DataConversion.Int32ToTextCount(_docs.Count, "document", "documents") + ".\nAre you sure?")) return;
            BeginLongOperation("Obtaining auto source ids...");
            BeginUiProgress(_docs.Count);
            try {
                int _completedCount = 0;
                foreach (var _doc in _docs) {
                    // Counting after each call means the progress bar shows only documents that
                    // completed without throwing.
                    _doc.SetAutoSourceIdFromFile();
                    _completedCount += 1;
                    ReportUiProgress(_completedCount);
                }
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException("Auto Source Id", "Source ids could not be automatically obtained for all documents.", _ex);
                return;
            } finally {
                EndUiProgress();
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            ShowData();
        }
        private void DoActiveDocumentsAddLabel(Label la) {
            // Labels can be added to every active document, so the only precondition is that at
            // least one exists.
            var _docs = LoadedCorpus.Corpus.ActiveDocuments.ToList();
            if (_docs.Count == 0) {
                Basics.WinForms.CommonDialogs.ShowDlgInformation("Add Label", "There are no documents for which a label can be added.");
                return;
            }
            DlgPickItem _dlg = new();
            // The pick dialog lists every label in the corpus, with the passed label la given to
            // the dialog so it can offer it as the initial choice.
            _dlg.SetUp("Add Label", "Select the label to add to " + DataConversion.Int32ToTextCount(_docs.Count, "document", "documents") + ":", LoadedCorpus, LoadedCorpus.Corpus.AllLabels, false, la);
            if (_dlg.ShowDialog() != DialogResult.OK) return;
            BeginLongOperation("Adding label...");
            BeginUiProgress(_docs.Count);
            // The picked item is cast to Label before the try block and is applied unchanged to
            // every document in the loop.
            var _label = (Label)_dlg.Data_Item;
            try {
                int _completedCount = 0;
                foreach (var _doc in _docs) {
                    // Whether re-adding a label a document already carries is ignored or rejected
                    // depends on AddLabel; any exception here ends the loop with the earlier
                    // documents already changed.
                    _doc.AddLabel(_label);
                    _completedCount += 1;
                    ReportUiProgress(_completedCount);
                }
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException("Add Label", "The label could not be added to all documents.", _ex);
                return;
            } finally {
                EndUiProgress();
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            ShowData();
        }
        private void DoActiveDocumentsAddTopic(Topic to) {
            // Takes all active documents; the topic offered for preselection comes from the
            // caller's argument.
            var _docs = LoadedCorpus.Corpus.ActiveDocuments.ToList();
            if (_docs.Count == 0) {
                Basics.WinForms.CommonDialogs.ShowDlgInformation("Add Topic", "There are no documents for which a topic can be added.");
                return;
            }
            DlgPickItem _dlg = new();
            // The pick dialog lists every topic in the corpus, and the chosen item is cast to
            // Topic below.
            _dlg.SetUp("Add Topic", "Select the topic to add to " + DataConversion.Int32ToTextCount(_docs.Count, "document", "documents") + ":", LoadedCorpus, LoadedCorpus.Corpus.AllTopics, false, to);
            if (_dlg.ShowDialog() != DialogResult.OK) return;
            BeginLongOperation("Adding topic...");
            BeginUiProgress(_docs.Count);
            var _topic = (Topic)_dlg.Data_Item;
            try {
                int _completedCount = 0;
                foreach (var _doc in _docs) {
                    // Each document receives the same picked topic. A failure reports that the
                    // topic could not be added to all documents, leaving earlier ones updated.
                    _doc.AddTopic(_topic);
                    _completedCount += 1;
                    ReportUiProgress(_completedCount);
                }
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException("Add Topic", "The topic could not be added to all documents.", _ex);
                return;
            } finally {
                EndUiProgress();
                EndLongOperation();
            }
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            ShowData();
        }
        private void DoActiveDocumentsAddAuthor(Author au) {
            // Takes all active documents; the author argument is passed to the dialog as the
            // initial choice.
            var _docs = LoadedCorpus.Corpus.ActiveDocuments.ToList();
            if (_docs.Count == 0) {
                Basics.WinForms.CommonDialogs.ShowDlgInformation("Add Author", "There are no documents for which a author can be added.");
                return;
            }
            DlgPickItem _dlg = new();
            // The pick dialog lists every author in the corpus. The bulk edit stops if it is
            // cancelled.
            _dlg.SetUp("Add Author", "Select the author to add to " + DataConversion.Int32ToTextCount(_docs.Count, "document", "documents") + ":", LoadedCorpus, LoadedCorpus.Corpus.AllAuthors, false, au);
            if (_dlg.ShowDialog() != DialogResult.OK) return;
            BeginLongOperation("Adding author...");
            BeginUiProgress(_docs.Count);
            var _author = (Author)_dlg.Data_Item;
            try {
                int _completedCount = 0;
                foreach (var _doc in _docs) {
                    // The picked author is added to each document in turn, and progress is
                    // reported after each success.
                    _doc.AddAuthor(_author);
                    _completedCount += 1;
                    ReportUiProgress(_completedCount);
                }
            } catch (Exception _ex) {
                Basics.WinForms.CommonDialogs.ShowDlgException("Add Author", "The author could not be added to all documents.", _ex);
                return;
            } finally {
                EndUiProgress();
                EndLongOperation();
            }
            // The dirty flag and the refresh run only when every document accepted the author.
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            ShowData();
        }
    }
}
