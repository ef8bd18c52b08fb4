/*
 * Converts one argumentation link into another kind (inference, conflict, rephrase), and one
 * illocution into another (restating, agreeing), by deleting the old element and adding a new one
 * between the same ends. It also routes window, dock-panel, tree, tab, text, diagram and ribbon
 * events to the window's shared helpers. Each conversion reads the ends and the incoming
 * illocution before Delete, wraps the model change in BeginLongOperation and EndLongOperation, and
 * returns null after an error dialog if anything throws. On success it redraws with ShowData,
 * selects the new element and marks the model dirty. Focus events keep m_sloc (where the selection
 * now comes from) and m_slocLast (tree or diagram, whichever had focus last) current, then resync
 * the text content, diagram, bookmark and comment editors.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace Eldevia.LogosLink.Desktop
{
    /// <summary>
    /// A window for editing an argumentation model.
    /// </summary>
    /// <seealso cref="WndDataset"/>
    internal partial class WndArgumentationModel : WndDataset
    {

        #region Nested Conversion - Handling

        /// <summary>
        /// Builds a conflict from the inference's first premise to its conclusion; further premises
        /// are not carried over. If any step throws, the error dialog is shown and null is
        /// returned; on success the tree is redrawn, the conflict selected and the model marked
        /// dirty.
        /// </summary>
        private Conflict DoChangeInferenceToConflict( Inference inf )
        {
            // For an inference with premises A and B concluding C, the conflict runs from A to C
            // and B is dropped.
            var source = inf.Premises.ElementAt( 0 );
            var target = inf.Conclusion;
            // Read before Delete so its anchor is at hand when the replacement illocution is
            // added.
            var ili = inf.IncomingIllocutionaryForce;

            // Paired with EndLongOperation in the finally block, so the long operation ends on
            // success, on failure and on the early return from the catch.
            BeginLongOperation( "Changing inference to conflict..." );
            Conflict result;
            try
            {
                inf.Delete();
                result = LoadedArgumentationModel.ArgumentationModel.AddNewConflict( source, target );
                // The incoming illocution is recreated as a full disagreeing on the same
                // anchor, so the speaker act still points at the new link.
                if( ili is not null ) LoadedArgumentationModel.ArgumentationModel.AddNewDisagreeing( ili.Anchor, result ).Type = DisagreeingType.Full;
            }
            catch( Exception exception )
            {
                CommonDialogs.ShowDlgException( "Change Inference To Conflict", "The inference could not be changed to a conflict.", exception );
                return null;
            }
            finally { EndLongOperation(); }

            // Reached only after a successful conversion, since the catch returns. ShowData runs
            // before the selection so the refreshed tree already holds the new element when it is
            // selected.
            ShowData();
            SetSelectedElement_Tree( result );
            // Flags the loaded model as having unsaved changes.
            LoadedArgumentationModel.IsDirty = true;
            return result;
        }

        /// <summary>
        /// Same pattern as the conflict conversion, but builds a rephrase from the first premise to
        /// the conclusion. The illocution is re-added as a restating, and no type is set on it.
        /// </summary>
        private Rephrase DoChangeInferenceToRephrase( Inference inf )
        {
            var source = inf.Premises.ElementAt( 0 );
            var target = inf.Conclusion;
            var ili = inf.IncomingIllocutionaryForce;

            BeginLongOperation( "Changing inference to rephrase..." );
            Rephrase result;
            try
            {
                inf.Delete();
                result = LoadedArgumentationModel.ArgumentationModel.AddNewRephrase( source, target );
                if( ili is not null ) LoadedArgumentationModel.ArgumentationModel.AddNewRestating( ili.Anchor, result );
            }
            catch( Exception exception )
            {
                CommonDialogs.ShowDlgException( "Change Inference To Rephrase", "The inference could not be changed to a rephrase.", exception );
                return null;
            }
            finally { EndLongOperation(); }

            // Redraw, select and mark dirty, in the same order as the other conversions.
            ShowData();
            SetSelectedElement_Tree( result );
            LoadedArgumentationModel.IsDirty = true;
            return result;
        }

        /// <summary>
        /// A conflict's target need not be a proposition, while an inference conclusion must be.
        /// The check runs before the long operation starts and before anything is deleted, so a
        /// refused conversion leaves the model untouched.
        /// </summary>
        private Inference DoChangeConflictToInference( Conflict cfl )
        {
            var source = cfl.Source;
            if( cfl.Target is not Proposition target )
            {
                CommonDialogs.ShowDlgExclamation( "Change Conflict To Inference", "The target of the conflict is not a proposition, so the conflict cannot be changed to an inference." );
                return null;
            }
            var ill = cfl.IncomingIllocutionaryForce;

            BeginLongOperation( "Changing conflict to inference..." );
            Inference result;
            try
            {
                cfl.Delete();
                // The conflict's source becomes the single premise of the new inference.
                result = LoadedArgumentationModel.ArgumentationModel.AddNewInference( new[] { source }, target );
                // The illocution becomes a factual arguing, which pairs with the inference.
                if( ill is not null ) LoadedArgumentationModel.ArgumentationModel.AddNewArguing( ill.Anchor, result ).Type = ArguingType.Factual;
            }
            catch( Exception exception )
            {
                CommonDialogs.ShowDlgException( "Change Conflict To Inference", "The conflict could not be changed to an inference.", exception );
                return null;
            }
            finally { EndLongOperation(); }

            ShowData();
            SetSelectedElement_Tree( result );
            LoadedArgumentationModel.IsDirty = true;
            return result;
        }

        /// <summary>
        /// Same proposition check as the conflict-to-inference conversion, because a rephrase also
        /// needs a proposition target; a refusal returns null with the model unchanged.
        /// </summary>
        private Rephrase DoChangeConflictToRephrase( Conflict cfl )
        {
            var source = cfl.Source;
            if( cfl.Target is not Proposition target )
            {
                CommonDialogs.ShowDlgExclamation( "Change Conflict To Rephrase", "The target of the conflict is not a proposition, so the conflict cannot be changed to a rephrase." );
                return null;
            }
            var ill = cfl.IncomingIllocutionaryForce;

            BeginLongOperation( "Changing conflict to rephrase..." );
            Rephrase result;
            try
            {
                cfl.Delete();
                result = LoadedArgumentationModel.ArgumentationModel.AddNewRephrase( source, target );
                // The illocution is re-added as a restating with no type set, matching the
                // inference-to-rephrase conversion.
                if( ill is not null ) LoadedArgumentationModel.ArgumentationModel.AddNewRestating( ill.Anchor, result );
            }
            catch( Exception exception )
            {
                CommonDialogs.ShowDlgException( "Change Conflict To Rephrase", "The conflict could not be changed to a rephrase.", exception );
                return null;
            }
            finally { EndLongOperation(); }

            ShowData();
            SetSelectedElement_Tree( result );
            LoadedArgumentationModel.IsDirty = true;
            return result;
        }

        /// <summary>
        /// A rephrase already has a single source and target, so both carry over unchanged. The
        /// illocution becomes a factual arguing.
        /// </summary>
        private Inference DoChangeRephraseToInference( Rephrase rph )
        {
            var source = rph.Source;
            var target = rph.Target;
            var ili = rph.IncomingIllocutionaryForce;

            BeginLongOperation( "Changing rephrase to inference..." );
            Inference result;
            try
            {
                rph.Delete();
                result = LoadedArgumentationModel.ArgumentationModel.AddNewInference( new[] { source }, target );
                if( ili is not null ) LoadedArgumentationModel.ArgumentationModel.AddNewArguing( ili.Anchor, result ).Type = ArguingType.Factual;
            }
            catch( Exception exception )
            {
                CommonDialogs.ShowDlgException( "Change Rephrase To Inference", "The rephrase could not be changed to an inference.", exception );
                return null;
            }
            finally { EndLongOperation(); }

            ShowData();
            SetSelectedElement_Tree( result );
            LoadedArgumentationModel.IsDirty = true;
            return result;
        }

        /// <summary>
        /// The illocution becomes a full disagreeing, as in the inference-to-conflict
        /// conversion.
        /// </summary>
        private Conflict DoChangeRephraseToConflict( Rephrase rph )
        {
            var source = rph.Source;
            var target = rph.Target;
            var ili = rph.IncomingIllocutionaryForce;

            BeginLongOperation( "Changing rephrase to conflict..." );
            Conflict result;
            try
            {
                rph.Delete();
                result = LoadedArgumentationModel.ArgumentationModel.AddNewConflict( source, target );
                if( ili is not null ) LoadedArgumentationModel.ArgumentationModel.AddNewDisagreeing( ili.Anchor, result ).Type = DisagreeingType.Full;
            }
            catch( Exception exception )
            {
                CommonDialogs.ShowDlgException( "Change Rephrase To Conflict", "The rephrase could not be changed to a conflict.", exception );
                return null;
            }
            finally { EndLongOperation(); }

            ShowData();
            SetSelectedElement_Tree( result );
            LoadedArgumentationModel.IsDirty = true;
            return result;
        }

        /// <summary>
        /// Swaps the illocution kind while keeping its anchor and content, so the speaker act stays
        /// linked to the same element. The new agreeing is always given the Full type.
        /// </summary>
        private Agreeing DoChangeRestatingToAgreeing( Restating rst )
        {
            var anchor = rst.Anchor;
            var content = rst.Content;

            BeginLongOperation( "Changing restating to agreeing..." );
            Agreeing result;
            try
            {
                rst.Delete();
                result = LoadedArgumentationModel.ArgumentationModel.AddNewAgreeing( anchor, content );
                // Set inside the try, so a failure here is reported by the same dialog as a
                // failure in AddNewAgreeing.
                result.Type = AgreeingType.Full;
            }
            catch( Exception exception )
            {
                CommonDialogs.ShowDlgException( "Change Restating to Agreeing", "The restating could not be changed to an agreeing.", exception );
                return null;
            }
            finally { EndLongOperation(); }

            ShowData();
            SetSelectedElement_Tree( result );
            LoadedArgumentationModel.IsDirty = true;
            return result;
        }

        /// <summary>
        /// Reverse of the restating-to-agreeing conversion. The agreeing's type is not carried
        /// over, since the restating is created without one.
        /// </summary>
        private Restating DoChangeAgreeingToRestating( Agreeing agr )
        {
            var anchor = agr.Anchor;
            var content = agr.Content;

            BeginLongOperation( "Changing agreeing to restating..." );
            Restating result;
            try
            {
                agr.Delete();
                result = LoadedArgumentationModel.ArgumentationModel.AddNewRestating( anchor, content );
            }
            catch( Exception exception )
            {
                CommonDialogs.ShowDlgException( "Change Agreeing to Restating", "The agreeing could not be changed to a restating.", exception );
                return null;
            }
            finally { EndLongOperation(); }
            
            ShowData();
            SetSelectedElement_Tree( result );
            LoadedArgumentationModel.IsDirty = true;
            return result;
        }

        #endregion


        #region Window events

        /// <summary>
        /// Puts keyboard focus in the quick find box as soon as the window loads.
        /// </summary>
        private void WndArgumentationModel_Load( object sender, EventArgs e )
        {
            ActiveControl = txQuickFind;
        }

        /// <summary>
        /// Window-level shortcuts. Each handled combination sets both Handled and SuppressKeyPress
        /// so the key does not also reach the focused control. A key pressed without its required
        /// modifiers breaks out unhandled; a plain O, for instance, is typed normally.
        /// </summary>
        private void WndArgumentationModel_KeyDown( object sender, KeyEventArgs e )
        {
            switch( e.KeyCode )
            {
                case Keys.B:
                    if( !e.Control ) break;
                    // Ctrl+B opens the ribbon's application button content.
                    ribMain.ShowApplicationButtonContentControl();
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.N:
                    if( !e.Control || !e.Shift ) break;
                    // Ctrl+Shift+N selects the New tab before opening the content, so that tab is
                    // the one shown.
                    bvcMain.SelectedTab = bvtNew;
                    ribMain.ShowApplicationButtonContentControl();
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.O:
                    if( !e.Control ) break;
                    // Ctrl+Shift+O shows the Open tab inside the application button content;
                    // Ctrl+O without Shift calls DoOpen directly.
                    if( e.Shift )
                    {
                        bvcMain.SelectedTab = bvtOpen;
                        ribMain.ShowApplicationButtonContentControl();
                    }
                    else ServiceFacade.DoOpen();
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.Q:
                    if( !e.Control ) break;
                    txQuickFind.Focus();
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.W:
                    if( !e.Control ) break;
                    // Ctrl+W closes the active page. An element property page is closed through
                    // CloseElementPropertyPage with its element, and any other page is removed by
                    // its key. The key counts as handled even when no page is open.
                    if( tabMain.ActivePage is not null )
                    {
                        if( tabMain.ActivePage is PageArgumentationModelElementProperties page )
                             CloseElementPropertyPage( page.ArgumentationModelElement );
                        else tabMain.RemovePage( tabMain.ActivePage.Key );
                    }
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.F4:
                    if( !e.Control ) break;
                    // Ctrl+F4 goes through CloseSoft.
                    CloseSoft();
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.P:
                    if( !e.Control ) break;
                    break;
            }
        }

        #endregion

        #region Dock panel events

        private void dopaElements_Enter( object sender, EventArgs e )
        {
            // Entering the elements panel makes the tree both the current and the last-focused
            // locus, then pushes the tree selection into the text content and the diagram.
            m_sloc = m_slocLast = SelectionLocus.Tree;
            ShowSelectedElementInTextContent();
            ShowSelectedElementInDiagram();
            RefreshUI();
        }

        private void dopaPages_Enter( object sender, EventArgs e )
        {
            // Pages is set as the current locus only; m_slocLast is left alone so the tab handler
            // can still return focus to the tree or the diagram.
            m_sloc = SelectionLocus.Page;
            ShowSelectedElementInTextContent();
            ShowSelectedElementInDiagram();
            RefreshUI();
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();
        }
        
        private void dopaContent_Enter( object sender, EventArgs e )
        {
            // The content panel yields an Unknown locus and keeps m_slocLast. Unlike the other
            // panels, it does not push the selection anywhere.
            m_sloc = SelectionLocus.Unknown;
            RefreshUI();
        }

        private void dopaDiagram_Enter( object sender, EventArgs e )
        {
            // The diagram becomes current and last-focused. It is the selection source here, so
            // only the UI and the bookmark and comment editors are refreshed.
            m_sloc = m_slocLast = SelectionLocus.Diagram;
            RefreshUI();
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();
        }

        private void dopaContent_ClosedPanel( object sender, DockPanelEventArgs e )
        {
            // Closing the panel with its own close button turns its setting off. The matching
            // check item is then refreshed so its toggle state agrees.
            SetShowContent( false );
            m_chkimanShowContent.RefreshUI();
        }

        private void dopaDiagram_ClosedPanel( object sender, DockPanelEventArgs e )
        {
            // Same as for the content panel: the setting is cleared, then the check item is
            // refreshed.
            SetShowDiagram( false );
            m_chkimanShowDiagram.RefreshUI();
        }

        private void dopaBookmarks_ClosedPanel( object sender, DockPanelEventArgs e )
        {
            SetShowBookmarks( false );
            m_chkimanShowBookmarks.RefreshUI();
        }

        private void dopaComments_ClosedPanel( object sender, DockPanelEventArgs e )
        {
            SetShowComments( false );
            m_chkimanShowComments.RefreshUI();
        }

        #endregion

        #region Quick Find events

        /// <summary>
        /// After ShowData redraws the tree, the first element left in tvElements is taken as the
        /// match. e.Match is false and the selection stays as it was when the tree holds no
        /// element.
        /// </summary>
        private void txQuickFind_SearchRequested( object sender, SearchResultEventArgs e )
        {
            ShowData();
            var foundElement = tvElements.GetEntities<ArgumentationModelElement>().FirstOrDefault();
            e.Match = foundElement is not null;
            if( foundElement is not null ) tvElements.SetSelectedEntity( foundElement );
        }

        private void txQuickFind_TextEmpty( object sender, EventArgs e )
        {
            // Clearing the search box redraws the tree.
            ShowData();
        }

        #endregion

        #region Elements tree view events

        private void tvElements_AfterSelect( object sender, TreeViewEventArgs e )
        {
            // A tree selection drives the text content and the diagram, then the bookmark and
            // comment editors are told the active element changed.
            var element = GetSelectedElement_Tree();
            ShowElementInTextContent( element );
            ShowElementInDiagram( element );
            RefreshUI();
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();
        }

        private void tvElements_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e )
        {
            // A right click first selects the clicked node, so the context menu and its commands
            // act on that node rather than on the previous selection.
            if( e.Button == MouseButtons.Right )
            {
                tvElements.SelectedNode = e.Node;
                ShowContextMenu( tvElements, e.Location );
            }
        }

        private void tvElements_NodeMouseDoubleClick( object sender, TreeNodeMouseClickEventArgs e )
        {
            // A double-click does exactly what the Properties ribbon button does: it opens a
            // property page for each selected element.
            bbuHomeElementProperties.PerformClick();
        }

        private void tvElements_Enter( object sender, EventArgs e )
        {
            // Focusing the tree itself records it as current and last-focused, just as entering
            // its dock panel does.
            m_sloc = m_slocLast = SelectionLocus.Tree;
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();
        }

        #endregion

        #region Tabs events

        private void tabMain_ActivePageChanged( object sender, TabPageEventArgs e )
        {
            // The text content is always resynced; the diagram is resynced only while at least one
            // page is open.
            ShowSelectedElementInTextContent();
            if( tabMain.Pages.Any() )
            {
                ShowSelectedElementInDiagram();
            }
            RefreshUI();
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();

            // Give the focus to the last focused locus, if there are no pages currently in the tab container.
            if( !tabMain.Pages.Any() )
            {
                // m_slocLast is only ever set to Tree or Diagram in these handlers, so these two
                // cases cover every value it gets here.
                switch( m_slocLast )
                {
                    case SelectionLocus.Tree:
                        tvElements.Focus();
                        break;
                    case SelectionLocus.Diagram:
                        diagedMain.Focus();
                        break;
                }
            }
        }

        private void tabMain_PageCloseRequested( object sender, CancelTabPageEventArgs e )
        {
            // The close is cancelled while the page content fails validation, so the page stays
            // open until its edits validate.
            e.Cancel = !e.TabPageContent.Validate();
        }

        #endregion

        #region Text content editor events

        private void txconedMain_LanguageChanged( object sender, EventArgs e )
        {
            // Writes the editor's new language to the model's text content through
            // UiUtils.SetProperty, passing the editor and the loaded dataset.
            UiUtils.SetProperty( LoadedArgumentationModel.ArgumentationModel.TextContent, "Language", txconedMain.TextContent.Language, "Language", txconedMain, LoadedDataset );
        }

        private void txconedMain_Validating( object sender, CancelEventArgs e )
        {
            // Focus cannot leave the editor while CommitTextContentChanges returns false.
            e.Cancel = !CommitTextContentChanges();
        }

        #endregion

        #region Diagram editor events

        private void diagedMain_ElementSelectionChanged( object sender, EventArgs e )
        {
            // A diagram selection resyncs the text content and the other editors, but not the
            // tree.
            ShowSelectedElementInTextContent();
            RefreshUI();
            bmkedMain.ActiveChanged();
            comedMain.ActiveChanged();
        }

        private void diagedMain_ElementRightClick( object sender, ElementClickEventArgs e )
        {
            ShowContextMenu( diagedMain, e.Point );
        }

        private void diagedMain_ElementDoubleClick( object sender, ElementEventArgs e )
        {
            // The clicked element is cast to ArgumentationModelElement and its property page is
            // opened in the First panel of the tab control.
            OpenElementPropertyPage( (ArgumentationModelElement)e.Element, Eldevia.Basics.WinForms.Controls.BetterTabControl.Panel.First );
        }

        #endregion
        
        #region Model Form Page Commands

        private void bbuHomeModelSave_ItemClick( object sender, ItemClickEventArgs e )
        {
            // The active page is validated first, so its pending edits reach the model before
            // CheckCanSave and the save run (all its controls: Mono's Validate validates none).
            tabMain.ActivePage?.ValidateChildren();
            // Nothing is saved when CheckCanSave refuses.
            if( !CheckCanSave() ) return;
            // Holding Ctrl while clicking Save saves every dataset instead of just this model.
            var doAll = ModifierKeys.HasFlag( Keys.Control );
            if( doAll ) ServiceFacade.DoSaveAllDatasets();
            else ServiceFacade.DoSaveArgumentationModel( LoadedArgumentationModel );
            // Brings this window back to the front once the save has finished.
            BringToFront();
        }

        private void bbuHomeModelReturn_ItemClick( object sender, ItemClickEventArgs e )
        {
            DoReturnToOwner();
        }
        
        private void bbuHomeElementProperties_ItemClick( object sender, ItemClickEventArgs e )
        {
            // Opens one property page per selected element; the selection is copied to a list
            // before the first page opens.
            GetSelectedElements().ToList().ForEach( arme => OpenElementPropertyPage( arme ) );
        }

        private void bbuHomeElementDelete_ItemClick( object sender, ItemClickEventArgs e )
        {
            var elements = GetSelectedElements();
            // All currently selected elements are passed to DeleteElements in a single call.
            DeleteElements( elements );
        }

        private void bbuHomeInfoStats_ItemClick( object sender, ItemClickEventArgs e )
        {
            DoShowStatsReport();
        }

        private void bbuHomeInfoValidate_ItemClick( object sender, ItemClickEventArgs e )
        {
            DoValidateArgumentationModel();
        }

        private void bbuHomeTeamAnalysts_ItemClick( object sender, ItemClickEventArgs e )
        {
            DoShowTeamManagement( true );
        }

        #endregion
        #region View Form Page Commands

        private void bbuViewShowReload_ItemClick( object sender, ItemClickEventArgs e )
        {
            // Reload redraws both the tree and the open pages.
            ShowData();
            RefreshPageData();
        }

        private void bbuViewShowCollapseAll_ItemClick( object sender, ItemClickEventArgs e )
        {
            var nodes = tvElements.Nodes.Cast<TreeNode>();
            // Passes the tree's top-level nodes to ShowGroupNodesOnly, together with the Locution
            // type.
            UiUtils.ShowGroupNodesOnly( nodes, [ typeof( Locution ) ] );
        }

        private void bbuViewShowExpandAll_ItemClick( object sender, ItemClickEventArgs e )
        {
            tvElements.ExpandAll();
        }

        private void bchkViewHighlightsToggle_CheckedChanged( object sender, ItemClickEventArgs e )
        {
            // The highlight toggle also switches tab colouring, then the tree and the pages are
            // redrawn.
            tabMain.EnableTabColouring = bchkViewHighlightsToggle.Checked;
            ShowData();
            RefreshPageData();
        }

        private void bbuViewHighlightsManage_ItemClick( object sender, ItemClickEventArgs e )
        {
            // Edits the argumentation model highlights from the application settings; afterwards
            // only the tree is redrawn, not the pages.
            DoManageHighlights( ServiceFacade.AppSettings.Highlights.ArgumentationModelHighlights );
            ShowData();
        }

        private void pmuViewWindowsList_BeforePopup( object sender, CancelEventArgs e )
        {
            // The window list is rebuilt each time just before the popup opens, so it shows the
            // windows that exist at that moment.
            UiUtils.LoadWindowList( pmuViewWindowsList, this );
        }

        #endregion
        #region Insert Form Page Commands

        private void bbuInsertSpeakersNewSpeaker_ItemClick( object sender, ItemClickEventArgs e )
        {
            // The text selected in the content editor becomes the new speaker's text; it may be
            // empty.
            var spcTxt = txconedMain.SelectedText;
            DoInsertNewSpeaker( spcTxt );
        }

        private void bbuInsertDiscourseParse_ItemClick( object sender, ItemClickEventArgs e )
        {
            DoParseDiscourse();
        }

        private void bbuInsertDiscourseNewLocution_ItemClick( object sender, ItemClickEventArgs e )
        {
            // sp is null unless the selected element is a Speaker.
            var sp = GetSelectedElement() as Speaker;
            var range = GetSelectedTextContentRange( true );
            DoInsertNewLocution( sp , range );
        }

        private void bbuInsertArgumentationNewDenotations_ItemClick( object sender, ItemClickEventArgs e )
        {
            var range = GetSelectedTextContentRange( true );
            var sp = GetSelectedElement() as Speaker;
            DoInsertNewDenotationsBatch( range, sp );
        }

        private void bbuInsertDiscourseNewTransition_ItemClick( object sender, ItemClickEventArgs e )
        {
            // Selected locutions are ordered by Index; the first is the transition's start and the
            // rest are its targets. With Index 5, 2 and 9 selected, loc1 is 2 and locs2 holds 5
            // and 9. With no locution selected, loc1 is null and locs2 is empty.
            var locs = GetSelectedElements().OfType<Locution>().OrderBy( loc => loc.Index );
            var loc1 = locs.ElementAtOrDefault( 0 );
            var locs2 = locs.Skip( 1 );
            DoInsertNewTransition( loc1, locs2);
        }

        private void bbuInsertArgumentationNewProposition_ItemClick( object sender, ItemClickEventArgs e )
        {
            // The same selected element is tested as both Locution and Speaker, so at most one of
            // the two is non-null.
            var loc = GetSelectedElement() as Locution;
            var spc = GetSelectedElement() as Speaker;
            DoInsertNewProposition( loc, spc );
        }

        private void bbuInsertArgumentationNewInference_ItemClick( object sender, ItemClickEventArgs e )
        {
            // The last selected proposition becomes the conclusion and the rest become premises.
            // With P1, P2 and P3 selected, the premises are P1 and P2 and the conclusion is P3.
            // With one selected, there are no premises; with none, Take(-1) yields nothing and the
            // conclusion is null.
            var propss = GetSelectedElements().OfType<Proposition>();
            var props = propss.Take(propss.Count() - 1);
            var prop = propss.LastOrDefault();
            DoInsertNewInference(props, prop );
        }

        private void bbuInsertArgumentationNewConflict_ItemClick( object sender, ItemClickEventArgs e )
        {
            // The first selected argumentation element is the source only if it is a proposition;
            // the second, of any kind, is the target. Missing positions give null, and a third or
            // later selection is ignored.
            var elems = GetSelectedElements().OfType<ArgumentationElement>();
            var fromElem = elems.ElementAtOrDefault( 0 ) as Proposition;
            var toElem = elems.ElementAtOrDefault( 1 );
            DoInsertNewConflict( fromElem, toElem );
        }

        #endregion
    }
}
