using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Repository;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.WinForms;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.DecisionKeyWizard.UserInterface;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop
{
  partial class WndOntology : WndDataset
  {
    private void InitializeComponent()
    {
      #region Designer Code

      components = new System.ComponentModel.Container();

      // Object instances
      System.ComponentModel.ComponentResourceManager wndResources = new System.ComponentModel.ComponentResourceManager(typeof(WndOntology));
      this.dockmanMain = new DevExpress.XtraBars.Docking.DockManager(this.components);
      this.dopaRight = new DevExpress.XtraBars.Docking.DockPanel();
      this.dopaTypeDiagram = new DevExpress.XtraBars.Docking.DockPanel();
      this.dopacTypeDiagram = new DevExpress.XtraBars.Docking.ControlContainer();
      this.diagedType = new OntologyTypeDiagramEditor();
      this.dopaInstanceDiagram = new DevExpress.XtraBars.Docking.DockPanel();
      this.dopacInstanceDiagram = new DevExpress.XtraBars.Docking.ControlContainer();
      this.diagedInstance = new OntologyInstanceDiagramEditor();
      this.dopaLeft = new DevExpress.XtraBars.Docking.DockPanel();
      this.dopaElements = new DevExpress.XtraBars.Docking.DockPanel();
      this.dopacElements = new DevExpress.XtraBars.Docking.ControlContainer();
      this.lvElements = new BetterListView();
      this.chElementKey = new System.Windows.Forms.ColumnHeader();
      this.chElementIdentifier = new System.Windows.Forms.ColumnHeader();
      this.chElementText = new System.Windows.Forms.ColumnHeader();
      this.tvElements = new BetterTreeView();
      this.paElements = new System.Windows.Forms.Panel();
      this.txQuickFind = new SearchBox();
      this.dopaBookmarks = new DevExpress.XtraBars.Docking.DockPanel();
      this.dopacBookmarks = new DevExpress.XtraBars.Docking.ControlContainer();
      this.bmkedMain = new BookmarksEditor();
      this.dopaComments = new DevExpress.XtraBars.Docking.DockPanel();
      this.dopacComments = new DevExpress.XtraBars.Docking.ControlContainer();
      this.comedMain = new CommentsEditor();
      this.dopaContent = new DevExpress.XtraBars.Docking.DockPanel();
      this.dopacContent = new DevExpress.XtraBars.Docking.ControlContainer();
      this.txconedMain = new TextContentEditor();
      this.dopaPages = new DevExpress.XtraBars.Docking.DockPanel();
      this.dopacPages = new DevExpress.XtraBars.Docking.ControlContainer();
      this.tabMain = new BetterTabControl();
      this.bsiMessage = new DevExpress.XtraBars.BarStaticItem();
      this.bsiUserName = new DevExpress.XtraBars.BarStaticItem();
      this.bsiIsDirty = new DevExpress.XtraBars.BarStaticItem();
      this.rsbMain = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      this.beiProgress = new DevExpress.XtraBars.BarEditItem();
      this.repibeiProgress = new RepositoryItemProgressBar();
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
      this.bbuHelpHelpIUsersManual = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHelpHelpIatMlResources = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHelpHelpReleaseHistory = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHelpHelpAbout = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsStructureCentrality = new DevExpress.XtraBars.BarButtonItem();
      this.bbuInsertEntitiesNewCategory = new DevExpress.XtraBars.BarButtonItem();
      this.bbuInsertEntitiesNewAtom = new DevExpress.XtraBars.BarButtonItem();
      this.bbuInsertFeaturesNewProperty = new DevExpress.XtraBars.BarButtonItem();
      this.bbuInsertFeaturesNewAssociation = new DevExpress.XtraBars.BarButtonItem();
      this.bbuInsertFacetNewValue = new DevExpress.XtraBars.BarButtonItem();
      this.bbuInsertFacetNewLink = new DevExpress.XtraBars.BarButtonItem();
      this.bbuViewShowReload = new DevExpress.XtraBars.BarButtonItem();
      this.bbuViewShowCollapseAll = new DevExpress.XtraBars.BarButtonItem();
      this.bbuViewShowExpandAll = new DevExpress.XtraBars.BarButtonItem();
      this.bbuViewShowOrganise = new DevExpress.XtraBars.BarButtonItem();
      this.pmuViewShowOrganise = new DevExpress.XtraBars.PopupMenu(this.components);
      this.bbuViewShowViewBy = new DevExpress.XtraBars.BarButtonItem();
      this.pmuViewShowViewBy = new DevExpress.XtraBars.PopupMenu(this.components);
      this.bchkViewShowIdentifiers = new DevExpress.XtraBars.BarCheckItem();
      this.bchkViewShowInherited = new DevExpress.XtraBars.BarCheckItem();
      this.bchkViewHighlightsToggle = new DevExpress.XtraBars.BarCheckItem();
      this.bbuViewHighlightsManage = new DevExpress.XtraBars.BarButtonItem();
      this.bchkViewPanelsBookmarks = new DevExpress.XtraBars.BarCheckItem();
      this.bchkViewPanelsComments = new DevExpress.XtraBars.BarCheckItem();
      this.bchkViewPanelsContent = new DevExpress.XtraBars.BarCheckItem();
      this.bbuViewWindowsCloseAllPages = new DevExpress.XtraBars.BarButtonItem();
      this.bchkViewWindowsSplitNone = new DevExpress.XtraBars.BarCheckItem();
      this.bchkViewWindowsSplitHorizontal = new DevExpress.XtraBars.BarCheckItem();
      this.bchkViewWindowsSplitVertical = new DevExpress.XtraBars.BarCheckItem();
      this.bbuViewWindowsList = new DevExpress.XtraBars.BarButtonItem();
      this.pmuViewWindowsList = new DevExpress.XtraBars.PopupMenu(this.components);
      this.bbuHomeOntologySave = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeOntologyReturn = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeElementProperties = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeElementDelete = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeInfoStats = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeInfoValidate = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeOperationsPrune = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeOperationsMerge = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeOperationsExtract = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeTermsManage = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeEmbeddedContext = new DevExpress.XtraBars.BarButtonItem();
      this.bbuHomeTeamAnalysts = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsStructureContextCoverage = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsContentReadability = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsContentElementDensity = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsPatternsCollocation = new DevExpress.XtraBars.BarButtonItem();
      this.pmuAnalyticsPatternsCollocation = new PopupMenu(this.components);
      this.bbuAnalyticsPatternsCollocationLexical = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsPatternsCollocationLexicalSemantic = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsPatternsCollocationSemanticLexical = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsPatternsCollocationSemantic = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsSemanticsDenotation = new DevExpress.XtraBars.BarButtonItem();
      this.bbuViewShowGroupsOnly = new DevExpress.XtraBars.BarButtonItem();
      this.bbuAnalyticsContentWordFrequency = new DevExpress.XtraBars.BarButtonItem();
      this.bbuInsertDenotationsNewDenotations = new DevExpress.XtraBars.BarButtonItem();
      this.bchkViewPanelsTypeDiagram = new DevExpress.XtraBars.BarCheckItem();
      this.bchkViewPanelsInstanceDiagram = new DevExpress.XtraBars.BarCheckItem();
      this.ripHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ripgHomeOntology = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgHomeElement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgHomeInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgHomeOperations = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgHomeTerms = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgHomeEmbedded = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgHomeTeam = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripView = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ripgViewShow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgViewHighlights = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgViewPanels = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgViewWindows = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripInsert = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ripgInsertEntities = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgInsertFeatures = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgInsertFacets = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgInsertDenotations = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripAnalytics = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ripgAnalyticsContent = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgAnalyticsStructure = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgAnalyticsPatterns = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripgAnalyticsSemantics = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ripHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ripgHelpHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.backstageViewManager1 = new DevExpress.XtraBars.Ribbon.BackstageViewManager();
      this.cxmuCategory = new ContextMenuStrip(this.components);
      this.cxmiCategoryGoToTypeCategory = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiCategoryAddNewSubType = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiCategoryAddNewAtom = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiCategoryAddNewValue = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiCategoryAddNewLink = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiCategoryAddNewProperty = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiCategoryAddNewAssociation = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiCategoryBookmark = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiCategoryComment = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiCategoryProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiCategoryDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmuAtom = new ContextMenuStrip(this.components);
      this.cxmiAtomGoToTypeCategory = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiAtomAddNewValue = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiAtomAddNewLink = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiAtomBookmark = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiAtomComment = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiAtomProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiAtomDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmuProperty = new ContextMenuStrip(this.components);
      this.cxmiPropertyGoToOwnerCategory = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiPropertyBookmark = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiPropertyComment = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiPropertyProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiPropertyDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmuConnection = new ContextMenuStrip(this.components);
      this.cxmiConnectionGoToOwnerCategory = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiConnectionGoToInverseConnection = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiConnectionGoToTargetCategory = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiConnectionGoToOwnerAssociation = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiConnectionBookmark = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiConnectionComment = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiConnectionProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiConnectionDeleteAssociation = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmuAssociation = new ContextMenuStrip(this.components);
      this.cxmiAssociationGoToPrimaryConnection = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiAssociationGoToSecondaryConnection = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiAssociationBookmark = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiAssociationComment = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiAssociationProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiAssociationDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmuValue = new ContextMenuStrip(this.components);
      this.cxmiValueGoToOwnerEntity = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiValueGoToTypeProperty = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiValueBookmark = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiValueComment = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiValueProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiValueDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmuReference = new ContextMenuStrip(this.components);
      this.cxmiReferenceGoToOwnerEntity = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiReferenceGoToInverseReference = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiReferenceGoToTargetEntity = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiReferenceGoToTypeConnection = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiReferenceGoToOwnerLink = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiReferenceBookmark = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiReferenceComment = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiReferenceProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiReferenceDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmuLink = new ContextMenuStrip(this.components);
      this.cxmiLinkGoToPrimaryReference = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiLinkGoToSecondaryReference = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiLinkGoToTypeAssociation = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiLinkBookmark = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiLinkComment = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
      this.cxmiLinkProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.cxmiLinkDelete = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.dockmanMain)).BeginInit();
      this.dopaRight.SuspendLayout();
      this.dopaTypeDiagram.SuspendLayout();
      this.dopacTypeDiagram.SuspendLayout();
      this.dopaInstanceDiagram.SuspendLayout();
      this.dopacInstanceDiagram.SuspendLayout();
      this.dopaLeft.SuspendLayout();
      this.dopaElements.SuspendLayout();
      this.dopacElements.SuspendLayout();
      this.paElements.SuspendLayout();
      this.dopaBookmarks.SuspendLayout();
      this.dopacBookmarks.SuspendLayout();
      this.dopaComments.SuspendLayout();
      this.dopacComments.SuspendLayout();
      this.dopaContent.SuspendLayout();
      this.dopacContent.SuspendLayout();
      this.dopaPages.SuspendLayout();
      this.dopacPages.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ribMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).BeginInit();
      this.bvcMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowOrganise)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowViewBy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pmuViewWindowsList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsCollocation)).BeginInit();
      this.cxmuCategory.SuspendLayout();
      this.cxmuAtom.SuspendLayout();
      this.cxmuProperty.SuspendLayout();
      this.cxmuConnection.SuspendLayout();
      this.cxmuAssociation.SuspendLayout();
      this.cxmuValue.SuspendLayout();
      this.cxmuReference.SuspendLayout();
      this.cxmuLink.SuspendLayout();
      this.SuspendLayout();

      // 
      // dockmanMain
      // 
      this.dockmanMain.Form = this;
      this.dockmanMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
      this.dopaRight,
      this.dopaLeft,
      this.dopaContent,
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
      // dopaRight
      // 
      this.dopaRight.ActiveChild = this.dopaTypeDiagram;
      this.dopaRight.Controls.Add(this.dopaTypeDiagram);
      this.dopaRight.Controls.Add(this.dopaInstanceDiagram);
      this.dopaRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
      this.dopaRight.ID = new System.Guid("d382a277-d5f7-4091-b85f-d81ade04418c");
      this.dopaRight.Location = new System.Drawing.Point(437, 150);
      this.dopaRight.Name = "dopaRight";
      this.dopaRight.OriginalSize = new System.Drawing.Size(571, 200);
      this.dopaRight.Size = new System.Drawing.Size(571, 584);
      this.dopaRight.Tabbed = true;
      this.dopaRight.Text = "panelContainer1";
      // 
      // dopaTypeDiagram
      // 
      this.dopaTypeDiagram.Controls.Add(this.dopacTypeDiagram);
      this.dopaTypeDiagram.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dopaTypeDiagram.ID = new System.Guid("70b45327-9444-49cb-8134-d45410777601");
      this.dopaTypeDiagram.Location = new System.Drawing.Point(4, 26);
      this.dopaTypeDiagram.Name = "dopaTypeDiagram";
      this.dopaTypeDiagram.Options.AllowDockAsTabbedDocument = false;
      this.dopaTypeDiagram.Options.ShowMaximizeButton = false;
      this.dopaTypeDiagram.Options.ShowMinimizeButton = false;
      this.dopaTypeDiagram.OriginalSize = new System.Drawing.Size(200, 200);
      this.dopaTypeDiagram.Size = new System.Drawing.Size(564, 529);
      this.dopaTypeDiagram.Text = "Type Diagram";
      this.dopaTypeDiagram.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaTypeDiagram_ClosedPanel);
      this.dopaTypeDiagram.Enter += new System.EventHandler(this.dopaTypeDiagram_Enter);
      // 
      // dopacTypeDiagram
      // 
      this.dopacTypeDiagram.Controls.Add(this.diagedType);
      this.dopacTypeDiagram.Location = new System.Drawing.Point(0, 0);
      this.dopacTypeDiagram.Name = "dopacTypeDiagram";
      this.dopacTypeDiagram.Size = new System.Drawing.Size(564, 529);
      this.dopacTypeDiagram.TabIndex = 0;
      // 
      // diagedType
      // 
      this.diagedType.Dock = System.Windows.Forms.DockStyle.Fill;
      this.diagedType.Location = new System.Drawing.Point(0, 0);
      this.diagedType.Name = "diagedType";
      this.diagedType.Size = new System.Drawing.Size(564, 529);
      this.diagedType.TabIndex = 0;
      // 
      // dopaInstanceDiagram
      // 
      this.dopaInstanceDiagram.Controls.Add(this.dopacInstanceDiagram);
      this.dopaInstanceDiagram.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dopaInstanceDiagram.ID = new System.Guid("06953331-69d6-49e5-831c-3afad38f5ab8");
      this.dopaInstanceDiagram.Location = new System.Drawing.Point(4, 26);
      this.dopaInstanceDiagram.Name = "dopaInstanceDiagram";
      this.dopaInstanceDiagram.Options.AllowDockAsTabbedDocument = false;
      this.dopaInstanceDiagram.Options.ShowMaximizeButton = false;
      this.dopaInstanceDiagram.Options.ShowMinimizeButton = false;
      this.dopaInstanceDiagram.OriginalSize = new System.Drawing.Size(200, 200);
      this.dopaInstanceDiagram.Size = new System.Drawing.Size(564, 529);
      this.dopaInstanceDiagram.Text = "Instance Diagram";
      this.dopaInstanceDiagram.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaInstanceDiagram_ClosedPanel);
      this.dopaInstanceDiagram.Enter += new System.EventHandler(this.dopaInstanceDiagram_Enter);
      // 
      // dopacInstanceDiagram
      // 
      this.dopacInstanceDiagram.Controls.Add(this.diagedInstance);
      this.dopacInstanceDiagram.Location = new System.Drawing.Point(0, 0);
      this.dopacInstanceDiagram.Name = "dopacInstanceDiagram";
      this.dopacInstanceDiagram.Size = new System.Drawing.Size(564, 529);
      this.dopacInstanceDiagram.TabIndex = 0;
      // 
      // diagedInstance
      // 
      this.diagedInstance.Dock = System.Windows.Forms.DockStyle.Fill;
      this.diagedInstance.Location = new System.Drawing.Point(0, 0);
      this.diagedInstance.Name = "diagedInstance";
      this.diagedInstance.Size = new System.Drawing.Size(564, 529);
      this.diagedInstance.TabIndex = 0;
      // 
      // dopaLeft
      // 
      this.dopaLeft.ActiveChild = this.dopaElements;
      this.dopaLeft.Controls.Add(this.dopaElements);
      this.dopaLeft.Controls.Add(this.dopaBookmarks);
      this.dopaLeft.Controls.Add(this.dopaComments);
      this.dopaLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
      this.dopaLeft.ID = new System.Guid("38308134-c6ea-4e38-a851-f6f7d0d854c7");
      this.dopaLeft.Location = new System.Drawing.Point(0, 150);
      this.dopaLeft.Name = "dopaLeft";
      this.dopaLeft.OriginalSize = new System.Drawing.Size(250, 200);
      this.dopaLeft.Size = new System.Drawing.Size(250, 584);
      this.dopaLeft.Tabbed = true;
      this.dopaLeft.Text = "panelContainer1";
      // 
      // dopaElements
      // 
      this.dopaElements.Controls.Add(this.dopacElements);
      this.dopaElements.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dopaElements.ID = new System.Guid("8cfbf08b-71e2-4152-81ed-d34b10535cc4");
      this.dopaElements.Location = new System.Drawing.Point(3, 26);
      this.dopaElements.Name = "dopaElements";
      this.dopaElements.Options.AllowDockAsTabbedDocument = false;
      this.dopaElements.Options.ShowCloseButton = false;
      this.dopaElements.Options.ShowMaximizeButton = false;
      this.dopaElements.Options.ShowMinimizeButton = false;
      this.dopaElements.OriginalSize = new System.Drawing.Size(200, 200);
      this.dopaElements.Size = new System.Drawing.Size(243, 529);
      this.dopaElements.Text = "Elements";
      this.dopaElements.Enter += new System.EventHandler(this.dopaElements_Enter);
      // 
      // dopacElements
      // 
      this.dopacElements.Controls.Add(this.lvElements);
      this.dopacElements.Controls.Add(this.tvElements);
      this.dopacElements.Controls.Add(this.paElements);
      this.dopacElements.Location = new System.Drawing.Point(0, 0);
      this.dopacElements.Name = "dopacElements";
      this.dopacElements.Size = new System.Drawing.Size(243, 529);
      this.dopacElements.TabIndex = 0;
      // 
      // lvElements
      // 
      this.lvElements.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
      this.lvElements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
      this.chElementKey,
      this.chElementIdentifier,
      this.chElementText});
      this.lvElements.FullRowSelect = true;
      this.lvElements.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvElements.LargeImageList = this.imglsMain;
      this.lvElements.Location = new System.Drawing.Point(37, 199);
      this.lvElements.Name = "lvElements";
      this.lvElements.Size = new System.Drawing.Size(171, 97);
      this.lvElements.SmallImageList = this.imglsMain;
      this.lvElements.TabIndex = 2;
      this.lvElements.UseCompatibleStateImageBehavior = false;
      this.lvElements.View = System.Windows.Forms.View.Details;
      this.lvElements.ReSorted += new SortListViewEventHandler(this.lvElements_ReSorted);
      this.lvElements.SelectedIndexChanged += new System.EventHandler(this.lvElements_SelectedIndexChanged);
      this.lvElements.Enter += new System.EventHandler(this.lvElements_Enter);
      this.lvElements.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvElements_MouseClick);
      this.lvElements.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvElements_MouseDoubleClick);
      this.chElementKey.Text = "Key";
      this.chElementIdentifier.Text = "Identifier";
      this.chElementIdentifier.Width = 120;
      this.chElementText.Text = "Text";
      this.chElementText.Width = 25;
      // 
      // tvElements
      // 
      this.tvElements.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
      this.tvElements.CollapseOrExpandOnDoubleClickMode = CollapseOrExpandOnDoubleClickMode.None;
      this.tvElements.HideSelection = false;
      this.tvElements.HorizontalScroll = false;
      this.tvElements.ImageIndex = 0;
      this.tvElements.ImageList = this.imglsMain;
      this.tvElements.Location = new System.Drawing.Point(18, 52);
      this.tvElements.Name = "tvElements";
      this.tvElements.SelectedImageIndex = 0;
      this.tvElements.Size = new System.Drawing.Size(156, 106);
      this.tvElements.TabIndex = 1;
      this.tvElements.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvElements_AfterSelect);
      this.tvElements.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvElements_NodeMouseClick);
      this.tvElements.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvElements_NodeMouseDoubleClick);
      this.tvElements.Enter += new System.EventHandler(this.tvElements_Enter);
      // 
      // paElements
      // 
      this.paElements.Controls.Add(this.txQuickFind);
      this.paElements.Dock = System.Windows.Forms.DockStyle.Fill;
      this.paElements.Location = new System.Drawing.Point(0, 0);
      this.paElements.Name = "paElements";
      this.paElements.Size = new System.Drawing.Size(243, 529);
      this.paElements.TabIndex = 0;
      // 
      // txQuickFind
      // 
      this.txQuickFind.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.txQuickFind.Location = new System.Drawing.Point(0, 3);
      this.txQuickFind.Name = "txQuickFind";
      this.txQuickFind.SearchWhileTyping = true;
      this.txQuickFind.Size = new System.Drawing.Size(243, 23);
      this.txQuickFind.TabIndex = 0;
      this.txQuickFind.TextEmpty += new System.EventHandler(this.txQuickFind_TextEmpty);
      this.txQuickFind.SearchRequested += new Eldevia.Basics.WinForms.Controls.SearchResultEventHandler(this.txQuickFind_SearchRequested);
      // 
      // dopaBookmarks
      // 
      this.dopaBookmarks.Controls.Add(this.dopacBookmarks);
      this.dopaBookmarks.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dopaBookmarks.ID = new System.Guid("8b3703f2-e97e-49e7-b3b7-bd8bf02bcd72");
      this.dopaBookmarks.Location = new System.Drawing.Point(3, 26);
      this.dopaBookmarks.Name = "dopaBookmarks";
      this.dopaBookmarks.Options.AllowDockAsTabbedDocument = false;
      this.dopaBookmarks.Options.ShowMaximizeButton = false;
      this.dopaBookmarks.Options.ShowMinimizeButton = false;
      this.dopaBookmarks.OriginalSize = new System.Drawing.Size(200, 200);
      this.dopaBookmarks.Size = new System.Drawing.Size(243, 529);
      this.dopaBookmarks.Text = "Bookmarks";
      this.dopaBookmarks.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaBookmarks_ClosedPanel);
      // 
      // dopacBookmarks
      // 
      this.dopacBookmarks.Controls.Add(this.bmkedMain);
      this.dopacBookmarks.Location = new System.Drawing.Point(0, 0);
      this.dopacBookmarks.Name = "dopacBookmarks";
      this.dopacBookmarks.Size = new System.Drawing.Size(243, 529);
      this.dopacBookmarks.TabIndex = 0;
      // 
      // bmkedMain
      // 
      this.bmkedMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bmkedMain.ImageList = this.imglsMain;
      this.bmkedMain.Location = new System.Drawing.Point(0, 0);
      this.bmkedMain.Name = "bmkedMain";
      this.bmkedMain.Size = new System.Drawing.Size(243, 529);
      this.bmkedMain.TabIndex = 0;
      // 
      // dopaComments
      // 
      this.dopaComments.Controls.Add(this.dopacComments);
      this.dopaComments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dopaComments.ID = new System.Guid("5f80aed2-4fbb-4013-8cd9-79a64a7b2a10");
      this.dopaComments.Location = new System.Drawing.Point(3, 26);
      this.dopaComments.Name = "dopaComments";
      this.dopaComments.Options.AllowDockAsTabbedDocument = false;
      this.dopaComments.Options.ShowMaximizeButton = false;
      this.dopaComments.Options.ShowMinimizeButton = false;
      this.dopaComments.OriginalSize = new System.Drawing.Size(200, 200);
      this.dopaComments.Size = new System.Drawing.Size(243, 529);
      this.dopaComments.Text = "Comments";
      this.dopaComments.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaComments_ClosedPanel);
      // 
      // dopacComments
      // 
      this.dopacComments.Controls.Add(this.comedMain);
      this.dopacComments.Location = new System.Drawing.Point(0, 0);
      this.dopacComments.Name = "dopacComments";
      this.dopacComments.Size = new System.Drawing.Size(243, 529);
      this.dopacComments.TabIndex = 0;
      // 
      // comedMain
      // 
      this.comedMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.comedMain.ImageList = this.imglsMain;
      this.comedMain.Location = new System.Drawing.Point(0, 0);
      this.comedMain.Name = "comedMain";
      this.comedMain.Size = new System.Drawing.Size(243, 529);
      this.comedMain.TabIndex = 0;
      // 
      // dopaContent
      // 
      this.dopaContent.Controls.Add(this.dopacContent);
      this.dopaContent.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
      this.dopaContent.ID = new System.Guid("fbcdb0d0-e991-4b25-aeb5-35963bd0e3f3");
      this.dopaContent.Location = new System.Drawing.Point(250, 534);
      this.dopaContent.Name = "dopaContent";
      this.dopaContent.Options.AllowDockAsTabbedDocument = false;
      this.dopaContent.Options.ShowMaximizeButton = false;
      this.dopaContent.Options.ShowMinimizeButton = false;
      this.dopaContent.OriginalSize = new System.Drawing.Size(200, 200);
      this.dopaContent.Size = new System.Drawing.Size(187, 200);
      this.dopaContent.Text = "Content";
      this.dopaContent.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaContent_ClosedPanel);
      this.dopaContent.Enter += new System.EventHandler(this.dopaContent_Enter);
      // 
      // dopacContent
      // 
      this.dopacContent.Controls.Add(this.txconedMain);
      this.dopacContent.Location = new System.Drawing.Point(3, 27);
      this.dopacContent.Name = "dopacContent";
      this.dopacContent.Size = new System.Drawing.Size(181, 170);
      this.dopacContent.TabIndex = 0;
      // 
      // txconedMain
      // 
      this.txconedMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txconedMain.Location = new System.Drawing.Point(0, 0);
      this.txconedMain.Name = "txconedMain";
      this.txconedMain.Size = new System.Drawing.Size(181, 170);
      this.txconedMain.TabIndex = 0;
      this.txconedMain.Validating += new System.ComponentModel.CancelEventHandler(this.txconedMain_Validating);
      // 
      // dopaPages
      // 
      this.dopaPages.Controls.Add(this.dopacPages);
      this.dopaPages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dopaPages.ID = new System.Guid("77cf3060-50cf-4835-bda8-d52cf1a788be");
      this.dopaPages.Location = new System.Drawing.Point(250, 150);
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
      this.dopaPages.OriginalSize = new System.Drawing.Size(200, 200);
      this.dopaPages.Size = new System.Drawing.Size(187, 384);
      this.dopaPages.Text = "Pages";
      this.dopaPages.Enter += new System.EventHandler(this.dopaPages_Enter);
      // 
      // dopacPages
      // 
      this.dopacPages.Controls.Add(this.tabMain);
      this.dopacPages.Location = new System.Drawing.Point(3, 26);
      this.dopacPages.Name = "dopacPages";
      this.dopacPages.Size = new System.Drawing.Size(181, 355);
      this.dopacPages.TabIndex = 0;
      // 
      // tabMain
      // 
      this.tabMain.Alignment = TabAlignment.Bottom;
      this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabMain.Location = new System.Drawing.Point(0, 0);
      this.tabMain.Name = "tabMain";
      this.tabMain.Size = new System.Drawing.Size(181, 355);
      this.tabMain.TabIndex = 0;
      this.tabMain.PageCloseRequested += new CancelTabPageEventHandler(this.tabMain_PageCloseRequested);
      this.tabMain.PageClosed += new TabPageEventHandler(this.tabMain_PageClosed);
      this.tabMain.ActivePageChanged += new TabPageEventHandler(this.tabMain_ActivePageChanged);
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
      this.bsiIsReadOnly.Id = 47;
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
      this.bbuHelpHelpIUsersManual,
      this.bbuHelpHelpIatMlResources,
      this.bbuHelpHelpReleaseHistory,
      this.bbuHelpHelpAbout,
      this.bbuAnalyticsStructureCentrality,
      this.bbuInsertEntitiesNewCategory,
      this.bbuInsertEntitiesNewAtom,
      this.bbuInsertFeaturesNewProperty,
      this.bbuInsertFeaturesNewAssociation,
      this.bbuInsertFacetNewValue,
      this.bbuInsertFacetNewLink,
      this.bbuViewShowReload,
      this.bbuViewShowCollapseAll,
      this.bbuViewShowExpandAll,
      this.bbuViewShowOrganise,
      this.bbuViewShowViewBy,
      this.bchkViewShowIdentifiers,
      this.bchkViewShowInherited,
      this.bchkViewHighlightsToggle,
      this.bbuViewHighlightsManage,
      this.bchkViewPanelsBookmarks,
      this.bchkViewPanelsComments,
      this.bchkViewPanelsContent,
      this.bbuViewWindowsCloseAllPages,
      this.bchkViewWindowsSplitNone,
      this.bchkViewWindowsSplitHorizontal,
      this.bchkViewWindowsSplitVertical,
      this.bbuViewWindowsList,
      this.bbuHomeOntologySave,
      this.bbuHomeOntologyReturn,
      this.bbuHomeElementProperties,
      this.bbuHomeElementDelete,
      this.bbuHomeInfoStats,
      this.bbuHomeInfoValidate,
      this.bbuHomeOperationsPrune,
      this.bbuHomeOperationsMerge,
      this.bbuHomeOperationsExtract,
      this.bbuHomeTermsManage,
      this.bbuHomeEmbeddedContext,
      this.bbuHomeTeamAnalysts,
      this.bsiIsReadOnly,
      this.bbuAnalyticsStructureContextCoverage,
      this.bbuAnalyticsContentReadability,
      this.bbuAnalyticsContentElementDensity,
      this.bbuAnalyticsPatternsCollocation,
      this.bbuAnalyticsPatternsCollocationLexical,
      this.bbuAnalyticsPatternsCollocationLexicalSemantic,
      this.bbuAnalyticsPatternsCollocationSemanticLexical,
      this.bbuAnalyticsPatternsCollocationSemantic,
      this.bbuAnalyticsSemanticsDenotation,
      this.bbuViewShowGroupsOnly,
      this.bbuAnalyticsContentWordFrequency,
      this.bbuInsertDenotationsNewDenotations,
      this.bchkViewPanelsTypeDiagram,
      this.bchkViewPanelsInstanceDiagram});
      this.ribMain.Location = new System.Drawing.Point(0, 0);
      this.ribMain.MaxItemId = 65;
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
      this.bvcMain.TabIndex = 5;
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
      // bbuHelpHelpIUsersManual
      // 
      this.bbuHelpHelpIUsersManual.Caption = "LogosLink User's Manual";
      this.bbuHelpHelpIUsersManual.Id = 1;
      this.bbuHelpHelpIUsersManual.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHelpHelpIUsersManual.ImageOptions.Image")));
      this.bbuHelpHelpIUsersManual.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHelpHelpIUsersManual.ImageOptions.LargeImage")));
      this.bbuHelpHelpIUsersManual.Name = "bbuHelpHelpIUsersManual";
      this.bbuHelpHelpIUsersManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpUsersManual_ItemClick);
      // 
      // bbuHelpHelpIatMlResources
      // 
      this.bbuHelpHelpIatMlResources.Caption = "IAT/ML Resources";
      this.bbuHelpHelpIatMlResources.Id = 2;
      this.bbuHelpHelpIatMlResources.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.Image")));
      this.bbuHelpHelpIatMlResources.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.LargeImage")));
      this.bbuHelpHelpIatMlResources.Name = "bbuHelpHelpIatMlResources";
      this.bbuHelpHelpIatMlResources.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpIatMlResources_ItemClick);
      // 
      // bbuHelpHelpReleaseHistory
      // 
      this.bbuHelpHelpReleaseHistory.Caption = "What's New";
      this.bbuHelpHelpReleaseHistory.Id = 3;
      this.bbuHelpHelpReleaseHistory.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.Image")));
      this.bbuHelpHelpReleaseHistory.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.LargeImage")));
      this.bbuHelpHelpReleaseHistory.Name = "bbuHelpHelpReleaseHistory";
      this.bbuHelpHelpReleaseHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpReleaseHistory_ItemClick);
      // 
      // bbuHelpHelpAbout
      // 
      this.bbuHelpHelpAbout.Caption = "About";
      this.bbuHelpHelpAbout.Id = 4;
      this.bbuHelpHelpAbout.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHelpHelpAbout.ImageOptions.Image")));
      this.bbuHelpHelpAbout.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHelpHelpAbout.ImageOptions.LargeImage")));
      this.bbuHelpHelpAbout.Name = "bbuHelpHelpAbout";
      this.bbuHelpHelpAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpAbout_ItemClick);
      // 
      // bbuAnalyticsStructureCentrality
      // 
      this.bbuAnalyticsStructureCentrality.Caption = "Centrality";
      this.bbuAnalyticsStructureCentrality.Id = 5;
      this.bbuAnalyticsStructureCentrality.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCentrality;
      this.bbuAnalyticsStructureCentrality.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCentrality32;
      this.bbuAnalyticsStructureCentrality.Name = "bbuAnalyticsStructureCentrality";
      this.bbuAnalyticsStructureCentrality.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsStructureCentrality_ItemClick);
      // 
      // bbuInsertEntitiesNewCategory
      // 
      this.bbuInsertEntitiesNewCategory.Caption = "New Category";
      this.bbuInsertEntitiesNewCategory.Id = 6;
      this.bbuInsertEntitiesNewCategory.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Category_New32;
      this.bbuInsertEntitiesNewCategory.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Category_New32;
      this.bbuInsertEntitiesNewCategory.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.C);
      this.bbuInsertEntitiesNewCategory.Name = "bbuInsertEntitiesNewCategory";
      this.bbuInsertEntitiesNewCategory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertEntitiesNewCategory_ItemClick);
      // 
      // bbuInsertEntitiesNewAtom
      // 
      this.bbuInsertEntitiesNewAtom.Caption = "New Atom";
      this.bbuInsertEntitiesNewAtom.Id = 7;
      this.bbuInsertEntitiesNewAtom.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Atom_New32;
      this.bbuInsertEntitiesNewAtom.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Atom_New32;
      this.bbuInsertEntitiesNewAtom.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.A);
      this.bbuInsertEntitiesNewAtom.Name = "bbuInsertEntitiesNewAtom";
      this.bbuInsertEntitiesNewAtom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertEntitiesNewAtom_ItemClick);
      // 
      // bbuInsertFeaturesNewProperty
      // 
      this.bbuInsertFeaturesNewProperty.Caption = "New Property";
      this.bbuInsertFeaturesNewProperty.Id = 8;
      this.bbuInsertFeaturesNewProperty.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Property_New32;
      this.bbuInsertFeaturesNewProperty.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Property_New32;
      this.bbuInsertFeaturesNewProperty.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.P);
      this.bbuInsertFeaturesNewProperty.Name = "bbuInsertFeaturesNewProperty";
      this.bbuInsertFeaturesNewProperty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertFeaturesNewProperty_ItemClick);
      // 
      // bbuInsertFeaturesNewAssociation
      // 
      this.bbuInsertFeaturesNewAssociation.Caption = "New Association";
      this.bbuInsertFeaturesNewAssociation.Id = 9;
      this.bbuInsertFeaturesNewAssociation.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Association_New32;
      this.bbuInsertFeaturesNewAssociation.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Association_New32;
      this.bbuInsertFeaturesNewAssociation.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.I);
      this.bbuInsertFeaturesNewAssociation.Name = "bbuInsertFeaturesNewAssociation";
      this.bbuInsertFeaturesNewAssociation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertFeaturesNewAssociation_ItemClick);
      // 
      // bbuInsertFacetNewValue
      // 
      this.bbuInsertFacetNewValue.Caption = "New Value";
      this.bbuInsertFacetNewValue.Id = 10;
      this.bbuInsertFacetNewValue.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Value_New32;
      this.bbuInsertFacetNewValue.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Value_New32;
      this.bbuInsertFacetNewValue.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.V);
      this.bbuInsertFacetNewValue.Name = "bbuInsertFacetNewValue";
      this.bbuInsertFacetNewValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertFacetNewValue_ItemClick);
      // 
      // bbuInsertFacetNewLink
      // 
      this.bbuInsertFacetNewLink.Caption = "New Link";
      this.bbuInsertFacetNewLink.Id = 11;
      this.bbuInsertFacetNewLink.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Link_New32;
      this.bbuInsertFacetNewLink.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Link_New32;
      this.bbuInsertFacetNewLink.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.L);
      this.bbuInsertFacetNewLink.Name = "bbuInsertFacetNewLink";
      this.bbuInsertFacetNewLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertFacetNewLink_ItemClick);
      // 
      // bbuViewShowReload
      // 
      this.bbuViewShowReload.Caption = "Reload";
      this.bbuViewShowReload.Id = 12;
      this.bbuViewShowReload.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowReload.ImageOptions.Image")));
      this.bbuViewShowReload.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowReload.ImageOptions.LargeImage")));
      this.bbuViewShowReload.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
      this.bbuViewShowReload.Name = "bbuViewShowReload";
      this.bbuViewShowReload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewShowReload_ItemClick);
      // 
      // bbuViewShowCollapseAll
      // 
      this.bbuViewShowCollapseAll.Caption = "Collapse All";
      this.bbuViewShowCollapseAll.Id = 13;
      this.bbuViewShowCollapseAll.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowCollapseAll.ImageOptions.Image")));
      this.bbuViewShowCollapseAll.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowCollapseAll.ImageOptions.LargeImage")));
      this.bbuViewShowCollapseAll.Name = "bbuViewShowCollapseAll";
      this.bbuViewShowCollapseAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      this.bbuViewShowCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewShowCollapseAll_ItemClick);
      // 
      // bbuViewShowExpandAll
      // 
      this.bbuViewShowExpandAll.Caption = "Expand All";
      this.bbuViewShowExpandAll.Id = 14;
      this.bbuViewShowExpandAll.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowExpandAll.ImageOptions.Image")));
      this.bbuViewShowExpandAll.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowExpandAll.ImageOptions.LargeImage")));
      this.bbuViewShowExpandAll.Name = "bbuViewShowExpandAll";
      this.bbuViewShowExpandAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      this.bbuViewShowExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewShowExpandAll_ItemClick);
      // 
      // bbuViewShowOrganise
      // 
      this.bbuViewShowOrganise.ActAsDropDown = true;
      this.bbuViewShowOrganise.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.bbuViewShowOrganise.Caption = "Organise";
      this.bbuViewShowOrganise.DropDownControl = this.pmuViewShowOrganise;
      this.bbuViewShowOrganise.Id = 15;
      this.bbuViewShowOrganise.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowOrganise.ImageOptions.Image")));
      this.bbuViewShowOrganise.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowOrganise.ImageOptions.LargeImage")));
      this.bbuViewShowOrganise.Name = "bbuViewShowOrganise";
      // 
      // pmuViewShowOrganise
      // 
      this.pmuViewShowOrganise.Name = "pmuViewShowOrganise";
      this.pmuViewShowOrganise.Ribbon = this.ribMain;
      // 
      // bbuViewShowViewBy
      // 
      this.bbuViewShowViewBy.ActAsDropDown = true;
      this.bbuViewShowViewBy.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.bbuViewShowViewBy.Caption = "View By";
      this.bbuViewShowViewBy.DropDownControl = this.pmuViewShowViewBy;
      this.bbuViewShowViewBy.Id = 16;
      this.bbuViewShowViewBy.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowViewBy.ImageOptions.Image")));
      this.bbuViewShowViewBy.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowViewBy.ImageOptions.LargeImage")));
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
      this.bchkViewShowIdentifiers.Id = 19;
      this.bchkViewShowIdentifiers.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowIdentifiers;
      this.bchkViewShowIdentifiers.Name = "bchkViewShowIdentifiers";
      // 
      // bchkViewShowInherited
      // 
      this.bchkViewShowInherited.Caption = "Inherited";
      this.bchkViewShowInherited.Id = 20;
      this.bchkViewShowInherited.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowInherited;
      this.bchkViewShowInherited.Name = "bchkViewShowInherited";
      // 
      // bchkViewHighlightsToggle
      // 
      this.bchkViewHighlightsToggle.Caption = "Toggle";
      this.bchkViewHighlightsToggle.Id = 21;
      this.bchkViewHighlightsToggle.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bchkViewHighlightsToggle.ImageOptions.Image")));
      this.bchkViewHighlightsToggle.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bchkViewHighlightsToggle.ImageOptions.LargeImage")));
      this.bchkViewHighlightsToggle.Name = "bchkViewHighlightsToggle";
      this.bchkViewHighlightsToggle.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bchkViewHighlightsToggle_CheckedChanged);
      // 
      // bbuViewHighlightsManage
      // 
      this.bbuViewHighlightsManage.Caption = "Manage";
      this.bbuViewHighlightsManage.Id = 22;
      this.bbuViewHighlightsManage.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuViewHighlightsManage.ImageOptions.Image")));
      this.bbuViewHighlightsManage.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuViewHighlightsManage.ImageOptions.LargeImage")));
      this.bbuViewHighlightsManage.Name = "bbuViewHighlightsManage";
      this.bbuViewHighlightsManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewHighlightsManage_ItemClick);
      // 
      // bchkViewPanelsBookmarks
      // 
      this.bchkViewPanelsBookmarks.Caption = "Bookmarks";
      this.bchkViewPanelsBookmarks.Id = 23;
      this.bchkViewPanelsBookmarks.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowBookmarks;
      this.bchkViewPanelsBookmarks.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.B);
      this.bchkViewPanelsBookmarks.Name = "bchkViewPanelsBookmarks";
      // 
      // bchkViewPanelsComments
      // 
      this.bchkViewPanelsComments.Caption = "Comments";
      this.bchkViewPanelsComments.Id = 24;
      this.bchkViewPanelsComments.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowComments;
      this.bchkViewPanelsComments.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.C);
      this.bchkViewPanelsComments.Name = "bchkViewPanelsComments";
      // 
      // bchkViewPanelsContent
      // 
      this.bchkViewPanelsContent.Caption = "Content";
      this.bchkViewPanelsContent.Id = 25;
      this.bchkViewPanelsContent.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowContent;
      this.bchkViewPanelsContent.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowContent32;
      this.bchkViewPanelsContent.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.T);
      this.bchkViewPanelsContent.Name = "bchkViewPanelsContent";
      // 
      // bbuViewWindowsCloseAllPages
      // 
      this.bbuViewWindowsCloseAllPages.Caption = "Close All Pages";
      this.bbuViewWindowsCloseAllPages.Id = 26;
      this.bbuViewWindowsCloseAllPages.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.CloseAllPages32;
      this.bbuViewWindowsCloseAllPages.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.CloseAllPages32;
      this.bbuViewWindowsCloseAllPages.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.W);
      this.bbuViewWindowsCloseAllPages.Name = "bbuViewWindowsCloseAllPages";
      // 
      // bchkViewWindowsSplitNone
      // 
      this.bchkViewWindowsSplitNone.Caption = "No Split";
      this.bchkViewWindowsSplitNone.Id = 27;
      this.bchkViewWindowsSplitNone.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitNone;
      this.bchkViewWindowsSplitNone.Name = "bchkViewWindowsSplitNone";
      // 
      // bchkViewWindowsSplitHorizontal
      // 
      this.bchkViewWindowsSplitHorizontal.Caption = "Split Horizontally";
      this.bchkViewWindowsSplitHorizontal.Id = 28;
      this.bchkViewWindowsSplitHorizontal.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitHorizontal;
      this.bchkViewWindowsSplitHorizontal.Name = "bchkViewWindowsSplitHorizontal";
      // 
      // bchkViewWindowsSplitVertical
      // 
      this.bchkViewWindowsSplitVertical.Caption = "Split Vertically";
      this.bchkViewWindowsSplitVertical.Id = 29;
      this.bchkViewWindowsSplitVertical.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitVertical;
      this.bchkViewWindowsSplitVertical.Name = "bchkViewWindowsSplitVertical";
      // 
      // bbuViewWindowsList
      // 
      this.bbuViewWindowsList.ActAsDropDown = true;
      this.bbuViewWindowsList.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.bbuViewWindowsList.Caption = "Window List";
      this.bbuViewWindowsList.DropDownControl = this.pmuViewWindowsList;
      this.bbuViewWindowsList.Id = 30;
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
      // bbuHomeOntologySave
      // 
      this.bbuHomeOntologySave.Caption = "Save";
      this.bbuHomeOntologySave.Id = 31;
      this.bbuHomeOntologySave.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOntologySave.ImageOptions.Image")));
      this.bbuHomeOntologySave.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOntologySave.ImageOptions.LargeImage")));
      this.bbuHomeOntologySave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
      this.bbuHomeOntologySave.Name = "bbuHomeOntologySave";
      this.bbuHomeOntologySave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeOntologySave_ItemClick);
      // 
      // bbuHomeOntologyReturn
      // 
      this.bbuHomeOntologyReturn.Caption = "Return to Owner";
      this.bbuHomeOntologyReturn.Id = 32;
      this.bbuHomeOntologyReturn.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOntologyReturn.ImageOptions.Image")));
      this.bbuHomeOntologyReturn.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOntologyReturn.ImageOptions.LargeImage")));
      this.bbuHomeOntologyReturn.Name = "bbuHomeOntologyReturn";
      this.bbuHomeOntologyReturn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeOntologyReturn_ItemClick);
      // 
      // bbuHomeElementProperties
      // 
      this.bbuHomeElementProperties.Caption = "Properties";
      this.bbuHomeElementProperties.Id = 33;
      this.bbuHomeElementProperties.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeElementProperties.ImageOptions.Image")));
      this.bbuHomeElementProperties.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeElementProperties.ImageOptions.LargeImage")));
      this.bbuHomeElementProperties.Name = "bbuHomeElementProperties";
      this.bbuHomeElementProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeElementProperties_ItemClick);
      // 
      // bbuHomeElementDelete
      // 
      this.bbuHomeElementDelete.Caption = "Delete";
      this.bbuHomeElementDelete.Id = 34;
      this.bbuHomeElementDelete.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeElementDelete.ImageOptions.Image")));
      this.bbuHomeElementDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeElementDelete.ImageOptions.LargeImage")));
      this.bbuHomeElementDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete);
      this.bbuHomeElementDelete.Name = "bbuHomeElementDelete";
      this.bbuHomeElementDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeElementDelete_ItemClick);
      // 
      // bbuHomeInfoStats
      // 
      this.bbuHomeInfoStats.Caption = "Statistics";
      this.bbuHomeInfoStats.Id = 35;
      this.bbuHomeInfoStats.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeInfoStats.ImageOptions.Image")));
      this.bbuHomeInfoStats.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeInfoStats.ImageOptions.LargeImage")));
      this.bbuHomeInfoStats.Name = "bbuHomeInfoStats";
      this.bbuHomeInfoStats.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeInfoStats_ItemClick);
      // 
      // bbuHomeInfoValidate
      // 
      this.bbuHomeInfoValidate.Caption = "Validate";
      this.bbuHomeInfoValidate.Id = 36;
      this.bbuHomeInfoValidate.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeInfoValidate.ImageOptions.Image")));
      this.bbuHomeInfoValidate.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeInfoValidate.ImageOptions.LargeImage")));
      this.bbuHomeInfoValidate.Name = "bbuHomeInfoValidate";
      this.bbuHomeInfoValidate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeInfoValidate_ItemClick);
      // 
      // bbuHomeOperationsPrune
      // 
      this.bbuHomeOperationsPrune.Caption = "Prune";
      this.bbuHomeOperationsPrune.Id = 38;
      this.bbuHomeOperationsPrune.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOperationsPrune.ImageOptions.Image")));
      this.bbuHomeOperationsPrune.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOperationsPrune.ImageOptions.LargeImage")));
      this.bbuHomeOperationsPrune.Name = "bbuHomeOperationsPrune";
      this.bbuHomeOperationsPrune.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeOperationsPrune_ItemClick);
      // 
      // bbuHomeOperationsMerge
      // 
      this.bbuHomeOperationsMerge.Caption = "Merge";
      this.bbuHomeOperationsMerge.Id = 39;
      this.bbuHomeOperationsMerge.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOperationsMerge.ImageOptions.Image")));
      this.bbuHomeOperationsMerge.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOperationsMerge.ImageOptions.LargeImage")));
      this.bbuHomeOperationsMerge.Name = "bbuHomeOperationsMerge";
      this.bbuHomeOperationsMerge.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeOperationsMerge_ItemClick);
      // 
      // bbuHomeOperationsExtract
      // 
      this.bbuHomeOperationsExtract.Caption = "Extract";
      this.bbuHomeOperationsExtract.Id = 40;
      this.bbuHomeOperationsExtract.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOperationsExtract.ImageOptions.Image")));
      this.bbuHomeOperationsExtract.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeOperationsExtract.ImageOptions.LargeImage")));
      this.bbuHomeOperationsExtract.Name = "bbuHomeOperationsExtract";
      this.bbuHomeOperationsExtract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeOperationsExtract_ItemClick);
      // 
      // bbuHomeTermsManage
      // 
      this.bbuHomeTermsManage.Caption = "Manage Terms";
      this.bbuHomeTermsManage.Id = 41;
      this.bbuHomeTermsManage.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.TermList;
      this.bbuHomeTermsManage.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.TermList32;
      this.bbuHomeTermsManage.Name = "bbuHomeTermsManage";
      this.bbuHomeTermsManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeTermsManage_ItemClick);
      // 
      // bbuHomeEmbeddedContext
      // 
      this.bbuHomeEmbeddedContext.Caption = "(context)";
      this.bbuHomeEmbeddedContext.Id = 42;
      this.bbuHomeEmbeddedContext.Name = "bbuHomeEmbeddedContext";
      // 
      // bbuHomeTeamAnalysts
      // 
      this.bbuHomeTeamAnalysts.Caption = "Analysts";
      this.bbuHomeTeamAnalysts.Id = 43;
      this.bbuHomeTeamAnalysts.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeTeamAnalysts.ImageOptions.Image")));
      this.bbuHomeTeamAnalysts.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuHomeTeamAnalysts.ImageOptions.LargeImage")));
      this.bbuHomeTeamAnalysts.Name = "bbuHomeTeamAnalysts";
      this.bbuHomeTeamAnalysts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeTeamAnalysts_ItemClick);
      // 
      // bbuAnalyticsStructureContextCoverage
      // 
      this.bbuAnalyticsStructureContextCoverage.Caption = "Context Coverage";
      this.bbuAnalyticsStructureContextCoverage.Id = 48;
      this.bbuAnalyticsStructureContextCoverage.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsContextCoverage;
      this.bbuAnalyticsStructureContextCoverage.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsContextCoverage32;
      this.bbuAnalyticsStructureContextCoverage.Name = "bbuAnalyticsStructureContextCoverage";
      this.bbuAnalyticsStructureContextCoverage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsStructureContextCoverage_ItemClick);
      // 
      // bbuAnalyticsContentReadability
      // 
      this.bbuAnalyticsContentReadability.Caption = "Readability";
      this.bbuAnalyticsContentReadability.Id = 49;
      this.bbuAnalyticsContentReadability.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsReadability;
      this.bbuAnalyticsContentReadability.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsReadability32;
      this.bbuAnalyticsContentReadability.Name = "bbuAnalyticsContentReadability";
      this.bbuAnalyticsContentReadability.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContentReadability_ItemClick);
      // 
      // bbuAnalyticsContentElementDensity
      // 
      this.bbuAnalyticsContentElementDensity.Caption = "Element Density";
      this.bbuAnalyticsContentElementDensity.Id = 50;
      this.bbuAnalyticsContentElementDensity.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsElementDensity;
      this.bbuAnalyticsContentElementDensity.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsElementDensity32;
      this.bbuAnalyticsContentElementDensity.Name = "bbuAnalyticsContentElementDensity";
      this.bbuAnalyticsContentElementDensity.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContentElementDensity_ItemClick);
      // 
      // bbuAnalyticsPatternsCollocation
      // 
      this.bbuAnalyticsPatternsCollocation.ActAsDropDown = true;
      this.bbuAnalyticsPatternsCollocation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.bbuAnalyticsPatternsCollocation.Caption = "Collocation";
      this.bbuAnalyticsPatternsCollocation.DropDownControl = this.pmuAnalyticsPatternsCollocation;
      this.bbuAnalyticsPatternsCollocation.Id = 51;
      this.bbuAnalyticsPatternsCollocation.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCollocation;
      this.bbuAnalyticsPatternsCollocation.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCollocation32;
      this.bbuAnalyticsPatternsCollocation.Name = "bbuAnalyticsPatternsCollocation";
      // 
      // pmuAnalyticsPatternsCollocation
      // 
      this.pmuAnalyticsPatternsCollocation.ItemLinks.Add(this.bbuAnalyticsPatternsCollocationLexical);
      this.pmuAnalyticsPatternsCollocation.ItemLinks.Add(this.bbuAnalyticsPatternsCollocationLexicalSemantic);
      this.pmuAnalyticsPatternsCollocation.ItemLinks.Add(this.bbuAnalyticsPatternsCollocationSemanticLexical);
      this.pmuAnalyticsPatternsCollocation.ItemLinks.Add(this.bbuAnalyticsPatternsCollocationSemantic);
      this.pmuAnalyticsPatternsCollocation.Name = "pmuAnalyticsPatternsCollocation";
      this.pmuAnalyticsPatternsCollocation.Ribbon = this.ribMain;
      // 
      // bbuAnalyticsPatternsCollocationLexical
      // 
      this.bbuAnalyticsPatternsCollocationLexical.Caption = "Lexical";
      this.bbuAnalyticsPatternsCollocationLexical.Id = 52;
      this.bbuAnalyticsPatternsCollocationLexical.Name = "bbuAnalyticsPatternsCollocationLexical";
      this.bbuAnalyticsPatternsCollocationLexical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCollocationLexical_ItemClick);
      // 
      // bbuAnalyticsPatternsCollocationLexicalSemantic
      // 
      this.bbuAnalyticsPatternsCollocationLexicalSemantic.Caption = "Lexical/Semantic";
      this.bbuAnalyticsPatternsCollocationLexicalSemantic.Id = 53;
      this.bbuAnalyticsPatternsCollocationLexicalSemantic.Name = "bbuAnalyticsPatternsCollocationLexicalSemantic";
      this.bbuAnalyticsPatternsCollocationLexicalSemantic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCollocationLexicalSemantic_ItemClick);
      // 
      // bbuAnalyticsPatternsCollocationSemanticLexical
      // 
      this.bbuAnalyticsPatternsCollocationSemanticLexical.Caption = "Semantic/Lexical";
      this.bbuAnalyticsPatternsCollocationSemanticLexical.Id = 54;
      this.bbuAnalyticsPatternsCollocationSemanticLexical.Name = "bbuAnalyticsPatternsCollocationSemanticLexical";
      this.bbuAnalyticsPatternsCollocationSemanticLexical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCollocationSemanticLexical_ItemClick);
      // 
      // bbuAnalyticsPatternsCollocationSemantic
      // 
      this.bbuAnalyticsPatternsCollocationSemantic.Caption = "Semantic";
      this.bbuAnalyticsPatternsCollocationSemantic.Id = 55;
      this.bbuAnalyticsPatternsCollocationSemantic.Name = "bbuAnalyticsPatternsCollocationSemantic";
      this.bbuAnalyticsPatternsCollocationSemantic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCollocationSemantic_ItemClick);
      // 
      // bbuAnalyticsSemanticsDenotation
      // 
      this.bbuAnalyticsSemanticsDenotation.Caption = "Denotation";
      this.bbuAnalyticsSemanticsDenotation.Id = 56;
      this.bbuAnalyticsSemanticsDenotation.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsDenotation;
      this.bbuAnalyticsSemanticsDenotation.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsDenotation32;
      this.bbuAnalyticsSemanticsDenotation.Name = "bbuAnalyticsSemanticsDenotation";
      this.bbuAnalyticsSemanticsDenotation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsSemanticsDenotation_ItemClick);
      // 
      // bbuViewShowGroupsOnly
      // 
      this.bbuViewShowGroupsOnly.Caption = "Groups Only";
      this.bbuViewShowGroupsOnly.Id = 57;
      this.bbuViewShowGroupsOnly.ImageOptions.Image = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowGroupsOnly.ImageOptions.Image")));
      this.bbuViewShowGroupsOnly.ImageOptions.LargeImage = ((System.Drawing.Image)(wndResources.GetObject("bbuViewShowGroupsOnly.ImageOptions.LargeImage")));
      this.bbuViewShowGroupsOnly.Name = "bbuViewShowGroupsOnly";
      this.bbuViewShowGroupsOnly.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      this.bbuViewShowGroupsOnly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewShowGroupsOnly_ItemClick);
      // 
      // bbuAnalyticsContentWordFrequency
      // 
      this.bbuAnalyticsContentWordFrequency.Caption = "Word Frequency";
      this.bbuAnalyticsContentWordFrequency.Id = 58;
      this.bbuAnalyticsContentWordFrequency.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsWordFrequency;
      this.bbuAnalyticsContentWordFrequency.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsWordFrequency32;
      this.bbuAnalyticsContentWordFrequency.Name = "bbuAnalyticsContentWordFrequency";
      this.bbuAnalyticsContentWordFrequency.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContentWordFrequency_ItemClick);
      // 
      // bbuInsertDenotationsNewDenotations
      // 
      this.bbuInsertDenotationsNewDenotations.Caption = "New Denotations";
      this.bbuInsertDenotationsNewDenotations.Id = 59;
      this.bbuInsertDenotationsNewDenotations.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Denotations_New32;
      this.bbuInsertDenotationsNewDenotations.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Denotations_New32;
      this.bbuInsertDenotationsNewDenotations.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.D);
      this.bbuInsertDenotationsNewDenotations.Name = "bbuInsertDenotationsNewDenotations";
      this.bbuInsertDenotationsNewDenotations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertDenotationsNewDenotations_ItemClick);
      // 
      // bchkViewPanelsTypeDiagram
      // 
      this.bchkViewPanelsTypeDiagram.Caption = "Type Diagram";
      this.bchkViewPanelsTypeDiagram.Id = 61;
      this.bchkViewPanelsTypeDiagram.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowDiagramOntoType;
      this.bchkViewPanelsTypeDiagram.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowDiagramOntoType32;
      this.bchkViewPanelsTypeDiagram.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.T);
      this.bchkViewPanelsTypeDiagram.Name = "bchkViewPanelsTypeDiagram";
      // 
      // bchkViewPanelsInstanceDiagram
      // 
      this.bchkViewPanelsInstanceDiagram.Caption = "Instance Diagram";
      this.bchkViewPanelsInstanceDiagram.Id = 62;
      this.bchkViewPanelsInstanceDiagram.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowDiagramOntoInstance;
      this.bchkViewPanelsInstanceDiagram.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowDiagramOntoInstance32;
      this.bchkViewPanelsInstanceDiagram.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.I);
      this.bchkViewPanelsInstanceDiagram.Name = "bchkViewPanelsInstanceDiagram";
      // 
      // ripHome
      // 
      this.ripHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
      this.ripgHomeOntology,
      this.ripgHomeElement,
      this.ripgHomeInfo,
      this.ripgHomeOperations,
      this.ripgHomeTerms,
      this.ripgHomeEmbedded,
      this.ripgHomeTeam});
      this.ripHome.Name = "ripHome";
      this.ripHome.Text = "Home";
      // 
      // ripgHomeOntology
      // 
      this.ripgHomeOntology.ItemLinks.Add(this.bbuHomeOntologyReturn);
      this.ripgHomeOntology.ItemLinks.Add(this.bbuHomeOntologySave);
      this.ripgHomeOntology.ItemLinks.Add(this.bbuViewShowReload);
      this.ripgHomeOntology.Name = "ripgHomeOntology";
      this.ripgHomeOntology.Text = "Ontology";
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
      this.ripgHomeInfo.ItemLinks.Add(this.bbuHomeInfoValidate);
      this.ripgHomeInfo.Name = "ripgHomeInfo";
      this.ripgHomeInfo.Text = "Info";
      // 
      // ripgHomeOperations
      // 
      this.ripgHomeOperations.ItemLinks.Add(this.bbuHomeOperationsPrune, true);
      this.ripgHomeOperations.ItemLinks.Add(this.bbuHomeOperationsMerge);
      this.ripgHomeOperations.ItemLinks.Add(this.bbuHomeOperationsExtract);
      this.ripgHomeOperations.Name = "ripgHomeOperations";
      this.ripgHomeOperations.Text = "Operations";
      // 
      // ripgHomeTerms
      // 
      this.ripgHomeTerms.ItemLinks.Add(this.bbuHomeTermsManage);
      this.ripgHomeTerms.Name = "ripgHomeTerms";
      this.ripgHomeTerms.Text = "Terms";
      // 
      // ripgHomeEmbedded
      // 
      this.ripgHomeEmbedded.ItemLinks.Add(this.bbuHomeEmbeddedContext);
      this.ripgHomeEmbedded.Name = "ripgHomeEmbedded";
      this.ripgHomeEmbedded.Text = "Embedded";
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
      this.ripgViewShow.ItemLinks.Add(this.bbuViewShowGroupsOnly);
      this.ripgViewShow.ItemLinks.Add(this.bbuViewShowExpandAll);
      this.ripgViewShow.ItemLinks.Add(this.bbuViewShowOrganise, true);
      this.ripgViewShow.ItemLinks.Add(this.bbuViewShowViewBy);
      this.ripgViewShow.ItemLinks.Add(this.bchkViewShowIdentifiers, true);
      this.ripgViewShow.ItemLinks.Add(this.bchkViewShowInherited);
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
      this.ripgViewPanels.ItemLinks.Add(this.bchkViewPanelsContent, true);
      this.ripgViewPanels.ItemLinks.Add(this.bchkViewPanelsTypeDiagram);
      this.ripgViewPanels.ItemLinks.Add(this.bchkViewPanelsInstanceDiagram);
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
      this.ripgInsertEntities,
      this.ripgInsertFeatures,
      this.ripgInsertFacets,
      this.ripgInsertDenotations});
      this.ripInsert.Name = "ripInsert";
      this.ripInsert.Text = "Insert";
      // 
      // ripgInsertEntities
      // 
      this.ripgInsertEntities.ItemLinks.Add(this.bbuInsertEntitiesNewCategory);
      this.ripgInsertEntities.ItemLinks.Add(this.bbuInsertEntitiesNewAtom);
      this.ripgInsertEntities.Name = "ripgInsertEntities";
      this.ripgInsertEntities.Text = "Entities";
      // 
      // ripgInsertFeatures
      // 
      this.ripgInsertFeatures.ItemLinks.Add(this.bbuInsertFeaturesNewProperty);
      this.ripgInsertFeatures.ItemLinks.Add(this.bbuInsertFeaturesNewAssociation);
      this.ripgInsertFeatures.Name = "ripgInsertFeatures";
      this.ripgInsertFeatures.Text = "Features";
      // 
      // ripgInsertFacets
      // 
      this.ripgInsertFacets.ItemLinks.Add(this.bbuInsertFacetNewValue);
      this.ripgInsertFacets.ItemLinks.Add(this.bbuInsertFacetNewLink);
      this.ripgInsertFacets.Name = "ripgInsertFacets";
      this.ripgInsertFacets.Text = "Facets";
      // 
      // ripgInsertDenotations
      // 
      this.ripgInsertDenotations.ItemLinks.Add(this.bbuInsertDenotationsNewDenotations);
      this.ripgInsertDenotations.Name = "ripgInsertDenotations";
      this.ripgInsertDenotations.Text = "Denotations";
      // 
      // ripAnalytics
      // 
      this.ripAnalytics.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
      this.ripgAnalyticsContent,
      this.ripgAnalyticsStructure,
      this.ripgAnalyticsPatterns,
      this.ripgAnalyticsSemantics});
      this.ripAnalytics.Name = "ripAnalytics";
      this.ripAnalytics.Text = "Analytics";
      // 
      // ripgAnalyticsContent
      // 
      this.ripgAnalyticsContent.ItemLinks.Add(this.bbuAnalyticsContentWordFrequency);
      this.ripgAnalyticsContent.ItemLinks.Add(this.bbuAnalyticsContentReadability);
      this.ripgAnalyticsContent.ItemLinks.Add(this.bbuAnalyticsContentElementDensity);
      this.ripgAnalyticsContent.Name = "ripgAnalyticsContent";
      this.ripgAnalyticsContent.Text = "Content";
      // 
      // ripgAnalyticsStructure
      // 
      this.ripgAnalyticsStructure.ItemLinks.Add(this.bbuAnalyticsStructureContextCoverage);
      this.ripgAnalyticsStructure.ItemLinks.Add(this.bbuAnalyticsStructureCentrality);
      this.ripgAnalyticsStructure.Name = "ripgAnalyticsStructure";
      this.ripgAnalyticsStructure.Text = "Structure";
      // 
      // ripgAnalyticsPatterns
      // 
      this.ripgAnalyticsPatterns.ItemLinks.Add(this.bbuAnalyticsPatternsCollocation);
      this.ripgAnalyticsPatterns.Name = "ripgAnalyticsPatterns";
      this.ripgAnalyticsPatterns.Text = "Patterns";
      // 
      // ripgAnalyticsSemantics
      // 
      this.ripgAnalyticsSemantics.ItemLinks.Add(this.bbuAnalyticsSemanticsDenotation);
      this.ripgAnalyticsSemantics.Name = "ripgAnalyticsSemantics";
      this.ripgAnalyticsSemantics.Text = "Semantics";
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
      this.ripgHelpHelp.ItemLinks.Add(this.bbuHelpHelpIUsersManual);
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
      // cxmuCategory
      // 
      this.cxmuCategory.Items.AddRange(new ToolStripItem[] {
                  this.cxmiCategoryGoToTypeCategory,
                  this.toolStripMenuItem1,
                  this.cxmiCategoryAddNewSubType,
                  this.cxmiCategoryAddNewAtom,
                  this.cxmiCategoryAddNewValue,
                  this.cxmiCategoryAddNewLink,
                  this.cxmiCategoryAddNewProperty,
                  this.cxmiCategoryAddNewAssociation,
                  this.toolStripSeparator9,
                  this.cxmiCategoryBookmark,
                  this.cxmiCategoryComment,
                  this.toolStripMenuItem2,
                  this.cxmiCategoryProperties,
                  this.cxmiCategoryDelete});
      this.cxmuCategory.Name = "cxmuCategory";
      this.cxmuCategory.Size = new System.Drawing.Size(197, 264);
      this.cxmuCategory.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuCategory_Opening);
      // 
      // cxmiCategoryGoToTypeCategory
      // 
      this.cxmiCategoryGoToTypeCategory.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiCategoryGoToTypeCategory.Name = "cxmiCategoryGoToTypeCategory";
      this.cxmiCategoryGoToTypeCategory.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryGoToTypeCategory.Text = "Go to Type Category";
      this.cxmiCategoryGoToTypeCategory.Click += new System.EventHandler(this.cxmiCategoryGoToTypeCategory_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(193, 6);
      // 
      // cxmiCategoryAddNewSubType
      // 
      this.cxmiCategoryAddNewSubType.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Category_New32;
      this.cxmiCategoryAddNewSubType.Name = "cxmiCategoryAddNewSubType";
      this.cxmiCategoryAddNewSubType.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryAddNewSubType.Text = "Add New Sub-Type...";
      this.cxmiCategoryAddNewSubType.Click += new System.EventHandler(this.cxmiCategoryAddNewSubType_Click);
      // 
      // cxmiCategoryAddNewAtom
      // 
      this.cxmiCategoryAddNewAtom.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Atom_New32;
      this.cxmiCategoryAddNewAtom.Name = "cxmiCategoryAddNewAtom";
      this.cxmiCategoryAddNewAtom.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryAddNewAtom.Text = "Add New Atom...";
      this.cxmiCategoryAddNewAtom.Click += new System.EventHandler(this.cxmiCategoryAddNewAtom_Click);
      // 
      // cxmiCategoryAddNewValue
      // 
      this.cxmiCategoryAddNewValue.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Value_New32;
      this.cxmiCategoryAddNewValue.Name = "cxmiCategoryAddNewValue";
      this.cxmiCategoryAddNewValue.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryAddNewValue.Text = "Add New Value...";
      this.cxmiCategoryAddNewValue.Click += new System.EventHandler(this.cxmiCategoryAddNewValue_Click);
      // 
      // cxmiCategoryAddNewLink
      // 
      this.cxmiCategoryAddNewLink.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Link_New32;
      this.cxmiCategoryAddNewLink.Name = "cxmiCategoryAddNewLink";
      this.cxmiCategoryAddNewLink.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryAddNewLink.Text = "Add New Link...";
      this.cxmiCategoryAddNewLink.Click += new System.EventHandler(this.cxmiCategoryAddNewLink_Click);
      // 
      // cxmiCategoryAddNewProperty
      // 
      this.cxmiCategoryAddNewProperty.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Property_New32;
      this.cxmiCategoryAddNewProperty.Name = "cxmiCategoryAddNewProperty";
      this.cxmiCategoryAddNewProperty.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryAddNewProperty.Text = "Add New Property...";
      this.cxmiCategoryAddNewProperty.Click += new System.EventHandler(this.cxmiCategoryAddNewProperty_Click);
      // 
      // cxmiCategoryAddNewAssociation
      // 
      this.cxmiCategoryAddNewAssociation.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Association_New32;
      this.cxmiCategoryAddNewAssociation.Name = "cxmiCategoryAddNewAssociation";
      this.cxmiCategoryAddNewAssociation.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryAddNewAssociation.Text = "Add New Association...";
      this.cxmiCategoryAddNewAssociation.Click += new System.EventHandler(this.cxmiCategoryAddNewAssociation_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(193, 6);
      // 
      // cxmiCategoryBookmark
      // 
      this.cxmiCategoryBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
      this.cxmiCategoryBookmark.Name = "cxmiCategoryBookmark";
      this.cxmiCategoryBookmark.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryBookmark.Text = "Bookmark";
      this.cxmiCategoryBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
      // 
      // cxmiCategoryComment
      // 
      this.cxmiCategoryComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
      this.cxmiCategoryComment.Name = "cxmiCategoryComment";
      this.cxmiCategoryComment.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryComment.Text = "Comment...";
      this.cxmiCategoryComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(193, 6);
      // 
      // cxmiCategoryProperties
      // 
      this.cxmiCategoryProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
      this.cxmiCategoryProperties.Name = "cxmiCategoryProperties";
      this.cxmiCategoryProperties.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryProperties.Text = "Properties";
      this.cxmiCategoryProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
      // 
      // cxmiCategoryDelete
      // 
      this.cxmiCategoryDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
      this.cxmiCategoryDelete.Name = "cxmiCategoryDelete";
      this.cxmiCategoryDelete.Size = new System.Drawing.Size(196, 22);
      this.cxmiCategoryDelete.Text = "Delete";
      this.cxmiCategoryDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
      // 
      // cxmuAtom
      // 
      this.cxmuAtom.Items.AddRange(new ToolStripItem[] {
                  this.cxmiAtomGoToTypeCategory,
                  this.toolStripSeparator1,
                  this.cxmiAtomAddNewValue,
                  this.cxmiAtomAddNewLink,
                  this.toolStripSeparator10,
                  this.cxmiAtomBookmark,
                  this.cxmiAtomComment,
                  this.toolStripSeparator2,
                  this.cxmiAtomProperties,
                  this.cxmiAtomDelete});
      this.cxmuAtom.Name = "cxmuCategory";
      this.cxmuAtom.Size = new System.Drawing.Size(183, 176);
      this.cxmuAtom.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuAtom_Opening);
      // 
      // cxmiAtomGoToTypeCategory
      // 
      this.cxmiAtomGoToTypeCategory.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiAtomGoToTypeCategory.Name = "cxmiAtomGoToTypeCategory";
      this.cxmiAtomGoToTypeCategory.Size = new System.Drawing.Size(182, 22);
      this.cxmiAtomGoToTypeCategory.Text = "Go to Type Category";
      this.cxmiAtomGoToTypeCategory.Click += new System.EventHandler(this.cxmiAtomGoToTypeCategory_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
      // 
      // cxmiAtomAddNewValue
      // 
      this.cxmiAtomAddNewValue.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Value_New32;
      this.cxmiAtomAddNewValue.Name = "cxmiAtomAddNewValue";
      this.cxmiAtomAddNewValue.Size = new System.Drawing.Size(182, 22);
      this.cxmiAtomAddNewValue.Text = "Add New Value...";
      this.cxmiAtomAddNewValue.Click += new System.EventHandler(this.cxmiAtomAddNewValue_Click);
      // 
      // cxmiAtomAddNewLink
      // 
      this.cxmiAtomAddNewLink.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Link_New32;
      this.cxmiAtomAddNewLink.Name = "cxmiAtomAddNewLink";
      this.cxmiAtomAddNewLink.Size = new System.Drawing.Size(182, 22);
      this.cxmiAtomAddNewLink.Text = "Add New Link...";
      this.cxmiAtomAddNewLink.Click += new System.EventHandler(this.cxmiAtomAddNewLink_Click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      this.toolStripSeparator10.Size = new System.Drawing.Size(179, 6);
      // 
      // cxmiAtomBookmark
      // 
      this.cxmiAtomBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
      this.cxmiAtomBookmark.Name = "cxmiAtomBookmark";
      this.cxmiAtomBookmark.Size = new System.Drawing.Size(182, 22);
      this.cxmiAtomBookmark.Text = "Bookmark";
      this.cxmiAtomBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
      // 
      // cxmiAtomComment
      // 
      this.cxmiAtomComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
      this.cxmiAtomComment.Name = "cxmiAtomComment";
      this.cxmiAtomComment.Size = new System.Drawing.Size(182, 22);
      this.cxmiAtomComment.Text = "Comment...";
      this.cxmiAtomComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(179, 6);
      // 
      // cxmiAtomProperties
      // 
      this.cxmiAtomProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
      this.cxmiAtomProperties.Name = "cxmiAtomProperties";
      this.cxmiAtomProperties.Size = new System.Drawing.Size(182, 22);
      this.cxmiAtomProperties.Text = "Properties";
      this.cxmiAtomProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
      // 
      // cxmiAtomDelete
      // 
      this.cxmiAtomDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
      this.cxmiAtomDelete.Name = "cxmiAtomDelete";
      this.cxmiAtomDelete.Size = new System.Drawing.Size(182, 22);
      this.cxmiAtomDelete.Text = "Delete";
      this.cxmiAtomDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
      // 
      // cxmuProperty
      // 
      this.cxmuProperty.Items.AddRange(new ToolStripItem[] {
                  this.cxmiPropertyGoToOwnerCategory,
                  this.toolStripSeparator3,
                  this.cxmiPropertyBookmark,
                  this.cxmiPropertyComment,
                  this.toolStripSeparator11,
                  this.cxmiPropertyProperties,
                  this.cxmiPropertyDelete});
      this.cxmuProperty.Name = "cxmuCategory";
      this.cxmuProperty.Size = new System.Drawing.Size(193, 126);
      this.cxmuProperty.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuProperty_Opening);
      // 
      // cxmiPropertyGoToOwnerCategory
      // 
      this.cxmiPropertyGoToOwnerCategory.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiPropertyGoToOwnerCategory.Name = "cxmiPropertyGoToOwnerCategory";
      this.cxmiPropertyGoToOwnerCategory.Size = new System.Drawing.Size(192, 22);
      this.cxmiPropertyGoToOwnerCategory.Text = "Go to Owner Category";
      this.cxmiPropertyGoToOwnerCategory.Click += new System.EventHandler(this.cxmiPropertyGoToOwnerCategory_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(189, 6);
      // 
      // cxmiPropertyBookmark
      // 
      this.cxmiPropertyBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
      this.cxmiPropertyBookmark.Name = "cxmiPropertyBookmark";
      this.cxmiPropertyBookmark.Size = new System.Drawing.Size(192, 22);
      this.cxmiPropertyBookmark.Text = "Bookmark";
      this.cxmiPropertyBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
      // 
      // cxmiPropertyComment
      // 
      this.cxmiPropertyComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
      this.cxmiPropertyComment.Name = "cxmiPropertyComment";
      this.cxmiPropertyComment.Size = new System.Drawing.Size(192, 22);
      this.cxmiPropertyComment.Text = "Comment...";
      this.cxmiPropertyComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
      // 
      // toolStripSeparator11
      // 
      this.toolStripSeparator11.Name = "toolStripSeparator11";
      this.toolStripSeparator11.Size = new System.Drawing.Size(189, 6);
      // 
      // cxmiPropertyProperties
      // 
      this.cxmiPropertyProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
      this.cxmiPropertyProperties.Name = "cxmiPropertyProperties";
      this.cxmiPropertyProperties.Size = new System.Drawing.Size(192, 22);
      this.cxmiPropertyProperties.Text = "Properties";
      this.cxmiPropertyProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
      // 
      // cxmiPropertyDelete
      // 
      this.cxmiPropertyDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
      this.cxmiPropertyDelete.Name = "cxmiPropertyDelete";
      this.cxmiPropertyDelete.Size = new System.Drawing.Size(192, 22);
      this.cxmiPropertyDelete.Text = "Delete";
      this.cxmiPropertyDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
      // 
      // cxmuConnection
      // 
      this.cxmuConnection.Items.AddRange(new ToolStripItem[] { 
                  this.cxmiConnectionGoToOwnerCategory, 
                  this.cxmiConnectionGoToInverseConnection,
                  this.cxmiConnectionGoToTargetCategory, 
                  this.cxmiConnectionGoToOwnerAssociation, 
                  this.toolStripSeparator4, 
                  this.cxmiConnectionBookmark,
                  this.cxmiConnectionComment, 
                  this.toolStripSeparator12, 
                  this.cxmiConnectionProperties, 
                  this.cxmiConnectionDeleteAssociation});
      this.cxmuConnection.Name = "cxmuCategory";
      this.cxmuConnection.Size = new System.Drawing.Size(209, 192);
      this.cxmuConnection.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuConnection_Opening);
      // 
      // cxmiConnectionGoToOwnerCategory
      // 
      this.cxmiConnectionGoToOwnerCategory.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiConnectionGoToOwnerCategory.Name = "cxmiConnectionGoToOwnerCategory";
      this.cxmiConnectionGoToOwnerCategory.Size = new System.Drawing.Size(208, 22);
      this.cxmiConnectionGoToOwnerCategory.Text = "Go to Owner Category";
      this.cxmiConnectionGoToOwnerCategory.Click += new System.EventHandler(this.cxmiConnectionGoToOwnerCategory_Click);
      // 
      // cxmiConnectionGoToInverseConnection
      // 
      this.cxmiConnectionGoToInverseConnection.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiConnectionGoToInverseConnection.Name = "cxmiConnectionGoToInverseConnection";
      this.cxmiConnectionGoToInverseConnection.Size = new System.Drawing.Size(208, 22);
      this.cxmiConnectionGoToInverseConnection.Text = "Go to Inverse Connection";
      this.cxmiConnectionGoToInverseConnection.Click += new System.EventHandler(this.cxmiConnectionGoToInverseConnection_Click);
      // 
      // cxmiConnectionGoToTargetCategory
      // 
      this.cxmiConnectionGoToTargetCategory.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiConnectionGoToTargetCategory.Name = "cxmiConnectionGoToTargetCategory";
      this.cxmiConnectionGoToTargetCategory.Size = new System.Drawing.Size(208, 22);
      this.cxmiConnectionGoToTargetCategory.Text = "Go to Target Category";
      this.cxmiConnectionGoToTargetCategory.Click += new System.EventHandler(this.cxmiConnectionGoToTargetCategory_Click);
      // 
      // cxmiConnectionGoToOwnerAssociation
      // 
      this.cxmiConnectionGoToOwnerAssociation.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiConnectionGoToOwnerAssociation.Name = "cxmiConnectionGoToOwnerAssociation";
      this.cxmiConnectionGoToOwnerAssociation.Size = new System.Drawing.Size(208, 22);
      this.cxmiConnectionGoToOwnerAssociation.Text = "Go to Owner Association";
      this.cxmiConnectionGoToOwnerAssociation.Click += new System.EventHandler(this.cxmiConnectionGoToOwnerAssociation_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(205, 6);
      // 
      // cxmiConnectionBookmark
      // 
      this.cxmiConnectionBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
      this.cxmiConnectionBookmark.Name = "cxmiConnectionBookmark";
      this.cxmiConnectionBookmark.Size = new System.Drawing.Size(208, 22);
      this.cxmiConnectionBookmark.Text = "Bookmark";
      this.cxmiConnectionBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
      // 
      // cxmiConnectionComment
      // 
      this.cxmiConnectionComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
      this.cxmiConnectionComment.Name = "cxmiConnectionComment";
      this.cxmiConnectionComment.Size = new System.Drawing.Size(208, 22);
      this.cxmiConnectionComment.Text = "Comment...";
      this.cxmiConnectionComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
      // 
      // toolStripSeparator12
      // 
      this.toolStripSeparator12.Name = "toolStripSeparator12";
      this.toolStripSeparator12.Size = new System.Drawing.Size(205, 6);
      // 
      // cxmiConnectionProperties
      // 
      this.cxmiConnectionProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
      this.cxmiConnectionProperties.Name = "cxmiConnectionProperties";
      this.cxmiConnectionProperties.Size = new System.Drawing.Size(208, 22);
      this.cxmiConnectionProperties.Text = "Properties";
      this.cxmiConnectionProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
      // 
      // cxmiConnectionDeleteAssociation
      // 
      this.cxmiConnectionDeleteAssociation.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
      this.cxmiConnectionDeleteAssociation.Name = "cxmiConnectionDeleteAssociation";
      this.cxmiConnectionDeleteAssociation.Size = new System.Drawing.Size(208, 22);
      this.cxmiConnectionDeleteAssociation.Text = "Delete Association";
      this.cxmiConnectionDeleteAssociation.Click += new System.EventHandler(this.cxmiElementDelete_Click);
      // 
      // cxmuAssociation
      // 
      this.cxmuAssociation.Items.AddRange(new ToolStripItem[] {
                  this.cxmiAssociationGoToPrimaryConnection,
                  this.cxmiAssociationGoToSecondaryConnection,
                  this.toolStripSeparator5,
                  this.cxmiAssociationBookmark,
                  this.cxmiAssociationComment,
                  this.toolStripSeparator13,
                  this.cxmiAssociationProperties,
                  this.cxmiAssociationDelete});
      this.cxmuAssociation.Name = "cxmuCategory";
      this.cxmuAssociation.Size = new System.Drawing.Size(227, 148);
      this.cxmuAssociation.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuAssociation_Opening);
      // 
      // cxmiAssociationGoToPrimaryConnection
      // 
      this.cxmiAssociationGoToPrimaryConnection.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiAssociationGoToPrimaryConnection.Name = "cxmiAssociationGoToPrimaryConnection";
      this.cxmiAssociationGoToPrimaryConnection.Size = new System.Drawing.Size(226, 22);
      this.cxmiAssociationGoToPrimaryConnection.Text = "Go to Primary Connection";
      this.cxmiAssociationGoToPrimaryConnection.Click += new System.EventHandler(this.cxmiAssociationGoToPrimaryConnection_Click);
      // 
      // cxmiAssociationGoToSecondaryConnection
      // 
      this.cxmiAssociationGoToSecondaryConnection.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiAssociationGoToSecondaryConnection.Name = "cxmiAssociationGoToSecondaryConnection";
      this.cxmiAssociationGoToSecondaryConnection.Size = new System.Drawing.Size(226, 22);
      this.cxmiAssociationGoToSecondaryConnection.Text = "Go to Secondary Connection";
      this.cxmiAssociationGoToSecondaryConnection.Click += new System.EventHandler(this.cxmiAssociationGoToSecondaryConnection_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(223, 6);
      // 
      // cxmiAssociationBookmark
      // 
      this.cxmiAssociationBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
      this.cxmiAssociationBookmark.Name = "cxmiAssociationBookmark";
      this.cxmiAssociationBookmark.Size = new System.Drawing.Size(226, 22);
      this.cxmiAssociationBookmark.Text = "Bookmark";
      this.cxmiAssociationBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
      // 
      // cxmiAssociationComment
      // 
      this.cxmiAssociationComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
      this.cxmiAssociationComment.Name = "cxmiAssociationComment";
      this.cxmiAssociationComment.Size = new System.Drawing.Size(226, 22);
      this.cxmiAssociationComment.Text = "Comment...";
      this.cxmiAssociationComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
      // 
      // toolStripSeparator13
      // 
      this.toolStripSeparator13.Name = "toolStripSeparator13";
      this.toolStripSeparator13.Size = new System.Drawing.Size(223, 6);
      // 
      // cxmiAssociationProperties
      // 
      this.cxmiAssociationProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
      this.cxmiAssociationProperties.Name = "cxmiAssociationProperties";
      this.cxmiAssociationProperties.Size = new System.Drawing.Size(226, 22);
      this.cxmiAssociationProperties.Text = "Properties";
      this.cxmiAssociationProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
      // 
      // cxmiAssociationDelete
      // 
      this.cxmiAssociationDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
      this.cxmiAssociationDelete.Name = "cxmiAssociationDelete";
      this.cxmiAssociationDelete.Size = new System.Drawing.Size(226, 22);
      this.cxmiAssociationDelete.Text = "Delete";
      this.cxmiAssociationDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
      // 
      // cxmuValue
      // 
      this.cxmuValue.Items.AddRange(new ToolStripItem[] {
                  this.cxmiValueGoToOwnerEntity,
                  this.cxmiValueGoToTypeProperty,
                  this.toolStripSeparator6,
                  this.cxmiValueBookmark,
                  this.cxmiValueComment,
                  this.toolStripMenuItem3,
                  this.cxmiValueProperties,
                  this.cxmiValueDelete});
      this.cxmuValue.Name = "cxmuCategory";
      this.cxmuValue.Size = new System.Drawing.Size(180, 148);
      this.cxmuValue.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuValue_Opening);
      // 
      // cxmiValueGoToOwnerEntity
      // 
      this.cxmiValueGoToOwnerEntity.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiValueGoToOwnerEntity.Name = "cxmiValueGoToOwnerEntity";
      this.cxmiValueGoToOwnerEntity.Size = new System.Drawing.Size(179, 22);
      this.cxmiValueGoToOwnerEntity.Text = "Go to Owner Entity";
      this.cxmiValueGoToOwnerEntity.Click += new System.EventHandler(this.cxmiValueGoToOwnerEntity_Click);
      // 
      // cxmiValueGoToTypeProperty
      // 
      this.cxmiValueGoToTypeProperty.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiValueGoToTypeProperty.Name = "cxmiValueGoToTypeProperty";
      this.cxmiValueGoToTypeProperty.Size = new System.Drawing.Size(179, 22);
      this.cxmiValueGoToTypeProperty.Text = "Go to Type Property";
      this.cxmiValueGoToTypeProperty.Click += new System.EventHandler(this.cxmiValueGoToTypeProperty_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(176, 6);
      // 
      // cxmiValueBookmark
      // 
      this.cxmiValueBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
      this.cxmiValueBookmark.Name = "cxmiValueBookmark";
      this.cxmiValueBookmark.Size = new System.Drawing.Size(179, 22);
      this.cxmiValueBookmark.Text = "Bookmark";
      this.cxmiValueBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
      // 
      // cxmiValueComment
      // 
      this.cxmiValueComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
      this.cxmiValueComment.Name = "cxmiValueComment";
      this.cxmiValueComment.Size = new System.Drawing.Size(179, 22);
      this.cxmiValueComment.Text = "Comment...";
      this.cxmiValueComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(176, 6);
      // 
      // cxmiValueProperties
      // 
      this.cxmiValueProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
      this.cxmiValueProperties.Name = "cxmiValueProperties";
      this.cxmiValueProperties.Size = new System.Drawing.Size(179, 22);
      this.cxmiValueProperties.Text = "Properties";
      this.cxmiValueProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
      // 
      // cxmiValueDelete
      // 
      this.cxmiValueDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
      this.cxmiValueDelete.Name = "cxmiValueDelete";
      this.cxmiValueDelete.Size = new System.Drawing.Size(179, 22);
      this.cxmiValueDelete.Text = "Delete";
      this.cxmiValueDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
      // 
      // cxmuReference
      // 
      this.cxmuReference.Items.AddRange(new ToolStripItem[] {
                  this.cxmiReferenceGoToOwnerEntity,
                  this.cxmiReferenceGoToInverseReference,
                  this.cxmiReferenceGoToTargetEntity,
                  this.cxmiReferenceGoToTypeConnection,
                  this.cxmiReferenceGoToOwnerLink,
                  this.toolStripSeparator7,
                  this.cxmiReferenceBookmark,
                  this.cxmiReferenceComment,
                  this.toolStripMenuItem4,
                  this.cxmiReferenceProperties,
                  this.cxmiReferenceDelete});
      this.cxmuReference.Name = "cxmuCategory";
      this.cxmuReference.Size = new System.Drawing.Size(199, 214);
      this.cxmuReference.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuReference_Opening);
      // 
      // cxmiReferenceGoToOwnerEntity
      // 
      this.cxmiReferenceGoToOwnerEntity.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiReferenceGoToOwnerEntity.Name = "cxmiReferenceGoToOwnerEntity";
      this.cxmiReferenceGoToOwnerEntity.Size = new System.Drawing.Size(198, 22);
      this.cxmiReferenceGoToOwnerEntity.Text = "Go to Owner Entity";
      this.cxmiReferenceGoToOwnerEntity.Click += new System.EventHandler(this.cxmiReferenceGoToOwnerEntity_Click);
      // 
      // cxmiReferenceGoToInverseReference
      // 
      this.cxmiReferenceGoToInverseReference.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiReferenceGoToInverseReference.Name = "cxmiReferenceGoToInverseReference";
      this.cxmiReferenceGoToInverseReference.Size = new System.Drawing.Size(198, 22);
      this.cxmiReferenceGoToInverseReference.Text = "Go to Inverse Reference";
      this.cxmiReferenceGoToInverseReference.Click += new System.EventHandler(this.cxmiReferenceGoToInverseReference_Click);
      // 
      // cxmiReferenceGoToTargetEntity
      // 
      this.cxmiReferenceGoToTargetEntity.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiReferenceGoToTargetEntity.Name = "cxmiReferenceGoToTargetEntity";
      this.cxmiReferenceGoToTargetEntity.Size = new System.Drawing.Size(198, 22);
      this.cxmiReferenceGoToTargetEntity.Text = "Go to Target Entity";
      this.cxmiReferenceGoToTargetEntity.Click += new System.EventHandler(this.cxmiReferenceGoToTargetEntity_Click);
      // 
      // cxmiReferenceGoToTypeConnection
      // 
      this.cxmiReferenceGoToTypeConnection.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiReferenceGoToTypeConnection.Name = "cxmiReferenceGoToTypeConnection";
      this.cxmiReferenceGoToTypeConnection.Size = new System.Drawing.Size(198, 22);
      this.cxmiReferenceGoToTypeConnection.Text = "Go to Type Connection";
      this.cxmiReferenceGoToTypeConnection.Click += new System.EventHandler(this.cxmiReferenceGoToTypeConnection_Click);
      // 
      // cxmiReferenceGoToOwnerLink
      // 
      this.cxmiReferenceGoToOwnerLink.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiReferenceGoToOwnerLink.Name = "cxmiReferenceGoToOwnerLink";
      this.cxmiReferenceGoToOwnerLink.Size = new System.Drawing.Size(198, 22);
      this.cxmiReferenceGoToOwnerLink.Text = "Go to Owner Link";
      this.cxmiReferenceGoToOwnerLink.Click += new System.EventHandler(this.cxmiReferenceGoToOwnerLink_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(195, 6);
      // 
      // cxmiReferenceBookmark
      // 
      this.cxmiReferenceBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
      this.cxmiReferenceBookmark.Name = "cxmiReferenceBookmark";
      this.cxmiReferenceBookmark.Size = new System.Drawing.Size(198, 22);
      this.cxmiReferenceBookmark.Text = "Bookmark";
      this.cxmiReferenceBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
      // 
      // cxmiReferenceComment
      // 
      this.cxmiReferenceComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
      this.cxmiReferenceComment.Name = "cxmiReferenceComment";
      this.cxmiReferenceComment.Size = new System.Drawing.Size(198, 22);
      this.cxmiReferenceComment.Text = "Comment...";
      this.cxmiReferenceComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
      // 
      // toolStripMenuItem4
      // 
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      this.toolStripMenuItem4.Size = new System.Drawing.Size(195, 6);
      // 
      // cxmiReferenceProperties
      // 
      this.cxmiReferenceProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
      this.cxmiReferenceProperties.Name = "cxmiReferenceProperties";
      this.cxmiReferenceProperties.Size = new System.Drawing.Size(198, 22);
      this.cxmiReferenceProperties.Text = "Properties";
      this.cxmiReferenceProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
      // 
      // cxmiReferenceDelete
      // 
      this.cxmiReferenceDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
      this.cxmiReferenceDelete.Name = "cxmiReferenceDelete";
      this.cxmiReferenceDelete.Size = new System.Drawing.Size(198, 22);
      this.cxmiReferenceDelete.Text = "Delete Link";
      this.cxmiReferenceDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
      // 
      // cxmuLink
      // 
      this.cxmuLink.Items.AddRange(new ToolStripItem[] {
                  this.cxmiLinkGoToPrimaryReference,
                  this.cxmiLinkGoToSecondaryReference,
                  this.cxmiLinkGoToTypeAssociation,
                  this.toolStripSeparator8,
                  this.cxmiLinkBookmark,
                  this.cxmiLinkComment,
                  this.toolStripMenuItem5,
                  this.cxmiLinkProperties,
                  this.cxmiLinkDelete});
      this.cxmuLink.Name = "cxmuCategory";
      this.cxmuLink.Size = new System.Drawing.Size(217, 170);
      this.cxmuLink.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuLink_Opening);
      // 
      // cxmiLinkGoToPrimaryReference
      // 
      this.cxmiLinkGoToPrimaryReference.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiLinkGoToPrimaryReference.Name = "cxmiLinkGoToPrimaryReference";
      this.cxmiLinkGoToPrimaryReference.Size = new System.Drawing.Size(216, 22);
      this.cxmiLinkGoToPrimaryReference.Text = "Go to Primary Reference";
      this.cxmiLinkGoToPrimaryReference.Click += new System.EventHandler(this.cxmiLinkGoToPrimaryReference_Click);
      // 
      // cxmiLinkGoToSecondaryReference
      // 
      this.cxmiLinkGoToSecondaryReference.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiLinkGoToSecondaryReference.Name = "cxmiLinkGoToSecondaryReference";
      this.cxmiLinkGoToSecondaryReference.Size = new System.Drawing.Size(216, 22);
      this.cxmiLinkGoToSecondaryReference.Text = "Go to Secondary Reference";
      this.cxmiLinkGoToSecondaryReference.Click += new System.EventHandler(this.cxmiLinkGoToSecondaryReference_Click);
      // 
      // cxmiLinkGoToTypeAssociation
      // 
      this.cxmiLinkGoToTypeAssociation.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
      this.cxmiLinkGoToTypeAssociation.Name = "cxmiLinkGoToTypeAssociation";
      this.cxmiLinkGoToTypeAssociation.Size = new System.Drawing.Size(216, 22);
      this.cxmiLinkGoToTypeAssociation.Text = "Go to Type Association";
      this.cxmiLinkGoToTypeAssociation.Click += new System.EventHandler(this.cxmiLinkGoToTypeAssociation_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(213, 6);
      // 
      // cxmiLinkBookmark
      // 
      this.cxmiLinkBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
      this.cxmiLinkBookmark.Name = "cxmiLinkBookmark";
      this.cxmiLinkBookmark.Size = new System.Drawing.Size(216, 22);
      this.cxmiLinkBookmark.Text = "Bookmark";
      this.cxmiLinkBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
      // 
      // cxmiLinkComment
      // 
      this.cxmiLinkComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
      this.cxmiLinkComment.Name = "cxmiLinkComment";
      this.cxmiLinkComment.Size = new System.Drawing.Size(216, 22);
      this.cxmiLinkComment.Text = "Comment...";
      this.cxmiLinkComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
      // 
      // toolStripMenuItem5
      // 
      this.toolStripMenuItem5.Name = "toolStripMenuItem5";
      this.toolStripMenuItem5.Size = new System.Drawing.Size(213, 6);
      // 
      // cxmiLinkProperties
      // 
      this.cxmiLinkProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
      this.cxmiLinkProperties.Name = "cxmiLinkProperties";
      this.cxmiLinkProperties.Size = new System.Drawing.Size(216, 22);
      this.cxmiLinkProperties.Text = "Properties";
      this.cxmiLinkProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
      // 
      // cxmiLinkDelete
      // 
      this.cxmiLinkDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
      this.cxmiLinkDelete.Name = "cxmiLinkDelete";
      this.cxmiLinkDelete.Size = new System.Drawing.Size(216, 22);
      this.cxmiLinkDelete.Text = "Delete";
      this.cxmiLinkDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);

      // 
      // WndOntology
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1008, 761);
      this.Controls.Add(this.bvcMain);
      this.Controls.Add(this.dopaPages);
      this.Controls.Add(this.dopaContent);
      this.Controls.Add(this.dopaLeft);
      this.Controls.Add(this.dopaRight);
      this.Controls.Add(this.ribMain);
      this.Controls.Add(this.rsbMain);
      this.Icon = ((System.Drawing.Icon)(wndResources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "WndOntology";
      this.Text = "(WndOntology)";
      this.Load += new System.EventHandler(this.WndOntology_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WndOntology_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.dockmanMain)).EndInit();
      this.dopaRight.ResumeLayout(false);
      this.dopaTypeDiagram.ResumeLayout(false);
      this.dopacTypeDiagram.ResumeLayout(false);
      this.dopaInstanceDiagram.ResumeLayout(false);
      this.dopacInstanceDiagram.ResumeLayout(false);
      this.dopaLeft.ResumeLayout(false);
      this.dopaElements.ResumeLayout(false);
      this.dopacElements.ResumeLayout(false);
      this.paElements.ResumeLayout(false);
      this.dopaBookmarks.ResumeLayout(false);
      this.dopacBookmarks.ResumeLayout(false);
      this.dopaComments.ResumeLayout(false);
      this.dopacComments.ResumeLayout(false);
      this.dopaContent.ResumeLayout(false);
      this.dopacContent.ResumeLayout(false);
      this.dopaPages.ResumeLayout(false);
      this.dopacPages.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ribMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).EndInit();
      this.bvcMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowOrganise)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowViewBy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pmuViewWindowsList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsCollocation)).EndInit();
      this.cxmuCategory.ResumeLayout(false);
      this.cxmuAtom.ResumeLayout(false);
      this.cxmuProperty.ResumeLayout(false);
      this.cxmuConnection.ResumeLayout(false);
      this.cxmuAssociation.ResumeLayout(false);
      this.cxmuValue.ResumeLayout(false);
      this.cxmuReference.ResumeLayout(false);
      this.cxmuLink.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

      #endregion Designer Code

    }
  }
}
