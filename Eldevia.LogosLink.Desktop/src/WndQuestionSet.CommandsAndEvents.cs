/*
 * Handles the commands and UI events of the question set editing window. Ribbon buttons,
 * context-menu items, keyboard shortcuts, tree and tab events all route into Do… methods that
 * change the loaded question set. Most operations share one shape: show a dialog and stop unless
 * it returns OK, wrap the model call in BeginLongOperation/EndLongOperation inside try/finally,
 * report an exception with ShowDlgException and return early, then redraw with ShowData, RefreshUI
 * or RefreshPageData and set IsDirty. The field m_sloc records whether the tree or a page last had
 * focus. The bookmark and comment editors are told through ActiveChanged whenever focus or
 * selection moves.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraDiagram;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.DecisionKeyWizard.UserInterface;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.QuestionSet;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop
{
    internal partial class WndQuestionSet : WndDataset
    {
        #region WndDataset events

        #region Operations

        /// <summary>
        /// Prunes the loaded question set with options chosen in a dialog. Cancelling returns
        /// before anything is touched. An exception shows an error and returns before ShowData and
        /// IsDirty, so only a prune that completes redraws the window and marks it dirty.
        /// </summary>
        private void DoPruneQuestionSet()
        {
            var dlg = new Dialogs.QuestionSet.DlgPruneQuestionSetOptions();

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The return inside catch still runs the finally block, so EndLongOperation closes
            // this long operation on both the success path and the failure path.
            BeginLongOperation("Pruning...");
            try
            {
                LoadedQuestionSet.QuestionSet.Prune(dlg.Data_Options);
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The question set could not be pruned.", x);
                return;
            }
            finally
            {
                EndLongOperation();
            }

            // This runs only after a successful prune. The tree is redrawn first and the dataset
            // is then flagged as needing a save.
            ShowData();
            LoadedDataset.IsDirty = true;
        }

        /// <summary>
        /// Merges another open question set into this one. The candidates are the question sets of
        /// every other open WndQuestionSet. The window itself is filtered out, so it can never be
        /// offered as the source.
        /// </summary>
        private void DoMergeQuestionSet()
        {
            var dlg = new Dialogs.DlgPickDataset();
            dlg.SetUp(
                "Merge Question Set",
                "Please select the question set to merge into this one:",
                UiUtils.DatasetWindows.OfType<WndQuestionSet>().Where(wnd => wnd != this).Select(wnd => wnd.LoadedQuestionSet)
            );

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            BeginLongOperation("Merging...");
            // Declared outside the try so the messages can be used after finally. The catch always
            // returns, so issues is definitely assigned when execution reaches the reporting step.
            IReadOnlyList<CopyMessage> issues;
            try
            {
                // The picked question set is the source and this one is the target, so only this
                // window's data changes. Nothing in the target is
                // deleted.
                issues = QuestionSetCopier.Merge(((LoadedQuestionSet)dlg.Data_LoadedDataset).QuestionSet, LoadedQuestionSet.QuestionSet, false);
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The question set could not be merged.", x);
                return;
            }
            finally
            {
                EndLongOperation();
            }

            // The merge result is redrawn and marked dirty before any issues are listed, so the
            // merge stands even when messages are shown.
            ShowData();
            LoadedDataset.IsDirty = true;
            MayShowCopyMessages(dlg.Text, "The following issues were found while merging.", issues);
        }

        /// <summary>
        /// Needs no dialog. The whole question set is copied into a new dataset and opened in its
        /// own window.
        /// </summary>
        private void DoExtractQuestionSet()
        {
            BeginLongOperation("Extracting...");
            QuestionSet qsClone;
            try
            {
                // The clone gets fresh GUIDs and no owner information. It opens as a new, separate
                // dataset, and this window is left unchanged and not marked dirty.
                qsClone = QuestionSetCopier.Clone(LoadedQuestionSet.QuestionSet, false, false);
                // Marks the copy as derived. For example, a set named "Survey" opens as "Survey
                // (extracted)".
                qsClone.Name += " (extracted)";
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException("Extract Question Set", "The question set could not be extracted.", x);
                return;
            }
            finally
            {
                EndLongOperation();
            }

            // Opened only after the long operation has ended and the clone succeeded. FromNew
            // wraps the clone as a new dataset for the new window.
            ServiceFacade.OpenQuestionSetWindow(LoadedQuestionSet.FromNew(qsClone));
        }

        /// <summary>
        /// The dialog receives two callbacks that add or delete option lists directly on the
        /// question set, so its edits land in the model while it is open. The dialog result itself
        /// is not used here.
        /// </summary>
        private void DoCustomiseOptionLists()
        {
            var dlg = new Dialogs.Common.DlgManageOptionLists();
            dlg.SetUp(LoadedQuestionSet, newName => LoadedQuestionSet.QuestionSet.AddNewOptionList(newName), ident => LoadedQuestionSet.QuestionSet.DeleteOptionList(ident));
            dlg.ShowDialog();
        }

        /// <summary>
        /// Creates a context embedded in the question set, gives it the set's team, refreshes this
        /// window and opens the new context in its own window. No long-operation wrapper is used. A
        /// failure anywhere in the try shows an error and skips the dirty flag, the refreshes and
        /// the new window.
        /// </summary>
        private void DoCreateEmbeddedContext()
        {
            try
            {
                var embcon = LoadedQuestionSet.QuestionSet.CreateEmbeddedContext();
                // The new context gets a copy of the question set's embedded team. Merge runs from
                // the first argument into the second, deleting nothing.
                TeamCopier.Merge(LoadedQuestionSet.QuestionSet.EmbeddedTeam, embcon.EmbeddedTeam, false);
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException("Create Embedded Context", "The embedded context could not be created.", x);
                return;
            }

            // Both RefreshUI and RefreshPageData run, so the ribbon state and any open property
            // pages reflect that an embedded context now exists.
            LoadedQuestionSet.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            // The window is opened from the question set's EmbeddedContext property, because the
            // local from the try block is out of scope here.
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedQuestionSet.QuestionSet.EmbeddedContext);
        }

        /// <summary>
        /// Same flow as creation, except the context is loaded from a file the user picks.
        /// </summary>
        private void DoInsertEmbeddedContext()
        {
            string fn = GetContextFilenameForInsert();
            // An empty string from GetContextFilenameForInsert is taken as cancellation, and
            // nothing changes.
            if (fn == string.Empty)
            {
                return;
            }

            try
            {
                var embcon = LoadedQuestionSet.QuestionSet.InsertEmbeddedContext(fn);
                // As on creation, the inserted context receives the question set's embedded team,
                // merged in.
                TeamCopier.Merge(LoadedQuestionSet.QuestionSet.EmbeddedTeam, embcon.EmbeddedTeam, false);
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException("Insert Embedded Context", "The embedded context could not be inserted.", x);
                return;
            }

            LoadedQuestionSet.IsDirty = true;
            RefreshUI();
            RefreshPageData();
            ServiceFacade.OpenEmbeddedDatasetWindow(LoadedQuestionSet.QuestionSet.EmbeddedContext);
        }

        /// <summary>
        /// Asks for confirmation, closes any window showing the embedded context, then deletes it
        /// from the question set.
        /// </summary>
        private void DoDeleteEmbeddedContext()
        {
            if (!CommonDialogs.GetDlgConfirmation("Delete Embedded Context", "You are about to delete the context embedded in this question set.\nAre you sure?", MessageBoxDefaultButton.Button1))
            {
                return;
            }

            // The window is closed before the delete, so no editor stays open on a context that no
            // longer belongs to the set. The null-conditional covers the case where no such window
            // is open.
            UiUtils.GetDatasetWindow(LoadedQuestionSet.QuestionSet.EmbeddedContext)?.Close();

            try
            {
                LoadedQuestionSet.QuestionSet.DeleteEmbeddedContext();
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException("Delete Embedded Context", "The embedded context could not be deleted.", x);
                return;
            }

            // Reached only when the delete succeeded. The dirty flag and refreshes let the UI drop
            // its embedded-context state.
            LoadedQuestionSet.IsDirty = true;
            RefreshUI();
            RefreshPageData();
        }

        /// <summary>
        /// Confirms, then asks the question set to push its embedded team into its embedded
        /// datasets. The returned copy messages are collected for display.
        /// </summary>
        protected override void DoPropagateTeam()
        {
            if (!CommonDialogs.GetDlgConfirmation("Propagate Embedded Team", "You are about to propagate the team to any embedded datasets.\nAre you sure?", MessageBoxDefaultButton.Button1))
            {
                return;
            }

            BeginLongOperation("Propagating embedded team...");
            IReadOnlyList<CopyMessage> copyMessages;
            try
            {
                copyMessages = LoadedQuestionSet.QuestionSet.PropagateEmbeddedTeam();
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException("Propagate Embedded Team", "The embedded context could not be propagated.", x);
                return;
            }
            finally
            {
                EndLongOperation();
            }

            // Only RefreshUI runs here. No tree redraw or page refresh follows, unlike the
            // embedded-context operations.
            LoadedQuestionSet.IsDirty = true;
            RefreshUI();
            MayShowCopyMessages("Propagate Embedded Team", "The following issues were found during propagation.", copyMessages);
        }

        #endregion

        #region Nodes

        /// <summary>
        /// Returns the new entity list, or null when the dialog is cancelled or creation throws, so
        /// callers can tell whether anything was added. The same shape is repeated by the question
        /// group and question insert methods below.
        /// </summary>
        internal EntityList? DoInsertNewEntityList()
        {
            var dlg = new Dialogs.QuestionSet.DlgNewEntityList();
            dlg.SetUp(LoadedQuestionSet);

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            BeginLongOperation("Creating new entity list...");
            EntityList elist;
            try
            {
                // The identifier and name come from the dialog. Any rejection by AddNewEntityList
                // surfaces as the exception handled below.
                elist = LoadedQuestionSet.QuestionSet.AddNewEntityList(dlg.Data_Identifier, dlg.Data_Name);
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The entity list could not be created.", x);
                return null;
            }
            finally
            {
                EndLongOperation();
            }

            // ShowData rebuilds the tree before the selection call, so the node for the new
            // element exists when SetSelectedElement_Tree looks for it.
            ShowData();
            SetSelectedElement_Tree(elist);

            // When the user ticked edit-after-add, the new element's property page opens in the
            // first panel.
            if (dlg.EditAfterAddNew)
            {
                OpenElementPropertyPage(elist, BetterTabControl.Panel.First);
            }

            LoadedQuestionSet.IsDirty = true;

            return elist;
        }

        /// <summary>
        /// qugParent only seeds the dialog and may be null. The parent actually used is whatever
        /// the dialog returns in Data_ParentQuestionGroup.
        /// </summary>
        internal QuestionGroup? DoInsertNewQuestionGroup(QuestionGroup? qugParent)
        {
            var dlg = new Dialogs.QuestionSet.DlgNewQuestionGroup();
            dlg.SetUp(LoadedQuestionSet, qugParent);

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            BeginLongOperation("Creating new question group...");
            QuestionGroup qug;
            try
            {
                qug = LoadedQuestionSet.QuestionSet.AddNewQuestionGroup(dlg.Data_Identifier, dlg.Data_Code, dlg.Data_Name);
                // The parent is assigned after the group is added, inside the same try, so a
                // failure in either step is reported and null is returned.
                qug.ParentQuestionGroup = dlg.Data_ParentQuestionGroup;
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The question group could not be created.", x);
                return null;
            }
            finally
            {
                EndLongOperation();
            }

            ShowData();
            SetSelectedElement_Tree(qug);

            if (dlg.EditAfterAddNew)
            {
                OpenElementPropertyPage(qug, BetterTabControl.Panel.First);
            }

            LoadedQuestionSet.IsDirty = true;

            return qug;
        }

        /// <summary>
        /// qugOwner only seeds the dialog. The question is added to dlg.Data_OwnerQuestionGroup, so
        /// the user can choose a different owner than the one selected.
        /// </summary>
        internal TextQuestion? DoInsertNewTextQuestion(QuestionGroup? qugOwner)
        {
            var dlg = new Dialogs.QuestionSet.DlgNewTextQuestion();
            dlg.SetUp(LoadedQuestionSet, qugOwner);

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            BeginLongOperation("Creating new text question...");
            TextQuestion quTxt;
            try
            {
                // The text question is created from only an identifier and wording.
                quTxt = dlg.Data_OwnerQuestionGroup.AddNewTextQuestion(dlg.Data_Identifier, dlg.Data_Wording);
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The text question could not be created.", x);
                return null;
            }
            finally
            {
                EndLongOperation();
            }

            ShowData();
            SetSelectedElement_Tree(quTxt);

            if (dlg.EditAfterAddNew)
            {
                OpenElementPropertyPage(quTxt, BetterTabControl.Panel.First);
            }

            LoadedQuestionSet.IsDirty = true;

            return quTxt;
        }

        /// <summary>
        /// Same flow as the text question, but creates an itemised question in the owner group
        /// chosen in the dialog.
        /// </summary>
        internal ItemisedQuestion? DoInsertNewItemisedQuestion(QuestionGroup? qugOwner)
        {
            var dlg = new Dialogs.QuestionSet.DlgNewItemisedQuestion();
            dlg.SetUp(LoadedQuestionSet, qugOwner);

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            BeginLongOperation("Creating new itemised question...");
            ItemisedQuestion quIsd;
            try
            {
                quIsd = dlg.Data_OwnerQuestionGroup.AddNewItemisedQuestion(dlg.Data_Identifier, dlg.Data_Wording);
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The itemised question could not be created.", x);
                return null;
            }
            finally
            {
                EndLongOperation();
            }

            ShowData();
            SetSelectedElement_Tree(quIsd);

            if (dlg.EditAfterAddNew)
            {
                OpenElementPropertyPage(quIsd, BetterTabControl.Panel.First);
            }

            LoadedQuestionSet.IsDirty = true;

            return quIsd;
        }

        /// <summary>
        /// Same flow as the other questions. This type also takes the option list picked in the
        /// dialog and whether several options may be chosen.
        /// </summary>
        internal OptionListQuestion? DoInsertNewOptionListQuestion(QuestionGroup? qugOwner)
        {
            var dlg = new Dialogs.QuestionSet.DlgNewOptionListQuestion();
            dlg.SetUp(LoadedQuestionSet, qugOwner);

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            BeginLongOperation("Creating new option list question...");
            OptionListQuestion quOlst;
            try
            {
                // Unlike the other question types, creation depends on Data_OptionList, the option
                // list picked in the dialog.
                quOlst = dlg.Data_OwnerQuestionGroup.AddNewOptionListQuestion(dlg.Data_Identifier, dlg.Data_Wording, dlg.Data_OptionList, dlg.Data_AllowMultiple);
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The option list question could not be created.", x);
                return null;
            }
            finally
            {
                EndLongOperation();
            }

            ShowData();
            SetSelectedElement_Tree(quOlst);

            if (dlg.EditAfterAddNew)
            {
                OpenElementPropertyPage(quOlst, BetterTabControl.Panel.First);
            }

            LoadedQuestionSet.IsDirty = true;

            return quOlst;
        }

        /// <summary>
        /// Same flow again. The agent question takes an allow-multiple flag but no option list.
        /// </summary>
        internal AgentQuestion? DoInsertNewAgentQuestion(QuestionGroup? qugOwner)
        {
            var dlg = new Dialogs.QuestionSet.DlgNewAgentQuestion();
            dlg.SetUp(LoadedQuestionSet, qugOwner);

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            BeginLongOperation("Creating new agent question...");
            AgentQuestion quAgnt;
            try
            {
                quAgnt = dlg.Data_OwnerQuestionGroup.AddNewAgentQuestion(dlg.Data_Identifier, dlg.Data_Wording, dlg.Data_AllowMultiple);
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The agent question could not be created.", x);
                return null;
            }
            finally
            {
                EndLongOperation();
            }

            ShowData();
            SetSelectedElement_Tree(quAgnt);

            if (dlg.EditAfterAddNew)
            {
                OpenElementPropertyPage(quAgnt, BetterTabControl.Panel.First);
            }

            LoadedQuestionSet.IsDirty = true;

            return quAgnt;
        }

        /// <summary>
        /// Moves a question group one place earlier. There is no dialog or long-operation wrapper.
        /// What happens at the first position is decided by MoveUp, and any exception it throws is
        /// shown here.
        /// </summary>
        private void DoMoveUpQuestionGroup(QuestionGroup qug)
        {
            try
            {
                qug.MoveUp();
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException("Move Question Group Up", "The question group could not be moved up.", x);
                return;
            }

            // Both the tree and the open pages are refreshed, since pages may show the group's
            // position.
            ShowData();
            RefreshPageData();
            LoadedQuestionSet.IsDirty = true;
        }

        /// <summary>
        /// Mirrors the move up, moving the group one place later.
        /// </summary>
        private void DoMoveDownQuestionGroup(QuestionGroup qug)
        {
            try
            {
                qug.MoveDown();
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException("Move Question Group Down", "The question group could not be moved down.", x);
                return;
            }

            ShowData();
            RefreshPageData();
            LoadedQuestionSet.IsDirty = true;
        }

        /// <summary>
        /// Same pattern as the group moves, applied to a single question within its group.
        /// </summary>
        private void DoMoveUpQuestion(Question qu)
        {
            try
            {
                qu.MoveUp();
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException("Move Question Up", "The question could not be moved up.", x);
                return;
            }

            ShowData();
            RefreshPageData();
            LoadedQuestionSet.IsDirty = true;
        }

        /// <summary>
        /// Mirrors the move up, moving the question one place later.
        /// </summary>
        private void DoMoveDownQuestion(Question qu)
        {
            try
            {
                qu.MoveDown();
            }
            catch (Exception x)
            {
                CommonDialogs.ShowDlgException("Move Question Down", "The question could not be moved down.", x);
                return;
            }

            ShowData();
            RefreshPageData();
            LoadedQuestionSet.IsDirty = true;
        }

        #endregion

        #region Form

        /// <summary>
        /// Shown fires after the window is first displayed, so focus lands in quick find once the
        /// window is visible.
        /// </summary>
        private void WndQuestionSet_Shown(object sender, EventArgs e)
        {
            txQuickFind.Focus();
        }

        /// <summary>
        /// Setting ActiveControl during Load picks quick find as the initial focus before the
        /// window appears.
        /// </summary>
        private void WndQuestionSet_Load(object sender, EventArgs e)
        {
            ActiveControl = txQuickFind;
        }

        /// <summary>
        /// Handles the window's keyboard shortcuts. Each matched combination sets Handled and
        /// SuppressKeyPress so the key is not also passed to the focused control. Combinations
        /// without the required modifiers fall through untouched.
        /// </summary>
        private void WndQuestionSet_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.B:
                    if (e.Control)
                    {
                        ribMain.ShowApplicationButtonContentControl();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;

                case Keys.N:
                    if (e.Control && e.Shift)
                    {
                        // The New tab is selected before the application-button content is shown,
                        // so Ctrl+Shift+N opens directly on it.
                        bvcMain.SelectedTab = bvtNew;
                        ribMain.ShowApplicationButtonContentControl();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;

                case Keys.O:
                    if (e.Control)
                    {
                        // Ctrl+Shift+O opens the application-button content on its Open tab, while
                        // plain Ctrl+O runs the open command straight away.
                        if (e.Shift)
                        {
                            bvcMain.SelectedTab = bvtOpen;
                            ribMain.ShowApplicationButtonContentControl();
                        }
                        else
                        {
                            ServiceFacade.DoOpen();
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;

                case Keys.Q:
                    if (e.Control)
                    {
                        txQuickFind.Focus();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;

                case Keys.W:
                    if (e.Control)
                    {
                        // Ctrl+W is consumed even when no page is open. A property page is closed
                        // through CloseElementPropertyPage, keyed by its element. Any other page
                        // is removed from the tab control by its key.
                        if (tabMain.ActivePage != null)
                        {
                            if (tabMain.ActivePage is PageQuestionSetElementProperties pqsep)
                            {
                                CloseElementPropertyPage(pqsep.QuestionSetElement);
                            }
                            else
                            {
                                tabMain.RemovePage(tabMain.ActivePage.Key);
                            }
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;

                case Keys.F4:
                    if (e.Control)
                    {
                        // Ctrl+F4 closes the window through CloseSoft.
                        CloseSoft();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        #endregion

        #region Bottom of window

        #region Bookmarks panel

        /// <summary>
        /// Entering the elements dock panel marks the tree as the selection locus. RefreshUI then
        /// updates commands to act on the tree selection.
        /// </summary>
        private void dopaElements_Enter(object sender, EventArgs e)
        {
            m_sloc = SelectionLocus.Tree;
            RefreshUI();
        }

        /// <summary>
        /// Entering the pages panel switches the locus to the page. The bookmark and comment
        /// editors are told the active item changed.
        /// </summary>
        private void dopaPages_Enter(object sender, EventArgs e)
        {
            m_sloc = SelectionLocus.Page;
            RefreshUI();
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();
        }

        /// <summary>
        /// Closing the panel with its own close button turns the show-bookmarks setting off. The
        /// check item is refreshed so its toggle matches the hidden panel.
        /// </summary>
        private void dopaBookmarks_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            SetShowBookmarks(false);
            m_chkimanShowBookmarks.RefreshUI();
        }

        /// <summary>
        /// Same as the bookmarks panel, for the comments panel and its toggle.
        /// </summary>
        private void dopaComments_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            SetShowComments(false);
            m_chkimanShowComments.RefreshUI();
        }

        #endregion

        #endregion

        #region Left of window


        /// <summary>
        /// While m_bIsBdiDropDownBeingLoaded is set, value changes come from filling the dropdown
        /// and are ignored. Only a user change redraws the data.
        /// </summary>
        private void bdipkMain_EditValueChanged(object sender, EventArgs e)
        {
            if (m_bIsBdiDropDownBeingLoaded)
            {
                return;
            }

            ShowData();
        }

        #endregion

        #region Quick Find

        /// <summary>
        /// Redraws the tree, then treats the first QuestionSetElement left in it as the match. An
        /// empty tree sets Match to false and selects nothing. Otherwise the first element is
        /// selected.
        /// </summary>
        private void txQuickFind_SearchRequested(object sender, SearchResultEventArgs e)
        {
            ShowData();

            var first = tvElements.GetEntities<QuestionSetElement>().FirstOrDefault();
            e.Match = first != null;
            if (first != null)
            {
                tvElements.SetSelectedEntity(first);
            }
        }

        /// <summary>
        /// When the search box is cleared, the data is redrawn.
        /// </summary>
        private void txQuickFind_TextEmpty(object sender, EventArgs e)
        {
            ShowData();
        }

        #endregion

        #region Elements

        /// <summary>
        /// Every tree selection change refreshes commands and tells the bookmark and comment
        /// editors which item is now active.
        /// </summary>
        private void tvElements_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshUI();
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();
        }

        /// <summary>
        /// The clicked node is selected before the menu opens. The context-menu handlers act on
        /// GetSelectedElement, so this makes them target the node under the mouse.
        /// </summary>
        private void tvElements_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right) // right-click
            {
                tvElements.SelectedNode = e.Node;
                ShowContextMenu(tvElements, e.Location);
            }
        }

        /// <summary>
        /// Double-clicking a node triggers the ribbon Properties button, so it follows the same
        /// path as clicking that button.
        /// </summary>
        private void tvElements_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            bbuHomeElementProperties.PerformClick();
        }

        /// <summary>
        /// Marks the tree as the selection locus and notifies the editors. Unlike entering the dock
        /// panel, it does not call RefreshUI.
        /// </summary>
        private void tvElements_Enter(object sender, EventArgs e)
        {
            m_sloc = SelectionLocus.Tree;
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();
        }

        #endregion

        #region Pages

        /// <summary>
        /// Any tab change refreshes commands and notifies the bookmark and comment editors. When no
        /// pages remain, focus goes to the tree.
        /// </summary>
        private void tabMain_ActivePageChanged(object sender, TabPageEventArgs e)
        {
            RefreshUI();
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();

            // If the user closed the last page, switch to the elements tree.

            var pages = tabMain.Pages;
            if (!pages.Any())
            {
                tvElements.Focus();
                return;
            }
        }

        /// <summary>
        /// Closing a page is cancelled when its content fails validation, so an invalid edit is not
        /// discarded by closing the tab.
        /// </summary>
        private void tabMain_PageCloseRequested(object sender, CancelTabPageEventArgs e)
        {
            e.Cancel = !e.TabPageContent.Validate();
        }

        #endregion

        #region Ribbon

        #region Home

        private void bbuHomeQuestionSetSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tabMain.ActivePage?.ValidateChildren(); // all its controls: Mono's Validate validates none

            // CheckCanSave can veto the save. In that case nothing is saved and the window is not
            // brought to front.
            if (!CheckCanSave())
            {
                return;
            }

            // The Control key state is read at click time. For example, Ctrl+click saves every
            // open dataset, while a plain click saves only this question set.
            bool bSaveAll = ModifierKeys.HasFlag(Keys.Control);
            if (bSaveAll)
            {
                ServiceFacade.DoSaveAllDatasets();
            }
            else
            {
                ServiceFacade.DoSaveQuestionSet(LoadedQuestionSet);
            }

            // Whichever save path ran, this window is brought back to the front afterwards.
            BringToFront();
        }

        private void bbuHomeQuestionSetReturn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoReturnToOwner();
        }

        /// <summary>
        /// Opens the property page of the element selected in the tree or active page, in the first
        /// panel.
        /// </summary>
        private void bbuHomeElementProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selElem = GetSelectedElement();
            OpenElementPropertyPage(selElem, BetterTabControl.Panel.First);
        }

        /// <summary>
        /// Deletes the selected element. The logic lives in DeleteElement.
        /// </summary>
        private void bbuHomeElementDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selElem = GetSelectedElement();
            DeleteElement(selElem, false);
        }

        private void bbuHomeInfoStats_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoShowStatsReport();
        }

        /// <summary>
        /// The Operations buttons here only route to the Do methods above, which own their dialogs
        /// and error handling.
        /// </summary>
        private void bbuHomeOperationsPrune_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoPruneQuestionSet();
        }

        private void bbuHomeOperationsMerge_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoMergeQuestionSet();
        }

        private void bbuHomeOperationsExtract_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoExtractQuestionSet();
        }

        private void bbuHomeCustomiseOptionLists_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoCustomiseOptionLists();
        }

        private void bbuHomeTeamAnalysts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoShowTeamManagement(true);
        }

        #endregion

        #region View

        /// <summary>
        /// Reload redraws the tree and refreshes every open page from the model.
        /// </summary>
        private void bbuViewShowReload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowData();
            RefreshPageData();
        }

        private void bbuViewShowCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tvElements.CollapseAll();
        }

        /// <summary>
        /// The top-level tree nodes are passed with an empty type list.
        /// </summary>
        private void bbuViewShowGroupsOnly_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UiUtils.ShowGroupNodesOnly(tvElements.Nodes.Cast<TreeNode>(), new List<Type>());
        }

        private void bbuViewShowExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tvElements.ExpandAll();
        }

        /// <summary>
        /// Tab colouring follows the check state. The tree and the pages are then redrawn so
        /// highlights appear or disappear everywhere.
        /// </summary>
        private void bchkViewHighlightsToggle_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tabMain.EnableTabColouring = bchkViewHighlightsToggle.Checked;
            ShowData();
            RefreshPageData();
        }

        /// <summary>
        /// Edits the question-set highlights held in the app settings, then redraws the tree so the
        /// changed highlights apply.
        /// </summary>
        private void bbuViewHighlightsManage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.DoManageHighlights(ServiceFacade.AppSettings.Highlights.QuestionSetHighlights);
            ShowData();
        }

        /// <summary>
        /// The window list is rebuilt each time before the popup opens, so it always matches the
        /// windows currently open.
        /// </summary>
        private void pmuViewWindowsList_BeforePopup(object sender, CancelEventArgs e)
        {
            UiUtils.LoadWindowList(pmuViewWindowsList, this);
        }

        #endregion

        #region Insert

        private void bbuInsertElementsNewEntityList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An entity list belongs to the question set rather than a group, so no group is
            // looked up first. The returned list is not used by the button.
            DoInsertNewEntityList();
        }

        private void bbuInsertElementsNewQuestionGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The group from GetSelectedIndirectQuestionGroup seeds the dialog as the proposed
            // parent. The dialog can still change it.
            var qug = GetSelectedIndirectQuestionGroup();
            DoInsertNewQuestionGroup(qug);
        }

        private void bbuInsertElementsNewTextQuestion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var qug = GetSelectedIndirectQuestionGroup();
            // The same indirect group seeds the owner for the new text question. The same applies
            // to the other question types below.
            DoInsertNewTextQuestion(qug);
        }

        private void bbuInsertElementsNewItemisedQuestion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var qug = GetSelectedIndirectQuestionGroup();
            DoInsertNewItemisedQuestion(qug);
        }

        private void bbuInsertElementsNewOptionListQuestion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var qug = GetSelectedIndirectQuestionGroup();
            DoInsertNewOptionListQuestion(qug);
        }

        private void bbuInsertElementsNewAgentQuestion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var qug = GetSelectedIndirectQuestionGroup();
            DoInsertNewAgentQuestion(qug);
        }

        #endregion

        #region Help

        private void bbuHelpHelpUsersManual_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the user's manual address held in the resources.
            WindowsShell.ExploreToURL(Resources.URL_UsersManual);
        }

        private void bbuHelpHelpIatMlResources_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WindowsShell.ExploreToURL(Resources.URL_IATMLResources);
        }

        private void bbuHelpHelpReleaseHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WindowsShell.ExploreToURL(Resources.URL_DesktopReleaseHistory);
        }

        private void bbuHelpHelpAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ServiceFacade.DoAbout();
        }

        #endregion

        #endregion

        #region Context menu

        /// <summary>
        /// Context-menu items act on the selected element, which the right-click handler set to the
        /// clicked node before the menu opened.
        /// </summary>
        private void cxmiElementBookmark_Click(object sender, EventArgs e)
        {
            var selElem = GetSelectedElement();
            ToggleElementBookmark(selElem);
        }

        private void cxmiElementComment_Click(object sender, EventArgs e)
        {
            var selElem = GetSelectedElement();
            // Adds a new comment to the element the menu was opened on.
            AddNewElementComment(selElem);
        }

        private void cxmiElementProperties_Click(object sender, EventArgs e)
        {
            var selElem = GetSelectedElement();
            OpenElementPropertyPage(selElem, BetterTabControl.Panel.First);
        }

        #endregion

        #endregion
    }
}
