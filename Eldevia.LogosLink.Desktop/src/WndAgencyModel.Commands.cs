/*
 * Implements the agency model window's commands: opening, closing and deleting element property
 * pages, opening analyser pages, creating, inserting, propagating and deleting the embedded
 * context, ontology, argumentation model and team, and adding new speakers, entities and
 * responses. Each command follows the same shape: an optional confirmation or input dialog, one
 * call into LoadedAgencyModel.AgencyModel wrapped in try/catch that reports failure in a dialog
 * and stops, then IsDirty set and the UI refreshed. Property pages are keyed by element Key, so
 * reopening an element activates its existing tab. Events raised by pages call back into these
 * same methods, so navigation from one page can open or delete others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Dialogs.AgencyModel;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.AgencyModel;
using Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using Speaker = Eldevia.LogosLink.AgencyEngine.Speaker;
using Entity = Eldevia.LogosLink.AgencyEngine.Entity;

namespace Eldevia.LogosLink.Desktop {
    internal partial class WndAgencyModel : WndDataset {

        /// <summary>
        /// Opens or activates the property page for an element and returns it. If SetActivePage
        /// finds a tab keyed by ayme.Key, that tab becomes the active page and is returned at once,
        /// so an element never gets two property tabs. epaSource is the panel the request came from
        /// and is only a default target.
        /// </summary>
        private PageAgencyModelElementProperties OpenElementPropertyPage(AgencyModelElement ayme, BetterTabControl.Panel epaSource) {
            if (SetActivePage(ayme.Key))
                return (PageAgencyModelElementProperties)((object)tabMain.ActivePage);
            BeginLongOperation("Opening properties...");
            BetterTabControl.Panel epaTarget = epaSource;
            // Holding Shift sends the page to the other panel. For example, a request from
            // Panel.First with Shift down targets Panel.Second. Any other enum value throws.
            if (ModifierKeys.HasFlag(Keys.Shift))
                epaTarget = epaTarget switch { BetterTabControl.Panel.First => BetterTabControl.Panel.Second, BetterTabControl.Panel.Second => BetterTabControl.Panel.First,
                    _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("panel", epaTarget) };
            // The page class is chosen by the runtime type of the element. A Response page also
            // forwards its highlight requests to txconedMain, so ranges picked on the page are
            // marked in the main text. Any element of another type throws before any handler is
            // attached.
            PageAgencyModelElementProperties wqoTabPage = ayme switch {
                Entity ent => new PageEntityProperties().SetAnd(x => x.SetUp(LoadedAgencyModel, ent)),
                Speaker spk => new PageSpeakerProperties().SetAnd(x => x.SetUp(LoadedAgencyModel, spk)),
                Response rsp => new PageResponseProperties().SetAnd(x => {
                    x.SetUp(LoadedAgencyModel, rsp);
                    x.TextHighlightRequested += delegate(object _, TextHighlightEventArgs e) { txconedMain.HighlightSimple(e.Ranges); };
                }),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("agency model element", ayme)
            };
            // Navigation from a page re-enters this method, so a page that is already open is
            // activated again rather than duplicated.
            wqoTabPage.NavRequested += delegate(object _, ElementAndPanelEventArgs e) { OpenElementPropertyPage((AgencyModelElement)e.Element, e.Panel); };
            // Sync from a property page selects the element in the tree through
            // SetSelectedElement_Tree. Analyser pages use SetSelectedElementAbsolute instead.
            wqoTabPage.SyncRequested += delegate(object _, ElementEventArgs e) { SetSelectedElement_Tree((AgencyModelElement)e.Element); };
            wqoTabPage.DeleteElementRequested += delegate(object _, ElementEventArgs e) { DeleteElement((AgencyModelElement)e.Element, false); };
            wqoTabPage.DeleteElementsRequested += delegate(object _, ElementsEventArgs e) { DeleteElements(e.Elements.Cast<AgencyModelElement>()); };
            // After an edit, the element's display is updated to the reported change level and
            // then every open page reloads its data, so other tabs showing the same element stay
            // current.
            wqoTabPage.ElementChanged += delegate(object _, ElementChangeEventArgs e) { UpdateElementAfterChange((AgencyModelElement)e.Element, e.Level); RefreshPageData(); };
            wqoTabPage.ToggleElementBookmarkRequested += delegate(object _, ElementEventArgs e) { ToggleElementBookmark((AgencyModelElement)e.Element); };
            wqoTabPage.AddNewElementCommentRequested += delegate(object _, ElementEventArgs e) { AddNewElementComment((AgencyModelElement)e.Element); };

            // The new page is scaled to the window's current DeviceDpi before it is added, so its
            // controls match the rest of the window.
            DpiScaler dpis = new DpiScaler(0, DeviceDpi);
            wqoTabPage.ProcessDpiScaling(dpis);

            // Placing a page in the second panel needs the tab control to be split, so the split
            // is switched on first.
            if (epaTarget == BetterTabControl.Panel.Second)
                tabMain.IsSplit = true;
            tabMain.AddNewPage(wqoTabPage, epaTarget);
            FormatTabPageForHighlights(wqoTabPage);
            EndLongOperation();
            return wqoTabPage;
        }

        /// <summary>
        /// Creates an analyser page of type T for the loaded model, wires its navigation events and
        /// adds it. The page goes to the secondary side only when the OpenOnSecondaryAnalytics
        /// setting is on and the page pane is already split; otherwise the flag passed to AddPage
        /// is false.
        /// </summary>
        private void AddAnalyserPage<T>() where T : PageAnalyserAgencyModel, new() {
            BeginLongOperation("Opening analyser...");
            T aypage = new T().SetAnd(x => x.SetUp(LoadedAgencyModel));
            aypage.NavRequested += delegate(object _, ElementAndPanelEventArgs e) { OpenElementPropertyPage((AgencyModelElement)e.Element, e.Panel); };
            // External navigation targets an element in another loaded dataset. That dataset is
            // opened in its own dependent window at the element's Id.
            aypage.ExternalNavRequested += delegate(object _, LoadedDatasetEventArgs e) { ServiceFacade.OpenDependentStandAloneDatasetWindow(e.LoadedDataset, e.Element.Id); };
            aypage.SyncRequested += delegate(object _, ElementEventArgs e) { SetSelectedElementAbsolute((AgencyModelElement)e.Element); };

            DpiScaler dpis = new DpiScaler(0, DeviceDpi);
            aypage.ProcessDpiScaling(dpis);

            AddPage(aypage, ServiceFacade.AppSettings.Settings.PageDisplay.OpenOnSecondaryAnalytics && IsPagePaneSplit);
            EndLongOperation();
        }

        /// <summary>
        /// Closes the property tab for an element, if one is open. If the page's Validate returns
        /// false, the tab is left open and nothing else happens.
        /// </summary>
        private void CloseElementPropertyPage(AgencyModelElement ayme) {
            BetterTabPageContent? wqoTabPage = tabMain.Pages.GetValueOrDefault(ayme.Key);
            if (wqoTabPage == null)
                return;
            if (!wqoTabPage.Validate())
                return;
            wqoTabPage.Remove();
        }

        /// <summary>
        /// The window's team is the agency model's embedded team. It is null when the model has
        /// none.
        /// </summary>
        protected internal override Team? Team { get { return LoadedAgencyModel.AgencyModel.EmbeddedTeam; } }

        /// <summary>
        /// Deletes several elements after one confirmation and returns true when at least one was
        /// deleted. A single element goes to DeleteElement with its own per-element prompt. When
        /// every element has the same runtime type, the dialog uses that type's display name; mixed
        /// types fall back to "Elements". For example, three Entity objects give a prompt naming
        /// three of the entity type's plural.
        /// </summary>
        private bool DeleteElements(IEnumerable<AgencyModelElement> aymes) {
            List<AgencyModelElement> aymes2 = aymes.ToList();
            if (aymes2.Count == 1)
                return DeleteElement(aymes2[0], false);
            // For an empty input the distinct type count is 0, so First is never called and the
            // generic name is used. The confirmation then reports a count of zero, and the method
            // returns false because nothing is deleted.
            ItemTypeName itnElements = aymes.Select(ayme => ayme.GetType()).Distinct().Count() == 1 ? UiUtils.AgencyModelElementTypeToDisplay(aymes.First())
                : new ItemTypeName("Element", "Elements", "");
            if (!CommonDialogs.GetDlgConfirmation("Delete " + itnElements.PluralFull, $"You are about to delete {DataConversion.Int32ToTextCount(aymes2.Count)} {itnElements.PluralFull.ToLower()} plus the associated information.\nAre you sure?"))
                return false;
            bool bDeleted = false;
            // Each deletion runs with bIsBatch true, so no further prompts appear. The |= keeps
            // going after a failed element, and each failure is reported by DeleteElement itself.
            aymes.ToList().ForEach(ayme => bDeleted |= DeleteElement(ayme, true));
            return bDeleted;
        }

        /// <summary>
        /// Deletes one element from the model and brings the UI in line. The confirmation is
        /// skipped when bIsBatch is true, because the batch caller has already asked. Returns false
        /// if the user declines or the model throws. In both cases the tree, pages and dirty flag
        /// are left untouched.
        /// </summary>
        private bool DeleteElement(AgencyModelElement ayme, bool bIsBatch) {
            ItemTypeName itnElement = UiUtils.AgencyModelElementTypeToDisplay(ayme);
            if (!bIsBatch) {
                if (!CommonDialogs.GetDlgConfirmation("Delete " + itnElement.SingularFull, $"You are about to delete {itnElement.SingularFull.ToLower()} '{LoadedAgencyModel.AgencyModelElementToDisplay(ayme)}' plus the associated information.\nAre you sure?"))
                    return false;
            } try {
                ayme.Delete();
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Delete " + itnElement.SingularFull, "The " + itnElement.SingularFull.ToLower() + " could not be deleted.", ex);
                return false;
            }
            // A deleted Response is handled by rebuilding the displayed data with ShowData. Other
            // elements are removed from the tree in place, with an empty dependent list.
            if (ayme is Response)
                ShowData();
            else RemoveElementFromListOrTree(ayme, []);
            // m_bmkvman and m_comvman are shown again after the model change, so they reflect the
            // deletion.
            m_bmkvman.Show();
            m_comvman.Show();
            // The element's property tab is closed only after the model deletion has succeeded.
            CloseElementPropertyPage(ayme);
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            return true;
        }

        /// <summary>
        /// Removes an element's UI objects and its m_tvim entry. Both the Item2 entries and the
        /// Item1 object are removed before the mapping entry, because they are looked up through
        /// it. Dependents are removed with a null dependent list, so recursion goes only one level
        /// below the caller's element.
        /// </summary>
        private void RemoveElementFromListOrTree(AgencyModelElement ayme, IEnumerable<AgencyModelElement>? aymesDependent) {
            m_tvim[ayme].Item2.ForEach(tno => tno.Remove());
            m_tvim[ayme].Item1.Remove();
            if (aymesDependent != null)
                aymesDependent.ForEach(aymeFind => RemoveElementFromListOrTree(aymeFind, null));
            m_tvim.RemoveItem(ayme);
        }

        /// <summary>
        /// Pending text edits are committed first, so the statistics count the current content. A
        /// null report means there is nothing to show, and no page is opened.
        /// </summary>
        private void DoShowStatsReport() {
            CommitTextContentChanges();
            StatsReportComposer rprtc = new StatsReportComposer(LoadedAgencyModel);
            string? strText = rprtc.ComposeAgencyModelStatsReport(LoadedAgencyModel.AgencyModel);
            if (strText == null)
                return;
            DoShowReportPage("Statistics", "Stats", strText);
        }

        /// <summary>
        /// Asks for a creation mode through a dialog, then creates the embedded context. The agency
        /// model's embedded team and the new context's team are passed to TeamCopier.Merge. On
        /// success the model is marked dirty, the window and pages refresh, and the new context
        /// opens in its own embedded dataset window. Cancelling the dialog changes nothing.
        /// </summary>
        private void DoCreateEmbeddedContext() {
            DlgGetCreateDatasetOfAgencyModelModeOptions dlgDatasetOfAgencyModelModeOptions = new DlgGetCreateDatasetOfAgencyModelModeOptions();
            dlgDatasetOfAgencyModelModeOptions.SetUp(LoadedAgencyModel, "You are about to create an embedded context for the agency model.", DatasetKind.Context);
            if (dlgDatasetOfAgencyModelModeOptions.ShowDialog() != DialogResult.OK)
                return;
            try {
                Context ctxNew = LoadedAgencyModel.AgencyModel.CreateEmbeddedContext(dlgDatasetOfAgencyModelModeOptions.Data_CreateDatasetOfAgencyModelMode);
                TeamCopier.Merge(LoadedAgencyModel.AgencyModel.EmbeddedTeam, ctxNew.EmbeddedTeam);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException(dlgDatasetOfAgencyModelModeOptions.Text, "The embedded context could not be created.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedContext, null);
        }

        /// <summary>
        /// An empty filename from GetContextFilenameForInsert means no file was chosen, and the
        /// command ends with no change. The rest mirrors context creation: insert, merge the teams,
        /// mark dirty, refresh, then open the context window.
        /// </summary>
        private void DoInsertEmbeddedContext() {
            string strContextFilename = GetContextFilenameForInsert();
            if (strContextFilename == string.Empty)
                return;
            try {
                Context ctxNew = LoadedAgencyModel.AgencyModel.InsertEmbeddedContext(strContextFilename);
                TeamCopier.Merge(LoadedAgencyModel.AgencyModel.EmbeddedTeam, ctxNew.EmbeddedTeam);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Insert Embedded Context", "The embedded context could not be inserted.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedContext, null);
        }

        /// <summary>
        /// Yes propagates recursively through embedded datasets, No propagates without recursion,
        /// and Cancel aborts. The default button is No. EndLongOperation sits in finally, so the
        /// busy state ends on both success and failure. Any messages returned by the copy are shown
        /// afterwards through MayShowCopyMessages.
        /// </summary>
        private void DoPropagateEmbeddedContext() {
            DialogResult dlgrPropagate = CommonDialogs.GetDlgYesNoCancel("Propagate Embedded Context", "Do you want to recurse embedded datasets?", MessageBoxDefaultButton.Button2);
            if (dlgrPropagate == DialogResult.Cancel)
                return;
            bool bRecurse = dlgrPropagate == DialogResult.Yes;
            BeginLongOperation("Propagating embedded context...");
            IReadOnlyList<CopyMessage> lmsgsCopy;
            try {
                lmsgsCopy = LoadedAgencyModel.AgencyModel.PropagateEmbeddedContext(bRecurse, false);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Propagate Embedded Context", "The embedded context could not be propagated.", ex);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            MayShowCopyMessages("Propagate Embedded Context", "The following issues were found during propagation.", lmsgsCopy);
        }

        /// <summary>
        /// After confirmation, any window open for the embedded context is closed before the
        /// context is deleted, so no window is left showing a removed dataset. The null-conditional
        /// call skips the close when no window is open.
        /// </summary>
        private void DoDeleteEmbeddedContext() {
            if (!CommonDialogs.GetDlgConfirmation("Delete Embedded Context", "You are about to delete the context embedded in this agency model.\nAre you sure?"))
                return;
            UiUtils.GetDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedContext)?.Close();
            try {
                LoadedAgencyModel.AgencyModel.DeleteEmbeddedContext();
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Delete Embedded Context", "The embedded context could not be deleted.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
        }

        /// <summary>
        /// Creates an embedded ontology without asking for confirmation. The teams are merged and
        /// the ontology window opens, as for the context.
        /// </summary>
        private void DoCreateEmbeddedOntology() {
            try {
                Ontology onlNew = LoadedAgencyModel.AgencyModel.CreateEmbeddedOntology();
                TeamCopier.Merge(LoadedAgencyModel.AgencyModel.EmbeddedTeam, onlNew.EmbeddedTeam);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Create Embedded Ontology", "The embedded ontology could not be created.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedOntology, null);
        }

        /// <summary>
        /// An empty filename means the insert was cancelled. Otherwise the ontology is inserted
        /// from the file, the teams are merged, and its window opens.
        /// </summary>
        private void DoInsertEmbeddedOntology() {
            string strOntologyFilename = GetOntologyFilenameForInsert();
            if (strOntologyFilename == string.Empty)
                return;
            try {
                Ontology onlNew = LoadedAgencyModel.AgencyModel.InsertEmbeddedOntology(strOntologyFilename);
                TeamCopier.Merge(LoadedAgencyModel.AgencyModel.EmbeddedTeam, onlNew.EmbeddedTeam);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Insert Embedded Ontology", "The embedded ontology could not be inserted.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedOntology, null);
        }

        /// <summary>
        /// Unlike context propagation, this command asks no recurse question. It confirms, passes
        /// false to the model and then lists any copy messages.
        /// </summary>
        private void DoPropagateEmbeddedOntology() {
            if (!CommonDialogs.GetDlgConfirmation("Propagate Embedded Ontology", "You are about to propagate the ontology embedded in this agency model to other embedded datasets.\nAre you sure?"))
                return;
            IReadOnlyList<CopyMessage> lmsgsCopy;
            try {
                lmsgsCopy = LoadedAgencyModel.AgencyModel.PropagateEmbeddedOntology(false);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Propagate Embedded Ontology", "The embedded ontology could not be propagated.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            MayShowCopyMessages("Propagate Embedded Ontology", "The following issues were found during propagation.", lmsgsCopy);
        }

        /// <summary>
        /// The ontology's window is closed before deletion, as for the embedded context.
        /// </summary>
        private void DoDeleteEmbeddedOntology() {
            if (!CommonDialogs.GetDlgConfirmation("Delete Embedded Ontology", "You are about to delete the ontology embedded in this agency model.\nAre you sure?"))
                return;
            UiUtils.GetDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedOntology)?.Close();
            try {
                LoadedAgencyModel.AgencyModel.DeleteEmbeddedOntology();
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Delete Embedded Ontology", "The embedded ontology could not be deleted.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
        }

        /// <summary>
        /// Creates the embedded argumentation model without a confirmation. The teams are merged,
        /// the model is marked dirty, and the new model's window opens.
        /// </summary>
        private void DoCreateEmbeddedArgumentationModel() {
            try {
                ArgumentationModel amlNew = LoadedAgencyModel.AgencyModel.CreateEmbeddedArgumentationModel();
                TeamCopier.Merge(LoadedAgencyModel.AgencyModel.EmbeddedTeam, amlNew.EmbeddedTeam);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Create Embedded Argumentation Model", "The embedded argumentation model could not be created.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedArgumentationModel, null);
        }

        /// <summary>
        /// An empty filename from GetArgumentationModelFilenameForInsert ends the command with no
        /// change.
        /// </summary>
        private void DoInsertEmbeddedArgumentationModel() {
            string strArgumentationModelFilename = GetArgumentationModelFilenameForInsert();
            if (strArgumentationModelFilename == string.Empty)
                return;
            try {
                ArgumentationModel amlNew = LoadedAgencyModel.AgencyModel.InsertEmbeddedArgumentationModel(strArgumentationModelFilename);
                TeamCopier.Merge(LoadedAgencyModel.AgencyModel.EmbeddedTeam, amlNew.EmbeddedTeam);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Insert Embedded Argumentation Model", "The embedded argumentation model could not be inserted.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedArgumentationModel, null);
        }

        /// <summary>
        /// Closes any window showing the embedded argumentation model, then deletes it. A failure
        /// is reported and leaves the dirty flag unchanged.
        /// </summary>
        private void DoDeleteEmbeddedArgumentationModel() {
            if (!CommonDialogs.GetDlgConfirmation("Delete Embedded Argumentation Model", "You are about to delete the argumentation model embedded in this agency model.\nAre you sure?"))
                return;
            UiUtils.GetDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedArgumentationModel)?.Close();
            try {
                LoadedAgencyModel.AgencyModel.DeleteEmbeddedArgumentationModel();
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Delete Embedded Argumentation Model", "The embedded argumentation model could not be deleted.", ex);
                return;
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            RefreshPageData();
        }

        /// <summary>
        /// Propagates the embedded team using the same Yes/No/Cancel recurse choice as context
        /// propagation. Unlike the other propagate commands, it refreshes the window but does not
        /// call RefreshPageData.
        /// </summary>
        protected override void DoPropagateTeam() {
            DialogResult dlgrPropagate = CommonDialogs.GetDlgYesNoCancel("Propagate Embedded Team", "Do you want to recurse embedded datasets?", MessageBoxDefaultButton.Button2);
            if (dlgrPropagate == DialogResult.Cancel)
                return;
            bool bRecurse = dlgrPropagate == DialogResult.Yes;
            BeginLongOperation("Propagating embedded team...");
            IReadOnlyList<CopyMessage> lmsgsCopy;
            try {
                lmsgsCopy = LoadedAgencyModel.AgencyModel.PropagateEmbeddedTeam(bRecurse);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Propagate Embedded Team", "The embedded team could not be propagated.", ex);
                return;
            } finally {
                EndLongOperation();
            }
            LoadedAgencyModel.IsDirty = true;
            RefreshUI();
            MayShowCopyMessages("Propagate Embedded Team", "The following issues were found during propagation.", lmsgsCopy);
        }

        /// <summary>
        /// Shows the new-speaker dialog prefilled with strName and adds the speaker under the name
        /// given there. Returns null if the dialog is cancelled or the model throws. On success the
        /// data is redisplayed with ShowData before the speaker is selected, so the speaker is
        /// present when selection runs. If the dialog asked for it, the speaker's property page
        /// opens in the first panel.
        /// </summary>
        internal Speaker? DoInsertNewSpeaker(string strName) {
            DlgNewSpeaker dlgNewSpeaker = new DlgNewSpeaker();
            dlgNewSpeaker.SetUp(LoadedAgencyModel, strName);
            if (dlgNewSpeaker.ShowDialog() != DialogResult.OK)
                return null;
            BeginLongOperation("Creating new speaker...");
            Speaker spk;
            try {
                spk = LoadedAgencyModel.AgencyModel.AddNewSpeaker(dlgNewSpeaker.Data_Name);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException(dlgNewSpeaker.Text, "The speaker could not be created.", ex);
                return null;
            } finally {
                EndLongOperation();
            }
            ShowData();
            SetSelectedElement_Tree(spk);
            if (dlgNewSpeaker.EditAfterAddNew)
                OpenElementPropertyPage(spk, BetterTabControl.Panel.First);
            LoadedAgencyModel.IsDirty = true;
            return spk;
        }

        /// <summary>
        /// Like speaker creation, except that the owning entity list comes from the dialog's
        /// Data_OwnerEntityList. That list may differ from enlOwner, which only seeds the dialog.
        /// </summary>
        internal Entity? DoInsertNewEntity(EntityList enlOwner, string strName) {
            DlgNewEntity dlgNewEntity = new DlgNewEntity();
            dlgNewEntity.SetUp(LoadedAgencyModel, enlOwner, strName);
            if (dlgNewEntity.ShowDialog() != DialogResult.OK)
                return null;
            BeginLongOperation("Creating new entity...");
            Entity ent;
            try {
                ent = LoadedAgencyModel.AgencyModel.AddNewEntity(dlgNewEntity.Data_OwnerEntityList, dlgNewEntity.Data_Name);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException(dlgNewEntity.Text, "The entity could not be created.", ex);
                return null;
            } finally {
                EndLongOperation();
            }
            ShowData();
            SetSelectedElement_Tree(ent);
            if (dlgNewEntity.EditAfterAddNew)
                OpenElementPropertyPage(ent, BetterTabControl.Panel.First);
            LoadedAgencyModel.IsDirty = true;
            return ent;
        }

        /// <summary>
        /// Adds a response to the question picked in the dialog, which may differ from quTarget.
        /// Before creating anything it checks, in order: a subject-speaker-scoped question needs at
        /// least one speaker; an object-agent-scoped question needs an embedded context with
        /// agents; every entity list in the question's object scope needs entities; an
        /// AgentQuestion needs an embedded context. The first failed check shows a warning and
        /// returns null.
        /// </summary>
        private Response? DoInsertNewResponse(Question quTarget) {
            DlgNewResponse dlgNewResponse = new DlgNewResponse();
            dlgNewResponse.SetUp(LoadedAgencyModel, quTarget);
            if (dlgNewResponse.ShowDialog() != DialogResult.OK)
                return null;
            Question quTarget2 = dlgNewResponse.Data_TargetQuestion;
            if (quTarget2.HasSubjectSpeakerScope && LoadedAgencyModel.AgencyModel.Speakers.Count == 0) {
                CommonDialogs.ShowDlgExclamation("Add New Response", "The question has subject speaker scope, but no speakers have been defined.");
                return null;
            }
            if (quTarget2.HasObjectAgentScope && (LoadedAgencyModel.AgencyModel.EmbeddedContext == null || LoadedAgencyModel.AgencyModel.EmbeddedContext.Agents.Count == 0)) {
                CommonDialogs.ShowDlgExclamation("Add New Response", "The question has object agent scope, but the ageny model has no embedded context, or the context contains no agents.");
                return null;
            }
            foreach (EntityList enl in quTarget2.ObjectEntityListScopes)
                if (enl.Entities.Count == 0) {
                    CommonDialogs.ShowDlgExclamation("Add New Response", "The question is object scoped to entity list '" + UiUtils.EntityListToDisplay(enl, Options.ShowIdentifiers) + "', but no entities for this list have been defined.");
                    return null;
                }
            if (quTarget2 is AgentQuestion && LoadedAgencyModel.AgencyModel.EmbeddedContext == null) {
                CommonDialogs.ShowDlgExclamation("Add New Response", "The question is an agent question, but the agency model has no embedded context.");
                return null;
            }
            BeginLongOperation("Creating new response...");
            Response rsp;
            try {
                rsp = LoadedAgencyModel.AgencyModel.AddNewResponse(quTarget2);
            } catch (Exception ex) {
                CommonDialogs.ShowDlgException("Add New Response", "The response could not be created.", ex);
                return null;
            } finally {
                EndLongOperation();
            }
            // After the rebuild, the tree selection moves to the response's target question, not
            // to the response itself.
            ShowData();
            SetSelectedElement_Tree(rsp.TargetQuestion);
            if (dlgNewResponse.EditAfterAddNew)
                OpenElementPropertyPage(rsp, BetterTabControl.Panel.First);
            LoadedAgencyModel.IsDirty = true;
            return rsp;
        }

        /// <summary>
        /// Once the window is shown, keyboard focus goes to the quick-find box.
        /// </summary>
        private void WndAgencyModel_Shown(object sender, EventArgs e) {
            txQuickFind.Focus();
        }

        /// <summary>
        /// The quick-find box is also made the active control during Load, before the window first
        /// appears.
        /// </summary>
        private void WndAgencyModel_Load(object sender, EventArgs e) {
            ActiveControl = txQuickFind;
        }

    }
}
