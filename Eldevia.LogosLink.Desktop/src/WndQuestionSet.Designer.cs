namespace Eldevia.LogosLink.Desktop;

using DevExpress.XtraEditors;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal partial class WndQuestionSet : WndDataset
{

	/// <summary>
	/// Every BeginInit or SuspendLayout made here needs its matching EndInit or ResumeLayout before
	/// the final layout pass.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new(typeof(WndQuestionSet));
		dockmanMain = new DevExpress.XtraBars.Docking.DockManager(components);
		dopaLeft = new DevExpress.XtraBars.Docking.DockPanel();
		dopaElements = new DevExpress.XtraBars.Docking.DockPanel();
		dopacElements = new DevExpress.XtraBars.Docking.ControlContainer();
		paElements = new Panel();
		bdipkMain = new BdiPicker();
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
		bbuInsertElementsNewQuestionGroup = new DevExpress.XtraBars.BarButtonItem();
		bbuInsertElementsNewEntityList = new DevExpress.XtraBars.BarButtonItem();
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
		bbuViewWindowsCloseAllPages = new DevExpress.XtraBars.BarButtonItem();
		bbuViewWindowsSplitNone = new DevExpress.XtraBars.BarCheckItem();
		bbuViewWindowsSplitHorizontal = new DevExpress.XtraBars.BarCheckItem();
		bbuViewWindowsSplitVertical = new DevExpress.XtraBars.BarCheckItem();
		bbuViewWindowsList = new DevExpress.XtraBars.BarButtonItem();
		pmuViewWindowsList = new DevExpress.XtraBars.PopupMenu(components);
		bbuHomeQuestionSetSave = new DevExpress.XtraBars.BarButtonItem();
		bbuHomeQuestionSetReturn = new DevExpress.XtraBars.BarButtonItem();
		bbuHomeElementProperties = new DevExpress.XtraBars.BarButtonItem();
		bbuHomeElementDelete = new DevExpress.XtraBars.BarButtonItem();
		bbuHomeInfoStats = new DevExpress.XtraBars.BarButtonItem();
		bbuHomeOperationsPrune = new DevExpress.XtraBars.BarButtonItem();
		bbuHomeOperationsMerge = new DevExpress.XtraBars.BarButtonItem();
		bbuHomeOperationsExtract = new DevExpress.XtraBars.BarButtonItem();
		bbuHomeEmbeddedContext = new DevExpress.XtraBars.BarButtonItem();
		bbuHomeTeamAnalysts = new DevExpress.XtraBars.BarButtonItem();
		bsiIsReadOnly = new DevExpress.XtraBars.BarStaticItem();
		bbuHomeCustomiseOptionLists = new DevExpress.XtraBars.BarButtonItem();
		bbuInsertElementsNewTextQuestion = new DevExpress.XtraBars.BarButtonItem();
		bbuInsertElementsNewItemisedQuestion = new DevExpress.XtraBars.BarButtonItem();
		bbuInsertElementsNewOptionListQuestion = new DevExpress.XtraBars.BarButtonItem();
		bbuInsertElementsNewAgentQuestion = new DevExpress.XtraBars.BarButtonItem();
		bbuViewShowGroupsOnly = new DevExpress.XtraBars.BarButtonItem();
		ripHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
		ripgHomeQuestionSet = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripgHomeElements = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripgHomeInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripgHomeOperations = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripgHomeCustomise = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripgHomeEmbedded = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripgHomeTeam = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripView = new DevExpress.XtraBars.Ribbon.RibbonPage();
		ripgViewShow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripgViewHighlights = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripgViewPanels = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripgViewWindows = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripInsert = new DevExpress.XtraBars.Ribbon.RibbonPage();
		ripgInsertElements = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		ripHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
		ripgHelpHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
		rsbMain = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
		tvElements = new Eldevia.Basics.WinForms.Controls.BetterTreeView();
		txQuickFind = new Basics.WinForms.Controls.SearchBox();
		dopaBookmarks = new DevExpress.XtraBars.Docking.DockPanel();
		dopacBookmarks = new DevExpress.XtraBars.Docking.ControlContainer();
		bmkedMain = new BookmarksEditor();
		dopaComments = new DevExpress.XtraBars.Docking.DockPanel();
		dopacComments = new DevExpress.XtraBars.Docking.ControlContainer();
		comedMain = new CommentsEditor();
		dopaPages = new DevExpress.XtraBars.Docking.DockPanel();
		dopacPages = new DevExpress.XtraBars.Docking.ControlContainer();
		tabMain = new Eldevia.Basics.WinForms.Controls.BetterTabControl();
		backstageViewManager1 = new DevExpress.XtraBars.Ribbon.BackstageViewManager();
		cxmuEntityList = new ContextMenuStrip(components);
		cxmiEntityListBookmark = new ToolStripMenuItem();
		cxmiEntityListComment = new ToolStripMenuItem();
		toolStripSeparator4 = new ToolStripSeparator();
		cxmiEntityListProperties = new ToolStripMenuItem();
		cxmiEntityListDelete = new ToolStripMenuItem();
		cxmuQuestionGroup = new ContextMenuStrip(components);
		cxmiQuestionGroupAddNewSubGroup = new ToolStripMenuItem();
		cxmiQuestionGroupAddNewTextQuestion = new ToolStripMenuItem();
		cxmiQuestionGroupAddNewItemisedQuestion = new ToolStripMenuItem();
		cxmiQuestionGroupAddNewOptionListQuestion = new ToolStripMenuItem();
		cxmiQuestionGroupAddNewAgentQuestion = new ToolStripMenuItem();
		toolStripSeparator1 = new ToolStripSeparator();
		cxmiQuestionGroupBookmark = new ToolStripMenuItem();
		cxmiQuestionGroupComment = new ToolStripMenuItem();
		toolStripSeparator5 = new ToolStripSeparator();
		cxmiQuestionGroupMoveUp = new ToolStripMenuItem();
		cxmiQuestionGroupMoveDown = new ToolStripMenuItem();
		toolStripSeparator2 = new ToolStripSeparator();
		cxmiQuestionGroupProperties = new ToolStripMenuItem();
		cxmiQuestionGroupDelete = new ToolStripMenuItem();
		cxmuQuestion = new ContextMenuStrip(components);
		cxmiQuestionBookmark = new ToolStripMenuItem();
		cxmiQuestionComment = new ToolStripMenuItem();
		toolStripSeparator6 = new ToolStripSeparator();
		cxmiQuestionMoveUp = new ToolStripMenuItem();
		cxmiQuestionMoveDown = new ToolStripMenuItem();
		toolStripSeparator3 = new ToolStripSeparator();
		cxmiQuestionProperties = new ToolStripMenuItem();
		cxmiQuestionDelete = new ToolStripMenuItem();
		((ISupportInitialize)dockmanMain).BeginInit();
		dopaLeft.SuspendLayout();
		dopaElements.SuspendLayout();
		dopacElements.SuspendLayout();
		paElements.SuspendLayout();
		((ISupportInitialize)bdipkMain.Properties).BeginInit();
		((ISupportInitialize)ribMain).BeginInit();
		((ISupportInitialize)bvcMain).BeginInit();
		bvcMain.SuspendLayout();
		((ISupportInitialize)repibeiProgress).BeginInit();
		((ISupportInitialize)pmuViewShowViewBy).BeginInit();
		((ISupportInitialize)pmuViewWindowsList).BeginInit();
		dopaBookmarks.SuspendLayout();
		dopacBookmarks.SuspendLayout();
		dopaComments.SuspendLayout();
		dopacComments.SuspendLayout();
		dopaPages.SuspendLayout();
		dopacPages.SuspendLayout();
		cxmuEntityList.SuspendLayout();
		cxmuQuestionGroup.SuspendLayout();
		cxmuQuestion.SuspendLayout();
		SuspendLayout();
		// 
		// dockmanMain
		// 
		dockmanMain.Form = this;
		dockmanMain.RootPanels.AddRange([dopaLeft, dopaPages]);
		dockmanMain.TopZIndexControls.AddRange(["DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl", "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl", "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"]);
		// 
		// dopaLeft
		// 
		dopaLeft.ActiveChild = dopaElements;
		dopaLeft.Controls.Add(dopaElements);
		dopaLeft.Controls.Add(dopaBookmarks);
		dopaLeft.Controls.Add(dopaComments);
		dopaLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
		dopaLeft.ID = new Guid("a7e8c061-db72-4258-b4b8-b519fcbad1fa");
		dopaLeft.Location = new Point(0, 150);
		dopaLeft.Name = "dopaLeft";
		dopaLeft.OriginalSize = new Size(380, 200);
		dopaLeft.Size = new Size(380, 584);
		dopaLeft.Tabbed = true;
		dopaLeft.Text = "panelContainer1";
		// 
		// dopaElements
		// 
		dopaElements.Controls.Add(dopacElements);
		dopaElements.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
		dopaElements.ID = new Guid("f96b4b03-7f4c-4da7-a047-75b534c135e4");
		dopaElements.Location = new Point(3, 26);
		dopaElements.Name = "dopaElements";
		dopaElements.Options.AllowDockAsTabbedDocument = false;
		dopaElements.Options.ShowCloseButton = false;
		dopaElements.Options.ShowMaximizeButton = false;
		dopaElements.Options.ShowMinimizeButton = false;
		dopaElements.OriginalSize = new Size(373, 505);
		dopaElements.Size = new Size(373, 529);
		dopaElements.Text = "Elements";
		dopaElements.Enter += dopaElements_Enter;
		// 
		// dopacElements
		// 
		dopacElements.Controls.Add(paElements);
		dopacElements.Location = new Point(0, 0);
		dopacElements.Name = "dopacElements";
		dopacElements.Size = new Size(373, 529);
		dopacElements.TabIndex = 0;
		// 
		// paElements
		// 
		paElements.Controls.Add(bdipkMain);
		paElements.Controls.Add(tvElements);
		paElements.Controls.Add(txQuickFind);
		paElements.Dock = DockStyle.Fill;
		paElements.Location = new Point(0, 0);
		paElements.Name = "paElements";
		paElements.Size = new Size(373, 529);
		paElements.TabIndex = 0;
		// 
		// bdipkMain
		// 
		bdipkMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		bdipkMain.Location = new Point(0, 3);
		bdipkMain.MenuManager = ribMain;
		bdipkMain.Name = "bdipkMain";
		bdipkMain.Properties.Buttons.AddRange([new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)]);
		bdipkMain.Size = new Size(373, 20);
		bdipkMain.TabIndex = 0;
		bdipkMain.EditValueChanged += bdipkMain_EditValueChanged;
		// 
		// ribMain
		// 
		ribMain.ApplicationButtonDropDownControl = bvcMain;
		ribMain.ExpandCollapseItem.Id = 0;
		ribMain.Items.AddRange([ribMain.ExpandCollapseItem, bsiMessage, beiProgress, bsiUserName, bsiIsDirty, bbuHelpHelpUsersManual, bbuHelpHelpIatMlResources, bbuHelpHelpReleaseHistory, bbuHelpHelpAbout, bbuInsertElementsNewQuestionGroup, bbuInsertElementsNewEntityList, bbuViewShowReload, bbuViewShowCollapseAll, bbuViewShowExpandAll, bbuViewShowViewBy, bchkViewShowIdentifiers, bchkViewHighlightsToggle, bbuViewHighlightsManage, bchkViewPanelsBookmarks, bchkViewPanelsComments, bbuViewWindowsCloseAllPages, bbuViewWindowsSplitNone, bbuViewWindowsSplitHorizontal, bbuViewWindowsSplitVertical, bbuViewWindowsList, bbuHomeQuestionSetSave, bbuHomeQuestionSetReturn, bbuHomeElementProperties, bbuHomeElementDelete, bbuHomeInfoStats, bbuHomeOperationsPrune, bbuHomeOperationsMerge, bbuHomeOperationsExtract, bbuHomeEmbeddedContext, bbuHomeTeamAnalysts, bsiIsReadOnly, bbuHomeCustomiseOptionLists, bbuInsertElementsNewTextQuestion, bbuInsertElementsNewItemisedQuestion, bbuInsertElementsNewOptionListQuestion, bbuInsertElementsNewAgentQuestion, bbuViewShowGroupsOnly]);
		ribMain.Location = new Point(0, 0);
		ribMain.MaxItemId = 42;
		ribMain.Name = "ribMain";
		ribMain.Pages.AddRange([ripHome, ripView, ripInsert, ripHelp]);
		ribMain.Size = new Size(1008, 150);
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
		bvcMain.Location = new Point(12, 156);
		bvcMain.Name = "bvcMain";
		bvcMain.OwnerControl = ribMain;
		bvcMain.SelectedTab = bvtProperties;
		bvcMain.SelectedTabIndex = 0;
		bvcMain.Size = new Size(543, 572);
		bvcMain.TabIndex = 4;
		// 
		// bvccProperties
		// 
		bvccProperties.Location = new Point(140, 63);
		bvccProperties.Name = "bvccProperties";
		bvccProperties.Size = new Size(402, 508);
		bvccProperties.TabIndex = 1;
		// 
		// bvccNew
		// 
		bvccNew.Location = new Point(140, 63);
		bvccNew.Name = "bvccNew";
		bvccNew.Size = new Size(402, 508);
		bvccNew.TabIndex = 2;
		// 
		// bvccOpen
		// 
		bvccOpen.Location = new Point(140, 63);
		bvccOpen.Name = "bvccOpen";
		bvccOpen.Size = new Size(402, 508);
		bvccOpen.TabIndex = 3;
		// 
		// bvccImport
		// 
		bvccImport.Location = new Point(140, 63);
		bvccImport.Name = "bvccImport";
		bvccImport.Size = new Size(402, 508);
		bvccImport.TabIndex = 4;
		// 
		// bvccExport
		// 
		bvccExport.Location = new Point(140, 63);
		bvccExport.Name = "bvccExport";
		bvccExport.Size = new Size(402, 508);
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
		bbuHelpHelpUsersManual.ImageOptions.Image = (Image)resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.Image");
		bbuHelpHelpUsersManual.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.LargeImage");
		bbuHelpHelpUsersManual.Name = "bbuHelpHelpUsersManual";
		bbuHelpHelpUsersManual.ItemClick += bbuHelpHelpUsersManual_ItemClick;
		// 
		// bbuHelpHelpIatMlResources
		// 
		bbuHelpHelpIatMlResources.Caption = "IAT/ML Resources";
		bbuHelpHelpIatMlResources.Id = 2;
		bbuHelpHelpIatMlResources.ImageOptions.Image = (Image)resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.Image");
		bbuHelpHelpIatMlResources.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.LargeImage");
		bbuHelpHelpIatMlResources.Name = "bbuHelpHelpIatMlResources";
		bbuHelpHelpIatMlResources.ItemClick += bbuHelpHelpIatMlResources_ItemClick;
		// 
		// bbuHelpHelpReleaseHistory
		// 
		bbuHelpHelpReleaseHistory.Caption = "What's New";
		bbuHelpHelpReleaseHistory.Id = 3;
		bbuHelpHelpReleaseHistory.ImageOptions.Image = (Image)resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.Image");
		bbuHelpHelpReleaseHistory.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.LargeImage");
		bbuHelpHelpReleaseHistory.Name = "bbuHelpHelpReleaseHistory";
		bbuHelpHelpReleaseHistory.ItemClick += bbuHelpHelpReleaseHistory_ItemClick;
		// 
		// bbuHelpHelpAbout
		// 
		bbuHelpHelpAbout.Caption = "About";
		bbuHelpHelpAbout.Id = 4;
		bbuHelpHelpAbout.ImageOptions.Image = (Image)resources.GetObject("bbuHelpHelpAbout.ImageOptions.Image");
		bbuHelpHelpAbout.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHelpHelpAbout.ImageOptions.LargeImage");
		bbuHelpHelpAbout.Name = "bbuHelpHelpAbout";
		bbuHelpHelpAbout.ItemClick += bbuHelpHelpAbout_ItemClick;
		// 
		// bbuInsertElementsNewQuestionGroup
		// 
		bbuInsertElementsNewQuestionGroup.Caption = "New Question Group";
		bbuInsertElementsNewQuestionGroup.Id = 5;
		bbuInsertElementsNewQuestionGroup.ImageOptions.Image = Properties.Resources.QuestionGroup_New32;
		bbuInsertElementsNewQuestionGroup.ImageOptions.LargeImage = Properties.Resources.QuestionGroup_New32;
		bbuInsertElementsNewQuestionGroup.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Shift | Keys.G);
		bbuInsertElementsNewQuestionGroup.Name = "bbuInsertElementsNewQuestionGroup";
		bbuInsertElementsNewQuestionGroup.ItemClick += bbuInsertElementsNewQuestionGroup_ItemClick;
		// 
		// bbuInsertElementsNewEntityList
		// 
		bbuInsertElementsNewEntityList.Caption = "New Entity List";
		bbuInsertElementsNewEntityList.Id = 7;
		bbuInsertElementsNewEntityList.ImageOptions.Image = Properties.Resources.EntityList_New32;
		bbuInsertElementsNewEntityList.ImageOptions.LargeImage = Properties.Resources.EntityList_New32;
		bbuInsertElementsNewEntityList.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Shift | Keys.E);
		bbuInsertElementsNewEntityList.Name = "bbuInsertElementsNewEntityList";
		bbuInsertElementsNewEntityList.ItemClick += bbuInsertElementsNewEntityList_ItemClick;
		// 
		// bbuViewShowReload
		// 
		bbuViewShowReload.Caption = "Reload";
		bbuViewShowReload.Id = 8;
		bbuViewShowReload.ImageOptions.Image = (Image)resources.GetObject("bbuViewShowReload.ImageOptions.Image");
		bbuViewShowReload.ImageOptions.LargeImage = (Image)resources.GetObject("bbuViewShowReload.ImageOptions.LargeImage");
		bbuViewShowReload.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.F5);
		bbuViewShowReload.Name = "bbuViewShowReload";
		bbuViewShowReload.ItemClick += bbuViewShowReload_ItemClick;
		// 
		// bbuViewShowCollapseAll
		// 
		bbuViewShowCollapseAll.Caption = "Collapse All";
		bbuViewShowCollapseAll.Id = 9;
		bbuViewShowCollapseAll.ImageOptions.Image = (Image)resources.GetObject("bbuViewShowCollapseAll.ImageOptions.Image");
		bbuViewShowCollapseAll.ImageOptions.LargeImage = (Image)resources.GetObject("bbuViewShowCollapseAll.ImageOptions.LargeImage");
		bbuViewShowCollapseAll.Name = "bbuViewShowCollapseAll";
		bbuViewShowCollapseAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
		bbuViewShowCollapseAll.ItemClick += bbuViewShowCollapseAll_ItemClick;
		// 
		// bbuViewShowExpandAll
		// 
		bbuViewShowExpandAll.Caption = "Expand All";
		bbuViewShowExpandAll.Id = 10;
		bbuViewShowExpandAll.ImageOptions.Image = (Image)resources.GetObject("bbuViewShowExpandAll.ImageOptions.Image");
		bbuViewShowExpandAll.ImageOptions.LargeImage = (Image)resources.GetObject("bbuViewShowExpandAll.ImageOptions.LargeImage");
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
		bbuViewShowViewBy.Id = 11;
		bbuViewShowViewBy.ImageOptions.Image = (Image)resources.GetObject("bbuViewShowViewBy.ImageOptions.Image");
		bbuViewShowViewBy.ImageOptions.LargeImage = (Image)resources.GetObject("bbuViewShowViewBy.ImageOptions.LargeImage");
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
		bchkViewShowIdentifiers.Id = 12;
		bchkViewShowIdentifiers.ImageOptions.Image = Properties.Resources.ShowIdentifiers;
		bchkViewShowIdentifiers.Name = "bchkViewShowIdentifiers";
		// 
		// bchkViewHighlightsToggle
		// 
		bchkViewHighlightsToggle.Caption = "Toggle";
		bchkViewHighlightsToggle.Id = 13;
		bchkViewHighlightsToggle.ImageOptions.Image = (Image)resources.GetObject("bchkViewHighlightsToggle.ImageOptions.Image");
		bchkViewHighlightsToggle.ImageOptions.LargeImage = (Image)resources.GetObject("bchkViewHighlightsToggle.ImageOptions.LargeImage");
		bchkViewHighlightsToggle.Name = "bchkViewHighlightsToggle";
		bchkViewHighlightsToggle.CheckedChanged += bchkViewHighlightsToggle_CheckedChanged;
		// 
		// bbuViewHighlightsManage
		// 
		bbuViewHighlightsManage.Caption = "Manage";
		bbuViewHighlightsManage.Id = 14;
		bbuViewHighlightsManage.ImageOptions.Image = (Image)resources.GetObject("bbuViewHighlightsManage.ImageOptions.Image");
		bbuViewHighlightsManage.ImageOptions.LargeImage = (Image)resources.GetObject("bbuViewHighlightsManage.ImageOptions.LargeImage");
		bbuViewHighlightsManage.Name = "bbuViewHighlightsManage";
		bbuViewHighlightsManage.ItemClick += bbuViewHighlightsManage_ItemClick;
		// 
		// bchkViewPanelsBookmarks
		// 
		bchkViewPanelsBookmarks.Caption = "Bookmarks";
		bchkViewPanelsBookmarks.Id = 15;
		bchkViewPanelsBookmarks.ImageOptions.Image = Properties.Resources.ShowBookmarks;
		bchkViewPanelsBookmarks.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Alt | Keys.B);
		bchkViewPanelsBookmarks.Name = "bchkViewPanelsBookmarks";
		// 
		// bchkViewPanelsComments
		// 
		bchkViewPanelsComments.Caption = "Comments";
		bchkViewPanelsComments.Id = 16;
		bchkViewPanelsComments.ImageOptions.Image = Properties.Resources.ShowComments;
		bchkViewPanelsComments.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Alt | Keys.C);
		bchkViewPanelsComments.Name = "bchkViewPanelsComments";
		// 
		// bbuViewWindowsCloseAllPages
		// 
		bbuViewWindowsCloseAllPages.Caption = "Close All Pages";
		bbuViewWindowsCloseAllPages.Id = 17;
		bbuViewWindowsCloseAllPages.ImageOptions.Image = Properties.Resources.CloseAllPages32;
		bbuViewWindowsCloseAllPages.ImageOptions.LargeImage = Properties.Resources.CloseAllPages32;
		bbuViewWindowsCloseAllPages.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Shift | Keys.W);
		bbuViewWindowsCloseAllPages.Name = "bbuViewWindowsCloseAllPages";
		// 
		// bbuViewWindowsSplitNone
		// 
		bbuViewWindowsSplitNone.Caption = "No Split";
		bbuViewWindowsSplitNone.Id = 18;
		bbuViewWindowsSplitNone.ImageOptions.Image = Properties.Resources.SplitNone;
		bbuViewWindowsSplitNone.Name = "bbuViewWindowsSplitNone";
		// 
		// bbuViewWindowsSplitHorizontal
		// 
		bbuViewWindowsSplitHorizontal.Caption = "Split Horizontally";
		bbuViewWindowsSplitHorizontal.Id = 19;
		bbuViewWindowsSplitHorizontal.ImageOptions.Image = Properties.Resources.SplitHorizontal;
		bbuViewWindowsSplitHorizontal.Name = "bbuViewWindowsSplitHorizontal";
		// 
		// bbuViewWindowsSplitVertical
		// 
		bbuViewWindowsSplitVertical.Caption = "Split Vertically";
		bbuViewWindowsSplitVertical.Id = 20;
		bbuViewWindowsSplitVertical.ImageOptions.Image = Properties.Resources.SplitVertical;
		bbuViewWindowsSplitVertical.Name = "bbuViewWindowsSplitVertical";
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
		// bbuHomeQuestionSetSave
		// 
		bbuHomeQuestionSetSave.Caption = "Save";
		bbuHomeQuestionSetSave.Id = 22;
		bbuHomeQuestionSetSave.ImageOptions.Image = (Image)resources.GetObject("bbuHomeQuestionSetSave.ImageOptions.Image");
		bbuHomeQuestionSetSave.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHomeQuestionSetSave.ImageOptions.LargeImage");
		bbuHomeQuestionSetSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.S);
		bbuHomeQuestionSetSave.Name = "bbuHomeQuestionSetSave";
		bbuHomeQuestionSetSave.ItemClick += bbuHomeQuestionSetSave_ItemClick;
		// 
		// bbuHomeQuestionSetReturn
		// 
		bbuHomeQuestionSetReturn.Caption = "Return to Owner";
		bbuHomeQuestionSetReturn.Id = 23;
		bbuHomeQuestionSetReturn.ImageOptions.Image = (Image)resources.GetObject("bbuHomeQuestionSetReturn.ImageOptions.Image");
		bbuHomeQuestionSetReturn.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHomeQuestionSetReturn.ImageOptions.LargeImage");
		bbuHomeQuestionSetReturn.Name = "bbuHomeQuestionSetReturn";
		bbuHomeQuestionSetReturn.ItemClick += bbuHomeQuestionSetReturn_ItemClick;
		// 
		// bbuHomeElementProperties
		// 
		bbuHomeElementProperties.Caption = "Properties";
		bbuHomeElementProperties.Id = 24;
		bbuHomeElementProperties.ImageOptions.Image = (Image)resources.GetObject("bbuHomeElementProperties.ImageOptions.Image");
		bbuHomeElementProperties.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHomeElementProperties.ImageOptions.LargeImage");
		bbuHomeElementProperties.Name = "bbuHomeElementProperties";
		bbuHomeElementProperties.ItemClick += bbuHomeElementProperties_ItemClick;
		// 
		// bbuHomeElementDelete
		// 
		bbuHomeElementDelete.Caption = "Delete";
		bbuHomeElementDelete.Id = 25;
		bbuHomeElementDelete.ImageOptions.Image = (Image)resources.GetObject("bbuHomeElementDelete.ImageOptions.Image");
		bbuHomeElementDelete.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHomeElementDelete.ImageOptions.LargeImage");
		bbuHomeElementDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Delete);
		bbuHomeElementDelete.Name = "bbuHomeElementDelete";
		bbuHomeElementDelete.ItemClick += bbuHomeElementDelete_ItemClick;
		// 
		// bbuHomeInfoStats
		// 
		bbuHomeInfoStats.Caption = "Statistics";
		bbuHomeInfoStats.Id = 26;
		bbuHomeInfoStats.ImageOptions.Image = (Image)resources.GetObject("bbuHomeInfoStats.ImageOptions.Image");
		bbuHomeInfoStats.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHomeInfoStats.ImageOptions.LargeImage");
		bbuHomeInfoStats.Name = "bbuHomeInfoStats";
		bbuHomeInfoStats.ItemClick += bbuHomeInfoStats_ItemClick;
		// 
		// bbuHomeOperationsPrune
		// 
		bbuHomeOperationsPrune.Caption = "Prune";
		bbuHomeOperationsPrune.Id = 27;
		bbuHomeOperationsPrune.ImageOptions.Image = (Image)resources.GetObject("bbuHomeOperationsPrune.ImageOptions.Image");
		bbuHomeOperationsPrune.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHomeOperationsPrune.ImageOptions.LargeImage");
		bbuHomeOperationsPrune.Name = "bbuHomeOperationsPrune";
		bbuHomeOperationsPrune.ItemClick += bbuHomeOperationsPrune_ItemClick;
		// 
		// bbuHomeOperationsMerge
		// 
		bbuHomeOperationsMerge.Caption = "Merge";
		bbuHomeOperationsMerge.Id = 28;
		bbuHomeOperationsMerge.ImageOptions.Image = (Image)resources.GetObject("bbuHomeOperationsMerge.ImageOptions.Image");
		bbuHomeOperationsMerge.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHomeOperationsMerge.ImageOptions.LargeImage");
		bbuHomeOperationsMerge.Name = "bbuHomeOperationsMerge";
		bbuHomeOperationsMerge.ItemClick += bbuHomeOperationsMerge_ItemClick;
		// 
		// bbuHomeOperationsExtract
		// 
		bbuHomeOperationsExtract.Caption = "Extract";
		bbuHomeOperationsExtract.Id = 29;
		bbuHomeOperationsExtract.ImageOptions.Image = (Image)resources.GetObject("bbuHomeOperationsExtract.ImageOptions.Image");
		bbuHomeOperationsExtract.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHomeOperationsExtract.ImageOptions.LargeImage");
		bbuHomeOperationsExtract.Name = "bbuHomeOperationsExtract";
		bbuHomeOperationsExtract.ItemClick += bbuHomeOperationsExtract_ItemClick;
		// 
		// bbuHomeEmbeddedContext
		// 
		bbuHomeEmbeddedContext.Caption = "(context)";
		bbuHomeEmbeddedContext.Id = 30;
		bbuHomeEmbeddedContext.Name = "bbuHomeEmbeddedContext";
		// 
		// bbuHomeTeamAnalysts
		// 
		bbuHomeTeamAnalysts.Caption = "Analysts";
		bbuHomeTeamAnalysts.Id = 31;
		bbuHomeTeamAnalysts.ImageOptions.Image = Properties.Resources.Analyst;
		bbuHomeTeamAnalysts.ImageOptions.LargeImage = Properties.Resources.Analyst32;
		bbuHomeTeamAnalysts.Name = "bbuHomeTeamAnalysts";
		bbuHomeTeamAnalysts.ItemClick += bbuHomeTeamAnalysts_ItemClick;
		// 
		// bsiIsReadOnly
		// 
		bsiIsReadOnly.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
		bsiIsReadOnly.Caption = "(bsiIsReadOnly)";
		bsiIsReadOnly.Id = 35;
		bsiIsReadOnly.Name = "bsiIsReadOnly";
		// 
		// bbuHomeCustomiseOptionLists
		// 
		bbuHomeCustomiseOptionLists.Caption = "Option Lists";
		bbuHomeCustomiseOptionLists.Id = 36;
		bbuHomeCustomiseOptionLists.ImageOptions.LargeImage = (Image)resources.GetObject("bbuHomeCustomiseOptionLists.ImageOptions.LargeImage");
		bbuHomeCustomiseOptionLists.Name = "bbuHomeCustomiseOptionLists";
		bbuHomeCustomiseOptionLists.ItemClick += bbuHomeCustomiseOptionLists_ItemClick;
		// 
		// bbuInsertElementsNewTextQuestion
		// 
		bbuInsertElementsNewTextQuestion.Caption = "New Text Question";
		bbuInsertElementsNewTextQuestion.Id = 37;
		bbuInsertElementsNewTextQuestion.ImageOptions.Image = Properties.Resources.TextQuestion_New;
		bbuInsertElementsNewTextQuestion.ImageOptions.LargeImage = Properties.Resources.TextQuestion_New32;
		bbuInsertElementsNewTextQuestion.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Shift | Keys.T);
		bbuInsertElementsNewTextQuestion.Name = "bbuInsertElementsNewTextQuestion";
		bbuInsertElementsNewTextQuestion.ItemClick += bbuInsertElementsNewTextQuestion_ItemClick;
		// 
		// bbuInsertElementsNewItemisedQuestion
		// 
		bbuInsertElementsNewItemisedQuestion.Caption = "New Itemised Question";
		bbuInsertElementsNewItemisedQuestion.Id = 38;
		bbuInsertElementsNewItemisedQuestion.ImageOptions.Image = Properties.Resources.ItemisedQuestion_New;
		bbuInsertElementsNewItemisedQuestion.ImageOptions.LargeImage = Properties.Resources.ItemisedQuestion_New32;
		bbuInsertElementsNewItemisedQuestion.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Shift | Keys.I);
		bbuInsertElementsNewItemisedQuestion.Name = "bbuInsertElementsNewItemisedQuestion";
		bbuInsertElementsNewItemisedQuestion.ItemClick += bbuInsertElementsNewItemisedQuestion_ItemClick;
		// 
		// bbuInsertElementsNewOptionListQuestion
		// 
		bbuInsertElementsNewOptionListQuestion.Caption = "New Option List Question";
		bbuInsertElementsNewOptionListQuestion.Id = 39;
		bbuInsertElementsNewOptionListQuestion.ImageOptions.Image = Properties.Resources.OptionListQuestion_New;
		bbuInsertElementsNewOptionListQuestion.ImageOptions.LargeImage = Properties.Resources.OptionListQuestion_New32;
		bbuInsertElementsNewOptionListQuestion.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Shift | Keys.L);
		bbuInsertElementsNewOptionListQuestion.Name = "bbuInsertElementsNewOptionListQuestion";
		bbuInsertElementsNewOptionListQuestion.ItemClick += bbuInsertElementsNewOptionListQuestion_ItemClick;
		// 
		// bbuInsertElementsNewAgentQuestion
		// 
		bbuInsertElementsNewAgentQuestion.Caption = "New Agent Question";
		bbuInsertElementsNewAgentQuestion.Id = 40;
		bbuInsertElementsNewAgentQuestion.ImageOptions.Image = Properties.Resources.AgentQuestion_New;
		bbuInsertElementsNewAgentQuestion.ImageOptions.LargeImage = Properties.Resources.AgentQuestion_New32;
		bbuInsertElementsNewAgentQuestion.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Shift | Keys.A);
		bbuInsertElementsNewAgentQuestion.Name = "bbuInsertElementsNewAgentQuestion";
		bbuInsertElementsNewAgentQuestion.ItemClick += bbuInsertElementsNewAgentQuestion_ItemClick;
		// 
		// bbuViewShowGroupsOnly
		// 
		bbuViewShowGroupsOnly.Caption = "Groups Only";
		bbuViewShowGroupsOnly.Id = 41;
		bbuViewShowGroupsOnly.ImageOptions.Image = (Image)resources.GetObject("bbuViewShowGroupsOnly.ImageOptions.Image");
		bbuViewShowGroupsOnly.ImageOptions.LargeImage = (Image)resources.GetObject("bbuViewShowGroupsOnly.ImageOptions.LargeImage");
		bbuViewShowGroupsOnly.Name = "bbuViewShowGroupsOnly";
		bbuViewShowGroupsOnly.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
		bbuViewShowGroupsOnly.ItemClick += bbuViewShowGroupsOnly_ItemClick;
		// 
		// ripHome
		// 
		ripHome.Groups.AddRange([ripgHomeQuestionSet, ripgHomeElements, ripgHomeInfo, ripgHomeOperations, ripgHomeCustomise, ripgHomeEmbedded, ripgHomeTeam]);
		ripHome.Name = "ripHome";
		ripHome.Text = "Home";
		// 
		// ripgHomeQuestionSet
		// 
		ripgHomeQuestionSet.ItemLinks.Add(bbuHomeQuestionSetReturn);
		ripgHomeQuestionSet.ItemLinks.Add(bbuHomeQuestionSetSave);
		ripgHomeQuestionSet.ItemLinks.Add(bbuViewShowReload);
		ripgHomeQuestionSet.Name = "ripgHomeQuestionSet";
		ripgHomeQuestionSet.Text = "Question Set";
		// 
		// ripgHomeElements
		// 
		ripgHomeElements.ItemLinks.Add(bbuHomeElementProperties);
		ripgHomeElements.ItemLinks.Add(bbuHomeElementDelete);
		ripgHomeElements.Name = "ripgHomeElements";
		ripgHomeElements.Text = "Element";
		// 
		// ripgHomeInfo
		// 
		ripgHomeInfo.ItemLinks.Add(bbuHomeInfoStats);
		ripgHomeInfo.Name = "ripgHomeInfo";
		ripgHomeInfo.Text = "Info";
		// 
		// ripgHomeOperations
		// 
		ripgHomeOperations.ItemLinks.Add(bbuHomeOperationsPrune);
		ripgHomeOperations.ItemLinks.Add(bbuHomeOperationsMerge);
		ripgHomeOperations.ItemLinks.Add(bbuHomeOperationsExtract);
		ripgHomeOperations.Name = "ripgHomeOperations";
		ripgHomeOperations.Text = "Operations";
		// 
		// ripgHomeCustomise
		// 
		ripgHomeCustomise.ItemLinks.Add(bbuHomeCustomiseOptionLists);
		ripgHomeCustomise.Name = "ripgHomeCustomise";
		ripgHomeCustomise.Text = "Customise";
		// 
		// ripgHomeEmbedded
		// 
		ripgHomeEmbedded.ItemLinks.Add(bbuHomeEmbeddedContext);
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
		ripView.Groups.AddRange([ripgViewShow, ripgViewHighlights, ripgViewPanels, ripgViewWindows]);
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
		ripgViewPanels.Name = "ripgViewPanels";
		ripgViewPanels.Text = "Panels";
		// 
		// ripgViewWindows
		// 
		ripgViewWindows.ItemLinks.Add(bbuViewWindowsCloseAllPages);
		ripgViewWindows.ItemLinks.Add(bbuViewWindowsSplitNone, true);
		ripgViewWindows.ItemLinks.Add(bbuViewWindowsSplitHorizontal);
		ripgViewWindows.ItemLinks.Add(bbuViewWindowsSplitVertical);
		ripgViewWindows.ItemLinks.Add(bbuViewWindowsList, true);
		ripgViewWindows.Name = "ripgViewWindows";
		ripgViewWindows.Text = "Windows";
		// 
		// ripInsert
		// 
		ripInsert.Groups.AddRange([ripgInsertElements]);
		ripInsert.Name = "ripInsert";
		ripInsert.Text = "Insert";
		// 
		// ripgInsertElements
		// 
		ripgInsertElements.ItemLinks.Add(bbuInsertElementsNewEntityList);
		ripgInsertElements.ItemLinks.Add(bbuInsertElementsNewQuestionGroup, true);
		ripgInsertElements.ItemLinks.Add(bbuInsertElementsNewTextQuestion, true);
		ripgInsertElements.ItemLinks.Add(bbuInsertElementsNewItemisedQuestion);
		ripgInsertElements.ItemLinks.Add(bbuInsertElementsNewOptionListQuestion);
		ripgInsertElements.ItemLinks.Add(bbuInsertElementsNewAgentQuestion);
		ripgInsertElements.Name = "ripgInsertElements";
		ripgInsertElements.Text = "Elements";
		// 
		// ripHelp
		// 
		ripHelp.Groups.AddRange([ripgHelpHelp]);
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
		rsbMain.Location = new Point(0, 734);
		rsbMain.Name = "rsbMain";
		rsbMain.Ribbon = ribMain;
		rsbMain.Size = new Size(1008, 27);
		// 
		// tvElements
		// 
		tvElements.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		tvElements.CollapseOrExpandOnDoubleClickMode = Basics.WinForms.Controls.CollapseOrExpandOnDoubleClickMode.All;
		tvElements.HideSelection = false;
		tvElements.HorizontalScroll = false;
		tvElements.ImageIndex = 0;
		tvElements.ImageList = imglsMain;
		tvElements.Location = new Point(0, 58);
		tvElements.Name = "tvElements";
		tvElements.SelectedImageIndex = 0;
		tvElements.Size = new Size(373, 471);
		tvElements.TabIndex = 2;
		tvElements.AfterSelect += tvElements_AfterSelect;
		tvElements.NodeMouseClick += tvElements_NodeMouseClick;
		tvElements.NodeMouseDoubleClick += tvElements_NodeMouseDoubleClick;
		tvElements.Enter += tvElements_Enter;
		// 
		// txQuickFind
		// 
		txQuickFind.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		txQuickFind.Location = new Point(0, 29);
		txQuickFind.Name = "txQuickFind";
		txQuickFind.SearchWhileTyping = true;
		txQuickFind.Size = new Size(373, 23);
		txQuickFind.TabIndex = 1;
		txQuickFind.TextEmpty += txQuickFind_TextEmpty;
		txQuickFind.SearchRequested += txQuickFind_SearchRequested;
		// 
		// dopaBookmarks
		// 
		dopaBookmarks.Controls.Add(dopacBookmarks);
		dopaBookmarks.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
		dopaBookmarks.ID = new Guid("6c17f0a6-003e-4cf0-aadf-298614d5f883");
		dopaBookmarks.Location = new Point(3, 26);
		dopaBookmarks.Name = "dopaBookmarks";
		dopaBookmarks.Options.AllowDockAsTabbedDocument = false;
		dopaBookmarks.Options.ShowMaximizeButton = false;
		dopaBookmarks.Options.ShowMinimizeButton = false;
		dopaBookmarks.OriginalSize = new Size(373, 505);
		dopaBookmarks.Size = new Size(373, 529);
		dopaBookmarks.Text = "Bookmarks";
		dopaBookmarks.ClosedPanel += dopaBookmarks_ClosedPanel;
		// 
		// dopacBookmarks
		// 
		dopacBookmarks.Controls.Add(bmkedMain);
		dopacBookmarks.Location = new Point(0, 0);
		dopacBookmarks.Name = "dopacBookmarks";
		dopacBookmarks.Size = new Size(373, 529);
		dopacBookmarks.TabIndex = 0;
		// 
		// bmkedMain
		// 
		bmkedMain.Dock = DockStyle.Fill;
		bmkedMain.ImageList = imglsMain;
		bmkedMain.Location = new Point(0, 0);
		bmkedMain.Name = "bmkedMain";
		bmkedMain.Size = new Size(373, 529);
		bmkedMain.TabIndex = 0;
		// 
		// dopaComments
		// 
		dopaComments.Controls.Add(dopacComments);
		dopaComments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
		dopaComments.ID = new Guid("f467f5b0-adfb-4748-97ad-fa8a635c7bdf");
		dopaComments.Location = new Point(3, 26);
		dopaComments.Name = "dopaComments";
		dopaComments.Options.AllowDockAsTabbedDocument = false;
		dopaComments.Options.ShowMaximizeButton = false;
		dopaComments.Options.ShowMinimizeButton = false;
		dopaComments.OriginalSize = new Size(373, 505);
		dopaComments.Size = new Size(373, 529);
		dopaComments.Text = "Comments";
		dopaComments.ClosedPanel += dopaComments_ClosedPanel;
		// 
		// dopacComments
		// 
		dopacComments.Controls.Add(comedMain);
		dopacComments.Location = new Point(0, 0);
		dopacComments.Name = "dopacComments";
		dopacComments.Size = new Size(373, 529);
		dopacComments.TabIndex = 0;
		// 
		// comedMain
		// 
		comedMain.Dock = DockStyle.Fill;
		comedMain.ImageList = imglsMain;
		comedMain.Location = new Point(0, 0);
		comedMain.Name = "comedMain";
		comedMain.Size = new Size(373, 529);
		comedMain.TabIndex = 0;
		// 
		// dopaPages
		// 
		dopaPages.Controls.Add(dopacPages);
		dopaPages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
		dopaPages.ID = new Guid("57769e6d-7bbc-4ce5-8472-6b28f59f1980");
		dopaPages.Location = new Point(380, 150);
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
		dopaPages.OriginalSize = new Size(142, 200);
		dopaPages.Size = new Size(628, 584);
		dopaPages.Text = "Pages";
		dopaPages.Enter += dopaPages_Enter;
		// 
		// dopacPages
		// 
		dopacPages.Controls.Add(tabMain);
		dopacPages.Location = new Point(3, 26);
		dopacPages.Name = "dopacPages";
		dopacPages.Size = new Size(622, 555);
		dopacPages.TabIndex = 0;
		// 
		// tabMain
		// 
		tabMain.Alignment = TabAlignment.Bottom;
		tabMain.Dock = DockStyle.Fill;
		tabMain.Location = new Point(0, 0);
		tabMain.Name = "tabMain";
		tabMain.Size = new Size(622, 555);
		tabMain.TabIndex = 0;
		tabMain.PageCloseRequested += tabMain_PageCloseRequested;
		tabMain.ActivePageChanged += tabMain_ActivePageChanged;
		// 
		// backstageViewManager1
		// 
		backstageViewManager1.BackstageView = bvcMain;
		// 
		// cxmuEntityList
		// 
		cxmuEntityList.Items.AddRange([cxmiEntityListBookmark, cxmiEntityListComment, toolStripSeparator4, cxmiEntityListProperties, cxmiEntityListDelete]);
		cxmuEntityList.Name = "cxmuEntityList";
		cxmuEntityList.Size = new Size(138, 98);
		cxmuEntityList.Opening += cxmuEntityList_Opening;
		// 
		// cxmiEntityListBookmark
		// 
		cxmiEntityListBookmark.Image = Properties.Resources.Bookmark;
		cxmiEntityListBookmark.Name = "cxmiEntityListBookmark";
		cxmiEntityListBookmark.Size = new Size(137, 22);
		cxmiEntityListBookmark.Text = "Bookmark";
		cxmiEntityListBookmark.Click += cxmiElementBookmark_Click;
		// 
		// cxmiEntityListComment
		// 
		cxmiEntityListComment.Image = Properties.Resources.Comment;
		cxmiEntityListComment.Name = "cxmiEntityListComment";
		cxmiEntityListComment.Size = new Size(137, 22);
		cxmiEntityListComment.Text = "Comment...";
		cxmiEntityListComment.Click += cxmiElementComment_Click;
		// 
		// toolStripSeparator4
		// 
		toolStripSeparator4.Name = "toolStripSeparator4";
		toolStripSeparator4.Size = new Size(134, 6);
		// 
		// cxmiEntityListProperties
		// 
		cxmiEntityListProperties.Image = Properties.Resources.Properties;
		cxmiEntityListProperties.Name = "cxmiEntityListProperties";
		cxmiEntityListProperties.Size = new Size(137, 22);
		cxmiEntityListProperties.Text = "Properties";
		cxmiEntityListProperties.Click += cxmiElementProperties_Click;
		// 
		// cxmiEntityListDelete
		// 
		cxmiEntityListDelete.Image = Properties.Resources.Delete;
		cxmiEntityListDelete.Name = "cxmiEntityListDelete";
		cxmiEntityListDelete.Size = new Size(137, 22);
		cxmiEntityListDelete.Text = "Delete";
		cxmiEntityListDelete.Click += cxmiElementDelete_Click;
		// 
		// cxmuQuestionGroup
		// 
		cxmuQuestionGroup.Items.AddRange([cxmiQuestionGroupAddNewSubGroup, cxmiQuestionGroupAddNewTextQuestion, cxmiQuestionGroupAddNewItemisedQuestion, cxmiQuestionGroupAddNewOptionListQuestion, cxmiQuestionGroupAddNewAgentQuestion, toolStripSeparator1, cxmiQuestionGroupBookmark, cxmiQuestionGroupComment, toolStripSeparator5, cxmiQuestionGroupMoveUp, cxmiQuestionGroupMoveDown, toolStripSeparator2, cxmiQuestionGroupProperties, cxmiQuestionGroupDelete]);
		cxmuQuestionGroup.Name = "cxmuEntityList";
		cxmuQuestionGroup.Size = new Size(245, 264);
		cxmuQuestionGroup.Opening += cxmuQuestionGroup_Opening;
		// 
		// cxmiQuestionGroupAddNewSubGroup
		// 
		cxmiQuestionGroupAddNewSubGroup.Image = Properties.Resources.QuestionGroup_New32;
		cxmiQuestionGroupAddNewSubGroup.Name = "cxmiQuestionGroupAddNewSubGroup";
		cxmiQuestionGroupAddNewSubGroup.Size = new Size(244, 22);
		cxmiQuestionGroupAddNewSubGroup.Text = "Add New Sub-Group...";
		cxmiQuestionGroupAddNewSubGroup.Click += cxmiQuestionGroupAddNewSubGroup_Click;
		// 
		// cxmiQuestionGroupAddNewTextQuestion
		// 
		cxmiQuestionGroupAddNewTextQuestion.Image = Properties.Resources.TextQuestion_New;
		cxmiQuestionGroupAddNewTextQuestion.Name = "cxmiQuestionGroupAddNewTextQuestion";
		cxmiQuestionGroupAddNewTextQuestion.Size = new Size(244, 22);
		cxmiQuestionGroupAddNewTextQuestion.Text = "Add New Text Question...";
		cxmiQuestionGroupAddNewTextQuestion.Click += cxmiQuestionGroupAddNewTextQuestion_Click;
		// 
		// cxmiQuestionGroupAddNewItemisedQuestion
		// 
		cxmiQuestionGroupAddNewItemisedQuestion.Image = Properties.Resources.ItemisedQuestion_New;
		cxmiQuestionGroupAddNewItemisedQuestion.Name = "cxmiQuestionGroupAddNewItemisedQuestion";
		cxmiQuestionGroupAddNewItemisedQuestion.Size = new Size(244, 22);
		cxmiQuestionGroupAddNewItemisedQuestion.Text = "Add New Itemised Question...";
		cxmiQuestionGroupAddNewItemisedQuestion.Click += cxmiQuestionGroupAddNewItemisedQuestion_Click;
		// 
		// cxmiQuestionGroupAddNewOptionListQuestion
		// 
		cxmiQuestionGroupAddNewOptionListQuestion.Image = Properties.Resources.OptionListQuestion_New;
		cxmiQuestionGroupAddNewOptionListQuestion.Name = "cxmiQuestionGroupAddNewOptionListQuestion";
		cxmiQuestionGroupAddNewOptionListQuestion.Size = new Size(244, 22);
		cxmiQuestionGroupAddNewOptionListQuestion.Text = "Add New Option List Question...";
		cxmiQuestionGroupAddNewOptionListQuestion.Click += cxmiQuestionGroupAddNewOptionListQuestion_Click;
		// 
		// cxmiQuestionGroupAddNewAgentQuestion
		// 
		cxmiQuestionGroupAddNewAgentQuestion.Image = Properties.Resources.AgentQuestion_New;
		cxmiQuestionGroupAddNewAgentQuestion.Name = "cxmiQuestionGroupAddNewAgentQuestion";
		cxmiQuestionGroupAddNewAgentQuestion.Size = new Size(244, 22);
		cxmiQuestionGroupAddNewAgentQuestion.Text = "Add New Agent Question...";
		cxmiQuestionGroupAddNewAgentQuestion.Click += cxmiQuestionGroupAddNewAgentQuestion_Click;
		// 
		// toolStripSeparator1
		// 
		toolStripSeparator1.Name = "toolStripSeparator1";
		toolStripSeparator1.Size = new Size(241, 6);
		// 
		// cxmiQuestionGroupBookmark
		// 
		cxmiQuestionGroupBookmark.Image = Properties.Resources.Bookmark;
		cxmiQuestionGroupBookmark.Name = "cxmiQuestionGroupBookmark";
		cxmiQuestionGroupBookmark.Size = new Size(244, 22);
		cxmiQuestionGroupBookmark.Text = "Bookmark";
		cxmiQuestionGroupBookmark.Click += cxmiElementBookmark_Click;
		// 
		// cxmiQuestionGroupComment
		// 
		cxmiQuestionGroupComment.Image = Properties.Resources.Comment;
		cxmiQuestionGroupComment.Name = "cxmiQuestionGroupComment";
		cxmiQuestionGroupComment.Size = new Size(244, 22);
		cxmiQuestionGroupComment.Text = "Comment...";
		cxmiQuestionGroupComment.Click += cxmiElementComment_Click;
		// 
		// toolStripSeparator5
		// 
		toolStripSeparator5.Name = "toolStripSeparator5";
		toolStripSeparator5.Size = new Size(241, 6);
		// 
		// cxmiQuestionGroupMoveUp
		// 
		cxmiQuestionGroupMoveUp.Image = Properties.Resources.MoveUp;
		cxmiQuestionGroupMoveUp.Name = "cxmiQuestionGroupMoveUp";
		cxmiQuestionGroupMoveUp.Size = new Size(244, 22);
		cxmiQuestionGroupMoveUp.Text = "Move Up";
		cxmiQuestionGroupMoveUp.Click += cxmiQuestionGroupMoveUp_Click;
		// 
		// cxmiQuestionGroupMoveDown
		// 
		cxmiQuestionGroupMoveDown.Image = Properties.Resources.MoveDown;
		cxmiQuestionGroupMoveDown.Name = "cxmiQuestionGroupMoveDown";
		cxmiQuestionGroupMoveDown.Size = new Size(244, 22);
		cxmiQuestionGroupMoveDown.Text = "Move Down";
		cxmiQuestionGroupMoveDown.Click += cxmiQuestionGroupMoveDown_Click;
		// 
		// toolStripSeparator2
		// 
		toolStripSeparator2.Name = "toolStripSeparator2";
		toolStripSeparator2.Size = new Size(241, 6);
		// 
		// cxmiQuestionGroupProperties
		// 
		cxmiQuestionGroupProperties.Image = Properties.Resources.Properties;
		cxmiQuestionGroupProperties.Name = "cxmiQuestionGroupProperties";
		cxmiQuestionGroupProperties.Size = new Size(244, 22);
		cxmiQuestionGroupProperties.Text = "Properties";
		cxmiQuestionGroupProperties.Click += cxmiElementProperties_Click;
		// 
		// cxmiQuestionGroupDelete
		// 
		cxmiQuestionGroupDelete.Image = Properties.Resources.Delete;
		cxmiQuestionGroupDelete.Name = "cxmiQuestionGroupDelete";
		cxmiQuestionGroupDelete.Size = new Size(244, 22);
		cxmiQuestionGroupDelete.Text = "Delete";
		cxmiQuestionGroupDelete.Click += cxmiElementDelete_Click;
		// 
		// cxmuQuestion
		// 
		cxmuQuestion.Items.AddRange([cxmiQuestionBookmark, cxmiQuestionComment, toolStripSeparator6, cxmiQuestionMoveUp, cxmiQuestionMoveDown, toolStripSeparator3, cxmiQuestionProperties, cxmiQuestionDelete]);
		cxmuQuestion.Name = "cxmuEntityList";
		cxmuQuestion.Size = new Size(139, 148);
		cxmuQuestion.Opening += cxmuQuestion_Opening;
		// 
		// cxmiQuestionBookmark
		// 
		cxmiQuestionBookmark.Image = Properties.Resources.Bookmark;
		cxmiQuestionBookmark.Name = "cxmiQuestionBookmark";
		cxmiQuestionBookmark.Size = new Size(138, 22);
		cxmiQuestionBookmark.Text = "Bookmark";
		cxmiQuestionBookmark.Click += cxmiElementBookmark_Click;
		// 
		// cxmiQuestionComment
		// 
		cxmiQuestionComment.Image = Properties.Resources.Comment;
		cxmiQuestionComment.Name = "cxmiQuestionComment";
		cxmiQuestionComment.Size = new Size(138, 22);
		cxmiQuestionComment.Text = "Comment...";
		cxmiQuestionComment.Click += cxmiElementComment_Click;
		// 
		// toolStripSeparator6
		// 
		toolStripSeparator6.Name = "toolStripSeparator6";
		toolStripSeparator6.Size = new Size(135, 6);
		// 
		// cxmiQuestionMoveUp
		// 
		cxmiQuestionMoveUp.Image = Properties.Resources.MoveUp;
		cxmiQuestionMoveUp.Name = "cxmiQuestionMoveUp";
		cxmiQuestionMoveUp.Size = new Size(138, 22);
		cxmiQuestionMoveUp.Text = "Move Up";
		cxmiQuestionMoveUp.Click += cxmiQuestionMoveUp_Click;
		// 
		// cxmiQuestionMoveDown
		// 
		cxmiQuestionMoveDown.Image = Properties.Resources.MoveDown;
		cxmiQuestionMoveDown.Name = "cxmiQuestionMoveDown";
		cxmiQuestionMoveDown.Size = new Size(138, 22);
		cxmiQuestionMoveDown.Text = "Move Down";
		cxmiQuestionMoveDown.Click += cxmiQuestionMoveDown_Click;
		// 
		// toolStripSeparator3
		// 
		toolStripSeparator3.Name = "toolStripSeparator3";
		toolStripSeparator3.Size = new Size(135, 6);
		// 
		// cxmiQuestionProperties
		// 
		cxmiQuestionProperties.Image = Properties.Resources.Properties;
		cxmiQuestionProperties.Name = "cxmiQuestionProperties";
		cxmiQuestionProperties.Size = new Size(138, 22);
		cxmiQuestionProperties.Text = "Properties";
		cxmiQuestionProperties.Click += cxmiElementProperties_Click;
		// 
		// cxmiQuestionDelete
		// 
		cxmiQuestionDelete.Image = Properties.Resources.Delete;
		cxmiQuestionDelete.Name = "cxmiQuestionDelete";
		cxmiQuestionDelete.Size = new Size(138, 22);
		cxmiQuestionDelete.Text = "Delete";
		cxmiQuestionDelete.Click += cxmiElementDelete_Click;
		// 
		// WndQuestionSet
		// 
		AutoScaleDimensions = new SizeF(7F, 15F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(1008, 761);
		Controls.Add(bvcMain);
		Controls.Add(dopaPages);
		Controls.Add(dopaLeft);
		Controls.Add(ribMain);
		Controls.Add(rsbMain);
		Icon = (Icon)resources.GetObject("$this.Icon");
		KeyPreview = true;
		Name = "WndQuestionSet";
		Text = "(WndQuestionSet)";
		Load += WndQuestionSet_Load;
		Shown += WndQuestionSet_Shown;
		KeyDown += WndQuestionSet_KeyDown;
		((ISupportInitialize)dockmanMain).EndInit();
		dopaLeft.ResumeLayout(false);
		dopaElements.ResumeLayout(false);
		dopacElements.ResumeLayout(false);
		paElements.ResumeLayout(false);
		((ISupportInitialize)bdipkMain.Properties).EndInit();
		((ISupportInitialize)ribMain).EndInit();
		((ISupportInitialize)bvcMain).EndInit();
		bvcMain.ResumeLayout(false);
		((ISupportInitialize)repibeiProgress).EndInit();
		((ISupportInitialize)pmuViewShowViewBy).EndInit();
		((ISupportInitialize)pmuViewWindowsList).EndInit();
		dopaBookmarks.ResumeLayout(false);
		dopacBookmarks.ResumeLayout(false);
		dopaComments.ResumeLayout(false);
		dopacComments.ResumeLayout(false);
		dopaPages.ResumeLayout(false);
		dopacPages.ResumeLayout(false);
		cxmuEntityList.ResumeLayout(false);
		cxmuQuestionGroup.ResumeLayout(false);
		cxmuQuestion.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
