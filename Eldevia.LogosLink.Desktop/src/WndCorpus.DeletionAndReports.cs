/*
 * Deletes corpus elements, one at a time or as a batch, keeping the list or tree view, property
 * pages and dirty flag in step. It also builds aggregate statistics reports and moves elements. A
 * batch deletion asks for confirmation once in DeleteElements and then calls DeleteElement in
 * batch mode, which skips its own prompt and defers the ShowData and RefreshPageData calls to the
 * batch. Each report method collects datasets between BeginLongOperation and EndLongOperation,
 * stops when nothing was found, and hands the data to StatsReportComposer. A null result from the
 * composer means no page is shown.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.OntologyEngine;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common.Properties;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.DecisionKeyWizard.Engine;
using Eldevia.DecisionKeyWizard.UserInterface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.Desktop.Dialogs.Ontology;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.Desktop.Dialogs.Context;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop
{
    partial class WndCorpus
    {
        /// <summary>
        /// Returns true when at least one element was deleted; returns false on empty input or
        /// cancellation. A single element goes to DeleteElement in non-batch mode, so it shows its
        /// own prompt and refreshes the view itself.
        /// </summary>
        private bool DeleteElements(IEnumerable<CorpusElement> cores)
        {
            if (!cores.Any())
            {
                CommonDialogs.ShowDlgInformation("Delete", "There are no elements to delete.");
                return false;
            }

            // The list gives the count, but later checks enumerate cores again, so the input must
            // give the same items each time it is enumerated.
            var cs = cores.ToList();

            if (cs.Count == 1)
            {
                return DeleteElement(cs[0], false);
            }

            ItemTypeName itn;
            // The wording depends on the runtime types. Three Topics give the topic type's own
            // plural, while a mix such as a Topic and a Label falls back to the generic
            // "Elements".
            if (cores.Select(core => core.GetType()).Distinct().Count() == 1)
            {
                itn = UiUtils.CorpusElementTypeToDisplay(cores.First());
            }
            else
            {
                itn = new ItemTypeName("Element", "Elements", "");
            }

            var bDeleteFiles = false;

            // When any Document is present, a Yes/No/Cancel prompt with No as the default decides
            // whether document files are deleted too. Cancel ends the method before anything is
            // deleted.
            if (cores.Any(core => core is Document))
            {
                var bSomeOthers = cores.Any(core => core is not Document);
                var sMessage = $"You are about to delete {DataConversion.Int32ToTextCount(cs.Count)} {itn.PluralFull.ToLower()}"
                    + (bSomeOthers ? ", including some documents," : string.Empty)
                    + $" plus the associated information.\nDo you want to delete the document files as well?";
                var res = CommonDialogs.GetDlgYesNoCancel("Delete " + itn.SingularFull, sMessage, MessageBoxDefaultButton.Button2);
                switch (res)
                {
                    case DialogResult.Yes:
                        bDeleteFiles = true;
                        break;
                    case DialogResult.No:
                        bDeleteFiles = false;
                        break;
                    case DialogResult.Cancel:
                        return false;
                    default:
                        throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("dialog result", res);
                }

                // Write access is checked before any deletion, so a refusal leaves the whole batch
                // untouched.
                if (bDeleteFiles && !CheckWriteAccessMode("delete files")) return false;
            }
            else
            {
                if (!CommonDialogs.GetDlgConfirmation("Delete " + itn.PluralFull,
                        $"You are about to delete {DataConversion.Int32ToTextCount(cs.Count)} {itn.PluralFull.ToLower()} plus the associated information.\nAre you sure?"))
                    return false;
            }

            var bDeleted = false;

            // The |= makes the result true if any one deletion succeeds. DeleteElement catches its
            // own exceptions, so a failed element does not stop the rest. The file flag is passed
            // to every element, but only Documents use it.
            cores.ToList().ForEach(core => { bDeleted |= DeleteElement(core, true, bDeleteFiles); });

            // Batch-mode DeleteElement skips ShowData and RefreshPageData, so they run once here.
            // ShowData runs only when Labels, Topics or Authors were among the elements.
            if (cores.Any(core => core is Label || core is Topic || core is Author))
            {
                ShowData();
            }

            RefreshPageData();

            return bDeleted;
        }

        /// <summary>
        /// Non-batch calls prompt the user. Batch calls skip the prompt and take the file choice
        /// from bDeleteFilesIfDocument, with null treated as false. Returns false on cancellation,
        /// on a refused write-access check, or when Delete throws.
        /// </summary>
        private bool DeleteElement(CorpusElement core, bool bIsBatch, bool? bDeleteFilesIfDocument = null)
        {
            // Dependents are gathered before the element is deleted: all descendants of a folder,
            // or a document's outgoing and incoming references. The reference list is copied with
            // ToList. Other known types have none (null), and any other type throws.
            IEnumerable<CorpusElement> coresDependent = core switch {
                Folder => ((Folder)core).GetDescendants(),
                Label => null,
                Topic => null,
                Author => null,
                Document => (((Document)core).AllOutgoingDocumentReferences).Cast<CorpusElement>().Concat(((Document)core).AllIncomingDocumentReferences).ToList(),
                DocumentReference => null,
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", core)
            };

            var it = UiUtils.CorpusElementTypeToDisplay(core);

            Document? doc = null;

            var bDeleteFiles = false;
            

            // In single mode the prompt depends on the type: Documents also ask about their files,
            // and everything else gets a plain yes/no confirmation.
            if (!bIsBatch)
            {
                if (core is Document dochandle)
                {
                    doc = dochandle;
                    var res = CommonDialogs.GetDlgYesNoCancel("Delete " + it.SingularFull, $"You are about to delete {it.SingularFull.ToLower()} '{UiUtils.CorpusElementToDisplay(core, true, Options.Anonymise)}' plus the associated information." + "\nDo you want to delete the associated files as well?");
                    switch (res)
                    {
                        case DialogResult.Yes:
                            bDeleteFiles = true;
                            break;
                        case DialogResult.No:
                            bDeleteFiles = false;
                            break;
                        case DialogResult.Cancel:
                            return false;
                        default:
                            throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("dialog result", res);
                    }
                    // Wanting the files deleted without write access cancels the whole deletion,
                    // not just the file part.
                    if (bDeleteFiles && !CheckWriteAccessMode("delete files")) return false;
                }
                else
                {
                    if (!CommonDialogs.GetDlgConfirmation("Delete " + it.SingularFull, $"You are about to delete {it.SingularFull.ToLower()} '{UiUtils.CorpusElementToDisplay(core, true, Options.Anonymise)}' plus the associated information.\nAre you sure?"))
                        return false;
                }
            }
            else
            {
                // In batch mode, doc is set only for Documents, so every other type takes the
                // parameterless Delete path below.
                doc = core as Document;
                bDeleteFiles = bDeleteFilesIfDocument ?? false;
            }

            try
            {
                // Documents use the Delete overload that carries the file choice; all other
                // elements use the plain Delete.
                if (doc != null)
                {
                    doc.Delete(bDeleteFiles);
                }
                else
                {
                    core.Delete();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Delete " + it.SingularFull, $"The {it.SingularFull.ToLower()} could not be deleted.", ex);
                return false;
            }

            // View updates run only after a successful Delete. Nodes are removed first, then the
            // bookmark and comment views are redrawn, and then the property pages of the
            // dependents and of the element itself are closed.
            RemoveElementFromListOrTree(core, coresDependent);

            m_bmkvman.Show(); // in case some bookmarks are now no longer visible.
            m_comvman.Show(); // in case some comments are now no longer visible.
            coresDependent?.ForEach(ar => CloseElementPropertyPage(ar, true));
            CloseElementPropertyPage(core, true);
            // Marking the corpus dirty is what records that it has unsaved changes after this
            // deletion.
            LoadedCorpus.IsDirty = true;
            RefreshUI();
            // Only single deletions refresh here; a batch leaves this to DeleteElements so it
            // refreshes once.
            if (!bIsBatch)
            {
                switch (core)
                {
                    case Label:
                    case Topic:
                    case Author:
                        ShowData();
                        break;
                }
            }

            if (!bIsBatch)
            {
                RefreshPageData();
            }
            return true;
        }

        /// <summary>
        /// In list mode only Documents are removed, the element itself and any dependent documents.
        /// The ?. on dependents skips those that FindEntity does not return.
        /// </summary>
        private void RemoveElementFromListOrTree(CorpusElement core, IEnumerable<CorpusElement>? coresDependent)
        {
            switch (Options.OrganiseMode)
            {
                case CorpusOrganiseMode.AsList:
                    if (core is Document docelt)
                    {
                        lvDocuments.FindEntity(docelt).Remove();
                        if (coresDependent != null)
                        {
                            coresDependent.OfType<Document>().ForEach(docFind =>
                                lvDocuments.FindEntity(docFind)?.Remove());
                        }
                    }

                    break;
                case CorpusOrganiseMode.ByFolder:
                case CorpusOrganiseMode.ByLabel:
                case CorpusOrganiseMode.ByTopic:
                case CorpusOrganiseMode.ByAuthor:
                case CorpusOrganiseMode.ByLinkedTheme:
                case CorpusOrganiseMode.ByLinkedAgent:
                    // m_tvim maps an element to a tuple of one node (Item1) and a collection of
                    // further nodes (Item2), and all of them are removed. The check skips elements
                    // that have no nodes.
                    if (m_tvim.ContainsItem(core))
                    {
                        m_tvim[core].Item2.ForEach(tno => tno.Remove());
                        m_tvim[core].Item1.Remove();
                    }
                    if (coresDependent != null)
                    {
                        // Dependents recurse with null dependents, so the recursion is one level
                        // deep. For a folder this still covers everything, because GetDescendants
                        // already supplied every descendant.
                        coresDependent.ForEach(coreFind => RemoveElementFromListOrTree(coreFind, null));
                    }
                    // The mapping entry is removed whether or not nodes were found above.
                    m_tvim.RemoveItem(core);
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("corpus organise mode", Options.OrganiseMode);
            }
        }

        /// <summary>
        /// Pending text edits are committed first so the statistics include them.
        /// </summary>
        private void DoShowCorpusStatsReport()
        {
            CommitTextContentChanges();


            var comp = new StatsReportComposer(this.LoadedCorpus);

            var s = comp.ComposeCorpusStatsReport(this.LoadedCorpus.Corpus, GetCorpusFilterInfo());
            if (s == null)
            {
                return;
            }

            DoShowReportPage("Corpus Statistics", "Stats", s);
        }

        /// <summary>
        /// Gathers contexts from three sources: active documents with a context file (loaded via
        /// GetContext), embedded contexts of active topics, and the corpus's own embedded context.
        /// For example, two documents with context files, one topic with an embedded context and a
        /// corpus context give four contexts.
        /// </summary>
        private void DoShowAggregateContextStatsReport()
        {
            BeginLongOperation("Loading contexts...");
            List<Context> cs;
            try
            {
                cs = this.LoadedCorpus.Corpus.ActiveDocuments.Where(doc => doc.ContextFile != null).Select(doc => doc.GetContext().Dataset).ToList();
                cs.AddRange(
                    this.LoadedCorpus.Corpus.ActiveTopics.Where(to => to.EmbeddedContext != null).Select(to => to.EmbeddedContext!)
                );
                if (this.LoadedCorpus.Corpus.EmbeddedContext != null) cs.Add(this.LoadedCorpus.Corpus.EmbeddedContext);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Aggregate Context Statistics", "Contexts could not be loaded.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }

            // The empty check runs after the long operation has ended, so its message is not shown
            // while the busy state is active.
            if (cs.Count == 0)
            {
                CommonDialogs.ShowDlgExclamation("Aggregate Context Statistics", "There are no contexts to process.");
                return;
            }

            var comp = new StatsReportComposer(this.LoadedCorpus);

            var s = comp.ComposeAggregateContextStatsReport(cs, GetCorpusFilterInfo());
            if (s == null)
            {
                return;
            }

            DoShowReportPage("Aggregate Context Statistics", "Stats", s);
        }

        /// <summary>
        /// Follows the same pattern as the context report, gathering from document ontology files,
        /// topic-embedded ontologies and the corpus-embedded ontology.
        /// </summary>
        private void DoShowAggregateOntologyStatsReport()
        {
            BeginLongOperation("Loading ontologies...");
            List<Ontology> cs;
            try
            {
                cs = this.LoadedCorpus.Corpus.ActiveDocuments.Where(doc => doc.OntologyFile != null).Select(doc => doc.GetOntology().Dataset).ToList();
                cs.AddRange(
                    this.LoadedCorpus.Corpus.ActiveTopics.Where(to => to.EmbeddedOntology != null).Select(to => to.EmbeddedOntology!)
                );
                if (this.LoadedCorpus.Corpus.EmbeddedOntology != null) cs.Add(this.LoadedCorpus.Corpus.EmbeddedOntology);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Aggregate Ontology Statistics", "Ontologies could not be loaded.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }

            if (cs.Count == 0)
            {
                CommonDialogs.ShowDlgExclamation("Aggregate Ontology Statistics", "There are no ontologies to process.");
                return;
            }

            var comp = new StatsReportComposer(this.LoadedCorpus);

            var s = comp.ComposeAggregateOntologyStatsReport(cs, GetCorpusFilterInfo());
            if (s == null)
            {
                return;
            }

            DoShowReportPage("Aggregate Ontology Statistics", "Stats", s);
        }

        /// <summary>
        /// Argumentation models come only from active documents with a model file; topics and the
        /// corpus are not searched.
        /// </summary>
        private void DoShowAggregateArgumentationModelStatsReport()
        {
            BeginLongOperation("Loading argumentation models...");
            List<ArgumentationModel> cs;
            try
            {
                cs = this.LoadedCorpus.Corpus.ActiveDocuments.Where(doc => doc.ArgumentationModelFile != null).Select(doc => doc.GetArgumentationModel().Dataset).ToList();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Aggregate Argumentation Model Statistics", "Argumentation models could not be loaded.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }

            if (cs.Count == 0)
            {
                CommonDialogs.ShowDlgExclamation("Aggregate Argumentation Model Statistics", "There are no argumentation models to process.");
                return;
            }

            var comp = new StatsReportComposer(this.LoadedCorpus);

            var s = comp.ComposeAggregateArgumentationModelStatsReport(cs, GetCorpusFilterInfo());
            if (s == null)
            {
                return;
            }

            DoShowReportPage("Aggregate Argumentation Model Statistics", "Stats", s);
        }

        /// <summary>
        /// Question sets come only from topics and the corpus; documents are not searched.
        /// </summary>
        private void DoShowAggregateQuestionSetStatsReport()
        {
            BeginLongOperation("Loading question sets...");
            List<QuestionSet> cs;
            try
            {
                cs = this.LoadedCorpus.Corpus.ActiveTopics.Where(to => to.EmbeddedQuestionSet != null).Select(to => to.EmbeddedQuestionSet!).ToList();
                if (this.LoadedCorpus.Corpus.EmbeddedQuestionSet != null) cs.Add(this.LoadedCorpus.Corpus.EmbeddedQuestionSet);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Aggregate Question Set Statistics", "Question sets could not be loaded.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }

            if (cs.Count == 0)
            {
                CommonDialogs.ShowDlgExclamation("Aggregate Question Set Statistics", "There are no question sets to process.");
                return;
            }

            var comp = new StatsReportComposer(this.LoadedCorpus);

            var s = comp.ComposeAggregateQuestionSetStatsReport(cs, GetCorpusFilterInfo());
            if (s == null)
            {
                return;
            }

            DoShowReportPage("Aggregate Question Set Statistics", "Stats", s);
        }

        /// <summary>
        /// Agency models come only from active documents with a model file, like argumentation
        /// models.
        /// </summary>
        private void DoShowAggregateAgencyModelStatsReport()
        {
            BeginLongOperation("Loading agency models...");
            List<AgencyModel> cs;
            try
            {
                cs = this.LoadedCorpus.Corpus.ActiveDocuments.Where(doc => doc.AgencyModelFile != null).Select(doc => doc.GetAgencyModel().Dataset).ToList();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Aggregate Agency Model Statistics", "Agency models could not be loaded.", ex);
                return;
            }
            finally
            {
                EndLongOperation();
            }

            if (cs.Count == 0)
            {
                CommonDialogs.ShowDlgExclamation("Aggregate Agency Model Statistics", "There are no agency models to process.");
                return;
            }

            var comp = new StatsReportComposer(this.LoadedCorpus);

            var s = comp.ComposeAggregateAgencyModelStatsReport(cs, GetCorpusFilterInfo());
            if (s == null)
            {
                return;
            }

            DoShowReportPage("Aggregate Agency Model Statistics", "Stats", s);
        }

        /// <summary>
        /// Dispatch depends on the first element's type. Every element must share it, or Cast
        /// throws InvalidCastException when ToList reaches a different type.
        /// </summary>
        internal void DoMoveElements(IEnumerable<CorpusElement> cores)
        {
            if (!cores.Any())
            {
                CommonDialogs.ShowDlgInformation("Move", "There are no elements to move.");
                return;
            }

            var core0 = cores.ElementAt(0);

            switch (core0)
            {
                case Folder:
                    MoveElements_Folders(cores.Cast<Folder>().ToList());
                    break;
                case Topic:
                    MoveElements_Topics(cores.Cast<Topic>().ToList());
                    break;
                case Document:
                    MoveElements_Documents(cores.Cast<Document>().ToList());
                    break;
                default:
                    // Types other than Folder, Topic and Document, such as Labels, Authors and
                    // document references, cannot be moved and throw.
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", cores);
            }
        }

#region Move: Folders
        /// <summary>
        /// A root folder anywhere in the selection cancels the whole move before the dialog opens.
        /// </summary>
        private void MoveElements_Folders(List<Folder> fos)
        {
            if (fos.Any(fo => fo.IsRoot))
            {
                CommonDialogs.ShowDlgExclamation("Move Folder", "The root folder cannot be moved.");
                return;
            }

            var dlg = new DlgMoveCorpusElements();
            // Every folder in the corpus is offered as a target. The lambdas give the dialog each
            // folder's parent folder (twice) and its subfolders.
            dlg.SetUp(
                this.LoadedCorpus,
                fos,
                this.LoadedCorpus.Corpus.AllFolders,
                fo => fo.ParentFolder,
                fo => fo.ParentFolder,
                fo => fo.SubFolders,
                false,
                "Move &directories too"
            );
            if (dlg.ShowDialog() != DialogResult.OK) return;
            var foNewLocation = (Folder)dlg.Data_Target!;
            // If every folder is already under the target, nothing happens. Otherwise, folders
            // already there are skipped in the loop below.
            if (fos.All(fo => fo.ParentFolder == foNewLocation))
                return;

            // Moving only inside the corpus, without the directories on disk, needs a second
            // confirmation; declining it cancels the move.
            if (!dlg.Data_MovePhysical
                && !CommonDialogs.GetDlgConfirmation(dlg.Text, $"You are about to move {DataConversion.Int32ToTextCount(fos.Count, "folder", "folders")} without moving the associated directories on disk.\nAre you sure?")
                ) return;


            var bAnyMoved = false;
            // bAnyMoved controls what happens after an error. If three folders are selected and
            // the second throws, the first has moved, so the corpus is still marked dirty and the
            // view refreshed to show the partial move. If the first throws, the method returns
            // with no refresh.
            try
            {
                foreach (var fo in fos)
                {
                    if (fo.ParentFolder != foNewLocation)
                    {
                        fo.Move(foNewLocation, dlg.Data_MovePhysical);
                        bAnyMoved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The folders could not be moved.", ex);
                if (!bAnyMoved) return;
            }

            LoadedCorpus.IsDirty = true;
            ShowData();
            RefreshPageData();
        }

#endregion
    }
}
