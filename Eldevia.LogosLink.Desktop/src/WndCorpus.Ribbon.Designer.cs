using Eldevia.Basics.WinForms.Controls;

using DevExpress.Diagram.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace Eldevia.LogosLink.Desktop{
    partial class WndCorpus{

        private void InitializeComponentPart2(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndCorpus));

            // ribMain
            this.ribMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.ribMain.ExpandCollapseItem,
                this.bsiMessage, this.beiProgress, this.bsiDocumentCount, this.bsiAccessMode, this.bsiUserName, this.bsiIsDirty,
                this.bbuHelpHelpUsersManual,
                this.bbuHelpHelpIatMlResources,
                this.bbuHelpHelpReleaseHistory,
                this.bbuHelpHelpAbout,
                this.bbuAnalyticsVolumeSize,
                this.bbuAnalyticsVolumeEvolution,
                this.bbuAnalyticsVolumeAnalysisProgress,
                this.bbuAnalyticsPatternsCoOccurrence,
                this.bbuAnalyticsPatternsSignificance,
                this.bbuAnalyticsPatternsIntertextuality,
                this.bbuDocumentTextExtract,
                this.bbuDocumentTextCreateTextFile,
                this.bbuDocumentTextNormalise,
                this.bbuDocumentTextCleanUp,
                this.bbuDocumentDependentContext,
                this.bbuDocumentDependentOntology,
                this.bbuDocumentDependentArgumentationModel,
                this.bbuDocumentDependentAgencyModel,
                this.bbuActiveDocumentsAutoTitle,
                this.bbuActiveDocumentsAutoLanguage,
                this.bbuActiveDocumentsAutoSourceId,
                this.bbuActiveDocumentsOrganiseAddLabel,
                this.bbuActiveDocumentsOrganiseAddTopic,
                this.bbuActiveDocumentsOrganiseAddAuthor,
                this.bbuActiveDocumentsTextExtract,
                this.bbuActiveDocumentsTextCreateTextFiles,
                this.bbuActiveDocumentsTextNormalise,
                this.bbuActiveDocumentsTextAddTitle,
                this.bbuActiveDocumentsTextCleanUp,
                this.bbuActiveDocumentsDependentContext,
                this.bbuActiveDocumentsDependentOntology,
                this.bbuActiveDocumentsDependentArgumentationModel,
                this.bbuActiveDocumentsDependentAgencyModel,
                this.bbuTopicEmbeddedContext,
                this.bbuTopicEmbeddedOntology,
                this.bbuTopicEmbeddedQuestionSet,
                this.bbuInsertFoldersNewFolders,
                this.bbuCorpusElementsManageFolders,
                this.bbuInsertLabelsNewLabels,
                this.bbuCorpusElementsManageLabels,
                this.bbuInsertTopicsNewTopics,
                this.bbuCorpusElementsManageTopics,
                this.bbuInsertAuthorsNewAuthors,
                this.bbuCorpusElementsManageAuthors,
                this.bbuInsertDocumentsNewDocuments,
                this.bbuInsertDocumentsSync,
                this.bbuCorpusSearchSearchAndReplace,
                this.bbuCorpusFilterEdit,
                this.bbuCorpusFilterRemove,
                this.bbuCorpusCollectionsCreate,
                this.bbuCorpusCollectionsManage,
                this.bbuCorpusFilesPersistStructure,
                this.bbuCorpusFilesUpdateVersions,
                this.bbuCorpusFilesManage,
                this.bbuCorpusCustomiseOptionLists,
                this.bbuCorpusCustomiseCustomProperties,
                this.bbuViewShowReload,
                this.bbuViewShowCollapseAll,
                this.bbuViewShowExpandAll,
                this.bbuViewShowOrganise,
                this.bbuViewShowViewBy,
                this.bchkViewShowHighlightGroups,
                this.bchkViewShowEmptyGroups,
                this.bchkViewHighlightsToggle,
                this.bbuViewHighlightsManage,
                this.bchkViewPanelsBookmarks,
                this.bchkViewPanelsComments,
                this.bbuViewWindowsCloseAllPages,
                this.bchkViewWindowsSplitNone,
                this.bchkViewWindowsSplitHorizontal,
                this.bchkViewWindowsSplitVertical,
                this.bbuViewWindowsList,
                this.bbuHomeCorpusSave,
                this.bbuHomeCorpusAccessMode,
                this.bbuHomeElementProperties,
                this.bbuHomeElementDelete,
                this.bbuHomeElementMove,
                this.bbuHomeElementFindDuplicates,
                this.bbuHomeElementExplore,
                this.bbuHomeInfoCorpusStats,
                this.bbuHomeInfoAggregateStats,
                this.bbuHomeEmbeddedContext,
                this.bbuHomeEmbeddedOntology,
                this.bbuHomeEmbeddedQuestionSet,
                this.bbuHomeTeamAnalysts,
                this.bbuHomeCorpusAccessModeDetails,
                this.bchkHomeCorpusAccessModeReadOnly,
                this.bchkHomeCorpusAccessModeReadWrite,
                this.bbuSharedSyncSync,
                this.bbuSharedCheckOut,
                this.bbuSharedCheckIn,
                this.bbuSharedCheckOutUndo,
                this.bbuSharedManagePermission,
                this.bbuCorpusCollectionsCreateManual,
                this.bbuCorpusCollectionsCreateSmart,
                this.bbuCorpusCollectionsCreateRandom,
                this.bbuTopicEmbeddedContextCreate,
                this.bbuTopicEmbeddedContextEdit,
                this.bbuTopicEmbeddedContextPropagate,
                this.bbuTopicEmbeddedContextDelete,
                this.bbuTopicEmbeddedOntologyCreate,
                this.bbuTopicEmbeddedOntologyEdit,
                this.bbuTopicEmbeddedOntologyPropagate,
                this.bbuTopicEmbeddedOntologyDelete,
                this.bbuTopicEmbeddedQuestionSetCreate,
                this.bbuTopicEmbeddedQuestionSetEdit,
                this.bbuTopicEmbeddedQuestionSetPropagate,
                this.bbuTopicEmbeddedQuestionSetDelete,
                this.bbuActiveDocumentsDependentContextCreate,
                this.bbuActiveDocumentsDependentContextDelete,
                this.bbuActiveDocumentsDependentAgencyModelCreate,
                this.bbuActiveDocumentsDependentAgencyModelDelete,
                this.bbuActiveDocumentsDependentArgumentationModelCreate,
                this.bbuActiveDocumentsDependentArgumentationModelDelete,
                this.bbuActiveDocumentsDependentOntologyCreate,
                this.bbuActiveDocumentsDependentOntologyDelete,
                this.bbuDocumentDependentContextCreate,
                this.bbuDocumentDependentContextEdit,
                this.bbuDocumentDependentContextDelete,
                this.bbuDocumentDependentOntologyCreate,
                this.bbuDocumentDependentOntologyEdit,
                this.bbuDocumentDependentOntologyDelete,
                this.bbuDocumentDependentArgumentationModelCreate,
                this.bbuDocumentDependentArgumentationModelEdit,
                this.bbuDocumentDependentArgumentationModelDelete,
                this.bbuDocumentDependentAgencyModelCreate,
                this.bbuDocumentDependentAgencyModelEdit,
                this.bbuDocumentDependentAgencyModelDelete,
                this.bbuAnalyticsPatternsCoOccurrenceFolders,
                this.bbuAnalyticsPatternsCoOccurrenceLabels,
                this.bbuAnalyticsPatternsCoOccurrenceTopìcs,
                this.bbuAnalyticsPatternsCoOccurrenceAuthors,
                this.bbuAnalyticsPatternsSignificanceLabels,
                this.bbuAnalyticsPatternsSignificanceTopics,
                this.bbuAnalyticsPatternsSignificanceAuthors,
                this.bbuAnalyticsPatternsSignificanceWords,
                this.bbuHomeInfoAggregateStatsContext,
                this.bbuHomeInfoAggregateStatsOntology,
                this.bbuHomeInfoAggregateStatsArgumentationModel,
                this.bbuHomeInfoAggregateStatsAgencyModel,
                this.bsiShared,
                this.bchkViewShowSourceIds,
                this.bbuInsertDocumentsNewDocumentReference,
                this.bbuActiveDocumentsOrganiseDiscard,
                this.bbuActiveDocumentsOrganiseDoNotDiscard,
                this.bbuCorpusCustomiseCustomPropertiesTopics,
                this.bbuCorpusCustomiseCustomPropertiesAuthors,
                this.bbuCorpusCustomiseCustomPropertiesDocuments,
                this.bbuActiveDocumentsDocumentsExplore,
                this.bbuActiveDocumentsDocumentsMove,
                this.bbuActiveDocumentsDocumentsDelete,
                this.bbuActiveDocumentsOrganiseAddToCollection,
                this.bbuActiveDocumentsOrganiseRemoveFromCollection,
                this.bbuDocumentOrganiseAddToCollection,
                this.bbuDocumentOrganiseRemoveFromCollection,
                this.bchkViewPanelsFilter,
                this.bbuActiveDocumentsDocumentsDeleteDiscard,
                this.bbuHomeInfoAggregateStatsQuestionSet,
                this.bbuAnalyticsStructureContextCoverage,
                this.bbuAnalyticsStructureCentrality,
                this.bbuAnalyticsStructureCentralityOntology,
                this.bbuAnalyticsStructureCentralityArgumentationModel,
                this.bbuViewShowGroupsOnly,
                this.bbuAnalyticsContentWordFrequency,
                this.bbuAnalyticsContentReadability,
                this.bbuAnalyticsContentElementDensity,
                this.bbuAnalyticsArgumentationC3,
                this.bbuAnalyticsPatternsCoOccurrenceLinkedThemes,
                this.bbuAnalyticsPatternsCoOccurrenceLinkedAgents,
                this.bbuAnalyticsPatternsSignificanceFolders,
                this.bbuAnalyticsPatternsSignificanceLinkedThemes,
                this.bbuAnalyticsPatternsSignificanceLinkedAgents,
                this.bbuAnalyticsContextPositionAdherence,
                this.bchkViewShowAnonymise,
                this.bbuAnalyticsPatternsCollocation,
                this.bbuAnalyticsPatternsCollocationLexical,
                this.bbuAnalyticsPatternsCollocationLexicalSemantic,
                this.bbuAnalyticsPatternsCollocationSemanticLexical,
                this.bbuAnalyticsPatternsCollocationSemantic,
                this.bbuAnalyticsSemanticsDenotation,
                this.bbuAnalyticsDiscourseCanonicity,
                this.bbuAnalyticsContextLikeMindedness,
                this.bbuAnalyticsContextLikeAboutness,
                this.bbuAnalyticsContextPositionReasoning,
                this.bbuInsertTopicsNewTopicsFromDirectories,
                this.bbuInsertTopicsNewTopicsFromThemes,
                this.bbuInsertDocumentsNewDocumentsFromFiles,
                this.bbuInsertDocumentsNewDocumentsFromWeb,
                this.bbuAnalyticsSemanticsConceptDistribution
            });
            this.ribMain.Location = new System.Drawing.Point(0, 0);
            this.ribMain.MaxItemId = 233;
            this.ribMain.Name = "ribMain";
            this.ribMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                this.ripHome,
                this.ripView,
                this.ripShared,
                this.ripCorpus,
                this.ripTopic,
                this.ripActiveDocuments,
                this.ripDocument,
                this.ripInsert,
                this.ripAnalytics,
                this.ripHelp
            });
            this.ribMain.Size = new System.Drawing.Size(1008, 150);
            this.ribMain.StatusBar = this.rsbMain;

            // bvcMain
            this.bvcMain.Controls.Add(this.bvccProperties);
            this.bvcMain.Controls.Add(this.bvccNew);
            this.bvcMain.Controls.Add(this.bvccOpen);
            this.bvcMain.Controls.Add(this.bvccSharing);
            this.bvcMain.Controls.Add(this.bvccImport);
            this.bvcMain.Controls.Add(this.bvccExport);

            this.bvcMain.Items.Add(this.bvtProperties);
            this.bvcMain.Items.Add(this.backstageViewItemSeparator1);
            this.bvcMain.Items.Add(this.bvtNew);
            this.bvcMain.Items.Add(this.bvtOpen);
            this.bvcMain.Items.Add(this.bvbuSave);
            this.bvcMain.Items.Add(this.bvbuSaveAll);
            this.bvcMain.Items.Add(this.backstageViewItemSeparator2);
            this.bvcMain.Items.Add(this.bvtSharing);
            this.bvcMain.Items.Add(this.backstageViewItemSeparator3);
            this.bvcMain.Items.Add(this.bvtImport);
            this.bvcMain.Items.Add(this.bvtExport);
            this.bvcMain.Items.Add(this.backstageViewItemSeparator4);
            this.bvcMain.Items.Add(this.bvbuClose);
            this.bvcMain.Items.Add(this.backstageViewItemSeparator5);
            this.bvcMain.Items.Add(this.bvbuSettings);
            this.bvcMain.Items.Add(this.bvbuRegistration);
            this.bvcMain.Items.Add(this.bvbuFeedback);
            this.bvcMain.Location = new System.Drawing.Point(12, 156);
            this.bvcMain.Name = "bvcMain";
            this.bvcMain.OwnerControl = this.ribMain;
            this.bvcMain.SelectedTab = this.bvtProperties;
            this.bvcMain.SelectedTabIndex = 0;
            this.bvcMain.Size = new System.Drawing.Size(543, 540);
            this.bvcMain.TabIndex = 4;

            // bvccProperties
            this.bvccProperties.Location = new System.Drawing.Point(140, 63);
            this.bvccProperties.Name = "bvccProperties";
            this.bvccProperties.Size = new System.Drawing.Size(402, 476);
            this.bvccProperties.TabIndex = 1;

            // bvccNew
            this.bvccNew.Location = new System.Drawing.Point(140, 63);
            this.bvccNew.Name = "bvccNew";
            this.bvccNew.Size = new System.Drawing.Size(402, 476);
            this.bvccNew.TabIndex = 2;

            // bvccOpen
            this.bvccOpen.Location = new System.Drawing.Point(140, 63);
            this.bvccOpen.Name = "bvccOpen";
            this.bvccOpen.Size = new System.Drawing.Size(402, 476);
            this.bvccOpen.TabIndex = 3;

            // bvccSharing
            this.bvccSharing.Location = new System.Drawing.Point(140, 63);
            this.bvccSharing.Name = "bvccSharing";
            this.bvccSharing.Size = new System.Drawing.Size(402, 476);
            this.bvccSharing.TabIndex = 4;

            // bvccImport
            this.bvccImport.Location = new System.Drawing.Point(140, 63);
            this.bvccImport.Name = "bvccImport";
            this.bvccImport.Size = new System.Drawing.Size(402, 476);
            this.bvccImport.TabIndex = 5;

            // bvccExport
            this.bvccExport.Location = new System.Drawing.Point(140, 63);
            this.bvccExport.Name = "bvccExport";
            this.bvccExport.Size = new System.Drawing.Size(402, 476);
            this.bvccExport.TabIndex = 6;

            // bvtProperties
            this.bvtProperties.Caption = "Properties";
            this.bvtProperties.ContentControl = this.bvccProperties;
            this.bvtProperties.Name = "bvtProperties";
            this.bvtProperties.Selected = true;
            this.bvtProperties.Tag = "Properties";

            // backstageViewItemSeparator1
            this.backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";

            // bvtNew
            this.bvtNew.Caption = "New";
            this.bvtNew.ContentControl = this.bvccNew;
            this.bvtNew.Name = "bvtNew";
            this.bvtNew.Tag = "New";

            // bvtOpen
            this.bvtOpen.Caption = "Open";
            this.bvtOpen.ContentControl = this.bvccOpen;
            this.bvtOpen.Name = "bvtOpen";
            this.bvtOpen.Tag = "Open";

            // bvbuSave
            this.bvbuSave.Caption = "Save";
            this.bvbuSave.Name = "bvbuSave";
            this.bvbuSave.Tag = "Save";

            // bvbuSaveAll
            this.bvbuSaveAll.Caption = "Save All";
            this.bvbuSaveAll.Name = "bvbuSaveAll";
            this.bvbuSaveAll.Tag = "SaveAll";

            // backstageViewItemSeparator2
            this.backstageViewItemSeparator2.Name = "backstageViewItemSeparator2";

            // bvtSharing
            this.bvtSharing.Caption = "Sharing";
            this.bvtSharing.ContentControl = this.bvccSharing;
            this.bvtSharing.Name = "bvtSharing";
            this.bvtSharing.Tag = "Sharing";

            // backstageViewItemSeparator3
            this.backstageViewItemSeparator3.Name = "backstageViewItemSeparator3";

            // bvtImport
            this.bvtImport.Caption = "Import";
            this.bvtImport.ContentControl = this.bvccImport;
            this.bvtImport.Name = "bvtImport";
            this.bvtImport.Tag = "Import";

            // bvtExport
            this.bvtExport.Caption = "Export";
            this.bvtExport.ContentControl = this.bvccExport;
            this.bvtExport.Name = "bvtExport";
            this.bvtExport.Tag = "Export";

            // backstageViewItemSeparator4
            this.backstageViewItemSeparator4.Name = "backstageViewItemSeparator4";

            // bvbuClose
            this.bvbuClose.Caption = "Close";
            this.bvbuClose.Name = "bvbuClose";
            this.bvbuClose.Tag = "Close";

            // backstageViewItemSeparator5
            this.backstageViewItemSeparator5.Name = "backstageViewItemSeparator5";

            // bvbuSettings
            this.bvbuSettings.Caption = "Settings";
            this.bvbuSettings.Name = "bvbuSettings";
            this.bvbuSettings.Tag = "Settings";

            // bvbuRegistration
            this.bvbuRegistration.Caption = "Registration";
            this.bvbuRegistration.Name = "bvbuRegistration";
            this.bvbuRegistration.Tag = "Registration";

            // bvbuFeedback
            this.bvbuFeedback.Caption = "Feedback";
            this.bvbuFeedback.Name = "bvbuFeedback";
            this.bvbuFeedback.Tag = "Feedback";

            // bsiMessage
            this.bsiMessage.Caption = "(bsiMessage)";
            this.bsiMessage.Id = 435;
            this.bsiMessage.Name = "bsiMessage";

            // beiProgress
            this.beiProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.beiProgress.Edit = this.repibeiProgress;
            this.beiProgress.EditWidth = 120;
            this.beiProgress.Id = 436;
            this.beiProgress.Name = "beiProgress";

            // repibeiProgress
            this.repibeiProgress.Name = "repibeiProgress";

            // bsiDocumentCount
            this.bsiDocumentCount.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiDocumentCount.Caption = "(bsiDocumentCount)";
            this.bsiDocumentCount.Id = 437;
            this.bsiDocumentCount.Name = "bsiDocumentCount";

            // bsiAccessMode
            this.bsiAccessMode.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiAccessMode.Caption = "(bsiAccessMode)";
            this.bsiAccessMode.Id = 439;
            this.bsiAccessMode.Name = "bsiAccessMode";
            this.bsiAccessMode.ItemDoubleClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bsiAccessMode_ItemDoubleClick);

            // bsiUserName
            this.bsiUserName.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiUserName.Caption = "(bsiUserName)";
            this.bsiUserName.Id = 438;
            this.bsiUserName.Name = "bsiUserName";

            // bsiIsDirty
            this.bsiIsDirty.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiIsDirty.Caption = "(bsiIsDirty)";
            this.bsiIsDirty.Id = 440;
            this.bsiIsDirty.Name = "bsiIsDirty";

            // bbuHelpHelpUsersManual
            this.bbuHelpHelpUsersManual.Caption = "LogosLink User's Manual";
            this.bbuHelpHelpUsersManual.Id = 1;
            this.bbuHelpHelpUsersManual.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.Image")));
            this.bbuHelpHelpUsersManual.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.LargeImage")));
            this.bbuHelpHelpUsersManual.Name = "bbuHelpHelpUsersManual";
            this.bbuHelpHelpUsersManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpUsersManual_ItemClick);

            // bbuHelpHelpIatMlResources
            this.bbuHelpHelpIatMlResources.Caption = "IAT/ML Resources";
            this.bbuHelpHelpIatMlResources.Id = 2;
            this.bbuHelpHelpIatMlResources.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.Image")));
            this.bbuHelpHelpIatMlResources.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.LargeImage")));
            this.bbuHelpHelpIatMlResources.Name = "bbuHelpHelpIatMlResources";
            this.bbuHelpHelpIatMlResources.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpIatMlResources_ItemClick);

            // bbuHelpHelpReleaseHistory
            this.bbuHelpHelpReleaseHistory.Caption = "What's New";
            this.bbuHelpHelpReleaseHistory.Id = 3;
            this.bbuHelpHelpReleaseHistory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.Image")));
            this.bbuHelpHelpReleaseHistory.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.LargeImage")));
            this.bbuHelpHelpReleaseHistory.Name = "bbuHelpHelpReleaseHistory";
            this.bbuHelpHelpReleaseHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpReleaseHistory_ItemClick);

            // bbuHelpHelpAbout
            this.bbuHelpHelpAbout.Caption = "About";
            this.bbuHelpHelpAbout.Id = 4;
            this.bbuHelpHelpAbout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpAbout.ImageOptions.Image")));
            this.bbuHelpHelpAbout.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpAbout.ImageOptions.LargeImage")));
            this.bbuHelpHelpAbout.Name = "bbuHelpHelpAbout";
            this.bbuHelpHelpAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpAbout_ItemClick);

            // bbuAnalyticsVolumeSize
            this.bbuAnalyticsVolumeSize.Caption = "Size";
            this.bbuAnalyticsVolumeSize.Id = 5;
            this.bbuAnalyticsVolumeSize.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCorpusSize;
            this.bbuAnalyticsVolumeSize.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCorpusSize32;
            this.bbuAnalyticsVolumeSize.Name = "bbuAnalyticsVolumeSize";
            this.bbuAnalyticsVolumeSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsVolumeSize_ItemClick);

            // bbuAnalyticsVolumeEvolution
            this.bbuAnalyticsVolumeEvolution.Caption = "Evolution";
            this.bbuAnalyticsVolumeEvolution.Id = 6;
            this.bbuAnalyticsVolumeEvolution.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCorpusEvolution;
            this.bbuAnalyticsVolumeEvolution.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCorpusEvolution32;
            this.bbuAnalyticsVolumeEvolution.Name = "bbuAnalyticsVolumeEvolution";
            this.bbuAnalyticsVolumeEvolution.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsVolumeEvolution_ItemClick);

            // bbuAnalyticsVolumeAnalysisProgress
            this.bbuAnalyticsVolumeAnalysisProgress.Caption = "Analysis Progress";
            this.bbuAnalyticsVolumeAnalysisProgress.Id = 7;
            this.bbuAnalyticsVolumeAnalysisProgress.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsAnalysisProgress;
            this.bbuAnalyticsVolumeAnalysisProgress.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsAnalysisProgress32;
            this.bbuAnalyticsVolumeAnalysisProgress.Name = "bbuAnalyticsVolumeAnalysisProgress";
            this.bbuAnalyticsVolumeAnalysisProgress.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsVolumeAnalysisProgress_ItemClick);

            // bbuAnalyticsPatternsCoOccurrence
            this.bbuAnalyticsPatternsCoOccurrence.ActAsDropDown = true;
            this.bbuAnalyticsPatternsCoOccurrence.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbuAnalyticsPatternsCoOccurrence.Caption = "Co-Occurrence";
            this.bbuAnalyticsPatternsCoOccurrence.DropDownControl = this.pmuAnalyticsPatternsCoOccurrence;
            this.bbuAnalyticsPatternsCoOccurrence.Id = 9;
            this.bbuAnalyticsPatternsCoOccurrence.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCoOccurrence;
            this.bbuAnalyticsPatternsCoOccurrence.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsCoOccurrence32;
            this.bbuAnalyticsPatternsCoOccurrence.Name = "bbuAnalyticsPatternsCoOccurrence";

            // pmuAnalyticsPatternsCoOccurrence
            this.pmuAnalyticsPatternsCoOccurrence.ItemLinks.Add(this.bbuAnalyticsPatternsCoOccurrenceFolders);
            this.pmuAnalyticsPatternsCoOccurrence.ItemLinks.Add(this.bbuAnalyticsPatternsCoOccurrenceLabels);
            this.pmuAnalyticsPatternsCoOccurrence.ItemLinks.Add(this.bbuAnalyticsPatternsCoOccurrenceTopìcs);
            this.pmuAnalyticsPatternsCoOccurrence.ItemLinks.Add(this.bbuAnalyticsPatternsCoOccurrenceAuthors);
            this.pmuAnalyticsPatternsCoOccurrence.ItemLinks.Add(this.bbuAnalyticsPatternsCoOccurrenceLinkedThemes, true);
            this.pmuAnalyticsPatternsCoOccurrence.ItemLinks.Add(this.bbuAnalyticsPatternsCoOccurrenceLinkedAgents);
            this.pmuAnalyticsPatternsCoOccurrence.Name = "pmuAnalyticsPatternsCoOccurrence";
            this.pmuAnalyticsPatternsCoOccurrence.Ribbon = this.ribMain;

            // bbuAnalyticsPatternsCoOccurrenceFolders
            this.bbuAnalyticsPatternsCoOccurrenceFolders.Caption = "Folders";
            this.bbuAnalyticsPatternsCoOccurrenceFolders.Id = 165;
            this.bbuAnalyticsPatternsCoOccurrenceFolders.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Folder;
            this.bbuAnalyticsPatternsCoOccurrenceFolders.Name = "bbuAnalyticsPatternsCoOccurrenceFolders";
            this.bbuAnalyticsPatternsCoOccurrenceFolders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCoOccurrenceFolders_ItemClick);

            // bbuAnalyticsPatternsCoOccurrenceLabels
            this.bbuAnalyticsPatternsCoOccurrenceLabels.Caption = "Labels";
            this.bbuAnalyticsPatternsCoOccurrenceLabels.Id = 166;
            this.bbuAnalyticsPatternsCoOccurrenceLabels.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Label;
            this.bbuAnalyticsPatternsCoOccurrenceLabels.Name = "bbuAnalyticsPatternsCoOccurrenceLabels";
            this.bbuAnalyticsPatternsCoOccurrenceLabels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCoOccurrenceLabels_ItemClick);

            // bbuAnalyticsPatternsCoOccurrenceTopìcs
            this.bbuAnalyticsPatternsCoOccurrenceTopìcs.Caption = "Topics";
            this.bbuAnalyticsPatternsCoOccurrenceTopìcs.Id = 167;
            this.bbuAnalyticsPatternsCoOccurrenceTopìcs.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Topic;
            this.bbuAnalyticsPatternsCoOccurrenceTopìcs.Name = "bbuAnalyticsPatternsCoOccurrenceTopìcs";
            this.bbuAnalyticsPatternsCoOccurrenceTopìcs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCoOccurrenceTopìcs_ItemClick);

            // bbuAnalyticsPatternsCoOccurrenceAuthors
            this.bbuAnalyticsPatternsCoOccurrenceAuthors.Caption = "Authors";
            this.bbuAnalyticsPatternsCoOccurrenceAuthors.Id = 168;
            this.bbuAnalyticsPatternsCoOccurrenceAuthors.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Author;
            this.bbuAnalyticsPatternsCoOccurrenceAuthors.Name = "bbuAnalyticsPatternsCoOccurrenceAuthors";
            this.bbuAnalyticsPatternsCoOccurrenceAuthors.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCoOccurrenceAuthors_ItemClick);

            // bbuAnalyticsPatternsCoOccurrenceLinkedThemes
            this.bbuAnalyticsPatternsCoOccurrenceLinkedThemes.Caption = "Linked Themes";
            this.bbuAnalyticsPatternsCoOccurrenceLinkedThemes.Id = 210;
            this.bbuAnalyticsPatternsCoOccurrenceLinkedThemes.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Theme;
            this.bbuAnalyticsPatternsCoOccurrenceLinkedThemes.Name = "bbuAnalyticsPatternsCoOccurrenceLinkedThemes";
            this.bbuAnalyticsPatternsCoOccurrenceLinkedThemes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCoOccurrenceLinkedThemes_ItemClick);

            // bbuAnalyticsPatternsCoOccurrenceLinkedAgents
            this.bbuAnalyticsPatternsCoOccurrenceLinkedAgents.Caption = "Linked Agents";
            this.bbuAnalyticsPatternsCoOccurrenceLinkedAgents.Id = 211;
            this.bbuAnalyticsPatternsCoOccurrenceLinkedAgents.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agent;
            this.bbuAnalyticsPatternsCoOccurrenceLinkedAgents.Name = "bbuAnalyticsPatternsCoOccurrenceLinkedAgents";
            this.bbuAnalyticsPatternsCoOccurrenceLinkedAgents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsCoOccurrenceLinkedAgents_ItemClick);

            // bbuAnalyticsPatternsSignificance
            this.bbuAnalyticsPatternsSignificance.ActAsDropDown = true;
            this.bbuAnalyticsPatternsSignificance.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbuAnalyticsPatternsSignificance.Caption = "Significance";
            this.bbuAnalyticsPatternsSignificance.DropDownControl = this.pmuAnalyticsPatternsSignificance;
            this.bbuAnalyticsPatternsSignificance.Id = 10;
            this.bbuAnalyticsPatternsSignificance.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsSignificance;
            this.bbuAnalyticsPatternsSignificance.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsSignificance32;
            this.bbuAnalyticsPatternsSignificance.Name = "bbuAnalyticsPatternsSignificance";

            // pmuAnalyticsPatternsSignificance
            this.pmuAnalyticsPatternsSignificance.ItemLinks.Add(this.bbuAnalyticsPatternsSignificanceFolders);
            this.pmuAnalyticsPatternsSignificance.ItemLinks.Add(this.bbuAnalyticsPatternsSignificanceLabels);
            this.pmuAnalyticsPatternsSignificance.ItemLinks.Add(this.bbuAnalyticsPatternsSignificanceTopics);
            this.pmuAnalyticsPatternsSignificance.ItemLinks.Add(this.bbuAnalyticsPatternsSignificanceAuthors);
            this.pmuAnalyticsPatternsSignificance.ItemLinks.Add(this.bbuAnalyticsPatternsSignificanceLinkedThemes, true);
            this.pmuAnalyticsPatternsSignificance.ItemLinks.Add(this.bbuAnalyticsPatternsSignificanceLinkedAgents);
            this.pmuAnalyticsPatternsSignificance.ItemLinks.Add(this.bbuAnalyticsPatternsSignificanceWords, true);
            this.pmuAnalyticsPatternsSignificance.Name = "pmuAnalyticsPatternsSignificance";
            this.pmuAnalyticsPatternsSignificance.Ribbon = this.ribMain;

            // bbuAnalyticsPatternsSignificanceFolders
            this.bbuAnalyticsPatternsSignificanceFolders.Caption = "Folders";
            this.bbuAnalyticsPatternsSignificanceFolders.Id = 212;
            this.bbuAnalyticsPatternsSignificanceFolders.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Folder;
            this.bbuAnalyticsPatternsSignificanceFolders.Name = "bbuAnalyticsPatternsSignificanceFolders";
            this.bbuAnalyticsPatternsSignificanceFolders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsSignificanceFolders_ItemClick);

            // bbuAnalyticsPatternsSignificanceLabels
            this.bbuAnalyticsPatternsSignificanceLabels.Caption = "Labels";
            this.bbuAnalyticsPatternsSignificanceLabels.Id = 169;
            this.bbuAnalyticsPatternsSignificanceLabels.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Label;
            this.bbuAnalyticsPatternsSignificanceLabels.Name = "bbuAnalyticsPatternsSignificanceLabels";
            this.bbuAnalyticsPatternsSignificanceLabels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsSignificanceLabels_ItemClick);

            // bbuAnalyticsPatternsSignificanceTopics
            this.bbuAnalyticsPatternsSignificanceTopics.Caption = "Topìcs";
            this.bbuAnalyticsPatternsSignificanceTopics.Id = 170;
            this.bbuAnalyticsPatternsSignificanceTopics.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Topic;
            this.bbuAnalyticsPatternsSignificanceTopics.Name = "bbuAnalyticsPatternsSignificanceTopics";
            this.bbuAnalyticsPatternsSignificanceTopics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsSignificanceTopics_ItemClick);

            // bbuAnalyticsPatternsSignificanceAuthors
            this.bbuAnalyticsPatternsSignificanceAuthors.Caption = "Authors";
            this.bbuAnalyticsPatternsSignificanceAuthors.Id = 171;
            this.bbuAnalyticsPatternsSignificanceAuthors.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Author;
            this.bbuAnalyticsPatternsSignificanceAuthors.Name = "bbuAnalyticsPatternsSignificanceAuthors";
            this.bbuAnalyticsPatternsSignificanceAuthors.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsSignificanceAuthors_ItemClick);

            // bbuAnalyticsPatternsSignificanceLinkedThemes
            this.bbuAnalyticsPatternsSignificanceLinkedThemes.Caption = "Linked Themes";
            this.bbuAnalyticsPatternsSignificanceLinkedThemes.Id = 213;
            this.bbuAnalyticsPatternsSignificanceLinkedThemes.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Theme;
            this.bbuAnalyticsPatternsSignificanceLinkedThemes.Name = "bbuAnalyticsPatternsSignificanceLinkedThemes";
            this.bbuAnalyticsPatternsSignificanceLinkedThemes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsSignificanceLinkedThemes_ItemClick);

            // bbuAnalyticsPatternsSignificanceLinkedAgents
            this.bbuAnalyticsPatternsSignificanceLinkedAgents.Caption = "Linked Agents";
            this.bbuAnalyticsPatternsSignificanceLinkedAgents.Id = 214;
            this.bbuAnalyticsPatternsSignificanceLinkedAgents.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Agent;
            this.bbuAnalyticsPatternsSignificanceLinkedAgents.Name = "bbuAnalyticsPatternsSignificanceLinkedAgents";
            this.bbuAnalyticsPatternsSignificanceLinkedAgents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsSignificanceLinkedAgents_ItemClick);

            // bbuAnalyticsPatternsSignificanceWords
            this.bbuAnalyticsPatternsSignificanceWords.Caption = "Words";
            this.bbuAnalyticsPatternsSignificanceWords.Id = 172;
            this.bbuAnalyticsPatternsSignificanceWords.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Word;
            this.bbuAnalyticsPatternsSignificanceWords.Name = "bbuAnalyticsPatternsSignificanceWords";
            this.bbuAnalyticsPatternsSignificanceWords.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsSignificanceWords_ItemClick);

            // bbuAnalyticsPatternsIntertextuality
            this.bbuAnalyticsPatternsIntertextuality.Caption = "Intertextuality";
            this.bbuAnalyticsPatternsIntertextuality.Id = 14;
            this.bbuAnalyticsPatternsIntertextuality.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsIntertextuality;
            this.bbuAnalyticsPatternsIntertextuality.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsIntertextuality32;
            this.bbuAnalyticsPatternsIntertextuality.Name = "bbuAnalyticsPatternsIntertextuality";
            this.bbuAnalyticsPatternsIntertextuality.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsPatternsIntertextuality_ItemClick);

            // bbuDocumentTextExtract
            this.bbuDocumentTextExtract.Caption = "Extract Text";
            this.bbuDocumentTextExtract.Id = 15;
            this.bbuDocumentTextExtract.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ExtractText;
            this.bbuDocumentTextExtract.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.ExtractText32;
            this.bbuDocumentTextExtract.Name = "bbuDocumentTextExtract";
            this.bbuDocumentTextExtract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentTextExtract_ItemClick);

            // bbuDocumentTextCreateTextFile
            this.bbuDocumentTextCreateTextFile.Caption = "Create Text File";
            this.bbuDocumentTextCreateTextFile.Id = 16;
            this.bbuDocumentTextCreateTextFile.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.CreateText;
            this.bbuDocumentTextCreateTextFile.Name = "bbuDocumentTextCreateTextFile";
            this.bbuDocumentTextCreateTextFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentTextCreateTextFile_ItemClick);

            // bbuDocumentTextNormalise
            this.bbuDocumentTextNormalise.Caption = "Normalise Text";
            this.bbuDocumentTextNormalise.Id = 17;
            this.bbuDocumentTextNormalise.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.NormalizeText;
            this.bbuDocumentTextNormalise.Name = "bbuDocumentTextNormalise";
            this.bbuDocumentTextNormalise.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentTextNormalise_ItemClick);

            // bbuDocumentTextCleanUp
            this.bbuDocumentTextCleanUp.Caption = "Clean Up Text";
            this.bbuDocumentTextCleanUp.Id = 18;
            this.bbuDocumentTextCleanUp.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.CleanUpText;
            this.bbuDocumentTextCleanUp.Name = "bbuDocumentTextCleanUp";
            this.bbuDocumentTextCleanUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentTextCleanUp_ItemClick);

            // bbuDocumentDependentContext
            this.bbuDocumentDependentContext.ActAsDropDown = true;
            this.bbuDocumentDependentContext.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbuDocumentDependentContext.Caption = "Context";
            this.bbuDocumentDependentContext.DropDownControl = this.pmuDocumentDependentContext;
            this.bbuDocumentDependentContext.Id = 19;
            this.bbuDocumentDependentContext.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context;
            this.bbuDocumentDependentContext.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context32;
            this.bbuDocumentDependentContext.Name = "bbuDocumentDependentContext";

            // pmuDocumentDependentContext
            this.pmuDocumentDependentContext.ItemLinks.Add(this.bbuDocumentDependentContextCreate);
            this.pmuDocumentDependentContext.ItemLinks.Add(this.bbuDocumentDependentContextEdit);
            this.pmuDocumentDependentContext.ItemLinks.Add(this.bbuDocumentDependentContextDelete);
            this.pmuDocumentDependentContext.Name = "pmuDocumentDependentContext";
            this.pmuDocumentDependentContext.Ribbon = this.ribMain;
            this.pmuDocumentDependentContext.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmuDocumentDependentContext_BeforePopup);

            // bbuDocumentDependentContextCreate
            this.bbuDocumentDependentContextCreate.Caption = "Create";
            this.bbuDocumentDependentContextCreate.Id = 152;
            this.bbuDocumentDependentContextCreate.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context_New;
            this.bbuDocumentDependentContextCreate.Name = "bbuDocumentDependentContextCreate";
            this.bbuDocumentDependentContextCreate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentDependentContextCreate_ItemClick);

            // bbuDocumentDependentContextEdit
            this.bbuDocumentDependentContextEdit.Caption = "Edit";
            this.bbuDocumentDependentContextEdit.Id = 153;
            this.bbuDocumentDependentContextEdit.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context_Edit;
            this.bbuDocumentDependentContextEdit.Name = "bbuDocumentDependentContextEdit";
            this.bbuDocumentDependentContextEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentDependentContextEdit_ItemClick);

            // bbuDocumentDependentContextDelete
            this.bbuDocumentDependentContextDelete.Caption = "Delete";
            this.bbuDocumentDependentContextDelete.Id = 154;
            this.bbuDocumentDependentContextDelete.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context_Delete;
            this.bbuDocumentDependentContextDelete.Name = "bbuDocumentDependentContextDelete";
            this.bbuDocumentDependentContextDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentDependentContextDelete_ItemClick);

            // bbuDocumentDependentOntology
            this.bbuDocumentDependentOntology.ActAsDropDown = true;
            this.bbuDocumentDependentOntology.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbuDocumentDependentOntology.Caption = "Ontology";
            this.bbuDocumentDependentOntology.DropDownControl = this.pmuDocumentDependentOntology;
            this.bbuDocumentDependentOntology.Id = 20;
            this.bbuDocumentDependentOntology.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology;
            this.bbuDocumentDependentOntology.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology32;
            this.bbuDocumentDependentOntology.Name = "bbuDocumentDependentOntology";

            // pmuDocumentDependentOntology
            this.pmuDocumentDependentOntology.ItemLinks.Add(this.bbuDocumentDependentOntologyCreate);
            this.pmuDocumentDependentOntology.ItemLinks.Add(this.bbuDocumentDependentOntologyEdit);
            this.pmuDocumentDependentOntology.ItemLinks.Add(this.bbuDocumentDependentOntologyDelete);
            this.pmuDocumentDependentOntology.Name = "pmuDocumentDependentOntology";
            this.pmuDocumentDependentOntology.Ribbon = this.ribMain;
            this.pmuDocumentDependentOntology.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmuDocumentDependentOntology_BeforePopup);

            // bbuDocumentDependentOntologyCreate
            this.bbuDocumentDependentOntologyCreate.Caption = "Create";
            this.bbuDocumentDependentOntologyCreate.Id = 155;
            this.bbuDocumentDependentOntologyCreate.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology_New;
            this.bbuDocumentDependentOntologyCreate.Name = "bbuDocumentDependentOntologyCreate";
            this.bbuDocumentDependentOntologyCreate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentDependentOntologyCreate_ItemClick);

            // bbuDocumentDependentOntologyEdit
            this.bbuDocumentDependentOntologyEdit.Caption = "Edit";
            this.bbuDocumentDependentOntologyEdit.Id = 156;
            this.bbuDocumentDependentOntologyEdit.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology_Edit;
            this.bbuDocumentDependentOntologyEdit.Name = "bbuDocumentDependentOntologyEdit";
            this.bbuDocumentDependentOntologyEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentDependentOntologyEdit_ItemClick);

            // bbuDocumentDependentOntologyDelete
            this.bbuDocumentDependentOntologyDelete.Caption = "Delete";
            this.bbuDocumentDependentOntologyDelete.Id = 157;
            this.bbuDocumentDependentOntologyDelete.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology_Delete;
            this.bbuDocumentDependentOntologyDelete.Name = "bbuDocumentDependentOntologyDelete";
            this.bbuDocumentDependentOntologyDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentDependentOntologyDelete_ItemClick);

            // bbuDocumentDependentArgumentationModel
            this.bbuDocumentDependentArgumentationModel.ActAsDropDown = true;
            this.bbuDocumentDependentArgumentationModel.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbuDocumentDependentArgumentationModel.Caption = "Argumentation Model";
            this.bbuDocumentDependentArgumentationModel.DropDownControl = this.pmuDocumentDependentArgumentationModel;
            this.bbuDocumentDependentArgumentationModel.Id = 21;
            this.bbuDocumentDependentArgumentationModel.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel;
            this.bbuDocumentDependentArgumentationModel.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel32;
            this.bbuDocumentDependentArgumentationModel.Name = "bbuDocumentDependentArgumentationModel";

            // pmuDocumentDependentArgumentationModel
            this.pmuDocumentDependentArgumentationModel.ItemLinks.Add(this.bbuDocumentDependentArgumentationModelCreate);
            this.pmuDocumentDependentArgumentationModel.ItemLinks.Add(this.bbuDocumentDependentArgumentationModelEdit);
            this.pmuDocumentDependentArgumentationModel.ItemLinks.Add(this.bbuDocumentDependentArgumentationModelDelete);
            this.pmuDocumentDependentArgumentationModel.Name = "pmuDocumentDependentArgumentationModel";
            this.pmuDocumentDependentArgumentationModel.Ribbon = this.ribMain;
            this.pmuDocumentDependentArgumentationModel.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmuDocumentDependentArgumentationModel_BeforePopup);

            // bbuDocumentDependentArgumentationModelCreate
            this.bbuDocumentDependentArgumentationModelCreate.Caption = "Create";
            this.bbuDocumentDependentArgumentationModelCreate.Id = 158;
            this.bbuDocumentDependentArgumentationModelCreate.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel_New;
            this.bbuDocumentDependentArgumentationModelCreate.Name = "bbuDocumentDependentArgumentationModelCreate";
            this.bbuDocumentDependentArgumentationModelCreate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentDependentArgumentationModelCreate_ItemClick);

            // bbuDocumentDependentArgumentationModelEdit
            this.bbuDocumentDependentArgumentationModelEdit.Caption = "Edit";
            this.bbuDocumentDependentArgumentationModelEdit.Id = 159;
            this.bbuDocumentDependentArgumentationModelEdit.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel_Edit;
            this.bbuDocumentDependentArgumentationModelEdit.Name = "bbuDocumentDependentArgumentationModelEdit";
            this.bbuDocumentDependentArgumentationModelEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuDocumentDependentArgumentationModelEdit_ItemClick);

            // bbuDocumentDependentArgumentationModelDelete
            this.bbuDocumentDependentArgumentationModelDelete.Caption = "Delete";
            this.bbuDocumentDependentArgumentationModelDelete.Id = 160;
            this.bbuDocumentDependentArgumentationModelDelete.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel_Delete;
        }
    }
}
