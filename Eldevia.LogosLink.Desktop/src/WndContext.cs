/*
 * Runs the window for one loaded context. SetUp prepares the image lists, options, ribbon check
 * managers and the bookmark and comment panels. ShowData then builds the element tree from the
 * context's issues and themes, filtered by the quick-find text and sorted by the ViewBy option.
 * The selected element comes from the tree or from the active property page, depending on which
 * dock panel was entered last, and ribbon buttons, context menus and page events all act on it.
 * Element commands open pages keyed by element, create elements through dialogs, or delete them
 * and then patch or rebuild the tree, close affected pages and mark the context dirty. SetUp uses
 * an initialising flag to hold off ShowData until LoadedContext is assigned.
 */
namespace Eldevia.LogosLink.Desktop;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Dialogs.Context;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.Context;
using Eldevia.LogosLink.Desktop.Pages.Context.Analytics;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.TeamEngine;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;

/// <summary>
/// Window for one LoadedContext. It shows a tree of issues and themes (with their positions and
/// agents) beside tabbed property and analyser pages, plus bookmark and comment panels.
/// </summary>
internal class WndContext : WndDataset {
  /// <summary>
  /// Which dock panel last took focus. It decides whether the selected element comes from the tree
  /// or from the active property page. It stays Unknown until a panel is entered, so element
  /// commands see no selection.
  /// </summary>
  private enum SelectionLocus : byte {
    /// <summary>
    /// Zero is the enum default, so the field starts Unknown even before SetUp resets it
    /// explicitly.
    /// </summary>
    Unknown = 0,
    /// <summary>
    /// Set by dopaElements_Enter. GetSelectedElement then reads the tree's SelectedNode, even if an
    /// element page is active in tabMain.
    /// </summary>
    Tree = 1,
    /// <summary>
    /// Set by dopaPages_Enter. GetSelectedElement then reads the active tab, and gets null when
    /// that tab is not an element property page.
    /// </summary>
    Page = 2,
    }

  /// <summary>
  /// Filled from the application's DefaultContext settings each time SetUp runs. The ViewBy,
  /// identifier and panel setters write into it, and ShowData reads ViewBy and ShowIdentifiers from
  /// it. It is null-forgiven, so nothing may read it before SetUp.
  /// </summary>
  internal ContextOptions Options = null!;
  /// <summary>
  /// Kept as a field, unlike the other check managers, because the bookmarks view manager receives
  /// it and dopaBookmarks_ClosedPanel must refresh it.
  /// </summary>
  private CheckItemManager m_chkimanShowBookmarks = null!;
  /// <summary>
  /// Kept for the same reasons as the bookmarks manager, for the comments view manager and
  /// dopaComments_ClosedPanel.
  /// </summary>
  private CheckItemManager m_chkimanShowComments = null!;
  /// <summary>
  /// Wraps imglsMain, the list that the tree and both editors share. SetUp loads it and
  /// ProcessDpiScaling scales it.
  /// </summary>
  private BetterImageList m_bimglsMain = null!;
  /// <summary>
  /// Only SetUp and the two dock-panel Enter handlers assign it. Every selection-dependent command
  /// reads it through GetSelectedElement.
  /// </summary>
  private SelectionLocus m_sloc;
  /// <summary>
  /// Maps each shown element to its primary node (Item1) and any further nodes (Item2). It is
  /// cleared and refilled on every ShowData, so it holds only elements that passed the quick-find
  /// filter.
  /// </summary>
  private readonly TreeViewItemManager<ContextElement> m_tvim = new();

  /// <summary>
  /// Only builds the controls and hooks the editors' events. The window cannot be used until SetUp
  /// supplies a LoadedContext, and the handlers below use view managers that SetUp creates.
  /// </summary>
  internal WndContext() {
    // Must run first, because the event hookups below reach bmkedMain and comedMain, and
    // InitializeComponent creates both.
    this.InitializeComponent();

    // Navigation from the editors always opens in the primary panel.
    this.bmkedMain.NavRequested +=
      (object? _, ElementEventArgs e) => this.OpenElementPropertyPage(
        (ContextElement)e.Element, BetterTabControl.Panel.First);
    // A bookmark change re-shows the panel and refreshes the ribbon and open pages so their
    // bookmark state matches.
    this.bmkedMain.DataChanged += (object? _, EventArgs e) => {
      this.m_bmkvman.Show();
      this.RefreshUI();
      this.RefreshPageData();
      };
    // The comments editor gets the same navigation and refresh wiring as the bookmarks editor,
    // with its own view manager re-shown on change.
    this.comedMain.NavRequested +=
      (object? _, ElementEventArgs e) => this.OpenElementPropertyPage(
        (ContextElement)e.Element, BetterTabControl.Panel.First);
    this.comedMain.DataChanged += (object? _, EventArgs e) => {
      this.m_comvman.Show();
      this.RefreshUI();
      this.RefreshPageData();
      };
    }

  /// <summary>
  /// Call once after construction. Order matters: image lists and the tree's entity accessors are
  /// prepared before any tree build, and the ribbon managers are created while ShowData is
  /// suppressed. LoadedContext is then assigned before the editors and view managers that receive
  /// it, and base.SetUp runs after all of that.
  /// </summary>
  internal void SetUp(LoadedContext lcx) {
    // Back-reference so the loaded context can reach this window.
    lcx.ContextWindow = this;

    // Reset explicitly so the Properties and Delete buttons start disabled the first time
    // RefreshUI runs.
    this.m_sloc = SelectionLocus.Unknown;

    // While this flag is set ShowData returns at once. So SetShowIdentifiers below, and any setter
    // a manager calls while it is built, cannot build the tree before LoadedContext is assigned.
    this.m_bIsInitialising = true;
    // The BetterImageList wraps the form's imglsMain; the two loaders below add the common and
    // context images to it.
    this.m_bimglsMain =
      new BetterImageList(this.imglsMain, null);
    Eldevia.LogosLink.Desktop.UiUtils.LoadImageList_CommonItems(this.m_bimglsMain);
    Eldevia.LogosLink.Desktop.UiUtils.LoadImageList_Context(this.m_bimglsMain);

    // The tab control keeps its own image list. Unlike the tree list, it also needs the team and
    // analytics images, since analyser pages and other tabs can appear there.
    Eldevia.LogosLink.Desktop.UiUtils.LoadImageList_CommonItems(this.tabMain.ImageList);
    Eldevia.LogosLink.Desktop.UiUtils.LoadImageList_Team(this.tabMain.ImageList);
    Eldevia.LogosLink.Desktop.UiUtils.LoadImageList_Context(this.tabMain.ImageList);
    Eldevia.LogosLink.Desktop.UiUtils.LoadImageList_Analytics(this.tabMain.ImageList);

    // Teaches the tree how to key, label and type its nodes: the element Key, the same
    // GetElementText used by UpdateElementAfterChange, and the runtime class name, such as Theme
    // or Agent.
    this.tvElements.PrepareForEntities(
      (ContextElement cxe) => cxe.Key,
      this.GetElementText,
      (ContextElement cxe) => cxe.GetType().Name);

    // Options are taken afresh from the application's DefaultContext settings on each SetUp.
    this.Options = ServiceFacade.AppSettings.Settings.DefaultContext.Copy();
    // Applies the stored identifiers setting through its setter. The ShowData call inside returns
    // at once because the initialising flag is still set.
    this.SetShowIdentifiers(this.Options.ShowIdentifiers);
    // Fills the View By popup with one item per value of UiUtils.ContextViewByEnum, before the
    // check-set manager below binds to that popup.
    Eldevia.LogosLink.Desktop.UiUtils.LoadPopupMenuEnum(
      this.pmuViewShowViewBy, Eldevia.LogosLink.Desktop.UiUtils.ContextViewByEnum);

    // Finishes dock manager initialisation before the dock panels are handed to the view managers
    // below.
    this.dockmanMain.ForceInitialize();

    // Only the construction matters here; the backstage manager instance is not stored.
    BackstageManager<LoadedContext> bstmanMain = new(this, this.bvcMain, lcx);

    // Each manager gets a ribbon item, a getter that reads Options and one of this window's Set
    // methods, so the ribbon and Options go through a single path.
    CheckItemSetManagerRibbon<ContextViewBy> chkimsmanViewBy =
      new(this.pmuViewShowViewBy, () => this.Options.ViewBy, this.SetViewBy);
    CheckItemManager chkimanShowIdentifiers =
      new(this.bchkViewShowIdentifiers,
        () => this.Options.ShowIdentifiers, this.SetShowIdentifiers);
    this.m_chkimanShowBookmarks = new(this.bchkViewPanelsBookmarks,
      () => this.Options.ShowBookmarks, this.SetShowBookmarks);
    this.m_chkimanShowComments = new(this.bchkViewPanelsComments,
      () => this.Options.ShowComments, this.SetShowComments);
    // The Close All Pages button and the three split check items are handed to this manager
    // together with tabMain; like the others, it is not stored.
    TabPageManager tpgManager =
      new(this.bbuViewWindowsCloseAllPages,
        this.bchkViewWindowsSplitNone, this.bchkViewWindowsSplitHorizontal,
        this.bchkViewWindowsSplitVertical,
        this.tabMain);
    // From here ShowData runs normally; LoadedContext must be assigned before anything triggers
    // it.
    this.m_bIsInitialising = false;

    // The private setter means this is the only assignment. The editors and view managers below
    // must come after it, because they receive this value.
    this.LoadedContext = lcx;

    // The editors get the selection getter, so they follow whichever panel has the locus.
    this.bmkedMain.SetUp(this.LoadedContext, this.GetSelectedElement);

    this.comedMain.SetUp(this.LoadedContext, this.GetSelectedElement);

    // Both view managers get the shared Options, their dock panel, their check manager and their
    // editor. ShowData, DeleteElement and the editor DataChanged handlers all call Show on them.
    this.m_bmkvman =
      new(this.Options, this.dopaBookmarks, this.m_chkimanShowBookmarks, this.bmkedMain);
    this.m_comvman =
      new(this.Options, this.dopaComments, this.m_chkimanShowComments, this.comedMain);

    base.SetUp();

    // Only one of Save and Return to Owner is ever visible: Return to Owner for embedded contexts,
    // Save otherwise.
    if (this.LoadedContext.IsEmbedded) {
      this.bbuHomeContextSave.Visibility = BarItemVisibility.Never;
      }
    else {
      this.bbuHomeContextReturnToOwner.Visibility = BarItemVisibility.Never;
      }

    this.ShowIsOwnerCorpusReadOnly();
    }

  /// <summary>
  /// Any non-empty quick-find text counts as filtered.
  /// </summary>
  internal override bool IsFiltered { get { return this.txQuickFind.Text.Length > 0; } }
  /// <summary>
  /// Null-forgiven until SetUp assigns it. Any member that reads it must not run before SetUp.
  /// </summary>
  internal LoadedContext LoadedContext { get; private set; } = null!;
  /// <summary>
  /// Exposes the same object under the dataset base type, for shared code such as the session
  /// identifier that ShowData's logging reads.
  /// </summary>
  internal override LoadedDataset LoadedDataset { get { return this.LoadedContext; } }

  /// <summary>
  /// Builds the backstage Properties page. An operation on the page closes the backstage, and a
  /// property change calls RefreshUI so the ribbon state follows.
  /// </summary>
  internal override PageDatasetProperties GetPageDatasetProperties() {
    PageContextProperties pa = new();
    pa.SetUp(this.LoadedContext);
    pa.OperationTriggered +=
      delegate(object? _, EventArgs _) { this.Backstage_Main.Close(); };
    pa.PropertyChanged += (object? _, PropertyNameEventArgs _) => this.RefreshUI();
    return pa;
    }

  /// <summary>
  /// The import page hooks OperationTriggered before SetUp, unlike the properties page, and does
  /// not watch property changes.
  /// </summary>
  internal override PageDatasetImport GetPageDatasetImport() {
    PageContextImport pa = new();
    pa.OperationTriggered +=
      delegate(object? _, EventArgs _) { this.Backstage_Main.Close(); };
    pa.SetUp(this.LoadedContext);
    return pa;
    }

  /// <summary>
  /// Same wiring as the import page: an operation closes the backstage, and property changes are
  /// not watched.
  /// </summary>
  internal override PageDatasetExport GetPageDatasetExport() {
    PageContextExport pa = new();
    pa.OperationTriggered +=
      delegate(object? _, EventArgs _) { this.Backstage_Main.Close(); };
    pa.SetUp(this.LoadedContext);
    return pa;
    }

  /// <summary>
  /// Stores the option, then rebuilds the tree and refreshes pages so the new ordering shows
  /// everywhere.
  /// </summary>
  private void SetViewBy(ContextViewBy cxvby) {
    this.Options.ViewBy = cxvby;
    this.ShowData();
    this.RefreshPageData();
    }

  /// <summary>
  /// Same pattern as SetViewBy. ShowIdentifiers changes every node's text through GetElementText,
  /// so the whole tree is rebuilt rather than patched.
  /// </summary>
  private void SetShowIdentifiers(bool bValue) {
    this.Options.ShowIdentifiers = bValue;
    this.ShowData();
    this.RefreshPageData();
    }

  /// <summary>
  /// Element commands stay disabled with no selection. Several handlers rely on this when they
  /// apply ! to the selected element.
  /// </summary>
  protected override void RefreshUI() {
    base.RefreshUI();

    // Uses the current locus. Entering the pages panel while an analyser page is active therefore
    // disables both Element buttons.
    ContextElement? cxe = this.GetSelectedElement();
    this.bbuHomeElementProperties.Enabled = cxe != null;
    this.bbuHomeElementDelete.Enabled = cxe != null;

    // Extract is available only for a context with an embedded owner.
    this.bbuHomeOperationsExtract.Enabled =
      this.LoadedContext.Context.EmbeddedOwnerInfo != null;
    }

  /// <summary>
  /// The menu is chosen by element type. With no selection, or another type, nothing is shown.
  /// </summary>
  private void ShowContextMenu(Control ctl, Point pt) {
    ContextElement? cxe = this.GetSelectedElement();

    ContextMenuStrip quContext;
    switch (cxe) {
      case Issue:
        quContext = this.cxmuIssue;
        break;
      case Theme:
        quContext = this.cxmuTheme;
        break;
      case Position:
        quContext = this.cxmuPosition;
        break;
      case Agent:
        quContext = this.cxmuAgent;
        break;
      default:
        return;
      }

    // The menu is shown at the point passed in. From the tree that is the click location in the
    // tree's client coordinates.
    quContext.Show(ctl, pt);
    }

  /// <summary>
  /// Both lists are scaled: the tree and editors share imglsMain, while the tabs use their own
  /// list.
  /// </summary>
  protected override void ProcessDpiScaling(DpiScaler dpisc) {
    base.ProcessDpiScaling(dpisc);

    dpisc.ScaleImageList(this.m_bimglsMain);

    dpisc.ScaleImageList(this.tabMain.ImageList);
    }

  /// <summary>
  /// These overrides hand the designer controls to the base class. Renaming or replacing one of
  /// these controls means updating the matching property.
  /// </summary>
  protected override BackstageViewControl Backstage_Main { get { return this.bvcMain; } }
  protected override BackstageViewTabItem Backstage_Properties { get { return this.bvtProperties; } }
  protected override BackstageViewTabItem Backstage_New { get { return this.bvtNew; } }
  protected override BackstageViewTabItem Backstage_Open { get { return this.bvtOpen; } }
  protected override BackstageViewButtonItem Backstage_Save { get { return this.bvbuSave; } }
  protected override BackstageViewButtonItem Backstage_SaveAll { get { return this.bvbuSaveAll; } }
  protected override BackstageViewButtonItem Backstage_SaveAs { get { return this.bvbuSaveAs; } }
  protected override BackstageViewTabItem Backstage_Import { get { return this.bvtImport; } }
  protected override BackstageViewTabItem Backstage_Export { get { return this.bvtExport; } }
  protected override BackstageViewButtonItem Backstage_Close { get { return this.bvbuClose; } }
  /// <summary>
  /// Status bar items for the message, progress, user name, dirty and read-only displays, in the
  /// order they appear in rsbMain.
  /// </summary>
  protected override BarStaticItem StatusBarItem_Message { get { return this.bsiMessage; } }
  protected override BarEditItem StatusBarItem_Progress { get { return this.beiProgress; } }
  protected override BarStaticItem StatusBarItem_UserName { get { return this.bsiUserName; } }
  protected override BarStaticItem StatusBarItem_IsDirty { get { return this.bsiIsDirty; } }
  protected override BarStaticItem StatusBarItem_IsOwnerCorpusReadOnly { get { return this.bsiIsReadOnly; } }

  /// <summary>
  /// Full rebuild of the tree. Order: log the request, start the long operation, keep the
  /// selection, clear nodes and map, add issues then themes, expand, restore the selection, re-show
  /// both side panels, recolour element tabs, end the operation, call base, then log success.
  /// </summary>
  protected internal override void ShowData() {
    // Returns before BeginLongOperation and before the request is logged, so no begin/end or
    // request/success pair is left half done.
    if (this.m_bIsInitialising) return;

    // The request and the success log entries are paired through nReportId.
    int? nReportId =
      ServiceFacade.Logger?.MayLogTaggedMessageRequest(
        "UI_ReportShowData", "WndContext", "ShowData", string.Empty,
        this.LoadedDataset.Dataset.Session.Identifier);

    // Paired with EndLongOperation after the tab recolouring below.
    this.BeginLongOperation("Showing data...");

    // Captured before the nodes are cleared so the selection can be restored after the rebuild.
    ContextElement? cxeOldSelection = this.GetSelectedElement_Tree();

    // Read once and passed down through the theme and agent recursion, so every level filters with
    // the same string.
    string strQuickFind = this.txQuickFind.Text;

    this.tvElements.BeginUpdate();
    // The node map is cleared together with the nodes so no entry points at a removed node.
    this.tvElements.ClearNodes();
    this.m_tvim.ClearItems();

    // Every level filters with MatchesText(text, false, true). The quick-find selection search
    // uses a different third argument.
    IEnumerable<Issue> isus = this.LoadedContext.Context.Issues;
    if (strQuickFind.Length > 0) {
      isus = isus.Where(delegate(Issue isu) {
        return isu.MatchesText(strQuickFind, false, true);
        });
      }
    // Sorting runs after the filter, so only matching issues are sorted and added.
    isus = UiUtils.SortIssues(isus, this.Options.ViewBy);
    // Issues are added before any theme, so they appear as root nodes above the theme roots.
    foreach (Issue isu in isus) this.ShowData_Issue(isu, null);

    IEnumerable<Theme> ths = this.LoadedContext.Context.RootThemes;
    // The filter runs at every level before recursing, so a child is shown only if its parent
    // theme matched too. A matching position under a non-matching theme stays hidden.
    if (strQuickFind.Length > 0) {
      ths = ths.Where(delegate(Theme th) {
        return th.MatchesText(strQuickFind, false, true);
        });
      }
    ths = UiUtils.SortThemes(ths, this.Options.ViewBy);
    // Only root themes start here; ShowData_Theme recurses into each theme's positions, agents and
    // sub-themes.
    foreach (Theme th in ths) this.ShowData_Theme(th, null, strQuickFind);

    // Every rebuild expands the whole tree, so earlier collapse state is not kept.
    this.tvElements.ExpandAll();
    this.tvElements.EndUpdate();

    // Re-select the old element
    this.SetSelectedElement_Tree(cxeOldSelection);

    this.m_bmkvman.Show();
    this.m_comvman.Show();

    // Re-colours open element tabs so highlight changes reach pages as well as the tree.
    this.Pages.Values.OfType<PageContextElementProperties>().
      ForEach(this.FormatTabPageForHighlights);

    this.EndLongOperation();

    base.ShowData();

    ServiceFacade.Logger?.MayLogTaggedMessageSuccess(
      "UI_ReportShowData", "WndContext", "ShowData", string.Empty,
      this.LoadedDataset.Dataset.Session.Identifier, null, nReportId);
    }

  /// <summary>
  /// Issues have no children in the tree; they are always root nodes.
  /// </summary>
  private void ShowData_Issue(Issue isu, TreeNode? tnoParent) {
    // AddEntity uses the key, text and type accessors set by PrepareForEntities in SetUp.
    TreeNode tno = this.tvElements.AddEntity<Issue>(isu, tnoParent);
    // Registered so UpdateElementAfterChange, SetSelectedElement_Tree and RemoveElementFromTree
    // can find the node later.
    this.m_tvim.AddItem(isu, tno);

    // Colours are set only with highlights on. Otherwise the freshly added node keeps the tree's
    // defaults, and no reset is needed.
    if (this.bchkViewHighlightsToggle.Checked) this.FormatTreeNodeForHighlights(tno, isu);
    }

  /// <summary>
  /// Under each theme node, positions come first, then agents, then sub-themes, each sorted by the
  /// current ViewBy.
  /// </summary>
  private void ShowData_Theme(Theme th, TreeNode? tnoParent, string strQuickFind) {
    TreeNode tno = this.tvElements.AddEntity<Theme>(th, tnoParent);
    this.m_tvim.AddItem(th, tno);

    if (this.bchkViewHighlightsToggle.Checked) this.FormatTreeNodeForHighlights(tno, th);

    IEnumerable<Position> pos = th.Positions;
    if (strQuickFind.Length > 0) {
      pos = pos.Where(delegate(Position po) {
        return po.MatchesText(strQuickFind, false, true);
        });
      }
    pos = UiUtils.SortPositions(pos, this.Options.ViewBy);
    // Positions are leaves; ShowData_Position adds one node and never recurses.
    foreach (Position po in pos) this.ShowData_Position(po, tno);

    IEnumerable<Agent> ags = th.RootAgents;
    if (strQuickFind.Length > 0) {
      ags = ags.Where(delegate(Agent ag) {
        return ag.MatchesText(strQuickFind, false, true);
        });
      }
    ags = UiUtils.SortAgents(ags, this.Options.ViewBy);
    // Agent filtering and sorting repeat at each sub-agent level inside ShowData_Agent.
    foreach (Agent ag in ags) this.ShowData_Agent(ag, tno, strQuickFind);

    IEnumerable<Theme> ths = th.SubThemes;
    if (strQuickFind.Length > 0) {
      ths = ths.Where(delegate(Theme thSub) {
        return thSub.MatchesText(strQuickFind, false, true);
        });
      }
    ths = UiUtils.SortThemes(ths, this.Options.ViewBy);
    // Sub-themes come last under each theme. The recursion goes as deep as the themes are nested.
    foreach (Theme thSub in ths) this.ShowData_Theme(thSub, tno, strQuickFind);
    }

  /// <summary>
  /// Adds a single leaf node for the position under its theme node and registers it in the map.
  /// </summary>
  private void ShowData_Position(Position po, TreeNode tnoParent) {
    TreeNode tno = this.tvElements.AddEntity<Position>(po, tnoParent);
    this.m_tvim.AddItem(po, tno);

    if (this.bchkViewHighlightsToggle.Checked) this.FormatTreeNodeForHighlights(tno, po);
    }

  /// <summary>
  /// Recurses through SubAgents; a theme's RootAgents only start the recursion.
  /// </summary>
  private void ShowData_Agent(
      Agent ag, TreeNode tnoParent, string strQuickFind) {
    TreeNode tno = this.tvElements.AddEntity<Agent>(ag, tnoParent);
    this.m_tvim.AddItem(ag, tno);

    if (this.bchkViewHighlightsToggle.Checked) this.FormatTreeNodeForHighlights(tno, ag);

    // A sub-agent must match as well. An agent that matches deep in the hierarchy stays hidden
    // when an ancestor agent does not match.
    IEnumerable<Agent> ags = ag.SubAgents;
    if (strQuickFind.Length > 0) {
      ags = ags.Where(delegate(Agent agSub) {
        return agSub.MatchesText(strQuickFind, false, true);
        });
      }
    ags = UiUtils.SortAgents(ags, this.Options.ViewBy);
    foreach (Agent agSub in ags) this.ShowData_Agent(agSub, tno, strQuickFind);
    }

  /// <summary>
  /// Element updates only the nodes shown for this element; All rebuilds the tree; None does
  /// nothing. Any other value throws.
  /// </summary>
  private void UpdateElementAfterChange(
      ContextElement cxe, ElementChangeEventArgs.ChangeUpdateLevel chul) {
    switch (chul) {
      case ElementChangeEventArgs.ChangeUpdateLevel.Element:
        // An element hidden by the quick-find filter has no node, so there is nothing to update.
        if (!this.m_tvim.ContainsItem(cxe)) break;

        // Text is recomputed with GetElementText, so the current ShowIdentifiers option applies.
        this.m_tvim[cxe].Item1.Text = this.GetElementText(cxe);
        // Recoloured without checking the toggle, because FormatTreeNodeForHighlights itself
        // restores default colours when highlights are off.
        this.FormatTreeNodeForHighlights(this.m_tvim[cxe].Item1, cxe);
        // Further nodes of the same element get the same text and colours as the primary node.
        this.m_tvim[cxe].Item2.ForEach(delegate(TreeNode tno) {
          tno.Text = this.GetElementText(cxe);
          this.FormatTreeNodeForHighlights(tno, cxe);
          });
        break;
      case ElementChangeEventArgs.ChangeUpdateLevel.All:
        this.ShowData();
        break;
      // The default arm sits before None; in a C# switch the order of case labels does not affect
      // matching.
      default:
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
          "change update level", chul);
      case ElementChangeEventArgs.ChangeUpdateLevel.None:
        break;
      }
    }

  /// <summary>
  /// The single source of node text. It serves the tree accessors set in SetUp and
  /// UpdateElementAfterChange, so both paths give the same text.
  /// </summary>
  private string GetElementText(ContextElement cxe) {
    return UiUtils.ContextElementToDisplay(cxe, this.Options.ShowIdentifiers, false);
    }

  /// <summary>
  /// With highlights off, or no highlight applying, the tree's own colours are set. That clears
  /// colours left on a reused node.
  /// </summary>
  private void FormatTreeNodeForHighlights(TreeNode tno, ContextElement cxe) {
    Highlight<ContextElementKind>? hig = null;
    // A null result from GetApplicableHighlight, meaning no rule applies, takes the same default
    // branch as highlights being off.
    if (this.bchkViewHighlightsToggle.Checked) hig = UiUtils.GetApplicableHighlight(cxe);

    if (hig == null) {
      tno.ForeColor = this.tvElements.ForeColor;
      tno.BackColor = this.tvElements.BackColor;
      }
    else {
      tno.ForeColor = hig.TextColour;
      tno.BackColor = hig.BackgroundColour;
      }
    }

  /// <summary>
  /// Same rule as the tree nodes, applied to the page's tab.
  /// </summary>
  private void FormatTabPageForHighlights(PageContextElementProperties pa) {
    Highlight<ContextElementKind>? hig = null;
    if (this.bchkViewHighlightsToggle.Checked)
      hig = UiUtils.GetApplicableHighlight(pa.ContextElement);

    // SetDefaultColours does for the tab what the tree's own colours do for nodes: it clears
    // earlier highlight colours.
    if (hig == null) pa.SetDefaultColours();
    else {
      pa.TabTextColour = hig.TextColour;
      pa.TabBackgroundColour = hig.BackgroundColour;
      }
    }

  /// <summary>
  /// An undefined locus value throws rather than returning null.
  /// </summary>
  private ContextElement? GetSelectedElement() {
    ContextElement? cxe;
    // For example, after a tree node is clicked the locus is Tree. An open property page is then
    // ignored until the pages panel is entered.
    switch (this.m_sloc) {
      case SelectionLocus.Unknown:
        cxe = null;
        break;
      case SelectionLocus.Tree:
        cxe = this.GetSelectedElement_Tree();
        break;
      case SelectionLocus.Page:
        cxe = this.GetSelectedElement_Page();
        break;
      default:
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
          "selection locus", this.m_sloc);
      }
    return cxe;
    }

  /// <summary>
  /// A node without a Tag yields no element.
  /// </summary>
  private ContextElement? GetSelectedElement_Tree() {
    TreeNode? tno = this.tvElements.SelectedNode;
    if (tno == null || tno.Tag == null) return null;
    // The cast assumes every tagged node holds a ContextElement, which is what the tree is
    // prepared for in SetUp.
    return (ContextElement)tno.Tag;
    }

  /// <summary>
  /// Analyser and report pages are not element pages, so while one of them is active this returns
  /// null.
  /// </summary>
  private ContextElement? GetSelectedElement_Page() {
    PageContextElementProperties? pa = this.tabMain.ActivePage as PageContextElementProperties;
    if (pa == null) return null;
    return pa.ContextElement;
    }

  /// <summary>
  /// The theme new elements go under: a selected theme itself, or the owner theme of a selected
  /// position or agent. An issue or no selection gives null.
  /// </summary>
  private Theme? GetSelectedIndirectTheme() {
    Theme? thIndirect = null;

    ContextElement? cxe = this.GetSelectedElement();
    if (cxe != null) {
      // For example, with a position under theme T selected, new themes, positions and agents
      // default to T. With an issue selected, nothing is preselected.
      thIndirect = cxe switch {
        Issue => null,
        Theme th => th,
        Position po => po.OwnerTheme,
        Agent ag => ag.OwnerTheme,
        _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("context element", cxe),
        };
      }

    return thIndirect;
    }

  /// <summary>
  /// Selects in the tree only. Analyser pages send their sync requests here.
  /// </summary>
  private void SetSelectedElementAbsolute(ContextElement? cxe) {
    this.SetSelectedElement_Tree(cxe);
    }

  /// <summary>
  /// Null clears the tree selection.
  /// </summary>
  private void SetSelectedElement_Tree(ContextElement? cxe) {
    if (cxe == null) {
      this.tvElements.SelectedNode = null;
      return;
      }

    this.tvElements.SelectedNode = this.m_tvim[cxe].Item1;
    }

  /// <summary>
  /// Builds a new dictionary on each access. Every page in tabMain is cast to PageDatasetTab, so
  /// only such pages may be added.
  /// </summary>
  protected internal override IReadOnlyDictionary<string, PageDatasetTab> Pages {
    get {
      // Keys are tabMain's own page keys. OpenElementPropertyPage looks element pages up here by
      // element Key to reuse them.
      return this.tabMain.Pages.ToDictionary(
        (KeyValuePair<string, BetterTabPageContent> kvp) => { return kvp.Key; },
        (KeyValuePair<string, BetterTabPageContent> kvp) => { return (PageDatasetTab)kvp.Value; });
      }
    }
  /// <summary>
  /// Null when no page is active.
  /// </summary>
  protected internal override PageDatasetTab? ActivePage { get { return (PageDatasetTab?)this.tabMain.ActivePage; } }

  /// <summary>
  /// Unlike Pages, this filters by type instead of casting, so other page types are skipped.
  /// </summary>
  protected internal override IReadOnlyDictionary<string, PageElementProperties> ElementPages {
    get {
      return this.tabMain.Pages.Where(
        (KeyValuePair<string, BetterTabPageContent> kvp) => { return kvp.Value is PageElementProperties; }).
        ToDictionary(
          (KeyValuePair<string, BetterTabPageContent> kvp) => { return kvp.Key; },
          (KeyValuePair<string, BetterTabPageContent> kvp) => { return (PageElementProperties)kvp.Value; });
      }
    }

  /// <summary>
  /// Read by AddAnalyserPage to decide whether the secondary panel may be used.
  /// </summary>
  protected internal override bool IsPagePaneSplit {
    get {
      return this.tabMain.IsSplit;
      }
    }

  /// <summary>
  /// The base refresh runs first. Then every open element tab is recoloured by the current
  /// highlight rules and toggle.
  /// </summary>
  internal override void RefreshPageData() {
    base.RefreshPageData();
    this.Pages.Values.OfType<PageContextElementProperties>().
      ForEach(this.FormatTabPageForHighlights);
    }

  /// <summary>
  /// The split is switched on before a page goes to the second panel. Nothing here switches it off
  /// again.
  /// </summary>
  protected override void AddPage(BetterTabPageContent pa,
      bool bUseSecondaryPanel) {
    if (bUseSecondaryPanel) this.tabMain.IsSplit = true;
    this.tabMain.AddNewPage(
      pa, bUseSecondaryPanel ? BetterTabControl.Panel.Second : BetterTabControl.Panel.First);
    }

  /// <summary>
  /// Returns false when no page has the key; OpenElementPropertyPage then builds a new page.
  /// </summary>
  protected override bool SetActivePage(string? strKey) {
    if (this.Pages.ContainsKey(strKey!)) {
      this.tabMain.SetActivePage(strKey!);
      return true;
      }
    return false;
    }

  /// <summary>
  /// A null id is ignored. An id not in this context shows a warning instead of throwing.
  /// </summary>
  protected internal override void ShowElement(int? iElementId) {
    if (iElementId == null) return;

    // GetOrDefault yields null for an id not in ContextElements, which takes the warning path
    // below.
    ContextElement? cxe = this.LoadedContext.Context.ContextElements.GetOrDefault(iElementId.Value);
    if (cxe == null) {
      CommonDialogs.ShowDlgExclamation(
        this.Title,
        $"No element with id {iElementId.Value} can be found.");
      return;
      }
    // Found elements open in the primary panel, or in the secondary one if Ctrl is held, because
    // OpenElementPropertyPage flips the panel.
    this.OpenElementPropertyPage(cxe, BetterTabControl.Panel.First);
    }

  /// <summary>
  /// Callers must pass a ContextElement; the cast throws otherwise.
  /// </summary>
  protected internal override void SyncElement(Element e) {
    this.SetSelectedElement_Tree((ContextElement)e);
    }

  /// <summary>
  /// Pages are keyed by element Key. An element that already has a page only gets that page
  /// activated; the panel argument and the Ctrl key are then ignored.
  /// </summary>
  private PageContextElementProperties OpenElementPropertyPage(ContextElement cxe, BetterTabControl.Panel epaSource) {
    // For example, clicking a bookmark for an element whose page is already open in the second
    // panel only activates that page.
    if (this.SetActivePage(cxe.Key))
      return (PageContextElementProperties)this.tabMain.ActivePage!;

    this.BeginLongOperation("Opening properties...");

    BetterTabControl.Panel epaTarget = epaSource;
    // Holding Ctrl sends the page to the other panel. For example, a Primary request with Ctrl
    // held opens on Secondary.
    if (ModifierKeys.HasFlag(Keys.Control)) {
      // Any panel value other than First or Second throws.
      epaTarget = epaTarget switch {
        BetterTabControl.Panel.First => BetterTabControl.Panel.Second,
        BetterTabControl.Panel.Second => BetterTabControl.Panel.First,
        _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("panel", epaTarget),
        };
      }

    PageContextElementProperties pa;
    // Each element type has its own page class, all derived from PageContextElementProperties, so
    // the event wiring below is shared.
    switch (cxe) {
      case Issue isu:
        PageIssueProperties paIssue = new();
        paIssue.SetUp(this.LoadedContext, isu);
        pa = paIssue;
        break;
      case Theme th:
        PageThemeProperties paTheme = new();
        paTheme.SetUp(this.LoadedContext, th);
        pa = paTheme;
        break;
      case Position po:
        PagePositionProperties paPosition = new();
        paPosition.SetUp(this.LoadedContext, po);
        pa = paPosition;
        break;
      case Agent ag:
        PageAgentProperties paAgent = new();
        paAgent.SetUp(this.LoadedContext, ag);
        pa = paAgent;
        break;
      default:
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("context element", cxe);
      }

    // Page events are wired before the page is added, so nothing it raises once shown is missed.
    pa.NavRequested +=
      (object? _, ElementAndPanelEventArgs e) => this.OpenElementPropertyPage(
        (ContextElement)e.Element, e.Panel);
    // A sync request selects the element in the tree without changing the selection locus.
    pa.SyncRequested +=
      (object? _, ElementEventArgs e) => this.SetSelectedElement_Tree((ContextElement)e.Element);
    // Deletion from a page prompts just like the ribbon Delete command, because bIsBatch is false.
    pa.DeleteElementRequested +=
      (object? _, ElementEventArgs e) => this.DeleteElement((ContextElement)e.Element, false);
    // A multi-delete from a page goes through DeleteElements, which asks for one confirmation for
    // the whole set.
    pa.DeleteElementsRequested +=
      (object? _, ElementsEventArgs e) => this.DeleteElements(e.Elements.Cast<ContextElement>());
    // Edits on a page patch or rebuild the tree at the level the page reports.
    pa.ElementChanged +=
      (object? _, ElementChangeEventArgs e) => this.UpdateElementAfterChange(
        (ContextElement)e.Element, e.Level);

    pa.ToggleElementBookmarkRequested += (object? _, ElementEventArgs e) => {
      this.ToggleElementBookmark((ContextElement)e.Element);
      };
    pa.AddNewElementCommentRequested += (object? _, ElementEventArgs e) => {
      this.AddNewElementComment((ContextElement)e.Element);
      };

    // Scales the new page to this window's current DeviceDpi before it is added.
    DpiScaler dpisc = new(0, this.DeviceDpi);
    pa.ProcessDpiScaling(dpisc);

    // Adding to the secondary panel turns the split on first.
    if (epaTarget == BetterTabControl.Panel.Second) this.tabMain.IsSplit = true;
    this.tabMain.AddNewPage(pa, epaTarget);

    // Colours the new tab now, instead of waiting for the next ShowData or RefreshPageData.
    this.FormatTabPageForHighlights(pa);

    this.EndLongOperation();
    // Returns the page whether it was new or reused.
    return pa;
    }

  /// <summary>
  /// Opens a new analyser page on each call; analyser pages are not looked up by key. The secondary
  /// panel is used only when the setting asks for it and the pane is already split, so this never
  /// creates a split itself.
  /// </summary>
  private void AddAnalyserPage<T>() where T : PageAnalyserContext, new() {
    this.BeginLongOperation("Opening analyser...");

    T pa = new T();
    pa.SetUp(this.LoadedContext);

    pa.NavRequested +=
      (object? _, ElementAndPanelEventArgs e) => this.OpenElementPropertyPage(
        (ContextElement)e.Element, e.Panel);
    // External navigation opens another dataset's window through ServiceFacade and passes the
    // element's Id.
    pa.ExternalNavRequested +=
      (object? _, LoadedDatasetEventArgs e) => ServiceFacade.OpenDependentStandAloneDatasetWindow(
        e.LoadedDataset, e.Element.Id);
    pa.SyncRequested +=
      (object? _, ElementEventArgs e) => this.SetSelectedElementAbsolute((ContextElement)e.Element);

    DpiScaler dpisc = new(0, this.DeviceDpi);
    pa.ProcessDpiScaling(dpisc);

    // For example, with OpenOnSecondaryAnalytics on but no split, the page opens in the first
    // panel.
    this.AddPage(
      pa, ServiceFacade.AppSettings.Settings.PageDisplay.OpenOnSecondaryAnalytics && this.IsPagePaneSplit);

    this.EndLongOperation();
    }

  /// <summary>
  /// Nothing happens when no page is open for the element or when its page fails Validate.
  /// </summary>
  private void CloseElementPropertyPage(ContextElement cxe) {
    // Looks the page up by element Key, the key that OpenElementPropertyPage uses for reuse.
    BetterTabPageContent? pa = this.tabMain.Pages.GetValueOrDefault(cxe.Key);
    if (pa == null) return;
    // When Validate returns false the page stays open, and this method shows nothing to the user.
    if (!pa.Validate()) return;

    pa.Remove();
    }

  /// <summary>
  /// Null when the context has no embedded team, so callers must handle null.
  /// </summary>
  protected internal override Team? Team { get { return this.LoadedContext.Context.EmbeddedTeam; } }

  /// <summary>
  /// A single element goes through DeleteElement, so it gets the confirmation that names it.
  /// Otherwise one confirmation covers all elements.
  /// </summary>
  private bool DeleteElements(IEnumerable<ContextElement> cxes) {
    // Materialised so the count check and the loop below work on one snapshot.
    List<ContextElement> lstcxes = cxes.ToList();
    if (lstcxes.Count == 1) return this.DeleteElement(lstcxes[0], false);

    // The type name is used when all elements share one type. A mix, such as two positions and an
    // agent, falls back to the generic "Element" names.
    ItemTypeName itn =
      cxes.Select((ContextElement cxe) => cxe.GetType()).Distinct().Count() == 1 ?
        UiUtils.ContextElementTypeToDisplay(cxes.First()) :
        new ItemTypeName("Element", "Elements", "");

    // For example, three positions give the title "Delete" plus the position plural name, and a
    // message with the count text from Int32ToTextCount.
    if (!CommonDialogs.GetDlgConfirmation(
        "Delete " + itn.PluralFull,
        $"You are about to delete {DataConversion.Int32ToTextCount(lstcxes.Count)} {itn.PluralFull.ToLower()} plus the associated information.\nAre you sure?")) {
      // Declining deletes nothing and returns false.
      return false;
      }

    bool bDeleted = false;
    // Each element is deleted without its own prompt. A failure shows its own dialog and the loop
    // continues. The result is true if at least one deletion succeeded.
    lstcxes.ForEach((ContextElement cxe) => bDeleted |= this.DeleteElement(cxe, true));

    return bDeleted;
    }

  /// <summary>
  /// Descendants are collected before Delete() so their property pages can still be found and
  /// closed afterwards.
  /// </summary>
  private bool DeleteElement(ContextElement cxe, bool bIsBatch) {
    IEnumerable<ContextElement>? cxes;
    bool bHasChildren;
    ItemTypeName itn;
    // The switch gathers the pages to close afterwards and decides whether a full rebuild is
    // needed.
    switch (cxe) {
      case Issue isu:
        // Issues and positions have no descendants, so only their own page is closed.
        cxes = null;
        bHasChildren = false;
        break;
      case Theme th:
        List<ContextElement> lst = new List<ContextElement>();
        // For a theme this covers its descendant themes plus the positions and agents owned by it
        // or by any descendant.
        lst.AddRange(th.GetDescendants().Cast<ContextElement>());
        lst.AddRange(th.GetOwnOrDescendantPositions());
        lst.AddRange(th.GetOwnOrDescendantAgents());
        cxes = lst;
        // Only sub-themes force a rebuild. A theme with positions or agents but no sub-themes
        // loses its node, and TreeNode.Remove takes the child nodes with it.
        bHasChildren = th.SubThemes.Any();
        break;
      case Position po:
        cxes = null;
        bHasChildren = false;
        break;
      case Agent ag:
        // Materialised before Delete() so the list does not depend on the hierarchy after
        // deletion.
        cxes = ag.GetDescendants().ToList();
        bHasChildren = ag.SubAgents.Any();
        break;
      default:
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("context element", cxe);
      }
    // The display name is used in the confirmation and error dialogs below.
    itn = UiUtils.ContextElementTypeToDisplay(cxe);

    // Batch callers have already confirmed, so the per-element prompt is skipped.
    if (!bIsBatch) {
      if (!CommonDialogs.GetDlgConfirmation(
          "Delete " + itn.SingularFull,
          $"You are about to delete {itn.SingularFull.ToLower()} '{this.LoadedContext.ContextElementToDisplay(cxe)}' plus the associated information.\nAre you sure?")) {
        return false;
        }
      }

    // If Delete() throws, the tree, the pages and the dirty flag are left untouched.
    try {
      // The element deletes itself from the context model; this window only updates the UI
      // afterwards.
      cxe.Delete();
      }
    catch (Exception ex) {
      CommonDialogs.ShowDlgException(
        "Delete " + itn.SingularFull,
        "The " + itn.SingularFull.ToLower() + " could not be deleted.",
        ex);
      return false;
      }

    // A full rebuild is used when there are sub-themes or sub-agents; otherwise only this
    // element's nodes are removed.
    if (bHasChildren) this.ShowData();
    else this.RemoveElementFromTree(cxe);
    this.m_bmkvman.Show();
    this.m_comvman.Show();
    // Descendant pages close first, then the element's own page. A page whose Validate fails stays
    // open.
    if (cxes != null) cxes.ForEach(this.CloseElementPropertyPage);
    // The element's own page closes last, after the pages of its descendants.
    this.CloseElementPropertyPage(cxe);

    // Reached only after Delete succeeded; the cancel and failure paths return earlier.
    this.LoadedContext.IsDirty = true;
    this.RefreshUI();
    return true;
    }

  /// <summary>
  /// Removes every node shown for the element, then its map entry.
  /// </summary>
  private void RemoveElementFromTree(ContextElement cxe) {
    // An element hidden by quick-find has no nodes.
    this.m_tvim[cxe].Item1?.Remove();
    this.m_tvim[cxe].Item2?.ForEach((TreeNode tno) => tno.Remove());
    // Dropping the map entry makes later lookups treat the element as not shown.
    this.m_tvim.RemoveItem(cxe);
    }

  private void DoShowStatsReport() {
    StatsReportComposer comp = new(this.LoadedContext);
    string strRpt = comp.ComposeContextStatsReport(this.LoadedContext.Context)!;
    // A null report shows nothing.
    if (strRpt == null) return;

    this.DoShowReportPage("Statistics", "Stats", strRpt);
    }

  /// <summary>
  /// Offers every other open context window, never this one, and merges the picked context into
  /// this context.
  /// </summary>
  private void DoMergeContext() {
    DlgPickDataset dlg = new();
    // The candidates are every WndContext in UiUtils.DatasetWindows except this one. With no other
    // context window open, the list is empty.
    dlg.SetUp("Merge Context", "Please select the context to merge into this one:",
      UiUtils.DatasetWindows.OfType<WndContext>().
      Where(delegate(WndContext wnd) { return wnd != this; }).
      Select(delegate(WndContext wnd) { return wnd.LoadedContext; }),
      false);
    if (dlg.ShowDialog() != DialogResult.OK) return;

    this.BeginLongOperation("Merging...");
    IReadOnlyList<CopyMessage> clcm;
    try {
      // The picked context is the source and this context is the target; the trailing false is
      // passed as given.
      clcm = ContextCopier.Merge(
        ((LoadedContext)dlg.Data_LoadedDataset!).Context,
        this.LoadedContext.Context,
        false);
      }
    catch (Exception ex) {
      CommonDialogs.ShowDlgException(
        dlg.Text, "The context could not be merged.", ex);
      return;
      }
    finally {
      // Runs on both paths; the failure path returns without rebuilding or marking dirty.
      this.EndLongOperation();
      }

    // The rebuild and the dirty flag follow only a merge that did not throw.
    this.ShowData();
    this.LoadedDataset.IsDirty = true;

    // Copy messages are reported after the tree has been rebuilt.
    this.MayShowCopyMessages(
      dlg.Text, "The following issues were found while merging.", clcm);
    }

  /// <summary>
  /// Clones this context into a new window with " (extracted)" appended to its name; for example
  /// "Survey" becomes "Survey (extracted)". This context and its dirty flag are not changed.
  /// </summary>
  private void DoExtractContext() {
    this.BeginLongOperation("Extracting...");
    Context cx;
    try {
      // Clones this context; the name change applies only to the clone.
      cx = ContextCopier.Clone(this.LoadedContext.Context, false, false);
      cx.Name += " (extracted)";
      }
    catch (Exception ex) {
      CommonDialogs.ShowDlgException(
        "Extract Context",
        "This context could not be extracted.",
        ex);
      return;
      }
    finally {
      this.EndLongOperation();
      }

    // The clone is wrapped with FromNew and opened in its own window; null is passed as the second
    // argument.
    ServiceFacade.OpenContextWindow(LoadedContext.FromNew(cx), null);
    }

  /// <summary>
  /// A cancelled dialog returns null and changes nothing. A creation error shows a dialog and also
  /// returns null.
  /// </summary>
  internal Issue? DoInsertNewIssue() {
    DlgNewIssue dlg = new();
    dlg.SetUp(this.LoadedContext);
    if (dlg.ShowDialog() != DialogResult.OK) return null;

    this.BeginLongOperation("Creating new issue...");
    Issue isu;
    try {
      // The dialog supplies the identifier and question. This method only creates the issue and
      // reports failures.
      isu = this.LoadedContext.Context.AddNewIssue(dlg.Data_Identifier, dlg.Data_Question);
      }
    catch (Exception ex) {
      CommonDialogs.ShowDlgException(dlg.Text, "The issue could not be created.", ex);
      return null;
      }
    finally {
      this.EndLongOperation();
      }

    // The new element gets a node only on rebuild, so ShowData must run before it can be selected.
    this.ShowData();

    this.SetSelectedElement_Tree(isu);
    // EditAfterAddNew comes from the dialog. The page opens in the first panel, or the second with
    // Ctrl held.
    if (dlg.EditAfterAddNew) this.OpenElementPropertyPage(isu, BetterTabControl.Panel.First);

    // The context is marked dirty only after success; cancelling or failing returns before this
    // line.
    this.LoadedContext.IsDirty = true;
    return isu;
    }

  /// <summary>
  /// Same flow as DoInsertNewIssue. thParent only preselects the parent in the dialog; the parent
  /// actually set is Data_ParentTheme.
  /// </summary>
  internal Theme? DoInsertNewTheme(Theme? thParent) {
    DlgNewTheme dlg = new();
    dlg.SetUp(this.LoadedContext, thParent);
    if (dlg.ShowDialog() != DialogResult.OK) return null;

    this.BeginLongOperation("Creating new theme...");
    Theme th;
    try {
      th = this.LoadedContext.Context.AddNewTheme(dlg.Data_Identifier, dlg.Data_Name);
      // The parent is set inside the same try, so a failure here also shows the error dialog and
      // returns null.
      th.ParentTheme = dlg.Data_ParentTheme;
      }
    catch (Exception ex) {
      CommonDialogs.ShowDlgException(dlg.Text, "The theme could not be created.", ex);
      return null;
      }
    finally {
      this.EndLongOperation();
      }

    this.ShowData();

    this.SetSelectedElement_Tree(th);
    if (dlg.EditAfterAddNew) this.OpenElementPropertyPage(th, BetterTabControl.Panel.First);

    this.LoadedContext.IsDirty = true;
    return th;
    }

  internal Position? DoInsertNewPosition(Theme? thOwner) {
    DlgNewPosition dlg = new();
    dlg.SetUp(this.LoadedContext, thOwner);
    if (dlg.ShowDialog() != DialogResult.OK) return null;

    this.BeginLongOperation("Creating new position...");
    Position po;
    try {
      // The owner theme comes from the dialog; thOwner only preselects it.
      po = dlg.Data_OwnerTheme.AddNewPosition(dlg.Data_Identifier, dlg.Data_Statement);
      }
    catch (Exception ex) {
      CommonDialogs.ShowDlgException(dlg.Text, "The position could not be created.", ex);
      return null;
      }
    finally {
      this.EndLongOperation();
      }

    // Rebuilds before selecting, as in DoInsertNewIssue, because the new position has no node
    // until then.
    this.ShowData();

    this.SetSelectedElement_Tree(po);
    if (dlg.EditAfterAddNew) this.OpenElementPropertyPage(po, BetterTabControl.Panel.First);

    this.LoadedContext.IsDirty = true;
    return po;
    }

  /// <summary>
  /// thOwner and agParent only preselect the owner theme and parent agent in the dialog; the values
  /// the dialog returns are the ones used.
  /// </summary>
  internal Agent? DoInsertNewAgent(Theme? thOwner, Agent? agParent) {
    DlgNewAgent dlg = new();
    dlg.SetUp(this.LoadedContext, thOwner, agParent);
    if (dlg.ShowDialog() != DialogResult.OK) return null;

    this.BeginLongOperation("Creating new agent...");
    Agent ag;
    try {
      ag = dlg.Data_OwnerTheme.AddNewAgent(dlg.Data_Identifier, dlg.Data_Name);
      // The parent agent is set inside the same try, so a failure here also shows the error dialog
      // and returns null.
      ag.ParentAgent = dlg.Data_ParentAgent;
      }
    catch (Exception ex) {
      CommonDialogs.ShowDlgException(dlg.Text, "The agent could not be created.", ex);
      return null;
      }
    finally {
      this.EndLongOperation();
      }

    this.ShowData();

    this.SetSelectedElement_Tree(ag);
    if (dlg.EditAfterAddNew) this.OpenElementPropertyPage(ag, BetterTabControl.Panel.First);

    this.LoadedContext.IsDirty = true;
    return ag;
    }

  /// <summary>
  /// Focus starts in the quick-find box, so the user can type a filter straight away.
  /// </summary>
  private void WndContext_Load(object sender, EventArgs e) {
    this.ActiveControl = this.txQuickFind;
    }

  /// <summary>
  /// KeyPreview is on, so these keys reach the form before the focused control. Handled keys are
  /// suppressed so the control does not also act on them.
  /// </summary>
  private void WndContext_KeyDown(object sender, KeyEventArgs e) {
    switch (e.KeyCode) {
      case Keys.B:
        // Each case checks its modifiers first and breaks without handling when they are missing,
        // so the key then goes on to the focused control.
        if (!e.Control) break;

        // Ctrl+B
        this.ribMain.ShowApplicationButtonContentControl();
        e.Handled = true;
        e.SuppressKeyPress = true;
        break;
      case Keys.N:
        // Both Ctrl and Shift are required; plain Ctrl+N is not handled here.
        if (!e.Control || !e.Shift) break;

        // Ctrl+Shift+N
        this.bvcMain.SelectedTab = this.bvtNew;
        this.ribMain.ShowApplicationButtonContentControl();
        e.Handled = true;
        e.SuppressKeyPress = true;
        break;
      case Keys.O:
        if (!e.Control) break;

        // Ctrl+O or Ctrl+Shift+O
        if (e.Shift) {
          this.bvcMain.SelectedTab = this.bvtOpen;
          this.ribMain.ShowApplicationButtonContentControl();
          }
        else {
          // Plain Ctrl+O opens through the service facade instead of the backstage Open tab.
          ServiceFacade.DoOpen();
          }
        e.Handled = true;
        e.SuppressKeyPress = true;
        break;
      case Keys.Q:
        if (!e.Control) break;

        // Ctrl+Q
        this.txQuickFind.Focus();
        e.Handled = true;
        e.SuppressKeyPress = true;
        break;
      case Keys.W:
        if (!e.Control) break;

        // Ctrl+W
        if (this.tabMain.ActivePage != null) {
          // Element pages close through CloseElementPropertyPage, so their Validate can keep them
          // open; other pages are removed by key directly.
          PageContextElementProperties? pcep =
            this.tabMain.ActivePage as PageContextElementProperties;
          if (pcep != null) this.CloseElementPropertyPage(pcep.ContextElement);
          else this.tabMain.RemovePage(this.tabMain.ActivePage.Key);
          }
        // Marked handled even with no page open, so Ctrl+W never reaches the focused control.
        e.Handled = true;
        e.SuppressKeyPress = true;
        break;
      case Keys.F4:
        // Ctrl+F4
        if (!e.Control) break;

        // Ctrl+F4 closes this window through CloseSoft.
        this.CloseSoft();
        e.Handled = true;
        e.SuppressKeyPress = true;
        break;
      }
    }

  /// <summary>
  /// Entering the tree panel makes the tree selection drive the ribbon buttons, context menus and
  /// editors.
  /// </summary>
  private void dopaElements_Enter(object sender, EventArgs e) {
    this.m_sloc = SelectionLocus.Tree;
    this.RefreshUI();
    }

  /// <summary>
  /// With no pages open, focus goes back to the tree. That raises dopaElements_Enter, which sets
  /// the locus back to Tree.
  /// </summary>
  private void dopaPages_Enter(object sender, EventArgs e) {
    this.m_sloc = SelectionLocus.Page;
    this.RefreshUI();

    if (!this.tabMain.Pages.Any()) this.tvElements.Focus();
    }

  /// <summary>
  /// The panel's close button bypasses the check item, so the option and the check are brought back
  /// in line here.
  /// </summary>
  private void dopaBookmarks_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e) {
    // Order matters: the option is stored first, then the check manager re-reads
    // Options.ShowBookmarks so the ribbon check matches.
    this.SetShowBookmarks(false);
    this.m_chkimanShowBookmarks.RefreshUI();
    }

  private void dopaComments_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e) {
    // Same sync as for the bookmarks panel, using Options.ShowComments.
    this.SetShowComments(false);
    this.m_chkimanShowComments.RefreshUI();
    }

  /// <summary>
  /// Rebuilds the filtered tree, then selects the first shown element that matches. This match uses
  /// a different third argument to MatchesText than the filter in ShowData. SearchWhileTyping is
  /// on, so this runs as the user types.
  /// </summary>
  private void txQuickFind_SearchRequested(object sender, SearchResultEventArgs e) {
    this.ShowData();

    // Only shown elements are searched, so every candidate has already passed the ShowData filter.
    IEnumerable<ContextElement> cxes = this.tvElements.GetEntities<ContextElement>();
    ContextElement? cxe = cxes.FirstOrDefault(delegate(ContextElement cxe) {
      return cxe.MatchesText(this.txQuickFind.Text, false, false);
      });
    // Tells the search box whether anything matched.
    e.Match = cxe != null;
    // The first match in the tree's entity order is selected.
    if (cxe != null) this.tvElements.SetSelectedEntity(cxe);
    }

  /// <summary>
  /// Clearing the search text restores the unfiltered tree.
  /// </summary>
  private void txQuickFind_TextEmpty(object sender, EventArgs e) {
    this.ShowData();
    }

  /// <summary>
  /// The editors are told the active element changed so they show its bookmarks and comments.
  /// </summary>
  private void tvElements_AfterSelect(object sender, TreeViewEventArgs e) {
    // Updates the Element buttons for the new node, then tells both editors the active element
    // changed.
    this.RefreshUI();
    this.bmkedMain.ActiveChanged();
    this.comedMain.ActiveChanged();
    }

  /// <summary>
  /// Only right clicks are handled; left clicks keep the tree's own selection behaviour.
  /// </summary>
  private void tvElements_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
    // Right-click selects the node first, so the menu and its commands act on the clicked node.
    if (e.Button == MouseButtons.Right) {
      this.tvElements.SelectedNode = e.Node;
      this.ShowContextMenu(this.tvElements, e.Location);
      }
    }

  private void tvElements_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
    // Runs the same handler as the ribbon Properties button, so a double-click opens the selected
    // element's page.
    this.bbuHomeElementProperties.PerformClick();
    }

  private void tabMain_ActivePageChanged(object sender, TabPageEventArgs e) {
    // Runs on every tab switch. The ribbon and both editors follow the newly active page when the
    // locus is Page.
    this.RefreshUI();
    this.bmkedMain.ActiveChanged();
    this.comedMain.ActiveChanged();

    if (!this.tabMain.Pages.Any()) this.tvElements.Focus();
    }

  /// <summary>
  /// A page whose Validate fails cannot be closed.
  /// </summary>
  private void tabMain_PageCloseRequested(object sender, CancelTabPageEventArgs e) {
    e.Cancel = !e.TabPageContent.Validate();
    }

  /// <summary>
  /// This button is visible only for embedded contexts, as set in SetUp.
  /// </summary>
  private void bbuHomeContextReturnToOwner_ItemClick(object sender, ItemClickEventArgs e) {
    this.DoReturnToOwner();
    }

  private void bbuHomeContextSave_ItemClick(object sender, ItemClickEventArgs e) {
    // Validates the active page first so its pending edits reach the context before saving.
    // Ctrl+click saves all datasets.
    this.tabMain.ActivePage?.ValidateChildren(); // all its controls: Mono's Validate validates none

    // A false CheckCanSave stops here, so nothing is saved.
    if (!this.CheckCanSave()) return;

    if (ModifierKeys.HasFlag(Keys.Control)) ServiceFacade.DoSaveAllDatasets();
    else ServiceFacade.DoSaveContext(this.LoadedContext);
    // Brings this window back to the front after the save.
    this.BringToFront();
    }

  private void bbuHomeElementProperties_ItemClick(object sender, ItemClickEventArgs e) {
    // Opens in the first panel, or the second with Ctrl held.
    ContextElement? cxe = this.GetSelectedElement();
    this.OpenElementPropertyPage(cxe!, BetterTabControl.Panel.First);
    }

  private void bbuHomeElementDelete_ItemClick(object sender, ItemClickEventArgs e) {
    // A single delete with the prompt that names the element.
    ContextElement? cxe = this.GetSelectedElement();
    this.DeleteElement(cxe!, false);
    }

  private void bbuHomeInfoStats_ItemClick(object sender, ItemClickEventArgs e) {
    this.DoShowStatsReport();
    }

  private void bbuHomeOperationsMerge_ItemClick(object sender, ItemClickEventArgs e) {
    this.DoMergeContext();
    }

  private void bbuHomeOperationsExtract_ItemClick(object sender,
      DevExpress.XtraBars.ItemClickEventArgs e) {
    this.DoExtractContext();
    }

  private void bbuHomeTeamAnalysts_ItemClick(object sender, ItemClickEventArgs e) {
    this.DoShowTeamManagement(false);
    }

  /// <summary>
  /// Also bound to F5. It rebuilds the tree and refreshes every open page.
  /// </summary>
  private void bbuViewShowReload_ItemClick(object sender, ItemClickEventArgs e) {
    this.ShowData();
    this.RefreshPageData();
    }

  private void bbuViewShowCollapseAll_ItemClick(object sender, ItemClickEventArgs e) {
    // Collapse state lasts only until the next ShowData, which expands the whole tree again.
    this.tvElements.CollapseAll();
    }

  private void bbuViewShowExpandAll_ItemClick(object sender, ItemClickEventArgs e) {
    this.tvElements.ExpandAll();
    }

  /// <summary>
  /// Tab colouring follows the toggle; the tree and pages are then re-coloured.
  /// </summary>
  private void bchkViewHighlightsToggle_CheckedChanged(object sender, ItemClickEventArgs e) {
    this.tabMain.EnableTabColouring = this.bchkViewHighlightsToggle.Checked;
    this.ShowData();
    this.RefreshPageData();
    }

  private void bbuViewHighlightsManage_ItemClick(object sender, ItemClickEventArgs e) {
    // Edits the shared context highlight rules. ShowData also recolours open element tabs, so no
    // separate page refresh is needed.
    this.DoManageHighlights<ContextElementKind>(ServiceFacade.AppSettings.Highlights.ContextHighlights);
    this.ShowData();
    }

  /// <summary>
  /// The list is rebuilt each time the menu opens, so it reflects the current windows.
  /// </summary>
  private void pmuViewWindowsList_BeforePopup(object sender, CancelEventArgs e) {
    UiUtils.LoadWindowList(this.pmuViewWindowsList, this);
    }

  private void bbuInsertElementsNewIssue_ItemClick(object sender, ItemClickEventArgs e) {
    // The returned issue is not used here.
    this.DoInsertNewIssue();
    }

  private void bbuInsertElementsNewTheme_ItemClick(object sender, ItemClickEventArgs e) {
    // For example, with an agent selected, the new theme's parent defaults to that agent's owner
    // theme.
    Theme? th = this.GetSelectedIndirectTheme();
    this.DoInsertNewTheme(th);
    }

  private void bbuInsertElementsNewPosition_ItemClick(object sender, ItemClickEventArgs e) {
    Theme? th = this.GetSelectedIndirectTheme();
    this.DoInsertNewPosition(th);
    }

  private void bbuInsertElementsNewAgent_ItemClick(object sender, ItemClickEventArgs e) {
    Theme? th = this.GetSelectedIndirectTheme();
    // The selected agent, if any, becomes the parent of the new agent.
    Agent? ag = this.GetSelectedElement() as Agent;
    this.DoInsertNewAgent(th, ag);
    }

  private void bbuAnalyticsStructureBalance_ItemClick(object sender, ItemClickEventArgs e) {
    // Each click opens a further balance page.
    this.AddAnalyserPage<PageAnalyserBalance>();
    }

  private void bbuHelpHelpUsersManual_ItemClick(object sender, ItemClickEventArgs e) {
    // Opens a link stored in the resource table through the shell.
    WindowsShell.ExploreToURL(Resources.URL_UsersManual);
    }

  private void bbuHelpHelpIatMlResources_ItemClick(object sender, ItemClickEventArgs e) {
    WindowsShell.ExploreToURL(Resources.URL_IATMLResources);
    }

  private void bbuHelpHelpReleaseHistory_ItemClick(object sender, ItemClickEventArgs e) {
    WindowsShell.ExploreToURL(Resources.URL_DesktopReleaseHistory);
    }

  private void bbuHelpHelpAbout_ItemClick(object sender, ItemClickEventArgs e) {
    ServiceFacade.DoAbout();
    }

  private void cxmiElementBookmark_Click(object? sender, EventArgs e) {
    // Shared by the Bookmark items of all four context menus. The sender is ignored, and the
    // selection decides the element.
    ContextElement? cxe = this.GetSelectedElement();
    this.ToggleElementBookmark(cxe);
    }

  private void cxmiElementComment_Click(object? sender, EventArgs e) {
    // Shared by the Comment items of all four context menus.
    ContextElement? cxe = this.GetSelectedElement();
    this.AddNewElementComment(cxe!);
    }

  private void cxmiElementProperties_Click(object sender, EventArgs e) {
    // Shared by the Properties items of all four context menus; it behaves like the ribbon
    // Properties button.
    ContextElement? cxe = this.GetSelectedElement();
    this.OpenElementPropertyPage(cxe!, BetterTabControl.Panel.First);
    }

  private void cxmiElementDelete_Click(object sender, EventArgs e) {
    // Shared by the Delete items of all four context menus, with the single-element prompt.
    ContextElement? cxe = this.GetSelectedElement();
    this.DeleteElement(cxe!, false);
    }

  /// <summary>
  /// These menus open only when ShowContextMenu found an element of the matching type, so the
  /// selection is non-null here.
  /// </summary>
  private void cxmuIssue_Opening(object sender, CancelEventArgs e) {
    ContextElement? cxe = this.GetSelectedElement();
    // The check mark follows IsBookmarkedByCurrent each time the menu opens.
    this.cxmiIssueBookmark.Checked = cxe!.IsBookmarkedByCurrent;
    }

  private void cxmuTheme_Opening(object sender, CancelEventArgs e) {
    ContextElement? cxe = this.GetSelectedElement();
    this.cxmiThemeBookmark.Checked = cxe!.IsBookmarkedByCurrent;
    }

  private void cxmiThemeAddNewSubTheme_Click(object? sender, EventArgs e) {
    // The selected theme is preselected as parent; the Theme menu opens only for a Theme, so the
    // cast succeeds.
    Theme? thOwner = this.GetSelectedElement() as Theme;
    this.DoInsertNewTheme(thOwner);
    }

  private void cxmiThemeAddNewPosition_Click(object? sender, EventArgs e) {
    Theme? thOwner = this.GetSelectedElement() as Theme;
    this.DoInsertNewPosition(thOwner);
    }

  private void cxmiThemeAddNewAgent_Click(object? sender, EventArgs e) {
    Theme? thOwner = this.GetSelectedElement() as Theme;
    // No parent agent is preselected when the agent is added from a theme.
    this.DoInsertNewAgent(thOwner, null);
    }

  private void cxmuPosition_Opening(object sender, CancelEventArgs e) {
    ContextElement? cxe = this.GetSelectedElement();
    this.cxmiPositionBookmark.Checked = cxe!.IsBookmarkedByCurrent;
    }

  private void cxmuAgent_Opening(object sender, CancelEventArgs e) {
    ContextElement? cxe = this.GetSelectedElement();
    this.cxmiAgentBookmark.Checked = cxe!.IsBookmarkedByCurrent;
    }

  /// <summary>
  /// The agent menu is shown only for an Agent, so the cast succeeds.
  /// </summary>
  private void cxmiAgentAddNewSubAgent_Click(object? sender, EventArgs e) {
    Agent? ag = this.GetSelectedElement() as Agent;
    // The new agent defaults to its parent agent's owner theme.
    this.DoInsertNewAgent(ag!.OwnerTheme, ag);
    }

  /// <summary>
  /// Designer container. Dispose releases the components registered in it, such as the dock
  /// manager, popups and context menus.
  /// </summary>
  private System.ComponentModel.IContainer? components = null;
  /// <summary>
  /// Docks dopaLeft and dopaPages. SetUp forces its initialisation before the view managers receive
  /// their panels.
  /// </summary>
  private DevExpress.XtraBars.Docking.DockManager dockmanMain;
  /// <summary>
  /// Its Enter event sets the selection locus to Tree; it has no close button.
  /// </summary>
  private DevExpress.XtraBars.Docking.DockPanel dopaElements;
  private DevExpress.XtraBars.Docking.ControlContainer dopacElements;
  /// <summary>
  /// Its Enter event sets the selection locus to Page; it cannot be closed, floated or redocked.
  /// </summary>
  private DevExpress.XtraBars.Docking.DockPanel dopaPages;
  private DevExpress.XtraBars.Docking.ControlContainer dopacPages;
  /// <summary>
  /// Holds every open page. Pages, ActivePage and ElementPages all read from it.
  /// </summary>
  private Eldevia.Basics.WinForms.Controls.BetterTabControl tabMain;
  /// <summary>
  /// Search-while-typing box. Its text filters ShowData, and emptying it rebuilds the unfiltered
  /// tree.
  /// </summary>
  private Eldevia.Basics.WinForms.Controls.SearchBox txQuickFind;
  /// <summary>
  /// Tree of issues and themes, whose nodes are tagged with elements and recorded in m_tvim.
  /// </summary>
  private Eldevia.Basics.WinForms.Controls.BetterTreeView tvElements;
  /// <summary>
  /// Tabbed container holding the elements, bookmarks and comments panels.
  /// </summary>
  private DevExpress.XtraBars.Docking.DockPanel dopaLeft;
  /// <summary>
  /// Closable; closing it runs dopaBookmarks_ClosedPanel.
  /// </summary>
  private DevExpress.XtraBars.Docking.DockPanel dopaBookmarks;
  private DevExpress.XtraBars.Docking.ControlContainer dopacBookmarks;
  /// <summary>
  /// Closable; closing it runs dopaComments_ClosedPanel.
  /// </summary>
  private DevExpress.XtraBars.Docking.DockPanel dopaComments;
  private DevExpress.XtraBars.Docking.ControlContainer dopacComments;
  /// <summary>
  /// Bookmark editor. SetUp hands it the selection getter, and it raises navigation and data-change
  /// events.
  /// </summary>
  private Eldevia.LogosLink.Desktop.Controls.BookmarksEditor bmkedMain;
  private Eldevia.LogosLink.Desktop.Controls.CommentsEditor comedMain;
  private DevExpress.XtraBars.BarStaticItem bsiMessage;
  private DevExpress.XtraBars.BarStaticItem bsiUserName;
  private DevExpress.XtraBars.BarStaticItem bsiIsDirty;
  private DevExpress.XtraBars.Ribbon.RibbonStatusBar rsbMain;
  private DevExpress.XtraBars.BarEditItem beiProgress;
  private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repibeiProgress;
  /// <summary>
  /// Backstage opened from the ribbon application button, by Ctrl+B, and by the Ctrl+Shift+N and
  /// Ctrl+Shift+O shortcuts.
  /// </summary>
  private DevExpress.XtraBars.Ribbon.BackstageViewControl bvcMain;
  private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccProperties;
  private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtProperties;
  private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
  private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccNew;
  private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtNew;
  private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccOpen;
  private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtOpen;
  private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSave;
  private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSaveAll;
  private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSaveAs;
  private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
  private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccImport;
  private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtImport;
  private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccExport;
  private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtExport;
  private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator3;
  private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuClose;
  private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator4;
  private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSettings;
  private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuRegistration;
  private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuFeedback;
  /// <summary>
  /// Ribbon whose application button opens bvcMain and whose status bar is rsbMain.
  /// </summary>
  private DevExpress.XtraBars.Ribbon.RibbonControl ribMain;
  private DevExpress.XtraBars.Ribbon.RibbonPage ripHome;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeContext;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeElement;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeInfo;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeOperations;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeTeam;
  private DevExpress.XtraBars.Ribbon.RibbonPage ripView;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewShow;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewHighlights;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewPanels;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewWindows;
  private DevExpress.XtraBars.Ribbon.RibbonPage ripInsert;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgInsertElements;
  private DevExpress.XtraBars.Ribbon.RibbonPage ripHelp;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHelpHelp;
  private DevExpress.XtraBars.BarButtonItem bbuHelpHelpUsersManual;
  private DevExpress.XtraBars.BarButtonItem bbuHelpHelpIatMlResources;
  private DevExpress.XtraBars.BarButtonItem bbuHelpHelpReleaseHistory;
  private DevExpress.XtraBars.BarButtonItem bbuHelpHelpAbout;
  private DevExpress.XtraBars.BarButtonItem bbuInsertElementsNewTheme;
  private DevExpress.XtraBars.BarButtonItem bbuInsertElementsNewPosition;
  private DevExpress.XtraBars.BarButtonItem bbuInsertElementsNewAgent;
  private DevExpress.XtraBars.BarButtonItem bbuViewShowReload;
  private DevExpress.XtraBars.BarButtonItem bbuViewShowCollapseAll;
  private DevExpress.XtraBars.BarButtonItem bbuViewShowExpandAll;
  private DevExpress.XtraBars.BarButtonItem bbuViewShowViewBy;
  /// <summary>
  /// Bound to Options.ShowIdentifiers by a check manager in SetUp.
  /// </summary>
  private DevExpress.XtraBars.BarCheckItem bchkViewShowIdentifiers;
  /// <summary>
  /// Not bound to Options. Its Checked state alone decides whether highlight colours apply to nodes
  /// and tabs.
  /// </summary>
  private DevExpress.XtraBars.BarCheckItem bchkViewHighlightsToggle;
  private DevExpress.XtraBars.BarButtonItem bbuViewHighlightsManage;
  private DevExpress.XtraBars.BarCheckItem bchkViewPanelsBookmarks;
  private DevExpress.XtraBars.BarCheckItem bchkViewPanelsComments;
  private DevExpress.XtraBars.BarButtonItem bbuViewWindowsCloseAllPages;
  private DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitNone;
  private DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitHorizontal;
  private DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitVertical;
  private DevExpress.XtraBars.BarButtonItem bbuViewWindowsList;
  /// <summary>
  /// Hidden for embedded contexts. Ctrl+S triggers it, and Ctrl+click saves all datasets.
  /// </summary>
  private DevExpress.XtraBars.BarButtonItem bbuHomeContextSave;
  /// <summary>
  /// Hidden for contexts that are not embedded.
  /// </summary>
  private DevExpress.XtraBars.BarButtonItem bbuHomeContextReturnToOwner;
  private DevExpress.XtraBars.BarButtonItem bbuHomeElementProperties;
  private DevExpress.XtraBars.BarButtonItem bbuHomeElementDelete;
  private DevExpress.XtraBars.BarButtonItem bbuHomeInfoStats;
  private DevExpress.XtraBars.BarButtonItem bbuHomeOperationsMerge;
  /// <summary>
  /// Enabled by RefreshUI only when the context has EmbeddedOwnerInfo.
  /// </summary>
  private DevExpress.XtraBars.BarButtonItem bbuHomeOperationsExtract;
  private DevExpress.XtraBars.BarButtonItem bbuHomeTeamAnalysts;
  /// <summary>
  /// Filled from UiUtils.ContextViewByEnum in SetUp.
  /// </summary>
  private DevExpress.XtraBars.PopupMenu pmuViewShowViewBy;
  /// <summary>
  /// Refilled before each popup by pmuViewWindowsList_BeforePopup.
  /// </summary>
  private DevExpress.XtraBars.PopupMenu pmuViewWindowsList;
  private DevExpress.XtraBars.BarButtonItem bbuInsertElementsNewIssue;
  private DevExpress.XtraBars.Ribbon.BackstageViewManager backstageViewManager1;
  private DevExpress.XtraBars.BarStaticItem bsiIsReadOnly;
  /// <summary>
  /// ShowContextMenu picks one of the four context menus by element type; all four share the
  /// Bookmark, Comment, Properties and Delete handlers.
  /// </summary>
  private System.Windows.Forms.ContextMenuStrip cxmuIssue;
  private System.Windows.Forms.ToolStripMenuItem cxmiIssueDelete;
  private System.Windows.Forms.ToolStripMenuItem cxmiIssueProperties;
  private System.Windows.Forms.ContextMenuStrip cxmuTheme;
  private System.Windows.Forms.ToolStripMenuItem cxmiThemeProperties;
  private System.Windows.Forms.ToolStripMenuItem cxmiThemeDelete;
  private System.Windows.Forms.ToolStripMenuItem cxmiThemeAddNewSubTheme;
  private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
  private System.Windows.Forms.ContextMenuStrip cxmuPosition;
  private System.Windows.Forms.ToolStripMenuItem cxmiPositionProperties;
  private System.Windows.Forms.ToolStripMenuItem cxmiPositionDelete;
  private System.Windows.Forms.ContextMenuStrip cxmuAgent;
  private System.Windows.Forms.ToolStripMenuItem cxmiAgentAddNewSubAgent;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
  private System.Windows.Forms.ToolStripMenuItem cxmiAgentProperties;
  private System.Windows.Forms.ToolStripMenuItem cxmiAgentDelete;
  private System.Windows.Forms.ToolStripMenuItem cxmiThemeAddNewPosition;
  private System.Windows.Forms.ToolStripMenuItem cxmiThemeAddNewAgent;
  private System.Windows.Forms.ToolStripMenuItem cxmiIssueBookmark;
  private System.Windows.Forms.ToolStripMenuItem cxmiIssueComment;
  private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
  private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
  private System.Windows.Forms.ToolStripMenuItem cxmiThemeBookmark;
  private System.Windows.Forms.ToolStripMenuItem cxmiThemeComment;
  private System.Windows.Forms.ToolStripMenuItem cxmiPositionBookmark;
  private System.Windows.Forms.ToolStripMenuItem cxmiPositionComment;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
  private System.Windows.Forms.ToolStripMenuItem cxmiAgentBookmark;
  private System.Windows.Forms.ToolStripMenuItem cxmiAgentComment;
  private System.Windows.Forms.Panel paElements;
  private DevExpress.XtraBars.BarButtonItem bbuAnalyticsStructureBalance;
  private DevExpress.XtraBars.Ribbon.RibbonPage ripAnalytics;
  private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsStructure;

  /// <summary>
  /// Designer layout. It creates the docking panels, ribbon, backstage, status bar and context
  /// menus and wires their events to the handlers above.
  /// </summary>
  private void InitializeComponent() {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndContext));
    this.dockmanMain = new DevExpress.XtraBars.Docking.DockManager(this.components);
    this.dopaLeft = new DevExpress.XtraBars.Docking.DockPanel();
    this.dopaElements = new DevExpress.XtraBars.Docking.DockPanel();
    this.dopacElements = new DevExpress.XtraBars.Docking.ControlContainer();
    this.paElements = new System.Windows.Forms.Panel();
    this.tvElements = new Eldevia.Basics.WinForms.Controls.BetterTreeView();
    this.txQuickFind = new Eldevia.Basics.WinForms.Controls.SearchBox();
    this.dopaBookmarks = new DevExpress.XtraBars.Docking.DockPanel();
    this.dopacBookmarks = new DevExpress.XtraBars.Docking.ControlContainer();
    this.bmkedMain = new Eldevia.LogosLink.Desktop.Controls.BookmarksEditor();
    this.dopaComments = new DevExpress.XtraBars.Docking.DockPanel();
    this.dopacComments = new DevExpress.XtraBars.Docking.ControlContainer();
    this.comedMain = new Eldevia.LogosLink.Desktop.Controls.CommentsEditor();
    this.dopaPages = new DevExpress.XtraBars.Docking.DockPanel();
    this.dopacPages = new DevExpress.XtraBars.Docking.ControlContainer();
    this.tabMain = new Eldevia.Basics.WinForms.Controls.BetterTabControl();
    this.bsiMessage = new DevExpress.XtraBars.BarStaticItem();
    this.bsiUserName = new DevExpress.XtraBars.BarStaticItem();
    this.bsiIsDirty = new DevExpress.XtraBars.BarStaticItem();
    this.rsbMain = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
    this.beiProgress = new DevExpress.XtraBars.BarEditItem();
    this.repibeiProgress = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
    this.bsiIsReadOnly = new DevExpress.XtraBars.BarStaticItem();
    this.ribMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
    this.bvcMain = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
    this.bvccProperties = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
    this.bvccNew = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
    this.bvccOpen = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
    this.bvccImport = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
    this.bvccExport = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
    this.bvtProperties = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
    this.backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
    this.bvtNew = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
    this.bvtOpen = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
    this.bvbuSave = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
    this.bvbuSaveAll = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
    this.bvbuSaveAs = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
    this.backstageViewItemSeparator2 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
    this.bvtImport = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
    this.bvtExport = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
    this.backstageViewItemSeparator3 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
    this.bvbuClose = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
    this.backstageViewItemSeparator4 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
    this.bvbuSettings = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
    this.bvbuRegistration = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
    this.bvbuFeedback = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
    this.bbuHelpHelpUsersManual = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHelpHelpIatMlResources = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHelpHelpReleaseHistory = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHelpHelpAbout = new DevExpress.XtraBars.BarButtonItem();
    this.bbuInsertElementsNewTheme = new DevExpress.XtraBars.BarButtonItem();
    this.bbuInsertElementsNewPosition = new DevExpress.XtraBars.BarButtonItem();
    this.bbuInsertElementsNewAgent = new DevExpress.XtraBars.BarButtonItem();
    this.bbuViewShowReload = new DevExpress.XtraBars.BarButtonItem();
    this.bbuViewShowCollapseAll = new DevExpress.XtraBars.BarButtonItem();
    this.bbuViewShowExpandAll = new DevExpress.XtraBars.BarButtonItem();
    this.bbuViewShowViewBy = new DevExpress.XtraBars.BarButtonItem();
    this.pmuViewShowViewBy = new DevExpress.XtraBars.PopupMenu(this.components);
    this.bchkViewShowIdentifiers = new DevExpress.XtraBars.BarCheckItem();
    this.bchkViewHighlightsToggle = new DevExpress.XtraBars.BarCheckItem();
    this.bbuViewHighlightsManage = new DevExpress.XtraBars.BarButtonItem();
    this.bchkViewPanelsBookmarks = new DevExpress.XtraBars.BarCheckItem();
    this.bchkViewPanelsComments = new DevExpress.XtraBars.BarCheckItem();
    this.bbuViewWindowsCloseAllPages = new DevExpress.XtraBars.BarButtonItem();
    this.bchkViewWindowsSplitNone = new DevExpress.XtraBars.BarCheckItem();
    this.bchkViewWindowsSplitHorizontal = new DevExpress.XtraBars.BarCheckItem();
    this.bchkViewWindowsSplitVertical = new DevExpress.XtraBars.BarCheckItem();
    this.bbuViewWindowsList = new DevExpress.XtraBars.BarButtonItem();
    this.pmuViewWindowsList = new DevExpress.XtraBars.PopupMenu(this.components);
    this.bbuHomeContextSave = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHomeContextReturnToOwner = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHomeElementProperties = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHomeElementDelete = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHomeInfoStats = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHomeOperationsMerge = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHomeOperationsExtract = new DevExpress.XtraBars.BarButtonItem();
    this.bbuHomeTeamAnalysts = new DevExpress.XtraBars.BarButtonItem();
    this.bbuInsertElementsNewIssue = new DevExpress.XtraBars.BarButtonItem();
    this.bbuAnalyticsStructureBalance = new DevExpress.XtraBars.BarButtonItem();
    this.ripHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
    this.ripgHomeContext = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripgHomeElement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripgHomeInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripgHomeOperations = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripgHomeTeam = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripView = new DevExpress.XtraBars.Ribbon.RibbonPage();
    this.ripgViewShow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripgViewHighlights = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripgViewPanels = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripgViewWindows = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripInsert = new DevExpress.XtraBars.Ribbon.RibbonPage();
    this.ripgInsertElements = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripAnalytics = new DevExpress.XtraBars.Ribbon.RibbonPage();
    this.ripgAnalyticsStructure = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.ripHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
    this.ripgHelpHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
    this.backstageViewManager1 = new DevExpress.XtraBars.Ribbon.BackstageViewManager();
    this.cxmuIssue = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.cxmiIssueBookmark = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiIssueComment = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
    this.cxmiIssueProperties = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiIssueDelete = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmuTheme = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.cxmiThemeAddNewSubTheme = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiThemeAddNewPosition = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiThemeAddNewAgent = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
    this.cxmiThemeBookmark = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiThemeComment = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
    this.cxmiThemeProperties = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiThemeDelete = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmuPosition = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.cxmiPositionBookmark = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiPositionComment = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
    this.cxmiPositionProperties = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiPositionDelete = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmuAgent = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.cxmiAgentAddNewSubAgent = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
    this.cxmiAgentBookmark = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiAgentComment = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
    this.cxmiAgentProperties = new System.Windows.Forms.ToolStripMenuItem();
    this.cxmiAgentDelete = new System.Windows.Forms.ToolStripMenuItem();
    ((System.ComponentModel.ISupportInitialize)(this.dockmanMain)).BeginInit();
    this.dopaLeft.SuspendLayout();
    this.dopaElements.SuspendLayout();
    this.dopacElements.SuspendLayout();
    this.paElements.SuspendLayout();
    this.dopaBookmarks.SuspendLayout();
    this.dopacBookmarks.SuspendLayout();
    this.dopaComments.SuspendLayout();
    this.dopacComments.SuspendLayout();
    this.dopaPages.SuspendLayout();
    this.dopacPages.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ribMain)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).BeginInit();
    this.bvcMain.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowViewBy)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.pmuViewWindowsList)).BeginInit();
    this.cxmuIssue.SuspendLayout();
    this.cxmuTheme.SuspendLayout();
    this.cxmuPosition.SuspendLayout();
    this.cxmuAgent.SuspendLayout();
    this.SuspendLayout();
    // 
    // dockmanMain
    // 
    this.dockmanMain.Form = this;
    this.dockmanMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
        this.dopaLeft,
        this.dopaPages});
    this.dockmanMain.TopZIndexControls.AddRange(new string[] {
        "DevExpress.XtraBars.BarDockControl",
        "DevExpress.XtraBars.StandaloneBarDockControl",
        "System.Windows.Forms.MenuStrip",
        "System.Windows.Forms.StatusStrip",
        "System.Windows.Forms.StatusBar",
        "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
        "DevExpress.XtraBars.Ribbon.RibbonControl",
        "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
        "DevExpress.XtraBars.Navigation.TileNavPane",
        "DevExpress.XtraBars.TabFormControl",
        "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
        "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
    // 
    // dopaLeft
    // 
    this.dopaLeft.ActiveChild = this.dopaElements;
    this.dopaLeft.Controls.Add(this.dopaElements);
    this.dopaLeft.Controls.Add(this.dopaBookmarks);
    this.dopaLeft.Controls.Add(this.dopaComments);
    this.dopaLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
    this.dopaLeft.ID = new System.Guid("3e20197e-f0aa-4f84-928e-4c784313a754");
    this.dopaLeft.Location = new System.Drawing.Point(0, 150);
    this.dopaLeft.Name = "dopaLeft";
    this.dopaLeft.OriginalSize = new System.Drawing.Size(379, 200);
    this.dopaLeft.Size = new System.Drawing.Size(379, 584);
    this.dopaLeft.Tabbed = true;
    // 
    // dopaElements
    // 
    this.dopaElements.Controls.Add(this.dopacElements);
    this.dopaElements.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
    this.dopaElements.ID = new System.Guid("d6b214f1-96d5-45bf-9cb5-3bf3ef188834");
    this.dopaElements.Location = new System.Drawing.Point(3, 26);
    this.dopaElements.Name = "dopaElements";
    this.dopaElements.Options.AllowDockAsTabbedDocument = false;
    this.dopaElements.Options.ShowCloseButton = false;
    this.dopaElements.Options.ShowMaximizeButton = false;
    this.dopaElements.Options.ShowMinimizeButton = false;
    this.dopaElements.OriginalSize = new System.Drawing.Size(372, 505);
    this.dopaElements.Size = new System.Drawing.Size(372, 529);
    this.dopaElements.Text = "Elements";
    this.dopaElements.Enter += new System.EventHandler(this.dopaElements_Enter);
    // 
    // dopacElements
    // 
    this.dopacElements.Controls.Add(this.paElements);
    this.dopacElements.Location = new System.Drawing.Point(0, 0);
    this.dopacElements.Name = "dopacElements";
    this.dopacElements.Size = new System.Drawing.Size(372, 529);
    this.dopacElements.TabIndex = 0;
    // 
    // paElements
    // 
    this.paElements.Controls.Add(this.tvElements);
    this.paElements.Controls.Add(this.txQuickFind);
    this.paElements.Dock = System.Windows.Forms.DockStyle.Fill;
    this.paElements.Location = new System.Drawing.Point(0, 0);
    this.paElements.Name = "paElements";
    this.paElements.Size = new System.Drawing.Size(372, 529);
    this.paElements.TabIndex = 0;
    // 
    // tvElements
    // 
    this.tvElements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.tvElements.CollapseOrExpandOnDoubleClickMode = Eldevia.Basics.WinForms.Controls.CollapseOrExpandOnDoubleClickMode.All;
    this.tvElements.HideSelection = false;
    this.tvElements.HorizontalScroll = false;
    this.tvElements.ImageIndex = 0;
    this.tvElements.ImageList = this.imglsMain;
    this.tvElements.Location = new System.Drawing.Point(0, 32);
    this.tvElements.Name = "tvElements";
    this.tvElements.SelectedImageIndex = 0;
    this.tvElements.Size = new System.Drawing.Size(372, 497);
    this.tvElements.TabIndex = 1;
    this.tvElements.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvElements_AfterSelect);
    this.tvElements.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvElements_NodeMouseClick);
    this.tvElements.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvElements_NodeMouseDoubleClick);
    // 
    // txQuickFind
    // 
    this.txQuickFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.txQuickFind.Location = new System.Drawing.Point(0, 3);
    this.txQuickFind.Name = "txQuickFind";
    this.txQuickFind.SearchWhileTyping = true;
    this.txQuickFind.Size = new System.Drawing.Size(372, 23);
    this.txQuickFind.TabIndex = 0;
    this.txQuickFind.TextEmpty += new System.EventHandler(this.txQuickFind_TextEmpty);
    this.txQuickFind.SearchRequested += new Eldevia.Basics.WinForms.Controls.SearchResultEventHandler(this.txQuickFind_SearchRequested);
    // 
    // dopaBookmarks
    // 
    this.dopaBookmarks.Controls.Add(this.dopacBookmarks);
    this.dopaBookmarks.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
    this.dopaBookmarks.ID = new System.Guid("1dca2ea0-de2b-46c1-9e5d-f28f642f1a65");
    this.dopaBookmarks.Location = new System.Drawing.Point(3, 26);
    this.dopaBookmarks.Name = "dopaBookmarks";
    this.dopaBookmarks.Options.AllowDockAsTabbedDocument = false;
    this.dopaBookmarks.Options.ShowMaximizeButton = false;
    this.dopaBookmarks.Options.ShowMinimizeButton = false;
    this.dopaBookmarks.OriginalSize = new System.Drawing.Size(372, 505);
    this.dopaBookmarks.Size = new System.Drawing.Size(372, 529);
    this.dopaBookmarks.Text = "Bookmarks";
    this.dopaBookmarks.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaBookmarks_ClosedPanel);
    // 
    // dopacBookmarks
    // 
    this.dopacBookmarks.Controls.Add(this.bmkedMain);
    this.dopacBookmarks.Location = new System.Drawing.Point(0, 0);
    this.dopacBookmarks.Name = "dopacBookmarks";
    this.dopacBookmarks.Size = new System.Drawing.Size(372, 529);
    this.dopacBookmarks.TabIndex = 0;
    // 
    // bmkedMain
    // 
    this.bmkedMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.bmkedMain.ImageList = this.imglsMain;
    this.bmkedMain.Location = new System.Drawing.Point(0, 0);
    this.bmkedMain.Name = "bmkedMain";
    this.bmkedMain.Size = new System.Drawing.Size(372, 529);
    this.bmkedMain.TabIndex = 0;
    // 
    // dopaComments
    // 
    this.dopaComments.Controls.Add(this.dopacComments);
    this.dopaComments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
    this.dopaComments.ID = new System.Guid("6e133d70-4fc0-4a8a-8bb8-2b45370aad4a");
    this.dopaComments.Location = new System.Drawing.Point(3, 26);
    this.dopaComments.Name = "dopaComments";
    this.dopaComments.Options.AllowDockAsTabbedDocument = false;
    this.dopaComments.Options.ShowMaximizeButton = false;
    this.dopaComments.Options.ShowMinimizeButton = false;
    this.dopaComments.OriginalSize = new System.Drawing.Size(372, 505);
    this.dopaComments.Size = new System.Drawing.Size(372, 529);
    this.dopaComments.Text = "Comments";
    this.dopaComments.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaComments_ClosedPanel);
    // 
    // dopacComments
    // 
    this.dopacComments.Controls.Add(this.comedMain);
    this.dopacComments.Location = new System.Drawing.Point(0, 0);
    this.dopacComments.Name = "dopacComments";
    this.dopacComments.Size = new System.Drawing.Size(372, 529);
    this.dopacComments.TabIndex = 0;
    // 
    // comedMain
    // 
    this.comedMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.comedMain.ImageList = this.imglsMain;
    this.comedMain.Location = new System.Drawing.Point(0, 0);
    this.comedMain.Name = "comedMain";
    this.comedMain.Size = new System.Drawing.Size(372, 529);
    this.comedMain.TabIndex = 0;
    // 
    // dopaPages
    // 
    this.dopaPages.Controls.Add(this.dopacPages);
    this.dopaPages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
    this.dopaPages.ID = new System.Guid("0d424b48-e0b0-4195-baaf-4391fcd132de");
    this.dopaPages.Location = new System.Drawing.Point(379, 150);
    this.dopaPages.Name = "dopaPages";
    this.dopaPages.Options.AllowDockAsTabbedDocument = false;
    this.dopaPages.Options.AllowDockBottom = false;
    this.dopaPages.Options.AllowDockLeft = false;
    this.dopaPages.Options.AllowDockRight = false;
    this.dopaPages.Options.AllowDockTop = false;
    this.dopaPages.Options.AllowFloating = false;
    this.dopaPages.Options.FloatOnDblClick = false;
    this.dopaPages.Options.ShowAutoHideButton = false;
    this.dopaPages.Options.ShowCloseButton = false;
    this.dopaPages.Options.ShowMaximizeButton = false;
    this.dopaPages.Options.ShowMinimizeButton = false;
    this.dopaPages.OriginalSize = new System.Drawing.Size(555, 200);
    this.dopaPages.Size = new System.Drawing.Size(629, 584);
    this.dopaPages.Text = "Pages";
    this.dopaPages.Enter += new System.EventHandler(this.dopaPages_Enter);
    // 
    // dopacPages
    // 
    this.dopacPages.Controls.Add(this.tabMain);
    this.dopacPages.Location = new System.Drawing.Point(3, 26);
    this.dopacPages.Name = "dopacPages";
    this.dopacPages.Size = new System.Drawing.Size(623, 555);
    this.dopacPages.TabIndex = 0;
    // 
    // tabMain
    // 
    this.tabMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
    this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabMain.Location = new System.Drawing.Point(0, 0);
    this.tabMain.Name = "tabMain";
    this.tabMain.Size = new System.Drawing.Size(623, 555);
    this.tabMain.TabIndex = 0;
    this.tabMain.PageCloseRequested += new Eldevia.Basics.WinForms.Controls.CancelTabPageEventHandler(this.tabMain_PageCloseRequested);
    this.tabMain.ActivePageChanged += new Eldevia.Basics.WinForms.Controls.TabPageEventHandler(this.tabMain_ActivePageChanged);
    // 
    // bsiMessage
    // 
    this.bsiMessage.Caption = "(bsiMessage)";
    this.bsiMessage.Id = 435;
    this.bsiMessage.Name = "bsiMessage";
    // 
    // bsiUserName
    // 
    this.bsiUserName.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
    this.bsiUserName.Caption = "(bsiUserName)";
    this.bsiUserName.Id = 438;
    this.bsiUserName.Name = "bsiUserName";
    // 
    // bsiIsDirty
    // 
    this.bsiIsDirty.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
    this.bsiIsDirty.Caption = "(bsiIsDirty)";
    this.bsiIsDirty.Id = 440;
    this.bsiIsDirty.Name = "bsiIsDirty";
    // 
    // rsbMain
    // 
    this.rsbMain.ItemLinks.Add(this.bsiMessage);
    this.rsbMain.ItemLinks.Add(this.beiProgress);
    this.rsbMain.ItemLinks.Add(this.bsiIsReadOnly);
    this.rsbMain.ItemLinks.Add(this.bsiUserName);
    this.rsbMain.ItemLinks.Add(this.bsiIsDirty);
    this.rsbMain.Location = new System.Drawing.Point(0, 734);
    this.rsbMain.Name = "rsbMain";
    this.rsbMain.Ribbon = this.ribMain;
    this.rsbMain.Size = new System.Drawing.Size(1008, 27);
    // 
    // beiProgress
    // 
    this.beiProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
    this.beiProgress.Edit = this.repibeiProgress;
    this.beiProgress.EditWidth = 120;
    this.beiProgress.Id = 435;
    this.beiProgress.Name = "beiProgress";
    // 
    // repibeiProgress
    // 
    this.repibeiProgress.Name = "repibeiProgress";
    // 
    // bsiIsReadOnly
    // 
    this.bsiIsReadOnly.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
    this.bsiIsReadOnly.Caption = "(bsiIsReadOnly)";
    this.bsiIsReadOnly.Id = 32;
    this.bsiIsReadOnly.Name = "bsiIsReadOnly";
    // 
    // ribMain
    // 
    this.ribMain.ApplicationButtonDropDownControl = this.bvcMain;
    this.ribMain.ExpandCollapseItem.Id = 0;
    this.ribMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.ribMain.ExpandCollapseItem,
        this.bsiMessage,
        this.beiProgress,
        this.bsiUserName,
        this.bsiIsDirty,
        this.bbuHelpHelpUsersManual,
        this.bbuHelpHelpIatMlResources,
        this.bbuHelpHelpReleaseHistory,
        this.bbuHelpHelpAbout,
        this.bbuInsertElementsNewTheme,
        this.bbuInsertElementsNewPosition,
        this.bbuInsertElementsNewAgent,
        this.bbuViewShowReload,
        this.bbuViewShowCollapseAll,
        this.bbuViewShowExpandAll,
        this.bbuViewShowViewBy,
        this.bchkViewShowIdentifiers,
        this.bchkViewHighlightsToggle,
        this.bbuViewHighlightsManage,
        this.bchkViewPanelsBookmarks,
        this.bchkViewPanelsComments,
        this.bbuViewWindowsCloseAllPages,
        this.bchkViewWindowsSplitNone,
        this.bchkViewWindowsSplitHorizontal,
        this.bchkViewWindowsSplitVertical,
        this.bbuViewWindowsList,
        this.bbuHomeContextSave,
        this.bbuHomeContextReturnToOwner,
        this.bbuHomeElementProperties,
        this.bbuHomeElementDelete,
        this.bbuHomeInfoStats,
        this.bbuHomeOperationsMerge,
        this.bbuHomeOperationsExtract,
        this.bbuHomeTeamAnalysts,
        this.bbuInsertElementsNewIssue,
        this.bsiIsReadOnly,
        this.bbuAnalyticsStructureBalance});
    this.ribMain.Location = new System.Drawing.Point(0, 0);
    this.ribMain.MaxItemId = 34;
    this.ribMain.Name = "ribMain";
    this.ribMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
        this.ripHome,
        this.ripView,
        this.ripInsert,
        this.ripAnalytics,
        this.ripHelp});
    this.ribMain.Size = new System.Drawing.Size(1008, 150);
    this.ribMain.StatusBar = this.rsbMain;
    // 
    // bvcMain
    // 
    this.bvcMain.Controls.Add(this.bvccProperties);
    this.bvcMain.Controls.Add(this.bvccNew);
    this.bvcMain.Controls.Add(this.bvccOpen);
    this.bvcMain.Controls.Add(this.bvccImport);
    this.bvcMain.Controls.Add(this.bvccExport);
    this.bvcMain.Items.Add(this.bvtProperties);
    this.bvcMain.Items.Add(this.backstageViewItemSeparator1);
    this.bvcMain.Items.Add(this.bvtNew);
    this.bvcMain.Items.Add(this.bvtOpen);
    this.bvcMain.Items.Add(this.bvbuSave);
    this.bvcMain.Items.Add(this.bvbuSaveAll);
    this.bvcMain.Items.Add(this.bvbuSaveAs);
    this.bvcMain.Items.Add(this.backstageViewItemSeparator2);
    this.bvcMain.Items.Add(this.bvtImport);
    this.bvcMain.Items.Add(this.bvtExport);
    this.bvcMain.Items.Add(this.backstageViewItemSeparator3);
    this.bvcMain.Items.Add(this.bvbuClose);
    this.bvcMain.Items.Add(this.backstageViewItemSeparator4);
    this.bvcMain.Items.Add(this.bvbuSettings);
    this.bvcMain.Items.Add(this.bvbuRegistration);
    this.bvcMain.Items.Add(this.bvbuFeedback);
    this.bvcMain.Location = new System.Drawing.Point(12, 156);
    this.bvcMain.Name = "bvcMain";
    this.bvcMain.OwnerControl = this.ribMain;
    this.bvcMain.SelectedTab = this.bvtProperties;
    this.bvcMain.SelectedTabIndex = 0;
    this.bvcMain.Size = new System.Drawing.Size(543, 572);
    this.bvcMain.TabIndex = 4;
    this.bvcMain.VisibleInDesignTime = true;
    // 
    // bvccProperties
    // 
    this.bvccProperties.Location = new System.Drawing.Point(140, 63);
    this.bvccProperties.Name = "bvccProperties";
    this.bvccProperties.Size = new System.Drawing.Size(402, 508);
    this.bvccProperties.TabIndex = 1;
    // 
    // bvccNew
    // 
    this.bvccNew.Location = new System.Drawing.Point(140, 63);
    this.bvccNew.Name = "bvccNew";
    this.bvccNew.Size = new System.Drawing.Size(402, 508);
    this.bvccNew.TabIndex = 2;
    // 
    // bvccOpen
    // 
    this.bvccOpen.Location = new System.Drawing.Point(140, 63);
    this.bvccOpen.Name = "bvccOpen";
    this.bvccOpen.Size = new System.Drawing.Size(402, 508);
    this.bvccOpen.TabIndex = 3;
    // 
    // bvccImport
    // 
    this.bvccImport.Location = new System.Drawing.Point(140, 63);
    this.bvccImport.Name = "bvccImport";
    this.bvccImport.Size = new System.Drawing.Size(402, 508);
    this.bvccImport.TabIndex = 4;
    // 
    // bvccExport
    // 
    this.bvccExport.Location = new System.Drawing.Point(140, 63);
    this.bvccExport.Name = "bvccExport";
    this.bvccExport.Size = new System.Drawing.Size(402, 508);
    this.bvccExport.TabIndex = 5;
    // 
    // bvtProperties
    // 
    this.bvtProperties.Caption = "Properties";
    this.bvtProperties.ContentControl = this.bvccProperties;
    this.bvtProperties.Name = "bvtProperties";
    this.bvtProperties.Selected = true;
    this.bvtProperties.Tag = "Properties";
    // 
    // backstageViewItemSeparator1
    // 
    this.backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";
    // 
    // bvtNew
    // 
    this.bvtNew.Caption = "New";
    this.bvtNew.ContentControl = this.bvccNew;
    this.bvtNew.Name = "bvtNew";
    this.bvtNew.Tag = "New";
    // 
    // bvtOpen
    // 
    this.bvtOpen.Caption = "Open";
    this.bvtOpen.ContentControl = this.bvccOpen;
    this.bvtOpen.Name = "bvtOpen";
    this.bvtOpen.Tag = "Open";
    // 
    // bvbuSave
    // 
    this.bvbuSave.Caption = "Save";
    this.bvbuSave.Name = "bvbuSave";
    this.bvbuSave.Tag = "Save";
    // 
    // bvbuSaveAll
    // 
    this.bvbuSaveAll.Caption = "Save All";
    this.bvbuSaveAll.Name = "bvbuSaveAll";
    this.bvbuSaveAll.Tag = "SaveAll";
    // 
    // bvbuSaveAs
    // 
    this.bvbuSaveAs.Caption = "Save As";
    this.bvbuSaveAs.Name = "bvbuSaveAs";
    this.bvbuSaveAs.Tag = "SaveAs";
    // 
    // backstageViewItemSeparator2
    // 
    this.backstageViewItemSeparator2.Name = "backstageViewItemSeparator2";
    // 
    // bvtImport
    // 
    this.bvtImport.Caption = "Import";
    this.bvtImport.ContentControl = this.bvccImport;
    this.bvtImport.Name = "bvtImport";
    this.bvtImport.Tag = "Import";
    // 
    // bvtExport
    // 
    this.bvtExport.Caption = "Export";
    this.bvtExport.ContentControl = this.bvccExport;
    this.bvtExport.Name = "bvtExport";
    this.bvtExport.Tag = "Export";
    // 
    // backstageViewItemSeparator3
    // 
    this.backstageViewItemSeparator3.Name = "backstageViewItemSeparator3";
    // 
    // bvbuClose
    // 
    this.bvbuClose.Caption = "Close";
    this.bvbuClose.Name = "bvbuClose";
    this.bvbuClose.Tag = "Close";
    // 
    // backstageViewItemSeparator4
    // 
    this.backstageViewItemSeparator4.Name = "backstageViewItemSeparator4";
    // 
    // bvbuSettings
    // 
    this.bvbuSettings.Caption = "Settings";
    this.bvbuSettings.Name = "bvbuSettings";
    this.bvbuSettings.Tag = "Settings";
    // 
    // bvbuRegistration
    // 
    this.bvbuRegistration.Caption = "Registration";
    this.bvbuRegistration.Name = "bvbuRegistration";
    this.bvbuRegistration.Tag = "Registration";
    // 
    // bvbuFeedback
    // 
    this.bvbuFeedback.Caption = "Feedback";
    this.bvbuFeedback.Name = "bvbuFeedback";
    this.bvbuFeedback.Tag = "Feedback";
    // 
    // bbuHelpHelpUsersManual
    // 
    this.bbuHelpHelpUsersManual.Caption = "LogosLink User\'s Manual";
    this.bbuHelpHelpUsersManual.Id = 1;
    this.bbuHelpHelpUsersManual.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.Image")));
    this.bbuHelpHelpUsersManual.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.LargeImage")));
    this.bbuHelpHelpUsersManual.Name = "bbuHelpHelpUsersManual";
    this.bbuHelpHelpUsersManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpUsersManual_ItemClick);
    // 
    // bbuHelpHelpIatMlResources
    // 
    this.bbuHelpHelpIatMlResources.Caption = "IAT/ML Resources";
    this.bbuHelpHelpIatMlResources.Id = 2;
    this.bbuHelpHelpIatMlResources.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.Image")));
    this.bbuHelpHelpIatMlResources.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.LargeImage")));
    this.bbuHelpHelpIatMlResources.Name = "bbuHelpHelpIatMlResources";
    this.bbuHelpHelpIatMlResources.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpIatMlResources_ItemClick);
    // 
    // bbuHelpHelpReleaseHistory
    // 
    this.bbuHelpHelpReleaseHistory.Caption = "What\'s New";
    this.bbuHelpHelpReleaseHistory.Id = 3;
    this.bbuHelpHelpReleaseHistory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.Image")));
    this.bbuHelpHelpReleaseHistory.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.LargeImage")));
    this.bbuHelpHelpReleaseHistory.Name = "bbuHelpHelpReleaseHistory";
    this.bbuHelpHelpReleaseHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpReleaseHistory_ItemClick);
    // 
    // bbuHelpHelpAbout
    // 
    this.bbuHelpHelpAbout.Caption = "About";
    this.bbuHelpHelpAbout.Id = 4;
    this.bbuHelpHelpAbout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpAbout.ImageOptions.Image")));
    this.bbuHelpHelpAbout.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpAbout.ImageOptions.LargeImage")));
    this.bbuHelpHelpAbout.Name = "bbuHelpHelpAbout";
    this.bbuHelpHelpAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpAbout_ItemClick);
    // 
    // bbuInsertElementsNewTheme
    // 
    this.bbuInsertElementsNewTheme.Caption = "New Theme";
    this.bbuInsertElementsNewTheme.Id = 5;
    this.bbuInsertElementsNewTheme.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Theme_New32;
    this.bbuInsertElementsNewTheme.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Theme_New32;
    this.bbuInsertElementsNewTheme.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                | System.Windows.Forms.Keys.T))));
    this.bbuInsertElementsNewTheme.Name = "bbuInsertElementsNewTheme";
    this.bbuInsertElementsNewTheme.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertElementsNewTheme_ItemClick);
    // 
    // bbuInsertElementsNewPosition
    // 
    this.bbuInsertElementsNewPosition.Caption = "New Position";
    this.bbuInsertElementsNewPosition.Id = 6;
    this.bbuInsertElementsNewPosition.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Position_New32;
    this.bbuInsertElementsNewPosition.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Position_New32;
    this.bbuInsertElementsNewPosition.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                | System.Windows.Forms.Keys.P))));
    this.bbuInsertElementsNewPosition.Name = "bbuInsertElementsNewPosition";
    this.bbuInsertElementsNewPosition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertElementsNewPosition_ItemClick);
    // 
    // bbuInsertElementsNewAgent
    // 
    this.bbuInsertElementsNewAgent.Caption = "New Agent";
    this.bbuInsertElementsNewAgent.Id = 7;
    this.bbuInsertElementsNewAgent.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agent_New32;
    this.bbuInsertElementsNewAgent.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agent_New32;
    this.bbuInsertElementsNewAgent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                | System.Windows.Forms.Keys.A))));
    this.bbuInsertElementsNewAgent.Name = "bbuInsertElementsNewAgent";
    this.bbuInsertElementsNewAgent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertElementsNewAgent_ItemClick);
    // 
    // bbuViewShowReload
    // 
    this.bbuViewShowReload.Caption = "Reload";
    this.bbuViewShowReload.Id = 8;
    this.bbuViewShowReload.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowReload.ImageOptions.Image")));
    this.bbuViewShowReload.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowReload.ImageOptions.LargeImage")));
    this.bbuViewShowReload.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
    this.bbuViewShowReload.Name = "bbuViewShowReload";
    this.bbuViewShowReload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewShowReload_ItemClick);
    // 
    // bbuViewShowCollapseAll
    // 
    this.bbuViewShowCollapseAll.Caption = "Collapse All";
    this.bbuViewShowCollapseAll.Id = 9;
    this.bbuViewShowCollapseAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowCollapseAll.ImageOptions.Image")));
    this.bbuViewShowCollapseAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowCollapseAll.ImageOptions.LargeImage")));
    this.bbuViewShowCollapseAll.Name = "bbuViewShowCollapseAll";
    this.bbuViewShowCollapseAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
    this.bbuViewShowCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewShowCollapseAll_ItemClick);
    // 
    // bbuViewShowExpandAll
    // 
    this.bbuViewShowExpandAll.Caption = "Expand All";
    this.bbuViewShowExpandAll.Id = 10;
    this.bbuViewShowExpandAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowExpandAll.ImageOptions.Image")));
    this.bbuViewShowExpandAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowExpandAll.ImageOptions.LargeImage")));
    this.bbuViewShowExpandAll.Name = "bbuViewShowExpandAll";
    this.bbuViewShowExpandAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
    this.bbuViewShowExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewShowExpandAll_ItemClick);
    // 
    // bbuViewShowViewBy
    // 
    this.bbuViewShowViewBy.ActAsDropDown = true;
    this.bbuViewShowViewBy.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
    this.bbuViewShowViewBy.Caption = "View By";
    this.bbuViewShowViewBy.DropDownControl = this.pmuViewShowViewBy;
    this.bbuViewShowViewBy.Id = 11;
    this.bbuViewShowViewBy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowViewBy.ImageOptions.Image")));
    this.bbuViewShowViewBy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowViewBy.ImageOptions.LargeImage")));
    this.bbuViewShowViewBy.Name = "bbuViewShowViewBy";
    // 
    // pmuViewShowViewBy
    // 
    this.pmuViewShowViewBy.Name = "pmuViewShowViewBy";
    this.pmuViewShowViewBy.Ribbon = this.ribMain;
    // 
    // bchkViewShowIdentifiers
    // 
    this.bchkViewShowIdentifiers.Caption = "Identifiers";
    this.bchkViewShowIdentifiers.Id = 12;
    this.bchkViewShowIdentifiers.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowIdentifiers;
    this.bchkViewShowIdentifiers.Name = "bchkViewShowIdentifiers";
    // 
    // bchkViewHighlightsToggle
    // 
    this.bchkViewHighlightsToggle.Caption = "Toggle";
    this.bchkViewHighlightsToggle.Id = 13;
    this.bchkViewHighlightsToggle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bchkViewHighlightsToggle.ImageOptions.Image")));
    this.bchkViewHighlightsToggle.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bchkViewHighlightsToggle.ImageOptions.LargeImage")));
    this.bchkViewHighlightsToggle.Name = "bchkViewHighlightsToggle";
    this.bchkViewHighlightsToggle.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bchkViewHighlightsToggle_CheckedChanged);
    // 
    // bbuViewHighlightsManage
    // 
    this.bbuViewHighlightsManage.Caption = "Manage";
    this.bbuViewHighlightsManage.Id = 14;
    this.bbuViewHighlightsManage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewHighlightsManage.ImageOptions.Image")));
    this.bbuViewHighlightsManage.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewHighlightsManage.ImageOptions.LargeImage")));
    this.bbuViewHighlightsManage.Name = "bbuViewHighlightsManage";
    this.bbuViewHighlightsManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewHighlightsManage_ItemClick);
    // 
    // bchkViewPanelsBookmarks
    // 
    this.bchkViewPanelsBookmarks.Caption = "Bookmarks";
    this.bchkViewPanelsBookmarks.Id = 15;
    this.bchkViewPanelsBookmarks.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowBookmarks;
    this.bchkViewPanelsBookmarks.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                | System.Windows.Forms.Keys.B))));
    this.bchkViewPanelsBookmarks.Name = "bchkViewPanelsBookmarks";
    // 
    // bchkViewPanelsComments
    // 
    this.bchkViewPanelsComments.Caption = "Comments";
    this.bchkViewPanelsComments.Id = 16;
    this.bchkViewPanelsComments.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowComments;
    this.bchkViewPanelsComments.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                | System.Windows.Forms.Keys.C))));
    this.bchkViewPanelsComments.Name = "bchkViewPanelsComments";
    // 
    // bbuViewWindowsCloseAllPages
    // 
    this.bbuViewWindowsCloseAllPages.Caption = "Close All Pages";
    this.bbuViewWindowsCloseAllPages.Id = 17;
    this.bbuViewWindowsCloseAllPages.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.CloseAllPages32;
    this.bbuViewWindowsCloseAllPages.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.CloseAllPages32;
    this.bbuViewWindowsCloseAllPages.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                | System.Windows.Forms.Keys.W))));
    this.bbuViewWindowsCloseAllPages.Name = "bbuViewWindowsCloseAllPages";
    // 
    // bchkViewWindowsSplitNone
    // 
    this.bchkViewWindowsSplitNone.Caption = "No Split";
    this.bchkViewWindowsSplitNone.Id = 18;
    this.bchkViewWindowsSplitNone.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitNone;
    this.bchkViewWindowsSplitNone.Name = "bchkViewWindowsSplitNone";
    // 
    // bchkViewWindowsSplitHorizontal
    // 
    this.bchkViewWindowsSplitHorizontal.Caption = "Split Horizontally";
    this.bchkViewWindowsSplitHorizontal.Id = 19;
    this.bchkViewWindowsSplitHorizontal.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitHorizontal;
    this.bchkViewWindowsSplitHorizontal.Name = "bchkViewWindowsSplitHorizontal";
    // 
    // bchkViewWindowsSplitVertical
    // 
    this.bchkViewWindowsSplitVertical.Caption = "Split Vertically";
    this.bchkViewWindowsSplitVertical.Id = 20;
    this.bchkViewWindowsSplitVertical.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitVertical;
    this.bchkViewWindowsSplitVertical.Name = "bchkViewWindowsSplitVertical";
    // 
    // bbuViewWindowsList
    // 
    this.bbuViewWindowsList.ActAsDropDown = true;
    this.bbuViewWindowsList.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
    this.bbuViewWindowsList.Caption = "Window List";
    this.bbuViewWindowsList.DropDownControl = this.pmuViewWindowsList;
    this.bbuViewWindowsList.Id = 21;
    this.bbuViewWindowsList.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.WindowList32;
    this.bbuViewWindowsList.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.WindowList32;
    this.bbuViewWindowsList.Name = "bbuViewWindowsList";
    // 
    // pmuViewWindowsList
    // 
    this.pmuViewWindowsList.Name = "pmuViewWindowsList";
    this.pmuViewWindowsList.Ribbon = this.ribMain;
    this.pmuViewWindowsList.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmuViewWindowsList_BeforePopup);
    // 
    // bbuHomeContextSave
    // 
    this.bbuHomeContextSave.Caption = "Save";
    this.bbuHomeContextSave.Id = 22;
    this.bbuHomeContextSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeContextSave.ImageOptions.Image")));
    this.bbuHomeContextSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeContextSave.ImageOptions.LargeImage")));
    this.bbuHomeContextSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S))));
    this.bbuHomeContextSave.Name = "bbuHomeContextSave";
    this.bbuHomeContextSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeContextSave_ItemClick);
    // 
    // bbuHomeContextReturnToOwner
    // 
    this.bbuHomeContextReturnToOwner.Caption = "Return to Owner";
    this.bbuHomeContextReturnToOwner.Id = 23;
    this.bbuHomeContextReturnToOwner.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeContextReturnToOwner.ImageOptions.Image")));
    this.bbuHomeContextReturnToOwner.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeContextReturnToOwner.ImageOptions.LargeImage")));
    this.bbuHomeContextReturnToOwner.Name = "bbuHomeContextReturnToOwner";
    this.bbuHomeContextReturnToOwner.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeContextReturnToOwner_ItemClick);
    // 
    // bbuHomeElementProperties
    // 
    this.bbuHomeElementProperties.Caption = "Properties";
    this.bbuHomeElementProperties.Id = 24;
    this.bbuHomeElementProperties.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementProperties.ImageOptions.Image")));
    this.bbuHomeElementProperties.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementProperties.ImageOptions.LargeImage")));
    this.bbuHomeElementProperties.Name = "bbuHomeElementProperties";
    this.bbuHomeElementProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeElementProperties_ItemClick);
    // 
    // bbuHomeElementDelete
    // 
    this.bbuHomeElementDelete.Caption = "Delete";
    this.bbuHomeElementDelete.Id = 25;
    this.bbuHomeElementDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementDelete.ImageOptions.Image")));
    this.bbuHomeElementDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementDelete.ImageOptions.LargeImage")));
    this.bbuHomeElementDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete))));
    this.bbuHomeElementDelete.Name = "bbuHomeElementDelete";
    this.bbuHomeElementDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeElementDelete_ItemClick);
    // 
    // bbuHomeInfoStats
    // 
    this.bbuHomeInfoStats.Caption = "Statistics";
    this.bbuHomeInfoStats.Id = 26;
    this.bbuHomeInfoStats.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeInfoStats.ImageOptions.Image")));
    this.bbuHomeInfoStats.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeInfoStats.ImageOptions.LargeImage")));
    this.bbuHomeInfoStats.Name = "bbuHomeInfoStats";
    this.bbuHomeInfoStats.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeInfoStats_ItemClick);
    // 
    // bbuHomeOperationsMerge
    // 
    this.bbuHomeOperationsMerge.Caption = "Merge";
    this.bbuHomeOperationsMerge.Id = 27;
    this.bbuHomeOperationsMerge.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeOperationsMerge.ImageOptions.Image")));
    this.bbuHomeOperationsMerge.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeOperationsMerge.ImageOptions.LargeImage")));
    this.bbuHomeOperationsMerge.Name = "bbuHomeOperationsMerge";
    this.bbuHomeOperationsMerge.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeOperationsMerge_ItemClick);
    // 
    // bbuHomeOperationsExtract
    // 
    this.bbuHomeOperationsExtract.Caption = "Extract";
    this.bbuHomeOperationsExtract.Id = 28;
    this.bbuHomeOperationsExtract.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeOperationsExtract.ImageOptions.Image")));
    this.bbuHomeOperationsExtract.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeOperationsExtract.ImageOptions.LargeImage")));
    this.bbuHomeOperationsExtract.Name = "bbuHomeOperationsExtract";
    this.bbuHomeOperationsExtract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeOperationsExtract_ItemClick);
    // 
    // bbuHomeTeamAnalysts
    // 
    this.bbuHomeTeamAnalysts.Caption = "Analysts";
    this.bbuHomeTeamAnalysts.Id = 29;
    this.bbuHomeTeamAnalysts.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeTeamAnalysts.ImageOptions.Image")));
    this.bbuHomeTeamAnalysts.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeTeamAnalysts.ImageOptions.LargeImage")));
    this.bbuHomeTeamAnalysts.Name = "bbuHomeTeamAnalysts";
    this.bbuHomeTeamAnalysts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeTeamAnalysts_ItemClick);
    // 
    // bbuInsertElementsNewIssue
    // 
    this.bbuInsertElementsNewIssue.Caption = "New Issue";
    this.bbuInsertElementsNewIssue.Id = 30;
    this.bbuInsertElementsNewIssue.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Issue_New32;
    this.bbuInsertElementsNewIssue.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Issue_New32;
    this.bbuInsertElementsNewIssue.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                | System.Windows.Forms.Keys.I))));
    this.bbuInsertElementsNewIssue.Name = "bbuInsertElementsNewIssue";
    this.bbuInsertElementsNewIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertElementsNewIssue_ItemClick);
    // 
    // bbuAnalyticsStructureBalance
    // 
    this.bbuAnalyticsStructureBalance.Caption = "Balance";
    this.bbuAnalyticsStructureBalance.Id = 33;
    this.bbuAnalyticsStructureBalance.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsBalance;
    this.bbuAnalyticsStructureBalance.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsBalance32;
    this.bbuAnalyticsStructureBalance.Name = "bbuAnalyticsStructureBalance";
    this.bbuAnalyticsStructureBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsStructureBalance_ItemClick);
    // 
    // ripHome
    // 
    this.ripHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        this.ripgHomeContext,
        this.ripgHomeElement,
        this.ripgHomeInfo,
        this.ripgHomeOperations,
        this.ripgHomeTeam});
    this.ripHome.Name = "ripHome";
    this.ripHome.Text = "Home";
    // 
    // ripgHomeContext
    // 
    this.ripgHomeContext.ItemLinks.Add(this.bbuHomeContextReturnToOwner);
    this.ripgHomeContext.ItemLinks.Add(this.bbuHomeContextSave);
    this.ripgHomeContext.ItemLinks.Add(this.bbuViewShowReload);
    this.ripgHomeContext.Name = "ripgHomeContext";
    this.ripgHomeContext.Text = "Context";
    // 
    // ripgHomeElement
    // 
    this.ripgHomeElement.ItemLinks.Add(this.bbuHomeElementProperties);
    this.ripgHomeElement.ItemLinks.Add(this.bbuHomeElementDelete);
    this.ripgHomeElement.Name = "ripgHomeElement";
    this.ripgHomeElement.Text = "Element";
    // 
    // ripgHomeInfo
    // 
    this.ripgHomeInfo.ItemLinks.Add(this.bbuHomeInfoStats);
    this.ripgHomeInfo.Name = "ripgHomeInfo";
    this.ripgHomeInfo.Text = "Info";
    // 
    // ripgHomeOperations
    // 
    this.ripgHomeOperations.ItemLinks.Add(this.bbuHomeOperationsMerge);
    this.ripgHomeOperations.ItemLinks.Add(this.bbuHomeOperationsExtract);
    this.ripgHomeOperations.Name = "ripgHomeOperations";
    this.ripgHomeOperations.Text = "Operations";
    // 
    // ripgHomeTeam
    // 
    this.ripgHomeTeam.ItemLinks.Add(this.bbuHomeTeamAnalysts);
    this.ripgHomeTeam.Name = "ripgHomeTeam";
    this.ripgHomeTeam.Text = "Team";
    // 
    // ripView
    // 
    this.ripView.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        this.ripgViewShow,
        this.ripgViewHighlights,
        this.ripgViewPanels,
        this.ripgViewWindows});
    this.ripView.Name = "ripView";
    this.ripView.Text = "View";
    // 
    // ripgViewShow
    // 
    this.ripgViewShow.ItemLinks.Add(this.bbuViewShowReload);
    this.ripgViewShow.ItemLinks.Add(this.bbuViewShowCollapseAll, true);
    this.ripgViewShow.ItemLinks.Add(this.bbuViewShowExpandAll);
    this.ripgViewShow.ItemLinks.Add(this.bbuViewShowViewBy, true);
    this.ripgViewShow.ItemLinks.Add(this.bchkViewShowIdentifiers, true);
    this.ripgViewShow.Name = "ripgViewShow";
    this.ripgViewShow.Text = "Show";
    // 
    // ripgViewHighlights
    // 
    this.ripgViewHighlights.ItemLinks.Add(this.bchkViewHighlightsToggle);
    this.ripgViewHighlights.ItemLinks.Add(this.bbuViewHighlightsManage);
    this.ripgViewHighlights.Name = "ripgViewHighlights";
    this.ripgViewHighlights.Text = "Highlights";
    // 
    // ripgViewPanels
    // 
    this.ripgViewPanels.ItemLinks.Add(this.bchkViewPanelsBookmarks);
    this.ripgViewPanels.ItemLinks.Add(this.bchkViewPanelsComments);
    this.ripgViewPanels.Name = "ripgViewPanels";
    this.ripgViewPanels.Text = "Panels";
    // 
    // ripgViewWindows
    // 
    this.ripgViewWindows.ItemLinks.Add(this.bbuViewWindowsCloseAllPages);
    this.ripgViewWindows.ItemLinks.Add(this.bchkViewWindowsSplitNone, true);
    this.ripgViewWindows.ItemLinks.Add(this.bchkViewWindowsSplitHorizontal);
    this.ripgViewWindows.ItemLinks.Add(this.bchkViewWindowsSplitVertical);
    this.ripgViewWindows.ItemLinks.Add(this.bbuViewWindowsList, true);
    this.ripgViewWindows.Name = "ripgViewWindows";
    this.ripgViewWindows.Text = "Windows";
    // 
    // ripInsert
    // 
    this.ripInsert.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        this.ripgInsertElements});
    this.ripInsert.Name = "ripInsert";
    this.ripInsert.Text = "Insert";
    // 
    // ripgInsertElements
    // 
    this.ripgInsertElements.ItemLinks.Add(this.bbuInsertElementsNewIssue);
    this.ripgInsertElements.ItemLinks.Add(this.bbuInsertElementsNewTheme, true);
    this.ripgInsertElements.ItemLinks.Add(this.bbuInsertElementsNewPosition);
    this.ripgInsertElements.ItemLinks.Add(this.bbuInsertElementsNewAgent);
    this.ripgInsertElements.Name = "ripgInsertElements";
    this.ripgInsertElements.Text = "Elements";
    // 
    // ripAnalytics
    // 
    this.ripAnalytics.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        this.ripgAnalyticsStructure});
    this.ripAnalytics.Name = "ripAnalytics";
    this.ripAnalytics.Text = "Analytics";
    // 
    // ripgAnalyticsStructure
    // 
    this.ripgAnalyticsStructure.ItemLinks.Add(this.bbuAnalyticsStructureBalance);
    this.ripgAnalyticsStructure.Name = "ripgAnalyticsStructure";
    this.ripgAnalyticsStructure.Text = "Structure";
    // 
    // ripHelp
    // 
    this.ripHelp.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        this.ripgHelpHelp});
    this.ripHelp.Name = "ripHelp";
    this.ripHelp.Text = "Help";
    // 
    // ripgHelpHelp
    // 
    this.ripgHelpHelp.ItemLinks.Add(this.bbuHelpHelpUsersManual);
    this.ripgHelpHelp.ItemLinks.Add(this.bbuHelpHelpIatMlResources);
    this.ripgHelpHelp.ItemLinks.Add(this.bbuHelpHelpReleaseHistory);
    this.ripgHelpHelp.ItemLinks.Add(this.bbuHelpHelpAbout);
    this.ripgHelpHelp.Name = "ripgHelpHelp";
    this.ripgHelpHelp.Text = "Help";
    // 
    // backstageViewManager1
    // 
    this.backstageViewManager1.BackstageView = this.bvcMain;
    // 
    // cxmuIssue
    // 
    this.cxmuIssue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.cxmiIssueBookmark,
        this.cxmiIssueComment,
        this.toolStripMenuItem1,
        this.cxmiIssueProperties,
        this.cxmiIssueDelete});
    this.cxmuIssue.Name = "cxmuIssue";
    this.cxmuIssue.Size = new System.Drawing.Size(138, 98);
    this.cxmuIssue.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuIssue_Opening);
    // 
    // cxmiIssueBookmark
    // 
    this.cxmiIssueBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
    this.cxmiIssueBookmark.Name = "cxmiIssueBookmark";
    this.cxmiIssueBookmark.Size = new System.Drawing.Size(137, 22);
    this.cxmiIssueBookmark.Text = "Bookmark";
    this.cxmiIssueBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
    // 
    // cxmiIssueComment
    // 
    this.cxmiIssueComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
    this.cxmiIssueComment.Name = "cxmiIssueComment";
    this.cxmiIssueComment.Size = new System.Drawing.Size(137, 22);
    this.cxmiIssueComment.Text = "Comment...";
    this.cxmiIssueComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
    // 
    // toolStripMenuItem1
    // 
    this.toolStripMenuItem1.Name = "toolStripMenuItem1";
    this.toolStripMenuItem1.Size = new System.Drawing.Size(134, 6);
    // 
    // cxmiIssueProperties
    // 
    this.cxmiIssueProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
    this.cxmiIssueProperties.Name = "cxmiIssueProperties";
    this.cxmiIssueProperties.Size = new System.Drawing.Size(137, 22);
    this.cxmiIssueProperties.Text = "Properties";
    this.cxmiIssueProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
    // 
    // cxmiIssueDelete
    // 
    this.cxmiIssueDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
    this.cxmiIssueDelete.Name = "cxmiIssueDelete";
    this.cxmiIssueDelete.Size = new System.Drawing.Size(137, 22);
    this.cxmiIssueDelete.Text = "Delete";
    this.cxmiIssueDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
    // 
    // cxmuTheme
    // 
    this.cxmuTheme.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.cxmiThemeAddNewSubTheme,
        this.cxmiThemeAddNewPosition,
        this.cxmiThemeAddNewAgent,
        this.toolStripMenuItem3,
        this.cxmiThemeBookmark,
        this.cxmiThemeComment,
        this.toolStripMenuItem2,
        this.cxmiThemeProperties,
        this.cxmiThemeDelete});
    this.cxmuTheme.Name = "cxmuIssue";
    this.cxmuTheme.Size = new System.Drawing.Size(197, 170);
    this.cxmuTheme.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuTheme_Opening);
    // 
    // cxmiThemeAddNewSubTheme
    // 
    this.cxmiThemeAddNewSubTheme.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Theme_New32;
    this.cxmiThemeAddNewSubTheme.Name = "cxmiThemeAddNewSubTheme";
    this.cxmiThemeAddNewSubTheme.Size = new System.Drawing.Size(196, 22);
    this.cxmiThemeAddNewSubTheme.Text = "Add New Sub-Theme...";
    this.cxmiThemeAddNewSubTheme.Click += new System.EventHandler(this.cxmiThemeAddNewSubTheme_Click);
    // 
    // cxmiThemeAddNewPosition
    // 
    this.cxmiThemeAddNewPosition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Position_New32;
    this.cxmiThemeAddNewPosition.Name = "cxmiThemeAddNewPosition";
    this.cxmiThemeAddNewPosition.Size = new System.Drawing.Size(196, 22);
    this.cxmiThemeAddNewPosition.Text = "Add New Position...";
    this.cxmiThemeAddNewPosition.Click += new System.EventHandler(this.cxmiThemeAddNewPosition_Click);
    // 
    // cxmiThemeAddNewAgent
    // 
    this.cxmiThemeAddNewAgent.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agent_New32;
    this.cxmiThemeAddNewAgent.Name = "cxmiThemeAddNewAgent";
    this.cxmiThemeAddNewAgent.Size = new System.Drawing.Size(196, 22);
    this.cxmiThemeAddNewAgent.Text = "Add New Agent...";
    this.cxmiThemeAddNewAgent.Click += new System.EventHandler(this.cxmiThemeAddNewAgent_Click);
    // 
    // toolStripMenuItem3
    // 
    this.toolStripMenuItem3.Name = "toolStripMenuItem3";
    this.toolStripMenuItem3.Size = new System.Drawing.Size(193, 6);
    // 
    // cxmiThemeBookmark
    // 
    this.cxmiThemeBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
    this.cxmiThemeBookmark.Name = "cxmiThemeBookmark";
    this.cxmiThemeBookmark.Size = new System.Drawing.Size(196, 22);
    this.cxmiThemeBookmark.Text = "Bookmark";
    this.cxmiThemeBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
    // 
    // cxmiThemeComment
    // 
    this.cxmiThemeComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
    this.cxmiThemeComment.Name = "cxmiThemeComment";
    this.cxmiThemeComment.Size = new System.Drawing.Size(196, 22);
    this.cxmiThemeComment.Text = "Comment...";
    this.cxmiThemeComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
    // 
    // toolStripMenuItem2
    // 
    this.toolStripMenuItem2.Name = "toolStripMenuItem2";
    this.toolStripMenuItem2.Size = new System.Drawing.Size(193, 6);
    // 
    // cxmiThemeProperties
    // 
    this.cxmiThemeProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
    this.cxmiThemeProperties.Name = "cxmiThemeProperties";
    this.cxmiThemeProperties.Size = new System.Drawing.Size(196, 22);
    this.cxmiThemeProperties.Text = "Properties";
    this.cxmiThemeProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
    // 
    // cxmiThemeDelete
    // 
    this.cxmiThemeDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
    this.cxmiThemeDelete.Name = "cxmiThemeDelete";
    this.cxmiThemeDelete.Size = new System.Drawing.Size(196, 22);
    this.cxmiThemeDelete.Text = "Delete";
    this.cxmiThemeDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
    // 
    // cxmuPosition
    // 
    this.cxmuPosition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.cxmiPositionBookmark,
        this.cxmiPositionComment,
        this.toolStripSeparator2,
        this.cxmiPositionProperties,
        this.cxmiPositionDelete});
    this.cxmuPosition.Name = "cxmuIssue";
    this.cxmuPosition.Size = new System.Drawing.Size(138, 98);
    this.cxmuPosition.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuPosition_Opening);
    // 
    // cxmiPositionBookmark
    // 
    this.cxmiPositionBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
    this.cxmiPositionBookmark.Name = "cxmiPositionBookmark";
    this.cxmiPositionBookmark.Size = new System.Drawing.Size(137, 22);
    this.cxmiPositionBookmark.Text = "Bookmark";
    this.cxmiPositionBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
    // 
    // cxmiPositionComment
    // 
    this.cxmiPositionComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
    this.cxmiPositionComment.Name = "cxmiPositionComment";
    this.cxmiPositionComment.Size = new System.Drawing.Size(137, 22);
    this.cxmiPositionComment.Text = "Comment...";
    this.cxmiPositionComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
    // 
    // toolStripSeparator2
    // 
    this.toolStripSeparator2.Name = "toolStripSeparator2";
    this.toolStripSeparator2.Size = new System.Drawing.Size(134, 6);
    // 
    // cxmiPositionProperties
    // 
    this.cxmiPositionProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
    this.cxmiPositionProperties.Name = "cxmiPositionProperties";
    this.cxmiPositionProperties.Size = new System.Drawing.Size(137, 22);
    this.cxmiPositionProperties.Text = "Properties";
    this.cxmiPositionProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
    // 
    // cxmiPositionDelete
    // 
    this.cxmiPositionDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
    this.cxmiPositionDelete.Name = "cxmiPositionDelete";
    this.cxmiPositionDelete.Size = new System.Drawing.Size(137, 22);
    this.cxmiPositionDelete.Text = "Delete";
    this.cxmiPositionDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
    // 
    // cxmuAgent
    // 
    this.cxmuAgent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.cxmiAgentAddNewSubAgent,
        this.toolStripSeparator3,
        this.cxmiAgentBookmark,
        this.cxmiAgentComment,
        this.toolStripSeparator1,
        this.cxmiAgentProperties,
        this.cxmiAgentDelete});
    this.cxmuAgent.Name = "cxmuIssue";
    this.cxmuAgent.Size = new System.Drawing.Size(193, 126);
    this.cxmuAgent.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuAgent_Opening);
    // 
    // cxmiAgentAddNewSubAgent
    // 
    this.cxmiAgentAddNewSubAgent.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agent_New32;
    this.cxmiAgentAddNewSubAgent.Name = "cxmiAgentAddNewSubAgent";
    this.cxmiAgentAddNewSubAgent.Size = new System.Drawing.Size(192, 22);
    this.cxmiAgentAddNewSubAgent.Text = "Add New Sub-Agent...";
    this.cxmiAgentAddNewSubAgent.Click += new System.EventHandler(this.cxmiAgentAddNewSubAgent_Click);
    // 
    // toolStripSeparator3
    // 
    this.toolStripSeparator3.Name = "toolStripSeparator3";
    this.toolStripSeparator3.Size = new System.Drawing.Size(189, 6);
    // 
    // cxmiAgentBookmark
    // 
    this.cxmiAgentBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
    this.cxmiAgentBookmark.Name = "cxmiAgentBookmark";
    this.cxmiAgentBookmark.Size = new System.Drawing.Size(192, 22);
    this.cxmiAgentBookmark.Text = "Bookmark";
    this.cxmiAgentBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
    // 
    // cxmiAgentComment
    // 
    this.cxmiAgentComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
    this.cxmiAgentComment.Name = "cxmiAgentComment";
    this.cxmiAgentComment.Size = new System.Drawing.Size(192, 22);
    this.cxmiAgentComment.Text = "Comment...";
    this.cxmiAgentComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
    // 
    // toolStripSeparator1
    // 
    this.toolStripSeparator1.Name = "toolStripSeparator1";
    this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
    // 
    // cxmiAgentProperties
    // 
    this.cxmiAgentProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
    this.cxmiAgentProperties.Name = "cxmiAgentProperties";
    this.cxmiAgentProperties.Size = new System.Drawing.Size(192, 22);
    this.cxmiAgentProperties.Text = "Properties";
    this.cxmiAgentProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
    // 
    // cxmiAgentDelete
    // 
    this.cxmiAgentDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
    this.cxmiAgentDelete.Name = "cxmiAgentDelete";
    this.cxmiAgentDelete.Size = new System.Drawing.Size(192, 22);
    this.cxmiAgentDelete.Text = "Delete";
    this.cxmiAgentDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
    // 
    // WndContext
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(1008, 761);
    this.Controls.Add(this.bvcMain);
    this.Controls.Add(this.dopaPages);
    this.Controls.Add(this.dopaLeft);
    this.Controls.Add(this.ribMain);
    this.Controls.Add(this.rsbMain);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.KeyPreview = true;
    this.Name = "WndContext";
    this.Text = "(WndContext)";
    this.Load += new System.EventHandler(this.WndContext_Load);
    this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WndContext_KeyDown);
    ((System.ComponentModel.ISupportInitialize)(this.dockmanMain)).EndInit();
    this.dopaLeft.ResumeLayout(false);
    this.dopaElements.ResumeLayout(false);
    this.dopacElements.ResumeLayout(false);
    this.paElements.ResumeLayout(false);
    this.dopaBookmarks.ResumeLayout(false);
    this.dopacBookmarks.ResumeLayout(false);
    this.dopaComments.ResumeLayout(false);
    this.dopacComments.ResumeLayout(false);
    this.dopaPages.ResumeLayout(false);
    this.dopacPages.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ribMain)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).EndInit();
    this.bvcMain.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowViewBy)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.pmuViewWindowsList)).EndInit();
    this.cxmuIssue.ResumeLayout(false);
    this.cxmuTheme.ResumeLayout(false);
    this.cxmuPosition.ResumeLayout(false);
    this.cxmuAgent.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();
    }

  /// <summary>
  /// Releases the designer components, then lets the base form finish disposal.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // components is null only if InitializeComponent has not run.
    if (disposing && this.components != null) {
      this.components.Dispose();
      }
    base.Dispose(disposing);
    }
  }
