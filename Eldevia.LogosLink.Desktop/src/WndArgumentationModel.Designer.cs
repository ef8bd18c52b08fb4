namespace Eldevia.LogosLink.Desktop
{
  internal partial class
  WndArgumentationModel : WndDataset
    {
    void
  InitializeComponent()
    {
  components = new System.ComponentModel.Container();
  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndArgumentationModel));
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
  this.dopaDiagram = new DevExpress.XtraBars.Docking.DockPanel();
  this.dopacDiagram = new DevExpress.XtraBars.Docking.ControlContainer();
  this.diagedMain = new Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation.MainArgumentationDiagramEditor();
  this.dopaContent = new DevExpress.XtraBars.Docking.DockPanel();
  this.dopacContent = new DevExpress.XtraBars.Docking.ControlContainer();
  this.txconedMain = new Eldevia.LogosLink.Desktop.Controls.TextContentEditor();
  this.dopaPages = new DevExpress.XtraBars.Docking.DockPanel();
  this.dopacPages = new DevExpress.XtraBars.Docking.ControlContainer();
  this.tabMain = new Eldevia.Basics.WinForms.Controls.BetterTabControl();
  this.rsbMain = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
  this.bsiMessage = new DevExpress.XtraBars.BarStaticItem();
  this.beiProgress = new DevExpress.XtraBars.BarEditItem();
  this.repibeiProgress = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
  this.bsiIsReadOnly = new DevExpress.XtraBars.BarStaticItem();
  this.bsiUserName = new DevExpress.XtraBars.BarStaticItem();
  this.bsiIsDirty = new DevExpress.XtraBars.BarStaticItem();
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
  this.bbuAnalyticsSpeakersParticipation = new DevExpress.XtraBars.BarButtonItem();
  this.pmuAnalyticsSpeakersParticipation = new DevExpress.XtraBars.PopupMenu(this.components);
  this.bbuAnalyticsSpeakersParticipationByTime = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsSpeakersParticipationByUnit = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsStructureCentrality = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsArgumentationStructure = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsSemanticsDenotation = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsPatternsCollocation = new DevExpress.XtraBars.BarButtonItem();
  this.pmuAnalyticsPatternsCollocation = new DevExpress.XtraBars.PopupMenu(this.components);
  this.bbuAnalyticsPatternsCollocationLexical = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsPatternsCollocationLexicalSemantic = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsPatternsCollocationSemanticLexical = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsPatternsCollocationSemantic = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertSpeakersNewSpeaker = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertDiscourseParse = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertDiscourseNewLocution = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertDiscourseNewTransition = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertArgumentationNewProposition = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertArgumentationNewDenotations = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertArgumentationNewInference = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertArgumentationNewConflict = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertArgumentationNewRephrase = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewAsserting = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewPopularConceding = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewQuestioning = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewChallenging = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewArguing = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewAgreeing = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewDisagreeing = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewRestating = new DevExpress.XtraBars.BarButtonItem();
  this.bbuViewShowReload = new DevExpress.XtraBars.BarButtonItem();
  this.bbuViewShowCollapseAll = new DevExpress.XtraBars.BarButtonItem();
  this.bbuViewShowExpandAll = new DevExpress.XtraBars.BarButtonItem();
  this.bbuViewShowViewBy = new DevExpress.XtraBars.BarButtonItem();
  this.pmuViewShowViewBy = new DevExpress.XtraBars.PopupMenu(this.components);
  this.bbuViewHighlightsManage = new DevExpress.XtraBars.BarButtonItem();
  this.bchkViewHighlightsToggle = new DevExpress.XtraBars.BarCheckItem();
  this.bchkViewPanelsBookmarks = new DevExpress.XtraBars.BarCheckItem();
  this.bchkViewPanelsComments = new DevExpress.XtraBars.BarCheckItem();
  this.bchkViewPanelsContent = new DevExpress.XtraBars.BarCheckItem();
  this.bchkViewPanelsDiagram = new DevExpress.XtraBars.BarCheckItem();
  this.bbuViewWindowsCloseAllPages = new DevExpress.XtraBars.BarButtonItem();
  this.bchkViewWindowsSplitNone = new DevExpress.XtraBars.BarCheckItem();
  this.bchkViewWindowsSplitHorizontal = new DevExpress.XtraBars.BarCheckItem();
  this.bchkViewWindowsSplitVertical = new DevExpress.XtraBars.BarCheckItem();
  this.bbuViewWindowsList = new DevExpress.XtraBars.BarButtonItem();
  this.pmuViewWindowsList = new DevExpress.XtraBars.PopupMenu(this.components);
  this.bbuHomeModelSave = new DevExpress.XtraBars.BarButtonItem();
  this.bbuHomeModelReturn = new DevExpress.XtraBars.BarButtonItem();
  this.bbuHomeElementProperties = new DevExpress.XtraBars.BarButtonItem();
  this.bbuHomeElementDelete = new DevExpress.XtraBars.BarButtonItem();
  this.bbuHomeInfoStats = new DevExpress.XtraBars.BarButtonItem();
  this.bbuHomeInfoValidate = new DevExpress.XtraBars.BarButtonItem();
  this.bbuHomeEmbeddedContext = new DevExpress.XtraBars.BarButtonItem();
  this.bbuHomeEmbeddedOntology = new DevExpress.XtraBars.BarButtonItem();
  this.bbuHomeTeamAnalysts = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsContentReadability = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsContentElementDensity = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsStructureContextCoverage = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsContextLikeAboutness = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsContextLikeMindedness = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsArgumentationC3 = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsContextPositionAdherence = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsDiscourseCanonicity = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsContentWordFrequency = new DevExpress.XtraBars.BarButtonItem();
  this.bchkViewShowAnonymise = new DevExpress.XtraBars.BarCheckItem();
  this.bbuAnalyticsContextPositionReasoning = new DevExpress.XtraBars.BarButtonItem();
  this.bbuAnalyticsSemanticsConceptDistribution = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewDirecting = new DevExpress.XtraBars.BarButtonItem();
  this.bbuInsertIllocutionaryForcesNewDeclaring = new DevExpress.XtraBars.BarButtonItem();
  this.ripHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
  this.ripgHomeModel = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgHomeElement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgHomeInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgHomeOperations = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgHomeEmbedded = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgHomeTeam = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripView = new DevExpress.XtraBars.Ribbon.RibbonPage();
  this.ripgViewShow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgViewHighlights = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgViewPanels = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgViewWindows = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripInsert = new DevExpress.XtraBars.Ribbon.RibbonPage();
  this.ripgInsertSpeakers = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgInsertDiscourse = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgInsertArgumentation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgInsertIllocutionaryForces = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripAnalytics = new DevExpress.XtraBars.Ribbon.RibbonPage();
  this.ripgAnalyticsContent = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgAnalyticsStructure = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgAnalyticsSpeakers = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgAnalyticsDiscourse = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgAnalyticsPatterns = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgAnalyticsArgumentation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgAnalyticsSemantics = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripgAnalyticsContext = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.ripHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
  this.ripgHelpHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
  this.backstageViewManager1 = new DevExpress.XtraBars.Ribbon.BackstageViewManager();
  this.cxmuSpeaker = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.cxmiSpeakerBookmark = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiSpeakerComment = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiSpeakerProperties = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiSpeakerDelete = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmuLocution = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.cxmiLocutionGoToSpeaker = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionGoToIncomingTransition = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionGoToFirstOutgoingTransition = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionGoToFirstIllocutionaryForce = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiLocutionAddNewTransition = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionAddNewProposition = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionAddNewAsserting = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionAddNewQuestioning = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionAddNewChallenging = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionAddNewPopularConceding = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionAddNewDirecting = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionAddNewDeclaring = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiLocutionJoin = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionSplitSentence = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiLocutionBookmark = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionComment = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiLocutionProperties = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiLocutionDelete = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmuTransition = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.cxmiTransitionGoToInitialLocution = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiTransitionGoToFirstFinalLocution = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiTransitionGoToFirstIllocutionaryForce = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiTransitionAddNewArguing = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiTransitionAddNewAgreeing = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiTransitionAddNewDisagreeing = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiTransitionAddNewRestating = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiTransitionBookmark = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiTransitionComment = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiTransitionProperties = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiTransitionDelete = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmuProposition = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.cxmiPropositionGoToSpeaker = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiPropositionGoToIllocutionaryForce = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiPropositionGoToAnchorLocution = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiPropositionAddNewInference = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiPropositionAddNewConflict = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiPropositionAddNewRephrase = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiPropositionBookmark = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiPropositionComment = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiPropositionProperties = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiPropositionDelete = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmuInference = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.cxmiInferenceGoToFirstPremise = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiInferenceGoToConclusion = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiInferenceGoToIllocutionaryForce = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiInferenceGoToAnchorTransition = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiInferenceAddNewArguing = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiInferenceChangeTo = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiInferenceChangeToConflict = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiInferenceChangeToRephrase = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiInferenceBookmark = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiInferenceComment = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiInferenceProperties = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiInferenceDelete = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmuConflict = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.cxmiConflictGoToSourceProposition = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiConflictGoToTargetArgumentationElement = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiConflictGoToIllocutionaryForce = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiConflictGoToAnchorTransition = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiConflictAddNewDisagreeing = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiConflictChangeTo = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiConflictChangeToInference = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiConflictChangeToRephrase = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiConflictBookmark = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiConflictComment = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiConflictProperties = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiConflictDelete = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmuRephrase = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.cxmiRephraseGoToSourceProposition = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiRephraseGoToTargetProposition = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiRephraseGoToIllocutionaryForce = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiRephraseGoToAnchorTransition = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiRephraseAddNewAgreeing = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiRephraseAddNewRestating = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiRephraseChangeTo = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiRephraseChangeToInference = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiRephraseChangeToConflict = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiRephraseBookmark = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiRephraseComment = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiRephraseProperties = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiRephraseDelete = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmuIllocutionaryForce = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.cxmiIllocutionaryForceGoToAnchor = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiIllocutionaryForceGoToContent = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiIllocutionaryForceChangeTo = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiIllocutionaryForceChangeToAgreeing = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiIllocutionaryForceChangeToRestating = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiIllocutionaryForceBookmark = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiIllocutionaryForceComment = new System.Windows.Forms.ToolStripMenuItem();
  this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
  this.cxmiIllocutionaryForceProperties = new System.Windows.Forms.ToolStripMenuItem();
  this.cxmiIllocutionaryForceDelete = new System.Windows.Forms.ToolStripMenuItem();
  ((System.ComponentModel.ISupportInitialize)(this.dockmanMain)).BeginInit();
  this.dopaLeft.SuspendLayout();
  this.dopaElements.SuspendLayout();
  this.dopacElements.SuspendLayout();
  this.paElements.SuspendLayout();
  this.dopaBookmarks.SuspendLayout();
  this.dopacBookmarks.SuspendLayout();
  this.dopaComments.SuspendLayout();
  this.dopacComments.SuspendLayout();
  this.dopaDiagram.SuspendLayout();
  this.dopacDiagram.SuspendLayout();
  this.dopaContent.SuspendLayout();
  this.dopacContent.SuspendLayout();
  this.dopaPages.SuspendLayout();
  this.dopacPages.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.ribMain)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).BeginInit();
  this.bvcMain.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsSpeakersParticipation)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsCollocation)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowViewBy)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.pmuViewWindowsList)).BeginInit();
  this.cxmuSpeaker.SuspendLayout();
  this.cxmuLocution.SuspendLayout();
  this.cxmuTransition.SuspendLayout();
  this.cxmuProposition.SuspendLayout();
  this.cxmuInference.SuspendLayout();
  this.cxmuConflict.SuspendLayout();
  this.cxmuRephrase.SuspendLayout();
  this.cxmuIllocutionaryForce.SuspendLayout();
  this.SuspendLayout();
  // 
  // dockmanMain
  // 
  this.dockmanMain.Form = this;
  this.dockmanMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dopaLeft,
            dopaDiagram,
            dopaContent,
            dopaPages});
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
  this.dopaLeft.Controls.Add(dopaBookmarks);
  this.dopaLeft.Controls.Add(dopaComments);
  this.dopaLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
  this.dopaLeft.ID = new System.Guid("34a76955-beb3-4571-b1d7-d18fafcb159e");
  this.dopaLeft.Location = new System.Drawing.Point(0, 150);
  this.dopaLeft.Name = "dopaLeft";
  this.dopaLeft.OriginalSize = new System.Drawing.Size(200, 200);
  this.dopaLeft.Size = new System.Drawing.Size(200, 584);
  this.dopaLeft.Tabbed = true;
  this.dopaLeft.Text = "panelContainer1";
  // 
  // dopaElements
  // 
  this.dopaElements.Controls.Add(this.dopacElements);
  this.dopaElements.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
  this.dopaElements.ID = new System.Guid("1bac10f3-2fcc-4160-a2b4-82b86ce62f63");
  this.dopaElements.Location = new System.Drawing.Point(3, 26);
  this.dopaElements.Name = "dopaElements";
  this.dopaElements.Options.AllowDockAsTabbedDocument = false;
  this.dopaElements.Options.ShowCloseButton = false;
  this.dopaElements.Options.ShowMaximizeButton = false;
  this.dopaElements.Options.ShowMinimizeButton = false;
  this.dopaElements.OriginalSize = new System.Drawing.Size(193, 529);
  this.dopaElements.Size = new System.Drawing.Size(193, 529);
  this.dopaElements.Text = "Elements";
  this.dopaElements.Enter += new System.EventHandler(this.dopaElements_Enter);
  // 
  // dopacElements
  // 
  this.dopacElements.Controls.Add(this.paElements);
  this.dopacElements.Location = new System.Drawing.Point(0, 0);
  this.dopacElements.Name = "dopacElements";
  this.dopacElements.Size = new System.Drawing.Size(193, 529);
  this.dopacElements.TabIndex = 0;
  // 
  // paElements
  // 
  this.paElements.Controls.Add(this.tvElements);
  this.paElements.Controls.Add(this.txQuickFind);
  this.paElements.Dock = System.Windows.Forms.DockStyle.Fill;
  this.paElements.Location = new System.Drawing.Point(0, 0);
  this.paElements.Name = "paElements";
  this.paElements.Size = new System.Drawing.Size(193, 529);
  this.paElements.TabIndex = 0;
  // 
  // tvElements
  // 
  this.tvElements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
  this.tvElements.CollapseOrExpandOnDoubleClickMode = Eldevia.Basics.WinForms.Controls.CollapseOrExpandOnDoubleClickMode.All;
  this.tvElements.HideSelection = false;
  this.tvElements.HorizontalScroll = false;
  this.tvElements.ImageIndex = 0;
  this.tvElements.ImageList = this.imglsMain;
  this.tvElements.Location = new System.Drawing.Point(0, 32);
  this.tvElements.Name = "tvElements";
  this.tvElements.SelectedImageIndex = 0;
  this.tvElements.Size = new System.Drawing.Size(193, 497);
  this.tvElements.TabIndex = 1;
  this.tvElements.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvElements_AfterSelect);
  this.tvElements.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvElements_NodeMouseClick);
  this.tvElements.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvElements_NodeMouseDoubleClick);
  this.tvElements.Enter += new System.EventHandler(this.tvElements_Enter);
  // 
  // txQuickFind
  // 
  this.txQuickFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
  this.txQuickFind.Location = new System.Drawing.Point(0, 3);
  this.txQuickFind.Name = "txQuickFind";
  this.txQuickFind.SearchWhileTyping = true;
  this.txQuickFind.Size = new System.Drawing.Size(193, 23);
  this.txQuickFind.TabIndex = 0;
  this.txQuickFind.TextEmpty += new System.EventHandler(this.txQuickFind_TextEmpty);
  this.txQuickFind.SearchRequested += new Eldevia.Basics.WinForms.Controls.SearchResultEventHandler(this.txQuickFind_SearchRequested);
  // 
  // dopaBookmarks
  // 
  this.dopaBookmarks.Controls.Add(this.dopacBookmarks);
  this.dopaBookmarks.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
  this.dopaBookmarks.ID = new System.Guid("8b1971e1-1af4-4e16-9db2-1772f5624545");
  this.dopaBookmarks.Location = new System.Drawing.Point(3, 26);
  this.dopaBookmarks.Name = "dopaBookmarks";
  this.dopaBookmarks.Options.AllowDockAsTabbedDocument = false;
  this.dopaBookmarks.Options.ShowMaximizeButton = false;
  this.dopaBookmarks.Options.ShowMinimizeButton = false;
  this.dopaBookmarks.OriginalSize = new System.Drawing.Size(193, 529);
  this.dopaBookmarks.Size = new System.Drawing.Size(193, 529);
  this.dopaBookmarks.Text = "Bookmarks";
  this.dopaBookmarks.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaBookmarks_ClosedPanel);
  // 
  // dopacBookmarks
  // 
  this.dopacBookmarks.Controls.Add(this.bmkedMain);
  this.dopacBookmarks.Location = new System.Drawing.Point(0, 0);
  this.dopacBookmarks.Name = "dopacBookmarks";
  this.dopacBookmarks.Size = new System.Drawing.Size(193, 529);
  this.dopacBookmarks.TabIndex = 0;
  // 
  // bmkedMain
  // 
  this.bmkedMain.Dock = System.Windows.Forms.DockStyle.Fill;
  this.bmkedMain.ImageList = this.imglsMain;
  this.bmkedMain.Location = new System.Drawing.Point(0, 0);
  this.bmkedMain.Name = "bmkedMain";
  this.bmkedMain.Size = new System.Drawing.Size(193, 529);
  this.bmkedMain.TabIndex = 0;
  // 
  // dopaComments
  // 
  this.dopaComments.Controls.Add(this.dopacComments);
  this.dopaComments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
  this.dopaComments.ID = new System.Guid("77b35adf-eada-4a75-a53e-36b634a4e7b7");
  this.dopaComments.Location = new System.Drawing.Point(3, 26);
  this.dopaComments.Name = "dopaComments";
  this.dopaComments.Options.AllowDockAsTabbedDocument = false;
  this.dopaComments.Options.ShowMaximizeButton = false;
  this.dopaComments.Options.ShowMinimizeButton = false;
  this.dopaComments.OriginalSize = new System.Drawing.Size(193, 529);
  this.dopaComments.Size = new System.Drawing.Size(193, 529);
  this.dopaComments.Text = "Comments";
  this.dopaComments.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaComments_ClosedPanel);
  // 
  // dopacComments
  // 
  this.dopacComments.Controls.Add(this.comedMain);
  this.dopacComments.Location = new System.Drawing.Point(0, 0);
  this.dopacComments.Name = "dopacComments";
  this.dopacComments.Size = new System.Drawing.Size(193, 529);
  this.dopacComments.TabIndex = 0;
  // 
  // comedMain
  // 
  this.comedMain.Dock = System.Windows.Forms.DockStyle.Fill;
  this.comedMain.ImageList = this.imglsMain;
  this.comedMain.Location = new System.Drawing.Point(0, 0);
  this.comedMain.Name = "comedMain";
  this.comedMain.Size = new System.Drawing.Size(193, 529);
  this.comedMain.TabIndex = 0;
  // 
  // dopaDiagram
  // 
  this.dopaDiagram.Controls.Add(this.dopacDiagram);
  this.dopaDiagram.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
  this.dopaDiagram.ID = new System.Guid("47fd85d4-5f01-46df-b451-e386d129227a");
  this.dopaDiagram.Location = new System.Drawing.Point(408, 150);
  this.dopaDiagram.Name = "dopaDiagram";
  this.dopaDiagram.Options.AllowDockAsTabbedDocument = false;
  this.dopaDiagram.Options.ShowMaximizeButton = false;
  this.dopaDiagram.Options.ShowMinimizeButton = false;
  this.dopaDiagram.OriginalSize = new System.Drawing.Size(600, 200);
  this.dopaDiagram.Size = new System.Drawing.Size(600, 584);
  this.dopaDiagram.Text = "Diagram";
  this.dopaDiagram.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaDiagram_ClosedPanel);
  this.dopaDiagram.Enter += new System.EventHandler(this.dopaDiagram_Enter);
  // 
  // dopacDiagram
  // 
  this.dopacDiagram.Controls.Add(this.diagedMain);
  this.dopacDiagram.Location = new System.Drawing.Point(4, 26);
  this.dopacDiagram.Name = "dopacDiagram";
  this.dopacDiagram.Size = new System.Drawing.Size(593, 555);
  this.dopacDiagram.TabIndex = 0;
  // 
  // diagedMain
  // 
  this.diagedMain.Dock = System.Windows.Forms.DockStyle.Fill;
  this.diagedMain.Location = new System.Drawing.Point(0, 0);
  this.diagedMain.Name = "diagedMain";
  this.diagedMain.Size = new System.Drawing.Size(593, 555);
  this.diagedMain.TabIndex = 0;
  // 
  // dopaContent
  // 
  this.dopaContent.Controls.Add(this.dopacContent);
  this.dopaContent.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
  this.dopaContent.ID = new System.Guid("d0b33e99-397f-495b-972a-39252b805565");
  this.dopaContent.Location = new System.Drawing.Point(200, 543);
  this.dopaContent.Name = "dopaContent";
  this.dopaContent.Options.AllowDockAsTabbedDocument = false;
  this.dopaContent.Options.ShowMaximizeButton = false;
  this.dopaContent.Options.ShowMinimizeButton = false;
  this.dopaContent.OriginalSize = new System.Drawing.Size(200, 191);
  this.dopaContent.Size = new System.Drawing.Size(208, 191);
  this.dopaContent.Text = "Content";
  this.dopaContent.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dopaContent_ClosedPanel);
  this.dopaContent.Enter += new System.EventHandler(this.dopaContent_Enter);
  // 
  // dopacContent
  // 
  this.dopacContent.Controls.Add(this.txconedMain);
  this.dopacContent.Location = new System.Drawing.Point(3, 27);
  this.dopacContent.Name = "dopacContent";
  this.dopacContent.Size = new System.Drawing.Size(202, 161);
  this.dopacContent.TabIndex = 0;
  // 
  // txconedMain
  // 
  this.txconedMain.Dock = System.Windows.Forms.DockStyle.Fill;
  this.txconedMain.IsHardReadOnly = false;
  this.txconedMain.Location = new System.Drawing.Point(0, 0);
  this.txconedMain.Name = "txconedMain";
  this.txconedMain.Size = new System.Drawing.Size(202, 161);
  this.txconedMain.TabIndex = 0;
  this.txconedMain.Validating += new System.ComponentModel.CancelEventHandler(this.txconedMain_Validating);
  // 
  // dopaPages
  // 
  this.dopaPages.Controls.Add(this.dopacPages);
  this.dopaPages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
  this.dopaPages.ID = new System.Guid("5de4b59f-2723-44c5-b32e-c85016fd1dea");
  this.dopaPages.Location = new System.Drawing.Point(200, 150);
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
  this.dopaPages.OriginalSize = new System.Drawing.Size(366, 200);
  this.dopaPages.Size = new System.Drawing.Size(208, 393);
  this.dopaPages.Text = "Pages";
  this.dopaPages.Enter += new System.EventHandler(this.dopaPages_Enter);
  // 
  // dopacPages
  // 
  this.dopacPages.Controls.Add(this.tabMain);
  this.dopacPages.Location = new System.Drawing.Point(3, 26);
  this.dopacPages.Name = "dopacPages";
  this.dopacPages.Size = new System.Drawing.Size(202, 364);
  this.dopacPages.TabIndex = 0;
  // 
  // tabMain
  // 
  this.tabMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
  this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
  this.tabMain.Location = new System.Drawing.Point(0, 0);
  this.tabMain.Name = "tabMain";
  this.tabMain.Size = new System.Drawing.Size(202, 364);
  this.tabMain.TabIndex = 0;
  this.tabMain.PageCloseRequested += new Eldevia.Basics.WinForms.Controls.CancelTabPageEventHandler(this.tabMain_PageCloseRequested);
  this.tabMain.ActivePageChanged += new Eldevia.Basics.WinForms.Controls.TabPageEventHandler(this.tabMain_ActivePageChanged);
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
  // bsiMessage
  // 
  this.bsiMessage.Caption = "(bsiMessage)";
  this.bsiMessage.Id = 435;
  this.bsiMessage.Name = "bsiMessage";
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
  this.bsiIsReadOnly.Id = 65;
  this.bsiIsReadOnly.Name = "bsiIsReadOnly";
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
  // ribMain
  // 
  this.ribMain.ApplicationButtonDropDownControl = this.bvcMain;
  this.ribMain.ExpandCollapseItem.Id = 0;
  this.ribMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribMain.ExpandCollapseItem,
            bsiMessage,
            beiProgress,
            bsiUserName,
            bsiIsDirty,
            bbuHelpHelpUsersManual,
            bbuHelpHelpIatMlResources,
            bbuHelpHelpReleaseHistory,
            bbuHelpHelpAbout,
            bbuAnalyticsSpeakersParticipation,
            bbuAnalyticsStructureCentrality,
            bbuAnalyticsArgumentationStructure,
            bbuAnalyticsSemanticsDenotation,
            bbuAnalyticsPatternsCollocation,
            bbuInsertSpeakersNewSpeaker,
            bbuInsertDiscourseParse,
            bbuInsertDiscourseNewLocution,
            bbuInsertDiscourseNewTransition,
            bbuInsertArgumentationNewProposition,
            bbuInsertArgumentationNewDenotations,
            bbuInsertArgumentationNewInference,
            bbuInsertArgumentationNewConflict,
            bbuInsertArgumentationNewRephrase,
            bbuInsertIllocutionaryForcesNewAsserting,
            bbuInsertIllocutionaryForcesNewPopularConceding,
            bbuInsertIllocutionaryForcesNewQuestioning,
            bbuInsertIllocutionaryForcesNewChallenging,
            bbuInsertIllocutionaryForcesNewArguing,
            bbuInsertIllocutionaryForcesNewAgreeing,
            bbuInsertIllocutionaryForcesNewDisagreeing,
            bbuInsertIllocutionaryForcesNewRestating,
            bbuViewShowReload,
            bbuViewShowCollapseAll,
            bbuViewShowExpandAll,
            bbuViewShowViewBy,
            bbuViewHighlightsManage,
            bchkViewHighlightsToggle,
            bchkViewPanelsBookmarks,
            bchkViewPanelsComments,
            bchkViewPanelsContent,
            bchkViewPanelsDiagram,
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
            bbuHomeInfoValidate,
            bbuHomeEmbeddedContext,
            bbuHomeEmbeddedOntology,
            bbuHomeTeamAnalysts,
            bbuAnalyticsSpeakersParticipationByTime,
            bbuAnalyticsSpeakersParticipationByUnit,
            bbuAnalyticsPatternsCollocationSemanticLexical,
            bbuAnalyticsPatternsCollocationSemantic,
            bsiIsReadOnly,
            bbuAnalyticsContentReadability,
            bbuAnalyticsContentElementDensity,
            bbuAnalyticsStructureContextCoverage,
            bbuAnalyticsPatternsCollocationLexical,
            bbuAnalyticsPatternsCollocationLexicalSemantic,
            bbuAnalyticsContextLikeAboutness,
            bbuAnalyticsContextLikeMindedness,
            bbuAnalyticsArgumentationC3,
            bbuAnalyticsContextPositionAdherence,
            bbuAnalyticsDiscourseCanonicity,
            bbuAnalyticsContentWordFrequency,
            bchkViewShowAnonymise,
            bbuAnalyticsContextPositionReasoning,
            bbuAnalyticsSemanticsConceptDistribution,
            bbuInsertIllocutionaryForcesNewDirecting,
            bbuInsertIllocutionaryForcesNewDeclaring});
  this.ribMain.Location = new System.Drawing.Point(0, 0);
  this.ribMain.MaxItemId = 97;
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
  this.bvcMain.TabIndex = 6;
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
  // bbuAnalyticsSpeakersParticipation
  // 
  this.bbuAnalyticsSpeakersParticipation.ActAsDropDown = true;
  this.bbuAnalyticsSpeakersParticipation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
  this.bbuAnalyticsSpeakersParticipation.Caption = "Participation";
  this.bbuAnalyticsSpeakersParticipation.DropDownControl = this.pmuAnalyticsSpeakersParticipation;
  this.bbuAnalyticsSpeakersParticipation.Id = 5;
  this.bbuAnalyticsSpeakersParticipation.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsParticipation;
  this.bbuAnalyticsSpeakersParticipation.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsParticipation32;
  this.bbuAnalyticsSpeakersParticipation.Name = "bbuAnalyticsSpeakersParticipation";
  // 
  // pmuAnalyticsSpeakersParticipation
  // 
  this.pmuAnalyticsSpeakersParticipation.ItemLinks.Add(this.bbuAnalyticsSpeakersParticipationByTime);
  this.pmuAnalyticsSpeakersParticipation.ItemLinks.Add(this.bbuAnalyticsSpeakersParticipationByUnit);
  this.pmuAnalyticsSpeakersParticipation.Name = "pmuAnalyticsSpeakersParticipation";
  this.pmuAnalyticsSpeakersParticipation.Ribbon = this.ribMain;
  // 
  // bbuAnalyticsSpeakersParticipationByTime
  // 
  this.bbuAnalyticsSpeakersParticipationByTime.Caption = "By Time";
  this.bbuAnalyticsSpeakersParticipationByTime.Id = 60;
  this.bbuAnalyticsSpeakersParticipationByTime.Name = "bbuAnalyticsSpeakersParticipationByTime";
  this.bbuAnalyticsSpeakersParticipationByTime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsSpeakersParticipationByTime_ItemClick);
  // 
  // bbuAnalyticsSpeakersParticipationByUnit
  // 
  this.bbuAnalyticsSpeakersParticipationByUnit.Caption = "By Unit";
  this.bbuAnalyticsSpeakersParticipationByUnit.Id = 61;
  this.bbuAnalyticsSpeakersParticipationByUnit.Name = "bbuAnalyticsSpeakersParticipationByUnit";
  this.bbuAnalyticsSpeakersParticipationByUnit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsSpeakersParticipationByUnit_ItemClick);
  // 
  // bbuAnalyticsStructureCentrality
  // 
  this.bbuAnalyticsStructureCentrality.Caption = "Centrality";
  this.bbuAnalyticsStructureCentrality.Id = 6;
  this.bbuAnalyticsStructureCentrality.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCentrality;
  this.bbuAnalyticsStructureCentrality.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCentrality32;
  this.bbuAnalyticsStructureCentrality.Name = "bbuAnalyticsStructureCentrality";
  this.bbuAnalyticsStructureCentrality.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsStructureCentrality_ItemClick);
  // 
  // bbuAnalyticsArgumentationStructure
  // 
  this.bbuAnalyticsArgumentationStructure.Caption = "Argumentation Structure";
  this.bbuAnalyticsArgumentationStructure.Id = 7;
  this.bbuAnalyticsArgumentationStructure.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsArgumentationStructure;
  this.bbuAnalyticsArgumentationStructure.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsArgumentationStructure32;
  this.bbuAnalyticsArgumentationStructure.Name = "bbuAnalyticsArgumentationStructure";
  this.bbuAnalyticsArgumentationStructure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsArgumentationStructure_ItemClick);
  // 
  // bbuAnalyticsSemanticsDenotation
  // 
  this.bbuAnalyticsSemanticsDenotation.Caption = "Denotation";
  this.bbuAnalyticsSemanticsDenotation.Id = 8;
  this.bbuAnalyticsSemanticsDenotation.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsDenotation;
  this.bbuAnalyticsSemanticsDenotation.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsDenotation32;
  this.bbuAnalyticsSemanticsDenotation.Name = "bbuAnalyticsSemanticsDenotation";
  this.bbuAnalyticsSemanticsDenotation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsSemanticsDenotation_ItemClick);
  // 
  // bbuAnalyticsPatternsCollocation
  // 
  this.bbuAnalyticsPatternsCollocation.ActAsDropDown = true;
  this.bbuAnalyticsPatternsCollocation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
  this.bbuAnalyticsPatternsCollocation.Caption = "Collocation";
  this.bbuAnalyticsPatternsCollocation.DropDownControl = this.pmuAnalyticsPatternsCollocation;
  this.bbuAnalyticsPatternsCollocation.Id = 9;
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
  this.bbuAnalyticsPatternsCollocationLexical.Id = 72;
  this.bbuAnalyticsPatternsCollocationLexical.Name = "bbuAnalyticsPatternsCollocationLexical";
  this.bbuAnalyticsPatternsCollocationLexical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCollocationLexical_ItemClick);
  // 
  // bbuAnalyticsPatternsCollocationLexicalSemantic
  // 
  this.bbuAnalyticsPatternsCollocationLexicalSemantic.Caption = "Lexical/Semantic";
  this.bbuAnalyticsPatternsCollocationLexicalSemantic.Id = 73;
  this.bbuAnalyticsPatternsCollocationLexicalSemantic.Name = "bbuAnalyticsPatternsCollocationLexicalSemantic";
  this.bbuAnalyticsPatternsCollocationLexicalSemantic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCollocationLexicalSemantic_ItemClick);
  // 
  // bbuAnalyticsPatternsCollocationSemanticLexical
  // 
  this.bbuAnalyticsPatternsCollocationSemanticLexical.Caption = "Semantic/Lexical";
  this.bbuAnalyticsPatternsCollocationSemanticLexical.Id = 62;
  this.bbuAnalyticsPatternsCollocationSemanticLexical.Name = "bbuAnalyticsPatternsCollocationSemanticLexical";
  this.bbuAnalyticsPatternsCollocationSemanticLexical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCollocationSemanticLexical_ItemClick);
  // 
  // bbuAnalyticsPatternsCollocationSemantic
  // 
  this.bbuAnalyticsPatternsCollocationSemantic.Caption = "Semantic";
  this.bbuAnalyticsPatternsCollocationSemantic.Id = 63;
  this.bbuAnalyticsPatternsCollocationSemantic.Name = "bbuAnalyticsPatternsCollocationSemantic";
  this.bbuAnalyticsPatternsCollocationSemantic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCollocationSemantic_ItemClick);
  // 
  // bbuInsertSpeakersNewSpeaker
  // 
  this.bbuInsertSpeakersNewSpeaker.Caption = "New Speaker";
  this.bbuInsertSpeakersNewSpeaker.Id = 10;
  this.bbuInsertSpeakersNewSpeaker.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Speaker_New32;
  this.bbuInsertSpeakersNewSpeaker.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Speaker_New32;
  this.bbuInsertSpeakersNewSpeaker.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S));
  this.bbuInsertSpeakersNewSpeaker.Name = "bbuInsertSpeakersNewSpeaker";
  this.bbuInsertSpeakersNewSpeaker.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertSpeakersNewSpeaker_ItemClick);
  // 
  // bbuInsertDiscourseParse
  // 
  this.bbuInsertDiscourseParse.Caption = "Parse Discourse";
  this.bbuInsertDiscourseParse.Id = 11;
  this.bbuInsertDiscourseParse.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuInsertDiscourseParse.ImageOptions.Image")));
  this.bbuInsertDiscourseParse.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuInsertDiscourseParse.ImageOptions.LargeImage")));
  this.bbuInsertDiscourseParse.Name = "bbuInsertDiscourseParse";
  this.bbuInsertDiscourseParse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertDiscourseParse_ItemClick);
  // 
  // bbuInsertDiscourseNewLocution
  // 
  this.bbuInsertDiscourseNewLocution.Caption = "New Locution";
  this.bbuInsertDiscourseNewLocution.Id = 12;
  this.bbuInsertDiscourseNewLocution.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Locution_New32;
  this.bbuInsertDiscourseNewLocution.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Locution_New32;
  this.bbuInsertDiscourseNewLocution.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.L));
  this.bbuInsertDiscourseNewLocution.Name = "bbuInsertDiscourseNewLocution";
  this.bbuInsertDiscourseNewLocution.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertDiscourseNewLocution_ItemClick);
  // 
  // bbuInsertDiscourseNewTransition
  // 
  this.bbuInsertDiscourseNewTransition.Caption = "New Transition";
  this.bbuInsertDiscourseNewTransition.Id = 13;
  this.bbuInsertDiscourseNewTransition.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Transition_New32;
  this.bbuInsertDiscourseNewTransition.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Transition_New32;
  this.bbuInsertDiscourseNewTransition.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.T));
  this.bbuInsertDiscourseNewTransition.Name = "bbuInsertDiscourseNewTransition";
  this.bbuInsertDiscourseNewTransition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertDiscourseNewTransition_ItemClick);
  // 
  // bbuInsertArgumentationNewProposition
  // 
  this.bbuInsertArgumentationNewProposition.Caption = "New Proposition";
  this.bbuInsertArgumentationNewProposition.Id = 14;
  this.bbuInsertArgumentationNewProposition.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Proposition_New;
  this.bbuInsertArgumentationNewProposition.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Proposition_New32;
  this.bbuInsertArgumentationNewProposition.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.P));
  this.bbuInsertArgumentationNewProposition.Name = "bbuInsertArgumentationNewProposition";
  this.bbuInsertArgumentationNewProposition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertArgumentationNewProposition_ItemClick);
  // 
  // bbuInsertArgumentationNewDenotations
  // 
  this.bbuInsertArgumentationNewDenotations.Caption = "New Denotations";
  this.bbuInsertArgumentationNewDenotations.Id = 15;
  this.bbuInsertArgumentationNewDenotations.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Denotations_New32;
  this.bbuInsertArgumentationNewDenotations.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Denotations_New32;
  this.bbuInsertArgumentationNewDenotations.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D));
  this.bbuInsertArgumentationNewDenotations.Name = "bbuInsertArgumentationNewDenotations";
  this.bbuInsertArgumentationNewDenotations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertArgumentationNewDenotations_ItemClick);
  // 
  // bbuInsertArgumentationNewInference
  // 
  this.bbuInsertArgumentationNewInference.Caption = "New Inference";
  this.bbuInsertArgumentationNewInference.Id = 16;
  this.bbuInsertArgumentationNewInference.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Inference_New32;
  this.bbuInsertArgumentationNewInference.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Inference_New32;
  this.bbuInsertArgumentationNewInference.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.I));
  this.bbuInsertArgumentationNewInference.Name = "bbuInsertArgumentationNewInference";
  this.bbuInsertArgumentationNewInference.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertArgumentationNewInference_ItemClick);
  // 
  // bbuInsertArgumentationNewConflict
  // 
  this.bbuInsertArgumentationNewConflict.Caption = "New Conflict";
  this.bbuInsertArgumentationNewConflict.Id = 17;
  this.bbuInsertArgumentationNewConflict.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Conflict_New32;
  this.bbuInsertArgumentationNewConflict.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Conflict_New32;
  this.bbuInsertArgumentationNewConflict.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.C));
  this.bbuInsertArgumentationNewConflict.Name = "bbuInsertArgumentationNewConflict";
  this.bbuInsertArgumentationNewConflict.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertArgumentationNewConflict_ItemClick);
  // 
  // bbuInsertArgumentationNewRephrase
  // 
  this.bbuInsertArgumentationNewRephrase.Caption = "New Rephrase";
  this.bbuInsertArgumentationNewRephrase.Id = 18;
  this.bbuInsertArgumentationNewRephrase.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Rephrase_New32;
  this.bbuInsertArgumentationNewRephrase.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Rephrase_New32;
  this.bbuInsertArgumentationNewRephrase.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.R));
  this.bbuInsertArgumentationNewRephrase.Name = "bbuInsertArgumentationNewRephrase";
  this.bbuInsertArgumentationNewRephrase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertArgumentationNewRephrase_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewAsserting
  // 
  this.bbuInsertIllocutionaryForcesNewAsserting.Caption = "New Asserting";
  this.bbuInsertIllocutionaryForcesNewAsserting.Id = 19;
  this.bbuInsertIllocutionaryForcesNewAsserting.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Asserting_New;
  this.bbuInsertIllocutionaryForcesNewAsserting.Name = "bbuInsertIllocutionaryForcesNewAsserting";
  this.bbuInsertIllocutionaryForcesNewAsserting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewAsserting_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewPopularConceding
  // 
  this.bbuInsertIllocutionaryForcesNewPopularConceding.Caption = "New Popular Conceding";
  this.bbuInsertIllocutionaryForcesNewPopularConceding.Id = 20;
  this.bbuInsertIllocutionaryForcesNewPopularConceding.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.PopularConceding_New;
  this.bbuInsertIllocutionaryForcesNewPopularConceding.Name = "bbuInsertIllocutionaryForcesNewPopularConceding";
  this.bbuInsertIllocutionaryForcesNewPopularConceding.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewPopularConceding_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewQuestioning
  // 
  this.bbuInsertIllocutionaryForcesNewQuestioning.Caption = "New Questioning";
  this.bbuInsertIllocutionaryForcesNewQuestioning.Id = 21;
  this.bbuInsertIllocutionaryForcesNewQuestioning.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Questioning_New;
  this.bbuInsertIllocutionaryForcesNewQuestioning.Name = "bbuInsertIllocutionaryForcesNewQuestioning";
  this.bbuInsertIllocutionaryForcesNewQuestioning.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewQuestioning_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewChallenging
  // 
  this.bbuInsertIllocutionaryForcesNewChallenging.Caption = "New Challenging";
  this.bbuInsertIllocutionaryForcesNewChallenging.Id = 22;
  this.bbuInsertIllocutionaryForcesNewChallenging.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Challenging_New;
  this.bbuInsertIllocutionaryForcesNewChallenging.Name = "bbuInsertIllocutionaryForcesNewChallenging";
  this.bbuInsertIllocutionaryForcesNewChallenging.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewChallenging_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewArguing
  // 
  this.bbuInsertIllocutionaryForcesNewArguing.Caption = "New Arguing";
  this.bbuInsertIllocutionaryForcesNewArguing.Id = 23;
  this.bbuInsertIllocutionaryForcesNewArguing.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Arguing_New;
  this.bbuInsertIllocutionaryForcesNewArguing.Name = "bbuInsertIllocutionaryForcesNewArguing";
  this.bbuInsertIllocutionaryForcesNewArguing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewArguing_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewAgreeing
  // 
  this.bbuInsertIllocutionaryForcesNewAgreeing.Caption = "New Agreeing";
  this.bbuInsertIllocutionaryForcesNewAgreeing.Id = 24;
  this.bbuInsertIllocutionaryForcesNewAgreeing.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agreeing_New;
  this.bbuInsertIllocutionaryForcesNewAgreeing.Name = "bbuInsertIllocutionaryForcesNewAgreeing";
  this.bbuInsertIllocutionaryForcesNewAgreeing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewAgreeing_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewDisagreeing
  // 
  this.bbuInsertIllocutionaryForcesNewDisagreeing.Caption = "New Disagreeing";
  this.bbuInsertIllocutionaryForcesNewDisagreeing.Id = 25;
  this.bbuInsertIllocutionaryForcesNewDisagreeing.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Disagreeing_New;
  this.bbuInsertIllocutionaryForcesNewDisagreeing.Name = "bbuInsertIllocutionaryForcesNewDisagreeing";
  this.bbuInsertIllocutionaryForcesNewDisagreeing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewDisagreeing_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewRestating
  // 
  this.bbuInsertIllocutionaryForcesNewRestating.Caption = "New Restating";
  this.bbuInsertIllocutionaryForcesNewRestating.Id = 26;
  this.bbuInsertIllocutionaryForcesNewRestating.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Restating_New;
  this.bbuInsertIllocutionaryForcesNewRestating.Name = "bbuInsertIllocutionaryForcesNewRestating";
  this.bbuInsertIllocutionaryForcesNewRestating.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewRestating_ItemClick);
  // 
  // bbuViewShowReload
  // 
  this.bbuViewShowReload.Caption = "Reload";
  this.bbuViewShowReload.Id = 27;
  this.bbuViewShowReload.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowReload.ImageOptions.Image")));
  this.bbuViewShowReload.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowReload.ImageOptions.LargeImage")));
  this.bbuViewShowReload.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
  this.bbuViewShowReload.Name = "bbuViewShowReload";
  this.bbuViewShowReload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewShowReload_ItemClick);
  // 
  // bbuViewShowCollapseAll
  // 
  this.bbuViewShowCollapseAll.Caption = "Collapse All";
  this.bbuViewShowCollapseAll.Id = 28;
  this.bbuViewShowCollapseAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowCollapseAll.ImageOptions.Image")));
  this.bbuViewShowCollapseAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowCollapseAll.ImageOptions.LargeImage")));
  this.bbuViewShowCollapseAll.Name = "bbuViewShowCollapseAll";
  this.bbuViewShowCollapseAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
  this.bbuViewShowCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewShowCollapseAll_ItemClick);
  // 
  // bbuViewShowExpandAll
  // 
  this.bbuViewShowExpandAll.Caption = "Expand All";
  this.bbuViewShowExpandAll.Id = 29;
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
  this.bbuViewShowViewBy.Id = 30;
  this.bbuViewShowViewBy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewShowViewBy.ImageOptions.Image")));
  this.bbuViewShowViewBy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewShowViewBy.ImageOptions.LargeImage")));
  this.bbuViewShowViewBy.Name = "bbuViewShowViewBy";
  // 
  // pmuViewShowViewBy
  // 
  this.pmuViewShowViewBy.Name = "pmuViewShowViewBy";
  this.pmuViewShowViewBy.Ribbon = this.ribMain;
  // 
  // bbuViewHighlightsManage
  // 
  this.bbuViewHighlightsManage.Caption = "Manage";
  this.bbuViewHighlightsManage.Id = 32;
  this.bbuViewHighlightsManage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuViewHighlightsManage.ImageOptions.Image")));
  this.bbuViewHighlightsManage.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuViewHighlightsManage.ImageOptions.LargeImage")));
  this.bbuViewHighlightsManage.Name = "bbuViewHighlightsManage";
  this.bbuViewHighlightsManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuViewHighlightsManage_ItemClick);
  // 
  // bchkViewHighlightsToggle
  // 
  this.bchkViewHighlightsToggle.Caption = "Toggle";
  this.bchkViewHighlightsToggle.Id = 33;
  this.bchkViewHighlightsToggle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bchkViewHighlightsToggle.ImageOptions.Image")));
  this.bchkViewHighlightsToggle.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bchkViewHighlightsToggle.ImageOptions.LargeImage")));
  this.bchkViewHighlightsToggle.Name = "bchkViewHighlightsToggle";
  this.bchkViewHighlightsToggle.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bchkViewHighlightsToggle_CheckedChanged);
  // 
  // bchkViewPanelsBookmarks
  // 
  this.bchkViewPanelsBookmarks.Caption = "Bookmarks";
  this.bchkViewPanelsBookmarks.Id = 34;
  this.bchkViewPanelsBookmarks.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowBookmarks;
  this.bchkViewPanelsBookmarks.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.B));
  this.bchkViewPanelsBookmarks.Name = "bchkViewPanelsBookmarks";
  // 
  // bchkViewPanelsComments
  // 
  this.bchkViewPanelsComments.Caption = "Comments";
  this.bchkViewPanelsComments.Id = 35;
  this.bchkViewPanelsComments.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowComments;
  this.bchkViewPanelsComments.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C));
  this.bchkViewPanelsComments.Name = "bchkViewPanelsComments";
  // 
  // bchkViewPanelsContent
  // 
  this.bchkViewPanelsContent.Caption = "Content";
  this.bchkViewPanelsContent.Id = 36;
  this.bchkViewPanelsContent.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowContent;
  this.bchkViewPanelsContent.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowContent32;
  this.bchkViewPanelsContent.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T));
  this.bchkViewPanelsContent.Name = "bchkViewPanelsContent";
  // 
  // bchkViewPanelsDiagram
  // 
  this.bchkViewPanelsDiagram.Caption = "Diagram";
  this.bchkViewPanelsDiagram.Id = 37;
  this.bchkViewPanelsDiagram.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowDiagramArg;
  this.bchkViewPanelsDiagram.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowDiagramArg32;
  this.bchkViewPanelsDiagram.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D));
  this.bchkViewPanelsDiagram.Name = "bchkViewPanelsDiagram";
  // 
  // bbuViewWindowsCloseAllPages
  // 
  this.bbuViewWindowsCloseAllPages.Caption = "Close All Pages";
  this.bbuViewWindowsCloseAllPages.Id = 38;
  this.bbuViewWindowsCloseAllPages.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.CloseAllPages32;
  this.bbuViewWindowsCloseAllPages.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.CloseAllPages32;
  this.bbuViewWindowsCloseAllPages.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.W));
  this.bbuViewWindowsCloseAllPages.Name = "bbuViewWindowsCloseAllPages";
  // 
  // bchkViewWindowsSplitNone
  // 
  this.bchkViewWindowsSplitNone.Caption = "No Split";
  this.bchkViewWindowsSplitNone.Id = 39;
  this.bchkViewWindowsSplitNone.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitNone;
  this.bchkViewWindowsSplitNone.Name = "bchkViewWindowsSplitNone";
  // 
  // bchkViewWindowsSplitHorizontal
  // 
  this.bchkViewWindowsSplitHorizontal.Caption = "Split Horizontally";
  this.bchkViewWindowsSplitHorizontal.Id = 40;
  this.bchkViewWindowsSplitHorizontal.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitHorizontal;
  this.bchkViewWindowsSplitHorizontal.Name = "bchkViewWindowsSplitHorizontal";
  // 
  // bchkViewWindowsSplitVertical
  // 
  this.bchkViewWindowsSplitVertical.Caption = "Split Vertically";
  this.bchkViewWindowsSplitVertical.Id = 41;
  this.bchkViewWindowsSplitVertical.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitVertical;
  this.bchkViewWindowsSplitVertical.Name = "bchkViewWindowsSplitVertical";
  // 
  // bbuViewWindowsList
  // 
  this.bbuViewWindowsList.ActAsDropDown = true;
  this.bbuViewWindowsList.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
  this.bbuViewWindowsList.Caption = "Window List";
  this.bbuViewWindowsList.DropDownControl = this.pmuViewWindowsList;
  this.bbuViewWindowsList.Id = 42;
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
  // bbuHomeModelSave
  // 
  this.bbuHomeModelSave.Caption = "Save";
  this.bbuHomeModelSave.Id = 43;
  this.bbuHomeModelSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeModelSave.ImageOptions.Image")));
  this.bbuHomeModelSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeModelSave.ImageOptions.LargeImage")));
  this.bbuHomeModelSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
  this.bbuHomeModelSave.Name = "bbuHomeModelSave";
  this.bbuHomeModelSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeModelSave_ItemClick);
  // 
  // bbuHomeModelReturn
  // 
  this.bbuHomeModelReturn.Caption = "Return to Owner";
  this.bbuHomeModelReturn.Id = 44;
  this.bbuHomeModelReturn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeModelReturn.ImageOptions.Image")));
  this.bbuHomeModelReturn.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeModelReturn.ImageOptions.LargeImage")));
  this.bbuHomeModelReturn.Name = "bbuHomeModelReturn";
  this.bbuHomeModelReturn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeModelReturn_ItemClick);
  // 
  // bbuHomeElementProperties
  // 
  this.bbuHomeElementProperties.Caption = "Properties";
  this.bbuHomeElementProperties.Id = 45;
  this.bbuHomeElementProperties.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementProperties.ImageOptions.Image")));
  this.bbuHomeElementProperties.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementProperties.ImageOptions.LargeImage")));
  this.bbuHomeElementProperties.Name = "bbuHomeElementProperties";
  this.bbuHomeElementProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeElementProperties_ItemClick);
  // 
  // bbuHomeElementDelete
  // 
  this.bbuHomeElementDelete.Caption = "Delete";
  this.bbuHomeElementDelete.Id = 46;
  this.bbuHomeElementDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementDelete.ImageOptions.Image")));
  this.bbuHomeElementDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeElementDelete.ImageOptions.LargeImage")));
  this.bbuHomeElementDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete));
  this.bbuHomeElementDelete.Name = "bbuHomeElementDelete";
  this.bbuHomeElementDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeElementDelete_ItemClick);
  // 
  // bbuHomeInfoStats
  // 
  this.bbuHomeInfoStats.Caption = "Statistics";
  this.bbuHomeInfoStats.Id = 47;
  this.bbuHomeInfoStats.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeInfoStats.ImageOptions.Image")));
  this.bbuHomeInfoStats.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeInfoStats.ImageOptions.LargeImage")));
  this.bbuHomeInfoStats.Name = "bbuHomeInfoStats";
  this.bbuHomeInfoStats.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeInfoStats_ItemClick);
  // 
  // bbuHomeInfoValidate
  // 
  this.bbuHomeInfoValidate.Caption = "Validate";
  this.bbuHomeInfoValidate.Id = 48;
  this.bbuHomeInfoValidate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeInfoValidate.ImageOptions.Image")));
  this.bbuHomeInfoValidate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeInfoValidate.ImageOptions.LargeImage")));
  this.bbuHomeInfoValidate.Name = "bbuHomeInfoValidate";
  this.bbuHomeInfoValidate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeInfoValidate_ItemClick);
  // 
  // bbuHomeEmbeddedContext
  // 
  this.bbuHomeEmbeddedContext.Caption = "(context)";
  this.bbuHomeEmbeddedContext.Id = 51;
  this.bbuHomeEmbeddedContext.Name = "bbuHomeEmbeddedContext";
  // 
  // bbuHomeEmbeddedOntology
  // 
  this.bbuHomeEmbeddedOntology.Caption = "(ontology)";
  this.bbuHomeEmbeddedOntology.Id = 52;
  this.bbuHomeEmbeddedOntology.Name = "bbuHomeEmbeddedOntology";
  // 
  // bbuHomeTeamAnalysts
  // 
  this.bbuHomeTeamAnalysts.Caption = "Analysts";
  this.bbuHomeTeamAnalysts.Id = 53;
  this.bbuHomeTeamAnalysts.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHomeTeamAnalysts.ImageOptions.Image")));
  this.bbuHomeTeamAnalysts.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHomeTeamAnalysts.ImageOptions.LargeImage")));
  this.bbuHomeTeamAnalysts.Name = "bbuHomeTeamAnalysts";
  this.bbuHomeTeamAnalysts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeTeamAnalysts_ItemClick);
  // 
  // bbuAnalyticsContentReadability
  // 
  this.bbuAnalyticsContentReadability.Caption = "Readability";
  this.bbuAnalyticsContentReadability.Id = 66;
  this.bbuAnalyticsContentReadability.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsReadability;
  this.bbuAnalyticsContentReadability.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsReadability32;
  this.bbuAnalyticsContentReadability.Name = "bbuAnalyticsContentReadability";
  this.bbuAnalyticsContentReadability.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContentReadability_ItemClick);
  // 
  // bbuAnalyticsContentElementDensity
  // 
  this.bbuAnalyticsContentElementDensity.Caption = "Element Density";
  this.bbuAnalyticsContentElementDensity.Id = 67;
  this.bbuAnalyticsContentElementDensity.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsElementDensity;
  this.bbuAnalyticsContentElementDensity.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsElementDensity32;
  this.bbuAnalyticsContentElementDensity.Name = "bbuAnalyticsContentElementDensity";
  this.bbuAnalyticsContentElementDensity.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContentElementDensity_ItemClick);
  // 
  // bbuAnalyticsStructureContextCoverage
  // 
  this.bbuAnalyticsStructureContextCoverage.Caption = "Context Coverage";
  this.bbuAnalyticsStructureContextCoverage.Id = 68;
  this.bbuAnalyticsStructureContextCoverage.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsContextCoverage;
  this.bbuAnalyticsStructureContextCoverage.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsContextCoverage32;
  this.bbuAnalyticsStructureContextCoverage.Name = "bbuAnalyticsStructureContextCoverage";
  this.bbuAnalyticsStructureContextCoverage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsStructureContextCoverage_ItemClick);
  // 
  // bbuAnalyticsContextLikeAboutness
  // 
  this.bbuAnalyticsContextLikeAboutness.Caption = "Like-Aboutness";
  this.bbuAnalyticsContextLikeAboutness.Id = 75;
  this.bbuAnalyticsContextLikeAboutness.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsLikeAboutness;
  this.bbuAnalyticsContextLikeAboutness.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsLikeAboutness32;
  this.bbuAnalyticsContextLikeAboutness.Name = "bbuAnalyticsContextLikeAboutness";
  this.bbuAnalyticsContextLikeAboutness.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContextLikeAboutness_ItemClick);
  // 
  // bbuAnalyticsContextLikeMindedness
  // 
  this.bbuAnalyticsContextLikeMindedness.Caption = "Like-Mindedness";
  this.bbuAnalyticsContextLikeMindedness.Id = 76;
  this.bbuAnalyticsContextLikeMindedness.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsLikeMindedness;
  this.bbuAnalyticsContextLikeMindedness.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsLikeMindedness32;
  this.bbuAnalyticsContextLikeMindedness.Name = "bbuAnalyticsContextLikeMindedness";
  this.bbuAnalyticsContextLikeMindedness.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContextLikeMindedness_ItemClick);
  // 
  // bbuAnalyticsArgumentationC3
  // 
  this.bbuAnalyticsArgumentationC3.Caption = "C3";
  this.bbuAnalyticsArgumentationC3.Id = 77;
  this.bbuAnalyticsArgumentationC3.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsC3;
  this.bbuAnalyticsArgumentationC3.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsC332;
  this.bbuAnalyticsArgumentationC3.Name = "bbuAnalyticsArgumentationC3";
  this.bbuAnalyticsArgumentationC3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsArgumentationC3_ItemClick);
  // 
  // bbuAnalyticsContextPositionAdherence
  // 
  this.bbuAnalyticsContextPositionAdherence.Caption = "Position Adherence";
  this.bbuAnalyticsContextPositionAdherence.Id = 82;
  this.bbuAnalyticsContextPositionAdherence.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsPositionAdherence;
  this.bbuAnalyticsContextPositionAdherence.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsPositionAdherence32;
  this.bbuAnalyticsContextPositionAdherence.Name = "bbuAnalyticsContextPositionAdherence";
  this.bbuAnalyticsContextPositionAdherence.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContextPositionAdherence_ItemClick);
  // 
  // bbuAnalyticsDiscourseCanonicity
  // 
  this.bbuAnalyticsDiscourseCanonicity.Caption = "Canonicity";
  this.bbuAnalyticsDiscourseCanonicity.Id = 87;
  this.bbuAnalyticsDiscourseCanonicity.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCanonicity;
  this.bbuAnalyticsDiscourseCanonicity.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCanonicity32;
  this.bbuAnalyticsDiscourseCanonicity.Name = "bbuAnalyticsDiscourseCanonicity";
  this.bbuAnalyticsDiscourseCanonicity.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsDiscourseCanonicity_ItemClick);
  // 
  // bbuAnalyticsContentWordFrequency
  // 
  this.bbuAnalyticsContentWordFrequency.Caption = "Word Frequency";
  this.bbuAnalyticsContentWordFrequency.Id = 89;
  this.bbuAnalyticsContentWordFrequency.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsWordFrequency;
  this.bbuAnalyticsContentWordFrequency.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsWordFrequency32;
  this.bbuAnalyticsContentWordFrequency.Name = "bbuAnalyticsContentWordFrequency";
  this.bbuAnalyticsContentWordFrequency.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContentWordFrequency_ItemClick);
  // 
  // bchkViewShowAnonymise
  // 
  this.bchkViewShowAnonymise.Caption = "Anonymise";
  this.bchkViewShowAnonymise.Id = 90;
  this.bchkViewShowAnonymise.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bchkViewShowAnonymise.ImageOptions.Image")));
  this.bchkViewShowAnonymise.Name = "bchkViewShowAnonymise";
  // 
  // bbuAnalyticsContextPositionReasoning
  // 
  this.bbuAnalyticsContextPositionReasoning.Caption = "Position Reasoning";
  this.bbuAnalyticsContextPositionReasoning.Id = 92;
  this.bbuAnalyticsContextPositionReasoning.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsPositionReasoning;
  this.bbuAnalyticsContextPositionReasoning.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsPositionReasoning32;
  this.bbuAnalyticsContextPositionReasoning.Name = "bbuAnalyticsContextPositionReasoning";
  this.bbuAnalyticsContextPositionReasoning.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsContextPositionReasoning_ItemClick);
  // 
  // bbuAnalyticsSemanticsConceptDistribution
  // 
  this.bbuAnalyticsSemanticsConceptDistribution.Caption = "Concept Distribution";
  this.bbuAnalyticsSemanticsConceptDistribution.Id = 94;
  this.bbuAnalyticsSemanticsConceptDistribution.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsConceptDistribution;
  this.bbuAnalyticsSemanticsConceptDistribution.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsConceptDistribution32;
  this.bbuAnalyticsSemanticsConceptDistribution.Name = "bbuAnalyticsSemanticsConceptDistribution";
  this.bbuAnalyticsSemanticsConceptDistribution.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsSemanticsConceptDistribution_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewDirecting
  // 
  this.bbuInsertIllocutionaryForcesNewDirecting.Caption = "New Directing";
  this.bbuInsertIllocutionaryForcesNewDirecting.Id = 95;
  this.bbuInsertIllocutionaryForcesNewDirecting.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Directing_New;
  this.bbuInsertIllocutionaryForcesNewDirecting.Name = "bbuInsertIllocutionaryForcesNewDirecting";
  this.bbuInsertIllocutionaryForcesNewDirecting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewDirecting_ItemClick);
  // 
  // bbuInsertIllocutionaryForcesNewDeclaring
  // 
  this.bbuInsertIllocutionaryForcesNewDeclaring.Caption = "New Declaring";
  this.bbuInsertIllocutionaryForcesNewDeclaring.Id = 96;
  this.bbuInsertIllocutionaryForcesNewDeclaring.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Declaring_New;
  this.bbuInsertIllocutionaryForcesNewDeclaring.Name = "bbuInsertIllocutionaryForcesNewDeclaring";
  this.bbuInsertIllocutionaryForcesNewDeclaring.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuInsertIllocutionaryForcesNewDeclaring_ItemClick);
  // 
  // ripHome
  // 
  this.ripHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ripgHomeModel,
            this.ripgHomeElement,
            this.ripgHomeInfo,
            this.ripgHomeOperations,
            this.ripgHomeEmbedded,
            this.ripgHomeTeam});
  this.ripHome.Name = "ripHome";
  this.ripHome.Text = "Home";
  // 
  // ripgHomeModel
  // 
  this.ripgHomeModel.ItemLinks.Add(this.bbuHomeModelReturn);
  this.ripgHomeModel.ItemLinks.Add(this.bbuHomeModelSave);
  this.ripgHomeModel.ItemLinks.Add(this.bbuViewShowReload);
  this.ripgHomeModel.Name = "ripgHomeModel";
  this.ripgHomeModel.Text = "Model";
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
  this.ripgHomeOperations.ItemLinks.Add(this.bbuInsertDiscourseParse, true);
  this.ripgHomeOperations.Name = "ripgHomeOperations";
  this.ripgHomeOperations.Text = "Operations";
  // 
  // ripgHomeEmbedded
  // 
  this.ripgHomeEmbedded.ItemLinks.Add(this.bbuHomeEmbeddedContext);
  this.ripgHomeEmbedded.ItemLinks.Add(this.bbuHomeEmbeddedOntology);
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
  this.ripgViewShow.ItemLinks.Add(this.bbuViewShowExpandAll);
  this.ripgViewShow.ItemLinks.Add(this.bbuViewShowViewBy, true);
  this.ripgViewShow.ItemLinks.Add(this.bchkViewShowAnonymise, true);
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
  this.ripgViewPanels.ItemLinks.Add(this.bchkViewPanelsDiagram);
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
            this.ripgInsertSpeakers,
            this.ripgInsertDiscourse,
            this.ripgInsertArgumentation,
            this.ripgInsertIllocutionaryForces});
  this.ripInsert.Name = "ripInsert";
  this.ripInsert.Text = "Insert";
  // 
  // ripgInsertSpeakers
  // 
  this.ripgInsertSpeakers.ItemLinks.Add(this.bbuInsertSpeakersNewSpeaker);
  this.ripgInsertSpeakers.Name = "ripgInsertSpeakers";
  this.ripgInsertSpeakers.Text = "Speakers";
  // 
  // ripgInsertDiscourse
  // 
  this.ripgInsertDiscourse.ItemLinks.Add(this.bbuInsertDiscourseParse);
  this.ripgInsertDiscourse.ItemLinks.Add(this.bbuInsertDiscourseNewLocution);
  this.ripgInsertDiscourse.ItemLinks.Add(this.bbuInsertArgumentationNewDenotations);
  this.ripgInsertDiscourse.ItemLinks.Add(this.bbuInsertDiscourseNewTransition);
  this.ripgInsertDiscourse.Name = "ripgInsertDiscourse";
  this.ripgInsertDiscourse.Text = "Discourse";
  // 
  // ripgInsertArgumentation
  // 
  this.ripgInsertArgumentation.ItemLinks.Add(this.bbuInsertArgumentationNewProposition);
  this.ripgInsertArgumentation.ItemLinks.Add(this.bbuInsertArgumentationNewInference, true);
  this.ripgInsertArgumentation.ItemLinks.Add(this.bbuInsertArgumentationNewConflict);
  this.ripgInsertArgumentation.ItemLinks.Add(this.bbuInsertArgumentationNewRephrase);
  this.ripgInsertArgumentation.Name = "ripgInsertArgumentation";
  this.ripgInsertArgumentation.Text = "Argumentation";
  // 
  // ripgInsertIllocutionaryForces
  // 
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewAsserting);
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewQuestioning);
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewChallenging);
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewPopularConceding);
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewDirecting);
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewDeclaring);
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewArguing);
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewAgreeing);
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewDisagreeing, true);
  this.ripgInsertIllocutionaryForces.ItemLinks.Add(this.bbuInsertIllocutionaryForcesNewRestating);
  this.ripgInsertIllocutionaryForces.Name = "ripgInsertIllocutionaryForces";
  this.ripgInsertIllocutionaryForces.Text = "Illocutionary Forces";
  // 
  // ripAnalytics
  // 
  this.ripAnalytics.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ripgAnalyticsContent,
            this.ripgAnalyticsStructure,
            this.ripgAnalyticsSpeakers,
            this.ripgAnalyticsDiscourse,
            this.ripgAnalyticsPatterns,
            this.ripgAnalyticsArgumentation,
            this.ripgAnalyticsSemantics,
            this.ripgAnalyticsContext});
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
  // ripgAnalyticsSpeakers
  // 
  this.ripgAnalyticsSpeakers.ItemLinks.Add(this.bbuAnalyticsSpeakersParticipation);
  this.ripgAnalyticsSpeakers.Name = "ripgAnalyticsSpeakers";
  this.ripgAnalyticsSpeakers.Text = "Speakers";
  // 
  // ripgAnalyticsDiscourse
  // 
  this.ripgAnalyticsDiscourse.ItemLinks.Add(this.bbuAnalyticsDiscourseCanonicity);
  this.ripgAnalyticsDiscourse.Name = "ripgAnalyticsDiscourse";
  this.ripgAnalyticsDiscourse.Text = "Discourse";
  // 
  // ripgAnalyticsPatterns
  // 
  this.ripgAnalyticsPatterns.ItemLinks.Add(this.bbuAnalyticsPatternsCollocation);
  this.ripgAnalyticsPatterns.Name = "ripgAnalyticsPatterns";
  this.ripgAnalyticsPatterns.Text = "Patterns";
  // 
  // ripgAnalyticsArgumentation
  // 
  this.ripgAnalyticsArgumentation.ItemLinks.Add(this.bbuAnalyticsArgumentationStructure);
  this.ripgAnalyticsArgumentation.ItemLinks.Add(this.bbuAnalyticsArgumentationC3);
  this.ripgAnalyticsArgumentation.Name = "ripgAnalyticsArgumentation";
  this.ripgAnalyticsArgumentation.Text = "Argumentation";
  // 
  // ripgAnalyticsSemantics
  // 
  this.ripgAnalyticsSemantics.ItemLinks.Add(this.bbuAnalyticsSemanticsDenotation);
  this.ripgAnalyticsSemantics.ItemLinks.Add(this.bbuAnalyticsSemanticsConceptDistribution);
  this.ripgAnalyticsSemantics.Name = "ripgAnalyticsSemantics";
  this.ripgAnalyticsSemantics.Text = "Semantics";
  // 
  // ripgAnalyticsContext
  // 
  this.ripgAnalyticsContext.ItemLinks.Add(this.bbuAnalyticsContextLikeAboutness);
  this.ripgAnalyticsContext.ItemLinks.Add(this.bbuAnalyticsContextLikeMindedness);
  this.ripgAnalyticsContext.ItemLinks.Add(this.bbuAnalyticsContextPositionReasoning);
  this.ripgAnalyticsContext.ItemLinks.Add(this.bbuAnalyticsContextPositionAdherence);
  this.ripgAnalyticsContext.Name = "ripgAnalyticsContext";
  this.ripgAnalyticsContext.Text = "Context";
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
  // cxmuSpeaker
  // 
  this.cxmuSpeaker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiSpeakerBookmark,
            this.cxmiSpeakerComment,
            this.toolStripSeparator14,
            this.cxmiSpeakerProperties,
            this.cxmiSpeakerDelete});
  this.cxmuSpeaker.Name = "cxmuSpeaker";
  this.cxmuSpeaker.Size = new System.Drawing.Size(138, 98);
  this.cxmuSpeaker.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuSpeaker_Opening);
  // 
  // cxmiSpeakerBookmark
  // 
  this.cxmiSpeakerBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
  this.cxmiSpeakerBookmark.Name = "cxmiSpeakerBookmark";
  this.cxmiSpeakerBookmark.Size = new System.Drawing.Size(137, 22);
  this.cxmiSpeakerBookmark.Text = "Bookmark";
  this.cxmiSpeakerBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
  // 
  // cxmiSpeakerComment
  // 
  this.cxmiSpeakerComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
  this.cxmiSpeakerComment.Name = "cxmiSpeakerComment";
  this.cxmiSpeakerComment.Size = new System.Drawing.Size(137, 22);
  this.cxmiSpeakerComment.Text = "Comment...";
  this.cxmiSpeakerComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
  // 
  // toolStripSeparator14
  // 
  this.toolStripSeparator14.Name = "toolStripSeparator14";
  this.toolStripSeparator14.Size = new System.Drawing.Size(134, 6);
  // 
  // cxmiSpeakerProperties
  // 
  this.cxmiSpeakerProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
  this.cxmiSpeakerProperties.Name = "cxmiSpeakerProperties";
  this.cxmiSpeakerProperties.Size = new System.Drawing.Size(137, 22);
  this.cxmiSpeakerProperties.Text = "Properties";
  this.cxmiSpeakerProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
  // 
  // cxmiSpeakerDelete
  // 
  this.cxmiSpeakerDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
  this.cxmiSpeakerDelete.Name = "cxmiSpeakerDelete";
  this.cxmiSpeakerDelete.Size = new System.Drawing.Size(137, 22);
  this.cxmiSpeakerDelete.Text = "Delete";
  this.cxmiSpeakerDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
  // 
  // cxmuLocution
  // 
  this.cxmuLocution.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiLocutionGoToSpeaker,
            this.cxmiLocutionGoToIncomingTransition,
            this.cxmiLocutionGoToFirstOutgoingTransition,
            this.cxmiLocutionGoToFirstIllocutionaryForce,
            this.toolStripSeparator2,
            this.cxmiLocutionAddNewTransition,
            this.cxmiLocutionAddNewProposition,
            this.cxmiLocutionAddNewAsserting,
            this.cxmiLocutionAddNewQuestioning,
            this.cxmiLocutionAddNewChallenging,
            this.cxmiLocutionAddNewPopularConceding,
            this.cxmiLocutionAddNewDirecting,
            this.cxmiLocutionAddNewDeclaring,
            this.toolStripSeparator1,
            this.cxmiLocutionJoin,
            this.cxmiLocutionSplitSentence,
            this.toolStripSeparator3,
            this.cxmiLocutionBookmark,
            this.cxmiLocutionComment,
            this.toolStripSeparator15,
            this.cxmiLocutionProperties,
            this.cxmiLocutionDelete});
  this.cxmuLocution.Name = "cxmuSpeaker";
  this.cxmuLocution.Size = new System.Drawing.Size(238, 424);
  this.cxmuLocution.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuLocution_Opening);
  // 
  // cxmiLocutionGoToSpeaker
  // 
  this.cxmiLocutionGoToSpeaker.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiLocutionGoToSpeaker.Name = "cxmiLocutionGoToSpeaker";
  this.cxmiLocutionGoToSpeaker.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionGoToSpeaker.Text = "Go to Speaker";
  this.cxmiLocutionGoToSpeaker.Click += new System.EventHandler(this.cxmiLocutionGoToSpeaker_Click);
  // 
  // cxmiLocutionGoToIncomingTransition
  // 
  this.cxmiLocutionGoToIncomingTransition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiLocutionGoToIncomingTransition.Name = "cxmiLocutionGoToIncomingTransition";
  this.cxmiLocutionGoToIncomingTransition.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionGoToIncomingTransition.Text = "Go to Incoming Transition";
  this.cxmiLocutionGoToIncomingTransition.Click += new System.EventHandler(this.cxmiLocutionGoToIncomingTransition_Click);
  // 
  // cxmiLocutionGoToFirstOutgoingTransition
  // 
  this.cxmiLocutionGoToFirstOutgoingTransition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiLocutionGoToFirstOutgoingTransition.Name = "cxmiLocutionGoToFirstOutgoingTransition";
  this.cxmiLocutionGoToFirstOutgoingTransition.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionGoToFirstOutgoingTransition.Text = "Go to First Outgoing Transition";
  this.cxmiLocutionGoToFirstOutgoingTransition.Click += new System.EventHandler(this.cxmiLocutionGoToFirstOutgoingTransition_Click);
  // 
  // cxmiLocutionGoToFirstIllocutionaryForce
  // 
  this.cxmiLocutionGoToFirstIllocutionaryForce.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiLocutionGoToFirstIllocutionaryForce.Name = "cxmiLocutionGoToFirstIllocutionaryForce";
  this.cxmiLocutionGoToFirstIllocutionaryForce.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionGoToFirstIllocutionaryForce.Text = "Go to First Illocutionary Force";
  this.cxmiLocutionGoToFirstIllocutionaryForce.Click += new System.EventHandler(this.cxmiLocutionGoToFirstIllocutionaryForce_Click);
  // 
  // toolStripSeparator2
  // 
  this.toolStripSeparator2.Name = "toolStripSeparator2";
  this.toolStripSeparator2.Size = new System.Drawing.Size(234, 6);
  // 
  // cxmiLocutionAddNewTransition
  // 
  this.cxmiLocutionAddNewTransition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Transition_New32;
  this.cxmiLocutionAddNewTransition.Name = "cxmiLocutionAddNewTransition";
  this.cxmiLocutionAddNewTransition.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionAddNewTransition.Text = "Add New Transition";
  this.cxmiLocutionAddNewTransition.Click += new System.EventHandler(this.cxmiLocutionAddNewTransition_Click);
  // 
  // cxmiLocutionAddNewProposition
  // 
  this.cxmiLocutionAddNewProposition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Proposition_New;
  this.cxmiLocutionAddNewProposition.Name = "cxmiLocutionAddNewProposition";
  this.cxmiLocutionAddNewProposition.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionAddNewProposition.Text = "Add New Proposition...";
  this.cxmiLocutionAddNewProposition.Click += new System.EventHandler(this.cxmiLocutionAddNewProposition_Click);
  // 
  // cxmiLocutionAddNewAsserting
  // 
  this.cxmiLocutionAddNewAsserting.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Asserting_New;
  this.cxmiLocutionAddNewAsserting.Name = "cxmiLocutionAddNewAsserting";
  this.cxmiLocutionAddNewAsserting.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionAddNewAsserting.Text = "Add New Asserting...";
  this.cxmiLocutionAddNewAsserting.Click += new System.EventHandler(this.cxmiLocutionAddNewAsserting_Click);
  // 
  // cxmiLocutionAddNewQuestioning
  // 
  this.cxmiLocutionAddNewQuestioning.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Questioning_New;
  this.cxmiLocutionAddNewQuestioning.Name = "cxmiLocutionAddNewQuestioning";
  this.cxmiLocutionAddNewQuestioning.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionAddNewQuestioning.Text = "Add New Questioning...";
  this.cxmiLocutionAddNewQuestioning.Click += new System.EventHandler(this.cxmiLocutionAddNewQuestioning_Click);
  // 
  // cxmiLocutionAddNewChallenging
  // 
  this.cxmiLocutionAddNewChallenging.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Challenging_New;
  this.cxmiLocutionAddNewChallenging.Name = "cxmiLocutionAddNewChallenging";
  this.cxmiLocutionAddNewChallenging.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionAddNewChallenging.Text = "Add New Challenging...";
  this.cxmiLocutionAddNewChallenging.Click += new System.EventHandler(this.cxmiLocutionAddNewChallenging_Click);
  // 
  // cxmiLocutionAddNewPopularConceding
  // 
  this.cxmiLocutionAddNewPopularConceding.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.PopularConceding_New;
  this.cxmiLocutionAddNewPopularConceding.Name = "cxmiLocutionAddNewPopularConceding";
  this.cxmiLocutionAddNewPopularConceding.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionAddNewPopularConceding.Text = "Add New Popular Conceding...";
  this.cxmiLocutionAddNewPopularConceding.Click += new System.EventHandler(this.cxmiLocutionAddNewPopularConceding_Click);
  // 
  // cxmiLocutionAddNewDirecting
  // 
  this.cxmiLocutionAddNewDirecting.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Directing_New;
  this.cxmiLocutionAddNewDirecting.Name = "cxmiLocutionAddNewDirecting";
  this.cxmiLocutionAddNewDirecting.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionAddNewDirecting.Text = "Add New Directing...";
  this.cxmiLocutionAddNewDirecting.Click += new System.EventHandler(this.cxmiLocutionAddNewDirecting_Click);
  // 
  // cxmiLocutionAddNewDeclaring
  // 
  this.cxmiLocutionAddNewDeclaring.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Declaring_New;
  this.cxmiLocutionAddNewDeclaring.Name = "cxmiLocutionAddNewDeclaring";
  this.cxmiLocutionAddNewDeclaring.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionAddNewDeclaring.Text = "Add New Declaring...";
  this.cxmiLocutionAddNewDeclaring.Click += new System.EventHandler(this.cxmiLocutionAddNewDeclaring_Click);
  // 
  // toolStripSeparator1
  // 
  this.toolStripSeparator1.Name = "toolStripSeparator1";
  this.toolStripSeparator1.Size = new System.Drawing.Size(234, 6);
  // 
  // cxmiLocutionJoin
  // 
  this.cxmiLocutionJoin.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.JoinLocutions;
  this.cxmiLocutionJoin.Name = "cxmiLocutionJoin";
  this.cxmiLocutionJoin.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionJoin.Text = "Join with Next";
  this.cxmiLocutionJoin.Click += new System.EventHandler(this.cxmiLocutionJoin_Click);
  // 
  // cxmiLocutionSplitSentence
  // 
  this.cxmiLocutionSplitSentence.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SplitLocutionSentence;
  this.cxmiLocutionSplitSentence.Name = "cxmiLocutionSplitSentence";
  this.cxmiLocutionSplitSentence.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionSplitSentence.Text = "Split on Sentence Boundaries";
  this.cxmiLocutionSplitSentence.Click += new System.EventHandler(this.cxmiLocutionSplitSentence_Click);
  // 
  // toolStripSeparator3
  // 
  this.toolStripSeparator3.Name = "toolStripSeparator3";
  this.toolStripSeparator3.Size = new System.Drawing.Size(234, 6);
  // 
  // cxmiLocutionBookmark
  // 
  this.cxmiLocutionBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
  this.cxmiLocutionBookmark.Name = "cxmiLocutionBookmark";
  this.cxmiLocutionBookmark.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionBookmark.Text = "Bookmark";
  this.cxmiLocutionBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
  // 
  // cxmiLocutionComment
  // 
  this.cxmiLocutionComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
  this.cxmiLocutionComment.Name = "cxmiLocutionComment";
  this.cxmiLocutionComment.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionComment.Text = "Comment...";
  this.cxmiLocutionComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
  // 
  // toolStripSeparator15
  // 
  this.toolStripSeparator15.Name = "toolStripSeparator15";
  this.toolStripSeparator15.Size = new System.Drawing.Size(234, 6);
  // 
  // cxmiLocutionProperties
  // 
  this.cxmiLocutionProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
  this.cxmiLocutionProperties.Name = "cxmiLocutionProperties";
  this.cxmiLocutionProperties.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionProperties.Text = "Properties";
  this.cxmiLocutionProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
  // 
  // cxmiLocutionDelete
  // 
  this.cxmiLocutionDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
  this.cxmiLocutionDelete.Name = "cxmiLocutionDelete";
  this.cxmiLocutionDelete.Size = new System.Drawing.Size(237, 22);
  this.cxmiLocutionDelete.Text = "Delete";
  this.cxmiLocutionDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
  // 
  // cxmuTransition
  // 
  this.cxmuTransition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiTransitionGoToInitialLocution,
            this.cxmiTransitionGoToFirstFinalLocution,
            this.cxmiTransitionGoToFirstIllocutionaryForce,
            this.toolStripSeparator4,
            this.cxmiTransitionAddNewArguing,
            this.cxmiTransitionAddNewAgreeing,
            this.cxmiTransitionAddNewDisagreeing,
            this.cxmiTransitionAddNewRestating,
            this.toolStripSeparator6,
            this.cxmiTransitionBookmark,
            this.cxmiTransitionComment,
            this.toolStripSeparator16,
            this.cxmiTransitionProperties,
            this.cxmiTransitionDelete});
  this.cxmuTransition.Name = "cxmuSpeaker";
  this.cxmuTransition.Size = new System.Drawing.Size(230, 264);
  this.cxmuTransition.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuTransition_Opening);
  // 
  // cxmiTransitionGoToInitialLocution
  // 
  this.cxmiTransitionGoToInitialLocution.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiTransitionGoToInitialLocution.Name = "cxmiTransitionGoToInitialLocution";
  this.cxmiTransitionGoToInitialLocution.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionGoToInitialLocution.Text = "Go to Initial Locution";
  this.cxmiTransitionGoToInitialLocution.Click += new System.EventHandler(this.cxmiTransitionGoToInitialLocution_Click);
  // 
  // cxmiTransitionGoToFirstFinalLocution
  // 
  this.cxmiTransitionGoToFirstFinalLocution.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiTransitionGoToFirstFinalLocution.Name = "cxmiTransitionGoToFirstFinalLocution";
  this.cxmiTransitionGoToFirstFinalLocution.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionGoToFirstFinalLocution.Text = "Go to First Final Locution";
  this.cxmiTransitionGoToFirstFinalLocution.Click += new System.EventHandler(this.cxmiTransitionGoToFirstFinalLocution_Click);
  // 
  // cxmiTransitionGoToFirstIllocutionaryForce
  // 
  this.cxmiTransitionGoToFirstIllocutionaryForce.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiTransitionGoToFirstIllocutionaryForce.Name = "cxmiTransitionGoToFirstIllocutionaryForce";
  this.cxmiTransitionGoToFirstIllocutionaryForce.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionGoToFirstIllocutionaryForce.Text = "Go to First Illocutionary Force";
  this.cxmiTransitionGoToFirstIllocutionaryForce.Click += new System.EventHandler(this.cxmiTransitionGoToFirstIllocutionaryForce_Click);
  // 
  // toolStripSeparator4
  // 
  this.toolStripSeparator4.Name = "toolStripSeparator4";
  this.toolStripSeparator4.Size = new System.Drawing.Size(226, 6);
  // 
  // cxmiTransitionAddNewArguing
  // 
  this.cxmiTransitionAddNewArguing.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Arguing_New;
  this.cxmiTransitionAddNewArguing.Name = "cxmiTransitionAddNewArguing";
  this.cxmiTransitionAddNewArguing.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionAddNewArguing.Text = "Add New Arguing...";
  this.cxmiTransitionAddNewArguing.Click += new System.EventHandler(this.cxmiTransitionAddNewArguing_Click);
  // 
  // cxmiTransitionAddNewAgreeing
  // 
  this.cxmiTransitionAddNewAgreeing.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agreeing_New;
  this.cxmiTransitionAddNewAgreeing.Name = "cxmiTransitionAddNewAgreeing";
  this.cxmiTransitionAddNewAgreeing.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionAddNewAgreeing.Text = "Add New Agreeing...";
  this.cxmiTransitionAddNewAgreeing.Click += new System.EventHandler(this.cxmiTransitionAddNewAgreeing_Click);
  // 
  // cxmiTransitionAddNewDisagreeing
  // 
  this.cxmiTransitionAddNewDisagreeing.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Disagreeing_New;
  this.cxmiTransitionAddNewDisagreeing.Name = "cxmiTransitionAddNewDisagreeing";
  this.cxmiTransitionAddNewDisagreeing.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionAddNewDisagreeing.Text = "Add New Disagreeing...";
  this.cxmiTransitionAddNewDisagreeing.Click += new System.EventHandler(this.cxmiTransitionAddNewDisagreeing_Click);
  // 
  // cxmiTransitionAddNewRestating
  // 
  this.cxmiTransitionAddNewRestating.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Restating_New;
  this.cxmiTransitionAddNewRestating.Name = "cxmiTransitionAddNewRestating";
  this.cxmiTransitionAddNewRestating.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionAddNewRestating.Text = "Add New Restating...";
  this.cxmiTransitionAddNewRestating.Click += new System.EventHandler(this.cxmiTransitionAddNewRestating_Click);
  // 
  // toolStripSeparator6
  // 
  this.toolStripSeparator6.Name = "toolStripSeparator6";
  this.toolStripSeparator6.Size = new System.Drawing.Size(226, 6);
  // 
  // cxmiTransitionBookmark
  // 
  this.cxmiTransitionBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
  this.cxmiTransitionBookmark.Name = "cxmiTransitionBookmark";
  this.cxmiTransitionBookmark.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionBookmark.Text = "Bookmark";
  this.cxmiTransitionBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
  // 
  // cxmiTransitionComment
  // 
  this.cxmiTransitionComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
  this.cxmiTransitionComment.Name = "cxmiTransitionComment";
  this.cxmiTransitionComment.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionComment.Text = "Comment...";
  this.cxmiTransitionComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
  // 
  // toolStripSeparator16
  // 
  this.toolStripSeparator16.Name = "toolStripSeparator16";
  this.toolStripSeparator16.Size = new System.Drawing.Size(226, 6);
  // 
  // cxmiTransitionProperties
  // 
  this.cxmiTransitionProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
  this.cxmiTransitionProperties.Name = "cxmiTransitionProperties";
  this.cxmiTransitionProperties.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionProperties.Text = "Properties";
  this.cxmiTransitionProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
  // 
  // cxmiTransitionDelete
  // 
  this.cxmiTransitionDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
  this.cxmiTransitionDelete.Name = "cxmiTransitionDelete";
  this.cxmiTransitionDelete.Size = new System.Drawing.Size(229, 22);
  this.cxmiTransitionDelete.Text = "Delete";
  this.cxmiTransitionDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
  // 
  // cxmuProposition
  // 
  this.cxmuProposition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiPropositionGoToSpeaker,
            this.cxmiPropositionGoToIllocutionaryForce,
            this.cxmiPropositionGoToAnchorLocution,
            this.toolStripSeparator5,
            this.cxmiPropositionAddNewInference,
            this.cxmiPropositionAddNewConflict,
            this.cxmiPropositionAddNewRephrase,
            this.toolStripSeparator7,
            this.cxmiPropositionBookmark,
            this.cxmiPropositionComment,
            this.toolStripSeparator17,
            this.cxmiPropositionProperties,
            this.cxmiPropositionDelete});
  this.cxmuProposition.Name = "cxmuSpeaker";
  this.cxmuProposition.Size = new System.Drawing.Size(205, 242);
  this.cxmuProposition.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuProposition_Opening);
  // 
  // cxmiPropositionGoToSpeaker
  // 
  this.cxmiPropositionGoToSpeaker.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiPropositionGoToSpeaker.Name = "cxmiPropositionGoToSpeaker";
  this.cxmiPropositionGoToSpeaker.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionGoToSpeaker.Text = "Go to Speaker";
  this.cxmiPropositionGoToSpeaker.Click += new System.EventHandler(this.cxmiPropositionGoToSpeaker_Click);
  // 
  // cxmiPropositionGoToIllocutionaryForce
  // 
  this.cxmiPropositionGoToIllocutionaryForce.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiPropositionGoToIllocutionaryForce.Name = "cxmiPropositionGoToIllocutionaryForce";
  this.cxmiPropositionGoToIllocutionaryForce.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionGoToIllocutionaryForce.Text = "Go to Illocutionary Force";
  this.cxmiPropositionGoToIllocutionaryForce.Click += new System.EventHandler(this.cxmiPropositionGoToIllocutionaryForce_Click);
  // 
  // cxmiPropositionGoToAnchorLocution
  // 
  this.cxmiPropositionGoToAnchorLocution.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiPropositionGoToAnchorLocution.Name = "cxmiPropositionGoToAnchorLocution";
  this.cxmiPropositionGoToAnchorLocution.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionGoToAnchorLocution.Text = "Go to Anchor Locution";
  this.cxmiPropositionGoToAnchorLocution.Click += new System.EventHandler(this.cxmiPropositionGoToAnchorLocution_Click);
  // 
  // toolStripSeparator5
  // 
  this.toolStripSeparator5.Name = "toolStripSeparator5";
  this.toolStripSeparator5.Size = new System.Drawing.Size(201, 6);
  // 
  // cxmiPropositionAddNewInference
  // 
  this.cxmiPropositionAddNewInference.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Inference_New32;
  this.cxmiPropositionAddNewInference.Name = "cxmiPropositionAddNewInference";
  this.cxmiPropositionAddNewInference.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionAddNewInference.Text = "Add New Inference...";
  this.cxmiPropositionAddNewInference.Click += new System.EventHandler(this.cxmiPropositionAddNewInference_Click);
  // 
  // cxmiPropositionAddNewConflict
  // 
  this.cxmiPropositionAddNewConflict.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Conflict_New32;
  this.cxmiPropositionAddNewConflict.Name = "cxmiPropositionAddNewConflict";
  this.cxmiPropositionAddNewConflict.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionAddNewConflict.Text = "Add New Conflict...";
  this.cxmiPropositionAddNewConflict.Click += new System.EventHandler(this.cxmiPropositionAddNewConflict_Click);
  // 
  // cxmiPropositionAddNewRephrase
  // 
  this.cxmiPropositionAddNewRephrase.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Rephrase_New32;
  this.cxmiPropositionAddNewRephrase.Name = "cxmiPropositionAddNewRephrase";
  this.cxmiPropositionAddNewRephrase.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionAddNewRephrase.Text = "Add New Rephrase...";
  this.cxmiPropositionAddNewRephrase.Click += new System.EventHandler(this.cxmiPropositionAddNewRephrase_Click);
  // 
  // toolStripSeparator7
  // 
  this.toolStripSeparator7.Name = "toolStripSeparator7";
  this.toolStripSeparator7.Size = new System.Drawing.Size(201, 6);
  // 
  // cxmiPropositionBookmark
  // 
  this.cxmiPropositionBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
  this.cxmiPropositionBookmark.Name = "cxmiPropositionBookmark";
  this.cxmiPropositionBookmark.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionBookmark.Text = "Bookmark";
  this.cxmiPropositionBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
  // 
  // cxmiPropositionComment
  // 
  this.cxmiPropositionComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
  this.cxmiPropositionComment.Name = "cxmiPropositionComment";
  this.cxmiPropositionComment.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionComment.Text = "Comment...";
  this.cxmiPropositionComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
  // 
  // toolStripSeparator17
  // 
  this.toolStripSeparator17.Name = "toolStripSeparator17";
  this.toolStripSeparator17.Size = new System.Drawing.Size(201, 6);
  // 
  // cxmiPropositionProperties
  // 
  this.cxmiPropositionProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
  this.cxmiPropositionProperties.Name = "cxmiPropositionProperties";
  this.cxmiPropositionProperties.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionProperties.Text = "Properties";
  this.cxmiPropositionProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
  // 
  // cxmiPropositionDelete
  // 
  this.cxmiPropositionDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
  this.cxmiPropositionDelete.Name = "cxmiPropositionDelete";
  this.cxmiPropositionDelete.Size = new System.Drawing.Size(204, 22);
  this.cxmiPropositionDelete.Text = "Delete";
  this.cxmiPropositionDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
  // 
  // cxmuInference
  // 
  this.cxmuInference.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiInferenceGoToFirstPremise,
            this.cxmiInferenceGoToConclusion,
            this.cxmiInferenceGoToIllocutionaryForce,
            this.cxmiInferenceGoToAnchorTransition,
            this.toolStripSeparator9,
            this.cxmiInferenceAddNewArguing,
            this.cxmiInferenceChangeTo,
            this.toolStripMenuItem1,
            this.cxmiInferenceBookmark,
            this.cxmiInferenceComment,
            this.toolStripSeparator18,
            this.cxmiInferenceProperties,
            this.cxmiInferenceDelete});
  this.cxmuInference.Name = "cxmuSpeaker";
  this.cxmuInference.Size = new System.Drawing.Size(205, 242);
  this.cxmuInference.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuInference_Opening);
  // 
  // cxmiInferenceGoToFirstPremise
  // 
  this.cxmiInferenceGoToFirstPremise.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiInferenceGoToFirstPremise.Name = "cxmiInferenceGoToFirstPremise";
  this.cxmiInferenceGoToFirstPremise.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceGoToFirstPremise.Text = "Go to First Premise";
  this.cxmiInferenceGoToFirstPremise.Click += new System.EventHandler(this.cxmiInferenceGoToFirstPremise_Click);
  // 
  // cxmiInferenceGoToConclusion
  // 
  this.cxmiInferenceGoToConclusion.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiInferenceGoToConclusion.Name = "cxmiInferenceGoToConclusion";
  this.cxmiInferenceGoToConclusion.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceGoToConclusion.Text = "Go to Conclusion";
  this.cxmiInferenceGoToConclusion.Click += new System.EventHandler(this.cxmiInferenceGoToConclusion_Click);
  // 
  // cxmiInferenceGoToIllocutionaryForce
  // 
  this.cxmiInferenceGoToIllocutionaryForce.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiInferenceGoToIllocutionaryForce.Name = "cxmiInferenceGoToIllocutionaryForce";
  this.cxmiInferenceGoToIllocutionaryForce.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceGoToIllocutionaryForce.Text = "Go to Illocutionary Force";
  this.cxmiInferenceGoToIllocutionaryForce.Click += new System.EventHandler(this.cxmiInferenceGoToIllocutionaryForce_Click);
  // 
  // cxmiInferenceGoToAnchorTransition
  // 
  this.cxmiInferenceGoToAnchorTransition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiInferenceGoToAnchorTransition.Name = "cxmiInferenceGoToAnchorTransition";
  this.cxmiInferenceGoToAnchorTransition.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceGoToAnchorTransition.Text = "Go to Anchor Transition";
  this.cxmiInferenceGoToAnchorTransition.Click += new System.EventHandler(this.cxmiInferenceGoToAnchorTransition_Click);
  // 
  // toolStripSeparator9
  // 
  this.toolStripSeparator9.Name = "toolStripSeparator9";
  this.toolStripSeparator9.Size = new System.Drawing.Size(201, 6);
  // 
  // cxmiInferenceAddNewArguing
  // 
  this.cxmiInferenceAddNewArguing.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Arguing_New;
  this.cxmiInferenceAddNewArguing.Name = "cxmiInferenceAddNewArguing";
  this.cxmiInferenceAddNewArguing.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceAddNewArguing.Text = "Add New Arguing...";
  this.cxmiInferenceAddNewArguing.Click += new System.EventHandler(this.cxmiInferenceAddNewArguing_Click);
  // 
  // cxmiInferenceChangeTo
  // 
  this.cxmiInferenceChangeTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiInferenceChangeToConflict,
            this.cxmiInferenceChangeToRephrase});
  this.cxmiInferenceChangeTo.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ChangeTo;
  this.cxmiInferenceChangeTo.Name = "cxmiInferenceChangeTo";
  this.cxmiInferenceChangeTo.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceChangeTo.Text = "Change To";
  // 
  // cxmiInferenceChangeToConflict
  // 
  this.cxmiInferenceChangeToConflict.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Conflict;
  this.cxmiInferenceChangeToConflict.Name = "cxmiInferenceChangeToConflict";
  this.cxmiInferenceChangeToConflict.Size = new System.Drawing.Size(122, 22);
  this.cxmiInferenceChangeToConflict.Text = "Conflict";
  this.cxmiInferenceChangeToConflict.Click += new System.EventHandler(this.cxmiInferenceChangeToConflict_Click);
  // 
  // cxmiInferenceChangeToRephrase
  // 
  this.cxmiInferenceChangeToRephrase.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Rephrase;
  this.cxmiInferenceChangeToRephrase.Name = "cxmiInferenceChangeToRephrase";
  this.cxmiInferenceChangeToRephrase.Size = new System.Drawing.Size(122, 22);
  this.cxmiInferenceChangeToRephrase.Text = "Rephrase";
  this.cxmiInferenceChangeToRephrase.Click += new System.EventHandler(this.cxmiInferenceChangeToRephrase_Click);
  // 
  // toolStripMenuItem1
  // 
  this.toolStripMenuItem1.Name = "toolStripMenuItem1";
  this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
  // 
  // cxmiInferenceBookmark
  // 
  this.cxmiInferenceBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
  this.cxmiInferenceBookmark.Name = "cxmiInferenceBookmark";
  this.cxmiInferenceBookmark.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceBookmark.Text = "Bookmark";
  this.cxmiInferenceBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
  // 
  // cxmiInferenceComment
  // 
  this.cxmiInferenceComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
  this.cxmiInferenceComment.Name = "cxmiInferenceComment";
  this.cxmiInferenceComment.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceComment.Text = "Comment...";
  this.cxmiInferenceComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
  // 
  // toolStripSeparator18
  // 
  this.toolStripSeparator18.Name = "toolStripSeparator18";
  this.toolStripSeparator18.Size = new System.Drawing.Size(201, 6);
  // 
  // cxmiInferenceProperties
  // 
  this.cxmiInferenceProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
  this.cxmiInferenceProperties.Name = "cxmiInferenceProperties";
  this.cxmiInferenceProperties.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceProperties.Text = "Properties";
  this.cxmiInferenceProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
  // 
  // cxmiInferenceDelete
  // 
  this.cxmiInferenceDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
  this.cxmiInferenceDelete.Name = "cxmiInferenceDelete";
  this.cxmiInferenceDelete.Size = new System.Drawing.Size(204, 22);
  this.cxmiInferenceDelete.Text = "Delete";
  this.cxmiInferenceDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
  // 
  // cxmuConflict
  // 
  this.cxmuConflict.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiConflictGoToSourceProposition,
            this.cxmiConflictGoToTargetArgumentationElement,
            this.cxmiConflictGoToIllocutionaryForce,
            this.cxmiConflictGoToAnchorTransition,
            this.toolStripSeparator10,
            this.cxmiConflictAddNewDisagreeing,
            this.cxmiConflictChangeTo,
            this.toolStripSeparator8,
            this.cxmiConflictBookmark,
            this.cxmiConflictComment,
            this.toolStripSeparator19,
            this.cxmiConflictProperties,
            this.cxmiConflictDelete});
  this.cxmuConflict.Name = "cxmuSpeaker";
  this.cxmuConflict.Size = new System.Drawing.Size(270, 242);
  this.cxmuConflict.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuConflict_Opening);
  // 
  // cxmiConflictGoToSourceProposition
  // 
  this.cxmiConflictGoToSourceProposition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiConflictGoToSourceProposition.Name = "cxmiConflictGoToSourceProposition";
  this.cxmiConflictGoToSourceProposition.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictGoToSourceProposition.Text = "Go to Source Proposition";
  this.cxmiConflictGoToSourceProposition.Click += new System.EventHandler(this.cxmiConflictGoToSourceProposition_Click);
  // 
  // cxmiConflictGoToTargetArgumentationElement
  // 
  this.cxmiConflictGoToTargetArgumentationElement.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiConflictGoToTargetArgumentationElement.Name = "cxmiConflictGoToTargetArgumentationElement";
  this.cxmiConflictGoToTargetArgumentationElement.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictGoToTargetArgumentationElement.Text = "Go to Target Argumentation Element";
  this.cxmiConflictGoToTargetArgumentationElement.Click += new System.EventHandler(this.cxmiConflictGoToTargetArgumentationElement_Click);
  // 
  // cxmiConflictGoToIllocutionaryForce
  // 
  this.cxmiConflictGoToIllocutionaryForce.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiConflictGoToIllocutionaryForce.Name = "cxmiConflictGoToIllocutionaryForce";
  this.cxmiConflictGoToIllocutionaryForce.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictGoToIllocutionaryForce.Text = "Go to Illocutionary Force";
  this.cxmiConflictGoToIllocutionaryForce.Click += new System.EventHandler(this.cxmiConflictGoToIllocutionaryForce_Click);
  // 
  // cxmiConflictGoToAnchorTransition
  // 
  this.cxmiConflictGoToAnchorTransition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiConflictGoToAnchorTransition.Name = "cxmiConflictGoToAnchorTransition";
  this.cxmiConflictGoToAnchorTransition.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictGoToAnchorTransition.Text = "Go to Anchor Transition";
  this.cxmiConflictGoToAnchorTransition.Click += new System.EventHandler(this.cxmiConflictGoToAnchorTransition_Click);
  // 
  // toolStripSeparator10
  // 
  this.toolStripSeparator10.Name = "toolStripSeparator10";
  this.toolStripSeparator10.Size = new System.Drawing.Size(266, 6);
  // 
  // cxmiConflictAddNewDisagreeing
  // 
  this.cxmiConflictAddNewDisagreeing.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Disagreeing_New;
  this.cxmiConflictAddNewDisagreeing.Name = "cxmiConflictAddNewDisagreeing";
  this.cxmiConflictAddNewDisagreeing.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictAddNewDisagreeing.Text = "Add New Disagreeing...";
  this.cxmiConflictAddNewDisagreeing.Click += new System.EventHandler(this.cxmiConflictAddNewDisagreeing_Click);
  // 
  // cxmiConflictChangeTo
  // 
  this.cxmiConflictChangeTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiConflictChangeToInference,
            this.cxmiConflictChangeToRephrase});
  this.cxmiConflictChangeTo.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ChangeTo;
  this.cxmiConflictChangeTo.Name = "cxmiConflictChangeTo";
  this.cxmiConflictChangeTo.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictChangeTo.Text = "Change To";
  // 
  // cxmiConflictChangeToInference
  // 
  this.cxmiConflictChangeToInference.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Inference;
  this.cxmiConflictChangeToInference.Name = "cxmiConflictChangeToInference";
  this.cxmiConflictChangeToInference.Size = new System.Drawing.Size(123, 22);
  this.cxmiConflictChangeToInference.Text = "Inference";
  this.cxmiConflictChangeToInference.Click += new System.EventHandler(this.cxmiConflictChangeToInference_Click);
  // 
  // cxmiConflictChangeToRephrase
  // 
  this.cxmiConflictChangeToRephrase.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Rephrase;
  this.cxmiConflictChangeToRephrase.Name = "cxmiConflictChangeToRephrase";
  this.cxmiConflictChangeToRephrase.Size = new System.Drawing.Size(123, 22);
  this.cxmiConflictChangeToRephrase.Text = "Rephrase";
  this.cxmiConflictChangeToRephrase.Click += new System.EventHandler(this.cxmiConflictChangeToRephrase_Click);
  // 
  // toolStripSeparator8
  // 
  this.toolStripSeparator8.Name = "toolStripSeparator8";
  this.toolStripSeparator8.Size = new System.Drawing.Size(266, 6);
  // 
  // cxmiConflictBookmark
  // 
  this.cxmiConflictBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
  this.cxmiConflictBookmark.Name = "cxmiConflictBookmark";
  this.cxmiConflictBookmark.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictBookmark.Text = "Bookmark";
  this.cxmiConflictBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
  // 
  // cxmiConflictComment
  // 
  this.cxmiConflictComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
  this.cxmiConflictComment.Name = "cxmiConflictComment";
  this.cxmiConflictComment.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictComment.Text = "Comment...";
  this.cxmiConflictComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
  // 
  // toolStripSeparator19
  // 
  this.toolStripSeparator19.Name = "toolStripSeparator19";
  this.toolStripSeparator19.Size = new System.Drawing.Size(266, 6);
  // 
  // cxmiConflictProperties
  // 
  this.cxmiConflictProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
  this.cxmiConflictProperties.Name = "cxmiConflictProperties";
  this.cxmiConflictProperties.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictProperties.Text = "Properties";
  this.cxmiConflictProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
  // 
  // cxmiConflictDelete
  // 
  this.cxmiConflictDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
  this.cxmiConflictDelete.Name = "cxmiConflictDelete";
  this.cxmiConflictDelete.Size = new System.Drawing.Size(269, 22);
  this.cxmiConflictDelete.Text = "Delete";
  this.cxmiConflictDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
  // 
  // cxmuRephrase
  // 
  this.cxmuRephrase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiRephraseGoToSourceProposition,
            this.cxmiRephraseGoToTargetProposition,
            this.cxmiRephraseGoToIllocutionaryForce,
            this.cxmiRephraseGoToAnchorTransition,
            this.toolStripSeparator11,
            this.cxmiRephraseAddNewAgreeing,
            this.cxmiRephraseAddNewRestating,
            this.cxmiRephraseChangeTo,
            this.toolStripSeparator12,
            this.cxmiRephraseBookmark,
            this.cxmiRephraseComment,
            this.toolStripSeparator20,
            this.cxmiRephraseProperties,
            this.cxmiRephraseDelete});
  this.cxmuRephrase.Name = "cxmuSpeaker";
  this.cxmuRephrase.Size = new System.Drawing.Size(207, 264);
  this.cxmuRephrase.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuRephrase_Opening);
  // 
  // cxmiRephraseGoToSourceProposition
  // 
  this.cxmiRephraseGoToSourceProposition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiRephraseGoToSourceProposition.Name = "cxmiRephraseGoToSourceProposition";
  this.cxmiRephraseGoToSourceProposition.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseGoToSourceProposition.Text = "Go to Source Proposition";
  this.cxmiRephraseGoToSourceProposition.Click += new System.EventHandler(this.cxmiRephraseGoToSourceProposition_Click);
  // 
  // cxmiRephraseGoToTargetProposition
  // 
  this.cxmiRephraseGoToTargetProposition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiRephraseGoToTargetProposition.Name = "cxmiRephraseGoToTargetProposition";
  this.cxmiRephraseGoToTargetProposition.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseGoToTargetProposition.Text = "Go to Target Proposition";
  this.cxmiRephraseGoToTargetProposition.Click += new System.EventHandler(this.cxmiRephraseGoToTargetProposition_Click);
  // 
  // cxmiRephraseGoToIllocutionaryForce
  // 
  this.cxmiRephraseGoToIllocutionaryForce.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiRephraseGoToIllocutionaryForce.Name = "cxmiRephraseGoToIllocutionaryForce";
  this.cxmiRephraseGoToIllocutionaryForce.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseGoToIllocutionaryForce.Text = "Go to Illocutionary Force";
  this.cxmiRephraseGoToIllocutionaryForce.Click += new System.EventHandler(this.cxmiRephraseGoToIllocutionaryForce_Click);
  // 
  // cxmiRephraseGoToAnchorTransition
  // 
  this.cxmiRephraseGoToAnchorTransition.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiRephraseGoToAnchorTransition.Name = "cxmiRephraseGoToAnchorTransition";
  this.cxmiRephraseGoToAnchorTransition.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseGoToAnchorTransition.Text = "Go to Anchor Transition";
  this.cxmiRephraseGoToAnchorTransition.Click += new System.EventHandler(this.cxmiRephraseGoToAnchorTransition_Click);
  // 
  // toolStripSeparator11
  // 
  this.toolStripSeparator11.Name = "toolStripSeparator11";
  this.toolStripSeparator11.Size = new System.Drawing.Size(203, 6);
  // 
  // cxmiRephraseAddNewAgreeing
  // 
  this.cxmiRephraseAddNewAgreeing.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agreeing_New;
  this.cxmiRephraseAddNewAgreeing.Name = "cxmiRephraseAddNewAgreeing";
  this.cxmiRephraseAddNewAgreeing.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseAddNewAgreeing.Text = "Add New Agreeing...";
  this.cxmiRephraseAddNewAgreeing.Click += new System.EventHandler(this.cxmiRephraseAddNewAgreeing_Click);
  // 
  // cxmiRephraseAddNewRestating
  // 
  this.cxmiRephraseAddNewRestating.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Restating_New;
  this.cxmiRephraseAddNewRestating.Name = "cxmiRephraseAddNewRestating";
  this.cxmiRephraseAddNewRestating.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseAddNewRestating.Text = "Add New Restating...";
  this.cxmiRephraseAddNewRestating.Click += new System.EventHandler(this.cxmiRephraseAddNewRestating_Click);
  // 
  // cxmiRephraseChangeTo
  // 
  this.cxmiRephraseChangeTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiRephraseChangeToInference,
            this.cxmiRephraseChangeToConflict});
  this.cxmiRephraseChangeTo.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ChangeTo;
  this.cxmiRephraseChangeTo.Name = "cxmiRephraseChangeTo";
  this.cxmiRephraseChangeTo.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseChangeTo.Text = "Change To";
  // 
  // cxmiRephraseChangeToInference
  // 
  this.cxmiRephraseChangeToInference.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Inference;
  this.cxmiRephraseChangeToInference.Name = "cxmiRephraseChangeToInference";
  this.cxmiRephraseChangeToInference.Size = new System.Drawing.Size(123, 22);
  this.cxmiRephraseChangeToInference.Text = "Inference";
  this.cxmiRephraseChangeToInference.Click += new System.EventHandler(this.cxmiRephraseChangeToInference_Click);
  // 
  // cxmiRephraseChangeToConflict
  // 
  this.cxmiRephraseChangeToConflict.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Conflict;
  this.cxmiRephraseChangeToConflict.Name = "cxmiRephraseChangeToConflict";
  this.cxmiRephraseChangeToConflict.Size = new System.Drawing.Size(123, 22);
  this.cxmiRephraseChangeToConflict.Text = "Conflict";
  this.cxmiRephraseChangeToConflict.Click += new System.EventHandler(this.cxmiRephraseChangeToConflict_Click);
  // 
  // toolStripSeparator12
  // 
  this.toolStripSeparator12.Name = "toolStripSeparator12";
  this.toolStripSeparator12.Size = new System.Drawing.Size(203, 6);
  // 
  // cxmiRephraseBookmark
  // 
  this.cxmiRephraseBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
  this.cxmiRephraseBookmark.Name = "cxmiRephraseBookmark";
  this.cxmiRephraseBookmark.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseBookmark.Text = "Bookmark";
  this.cxmiRephraseBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
  // 
  // cxmiRephraseComment
  // 
  this.cxmiRephraseComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
  this.cxmiRephraseComment.Name = "cxmiRephraseComment";
  this.cxmiRephraseComment.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseComment.Text = "Comment...";
  this.cxmiRephraseComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
  // 
  // toolStripSeparator20
  // 
  this.toolStripSeparator20.Name = "toolStripSeparator20";
  this.toolStripSeparator20.Size = new System.Drawing.Size(203, 6);
  // 
  // cxmiRephraseProperties
  // 
  this.cxmiRephraseProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
  this.cxmiRephraseProperties.Name = "cxmiRephraseProperties";
  this.cxmiRephraseProperties.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseProperties.Text = "Properties";
  this.cxmiRephraseProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
  // 
  // cxmiRephraseDelete
  // 
  this.cxmiRephraseDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
  this.cxmiRephraseDelete.Name = "cxmiRephraseDelete";
  this.cxmiRephraseDelete.Size = new System.Drawing.Size(206, 22);
  this.cxmiRephraseDelete.Text = "Delete";
  this.cxmiRephraseDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
  // 
  // cxmuIllocutionaryForce
  // 
  this.cxmuIllocutionaryForce.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiIllocutionaryForceGoToAnchor,
            this.cxmiIllocutionaryForceGoToContent,
            this.toolStripSeparator13,
            this.cxmiIllocutionaryForceChangeTo,
            this.toolStripSeparator22,
            this.cxmiIllocutionaryForceBookmark,
            this.cxmiIllocutionaryForceComment,
            this.toolStripSeparator21,
            this.cxmiIllocutionaryForceProperties,
            this.cxmiIllocutionaryForceDelete});
  this.cxmuIllocutionaryForce.Name = "cxmuSpeaker";
  this.cxmuIllocutionaryForce.Size = new System.Drawing.Size(150, 176);
  this.cxmuIllocutionaryForce.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuIllocutionaryForce_Opening);
  // 
  // cxmiIllocutionaryForceGoToAnchor
  // 
  this.cxmiIllocutionaryForceGoToAnchor.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiIllocutionaryForceGoToAnchor.Name = "cxmiIllocutionaryForceGoToAnchor";
  this.cxmiIllocutionaryForceGoToAnchor.Size = new System.Drawing.Size(149, 22);
  this.cxmiIllocutionaryForceGoToAnchor.Text = "Go to Anchor";
  this.cxmiIllocutionaryForceGoToAnchor.Click += new System.EventHandler(this.cxmiIllocutionaryForceGoToAnchor_Click);
  // 
  // cxmiIllocutionaryForceGoToContent
  // 
  this.cxmiIllocutionaryForceGoToContent.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
  this.cxmiIllocutionaryForceGoToContent.Name = "cxmiIllocutionaryForceGoToContent";
  this.cxmiIllocutionaryForceGoToContent.Size = new System.Drawing.Size(149, 22);
  this.cxmiIllocutionaryForceGoToContent.Text = "Go to Content";
  this.cxmiIllocutionaryForceGoToContent.Click += new System.EventHandler(this.cxmiIllocutionaryForceGoToContent_Click);
  // 
  // toolStripSeparator13
  // 
  this.toolStripSeparator13.Name = "toolStripSeparator13";
  this.toolStripSeparator13.Size = new System.Drawing.Size(146, 6);
  // 
  // cxmiIllocutionaryForceChangeTo
  // 
  this.cxmiIllocutionaryForceChangeTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiIllocutionaryForceChangeToAgreeing,
            this.cxmiIllocutionaryForceChangeToRestating});
  this.cxmiIllocutionaryForceChangeTo.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ChangeTo;
  this.cxmiIllocutionaryForceChangeTo.Name = "cxmiIllocutionaryForceChangeTo";
  this.cxmiIllocutionaryForceChangeTo.Size = new System.Drawing.Size(149, 22);
  this.cxmiIllocutionaryForceChangeTo.Text = "Change To";
  this.cxmiIllocutionaryForceChangeTo.DropDownOpening += new System.EventHandler(this.cxmiIllocutionaryForceChangeTo_DropDownOpening);
  // 
  // cxmiIllocutionaryForceChangeToAgreeing
  // 
  this.cxmiIllocutionaryForceChangeToAgreeing.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agreeing;
  this.cxmiIllocutionaryForceChangeToAgreeing.Name = "cxmiIllocutionaryForceChangeToAgreeing";
  this.cxmiIllocutionaryForceChangeToAgreeing.Size = new System.Drawing.Size(123, 22);
  this.cxmiIllocutionaryForceChangeToAgreeing.Text = "Agreeing";
  this.cxmiIllocutionaryForceChangeToAgreeing.Click += new System.EventHandler(this.cxmiIllocutionaryForceChangeToAgreeing_Click);
  // 
  // cxmiIllocutionaryForceChangeToRestating
  // 
  this.cxmiIllocutionaryForceChangeToRestating.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Restating;
  this.cxmiIllocutionaryForceChangeToRestating.Name = "cxmiIllocutionaryForceChangeToRestating";
  this.cxmiIllocutionaryForceChangeToRestating.Size = new System.Drawing.Size(123, 22);
  this.cxmiIllocutionaryForceChangeToRestating.Text = "Restating";
  this.cxmiIllocutionaryForceChangeToRestating.Click += new System.EventHandler(this.cxmiIllocutionaryForceChangeToRestating_Click);
  // 
  // toolStripSeparator22
  // 
  this.toolStripSeparator22.Name = "toolStripSeparator22";
  this.toolStripSeparator22.Size = new System.Drawing.Size(146, 6);
  // 
  // cxmiIllocutionaryForceBookmark
  // 
  this.cxmiIllocutionaryForceBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
  this.cxmiIllocutionaryForceBookmark.Name = "cxmiIllocutionaryForceBookmark";
  this.cxmiIllocutionaryForceBookmark.Size = new System.Drawing.Size(149, 22);
  this.cxmiIllocutionaryForceBookmark.Text = "Bookmark";
  this.cxmiIllocutionaryForceBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
  // 
  // cxmiIllocutionaryForceComment
  // 
  this.cxmiIllocutionaryForceComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
  this.cxmiIllocutionaryForceComment.Name = "cxmiIllocutionaryForceComment";
  this.cxmiIllocutionaryForceComment.Size = new System.Drawing.Size(149, 22);
  this.cxmiIllocutionaryForceComment.Text = "Comment...";
  this.cxmiIllocutionaryForceComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
  // 
  // toolStripSeparator21
  // 
  this.toolStripSeparator21.Name = "toolStripSeparator21";
  this.toolStripSeparator21.Size = new System.Drawing.Size(146, 6);
  // 
  // cxmiIllocutionaryForceProperties
  // 
  this.cxmiIllocutionaryForceProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
  this.cxmiIllocutionaryForceProperties.Name = "cxmiIllocutionaryForceProperties";
  this.cxmiIllocutionaryForceProperties.Size = new System.Drawing.Size(149, 22);
  this.cxmiIllocutionaryForceProperties.Text = "Properties";
  this.cxmiIllocutionaryForceProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
  // 
  // cxmiIllocutionaryForceDelete
  // 
  this.cxmiIllocutionaryForceDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
  this.cxmiIllocutionaryForceDelete.Name = "cxmiIllocutionaryForceDelete";
  this.cxmiIllocutionaryForceDelete.Size = new System.Drawing.Size(149, 22);
  this.cxmiIllocutionaryForceDelete.Text = "Delete";
  this.cxmiIllocutionaryForceDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
  // 
  // WndArgumentationModel
  // 
  this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
  this.ClientSize = new System.Drawing.Size(1008, 761);
  this.Controls.Add(this.bvcMain);
  this.Controls.Add(this.dopaPages);
  this.Controls.Add(this.dopaContent);
  this.Controls.Add(this.dopaDiagram);
  this.Controls.Add(this.dopaLeft);
  this.Controls.Add(this.ribMain);
  this.Controls.Add(this.rsbMain);
  this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
  this.KeyPreview = true;
  this.Name = "WndArgumentationModel";
  this.Text = "(WndArgumentationModel)";
  this.Load += new System.EventHandler(this.WndArgumentationModel_Load);
  this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WndArgumentationModel_KeyDown);
  ((System.ComponentModel.ISupportInitialize)(this.dockmanMain)).EndInit();
  this.dopaLeft.ResumeLayout(false);
  this.dopaElements.ResumeLayout(false);
  this.dopacElements.ResumeLayout(false);
  this.paElements.ResumeLayout(false);
  this.dopaBookmarks.ResumeLayout(false);
  this.dopacBookmarks.ResumeLayout(false);
  this.dopaComments.ResumeLayout(false);
  this.dopacComments.ResumeLayout(false);
  this.dopaDiagram.ResumeLayout(false);
  this.dopacDiagram.ResumeLayout(false);
  this.dopaContent.ResumeLayout(false);
  this.dopacContent.ResumeLayout(false);
  this.dopaPages.ResumeLayout(false);
  this.dopacPages.ResumeLayout(false);
  ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).EndInit();
  ((System.ComponentModel.ISupportInitialize)(this.ribMain)).EndInit();
  ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).EndInit();
  this.bvcMain.ResumeLayout(false);
  ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsSpeakersParticipation)).EndInit();
  ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsCollocation)).EndInit();
  ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowViewBy)).EndInit();
  ((System.ComponentModel.ISupportInitialize)(this.pmuViewWindowsList)).EndInit();
  this.cxmuSpeaker.ResumeLayout(false);
  this.cxmuLocution.ResumeLayout(false);
  this.cxmuTransition.ResumeLayout(false);
  this.cxmuProposition.ResumeLayout(false);
  this.cxmuInference.ResumeLayout(false);
  this.cxmuConflict.ResumeLayout(false);
  this.cxmuRephrase.ResumeLayout(false);
  this.cxmuIllocutionaryForce.ResumeLayout(false);
  this.ResumeLayout(false);
  this.PerformLayout();
    }
    }
} // namespace Eldevia.LogosLink.Desktop
