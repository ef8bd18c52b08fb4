/*
 * Routes keyboard shortcuts and docking-panel, tree, tab, ribbon and context-menu events of the
 * agency model window to the window's helper methods and to ServiceFacade. Focus events record in
 * m_sloc whether the element tree or a tab page holds the selection. Most selection changes then
 * call RefreshUI and ActiveChanged on bmkedMain and comedMain, so those editors follow the current
 * element. Ribbon and menu handlers read the current selection through the GetSelectedElement
 * methods, and the content editor's selected text, before delegating. Reload-type actions call
 * ShowData to rebuild the tree, then RefreshPageData for open pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Pages.AgencyModel;
using Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics;


namespace Eldevia.LogosLink.Desktop
{
  ////////////////////////////////////////////////////////////////////////////////////////
  //
  internal partial class WndAgencyModel : WndDataset
  {
    //----------------------------------------------------------------------------------
    //
    private void WndAgencyModel_KeyDown(object sender, KeyEventArgs e)
    {
      // Each handled shortcut sets both Handled and SuppressKeyPress, so the key press does not
      // also reach the focused control as a character. Keys that match no case, or lack the needed
      // modifier, pass through untouched.
      switch (e.KeyCode)
      {
      // Only Control is checked, so Ctrl+Shift+B also opens the application button content.
      case Keys.B:
        if (e.Control) { ribMain.ShowApplicationButtonContentControl(); e.Handled = true; e.SuppressKeyPress = true; }
        break;

      // Ctrl+N without Shift matches no condition here and is left unhandled. With Shift it
      // preselects the New tab in bvcMain before showing the application button content.
      case Keys.N:
        if (e.Control && e.Shift) { bvcMain.SelectedTab = bvtNew; ribMain.ShowApplicationButtonContentControl(); e.Handled = true; e.SuppressKeyPress = true; }
        break;

      // Ctrl+O opens directly through ServiceFacade, while Ctrl+Shift+O shows the Open tab
      // instead. The key is consumed in both branches.
      case Keys.O:
        if (e.Control)
        {
          if (e.Shift) { bvcMain.SelectedTab = bvtOpen; ribMain.ShowApplicationButtonContentControl(); }
          else { ServiceFacade.DoOpen(); }
          e.Handled = true; e.SuppressKeyPress = true;
        }
        break;

      // Moves keyboard focus to the quick-find box without starting a search.
      case Keys.Q:
        if (e.Control) { txQuickFind.Focus(); e.Handled = true; e.SuppressKeyPress = true; }
        break;

      // Ctrl+W is consumed even when no page is active, so it never falls through to the focused
      // control.
      case Keys.W:
        if (e.Control)
        {
          if (tabMain.ActivePage != null)
          {
            // Element property pages are closed through CloseElementPropertyPage with their
            // element, and any other page is removed by its key. A property page is therefore not
            // removed from tabMain directly here.
            var page = tabMain.ActivePage as PageAgencyModelElementProperties;
            if (page != null) { CloseElementPropertyPage(page.AgencyModelElement); } else { tabMain.RemovePage(tabMain.ActivePage.Key); };
          }
          e.Handled = true; e.SuppressKeyPress = true;
        }
        break;

      // Ctrl+F4 closes the window through CloseSoft, not through the form's own close.
      case Keys.F4:
        if (e.Control) { CloseSoft(); e.Handled = true; e.SuppressKeyPress = true; }
        break;
      }
    }


    //----------------------------------------------------------------------------------
    //
    private void dopaElements_Enter(object sender, EventArgs e)
    {
      // Focusing the elements panel marks the tree as the source of the selection, so RefreshUI
      // reflects the tree's selection rather than the active page.
      m_sloc = SelectionLocus.Tree;
      RefreshUI();
    }


    //----------------------------------------------------------------------------------
    //
    private void dopaPages_Enter(object sender, EventArgs e)
    {
      // Focusing the pages panel marks the active page as the selection source. The bookmark and
      // comment editors are then told the active element may have changed.
      m_sloc = SelectionLocus.Page;
      RefreshUI();
      bmkedMain.ActiveChanged();
      comedMain.ActiveChanged();
    }


    //----------------------------------------------------------------------------------
    //
    private void dopaBookmarks_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
    {
      // Closing the dock panel by its own button turns the setting off and refreshes the matching
      // check item, which keeps the ribbon toggle in step with the panel.
      SetShowBookmarks(false);
      m_chkimanShowBookmarks.RefreshUI();
    }


    //----------------------------------------------------------------------------------
    //
    private void dopaComments_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
    {
      // Same pattern as the bookmarks panel: the setting and its check item are updated together
      // after the panel is closed.
      SetShowComments(false);
      m_chkimanShowComments.RefreshUI();
    }


    //----------------------------------------------------------------------------------
    //
    private void dopaContent_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
    {
      // Same pattern for the content panel: clear the setting, then refresh its check item.
      SetShowContent(false);
      m_chkimanShowContent.RefreshUI();
    }


    //----------------------------------------------------------------------------------
    //
    private void bdipkMain_EditValueChanged(object sender, EventArgs e)
    {
      // While m_bIsBdiDropDownBeingLoaded is set, value changes are ignored, so filling the
      // drop-down does not trigger a ShowData per change.
      if (m_bIsBdiDropDownBeingLoaded) return;

      ShowData();
    }


    //----------------------------------------------------------------------------------
    //
    private void txQuickFind_SearchRequested(object sender, SearchResultEventArgs e)
    {
      // The tree is rebuilt first. The search outcome is then judged from what the rebuilt tree
      // contains.
      ShowData();

      // The first Element found in the rebuilt tree becomes the selection, and whether one exists
      // sets e.Match. If the tree holds no Element, e.Match is false and the selection is left as
      // it is.
      var element = tvElements.GetEntities<Element>().FirstOrDefault();
      e.Match = element != null;
      if (element != null) { tvElements.SetSelectedEntity(element); }
    }


    //----------------------------------------------------------------------------------
    //
    private void txQuickFind_TextEmpty(object sender, EventArgs e) { ShowData(); }


    //----------------------------------------------------------------------------------
    //
    private void tvElements_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // A new tree selection refreshes the ribbon state and tells the bookmark and comment editors
      // about the new element.
      RefreshUI(); bmkedMain.ActiveChanged(); comedMain.ActiveChanged();
    }


    //----------------------------------------------------------------------------------
    //
    private void tvElements_Enter(object sender, EventArgs e)
    {
      // Unlike dopaElements_Enter this does not call RefreshUI. It only switches the selection
      // source and notifies the two editors.
      m_sloc = SelectionLocus.Tree;
      bmkedMain.ActiveChanged();
      comedMain.ActiveChanged();
    }


    //----------------------------------------------------------------------------------
    //
    private void tvElements_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      // Right-clicking first makes the clicked node the tree's selected node, so the menu opens
      // for that node. Other buttons are ignored here.
      if (e.Button == MouseButtons.Right)
      {
        tvElements.SelectedNode = e.Node;
        ShowContextMenu(tvElements, e.Location);
      }
    }


    //----------------------------------------------------------------------------------
    //
    private void tvElements_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      // Example: double-clicking a question that has no Response triggers the New Response button.
      // A question that already has one, or any non-question node, opens the properties page
      // instead.
      var question = GetSelectedElement_Tree_Question();
      if (question == null || question.Response != null) { bbuHomeElementProperties.PerformClick(); }
      else                                               { bbuInsertElementsNewResponse.PerformClick(); }
    }


    //----------------------------------------------------------------------------------
    //
    private void tabMain_ActivePageChanged(object sender, TabPageEventArgs e)
    {
      // The ribbon state and both editors are refreshed for the newly active page.
      RefreshUI(); bmkedMain.ActiveChanged(); comedMain.ActiveChanged();
      // When the last page has closed, focus returns to the element tree.
      if (!tabMain.Pages.Any()) { tvElements.Focus(); }
    }


    //----------------------------------------------------------------------------------
    //
    private void tabMain_PageCloseRequested(object sender, CancelTabPageEventArgs e)
    {
      // A page whose content fails Validate stays open, because cancelling the request stops the
      // close.
      e.Cancel = !e.TabPageContent.Validate();
    }


    //----------------------------------------------------------------------------------
    //
    private void tabMain_PageClosed(object sender, TabPageEventArgs e)
    {
      // Closing a response properties page removes every highlight from the text content editor.
      if (e.TabPageContent is PageResponseProperties) { txconedMain.HighlightNone(); }
    }


    //----------------------------------------------------------------------------------
    //
    private void txconedMain_LanguageChanged(object sender, EventArgs e)
    {
      // Writes the editor's language onto the model's text content through UiUtils.SetProperty.
      // The editor and the loaded dataset are passed along with the property name and its display
      // name.
      UiUtils.SetProperty(this.LoadedAgencyModel.AgencyModel.TextContent,
                   "Language", txconedMain.TextContent.Language, "Language",
                   txconedMain, this.LoadedDataset);
    }


    //----------------------------------------------------------------------------------
    //
    private void txconedMain_Validating(object sender, System.ComponentModel.CancelEventArgs e) { e.Cancel = !CommitTextContentChanges(); }


    //----------------------------------------------------------------------------------
    //
    private void bbuHomeModelSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The active control is validated first so that pending edits are committed before
      // CheckCanSave decides whether saving may go ahead.
      ControlExtensions.ValidateControl(ActiveControl);
      if (!CheckCanSave()) return;

      // Holding Shift while clicking Save saves every dataset. Otherwise only this agency model is
      // saved.
      if (Control.ModifierKeys.HasFlag(Keys.Shift)) ServiceFacade.DoSaveAllDatasets();
      else                                          ServiceFacade.DoSaveAgencyModel(this.LoadedAgencyModel);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuHomeModelReturn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DoReturnToOwner(); }


    //----------------------------------------------------------------------------------
    //
    private void bbuHomeElementProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The selected element's properties open in the first panel of the tab control. The
      // context-menu Properties item does the same.
      var element = GetSelectedElement();
      OpenElementPropertyPage(element, BetterTabControl.Panel.First);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuHomeElementDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Same call as the context-menu Delete item, including the false argument.
      var element = GetSelectedElement();
      DeleteElement(element, false);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuHomeInfoStats_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DoShowStatsReport(); }


    //----------------------------------------------------------------------------------
    //
    private void bbuHomeTeamAnalysts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Passes true to DoShowTeamManagement.
      DoShowTeamManagement(true);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuHomeEmbeddedQuestionSetEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Opens the agency model's embedded question set in its own dataset window.
      ServiceFacade.OpenEmbeddedDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedQuestionSet);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuViewShowReload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The tree is rebuilt before open pages are refreshed.
      ShowData(); RefreshPageData();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuViewShowCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Collapses every node in the element tree.
      tvElements.CollapseAll();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuViewShowGroupsOnly_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // An empty type list is passed, so no node type is exempted when showing only group nodes.
      UiUtils.ShowGroupNodesOnly(tvElements.Nodes.Cast<TreeNode>(), new List<Type>());
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuViewShowExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Expands every node in the element tree.
      tvElements.ExpandAll();
    }


    //----------------------------------------------------------------------------------
    //
    private void bchkViewHighlightsToggle_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Tab colouring follows the toggle. Tree and pages are then redrawn so highlight colours
      // appear or disappear at once.
      tabMain.EnableTabColouring = bchkViewHighlightsToggle.Checked;
      ShowData(); RefreshPageData();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuViewHighlightsManage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // After the highlight settings are edited, the tree is rebuilt to apply them. Open pages are
      // not refreshed here, unlike the toggle.
      DoManageHighlights<AgencyModelElementKind>(ServiceFacade.AppSettings.Highlights.AgencyModelHighlights);
      ShowData();
    }


    //----------------------------------------------------------------------------------
    //
    private void pmuViewWindowsList_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // The window list is rebuilt each time just before the menu pops up, so it lists the windows
      // open at that moment.
      UiUtils.LoadWindowList(pmuViewWindowsList, this);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuInsertElementsNewSpeaker_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Whatever text is selected in the content editor is handed on as the starting text for the
      // new speaker.
      string text = txconedMain.SelectedText;
      DoInsertNewSpeaker(text);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuInsertElementsNewEntity_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The target entity list comes from GetSelectedIndirectEntityList. The editor's selected
      // text seeds the new entity.
      var enl = GetSelectedIndirectEntityList();
      string text = txconedMain.SelectedText;
      DoInsertNewEntity(enl, text);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuInsertElementsNewResponse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The tree's selected question, as GetSelectedElement_Tree_Question returns it, is passed on
      // for the new response.
      var question = GetSelectedElement_Tree_Question();
      DoInsertNewResponse(question);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuAnalyticsContentWordFrequency_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Each analytics button opens an analyser page of one type through the generic
      // AddAnalyserPage.
      AddAnalyserPage<PageAnalyserWordFrequency>();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuAnalyticsContentReadability_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddAnalyserPage<PageAnalyserReadability>();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuAnalyticsContentElementDensity_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddAnalyserPage<PageAnalyserElementDensity>();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuAnalyticsStructureContextCoverage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddAnalyserPage<PageAnalyserContextCoverage>();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuAnalyticsPatternsCollocationLexical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddAnalyserPage<PageAnalyserLexicalCollocation>();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuAnalyticsContextLikeMindedness_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddAnalyserPage<PageAnalyserLikeMindedness>();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuAnalyticsContextPositionReasoning_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddAnalyserPage<PageAnalyserPositionReasoning>();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuAnalyticsContextPositionAdherence_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddAnalyserPage<PageAnalyserPositionAdherence>();
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuHelpHelpUsersManual_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The help buttons open URLs held in the project resources through
      // WindowsShell.ExploreToURL.
      WindowsShell.ExploreToURL(Properties.Resources.URL_UsersManual);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuHelpHelpIatMlResources_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      WindowsShell.ExploreToURL(Properties.Resources.URL_IATMLResources);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuHelpHelpReleaseHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      WindowsShell.ExploreToURL(Properties.Resources.URL_DesktopReleaseHistory);
    }


    //----------------------------------------------------------------------------------
    //
    private void bbuHelpHelpAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The About button delegates to ServiceFacade.DoAbout.
      ServiceFacade.DoAbout();
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmiQuestionSetElementGoToElement_Click(object sender, EventArgs e)
    {
      // The abstract selection is cast to QuestionSetElement. Its Id picks the element to show
      // when the embedded question set window opens.
      var element = GetSelectedElement_Abstract() as QuestionSetElement;
      ServiceFacade.OpenEmbeddedDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedQuestionSet, element.Id);
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmiElementBookmark_Click(object sender, EventArgs e)
    {
      // Toggles the bookmark on the selected element.
      var element = GetSelectedElement();
      ToggleElementBookmark(element);
    }

    private void cxmiElementComment_Click(object sender, EventArgs e)
    {
      // Adds a new comment on the selected element.
      var element = GetSelectedElement();
      AddNewElementComment(element);
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmiElementProperties_Click(object sender, EventArgs e)
    {
      // Same as the Home ribbon Properties button: the page opens in the first panel.
      var element = GetSelectedElement();
      OpenElementPropertyPage(element, BetterTabControl.Panel.First);
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmiElementDelete_Click(object sender, EventArgs e)
    {
      var element = GetSelectedElement();
      DeleteElement(element, false);
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmuSpeaker_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Each time the speaker menu opens, its Bookmark item's check mark is set from the selected
      // element's bookmark state for the current user.
      var speaker = GetSelectedElement();
      cxmiSpeakerBookmark.Checked = speaker.IsBookmarkedByCurrent;
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmiEntityListAddNewEntity_Click(object sender, EventArgs e)
    {
      // The abstract selection must be an EntityList for the new entity to go into it. The
      // editor's selected text again seeds the entity.
      var elist = GetSelectedElement_Abstract() as EntityList;

      string text = txconedMain.SelectedText;
      DoInsertNewEntity(elist, text);
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmuEntity_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Syncs the entity menu's Bookmark check mark with the selection, as for speakers.
      var entity = GetSelectedElement();
      cxmiEntityBookmark.Checked = entity.IsBookmarkedByCurrent;
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmiQuestionAddNewResponse_Click(object sender, EventArgs e)
    {
      // The abstract selection, cast to Question, receives the new response.
      var question = GetSelectedElement_Abstract() as Question;
      DoInsertNewResponse(question);
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmuResponse_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Syncs the response menu's Bookmark check mark with the selection.
      var response = GetSelectedElement();
      cxmiResponseBookmark.Checked = response.IsBookmarkedByCurrent;
    }


    //----------------------------------------------------------------------------------
    //
    private void cxmiResponseGoToQuestion_Click(object sender, EventArgs e)
    {
      // The abstract selection is read as a Question. Its Id picks what to show when the embedded
      // question set window opens.
      var question = GetSelectedElement_Abstract() as Question;
      ServiceFacade.OpenEmbeddedDatasetWindow(LoadedAgencyModel.AgencyModel.EmbeddedQuestionSet, question.Id);
    }


    //----------------------------------------------------------------------------------
    //
    protected override void Dispose(bool disposing)
    {
      // The components container is disposed only on an explicit dispose, not during finalisation.
      // The base class is then always given its turn.
      if (disposing && components != null) { components.Dispose(); }
      base.Dispose(disposing);
    }
  }


  ////////////////////////////////////////////////////////////////////////////////////////
}
