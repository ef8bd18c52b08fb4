namespace Eldevia.LogosLink.Desktop {
    internal partial class WndAgencyModel {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndAgencyModel));
            components = new System.ComponentModel.Container();
            dockmanMain = new DevExpress.XtraBars.Docking.DockManager(components);
            dopaLeft = new DevExpress.XtraBars.Docking.DockPanel();
            dopaElements = new DevExpress.XtraBars.Docking.DockPanel();
            dopacElements = new DevExpress.XtraBars.Docking.ControlContainer();
            paElements = new global::System.Windows.Forms.Panel();
            bdipkMain = new global::Eldevia.LogosLink.Desktop.Controls.BdiPicker();
            ribMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            bvcMain = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            bvccProperties = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            bvccNew = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            bvccOpen = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            bvccImport = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            bvccExport = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            bvtProperties = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            bvtNew = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            bvtOpen = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            bvbuSave = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            bvbuSaveAll = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            bvbuSaveAs = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageViewItemSeparator2 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            bvtImport = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            bvtExport = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            backstageViewItemSeparator3 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            bvbuClose = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageViewItemSeparator4 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            bvbuSettings = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            bvbuRegistration = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            bvbuFeedback = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            bsiMessage = new DevExpress.XtraBars.BarStaticItem();
            beiProgress = new DevExpress.XtraBars.BarEditItem();
            repibeiProgress = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            bsiUserName = new DevExpress.XtraBars.BarStaticItem();
            bsiIsDirty = new DevExpress.XtraBars.BarStaticItem();
            bbuHelpHelpUsersManual = new DevExpress.XtraBars.BarButtonItem();
            bbuHelpHelpIatMlResources = new DevExpress.XtraBars.BarButtonItem();
            bbuHelpHelpReleaseHistory = new DevExpress.XtraBars.BarButtonItem();
            bbuHelpHelpAbout = new DevExpress.XtraBars.BarButtonItem();
            bbuInsertElementsNewResponse = new DevExpress.XtraBars.BarButtonItem();
            bbuInsertElementsNewEntity = new DevExpress.XtraBars.BarButtonItem();
            bbuViewShowReload = new DevExpress.XtraBars.BarButtonItem();
            bbuViewShowCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            bbuViewShowExpandAll = new DevExpress.XtraBars.BarButtonItem();
            bbuViewShowViewBy = new DevExpress.XtraBars.BarButtonItem();
            pmuViewShowViewBy = new DevExpress.XtraBars.PopupMenu(components);
            bchkViewShowIdentifiers = new DevExpress.XtraBars.BarCheckItem();
            bchkViewHighlightsToggle = new DevExpress.XtraBars.BarCheckItem();
            bbuViewHighlightsManage = new DevExpress.XtraBars.BarButtonItem();
            bchkViewPanelsBookmarks = new DevExpress.XtraBars.BarCheckItem();
            bchkViewPanelsComments = new DevExpress.XtraBars.BarCheckItem();
            bchkViewPanelsContent = new DevExpress.XtraBars.BarCheckItem();
            bbuViewWindowsCloseAllPages = new DevExpress.XtraBars.BarButtonItem();
            bchkViewWindowsSplitNone = new DevExpress.XtraBars.BarCheckItem();
            bchkViewWindowsSplitHorizontal = new DevExpress.XtraBars.BarCheckItem();
            bchkViewWindowsSplitVertical = new DevExpress.XtraBars.BarCheckItem();
            bbuViewWindowsList = new DevExpress.XtraBars.BarButtonItem();
            pmuViewWindowsList = new DevExpress.XtraBars.PopupMenu(components);
            bbuHomeModelSave = new DevExpress.XtraBars.BarButtonItem();
            bbuHomeModelReturn = new DevExpress.XtraBars.BarButtonItem();
            bbuHomeElementProperties = new DevExpress.XtraBars.BarButtonItem();
            bbuHomeElementDelete = new DevExpress.XtraBars.BarButtonItem();
            bbuHomeInfoStats = new DevExpress.XtraBars.BarButtonItem();
            bbuHomeEmbeddedContext = new DevExpress.XtraBars.BarButtonItem();
            bbuHomeEmbeddedOntology = new DevExpress.XtraBars.BarButtonItem();
            bbuHomeEmbeddedArgumentationModel = new DevExpress.XtraBars.BarButtonItem();
            bbuHomeEmbeddedQuestionSetEdit = new DevExpress.XtraBars.BarButtonItem();
            bbuHomeTeamAnalysts = new DevExpress.XtraBars.BarButtonItem();
            bsiIsReadOnly = new DevExpress.XtraBars.BarStaticItem();
            bbuInsertElementsNewSpeaker = new DevExpress.XtraBars.BarButtonItem();
            bbuAnalyticsContentElementDensity = new DevExpress.XtraBars.BarButtonItem();
            bbuAnalyticsContentReadability = new DevExpress.XtraBars.BarButtonItem();
            bbuAnalyticsStructureContextCoverage = new DevExpress.XtraBars.BarButtonItem();
            bbuAnalyticsContextPositionAdherence = new DevExpress.XtraBars.BarButtonItem();
            bbuAnalyticsPatternsCollocation = new DevExpress.XtraBars.BarButtonItem();
            pmuAnalyticsPatternsCollocation = new DevExpress.XtraBars.PopupMenu(components);
            bbuAnalyticsPatternsCollocationLexical = new DevExpress.XtraBars.BarButtonItem();
            bbuViewShowGroupsOnly = new DevExpress.XtraBars.BarButtonItem();
            bbuAnalyticsContentWordFrequency = new DevExpress.XtraBars.BarButtonItem();
            bchkViewShowAnonymise = new DevExpress.XtraBars.BarCheckItem();
            bbuAnalyticsContextLikeMindedness = new DevExpress.XtraBars.BarButtonItem();
            bbuAnalyticsContextPositionReasoning = new DevExpress.XtraBars.BarButtonItem();
            ripHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ripgHomeModel = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgHomeElement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgHomeInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgHomeEmbedded = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgHomeTeam = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripView = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ripgViewShow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgViewHighlights = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgViewPanels = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgViewWindows = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripInsert = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ripgInsertElements = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripAnalytics = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ripgAnalyticsContent = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgAnalyticsStructure = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgAnalyticsPatterns = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripgAnalyticsContext = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ripHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ripgHelpHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            rsbMain = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            tvElements = new global::Eldevia.Basics.WinForms.Controls.BetterTreeView();
            txQuickFind = new global::Eldevia.Basics.WinForms.Controls.SearchBox();
            dopaBookmarks = new DevExpress.XtraBars.Docking.DockPanel();
            dopacBookmarks = new DevExpress.XtraBars.Docking.ControlContainer();
            bmkedMain = new global::Eldevia.LogosLink.Desktop.Controls.BookmarksEditor();
            dopaComments = new DevExpress.XtraBars.Docking.DockPanel();
            dopacComments = new DevExpress.XtraBars.Docking.ControlContainer();
            comedMain = new global::Eldevia.LogosLink.Desktop.Controls.CommentsEditor();
            dopaContent = new DevExpress.XtraBars.Docking.DockPanel();
            dopacContent = new DevExpress.XtraBars.Docking.ControlContainer();
            txconedMain = new global::Eldevia.LogosLink.Desktop.Controls.TextContentEditor();
            dopaPages = new DevExpress.XtraBars.Docking.DockPanel();
            dopacPages = new DevExpress.XtraBars.Docking.ControlContainer();
            tabMain = new global::Eldevia.Basics.WinForms.Controls.BetterTabControl();
            backstageViewManager1 = new DevExpress.XtraBars.Ribbon.BackstageViewManager();
            cxmuEntityList = new global::System.Windows.Forms.ContextMenuStrip(components);
            cxmiEntityListGoToEntityList = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new global::System.Windows.Forms.ToolStripSeparator();
            cxmiEntityListAddNewEntity = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmuEntity = new global::System.Windows.Forms.ContextMenuStrip(components);
            cxmiEntityBookmark = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmiEntityComment = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new global::System.Windows.Forms.ToolStripSeparator();
            cxmiEntityProperties = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmiEntityDelete = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmuSpeaker = new global::System.Windows.Forms.ContextMenuStrip(components);
            cxmiSpeakerBookmark = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmiSpeakerComment = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            cxmiSpeakerProperties = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmiSpeakerDelete = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmuQuestionGroup = new global::System.Windows.Forms.ContextMenuStrip(components);
            cxmiQuestionGroupGoToQuestionGroup = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmuQuestion = new global::System.Windows.Forms.ContextMenuStrip(components);
            cxmiQuestionGoToQuestion = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new global::System.Windows.Forms.ToolStripSeparator();
            cxmiQuestionAddNewResponse = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmuResponse = new global::System.Windows.Forms.ContextMenuStrip(components);
            cxmiResponseGoToQuestion = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
            cxmiResponseBookmark = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmiResponseComment = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            cxmiResponseProperties = new global::System.Windows.Forms.ToolStripMenuItem();
            cxmiResponseDelete = new global::System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)dockmanMain).BeginInit();
            dopaLeft.SuspendLayout();
            dopaElements.SuspendLayout();
            dopacElements.SuspendLayout();
            paElements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bdipkMain.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bvcMain).BeginInit();
            bvcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)repibeiProgress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmuViewShowViewBy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmuViewWindowsList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmuAnalyticsPatternsCollocation).BeginInit();
            dopaBookmarks.SuspendLayout();
            dopacBookmarks.SuspendLayout();
            dopaComments.SuspendLayout();
            dopacComments.SuspendLayout();
            dopaContent.SuspendLayout();
            dopacContent.SuspendLayout();
            dopaPages.SuspendLayout();
            dopacPages.SuspendLayout();
            cxmuEntityList.SuspendLayout();
            cxmuEntity.SuspendLayout();
            cxmuSpeaker.SuspendLayout();
            cxmuQuestionGroup.SuspendLayout();
            cxmuQuestion.SuspendLayout();
            cxmuResponse.SuspendLayout();
            SuspendLayout();
            // 
            // dockmanMain
            // 
            dockmanMain.Form = this;
            dockmanMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dopaLeft, dopaContent, dopaPages });
            dockmanMain.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl", "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl", "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl" });
            // 
            // dopaLeft
            // 
            dopaLeft.ActiveChild = dopaElements;
            dopaLeft.Controls.Add(dopaElements);
            dopaLeft.Controls.Add(dopaBookmarks);
            dopaLeft.Controls.Add(dopaComments);
            dopaLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            dopaLeft.ID = new System.Guid("c3e8b68b-e52e-4512-af3c-718dca6d6ba1");
            dopaLeft.Location = new System.Drawing.Point(0, 150);
            dopaLeft.Name = "dopaLeft";
            dopaLeft.OriginalSize = new System.Drawing.Size(386, 200);
            dopaLeft.Size = new System.Drawing.Size(386, 584);
            dopaLeft.Tabbed = true;
            dopaLeft.Text = "panelContainer1";
            // 
            // dopaElements
            // 
            dopaElements.Controls.Add(dopacElements);
            dopaElements.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dopaElements.ID = new System.Guid("913c7025-7b7b-4b27-9d27-8a0243c099c0");
            dopaElements.Location = new System.Drawing.Point(3, 26);
            dopaElements.Name = "dopaElements";
            dopaElements.Options.AllowDockAsTabbedDocument = false;
            dopaElements.Options.ShowCloseButton = false;
            dopaElements.Options.ShowMaximizeButton = false;
            dopaElements.Options.ShowMinimizeButton = false;
            dopaElements.OriginalSize = new System.Drawing.Size(379, 505);
            dopaElements.Size = new System.Drawing.Size(379, 529);
            dopaElements.Text = "Elements";
            dopaElements.Enter += dopaElements_Enter;
            // 
            // dopacElements
            // 
            dopacElements.Controls.Add(paElements);
            dopacElements.Location = new System.Drawing.Point(0, 0);
            dopacElements.Name = "dopacElements";
            dopacElements.Size = new System.Drawing.Size(379, 529);
            dopacElements.TabIndex = 0;
            // 
            // paElements
            // 
            paElements.Controls.Add(bdipkMain);
            paElements.Controls.Add(tvElements);
            paElements.Controls.Add(txQuickFind);
            paElements.Dock = System.Windows.Forms.DockStyle.Fill;
            paElements.Location = new System.Drawing.Point(0, 0);
            paElements.Name = "paElements";
            paElements.Size = new System.Drawing.Size(379, 529);
            paElements.TabIndex = 0;
            // 
            // bdipkMain
            // 
            bdipkMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            bdipkMain.Location = new System.Drawing.Point(0, 3);
            bdipkMain.MenuManager = ribMain;
            bdipkMain.Name = "bdipkMain";
            bdipkMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            bdipkMain.Size = new System.Drawing.Size(379, 20);
            bdipkMain.TabIndex = 0;
            bdipkMain.EditValueChanged += bdipkMain_EditValueChanged;
            // 
            // ribMain
            // 
            ribMain.ApplicationButtonDropDownControl = bvcMain;
            ribMain.ExpandCollapseItem.Id = 0;
            ribMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            ribMain.ExpandCollapseItem,
            bsiMessage,
            beiProgress,
            bsiUserName,
            bsiIsDirty,
            bbuHelpHelpUsersManual,
            bbuHelpHelpIatMlResources,
            bbuHelpHelpReleaseHistory,
            bbuHelpHelpAbout,
            bbuInsertElementsNewResponse,
            bbuInsertElementsNewEntity,
            bbuViewShowReload,
            bbuViewShowCollapseAll,
            bbuViewShowExpandAll,
            bbuViewShowViewBy,
            bchkViewShowIdentifiers,
            bchkViewHighlightsToggle,
            bbuViewHighlightsManage,
            bchkViewPanelsBookmarks,
            bchkViewPanelsComments,
            bchkViewPanelsContent,
            bbuViewWindowsCloseAllPages,
            bchkViewWindowsSplitNone,
            bchkViewWindowsSplitHorizontal,
            bchkViewWindowsSplitVertical,
            bbuViewWindowsList,
            bbuHomeModelSave,
            bbuHomeModelReturn,
            bbuHomeElementProperties,
            bbuHomeElementDelete,
            bbuHomeInfoStats,
            bbuHomeEmbeddedContext,
            bbuHomeEmbeddedOntology,
            bbuHomeEmbeddedArgumentationModel,
            bbuHomeEmbeddedQuestionSetEdit,
            bbuHomeTeamAnalysts,
            bsiIsReadOnly,
            bbuInsertElementsNewSpeaker,
            bbuAnalyticsContentElementDensity,
            bbuAnalyticsContentReadability,
            bbuAnalyticsStructureContextCoverage,
            bbuAnalyticsContextPositionAdherence,
            bbuAnalyticsPatternsCollocation,
            bbuAnalyticsPatternsCollocationLexical,
            bbuViewShowGroupsOnly,
            bbuAnalyticsContentWordFrequency,
            bchkViewShowAnonymise,
            bbuAnalyticsContextLikeMindedness,
            bbuAnalyticsContextPositionReasoning});
            ribMain.Location = new System.Drawing.Point(0, 0);
            ribMain.MaxItemId = 60;
            ribMain.Name = "ribMain";
            ribMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ripHome, ripView, ripInsert, ripAnalytics, ripHelp });
            ribMain.Size = new System.Drawing.Size(1008, 150);
            ribMain.StatusBar = rsbMain;
            // 
            // bvcMain
            // 
            bvcMain.Controls.Add(bvccProperties);
            bvcMain.Controls.Add(bvccNew);
            bvcMain.Controls.Add(bvccOpen);
            bvcMain.Controls.Add(bvccImport);
            bvcMain.Controls.Add(bvccExport);
            bvcMain.Items.Add(bvtProperties);
            bvcMain.Items.Add(backstageViewItemSeparator1);
            bvcMain.Items.Add(bvtNew);
            bvcMain.Items.Add(bvtOpen);
            bvcMain.Items.Add(bvbuSave);
            bvcMain.Items.Add(bvbuSaveAll);
            bvcMain.Items.Add(bvbuSaveAs);
            bvcMain.Items.Add(backstageViewItemSeparator2);
            bvcMain.Items.Add(bvtImport);
            bvcMain.Items.Add(bvtExport);
            bvcMain.Items.Add(backstageViewItemSeparator3);
            bvcMain.Items.Add(bvbuClose);
            bvcMain.Items.Add(backstageViewItemSeparator4);
            bvcMain.Items.Add(bvbuSettings);
            bvcMain.Items.Add(bvbuRegistration);
            bvcMain.Items.Add(bvbuFeedback);
            bvcMain.Location = new System.Drawing.Point(12, 156);
            bvcMain.Name = "bvcMain";
            bvcMain.OwnerControl = ribMain;
            bvcMain.SelectedTab = bvtProperties;
            bvcMain.SelectedTabIndex = 0;
            bvcMain.Size = new System.Drawing.Size(543, 572);
            bvcMain.TabIndex = 5;
            // 
            // bvccProperties
            // 
            bvccProperties.Location = new System.Drawing.Point(140, 63);
            bvccProperties.Name = "bvccProperties";
            bvccProperties.Size = new System.Drawing.Size(402, 508);
            bvccProperties.TabIndex = 1;
            // 
            // bvccNew
            // 
            bvccNew.Location = new System.Drawing.Point(140, 63);
            bvccNew.Name = "bvccNew";
            bvccNew.Size = new System.Drawing.Size(402, 508);
            bvccNew.TabIndex = 2;
            // 
            // bvccOpen
            // 
            bvccOpen.Location = new System.Drawing.Point(140, 63);
            bvccOpen.Name = "bvccOpen";
            bvccOpen.Size = new System.Drawing.Size(402, 508);
            bvccOpen.TabIndex = 3;
            // 
            // bvccImport
            // 
            bvccImport.Location = new System.Drawing.Point(140, 63);
            bvccImport.Name = "bvccImport";
            bvccImport.Size = new System.Drawing.Size(402, 508);
            bvccImport.TabIndex = 4;
            // 
            // bvccExport
            // 
            bvccExport.Location = new System.Drawing.Point(140, 63);
            bvccExport.Name = "bvccExport";
            bvccExport.Size = new System.Drawing.Size(402, 508);
            bvccExport.TabIndex = 5;
            // 
            // bvtProperties
            // 
            bvtProperties.Caption = "Properties";
            bvtProperties.ContentControl = bvccProperties;
            bvtProperties.Name = "bvtProperties";
            bvtProperties.Selected = true;
            bvtProperties.Tag = "Properties";
            // 
            // backstageViewItemSeparator1
            // 
            backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";
            // 
            // bvtNew
            // 
            bvtNew.Caption = "New";
            bvtNew.ContentControl = bvccNew;
            bvtNew.Name = "bvtNew";
            bvtNew.Tag = "New";
            // 
            // bvtOpen
            // 
            bvtOpen.Caption = "Open";
            bvtOpen.ContentControl = bvccOpen;
            bvtOpen.Name = "bvtOpen";
            bvtOpen.Tag = "Open";
            // 
            // bvbuSave
            // 
            bvbuSave.Caption = "Save";
            bvbuSave.Name = "bvbuSave";
            bvbuSave.Tag = "Save";
            // 
            // bvbuSaveAll
            // 
            bvbuSaveAll.Caption = "Save All";
            bvbuSaveAll.Name = "bvbuSaveAll";
            bvbuSaveAll.Tag = "SaveAll";
            // 
            // bvbuSaveAs
            // 
            bvbuSaveAs.Caption = "Save As";
            bvbuSaveAs.Name = "bvbuSaveAs";
            bvbuSaveAs.Tag = "SaveAs";
            // 
            // backstageViewItemSeparator2
            // 
            backstageViewItemSeparator2.Name = "backstageViewItemSeparator2";
            // 
            // bvtImport
            // 
            bvtImport.Caption = "Import";
            bvtImport.ContentControl = bvccImport;
            bvtImport.Name = "bvtImport";
            bvtImport.Tag = "Import";
            // 
            // bvtExport
            // 
            bvtExport.Caption = "Export";
            bvtExport.ContentControl = bvccExport;
            bvtExport.Name = "bvtExport";
            bvtExport.Tag = "Export";
            // 
            // backstageViewItemSeparator3
            // 
            backstageViewItemSeparator3.Name = "backstageViewItemSeparator3";
            // 
            // bvbuClose
            // 
            bvbuClose.Caption = "Close";
            bvbuClose.Name = "bvbuClose";
            bvbuClose.Tag = "Close";
            // 
            // backstageViewItemSeparator4
            // 
            backstageViewItemSeparator4.Name = "backstageViewItemSeparator4";
            // 
            // bvbuSettings
            // 
            bvbuSettings.Caption = "Settings";
            bvbuSettings.Name = "bvbuSettings";
            bvbuSettings.Tag = "Settings";
            // 
            // bvbuRegistration
            // 
            bvbuRegistration.Caption = "Registration";
            bvbuRegistration.Name = "bvbuRegistration";
            bvbuRegistration.Tag = "Registration";
            // 
            // bvbuFeedback
            // 
            bvbuFeedback.Caption = "Feedback";
            bvbuFeedback.Name = "bvbuFeedback";
            bvbuFeedback.Tag = "Feedback";
            // 
            // bsiMessage
            // 
            bsiMessage.Caption = "(bsiMessage)";
            bsiMessage.Id = 435;
            bsiMessage.Name = "bsiMessage";
            // 
            // beiProgress
            // 
            beiProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            beiProgress.Edit = repibeiProgress;
            beiProgress.EditWidth = 120;
            beiProgress.Id = 435;
            beiProgress.Name = "beiProgress";
            // 
            // repibeiProgress
            // 
            repibeiProgress.Name = "repibeiProgress";
            // 
            // bsiUserName
            // 
            bsiUserName.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            bsiUserName.Caption = "(bsiUserName)";
            bsiUserName.Id = 438;
            bsiUserName.Name = "bsiUserName";
            // 
            // bsiIsDirty
            // 
            bsiIsDirty.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            bsiIsDirty.Caption = "(bsiIsDirty)";
            bsiIsDirty.Id = 440;
            bsiIsDirty.Name = "bsiIsDirty";
            // 
            // bbuHelpHelpUsersManual
            // 
            bbuHelpHelpUsersManual.Caption = "LogosLink User's Manual";
            bbuHelpHelpUsersManual.Id = 1;
            bbuHelpHelpUsersManual.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.Image")));
            bbuHelpHelpUsersManual.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.LargeImage")));
            bbuHelpHelpUsersManual.Name = "bbuHelpHelpUsersManual";
            bbuHelpHelpUsersManual.ItemClick += bbuHelpHelpUsersManual_ItemClick;
            // 
            // bbuHelpHelpIatMlResources
            // 
            bbuHelpHelpIatMlResources.Caption = "IAT/ML Resources";
            bbuHelpHelpIatMlResources.Id = 2;
            bbuHelpHelpIatMlResources.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.Image")));
            bbuHelpHelpIatMlResources.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.LargeImage")));
            bbuHelpHelpIatMlResources.Name = "bbuHelpHelpIatMlResources";
            bbuHelpHelpIatMlResources.ItemClick += bbuHelpHelpIatMlResources_ItemClick;
            // 
            // bbuHelpHelpReleaseHistory
            // 
            bbuHelpHelpReleaseHistory.Caption = "What's New";
            bbuHelpHelpReleaseHistory.Id = 3;
            bbuHelpHelpReleaseHistory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.Image")));
            bbuHelpHelpReleaseHistory.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.LargeImage")));
            bbuHelpHelpReleaseHistory.Name = "bbuHelpHelpReleaseHistory";
            bbuHelpHelpReleaseHistory.ItemClick += bbuHelpHelpReleaseHistory_ItemClick;
            // 
            // bbuHelpHelpAbout
            // 
            bbuHelpHelpAbout.Caption = "About";
            bbuHelpHelpAbout.Id = 4;
            bbuHelpHelpAbout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpAbout.ImageOptions.Image")));
            bbuHelpHelpAbout.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpAbout.ImageOptions.LargeImage")));
            bbuHelpHelpAbout.Name = "bbuHelpHelpAbout";
            bbuHelpHelpAbout.ItemClick += bbuHelpHelpAbout_ItemClick;
            // 
            // bbuInsertElementsNewResponse
            // 
            bbuInsertElementsNewResponse.Caption = "New Response";
            bbuInsertElementsNewResponse.Id = 5;
            bbuInsertElementsNewResponse.ImageOptions.Image = Properties.Resources.Response_New32;
            bbuInsertElementsNewResponse.ImageOptions.LargeImage = Properties.Resources.Response_New32;
            bbuInsertElementsNewResponse.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.R));
            bbuInsertElementsNewResponse.Name = "bbuInsertElementsNewResponse";
            bbuInsertElementsNewResponse.ItemClick += bbuInsertElementsNewResponse_ItemClick;
            // 
            // bbuInsertElementsNewEntity
            // 
            bbuInsertElementsNewEntity.Caption = "New Entity";
            bbuInsertElementsNewEntity.Id = 6;
            bbuInsertElementsNewEntity.ImageOptions.Image = Properties.Resources.Entity_New32;
            bbuInsertElementsNewEntity.ImageOptions.LargeImage = Properties.Resources.Entity_New32;
            bbuInsertElementsNewEntity.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.E));
            bbuInsertElementsNewEntity.Name = "bbuInsertElementsNewEntity";
            bbuInsertElementsNewEntity.ItemClick += bbuInsertElementsNewEntity_ItemClick;
            // 
            // bbuViewShowReload
            // 
            bbuViewShowReload.Caption = "Reload";
            bbuViewShowReload.Id = 7;
            bbuViewShowReload.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowReload.ImageOptions.Image")));
            bbuViewShowReload.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowReload.ImageOptions.LargeImage")));
            bbuViewShowReload.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            bbuViewShowReload.Name = "bbuViewShowReload";
            bbuViewShowReload.ItemClick += bbuViewShowReload_ItemClick;
            // 
            // bbuViewShowCollapseAll
            // 
            bbuViewShowCollapseAll.Caption = "Collapse All";
            bbuViewShowCollapseAll.Id = 8;
            bbuViewShowCollapseAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowCollapseAll.ImageOptions.Image")));
            bbuViewShowCollapseAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowCollapseAll.ImageOptions.LargeImage")));
            bbuViewShowCollapseAll.Name = "bbuViewShowCollapseAll";
            bbuViewShowCollapseAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            bbuViewShowCollapseAll.ItemClick += bbuViewShowCollapseAll_ItemClick;
            // 
            // bbuViewShowExpandAll
            // 
            bbuViewShowExpandAll.Caption = "Expand All";
            bbuViewShowExpandAll.Id = 9;
            bbuViewShowExpandAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowExpandAll.ImageOptions.Image")));
            bbuViewShowExpandAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowExpandAll.ImageOptions.LargeImage")));
            bbuViewShowExpandAll.Name = "bbuViewShowExpandAll";
            bbuViewShowExpandAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            bbuViewShowExpandAll.ItemClick += bbuViewShowExpandAll_ItemClick;
            // 
            // bbuViewShowViewBy
            // 
            bbuViewShowViewBy.ActAsDropDown = true;
            bbuViewShowViewBy.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            bbuViewShowViewBy.Caption = "View By";
            bbuViewShowViewBy.DropDownControl = pmuViewShowViewBy;
            bbuViewShowViewBy.Id = 10;
            bbuViewShowViewBy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowViewBy.ImageOptions.Image")));
            bbuViewShowViewBy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowViewBy.ImageOptions.LargeImage")));
            bbuViewShowViewBy.Name = "bbuViewShowViewBy";
            // 
            // pmuViewShowViewBy
            // 
            pmuViewShowViewBy.Name = "pmuViewShowViewBy";
            pmuViewShowViewBy.Ribbon = ribMain;
            // 
            // bchkViewShowIdentifiers
            // 
            bchkViewShowIdentifiers.Caption = "Identifiers";
            bchkViewShowIdentifiers.Id = 11;
            bchkViewShowIdentifiers.ImageOptions.Image = Properties.Resources.ShowIdentifiers;
            bchkViewShowIdentifiers.Name = "bchkViewShowIdentifiers";
            // 
            // bchkViewHighlightsToggle
            // 
            bchkViewHighlightsToggle.Caption = "Toggle";
            bchkViewHighlightsToggle.Id = 12;
            bchkViewHighlightsToggle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bchkViewHighlightsToggle.ImageOptions.Image")));
            bchkViewHighlightsToggle.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bchkViewHighlightsToggle.ImageOptions.LargeImage")));
            bchkViewHighlightsToggle.Name = "bchkViewHighlightsToggle";
            bchkViewHighlightsToggle.CheckedChanged += bchkViewHighlightsToggle_CheckedChanged;
            // 
            // bbuViewHighlightsManage
            // 
            bbuViewHighlightsManage.Caption = "Manage";
            bbuViewHighlightsManage.Id = 13;
            bbuViewHighlightsManage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewHighlightsManage.ImageOptions.Image")));
            bbuViewHighlightsManage.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewHighlightsManage.ImageOptions.LargeImage")));
            bbuViewHighlightsManage.Name = "bbuViewHighlightsManage";
            bbuViewHighlightsManage.ItemClick += bbuViewHighlightsManage_ItemClick;
            // 
            // bchkViewPanelsBookmarks
            // 
            bchkViewPanelsBookmarks.Caption = "Bookmarks";
            bchkViewPanelsBookmarks.Id = 14;
            bchkViewPanelsBookmarks.ImageOptions.Image = Properties.Resources.ShowBookmarks;
            bchkViewPanelsBookmarks.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.B));
            bchkViewPanelsBookmarks.Name = "bchkViewPanelsBookmarks";
            // 
            // bchkViewPanelsComments
            // 
            bchkViewPanelsComments.Caption = "Comments";
            bchkViewPanelsComments.Id = 15;
            bchkViewPanelsComments.ImageOptions.Image = Properties.Resources.ShowComments;
            bchkViewPanelsComments.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C));
            bchkViewPanelsComments.Name = "bchkViewPanelsComments";
            // 
            // bchkViewPanelsContent
            // 
            bchkViewPanelsContent.Caption = "Content";
            bchkViewPanelsContent.Id = 16;
            bchkViewPanelsContent.ImageOptions.Image = Properties.Resources.ShowContent;
            bchkViewPanelsContent.ImageOptions.LargeImage = Properties.Resources.ShowContent32;
            bchkViewPanelsContent.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T));
            bchkViewPanelsContent.Name = "bchkViewPanelsContent";
            // 
            // bbuViewWindowsCloseAllPages
            // 
            bbuViewWindowsCloseAllPages.Caption = "Close All Pages";
            bbuViewWindowsCloseAllPages.Id = 17;
            bbuViewWindowsCloseAllPages.ImageOptions.Image = Properties.Resources.CloseAllPages32;
            bbuViewWindowsCloseAllPages.ImageOptions.LargeImage = Properties.Resources.CloseAllPages32;
            bbuViewWindowsCloseAllPages.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.W));
            bbuViewWindowsCloseAllPages.Name = "bbuViewWindowsCloseAllPages";
            // 
            // bchkViewWindowsSplitNone
            // 
            bchkViewWindowsSplitNone.Caption = "No Split";
            bchkViewWindowsSplitNone.Id = 18;
            bchkViewWindowsSplitNone.ImageOptions.Image = Properties.Resources.SplitNone;
            bchkViewWindowsSplitNone.Name = "bchkViewWindowsSplitNone";
            // 
            // bchkViewWindowsSplitHorizontal
            // 
            bchkViewWindowsSplitHorizontal.Caption = "Split Horizontally";
            bchkViewWindowsSplitHorizontal.Id = 19;
            bchkViewWindowsSplitHorizontal.ImageOptions.Image = Properties.Resources.SplitHorizontal;
            bchkViewWindowsSplitHorizontal.Name = "bchkViewWindowsSplitHorizontal";
            // 
            // bchkViewWindowsSplitVertical
            // 
            bchkViewWindowsSplitVertical.Caption = "Split Vertically";
            bchkViewWindowsSplitVertical.Id = 20;
            bchkViewWindowsSplitVertical.ImageOptions.Image = Properties.Resources.SplitVertical;
            bchkViewWindowsSplitVertical.Name = "bchkViewWindowsSplitVertical";
            // 
            // bbuViewWindowsList
            // 
            bbuViewWindowsList.ActAsDropDown = true;
            bbuViewWindowsList.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            bbuViewWindowsList.Caption = "Window List";
            bbuViewWindowsList.DropDownControl = pmuViewWindowsList;
            bbuViewWindowsList.Id = 21;
            bbuViewWindowsList.ImageOptions.Image = Properties.Resources.WindowList32;
            bbuViewWindowsList.ImageOptions.LargeImage = Properties.Resources.WindowList32;
            bbuViewWindowsList.Name = "bbuViewWindowsList";
            // 
            // pmuViewWindowsList
            // 
            pmuViewWindowsList.Name = "pmuViewWindowsList";
            pmuViewWindowsList.Ribbon = ribMain;
            pmuViewWindowsList.BeforePopup += pmuViewWindowsList_BeforePopup;
            // 
            // bbuHomeModelSave
            // 
            bbuHomeModelSave.Caption = "Save";
            bbuHomeModelSave.Id = 22;
            bbuHomeModelSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeModelSave.ImageOptions.Image")));
            bbuHomeModelSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeModelSave.ImageOptions.LargeImage")));
            bbuHomeModelSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            bbuHomeModelSave.Name = "bbuHomeModelSave";
            bbuHomeModelSave.ItemClick += bbuHomeModelSave_ItemClick;
            // 
            // bbuHomeModelReturn
            // 
            bbuHomeModelReturn.Caption = "Return to Owner";
            bbuHomeModelReturn.Id = 23;
            bbuHomeModelReturn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeModelReturn.ImageOptions.Image")));
            bbuHomeModelReturn.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeModelReturn.ImageOptions.LargeImage")));
            bbuHomeModelReturn.Name = "bbuHomeModelReturn";
            bbuHomeModelReturn.ItemClick += bbuHomeModelReturn_ItemClick;
            // 
            // bbuHomeElementProperties
            // 
            bbuHomeElementProperties.Caption = "Properties";
            bbuHomeElementProperties.Id = 24;
            bbuHomeElementProperties.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementProperties.ImageOptions.Image")));
            bbuHomeElementProperties.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementProperties.ImageOptions.LargeImage")));
            bbuHomeElementProperties.Name = "bbuHomeElementProperties";
            bbuHomeElementProperties.ItemClick += bbuHomeElementProperties_ItemClick;
            // 
            // bbuHomeElementDelete
            // 
            bbuHomeElementDelete.Caption = "Delete";
            bbuHomeElementDelete.Id = 25;
            bbuHomeElementDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementDelete.ImageOptions.Image")));
            bbuHomeElementDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementDelete.ImageOptions.LargeImage")));
            bbuHomeElementDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete));
            bbuHomeElementDelete.Name = "bbuHomeElementDelete";
            bbuHomeElementDelete.ItemClick += bbuHomeElementDelete_ItemClick;
            // 
            // bbuHomeInfoStats
            // 
            bbuHomeInfoStats.Caption = "Statistics";
            bbuHomeInfoStats.Id = 26;
            bbuHomeInfoStats.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeInfoStats.ImageOptions.Image")));
            bbuHomeInfoStats.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeInfoStats.ImageOptions.LargeImage")));
            bbuHomeInfoStats.Name = "bbuHomeInfoStats";
            bbuHomeInfoStats.ItemClick += bbuHomeInfoStats_ItemClick;
            // 
            // bbuHomeEmbeddedContext
            // 
            bbuHomeEmbeddedContext.Caption = "(context)";
            bbuHomeEmbeddedContext.Id = 28;
            bbuHomeEmbeddedContext.Name = "bbuHomeEmbeddedContext";
            // 
            // bbuHomeEmbeddedOntology
            // 
            bbuHomeEmbeddedOntology.Caption = "(ontology)";
            bbuHomeEmbeddedOntology.Id = 29;
            bbuHomeEmbeddedOntology.Name = "bbuHomeEmbeddedOntology";
            // 
            // bbuHomeEmbeddedArgumentationModel
            // 
            bbuHomeEmbeddedArgumentationModel.Caption = "(argumentation model)";
            bbuHomeEmbeddedArgumentationModel.Id = 30;
            bbuHomeEmbeddedArgumentationModel.Name = "bbuHomeEmbeddedArgumentationModel";
            // 
            // bbuHomeEmbeddedQuestionSetEdit
            // 
            bbuHomeEmbeddedQuestionSetEdit.Caption = "Edit Question Set";
            bbuHomeEmbeddedQuestionSetEdit.Id = 31;
            bbuHomeEmbeddedQuestionSetEdit.ImageOptions.Image = Properties.Resources.QuestionSet_Edit;
            bbuHomeEmbeddedQuestionSetEdit.ImageOptions.LargeImage = Properties.Resources.QuestionSet_Edit32;
            bbuHomeEmbeddedQuestionSetEdit.Name = "bbuHomeEmbeddedQuestionSetEdit";
            bbuHomeEmbeddedQuestionSetEdit.ItemClick += bbuHomeEmbeddedQuestionSetEdit_ItemClick;
            // 
            // bbuHomeTeamAnalysts
            // 
            bbuHomeTeamAnalysts.Caption = "Analysts";
            bbuHomeTeamAnalysts.Id = 32;
            bbuHomeTeamAnalysts.ImageOptions.Image = Properties.Resources.Analyst;
            bbuHomeTeamAnalysts.ImageOptions.LargeImage = Properties.Resources.Analyst32;
            bbuHomeTeamAnalysts.Name = "bbuHomeTeamAnalysts";
            bbuHomeTeamAnalysts.ItemClick += bbuHomeTeamAnalysts_ItemClick;
            // 
            // bsiIsReadOnly
            // 
            bsiIsReadOnly.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            bsiIsReadOnly.Caption = "(bsiIsReadOnly)";
            bsiIsReadOnly.Id = 43;
            bsiIsReadOnly.Name = "bsiIsReadOnly";
            // 
            // bbuInsertElementsNewSpeaker
            // 
            bbuInsertElementsNewSpeaker.Caption = "New Speaker";
            bbuInsertElementsNewSpeaker.Id = 44;
            bbuInsertElementsNewSpeaker.ImageOptions.Image = Properties.Resources.Speaker_New32;
            bbuInsertElementsNewSpeaker.ImageOptions.LargeImage = Properties.Resources.Speaker_New32;
            bbuInsertElementsNewSpeaker.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S));
            bbuInsertElementsNewSpeaker.Name = "bbuInsertElementsNewSpeaker";
            bbuInsertElementsNewSpeaker.ItemClick += bbuInsertElementsNewSpeaker_ItemClick;
            // 
            // bbuAnalyticsContentElementDensity
            // 
            bbuAnalyticsContentElementDensity.Caption = "Element Density";
            bbuAnalyticsContentElementDensity.Id = 47;
            bbuAnalyticsContentElementDensity.ImageOptions.Image = Properties.Resources.AnalyticsElementDensity;
            bbuAnalyticsContentElementDensity.ImageOptions.LargeImage = Properties.Resources.AnalyticsElementDensity32;
            bbuAnalyticsContentElementDensity.Name = "bbuAnalyticsContentElementDensity";
            bbuAnalyticsContentElementDensity.ItemClick += bbuAnalyticsContentElementDensity_ItemClick;
            // 
            // bbuAnalyticsContentReadability
            // 
            bbuAnalyticsContentReadability.Caption = "Readability";
            bbuAnalyticsContentReadability.Id = 48;
            bbuAnalyticsContentReadability.ImageOptions.Image = Properties.Resources.AnalyticsReadability;
            bbuAnalyticsContentReadability.ImageOptions.LargeImage = Properties.Resources.AnalyticsReadability32;
            bbuAnalyticsContentReadability.Name = "bbuAnalyticsContentReadability";
            bbuAnalyticsContentReadability.ItemClick += bbuAnalyticsContentReadability_ItemClick;
            // 
            // bbuAnalyticsStructureContextCoverage
            // 
            bbuAnalyticsStructureContextCoverage.Caption = "Context Coverage";
            bbuAnalyticsStructureContextCoverage.Id = 49;
            bbuAnalyticsStructureContextCoverage.ImageOptions.Image = Properties.Resources.AnalyticsContextCoverage;
            bbuAnalyticsStructureContextCoverage.ImageOptions.LargeImage = Properties.Resources.AnalyticsContextCoverage32;
            bbuAnalyticsStructureContextCoverage.Name = "bbuAnalyticsStructureContextCoverage";
            bbuAnalyticsStructureContextCoverage.ItemClick += bbuAnalyticsStructureContextCoverage_ItemClick;
            // 
            // bbuAnalyticsContextPositionAdherence
            // 
            bbuAnalyticsContextPositionAdherence.Caption = "Position Adherence";
            bbuAnalyticsContextPositionAdherence.Id = 50;
            bbuAnalyticsContextPositionAdherence.ImageOptions.Image = Properties.Resources.AnalyticsPositionAdherence;
            bbuAnalyticsContextPositionAdherence.ImageOptions.LargeImage = Properties.Resources.AnalyticsPositionAdherence32;
            bbuAnalyticsContextPositionAdherence.Name = "bbuAnalyticsContextPositionAdherence";
            bbuAnalyticsContextPositionAdherence.ItemClick += bbuAnalyticsContextPositionAdherence_ItemClick;
            // 
            // bbuAnalyticsPatternsCollocation
            // 
            bbuAnalyticsPatternsCollocation.ActAsDropDown = true;
            bbuAnalyticsPatternsCollocation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            bbuAnalyticsPatternsCollocation.Caption = "Collocation";
            bbuAnalyticsPatternsCollocation.DropDownControl = pmuAnalyticsPatternsCollocation;
            bbuAnalyticsPatternsCollocation.Id = 51;
            bbuAnalyticsPatternsCollocation.ImageOptions.Image = Properties.Resources.AnalyticsCollocation;
            bbuAnalyticsPatternsCollocation.ImageOptions.LargeImage = Properties.Resources.AnalyticsCollocation32;
            bbuAnalyticsPatternsCollocation.Name = "bbuAnalyticsPatternsCollocation";
            // 
            // pmuAnalyticsPatternsCollocation
            // 
            pmuAnalyticsPatternsCollocation.ItemLinks.Add(bbuAnalyticsPatternsCollocationLexical);
            pmuAnalyticsPatternsCollocation.Name = "pmuAnalyticsPatternsCollocation";
            pmuAnalyticsPatternsCollocation.Ribbon = ribMain;
            // 
            // bbuAnalyticsPatternsCollocationLexical
            // 
            bbuAnalyticsPatternsCollocationLexical.Caption = "Lexical";
            bbuAnalyticsPatternsCollocationLexical.Id = 52;
            bbuAnalyticsPatternsCollocationLexical.Name = "bbuAnalyticsPatternsCollocationLexical";
            bbuAnalyticsPatternsCollocationLexical.ItemClick += bbuAnalyticsPatternsCollocationLexical_ItemClick;
            // 
            // bbuViewShowGroupsOnly
            // 
            bbuViewShowGroupsOnly.Caption = "Groups Only";
            bbuViewShowGroupsOnly.Id = 53;
            bbuViewShowGroupsOnly.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowGroupsOnly.ImageOptions.Image")));
            bbuViewShowGroupsOnly.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowGroupsOnly.ImageOptions.LargeImage")));
            bbuViewShowGroupsOnly.Name = "bbuViewShowGroupsOnly";
            bbuViewShowGroupsOnly.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            bbuViewShowGroupsOnly.ItemClick += bbuViewShowGroupsOnly_ItemClick;
            // 
            // bbuAnalyticsContentWordFrequency
            // 
            bbuAnalyticsContentWordFrequency.Caption = "Word Frequency";
            bbuAnalyticsContentWordFrequency.Id = 54;
            bbuAnalyticsContentWordFrequency.ImageOptions.Image = Properties.Resources.AnalyticsWordFrequency;
            bbuAnalyticsContentWordFrequency.ImageOptions.LargeImage = Properties.Resources.AnalyticsWordFrequency32;
            bbuAnalyticsContentWordFrequency.Name = "bbuAnalyticsContentWordFrequency";
            bbuAnalyticsContentWordFrequency.ItemClick += bbuAnalyticsContentWordFrequency_ItemClick;
            // 
            // bchkViewShowAnonymise
            // 
            bchkViewShowAnonymise.Caption = "Anonymise";
            bchkViewShowAnonymise.Id = 55;
            bchkViewShowAnonymise.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bchkViewShowAnonymise.ImageOptions.Image")));
            bchkViewShowAnonymise.Name = "bchkViewShowAnonymise";
            // 
            // bbuAnalyticsContextLikeMindedness
            // 
            bbuAnalyticsContextLikeMindedness.Caption = "Like-Mindedness";
            bbuAnalyticsContextLikeMindedness.Id = 56;
            bbuAnalyticsContextLikeMindedness.ImageOptions.Image = Properties.Resources.AnalyticsLikeMindedness;
            bbuAnalyticsContextLikeMindedness.ImageOptions.LargeImage = Properties.Resources.AnalyticsLikeMindedness32;
            bbuAnalyticsContextLikeMindedness.Name = "bbuAnalyticsContextLikeMindedness";
            bbuAnalyticsContextLikeMindedness.ItemClick += bbuAnalyticsContextLikeMindedness_ItemClick;
            // 
            // bbuAnalyticsContextPositionReasoning
            // 
            bbuAnalyticsContextPositionReasoning.Caption = "Position Reasoning";
            bbuAnalyticsContextPositionReasoning.Id = 58;
            bbuAnalyticsContextPositionReasoning.ImageOptions.Image = Properties.Resources.AnalyticsPositionReasoning;
            bbuAnalyticsContextPositionReasoning.ImageOptions.LargeImage = Properties.Resources.AnalyticsPositionReasoning32;
            bbuAnalyticsContextPositionReasoning.Name = "bbuAnalyticsContextPositionReasoning";
            bbuAnalyticsContextPositionReasoning.ItemClick += bbuAnalyticsContextPositionReasoning_ItemClick;
            // 
            // ripHome
            // 
            ripHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ripgHomeModel, ripgHomeElement, ripgHomeInfo, ripgHomeEmbedded, ripgHomeTeam });
            ripHome.Name = "ripHome";
            ripHome.Text = "Home";
            // 
            // ripgHomeModel
            // 
            ripgHomeModel.ItemLinks.Add(bbuHomeModelReturn);
            ripgHomeModel.ItemLinks.Add(bbuHomeModelSave);
            ripgHomeModel.ItemLinks.Add(bbuViewShowReload);
            ripgHomeModel.Name = "ripgHomeModel";
            ripgHomeModel.Text = "Model";
            // 
            // ripgHomeElement
            // 
            ripgHomeElement.ItemLinks.Add(bbuHomeElementProperties);
            ripgHomeElement.ItemLinks.Add(bbuHomeElementDelete);
            ripgHomeElement.Name = "ripgHomeElement";
            ripgHomeElement.Text = "Element";
            // 
            // ripgHomeInfo
            // 
            ripgHomeInfo.ItemLinks.Add(bbuHomeInfoStats);
            ripgHomeInfo.Name = "ripgHomeInfo";
            ripgHomeInfo.Text = "Info";
            // 
            // ripgHomeEmbedded
            // 
            ripgHomeEmbedded.ItemLinks.Add(bbuHomeEmbeddedContext);
            ripgHomeEmbedded.ItemLinks.Add(bbuHomeEmbeddedOntology);
            ripgHomeEmbedded.ItemLinks.Add(bbuHomeEmbeddedArgumentationModel);
            ripgHomeEmbedded.ItemLinks.Add(bbuHomeEmbeddedQuestionSetEdit, true);
            ripgHomeEmbedded.Name = "ripgHomeEmbedded";
            ripgHomeEmbedded.Text = "Embedded";
            // 
            // ripgHomeTeam
            // 
            ripgHomeTeam.ItemLinks.Add(bbuHomeTeamAnalysts);
            ripgHomeTeam.Name = "ripgHomeTeam";
            ripgHomeTeam.Text = "Team";
            // 
            // ripView
            // 
            ripView.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ripgViewShow, ripgViewHighlights, ripgViewPanels, ripgViewWindows });
            ripView.Name = "ripView";
            ripView.Text = "View";
            // 
            // ripgViewShow
            // 
            ripgViewShow.ItemLinks.Add(bbuViewShowReload);
            ripgViewShow.ItemLinks.Add(bbuViewShowCollapseAll, true);
            ripgViewShow.ItemLinks.Add(bbuViewShowGroupsOnly);
            ripgViewShow.ItemLinks.Add(bbuViewShowExpandAll);
            ripgViewShow.ItemLinks.Add(bbuViewShowViewBy, true);
            ripgViewShow.ItemLinks.Add(bchkViewShowIdentifiers, true);
            ripgViewShow.ItemLinks.Add(bchkViewShowAnonymise);
            ripgViewShow.Name = "ripgViewShow";
            ripgViewShow.Text = "Show";
            // 
            // ripgViewHighlights
            // 
            ripgViewHighlights.ItemLinks.Add(bchkViewHighlightsToggle);
            ripgViewHighlights.ItemLinks.Add(bbuViewHighlightsManage);
            ripgViewHighlights.Name = "ripgViewHighlights";
            ripgViewHighlights.Text = "Highlights";
            // 
            // ripgViewPanels
            // 
            ripgViewPanels.ItemLinks.Add(bchkViewPanelsBookmarks);
            ripgViewPanels.ItemLinks.Add(bchkViewPanelsComments);
            ripgViewPanels.ItemLinks.Add(bchkViewPanelsContent, true);
            ripgViewPanels.Name = "ripgViewPanels";
            ripgViewPanels.Text = "Panels";
            // 
            // ripgViewWindows
            // 
            ripgViewWindows.ItemLinks.Add(bbuViewWindowsCloseAllPages);
            ripgViewWindows.ItemLinks.Add(bchkViewWindowsSplitNone, true);
            ripgViewWindows.ItemLinks.Add(bchkViewWindowsSplitHorizontal);
            ripgViewWindows.ItemLinks.Add(bchkViewWindowsSplitVertical);
            ripgViewWindows.ItemLinks.Add(bbuViewWindowsList, true);
            ripgViewWindows.Name = "ripgViewWindows";
            ripgViewWindows.Text = "Windows";
            // 
            // ripInsert
            // 
            ripInsert.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ripgInsertElements });
            ripInsert.Name = "ripInsert";
            ripInsert.Text = "Insert";
            // 
            // ripgInsertElements
            // 
            ripgInsertElements.ItemLinks.Add(bbuInsertElementsNewSpeaker);
            ripgInsertElements.ItemLinks.Add(bbuInsertElementsNewEntity);
            ripgInsertElements.ItemLinks.Add(bbuInsertElementsNewResponse, true);
            ripgInsertElements.Name = "ripgInsertElements";
            ripgInsertElements.Text = "Elements";
            // 
            // ripAnalytics
            // 
            ripAnalytics.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ripgAnalyticsContent, ripgAnalyticsStructure, ripgAnalyticsPatterns, ripgAnalyticsContext });
            ripAnalytics.Name = "ripAnalytics";
            ripAnalytics.Text = "Analytics";
            // 
            // ripgAnalyticsContent
            // 
            ripgAnalyticsContent.ItemLinks.Add(bbuAnalyticsContentWordFrequency);
            ripgAnalyticsContent.ItemLinks.Add(bbuAnalyticsContentReadability);
            ripgAnalyticsContent.ItemLinks.Add(bbuAnalyticsContentElementDensity);
            ripgAnalyticsContent.Name = "ripgAnalyticsContent";
            ripgAnalyticsContent.Text = "Content";
            // 
            // ripgAnalyticsStructure
            // 
            ripgAnalyticsStructure.ItemLinks.Add(bbuAnalyticsStructureContextCoverage);
            ripgAnalyticsStructure.Name = "ripgAnalyticsStructure";
            ripgAnalyticsStructure.Text = "Structure";
            // 
            // ripgAnalyticsPatterns
            // 
            ripgAnalyticsPatterns.ItemLinks.Add(bbuAnalyticsPatternsCollocation);
            ripgAnalyticsPatterns.Name = "ripgAnalyticsPatterns";
            ripgAnalyticsPatterns.Text = "Patterns";
            // 
            // ripgAnalyticsContext
            // 
            ripgAnalyticsContext.ItemLinks.Add(bbuAnalyticsContextLikeMindedness);
            ripgAnalyticsContext.ItemLinks.Add(bbuAnalyticsContextPositionReasoning);
            ripgAnalyticsContext.ItemLinks.Add(bbuAnalyticsContextPositionAdherence);
            ripgAnalyticsContext.Name = "ripgAnalyticsContext";
            ripgAnalyticsContext.Text = "Context";
            // 
            // ripHelp
            // 
            ripHelp.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ripgHelpHelp });
            ripHelp.Name = "ripHelp";
            ripHelp.Text = "Help";
            // 
            // ripgHelpHelp
            // 
            ripgHelpHelp.ItemLinks.Add(bbuHelpHelpUsersManual);
            ripgHelpHelp.ItemLinks.Add(bbuHelpHelpIatMlResources);
            ripgHelpHelp.ItemLinks.Add(bbuHelpHelpReleaseHistory);
            ripgHelpHelp.ItemLinks.Add(bbuHelpHelpAbout);
            ripgHelpHelp.Name = "ripgHelpHelp";
            ripgHelpHelp.Text = "Help";
            // 
            // rsbMain
            // 
            rsbMain.ItemLinks.Add(bsiMessage);
            rsbMain.ItemLinks.Add(beiProgress);
            rsbMain.ItemLinks.Add(bsiIsReadOnly);
            rsbMain.ItemLinks.Add(bsiUserName);
            rsbMain.ItemLinks.Add(bsiIsDirty);
            rsbMain.Location = new System.Drawing.Point(0, 734);
            rsbMain.Name = "rsbMain";
            rsbMain.Ribbon = ribMain;
            rsbMain.Size = new System.Drawing.Size(1008, 27);
            // 
            // tvElements
            // 
            tvElements.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tvElements.CollapseOrExpandOnDoubleClickMode = Eldevia.Basics.WinForms.Controls.CollapseOrExpandOnDoubleClickMode.All;
            tvElements.HideSelection = false;
            tvElements.HorizontalScroll = false;
            tvElements.ImageIndex = 0;
            tvElements.ImageList = imglsMain;
            tvElements.Location = new System.Drawing.Point(0, 58);
            tvElements.Name = "tvElements";
            tvElements.SelectedImageIndex = 0;
            tvElements.Size = new System.Drawing.Size(379, 471);
            tvElements.TabIndex = 2;
            tvElements.AfterSelect += tvElements_AfterSelect;
            tvElements.NodeMouseClick += tvElements_NodeMouseClick;
            tvElements.NodeMouseDoubleClick += tvElements_NodeMouseDoubleClick;
            tvElements.Enter += tvElements_Enter;
            // 
            // txQuickFind
            // 
            txQuickFind.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txQuickFind.Location = new System.Drawing.Point(0, 29);
            txQuickFind.Name = "txQuickFind";
            txQuickFind.SearchWhileTyping = true;
            txQuickFind.Size = new System.Drawing.Size(379, 23);
            txQuickFind.TabIndex = 1;
            txQuickFind.TextEmpty += txQuickFind_TextEmpty;
            txQuickFind.SearchRequested += txQuickFind_SearchRequested;
            // 
            // dopaBookmarks
            // 
            dopaBookmarks.Controls.Add(dopacBookmarks);
            dopaBookmarks.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dopaBookmarks.ID = new System.Guid("9753b14a-bef9-46c6-a849-eeb4da4726cb");
            dopaBookmarks.Location = new System.Drawing.Point(3, 26);
            dopaBookmarks.Name = "dopaBookmarks";
            dopaBookmarks.Options.AllowDockAsTabbedDocument = false;
            dopaBookmarks.Options.ShowMaximizeButton = false;
            dopaBookmarks.Options.ShowMinimizeButton = false;
            dopaBookmarks.OriginalSize = new System.Drawing.Size(379, 505);
            dopaBookmarks.Size = new System.Drawing.Size(379, 529);
            dopaBookmarks.Text = "Bookmarks";
            dopaBookmarks.ClosedPanel += dopaBookmarks_ClosedPanel;
            // 
            // dopacBookmarks
            // 
            dopacBookmarks.Controls.Add(bmkedMain);
            dopacBookmarks.Location = new System.Drawing.Point(0, 0);
            dopacBookmarks.Name = "dopacBookmarks";
            dopacBookmarks.Size = new System.Drawing.Size(379, 529);
            dopacBookmarks.TabIndex = 0;
            // 
            // bmkedMain
            // 
            bmkedMain.Dock = System.Windows.Forms.DockStyle.Fill;
            bmkedMain.ImageList = imglsMain;
            bmkedMain.Location = new System.Drawing.Point(0, 0);
            bmkedMain.Name = "bmkedMain";
            bmkedMain.Size = new System.Drawing.Size(379, 529);
            bmkedMain.TabIndex = 0;
            // 
            // dopaComments
            // 
            dopaComments.Controls.Add(dopacComments);
            dopaComments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dopaComments.ID = new System.Guid("db87ec61-c771-4696-826d-38c973b336d6");
            dopaComments.Location = new System.Drawing.Point(3, 26);
            dopaComments.Name = "dopaComments";
            dopaComments.Options.AllowDockAsTabbedDocument = false;
            dopaComments.Options.ShowMaximizeButton = false;
            dopaComments.Options.ShowMinimizeButton = false;
            dopaComments.OriginalSize = new System.Drawing.Size(379, 505);
            dopaComments.Size = new System.Drawing.Size(379, 529);
            dopaComments.Text = "Comments";
            dopaComments.ClosedPanel += dopaComments_ClosedPanel;
            // 
            // dopacComments
            // 
            dopacComments.Controls.Add(comedMain);
            dopacComments.Location = new System.Drawing.Point(0, 0);
            dopacComments.Name = "dopacComments";
            dopacComments.Size = new System.Drawing.Size(379, 529);
            dopacComments.TabIndex = 0;
            // 
            // comedMain
            // 
            comedMain.Dock = System.Windows.Forms.DockStyle.Fill;
            comedMain.ImageList = imglsMain;
            comedMain.Location = new System.Drawing.Point(0, 0);
            comedMain.Name = "comedMain";
            comedMain.Size = new System.Drawing.Size(379, 529);
            comedMain.TabIndex = 0;
            // 
            // dopaContent
            // 
            dopaContent.Controls.Add(dopacContent);
            dopaContent.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            dopaContent.ID = new System.Guid("b66fab18-3f88-48b5-b783-6256d5a5c216");
            dopaContent.Location = new System.Drawing.Point(386, 534);
            dopaContent.Name = "dopaContent";
            dopaContent.Options.AllowDockAsTabbedDocument = false;
            dopaContent.Options.ShowMaximizeButton = false;
            dopaContent.Options.ShowMinimizeButton = false;
            dopaContent.OriginalSize = new System.Drawing.Size(200, 200);
            dopaContent.Size = new System.Drawing.Size(622, 200);
            dopaContent.Text = "Content";
            dopaContent.ClosedPanel += dopaContent_ClosedPanel;
            // 
            // dopacContent
            // 
            dopacContent.Controls.Add(txconedMain);
            dopacContent.Location = new System.Drawing.Point(3, 27);
            dopacContent.Name = "dopacContent";
            dopacContent.Size = new System.Drawing.Size(616, 170);
            dopacContent.TabIndex = 0;
            // 
            // txconedMain
            // 
            txconedMain.Dock = System.Windows.Forms.DockStyle.Fill;
            txconedMain.Location = new System.Drawing.Point(0, 0);
            txconedMain.Name = "txconedMain";
            txconedMain.Size = new System.Drawing.Size(616, 170);
            txconedMain.TabIndex = 0;
            txconedMain.Validating += txconedMain_Validating;
            // 
            // dopaPages
            // 
            dopaPages.Controls.Add(dopacPages);
            dopaPages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dopaPages.ID = new System.Guid("9806667d-fccb-4f35-8cec-409506c8e66d");
            dopaPages.Location = new System.Drawing.Point(386, 150);
            dopaPages.Name = "dopaPages";
            dopaPages.Options.AllowDockAsTabbedDocument = false;
            dopaPages.Options.AllowDockBottom = false;
            dopaPages.Options.AllowDockLeft = false;
            dopaPages.Options.AllowDockRight = false;
            dopaPages.Options.AllowDockTop = false;
            dopaPages.Options.AllowFloating = false;
            dopaPages.Options.FloatOnDblClick = false;
            dopaPages.Options.ShowAutoHideButton = false;
            dopaPages.Options.ShowCloseButton = false;
            dopaPages.Options.ShowMaximizeButton = false;
            dopaPages.Options.ShowMinimizeButton = false;
            dopaPages.OriginalSize = new System.Drawing.Size(200, 200);
            dopaPages.Size = new System.Drawing.Size(622, 384);
            dopaPages.Text = "Pages";
            dopaPages.Enter += dopaPages_Enter;
            // 
            // dopacPages
            // 
            dopacPages.Controls.Add(tabMain);
            dopacPages.Location = new System.Drawing.Point(3, 26);
            dopacPages.Name = "dopacPages";
            dopacPages.Size = new System.Drawing.Size(616, 355);
            dopacPages.TabIndex = 0;
            // 
            // tabMain
            // 
            tabMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain.Location = new System.Drawing.Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.Size = new System.Drawing.Size(616, 355);
            tabMain.TabIndex = 0;
            tabMain.PageCloseRequested += tabMain_PageCloseRequested;
            tabMain.PageClosed += tabMain_PageClosed;
            tabMain.ActivePageChanged += tabMain_ActivePageChanged;
            // 
            // backstageViewManager1
            // 
            backstageViewManager1.BackstageView = bvcMain;
            // 
            // cxmuEntityList
            // 
            cxmuEntityList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cxmiEntityListGoToEntityList, toolStripSeparator4, cxmiEntityListAddNewEntity });
            cxmuEntityList.Name = "cxmuEntityList";
            cxmuEntityList.Size = new System.Drawing.Size(166, 54);
            // 
            // cxmiEntityListGoToEntityList
            // 
            cxmiEntityListGoToEntityList.Image = Properties.Resources.GoTo;
            cxmiEntityListGoToEntityList.Name = "cxmiEntityListGoToEntityList";
            cxmiEntityListGoToEntityList.Size = new System.Drawing.Size(165, 22);
            cxmiEntityListGoToEntityList.Text = "Go to Entity List";
            cxmiEntityListGoToEntityList.Click += cxmiQuestionSetElementGoToElement_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(162, 6);
            // 
            // cxmiEntityListAddNewEntity
            // 
            cxmiEntityListAddNewEntity.Image = Properties.Resources.Entity_New32;
            cxmiEntityListAddNewEntity.Name = "cxmiEntityListAddNewEntity";
            cxmiEntityListAddNewEntity.Size = new System.Drawing.Size(165, 22);
            cxmiEntityListAddNewEntity.Text = "Add New Entity...";
            cxmiEntityListAddNewEntity.Click += cxmiEntityListAddNewEntity_Click;
            // 
            // cxmuEntity
            // 
            cxmuEntity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cxmiEntityBookmark, cxmiEntityComment, toolStripSeparator6, cxmiEntityProperties, cxmiEntityDelete });
            cxmuEntity.Name = "cxmuEntityList";
            cxmuEntity.Size = new System.Drawing.Size(138, 98);
            cxmuEntity.Opening += cxmuEntity_Opening;
            // 
            // cxmiEntityBookmark
            // 
            cxmiEntityBookmark.Image = Properties.Resources.Bookmark;
            cxmiEntityBookmark.Name = "cxmiEntityBookmark";
            cxmiEntityBookmark.Size = new System.Drawing.Size(137, 22);
            cxmiEntityBookmark.Text = "Bookmark";
            cxmiEntityBookmark.Click += cxmiElementBookmark_Click;
            // 
            // cxmiEntityComment
            // 
            cxmiEntityComment.Image = Properties.Resources.Comment;
            cxmiEntityComment.Name = "cxmiEntityComment";
            cxmiEntityComment.Size = new System.Drawing.Size(137, 22);
            cxmiEntityComment.Text = "Comment...";
            cxmiEntityComment.Click += cxmiElementComment_Click;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(134, 6);
            // 
            // cxmiEntityProperties
            // 
            cxmiEntityProperties.Image = Properties.Resources.Properties;
            cxmiEntityProperties.Name = "cxmiEntityProperties";
            cxmiEntityProperties.Size = new System.Drawing.Size(137, 22);
            cxmiEntityProperties.Text = "Properties";
            cxmiEntityProperties.Click += cxmiElementProperties_Click;
            // 
            // cxmiEntityDelete
            // 
            cxmiEntityDelete.Image = Properties.Resources.Delete;
            cxmiEntityDelete.Name = "cxmiEntityDelete";
            cxmiEntityDelete.Size = new System.Drawing.Size(137, 22);
            cxmiEntityDelete.Text = "Delete";
            cxmiEntityDelete.Click += cxmiElementDelete_Click;
            // 
            // cxmuSpeaker
            // 
            cxmuSpeaker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cxmiSpeakerBookmark, cxmiSpeakerComment, toolStripSeparator1, cxmiSpeakerProperties, cxmiSpeakerDelete });
            cxmuSpeaker.Name = "cxmuEntityList";
            cxmuSpeaker.Size = new System.Drawing.Size(138, 98);
            cxmuSpeaker.Opening += cxmuSpeaker_Opening;
            // 
            // cxmiSpeakerBookmark
            // 
            cxmiSpeakerBookmark.Image = Properties.Resources.Bookmark;
            cxmiSpeakerBookmark.Name = "cxmiSpeakerBookmark";
            cxmiSpeakerBookmark.Size = new System.Drawing.Size(137, 22);
            cxmiSpeakerBookmark.Text = "Bookmark";
            cxmiSpeakerBookmark.Click += cxmiElementBookmark_Click;
            // 
            // cxmiSpeakerComment
            // 
            cxmiSpeakerComment.Image = Properties.Resources.Comment;
            cxmiSpeakerComment.Name = "cxmiSpeakerComment";
            cxmiSpeakerComment.Size = new System.Drawing.Size(137, 22);
            cxmiSpeakerComment.Text = "Comment...";
            cxmiSpeakerComment.Click += cxmiElementComment_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(134, 6);
            // 
            // cxmiSpeakerProperties
            // 
            cxmiSpeakerProperties.Image = Properties.Resources.Properties;
            cxmiSpeakerProperties.Name = "cxmiSpeakerProperties";
            cxmiSpeakerProperties.Size = new System.Drawing.Size(137, 22);
            cxmiSpeakerProperties.Text = "Properties";
            cxmiSpeakerProperties.Click += cxmiElementProperties_Click;
            // 
            // cxmiSpeakerDelete
            // 
            cxmiSpeakerDelete.Image = Properties.Resources.Delete;
            cxmiSpeakerDelete.Name = "cxmiSpeakerDelete";
            cxmiSpeakerDelete.Size = new System.Drawing.Size(137, 22);
            cxmiSpeakerDelete.Text = "Delete";
            cxmiSpeakerDelete.Click += cxmiElementDelete_Click;
            // 
            // cxmuQuestionGroup
            // 
            cxmuQuestionGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cxmiQuestionGroupGoToQuestionGroup });
            cxmuQuestionGroup.Name = "cxmuEntityList";
            cxmuQuestionGroup.Size = new System.Drawing.Size(191, 26);
            // 
            // cxmiQuestionGroupGoToQuestionGroup
            // 
            cxmiQuestionGroupGoToQuestionGroup.Image = Properties.Resources.GoTo;
            cxmiQuestionGroupGoToQuestionGroup.Name = "cxmiQuestionGroupGoToQuestionGroup";
            cxmiQuestionGroupGoToQuestionGroup.Size = new System.Drawing.Size(190, 22);
            cxmiQuestionGroupGoToQuestionGroup.Text = "Go to Question Group";
            cxmiQuestionGroupGoToQuestionGroup.Click += cxmiQuestionSetElementGoToElement_Click;
            // 
            // cxmuQuestion
            // 
            cxmuQuestion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cxmiQuestionGoToQuestion, toolStripMenuItem1, cxmiQuestionAddNewResponse });
            cxmuQuestion.Name = "cxmuEntityList";
            cxmuQuestion.Size = new System.Drawing.Size(186, 54);
            // 
            // cxmiQuestionGoToQuestion
            // 
            cxmiQuestionGoToQuestion.Image = Properties.Resources.GoTo;
            cxmiQuestionGoToQuestion.Name = "cxmiQuestionGoToQuestion";
            cxmiQuestionGoToQuestion.Size = new System.Drawing.Size(185, 22);
            cxmiQuestionGoToQuestion.Text = "Go to Question";
            cxmiQuestionGoToQuestion.Click += cxmiQuestionSetElementGoToElement_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
            // 
            // cxmiQuestionAddNewResponse
            // 
            cxmiQuestionAddNewResponse.Image = Properties.Resources.Response_New32;
            cxmiQuestionAddNewResponse.Name = "cxmiQuestionAddNewResponse";
            cxmiQuestionAddNewResponse.Size = new System.Drawing.Size(185, 22);
            cxmiQuestionAddNewResponse.Text = "Add New Response...";
            cxmiQuestionAddNewResponse.Click += cxmiQuestionAddNewResponse_Click;
            // 
            // cxmuResponse
            // 
            cxmuResponse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cxmiResponseGoToQuestion, toolStripSeparator3, cxmiResponseBookmark, cxmiResponseComment, toolStripSeparator2, cxmiResponseProperties, cxmiResponseDelete });
            cxmuResponse.Name = "cxmuEntityList";
            cxmuResponse.Size = new System.Drawing.Size(155, 126);
            cxmuResponse.Opening += cxmuResponse_Opening;
            // 
            // cxmiResponseGoToQuestion
            // 
            cxmiResponseGoToQuestion.Image = Properties.Resources.GoTo;
            cxmiResponseGoToQuestion.Name = "cxmiResponseGoToQuestion";
            cxmiResponseGoToQuestion.Size = new System.Drawing.Size(154, 22);
            cxmiResponseGoToQuestion.Text = "Go to Question";
            cxmiResponseGoToQuestion.Click += cxmiResponseGoToQuestion_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(151, 6);
            // 
            // cxmiResponseBookmark
            // 
            cxmiResponseBookmark.Image = Properties.Resources.Bookmark;
            cxmiResponseBookmark.Name = "cxmiResponseBookmark";
            cxmiResponseBookmark.Size = new System.Drawing.Size(154, 22);
            cxmiResponseBookmark.Text = "Bookmark";
            cxmiResponseBookmark.Click += cxmiElementBookmark_Click;
            // 
            // cxmiResponseComment
            // 
            cxmiResponseComment.Image = Properties.Resources.Comment;
            cxmiResponseComment.Name = "cxmiResponseComment";
            cxmiResponseComment.Size = new System.Drawing.Size(154, 22);
            cxmiResponseComment.Text = "Comment...";
            cxmiResponseComment.Click += cxmiElementComment_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
            // 
            // cxmiResponseProperties
            // 
            cxmiResponseProperties.Image = Properties.Resources.Properties;
            cxmiResponseProperties.Name = "cxmiResponseProperties";
            cxmiResponseProperties.Size = new System.Drawing.Size(154, 22);
            cxmiResponseProperties.Text = "Properties";
            cxmiResponseProperties.Click += cxmiElementProperties_Click;
            // 
            // cxmiResponseDelete
            // 
            cxmiResponseDelete.Image = Properties.Resources.Delete;
            cxmiResponseDelete.Name = "cxmiResponseDelete";
            cxmiResponseDelete.Size = new System.Drawing.Size(154, 22);
            cxmiResponseDelete.Text = "Delete";
            cxmiResponseDelete.Click += cxmiElementDelete_Click;
            // 
            // WndAgencyModel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1008, 761);
            Controls.Add(bvcMain);
            Controls.Add(dopaPages);
            Controls.Add(dopaContent);
            Controls.Add(dopaLeft);
            Controls.Add(ribMain);
            Controls.Add(rsbMain);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "WndAgencyModel";
            Text = "(WndAgencyModel)";
            Load += WndAgencyModel_Load;
            Shown += WndAgencyModel_Shown;
            KeyDown += WndAgencyModel_KeyDown;
            ((System.ComponentModel.ISupportInitialize)dockmanMain).EndInit();
            dopaLeft.ResumeLayout(false);
            dopaElements.ResumeLayout(false);
            dopacElements.ResumeLayout(false);
            paElements.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bdipkMain.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)bvcMain).EndInit();
            bvcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)repibeiProgress).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmuViewShowViewBy).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmuViewWindowsList).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmuAnalyticsPatternsCollocation).EndInit();
            dopaBookmarks.ResumeLayout(false);
            dopacBookmarks.ResumeLayout(false);
            dopaComments.ResumeLayout(false);
            dopacComments.ResumeLayout(false);
            dopaContent.ResumeLayout(false);
            dopacContent.ResumeLayout(false);
            dopaPages.ResumeLayout(false);
            dopacPages.ResumeLayout(false);
            cxmuEntityList.ResumeLayout(false);
            cxmuEntity.ResumeLayout(false);
            cxmuSpeaker.ResumeLayout(false);
            cxmuQuestionGroup.ResumeLayout(false);
            cxmuQuestion.ResumeLayout(false);
            cxmuResponse.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
