/*
 * Runs the desktop window for editing a loaded question set. It wraps a ribbon, a backstage view
 * and a status bar around a tree of entity lists and question groups, with docked panels for
 * bookmarks and comments. The constructor wires the bookmark and comment editors. SetUp then takes
 * the LoadedQuestionSet and builds the image lists, the check-item and panel managers and the
 * backstage pages, holding an initialising flag so that ShowData does nothing until
 * LoadedQuestionSet and the view managers exist. View toggles write to Options and then call
 * ShowData, which rebuilds the whole tree from the question set, filtered by quick-find text, and
 * refreshes the open pages.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.QuestionSet;
using Eldevia.LogosLink.Desktop.Settings;
namespace Eldevia.LogosLink.Desktop;

internal partial class WndQuestionSet : WndDataset
{

    /// <summary>
    /// View settings for this window. The check-item getters in SetUp read it, and SetViewBy,
    /// SetShowIdentifiers and the panel setters write to it. SetUp loads it from
    /// DefaultQuestionSet.Copy() in the app settings.
    /// </summary>
    internal QuestionSetOptions Options;

    /// <summary>
    /// Maps question-set elements to tree items. ShowData clears it together with the tree nodes so
    /// the two stay in step before each rebuild.
    /// </summary>
    private readonly TreeViewItemManager<QuestionSetElement> m_tvim = new();
    /// <summary>
    /// Kept as fields, not discarded like the other managers, because SetUp passes them to the
    /// bookmark and comment view managers.
    /// </summary>
    private CheckItemManager m_chkimanShowBookmarks;
    private CheckItemManager m_chkimanShowComments;
    /// <summary>
    /// Wraps imglsMain for the elements tree. ProcessDpiScaling rescales it together with the tab
    /// control's image list.
    /// </summary>
    private BetterImageList m_bimglsMain;
    private SelectionLocus m_sloc;
    /// <summary>
    /// True only while bdipkMain.SetUp runs inside LoadBdiDropDown.
    /// </summary>
    private bool m_bIsBdiDropDownBeingLoaded;

    private IContainer components;
    private DockManager dockmanMain;
    private DockPanel dopaPages;
    private ControlContainer dopacPages;
    private DockPanel dopaElements;
    private ControlContainer dopacElements;
    private DockPanel dopaLeft;
    private BetterTabControl tabMain;
    private DockPanel dopaBookmarks;
    private ControlContainer dopacBookmarks;
    private DockPanel dopaComments;
    private ControlContainer dopacComments;
    /// <summary>
    /// Its text feeds IsFiltered and the MatchesText filtering in ShowData. An empty string means
    /// no text filter.
    /// </summary>
    private SearchBox txQuickFind;
    /// <summary>
    /// Cleared and fully rebuilt by each ShowData call. Its Visible state decides in RefreshUI
    /// whether the tree-only buttons are enabled.
    /// </summary>
    private BetterTreeView tvElements;
    private BarStaticItem bsiMessage;
    private BarStaticItem bsiUserName;
    private BarStaticItem bsiIsDirty;
    private RibbonStatusBar rsbMain;
    private BarEditItem beiProgress;
    private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repibeiProgress;
    private BackstageViewControl bvcMain;
    private BackstageViewClientControl bvccProperties;
    private BackstageViewClientControl bvccNew;
    private BackstageViewClientControl bvccOpen;
    private BackstageViewClientControl bvccImport;
    private BackstageViewClientControl bvccExport;
    private BackstageViewTabItem bvtProperties;
    private BackstageViewItemSeparator backstageViewItemSeparator1;
    private BackstageViewTabItem bvtNew;
    private BackstageViewTabItem bvtOpen;
    private BackstageViewButtonItem bvbuSave;
    private BackstageViewButtonItem bvbuSaveAll;
    private BackstageViewButtonItem bvbuSaveAs;
    private BackstageViewItemSeparator backstageViewItemSeparator2;
    private BackstageViewTabItem bvtImport;
    private BackstageViewTabItem bvtExport;
    private BackstageViewItemSeparator backstageViewItemSeparator3;
    private BackstageViewButtonItem bvbuClose;
    private BackstageViewItemSeparator backstageViewItemSeparator4;
    private BackstageViewButtonItem bvbuSettings;
    private BackstageViewButtonItem bvbuRegistration;
    private BackstageViewButtonItem bvbuFeedback;
    private RibbonControl ribMain;
    private RibbonPage ripHome;
    private RibbonPageGroup ripgHomeQuestionSet;
    private RibbonPageGroup ripgHomeElements;
    private RibbonPageGroup ripgHomeInfo;
    private RibbonPageGroup ripgHomeOperations;
    private RibbonPageGroup ripgHomeEmbedded;
    private RibbonPageGroup ripgHomeTeam;
    private RibbonPage ripView;
    private RibbonPageGroup ripgViewShow;
    private RibbonPageGroup ripgViewHighlights;
    private RibbonPageGroup ripgViewPanels;
    private RibbonPageGroup ripgViewWindows;
    private RibbonPage ripInsert;
    private RibbonPageGroup ripgInsertElements;
    private RibbonPage ripHelp;
    private RibbonPageGroup ripgHelpHelp;
    private BarButtonItem bbuHelpHelpUsersManual;
    private BarButtonItem bbuHelpHelpIatMlResources;
    private BarButtonItem bbuHelpHelpReleaseHistory;
    private BarButtonItem bbuHelpHelpAbout;
    private BarButtonItem bbuInsertElementsNewQuestionGroup;
    private BarButtonItem bbuInsertElementsNewEntityList;
    private BarButtonItem bbuViewShowReload;
    private BarButtonItem bbuViewShowCollapseAll;
    private BarButtonItem bbuViewShowExpandAll;
    private BarButtonItem bbuViewShowViewBy;
    private BarCheckItem bchkViewShowIdentifiers;
    private BarCheckItem bchkViewHighlightsToggle;
    private BarButtonItem bbuViewHighlightsManage;
    private BarCheckItem bchkViewPanelsBookmarks;
    private BarCheckItem bchkViewPanelsComments;
    private BarButtonItem bbuViewWindowsCloseAllPages;
    private BarCheckItem bbuViewWindowsSplitNone;
    private BarCheckItem bbuViewWindowsSplitHorizontal;
    private BarCheckItem bbuViewWindowsSplitVertical;
    private BarButtonItem bbuViewWindowsList;
    /// <summary>
    /// Only one of Save and Return stays visible. SetUp hides Save for an embedded question set and
    /// hides Return otherwise.
    /// </summary>
    private BarButtonItem bbuHomeQuestionSetSave;
    private BarButtonItem bbuHomeQuestionSetReturn;
    private BarButtonItem bbuHomeElementProperties;
    private BarButtonItem bbuHomeElementDelete;
    private BarButtonItem bbuHomeInfoStats;
    private BarButtonItem bbuHomeOperationsPrune;
    private BarButtonItem bbuHomeOperationsMerge;
    private BarButtonItem bbuHomeOperationsExtract;
    private BarButtonItem bbuHomeTeamAnalysts;
    private PopupMenu pmuViewShowViewBy;
    private PopupMenu pmuViewWindowsList;
    private BackstageViewManager backstageViewManager1;
    private BarStaticItem bsiIsReadOnly;
    private BookmarksEditor bmkedMain;
    private CommentsEditor comedMain;
    private RibbonPageGroup ripgHomeCustomise;
    private BarButtonItem bbuHomeCustomiseOptionLists;
    private BarButtonItem bbuHomeEmbeddedContext;
    private BarButtonItem bbuInsertElementsNewTextQuestion;
    private BarButtonItem bbuInsertElementsNewItemisedQuestion;
    private BarButtonItem bbuInsertElementsNewOptionListQuestion;
    /// <summary>
    /// ShowContextMenu picks one of these three menus from the runtime type of the selected
    /// element.
    /// </summary>
    private ContextMenuStrip cxmuEntityList;
    private ToolStripMenuItem cxmiEntityListProperties;
    private ToolStripMenuItem cxmiEntityListDelete;
    private ContextMenuStrip cxmuQuestionGroup;
    private ToolStripMenuItem cxmiQuestionGroupAddNewSubGroup;
    private ToolStripMenuItem cxmiQuestionGroupAddNewTextQuestion;
    private ToolStripMenuItem cxmiQuestionGroupAddNewItemisedQuestion;
    private ToolStripMenuItem cxmiQuestionGroupAddNewOptionListQuestion;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem cxmiQuestionGroupProperties;
    private ToolStripMenuItem cxmiQuestionGroupDelete;
    private ContextMenuStrip cxmuQuestion;
    private ToolStripMenuItem cxmiQuestionProperties;
    private ToolStripMenuItem cxmiQuestionDelete;
    private BarButtonItem bbuInsertElementsNewAgentQuestion;
    private ToolStripMenuItem cxmiQuestionGroupAddNewAgentQuestion;
    private ToolStripMenuItem cxmiQuestionGroupMoveUp;
    private ToolStripMenuItem cxmiQuestionGroupMoveDown;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem cxmiQuestionMoveUp;
    private ToolStripMenuItem cxmiQuestionMoveDown;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem cxmiEntityListBookmark;
    private ToolStripMenuItem cxmiEntityListComment;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem cxmiQuestionGroupBookmark;
    private ToolStripMenuItem cxmiQuestionGroupComment;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem cxmiQuestionBookmark;
    private ToolStripMenuItem cxmiQuestionComment;
    private ToolStripSeparator toolStripSeparator6;
    private Panel paElements;
    private BarButtonItem bbuViewShowGroupsOnly;
    /// <summary>
    /// Its selected mental-state values make IsFiltered true and are passed by ShowData as a set
    /// into ShowData_QuestionGroup.
    /// </summary>
    private BdiPicker bdipkMain;

    internal WndQuestionSet()
    {

        InitializeComponent();

        // Both editors navigate by opening the element's property page in the first tab panel. The
        // cast throws InvalidCastException if an event carries an element that is not a
        // QuestionSetElement.
        bmkedMain.NavRequested += (_, e) => OpenElementPropertyPage((QuestionSetElement)e.Element,
            BetterTabControl.Panel.First);
        bmkedMain.DataChanged += (_, _) =>
        {
            // The lambda reads m_bmkvman when the event fires, not when it is attached, so it uses
            // the manager that SetUp creates later.
            m_bmkvman.Show();
            RefreshUI();
            RefreshPageData();
        };

        comedMain.NavRequested += (_, e) => OpenElementPropertyPage((QuestionSetElement) e.Element,
            BetterTabControl.Panel.First);
        comedMain.DataChanged += (_, _) =>
        {
            m_comvman.Show();
            RefreshUI();
            RefreshPageData();
        };
        
    }

    /// <summary>
    /// Prepares the window for one question set. The order matters: m_bIsInitialising stays true
    /// until the managers exist, so any ShowData triggered along the way returns early.
    /// LoadedQuestionSet is assigned before the BDI picker, the editors and base.SetUp run, and the
    /// Save/Return choice and read-only indicator come last.
    /// </summary>
    internal void SetUp(LoadedQuestionSet lqst)
    {
        m_sloc = SelectionLocus.Unknown;
        m_bIsInitialising = true;

        // Load image lists
        m_bimglsMain = new BetterImageList(imglsMain);
        // Two image lists are filled: m_bimglsMain for the tree and tabMain.ImageList for the tab
        // pages, each with its own groups of images.
        UiUtils.LoadImageList_CommonItems(m_bimglsMain);
        UiUtils.LoadImageList_TreeFolders(m_bimglsMain);
        UiUtils.LoadImageList_QuestionSet(m_bimglsMain);
        UiUtils.LoadImageList_CommonItems(tabMain.ImageList);
        UiUtils.LoadImageList_Team(tabMain.ImageList);
        UiUtils.LoadImageList_QuestionSet(tabMain.ImageList);
        UiUtils.LoadImageList_Analytics(tabMain.ImageList);

        // Prepare elements tree
        tvElements.PrepareForFolders("TreeFolder_Closed", "TreeFolder_Open");
        // Elements are keyed by Key and labelled through GetElementText. The third selector uses
        // the element's runtime type name.
        tvElements.PrepareForEntities<QuestionSetElement>(qste => qste.Key, GetElementText, qste => qste.GetType().Name);

        // Load app settings
        Options = ServiceFacade.AppSettings.Settings.DefaultQuestionSet.Copy();
        // Runs while m_bIsInitialising is true, so the ShowData call inside returns at once. This
        // applies the stored setting without building a tree before LoadedQuestionSet is assigned.
        SetShowIdentifiers(Options.ShowIdentifiers);

        // Load view-by popup menu
        UiUtils.LoadPopupMenuEnum<QuestionSetViewBy>(pmuViewShowViewBy, UiUtils.QuestionSetViewByEnum);

        // Force initialise DockManager so DockPanelVisibility event fires now, not later.
        // (If we don't do this then existing state of View's panels won't be reflected in View menu.)
        dockmanMain.ForceInitialize();

        // Backstage View manager
        _ = new BackstageManager<LoadedQuestionSet>(this, bvcMain, lqst);

        // Related dataset bar button manager for embedded context
        _ = new RelatedDatasetBarButtonManager(bbuHomeEmbeddedContext,
            DatasetKind.Context,
            () => lqst.QuestionSet.EmbeddedContext,
            DoCreateEmbeddedContext,
            DoInsertEmbeddedContext,
            () => ServiceFacade.OpenEmbeddedDatasetWindow(lqst.QuestionSet.EmbeddedContext),
            null,
            DoDeleteEmbeddedContext);

        // Setup show checkbox massmanager
        _ = new CheckItemSetManagerRibbon<QuestionSetViewBy>(pmuViewShowViewBy,
            () => Options.ViewBy,
            SetViewBy);

        // Setup View menu checkboxmanagers
        _ = new CheckItemManager(bchkViewShowIdentifiers,
            () => Options.ShowIdentifiers,
            SetShowIdentifiers);

        // Setup View panels menu checkboxmanagers
        m_chkimanShowBookmarks = new CheckItemManager(bchkViewPanelsBookmarks,
            () => Options.ShowBookmarks, SetShowBookmarks);
        // Each CheckItemManager links a ribbon check item to an Options getter and a setter that
        // the item calls when toggled.
        m_chkimanShowComments = new CheckItemManager(bchkViewPanelsComments,
            () => Options.ShowComments, SetShowComments);

        // Setup Windows menu controls
        _ = new TabPageManager(bbuViewWindowsCloseAllPages, bbuViewWindowsSplitNone,
            bbuViewWindowsSplitHorizontal, bbuViewWindowsSplitVertical, tabMain);

        // Mark initialisation complete
        m_bIsInitialising = false;

        // Initialise properties
        LoadedQuestionSet = lqst;

        // Add drop-down to BdiPicker
        LoadBdiDropDown();

        // Load Bookmarks and Comments editors
        bmkedMain.SetUp(LoadedQuestionSet, GetSelectedElement);
        // The editors get GetSelectedElement as a callback, not a value, so they query the current
        // selection each time they need it.
        comedMain.SetUp(LoadedQuestionSet, GetSelectedElement);

        // Setup bookmark and comment view manager for Right-panel
        m_bmkvman = new BookmarksViewManager(Options, dopaBookmarks,
            m_chkimanShowBookmarks, bmkedMain);
        // The view managers share the same Options object and the panel check managers, so panel
        // visibility and the ribbon check state are driven from one place.
        m_comvman = new CommentsViewManager(Options, dopaComments,
            m_chkimanShowComments, comedMain);

        // Call base SetUp
        base.SetUp();

        // Determine save vs return visibility
        if (LoadedQuestionSet.IsEmbedded) bbuHomeQuestionSetSave.Visibility = BarItemVisibility.Never; // Bbu availability is decided by enclosing dataset page
        else bbuHomeQuestionSetReturn.Visibility = BarItemVisibility.Never; // Not needed for global datasets as decided by Db and user rights

        // Indicate whether Corpus is readonly
        ShowIsOwnerCorpusReadOnly();
    }

    /// <summary>
    /// Runs after the base refresh and enables commands from the current selection and dataset
    /// state. For example, with nothing selected both Properties and Delete are disabled, and
    /// Extract is enabled only when EmbeddedOwnerInfo is set.
    /// </summary>
    protected override void RefreshUI()
    {
        base.RefreshUI();

        // Get selected element
        var qste = GetSelectedElement();

        bbuHomeElementProperties.Enabled = qste != null;
        bbuHomeElementDelete.Enabled = qste != null;

        bbuHomeOperationsExtract.Enabled = LoadedQuestionSet.QuestionSet.EmbeddedOwnerInfo != null;

        // Items specific to Tree view
        bbuViewShowGroupsOnly.Enabled = bbuViewShowExpandAll.Enabled = bbuViewShowCollapseAll.Enabled =
            tvElements.Visible;
    }

    /// <summary>
    /// Chooses a menu from the runtime type of the selected element, checking the switch arms in
    /// order. A null selection or any other type matches only the discard arm, so no menu is shown.
    /// </summary>
    private void ShowContextMenu(Control ctl, Point pt)
    {
        var qste = GetSelectedElement();

        var cxmu = qste switch
        {
            EntityList => cxmuEntityList,
            QuestionGroup => cxmuQuestionGroup,
            Question => cxmuQuestion,
            _ => null
        };

        cxmu?.Show(ctl, pt);
    }

    /// <summary>
    /// True when the quick-find box holds at least one character or the BDI picker has any selected
    /// value.
    /// </summary>
    internal override bool IsFiltered => txQuickFind.Text.Length > 0
        || bdipkMain.SelectedValues.Any();

    internal LoadedQuestionSet LoadedQuestionSet { get; private set; }

    internal override LoadedDataset LoadedDataset => LoadedQuestionSet;

    /// <summary>
    /// Both image lists are rescaled after the base scaling, so tree and tab icons follow the new
    /// DPI.
    /// </summary>
    protected override void ProcessDpiScaling(DpiScaler dpisc)
    {
        base.ProcessDpiScaling(dpisc);

        dpisc.ScaleImageList(m_bimglsMain);
        dpisc.ScaleImageList(tabMain.ImageList);
    }

    /// <summary>
    /// Each backstage page closes the backstage view when it raises OperationTriggered. The
    /// properties page also refreshes the ribbon state whenever a property changes.
    /// </summary>
    internal override PageDatasetProperties GetPageDatasetProperties()
    {
        PageQuestionSetProperties pgse = new();
        pgse.SetUp(LoadedQuestionSet);
        pgse.OperationTriggered += (_, _) => Backstage_Main.Close();
        pgse.PropertyChanged += (_, _) => RefreshUI();
        return pgse;
    }

    internal override PageDatasetImport GetPageDatasetImport()
    {
        var pgqim = new PageQuestionSetImport();
        pgqim.OperationTriggered += (_, _) => Backstage_Main.Close();
        pgqim.SetUp(LoadedQuestionSet);
        return pgqim;
    }

    internal override PageDatasetExport GetPageDatasetExport()
    {
        var pgqex = new PageQuestionSetExport();
        pgqex.OperationTriggered += (_, _) => Backstage_Main.Close();
        pgqex.SetUp(LoadedQuestionSet);
        return pgqex;
    }

    /// <summary>
    /// These overrides hand the base window this form's own backstage controls and status-bar items
    /// to drive.
    /// </summary>
    protected override BackstageViewControl Backstage_Main => bvcMain;

    protected override BackstageViewTabItem Backstage_Properties => bvtProperties;

    protected override BackstageViewTabItem Backstage_New => bvtNew;

    protected override BackstageViewTabItem Backstage_Open => bvtOpen;

    protected override BackstageViewButtonItem Backstage_Save => bvbuSave;

    protected override BackstageViewButtonItem Backstage_SaveAll => bvbuSaveAll;

    protected override BackstageViewButtonItem Backstage_SaveAs => bvbuSaveAs;

    protected override BackstageViewTabItem Backstage_Import => bvtImport;

    protected override BackstageViewTabItem Backstage_Export => bvtExport;

    protected override BackstageViewButtonItem Backstage_Close => bvbuClose;

    protected override BarStaticItem StatusBarItem_Message => bsiMessage;

    protected override BarEditItem StatusBarItem_Progress => beiProgress;

    protected override BarStaticItem StatusBarItem_UserName => bsiUserName;

    protected override BarStaticItem StatusBarItem_IsDirty => bsiIsDirty;

    protected override BarStaticItem StatusBarItem_IsOwnerCorpusReadOnly => bsiIsReadOnly;

    /// <summary>
    /// Stores the choice and then rebuilds the tree, because sorting of entity lists and root
    /// groups in ShowData depends on ViewBy. Open pages are refreshed afterwards.
    /// </summary>
    private void SetViewBy(QuestionSetViewBy qstvby)
    {
        Options.ViewBy = qstvby;
        ShowData();
        RefreshPageData();
    }

    /// <summary>
    /// Rebuilds the tree and refreshes pages so element text reflects the new setting. During SetUp
    /// the rebuild is skipped by the initialising guard.
    /// </summary>
    private void SetShowIdentifiers(bool bValue)
    {
        Options.ShowIdentifiers = bValue;
        ShowData();
        RefreshPageData();
    }

    internal void LoadBdiDropDown()
    {
        m_bIsBdiDropDownBeingLoaded = true;
        bdipkMain.SetUp();
        m_bIsBdiDropDownBeingLoaded = false;
    }

    /// <summary>
    /// Rebuilds the whole elements tree. It keeps the current selection, clears nodes and the item
    /// manager, and adds an Entity Lists folder followed by the root question groups. It then
    /// restores the selection, refreshes the bookmark and comment views and the highlight
    /// formatting of open element pages, and calls the base method. The logger's request id links
    /// the start and success messages. If Logger is null, neither message is logged.
    /// </summary>
    protected internal override void ShowData()
    {
        if (m_bIsInitialising) return;

        var nMsgId = ServiceFacade.Logger?.MayLogTaggedMessageRequest(
            "UI_ReportShowData", nameof(WndQuestionSet), nameof(ShowData), string.Empty,
            LoadedDataset.Dataset.Session.Identifier);

        BeginLongOperation("Showing data...");

        // Captured before the nodes are cleared, because the old tree items no longer exist after
        // the rebuild.
        var qsteSelected = GetSelectedElement_Tree();
        var otlvFilter = new HashSet<MentalStateType>(bdipkMain.SelectedValues);
        var strQuickFind = txQuickFind.Text;

        tvElements.BeginUpdate();
        tvElements.ClearNodes();
        m_tvim.ClearItems();

        var trnEnlsFolder = tvElements.AddFolder("EntityLists", "Entity Lists");
        IEnumerable<EntityList> enenls = LoadedQuestionSet.QuestionSet.EntityLists;
        // With quick-find text, only entity lists whose MatchesText(text, false, true) is true are
        // kept. With an empty box, all of them pass through to sorting.
        if (strQuickFind.Length > 0) enenls = enenls.Where(enl => enl.MatchesText(strQuickFind, false, true));
        enenls = UiUtils.SortEntityLists(enenls, Options.ViewBy);
        AddTreeEntities(enenls, trnEnlsFolder);

        IEnumerable<QuestionGroup> enqugs = LoadedQuestionSet.QuestionSet.RootQuestionGroups;
        // Root groups are kept or dropped by their own MatchesText result. Each kept group is
        // passed with a null parent, along with the mental-state filter and the quick-find text,
        // to ShowData_QuestionGroup.
        if (strQuickFind.Length > 0) enqugs = enqugs.Where(qug => qug.MatchesText(strQuickFind, false, true));
        enqugs = UiUtils.SortQuestionGroups(enqugs, Options.ViewBy);

        foreach (var qug in enqugs) ShowData_QuestionGroup(qug, null, otlvFilter, strQuickFind);

        tvElements.EndUpdate();
        // Selection is restored only after EndUpdate, once the new nodes for the previously
        // selected element exist.
        SetSelectedElement_Tree(qsteSelected);

        m_bmkvman.Show();
        m_comvman.Show();
        Pages.Values.OfType<PageQuestionSetElementProperties>().ForEach(FormatTabPageForHighlights);

        EndLongOperation();

        base.ShowData();
        
        ServiceFacade.Logger?.MayLogTaggedMessageSuccess(
            "UI_ReportShowData", nameof(WndQuestionSet), nameof(ShowData), string.Empty,
            LoadedDataset.Dataset.Session.Identifier, null, nMsgId);
    }
}
