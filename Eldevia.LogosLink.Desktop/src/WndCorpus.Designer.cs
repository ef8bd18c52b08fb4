using System;

namespace Eldevia.LogosLink.Desktop
{
	internal partial class WndCorpus : WndDataset
	{
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tabMain = new Eldevia.Basics.WinForms.Controls.BetterTabControl();
            this.txQuickFind = new Eldevia.Basics.WinForms.Controls.SearchBox();
            this.tvElements = new Eldevia.Basics.WinForms.Controls.BetterTreeView();
            this.dockmanMain = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dopaLeft = new DevExpress.XtraBars.Docking.DockPanel();
            this.dopaDocuments = new DevExpress.XtraBars.Docking.DockPanel();
            this.dopacDocuments = new DevExpress.XtraBars.Docking.ControlContainer();
            this.paDocuments = new System.Windows.Forms.Panel();
            this.lvDocuments = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chDocumentKey = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chDocumentSourceId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chDocumentTitle = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.itpkCollections = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.ribMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bvcMain = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.bvccProperties = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bvccNew = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bvccOpen = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bvccSharing = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bvccImport = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bvccExport = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bvtProperties = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.bvtNew = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtOpen = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvbuSave = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bvbuSaveAll = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewItemSeparator2 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.bvtSharing = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewItemSeparator3 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.bvtImport = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtExport = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewItemSeparator4 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.bvbuClose = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewItemSeparator5 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.bvbuSettings = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bvbuRegistration = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bvbuFeedback = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.bsiMessage = new DevExpress.XtraBars.BarStaticItem();
            this.beiProgress = new DevExpress.XtraBars.BarEditItem();
            this.repibeiProgress = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.bsiDocumentCount = new DevExpress.XtraBars.BarStaticItem();
            this.bsiAccessMode = new DevExpress.XtraBars.BarStaticItem();
            this.bsiUserName = new DevExpress.XtraBars.BarStaticItem();
            this.bsiIsDirty = new DevExpress.XtraBars.BarStaticItem();
            this.bbuHelpHelpUsersManual = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHelpHelpIatMlResources = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHelpHelpReleaseHistory = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHelpHelpAbout = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsVolumeSize = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsVolumeEvolution = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsVolumeAnalysisProgress = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsCoOccurrence = new DevExpress.XtraBars.BarButtonItem();
            this.pmuAnalyticsPatternsCoOccurrence = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuAnalyticsPatternsCoOccurrenceFolders = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsCoOccurrenceLabels = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsCoOccurrenceTopìcs = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsCoOccurrenceAuthors = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsCoOccurrenceLinkedThemes = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsCoOccurrenceLinkedAgents = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsSignificance = new DevExpress.XtraBars.BarButtonItem();
            this.pmuAnalyticsPatternsSignificance = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuAnalyticsPatternsSignificanceFolders = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsSignificanceLabels = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsSignificanceTopics = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsSignificanceAuthors = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsSignificanceLinkedThemes = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsSignificanceLinkedAgents = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsSignificanceWords = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsIntertextuality = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentTextExtract = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentTextCreateTextFile = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentTextNormalise = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentTextCleanUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentContext = new DevExpress.XtraBars.BarButtonItem();
            this.pmuDocumentDependentContext = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuDocumentDependentContextCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentContextEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentContextDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentOntology = new DevExpress.XtraBars.BarButtonItem();
            this.pmuDocumentDependentOntology = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuDocumentDependentOntologyCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentOntologyEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentOntologyDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentArgumentationModel = new DevExpress.XtraBars.BarButtonItem();
            this.pmuDocumentDependentArgumentationModel = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuDocumentDependentArgumentationModelCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentArgumentationModelEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentArgumentationModelDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentAgencyModel = new DevExpress.XtraBars.BarButtonItem();
            this.pmuDocumentDependentAgencyModel = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuDocumentDependentAgencyModelCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentAgencyModelEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbuDocumentDependentAgencyModelDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsAutoTitle = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsAutoLanguage = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsAutoSourceId = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsOrganiseAddLabel = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsOrganiseAddTopic = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsOrganiseAddAuthor = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsTextExtract = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsTextCreateTextFiles = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsTextNormalise = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsTextAddTitle = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsTextCleanUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDependentContext = new DevExpress.XtraBars.BarButtonItem();
            this.pmuActiveDocumentsDependentContext = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuActiveDocumentsDependentContextCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDependentContextDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDependentOntology = new DevExpress.XtraBars.BarButtonItem();
            this.pmuActiveDocumentsDependentOntology = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuActiveDocumentsDependentOntologyCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDependentOntologyDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDependentArgumentationModel = new DevExpress.XtraBars.BarButtonItem();
            this.pmuActiveDocumentsDependentArgumentationModel = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuActiveDocumentsDependentArgumentationModelCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDependentArgumentationModelDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDependentAgencyModel = new DevExpress.XtraBars.BarButtonItem();
            this.pmuActiveDocumentsDependentAgencyModel = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuActiveDocumentsDependentAgencyModelCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDependentAgencyModelDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedContext = new DevExpress.XtraBars.BarButtonItem();
            this.pmuTopicEmbeddedContext = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuTopicEmbeddedContextCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedContextEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedContextPropagate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedContextDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedOntology = new DevExpress.XtraBars.BarButtonItem();
            this.pmuTopicEmbeddedOntology = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuTopicEmbeddedOntologyCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedOntologyEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedOntologyPropagate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedOntologyDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedQuestionSet = new DevExpress.XtraBars.BarButtonItem();
            this.pmuTopicEmbeddedQuestionSet = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuTopicEmbeddedQuestionSetCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedQuestionSetEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedQuestionSetPropagate = new DevExpress.XtraBars.BarButtonItem();
            this.bbuTopicEmbeddedQuestionSetDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuInsertFoldersNewFolders = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusElementsManageFolders = new DevExpress.XtraBars.BarButtonItem();
            this.bbuInsertLabelsNewLabels = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusElementsManageLabels = new DevExpress.XtraBars.BarButtonItem();
            this.bbuInsertTopicsNewTopics = new DevExpress.XtraBars.BarButtonItem();
            this.pmuInsertTopicsNewTopics = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuInsertTopicsNewTopicsFromDirectories = new DevExpress.XtraBars.BarButtonItem();
            this.bbuInsertTopicsNewTopicsFromThemes = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusElementsManageTopics = new DevExpress.XtraBars.BarButtonItem();
            this.bbuInsertAuthorsNewAuthors = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusElementsManageAuthors = new DevExpress.XtraBars.BarButtonItem();
            this.bbuInsertDocumentsNewDocuments = new DevExpress.XtraBars.BarButtonItem();
            this.pmuInsertDocumentsNewDocuments = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuInsertDocumentsNewDocumentsFromFiles = new DevExpress.XtraBars.BarButtonItem();
            this.bbuInsertDocumentsNewDocumentsFromWeb = new DevExpress.XtraBars.BarButtonItem();
            this.bbuInsertDocumentsSync = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusSearchSearchAndReplace = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusFilterEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusFilterRemove = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusCollectionsCreate = new DevExpress.XtraBars.BarButtonItem();
            this.pmuCorpusCollectionsCreate = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuCorpusCollectionsCreateManual = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusCollectionsCreateSmart = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusCollectionsCreateRandom = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusCollectionsManage = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusFilesPersistStructure = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusFilesUpdateVersions = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusFilesManage = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusCustomiseOptionLists = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusCustomiseCustomProperties = new DevExpress.XtraBars.BarButtonItem();
            this.pmuCorpusCustomiseCustomProperties = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuCorpusCustomiseCustomPropertiesTopics = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusCustomiseCustomPropertiesAuthors = new DevExpress.XtraBars.BarButtonItem();
            this.bbuCorpusCustomiseCustomPropertiesDocuments = new DevExpress.XtraBars.BarButtonItem();
            this.bbuViewShowReload = new DevExpress.XtraBars.BarButtonItem();
            this.bbuViewShowCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbuViewShowExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbuViewShowOrganise = new DevExpress.XtraBars.BarButtonItem();
            this.pmuViewShowOrganise = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuViewShowViewBy = new DevExpress.XtraBars.BarButtonItem();
            this.pmuViewShowViewBy = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bchkViewShowHighlightGroups = new DevExpress.XtraBars.BarCheckItem();
            this.bchkViewShowEmptyGroups = new DevExpress.XtraBars.BarCheckItem();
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
            this.bbuHomeCorpusSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeCorpusAccessMode = new DevExpress.XtraBars.BarButtonItem();
            this.pmuHomeCorpusAccessMode = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bchkHomeCorpusAccessModeReadOnly = new DevExpress.XtraBars.BarCheckItem();
            this.bchkHomeCorpusAccessModeReadWrite = new DevExpress.XtraBars.BarCheckItem();
            this.bbuHomeCorpusAccessModeDetails = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeElementProperties = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeElementDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeElementMove = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeElementFindDuplicates = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeElementExplore = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeInfoCorpusStats = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeInfoAggregateStats = new DevExpress.XtraBars.BarButtonItem();
            this.pmuHomeInfoAggregateStats = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuHomeInfoAggregateStatsContext = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeInfoAggregateStatsOntology = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeInfoAggregateStatsArgumentationModel = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeInfoAggregateStatsQuestionSet = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeInfoAggregateStatsAgencyModel = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeEmbeddedContext = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeEmbeddedOntology = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeEmbeddedQuestionSet = new DevExpress.XtraBars.BarButtonItem();
            this.bbuHomeTeamAnalysts = new DevExpress.XtraBars.BarButtonItem();
            this.bbuSharedSyncSync = new DevExpress.XtraBars.BarButtonItem();
            this.bbuSharedCheckOut = new DevExpress.XtraBars.BarButtonItem();
            this.bbuSharedCheckIn = new DevExpress.XtraBars.BarButtonItem();
            this.bbuSharedCheckOutUndo = new DevExpress.XtraBars.BarButtonItem();
            this.bbuSharedManagePermission = new DevExpress.XtraBars.BarButtonItem();
            this.bsiShared = new DevExpress.XtraBars.BarStaticItem();
            this.bchkViewShowSourceIds = new DevExpress.XtraBars.BarCheckItem();
            this.bbuInsertDocumentsNewDocumentReference = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsOrganiseDiscard = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsOrganiseDoNotDiscard = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDocumentsExplore = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDocumentsMove = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsDocumentsDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbuActiveDocumentsOrganiseAddToCollection = new DevExpress.XtraBars.BarButtonItem();
            this.pmuActiveDocumentsOrganiseAddToCollection = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuActiveDocumentsOrganiseRemoveFromCollection = new DevExpress.XtraBars.BarButtonItem();
            this.pmuActiveDocumentsOrganiseRemoveFromCollection = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuDocumentOrganiseAddToCollection = new DevExpress.XtraBars.BarButtonItem();
            this.pmuDocumentOrganiseAddToCollection = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuDocumentOrganiseRemoveFromCollection = new DevExpress.XtraBars.BarButtonItem();
            this.pmuDocumentOrganiseRemoveFromCollection = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bchkViewPanelsFilter = new DevExpress.XtraBars.BarCheckItem();
            this.bbuActiveDocumentsDocumentsDeleteDiscard = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsStructureContextCoverage = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsStructureCentrality = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsStructureCentralityOntology = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsStructureCentralityArgumentationModel = new DevExpress.XtraBars.BarButtonItem();
            this.bbuViewShowGroupsOnly = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsContentWordFrequency = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsContentReadability = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsContentElementDensity = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsArgumentationC3 = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsContextPositionAdherence = new DevExpress.XtraBars.BarButtonItem();
            this.bchkViewShowAnonymise = new DevExpress.XtraBars.BarCheckItem();
            this.bbuAnalyticsPatternsCollocation = new DevExpress.XtraBars.BarButtonItem();
            this.pmuAnalyticsPatternsCollocation = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbuAnalyticsPatternsCollocationLexical = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsCollocationLexicalSemantic = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsCollocationSemanticLexical = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsPatternsCollocationSemantic = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsSemanticsDenotation = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsDiscourseCanonicity = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsContextLikeMindedness = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsContextLikeAboutness = new DevExpress.XtraBars.BarButtonItem();
            this.bbuAnalyticsContextPositionReasoning = new DevExpress.XtraBars.BarButtonItem();
            this.ripHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgHomeCorpus = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgHomeElement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgHomeInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgHomeEmbedded = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgHomeTeam = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripView = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgViewShow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgViewHighlights = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgViewPanels = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgViewWindows = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripShared = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgSharedSync = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgSharedCheck = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgSharedManage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripCorpus = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgCorpusSearch = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgCorpusFilter = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgCorpusCollections = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgCorpusElements = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgCorpusFiles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgCorpusCustomise = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripTopic = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgTopicTopic = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgTopicEmbedded = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripActiveDocuments = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgActiveDocumentsDocuments = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgActiveDocumentsAuto = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgActiveDocumentsOrganise = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgActiveDocumentsText = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgActiveDocumentsDependent = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripDocument = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgDocumentDocument = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgDocumentOrganise = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgDocumentText = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgDocumentDependent = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripInsert = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgInsertElements = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgInsertDocuments = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripAnalytics = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgAnalyticsVolume = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgAnalyticsContent = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgAnalyticsStructure = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgAnalyticsDiscourse = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgAnalyticsPatterns = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgAnalyticsArgumentation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgAnalyticsSemantics = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripgAnalyticsContext = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ripHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ripgHelpHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rsbMain = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dopaFilter = new DevExpress.XtraBars.Docking.DockPanel();
            this.dopacFilter = new DevExpress.XtraBars.Docking.ControlContainer();
            this.fedMain = new Eldevia.LogosLink.Desktop.Controls.CorpusFilter.FilterEditor();
            this.dopaBookmarks = new DevExpress.XtraBars.Docking.DockPanel();
            this.dopacBookmarks = new DevExpress.XtraBars.Docking.ControlContainer();
            this.bmkedMain = new Eldevia.LogosLink.Desktop.Controls.BookmarksEditor();
            this.dopaComments = new DevExpress.XtraBars.Docking.DockPanel();
            this.dopacComments = new DevExpress.XtraBars.Docking.ControlContainer();
            this.comedMain = new Eldevia.LogosLink.Desktop.Controls.CommentsEditor();
            this.dopaPages = new DevExpress.XtraBars.Docking.DockPanel();
            this.dopacPages = new DevExpress.XtraBars.Docking.ControlContainer();
            this.repositoryItemRibbonSearchEdit1 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.repositoryItemRibbonSearchEdit2 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.repositoryItemRibbonSearchEdit3 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.backstageViewManager1 = new DevExpress.XtraBars.Ribbon.BackstageViewManager();
            this.repositoryItemRibbonSearchEdit4 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.cxmuFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiFolderAddNewSubFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiFolderFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderFilterInThis = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderFilterInThisOrDescendants = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderFilterNotInThis = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderFilterNotInThisOrDescendants = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiFolderBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderComment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiFolderProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderMove = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiFolderBrowse = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuLabel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiLabelFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiLabelFilterHavingThis = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiLabelFilterHavingThisOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiLabelFilterNotHavingThis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiLabelBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiLabelComment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiLabelProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiLabelDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiLabelExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuTopic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiTopicAddNewSubTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiTopicContextCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicOntologyCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicOntologyEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicQuestionSetCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicQuestionSetEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiTopicFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicFilterHavingThis = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicFilterHavingThisOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicFilterHavingThisOrDescendants = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicFilterNotHavingThis = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicFilterNotHavingThisOrDescendants = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiTopicBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicComment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiTopicProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicMove = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuDocument = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiDocumentAddToCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentRemoveFromCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentContextCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentOntologyCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentOntologyEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentArgumentationModelCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentArgumentationModelEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentAgencyModelCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentAgencyModelEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentFilterHavingSharedLabels = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentFilterHavingSharedTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentFilterHavingSharedAuthors = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentDiscard = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentDoNotDiscard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentComment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentMove = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuAuthor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiAuthorFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiAuthorFilterHavingThis = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiAuthorFilterHavingThisOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiAuthorFilterNotHavingThis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiAuthorBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiAuthorComment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiAuthorProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiAuthorDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiAuthorExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuDocumentReference = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiDocumentReferenceBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentReferenceComment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentReferenceProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentReferenceDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentReferenceExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.bbuAnalyticsSemanticsConceptDistribution = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dockmanMain)).BeginInit();
            this.dopaLeft.SuspendLayout();
            this.dopaDocuments.SuspendLayout();
            this.dopacDocuments.SuspendLayout();
            this.paDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkCollections.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).BeginInit();
            this.bvcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsCoOccurrence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsSignificance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentDependentContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentDependentOntology)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentDependentArgumentationModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentDependentAgencyModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsDependentContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsDependentOntology)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsDependentArgumentationModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsDependentAgencyModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuTopicEmbeddedContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuTopicEmbeddedOntology)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuTopicEmbeddedQuestionSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuInsertTopicsNewTopics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuInsertDocumentsNewDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuCorpusCollectionsCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuCorpusCustomiseCustomProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowOrganise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowViewBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuViewWindowsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuHomeCorpusAccessMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuHomeInfoAggregateStats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsOrganiseAddToCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsOrganiseRemoveFromCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentOrganiseAddToCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentOrganiseRemoveFromCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsCollocation)).BeginInit();
            this.dopaFilter.SuspendLayout();
            this.dopacFilter.SuspendLayout();
            this.dopaBookmarks.SuspendLayout();
            this.dopacBookmarks.SuspendLayout();
            this.dopaComments.SuspendLayout();
            this.dopacComments.SuspendLayout();
            this.dopaPages.SuspendLayout();
            this.dopacPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit4)).BeginInit();
            this.cxmuFolder.SuspendLayout();
            this.cxmuLabel.SuspendLayout();
            this.cxmuTopic.SuspendLayout();
            this.cxmuDocument.SuspendLayout();
            this.cxmuAuthor.SuspendLayout();
            this.cxmuDocumentReference.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(660, 523);
            this.tabMain.TabIndex = 0;
            this.tabMain.PageCloseRequested += new Eldevia.Basics.WinForms.Controls.CancelTabPageEventHandler(this.tabMain_PageCloseRequested);
            this.tabMain.ActivePageChanged += new Eldevia.Basics.WinForms.Controls.TabPageEventHandler(this.tabMain_ActivePageChanged);
            // 
            // txQuickFind
            // 
            this.txQuickFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txQuickFind.Location = new System.Drawing.Point(0, 29);
            this.txQuickFind.Name = "txQuickFind";
            this.txQuickFind.SearchWhileTyping = true;
            this.txQuickFind.Size = new System.Drawing.Size(335, 23);
            this.txQuickFind.TabIndex = 1;
            this.txQuickFind.TextEmpty += new System.EventHandler(this.txQuickFind_TextEmpty);
            this.txQuickFind.SearchRequested += new Eldevia.Basics.WinForms.Controls.SearchResultEventHandler(this.txQuickFind_SearchRequested);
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
            this.tvElements.Location = new System.Drawing.Point(28, 133);
            this.tvElements.Name = "tvElements";
            this.tvElements.SelectedImageIndex = 0;
            this.tvElements.Size = new System.Drawing.Size(271, 127);
            this.tvElements.TabIndex = 2;
            this.tvElements.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvElements_AfterSelect);
            this.tvElements.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvElements_NodeMouseClick);
            this.tvElements.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvElements_NodeMouseDoubleClick);
            this.tvElements.Enter += new System.EventHandler(this.tvElements_Enter);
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
            this.dopaLeft.ActiveChild = this.dopaDocuments;
            this.dopaLeft.Controls.Add(this.dopaDocuments);
            this.dopaLeft.Controls.Add(this.dopaFilter);
            this.dopaLeft.Controls.Add(this.dopaBookmarks);
            this.dopaLeft.Controls.Add(this.dopaComments);
            this.dopaLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dopaLeft.ID = new System.Guid("4c3cdec3-e009-40cf-9d35-3699adac0686");
            this.dopaLeft.Location = new System.Drawing.Point(0, 150);
            this.dopaLeft.Name = "dopaLeft";
            this.dopaLeft.OriginalSize = new System.Drawing.Size(342, 200);
            this.dopaLeft.Size = new System.Drawing.Size(342, 552);
            this.dopaLeft.Tabbed = true;
            this.dopaLeft.Text = "panelContainer1";
            // 
            // dopaDocuments
            // 
            this.dopaDocuments.Controls.Add(this.dopacDocuments);
            this.dopaDocuments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dopaDocuments.ID = new System.Guid("87aa08bf-1dbf-4a22-bc7b-c7b0c298d89f");
            this.dopaDocuments.Location = new System.Drawing.Point(3, 26);
            this.dopaDocuments.Name = "dopaDocuments";
            this.dopaDocuments.Options.AllowDockAsTabbedDocument = false;
            this.dopaDocuments.Options.ShowCloseButton = false;
            this.dopaDocuments.Options.ShowMaximizeButton = false;
            this.dopaDocuments.Options.ShowMinimizeButton = false;
            this.dopaDocuments.OriginalSize = new System.Drawing.Size(335, 473);
            this.dopaDocuments.Size = new System.Drawing.Size(335, 497);
            this.dopaDocuments.Text = "Documents";
            this.dopaDocuments.Enter += new System.EventHandler(this.dopaDocuments_Enter);
            // 
            // dopacDocuments
            // 
            this.dopacDocuments.Controls.Add(this.paDocuments);
            this.dopacDocuments.Location = new System.Drawing.Point(0, 0);
            this.dopacDocuments.Name = "dopacDocuments";
            this.dopacDocuments.Size = new System.Drawing.Size(335, 497);
            this.dopacDocuments.TabIndex = 0;
            // 
            // paDocuments
            // 
            this.paDocuments.Controls.Add(this.lvDocuments);
            this.paDocuments.Controls.Add(this.itpkCollections);
            this.paDocuments.Controls.Add(this.tvElements);
            this.paDocuments.Controls.Add(this.txQuickFind);
            this.paDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paDocuments.Location = new System.Drawing.Point(0, 0);
            this.paDocuments.Name = "paDocuments";
            this.paDocuments.Size = new System.Drawing.Size(335, 497);
            this.paDocuments.TabIndex = 0;
            // 
            // lvDocuments
            // 
            this.lvDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDocuments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDocumentKey,
            this.chDocumentSourceId,
            this.chDocumentTitle});
            this.lvDocuments.FullRowSelect = true;
            this.lvDocuments.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDocuments.LargeImageList = this.imglsMain;
            this.lvDocuments.Location = new System.Drawing.Point(58, 309);
            this.lvDocuments.Name = "lvDocuments";
            this.lvDocuments.Size = new System.Drawing.Size(263, 97);
            this.lvDocuments.SmallImageList = this.imglsMain;
            this.lvDocuments.TabIndex = 3;
            this.lvDocuments.UseCompatibleStateImageBehavior = false;
            this.lvDocuments.View = System.Windows.Forms.View.Details;
            this.lvDocuments.ReSorted += new Eldevia.Basics.WinForms.Controls.SortListViewEventHandler(this.lvDocuments_ReSorted);
            this.lvDocuments.SelectedIndexChanged += new System.EventHandler(this.lvDocuments_SelectedIndexChanged);
            this.lvDocuments.Enter += new System.EventHandler(this.lvDocuments_Enter);
            this.lvDocuments.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvDocuments_MouseClick);
            this.lvDocuments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDocuments_MouseDoubleClick);
            // 
            // chDocumentKey
            // 
            this.chDocumentKey.Text = "Key";
            // 
            // chDocumentSourceId
            // 
            this.chDocumentSourceId.Text = "Source Id";
            this.chDocumentSourceId.Width = 120;
            // 
            // chDocumentTitle
            // 
            this.chDocumentTitle.Text = "Title";
            this.chDocumentTitle.Width = 78;
            // 
            // itpkCollections
            // 
            this.itpkCollections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itpkCollections.Location = new System.Drawing.Point(0, 3);
            this.itpkCollections.MenuManager = this.ribMain;
            this.itpkCollections.Name = "itpkCollections";
            this.itpkCollections.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkCollections.Properties.NullText = "(no collection)";
            this.itpkCollections.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkCollections.Size = new System.Drawing.Size(335, 20);
            this.itpkCollections.TabIndex = 0;
            this.itpkCollections.EditValueChanged += new System.EventHandler(this.itpkCollections_EditValueChanged);
            // 
            // ribMain
            // 
            this.ribMain.ApplicationButtonDropDownControl = this.bvcMain;
            this.ribMain.ExpandCollapseItem.Id = 0;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}
