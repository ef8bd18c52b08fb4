/*
 * Connects the ontology window's controls to its behaviour: the element tree and list, the tab
 * pages, the text content editor, the type and instance diagrams, the ribbon commands and one
 * context menu per element kind. Nearly every handler hands off to a method of the same partial
 * class (Show..., Do..., GetSelected..., SetSelectedElementAbsolute), so this code mostly decides
 * which selection to pass and in what order to refresh. The fields m_sloc and m_slocLast record
 * which view last took focus, and tabMain_ActivePageChanged reads m_slocLast to give focus back
 * once no page is open. Selection changes follow one order: update the dependent views, call
 * RefreshUI, then call ActiveChanged on bmkedMain and comedMain. The context menu Opening handlers
 * set each item's Enabled and Checked state from the current selection just before the menu
 * appears.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Pages.Ontology;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;

using DevExpress.XtraCharts;
using DevExpress.XtraRichEdit;
#endregion

namespace Eldevia.LogosLink.Desktop;

internal partial class WndOntology : WndDataset
{
    #region Element tree events
    /// <summary>
    /// Double-click calls PerformClick on the Properties ribbon button, so it follows the same path
    /// as bbuHomeElementProperties_ItemClick and opens one property page per selected element.
    /// </summary>
    private void tvElements_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
    {
        // DO: Recurring actions
        bbuHomeElementProperties.PerformClick();
    }

    private void tvElements_Enter(object sender, EventArgs e)
    {
        // DO: Focus management
        m_sloc = SelectionLocus.Tree;
        // m_slocLast is the value tabMain_ActivePageChanged reads after the last tab page closes.
        // Without this line, focus would go back to the view that held it before the tree.
        m_slocLast = SelectionLocus.Tree;

        // DO: Global UI settings
        bmkedMain.ActiveChanged();
        comedMain.ActiveChanged();
    }
    #endregion

    #region Element list events
    private void lvElements_ReSorted(object sender, SortListViewEventArgs e)
    {
        // The header the user clicked is mapped to a ViewBy option and stored in Options.
        // RefreshUI on m_chkismanViewBy then updates the view-by checks to match the new sort
        // column.
        Options.ViewBy = GetViewByFromColumn(e.Column);
        m_chkismanViewBy.RefreshUI();
    }

    private void lvElements_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // DO: Active page UI
        OntologyElement active = GetSelectedElement();
        // Both diagrams are given the one element returned by GetSelectedElement. This happens
        // before RefreshUI and the ActiveChanged notifications, so those run after the diagrams
        // already show the new selection.
        ShowElementInTypeDiagram(active);
        ShowElementInInstanceDiagram(active);
        RefreshUI();

        // DO: Global UI settings
        bmkedMain.ActiveChanged();
        comedMain.ActiveChanged();
    }

    private void lvElements_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // DO: Focus management
        m_sloc = SelectionLocus.List;
        // A mouse click sets the locus as well as Enter does, so clicking inside a list that
        // already has focus still marks List as the last locus.
        m_slocLast = SelectionLocus.List;

        // Only the right button opens the context menu. e.Location is in lvElements client
        // coordinates, which is why the list control itself is passed with it.
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            ShowContextMenu(lvElements, e.Location);
            return;
        }
    }

    private void lvElements_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // DO: Recurring actions
        bbuHomeElementProperties.PerformClick();
    }

    private void lvElements_Enter(object sender, EventArgs e)
    {
        // DO: Focus management
        m_sloc = SelectionLocus.List;
        // Same focus bookkeeping as tvElements_Enter, with List as the locus.
        m_slocLast = SelectionLocus.List;

        // DO: Global UI settings
        bmkedMain.ActiveChanged();
        comedMain.ActiveChanged();
    }
    #endregion

    #region Tab events
    private void tabMain_ActivePageChanged(object sender, TabPageEventArgs e)
    {
        // The text content follows the selection even when no pages are open. The diagrams are
        // refreshed only while tabMain still holds at least one page.
        ShowSelectedElementInTextContent();
        if (tabMain.Pages.Any())
        {
            ShowSelectedElementInTypeDiagram();
            ShowSelectedElementInInstanceDiagram();
        }
        RefreshUI();

        // DO: Global UI settings
        bmkedMain.ActiveChanged();
        comedMain.ActiveChanged();

        // DO: Focus management
        if (!tabMain.Pages.Any())
        {
            // Focus is restored only when the last page has closed. m_slocLast chooses which view
            // gets it back. For example, if the list was last used, lvElements.Focus() runs.
            switch (m_slocLast)
            {
                // With no page left there is no page to focus, so for the Page locus focus stays
                // where it is.
                case SelectionLocus.Page: break;
                case SelectionLocus.List: lvElements.Focus(); break;
                case SelectionLocus.Tree: tvElements.Focus(); break;
                case SelectionLocus.TypeDiagram: diagedType.Focus(); break;
                case SelectionLocus.InstanceDiagram: diagedInstance.Focus(); break;

                default:
                    break;
            }
        }
    }

    private void tabMain_PageCloseRequested(object sender, CancelTabPageEventArgs e)
    {
        // If the page content fails Validate, the close is cancelled and the page stays open with
        // its edits.
        e.Cancel = !e.TabPageContent.Validate();
    }

    private void tabMain_PageClosed(object sender, TabPageEventArgs e)
    {
        // Only a term management page clears the highlights in the text editor when it closes.
        // Closing any other page leaves the highlights as they are.
        if (e.TabPageContent is PageTermManagement)
            txconedMain.HighlightNone();
    }
    #endregion Tab events

    #region Text content events
    /// <summary>
    /// The language chosen in the editor is written to LoadedOntology.Ontology.TextContent.Language
    /// through UiUtils.SetProperty. The call passes the property name, a label, the editor control
    /// and LoadedDataset.
    /// </summary>
    private void txconedMain_LanguageChanged(object sender, EventArgs e)
    {
        // Ontology language change.
        UiUtils.SetProperty(
            LoadedOntology.Ontology.TextContent, "Language", txconedMain.TextContent.Language,
            "Language", txconedMain,
            LoadedDataset
        );
    }

    private void txconedMain_Validating(object sender, CancelEventArgs e)
    {
        // When CommitTextContentChanges returns false, the Validating event is cancelled, so
        // WinForms keeps focus in the editor until the text can be committed.
        e.Cancel = !CommitTextContentChanges();
    }
    #endregion

    #region Type diagram events
    private void diagedType_ElementSelectionChanged(object sender, EventArgs e)
    {
        // A selection made in the type diagram updates the text content and the general UI. It
        // does not push the element into the instance diagram the way a list selection does.
        ShowSelectedElementInTextContent();
        RefreshUI();
        bmkedMain.ActiveChanged();
        comedMain.ActiveChanged();
    }

    private void diagedType_ElementRightClick(object sender, ElementClickEventArgs e)
    {
        // e.Point is the position reported by the type diagram, and it is passed to
        // ShowContextMenu together with the diagram as the owning control.
        ShowContextMenu(diagedType, e.Point);
    }

    private void diagedType_ElementDoubleClick(object sender, ElementEventArgs e)
    {
        // The direct cast needs every diagram element to be an OntologyElement, because any other
        // type throws InvalidCastException. The property page opens in the first panel of the tab
        // control.
        OpenElementPropertyPage((OntologyElement)e.Element, BetterTabControl.Panel.First);
    }
    #endregion

    #region Instance diagram events
    private void diagedInstance_ElementSelectionChanged(object sender, EventArgs e)
    {
        // Same refresh order as diagedType_ElementSelectionChanged; the type diagram is not
        // updated from here.
        ShowSelectedElementInTextContent();
        RefreshUI();
        bmkedMain.ActiveChanged();
        comedMain.ActiveChanged();
    }

    private void diagedInstance_ElementRightClick(object sender, ElementClickEventArgs e)
    {
        ShowContextMenu(diagedInstance, e.Point);
    }

    private void diagedInstance_ElementDoubleClick(object sender, ElementEventArgs e)
    {
        // Same cast and target panel as the type diagram's double-click.
        OpenElementPropertyPage((OntologyElement)e.Element, BetterTabControl.Panel.First);
    }
    #endregion Instance diagram events

    #region Command events
    #region bbuHomeOntology
    private void bbuHomeOntologySave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tabMain.ActivePage?.ValidateChildren(); // all its controls: Mono's Validate validates none
        // Validation runs first so that edits on the active page are checked before CheckCanSave
        // decides. A false result aborts both save paths.
        if (!CheckCanSave())
            return;
        // Holding Shift while clicking widens the save from this ontology to every dataset handled
        // by ServiceFacade.
        if (ModifierKeys.HasFlag(System.Windows.Forms.Keys.Shift))
            ServiceFacade.DoSaveAllDatasets();
        else
            ServiceFacade.DoSaveOntology(LoadedOntology);
        // BringToFront runs after either save path, so this window ends up on top once the save
        // call returns.
        BringToFront();
    }

    private void bbuHomeOntologyReturn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Delegates to DoReturnToOwner; nothing in this handler depends on the selection.
        DoReturnToOwner();
    }
    #endregion

    #region bbuHomeElement
    private void bbuHomeElementProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // ToList is needed because ForEach is a List<T> method. Each selected element gets its own
        // property page in the first panel, and an empty selection opens nothing.
        GetSelectedElements()
            .ToList()
            .ForEach(one => OpenElementPropertyPage(one, BetterTabControl.Panel.First));
    }
    #endregion

    #region bbuHomeElementModify
    private void bbuHomeElementDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var elements = GetSelectedElements();
        // All selected elements go to DeleteElements in a single call rather than being deleted
        // one at a time.
        DeleteElements(elements);
    }
    #endregion

    #region bbuHomeInfo
    private void bbuHomeInfoStats_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        DoShowStatsReport();
    }

    private void bbuHomeInfoValidate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        DoValidateOntology();
    }
    #endregion

    #region bbuHomeOperations
    private void bbuHomeOperationsPrune_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        DoPruneOntology();
    }

    private void bbuHomeOperationsMerge_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        DoMergeOntology();
    }

    private void bbuHomeOperationsExtract_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        DoExtractOntology();
    }
    #endregion

    #region bbuHomeTerms
    private void bbuHomeTermsManage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        DoShowTermManagement();
    }
    #endregion

    #region bbuHomeTeam
    private void bbuHomeTeamAnalysts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The true argument is passed to DoShowTeamManagement unchanged.
        DoShowTeamManagement(true);
    }
    #endregion

    #region bbuViewShow
    private void bbuViewShowReload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // ShowData reloads the window's own views first, then RefreshPageData brings the open tab
        // pages up to date.
        ShowData();
        RefreshPageData();
    }

    private void bbuViewShowCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Acts on tvElements only; the list and the diagrams are unaffected.
        tvElements.CollapseAll();
    }

    private void bbuViewShowGroupsOnly_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The empty type list means no node type is excepted, so the rule applies to every
        // top-level node and its descendants.
        UiUtils.ShowGroupNodesOnly(
            tvElements.Nodes.Cast<System.Windows.Forms.TreeNode>(),
            new List<Type> { } // no exceptional types
        );
    }

    private void bbuViewShowExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tvElements.ExpandAll();
    }
    #endregion

    #region bbuViewHighlights
    private void bchkViewHighlightsToggle_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The ribbon check box sets tab colouring. ShowData and RefreshPageData then redraw the
        // views and pages so highlight colours appear or disappear at once.
        tabMain.EnableTabColouring = bchkViewHighlightsToggle.Checked;
        ShowData();
        RefreshPageData();
    }

    private void bbuViewHighlightsManage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The generic argument OntologyElementKind selects the element-kind highlight set stored
        // in ServiceFacade.AppSettings.Highlights.OntologyHighlights. ShowData afterwards applies
        // the edited highlights.
        DoManageHighlights<OntologyElementKind>(ServiceFacade.AppSettings.Highlights.OntologyHighlights);
        ShowData();
    }
    #endregion

    #region pmuViewWindowList
    private void pmuViewWindowsList_BeforePopup(object sender, CancelEventArgs e)
    {
        // The window list is rebuilt each time just before the popup opens, so it lists the
        // windows open at that moment.
        UiUtils.LoadWindowList(pmuViewWindowsList, this);
    }
    #endregion

    #region bbuInsertEntities
    private void bbuInsertEntitiesNewCategory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The category comes from GetSelectedIndirectCategory rather than a direct cast of the
        // selection. It goes in the same argument position that cxmiCategoryAddNewSubType_Click
        // uses.
        var ocat = GetSelectedIndirectCategory();
        DoInsertNewCategory(null, ocat, null, null);
    }

    private void bbuInsertEntitiesNewAtom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var ocat = GetSelectedIndirectCategory();
        // Same category resolution as for a new category; the last two arguments stay null.
        DoInsertNewAtom(ocat, null, null);
    }
    #endregion

    #region bbuInsertFeatures
    private void bbuInsertFeaturesNewProperty_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var ocat = GetSelectedIndirectCategory();
        // A new property is attached to the category resolved from the selection, as with new
        // categories and atoms.
        DoInsertNewProperty(ocat, null, null);
    }

    private void bbuInsertFeaturesNewAssociation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var ocat = GetSelectedIndirectCategory();
        // Same category resolution, passed to DoInsertNewAssociation.
        DoInsertNewAssociation(ocat, null, null);
    }
    #endregion

    #region bbuInsertFacets
    private void bbuInsertFacetNewValue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Values take an entity rather than a category, so GetSelectedIndirectEntity supplies the
        // first argument.
        var oent = GetSelectedIndirectEntity();
        DoInsertNewValue(oent, null, null);
    }

    private void bbuInsertFacetNewLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Both the association and the source entity are resolved from the current selection. The
        // third argument of DoInsertNewLink is left null.
        var oassoc = GetSelectedIndirectAssociation();
        var osource = GetSelectedIndirectEntity();
        DoInsertNewLink(oassoc, osource, null);
    }
    #endregion

    #region bbuInsertDenotations
    private void bbuInsertDenotationsNewDenotations_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // GetSelectedTextContentRange is called with true. The selected element is cast with as,
        // so if the selection is not a Concept, null is passed as the concept.
        Eldevia.LogosLink.Common.TextRange textRange = GetSelectedTextContentRange(true);
        var oconc = GetSelectedElement() as Concept;
        DoInsertNewDenotationsBatch(textRange, oconc);
    }
    #endregion

    #region bbuAnalytics
    private void bbuAnalyticsContentWordFrequency_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Each analytics button differs only in the page type given to AddAnalyserPage.
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserWordFrequency>();
    }

    private void bbuAnalyticsContentReadability_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserReadability>();
    }

    private void bbuAnalyticsContentElementDensity_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserElementDensity>();
    }

    private void bbuAnalyticsStructureContextCoverage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserContextCoverage>();
    }

    private void bbuAnalyticsStructureCentrality_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserCentrality>();
    }

    private void bbuAnalyticsPatternsCollocationLexical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserLexicalCollocation>();
    }

    private void bbuAnalyticsPatternsCollocationLexicalSemantic_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserLexicalSemanticCollocation>();
    }

    private void bbuAnalyticsPatternsCollocationSemanticLexical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserSemanticLexicalCollocation>();
    }

    private void bbuAnalyticsPatternsCollocationSemantic_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserSemanticCollocation>();
    }

    private void bbuAnalyticsSemanticsDenotation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        AddAnalyserPage<Pages.Ontology.Analytics.PageAnalyserDenotation>();
    }
    #endregion

    #region bbuHelpHelp
    private void bbuHelpHelpUsersManual_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Help buttons open addresses stored in the project resources through
        // WindowsShell.ExploreToURL.
        WindowsShell.ExploreToURL(Properties.Resources.URL_UsersManual);
    }

    private void bbuHelpHelpIatMlResources_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        WindowsShell.ExploreToURL(Properties.Resources.URL_IATMLResources);
    }

    private void bbuHelpHelpReleaseHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        WindowsShell.ExploreToURL(Properties.Resources.URL_DesktopReleaseHistory);
    }
    #endregion

    #region bbuHelpApp
    private void bbuHelpHelpAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The about box comes from ServiceFacade rather than this window.
        ServiceFacade.DoAbout();
    }
    #endregion

    #region cxmiElement
    private void cxmiElementBookmark_Click(object sender, EventArgs e)
    {
        // Uses only the single element from GetSelectedElement, which matches the Opening handlers
        // enabling Bookmark only when exactly one element is selected.
        var one = GetSelectedElement();
        ToggleElementBookmark(one);
    }

    private void cxmiElementComment_Click(object sender, EventArgs e)
    {
        var one = GetSelectedElement();
        // Works on one element only, which matches the Opening handlers enabling Comment only for
        // a single selection.
        AddNewElementComment(one);
    }

    private void cxmiElementProperties_Click(object sender, EventArgs e)
    {
        // Same page-per-element behaviour as the ribbon Properties button.
        GetSelectedElements()
            .ToList()
            .ForEach(one => OpenElementPropertyPage(one, BetterTabControl.Panel.First));
    }

    private void cxmiElementDelete_Click(object sender, EventArgs e)
    {
        var elements = GetSelectedElements();
        // Same deletion path as the ribbon Delete button.
        DeleteElements(elements);
    }
    #endregion

    #region cxmuCategory, cxmiCategory
    private void cxmuCategory_Opening(object sender, CancelEventArgs e)
    {
        // The selection is materialised once so that Count can be read for the single-element
        // checks below.
        var elements = GetSelectedElements().ToList();
        var ocat = GetSelectedElement() as Category;
        // The go-to-type, new value and new link items are enabled only when the category has a
        // Type. Bookmark and Comment depend on the selection count instead. For example, with
        // three categories selected, Bookmark is disabled but still shows the bookmark state of
        // the element returned by GetSelectedElement.
        cxmiCategoryGoToTypeCategory.Enabled = (ocat.Type != null);
        cxmiCategoryAddNewValue.Enabled = (ocat.Type != null);
        cxmiCategoryAddNewLink.Enabled = (ocat.Type != null);
        cxmiCategoryBookmark.Enabled = (elements.Count == 1);
        cxmiCategoryBookmark.Checked = ocat.IsBookmarkedByCurrent;
        cxmiCategoryComment.Enabled = (elements.Count == 1);
    }

    private void cxmiCategoryGoToTypeCategory_Click(object sender, EventArgs e)
    {
        var ocat = GetSelectedElement() as Category;
        // SetSelectedElementAbsolute moves the selection to the category's Type.
        SetSelectedElementAbsolute(ocat.Type);
    }

    private void cxmiCategoryAddNewSubType_Click(object sender, EventArgs e)
    {
        var ocat = GetSelectedElement() as Category;
        // The selected category is used directly as the argument that the ribbon's new category
        // command fills from GetSelectedIndirectCategory.
        DoInsertNewCategory(null, ocat, null, null);
    }

    private void cxmiCategoryAddNewAtom_Click(object sender, EventArgs e)
    {
        var ocat = GetSelectedElement() as Category;
        DoInsertNewAtom(ocat, null, null);
    }

    private void cxmiCategoryAddNewValue_Click(object sender, EventArgs e)
    {
        var ocat = GetSelectedElement() as Category;
        // The category is passed as the owner argument of DoInsertNewValue, the position that
        // holds an entity for the ribbon command.
        DoInsertNewValue(ocat, null, null);
    }

    private void cxmiCategoryAddNewLink_Click(object sender, EventArgs e)
    {
        var ocat = GetSelectedElement() as Category;
        // The association is left null and the category is passed as the source of the new link.
        DoInsertNewLink(null, ocat, null);
    }

    private void cxmiCategoryAddNewProperty_Click(object sender, EventArgs e)
    {
        var ocat = GetSelectedElement() as Category;
        DoInsertNewProperty(ocat, null, null);
    }

    private void cxmiCategoryAddNewAssociation_Click(object sender, EventArgs e)
    {
        var ocat = GetSelectedElement() as Category;
        DoInsertNewAssociation(ocat, null, null);
    }
    #endregion

    #region cxmuAtom, cxmiAtom
    private void cxmuAtom_Opening(object sender, CancelEventArgs e)
    {
        var elements = GetSelectedElements().ToList();
        // The checks follow the same rules as cxmuCategory_Opening, applied to an Atom.
        var oatom = GetSelectedElement() as Atom;
        cxmiAtomGoToTypeCategory.Enabled = (oatom.Type != null);
        cxmiAtomAddNewValue.Enabled = (oatom.Type != null);
        cxmiAtomAddNewLink.Enabled = (oatom.Type != null);
        cxmiAtomBookmark.Enabled = (elements.Count == 1);
        cxmiAtomBookmark.Checked = oatom.IsBookmarkedByCurrent;
        cxmiAtomComment.Enabled = (elements.Count == 1);
    }

    private void cxmiAtomGoToTypeCategory_Click(object sender, EventArgs e)
    {
        var oatom = GetSelectedElement() as Atom;
        // Moves the selection to the atom's Type.
        SetSelectedElementAbsolute(oatom.Type);
    }

    private void cxmiAtomAddNewValue_Click(object sender, EventArgs e)
    {
        var oatom = GetSelectedElement() as Atom;
        DoInsertNewValue(oatom, null, null);
    }

    private void cxmiAtomAddNewLink_Click(object sender, EventArgs e)
    {
        var oatom = GetSelectedElement() as Atom;
        // As for categories, the association is null and the atom is the source.
        DoInsertNewLink(null, oatom, null);
    }
    #endregion

    #region cxmuProperty, cxmiProperty
    private void cxmuProperty_Opening(object sender, CancelEventArgs e)
    {
        var elements = GetSelectedElements().ToList();
        // Only IsBookmarkedByCurrent is read here, so the element is used without a cast to
        // Property.
        var oprop = GetSelectedElement();
        cxmiPropertyBookmark.Enabled = (elements.Count == 1);
        cxmiPropertyBookmark.Checked = oprop.IsBookmarkedByCurrent;
        cxmiPropertyComment.Enabled = (elements.Count == 1);
    }

    private void cxmiPropertyGoToOwnerCategory_Click(object sender, EventArgs e)
    {
        var oprop = GetSelectedElement() as Property;
        // Moves the selection to the property's OwnerCategory.
        SetSelectedElementAbsolute(oprop.OwnerCategory);
    }
    #endregion

    #region cxmuConnection, cxmiConnection
    private void cxmuConnection_Opening(object sender, CancelEventArgs e)
    {
        var elements = GetSelectedElements().ToList();
        // Same single-selection rules for Bookmark and Comment as the other element kinds.
        var oconn = GetSelectedElement();
        cxmiConnectionBookmark.Enabled = (elements.Count == 1);
        cxmiConnectionBookmark.Checked = oconn.IsBookmarkedByCurrent;
        cxmiConnectionComment.Enabled = (elements.Count == 1);
    }

    private void cxmiConnectionGoToOwnerCategory_Click(object sender, EventArgs e)
    {
        var oconn = GetSelectedElement() as Connection;
        SetSelectedElementAbsolute(oconn.OwnerCategory);
    }

    private void cxmiConnectionGoToInverseConnection_Click(object sender, EventArgs e)
    {
        var oconn = GetSelectedElement() as Connection;
        // Inverse is selected through the same call as the other go-to items of a connection.
        SetSelectedElementAbsolute(oconn.Inverse);
    }

    private void cxmiConnectionGoToTargetCategory_Click(object sender, EventArgs e)
    {
        var oconn = GetSelectedElement() as Connection;
        // Moves the selection to the category the connection points at.
        SetSelectedElementAbsolute(oconn.TargetCategory);
    }

    private void cxmiConnectionGoToOwnerAssociation_Click(object sender, EventArgs e)
    {
        var oconn = GetSelectedElement() as Connection;
        // Moves the selection to the association that owns this connection.
        SetSelectedElementAbsolute(oconn.OwnerAssociation);
    }
    #endregion

    #region cxmuAssociation, cxmiAssociation
    private void cxmuAssociation_Opening(object sender, CancelEventArgs e)
    {
        var elements = GetSelectedElements().ToList();
        // Bookmark and Comment state follow the same rules as for properties and connections.
        var oassoc = GetSelectedElement();
        cxmiAssociationBookmark.Enabled = (elements.Count == 1);
        cxmiAssociationBookmark.Checked = oassoc.IsBookmarkedByCurrent;
        cxmiAssociationComment.Enabled = (elements.Count == 1);
    }

    private void cxmiAssociationGoToPrimaryConnection_Click(object sender, EventArgs e)
    {
        var oassoc = GetSelectedElement() as Association;
        // An association exposes a primary and a secondary connection, and each has its own menu
        // item.
        SetSelectedElementAbsolute(oassoc.PrimaryConnection);
    }

    private void cxmiAssociationGoToSecondaryConnection_Click(object sender, EventArgs e)
    {
        var oassoc = GetSelectedElement() as Association;
        SetSelectedElementAbsolute(oassoc.SecondaryConnection);
    }
    #endregion

    #region cxmuValue, cxmiValue
    private void cxmuValue_Opening(object sender, CancelEventArgs e)
    {
        var elements = GetSelectedElements().ToList();
        // Same Bookmark and Comment rules for a value.
        var oval = GetSelectedElement();
        cxmiValueBookmark.Enabled = (elements.Count == 1);
        cxmiValueBookmark.Checked = oval.IsBookmarkedByCurrent;
        cxmiValueComment.Enabled = (elements.Count == 1);
    }

    private void cxmiValueGoToOwnerEntity_Click(object sender, EventArgs e)
    {
        var oval = GetSelectedElement() as Value;
        // Moves the selection to the entity that owns the value.
        SetSelectedElementAbsolute(oval.OwnerEntity);
    }

    private void cxmiValueGoToTypeProperty_Click(object sender, EventArgs e)
    {
        var oval = GetSelectedElement() as Value;
        // For a value, Type is a property, which the menu item name reflects.
        SetSelectedElementAbsolute(oval.Type);
    }
    #endregion

    #region cxmuReference, cxmiReference
    private void cxmuReference_Opening(object sender, CancelEventArgs e)
    {
        var elements = GetSelectedElements().ToList();
        // Same Bookmark and Comment rules for a reference.
        var oref = GetSelectedElement();
        cxmiReferenceBookmark.Enabled = (elements.Count == 1);
        cxmiReferenceBookmark.Checked = oref.IsBookmarkedByCurrent;
        cxmiReferenceComment.Enabled = (elements.Count == 1);
    }

    private void cxmiReferenceGoToOwnerEntity_Click(object sender, EventArgs e)
    {
        var oref = GetSelectedElement() as Reference;
        SetSelectedElementAbsolute(oref.OwnerEntity);
    }

    private void cxmiReferenceGoToInverseReference_Click(object sender, EventArgs e)
    {
        var oref = GetSelectedElement() as Reference;
        // Moves the selection to the reference's Inverse.
        SetSelectedElementAbsolute(oref.Inverse);
    }

    private void cxmiReferenceGoToTargetEntity_Click(object sender, EventArgs e)
    {
        var oref = GetSelectedElement() as Reference;
        // Moves the selection to the entity the reference points at.
        SetSelectedElementAbsolute(oref.TargetEntity);
    }

    private void cxmiReferenceGoToTypeConnection_Click(object sender, EventArgs e)
    {
        var oref = GetSelectedElement() as Reference;
        // For a reference, Type is the connection it instantiates, and selecting it shows that
        // connection.
        SetSelectedElementAbsolute(oref.Type);
    }
    #endregion
    #endregion
}
