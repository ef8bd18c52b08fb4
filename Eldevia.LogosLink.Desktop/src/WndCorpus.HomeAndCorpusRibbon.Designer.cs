using Eldevia.LogosLink.Desktop.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop
{
    partial class WndCorpus : WndDataset
    {
        #region InitializeComponentPart4

        /// <summary>
        /// Sets up ribbon buttons and drop-down menus; keep each item Id unique.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ComponentResourceManager resources = new(typeof(WndCorpus));
            bbuCorpusFilterEdit.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuCorpusFilterEdit.ImageOptions.LargeImage");
            bbuCorpusFilterEdit.ItemShortcut = new BarShortcut((Keys.Control | Keys.F));
            bbuCorpusFilterEdit.Name = "bbuCorpusFilterEdit";
            bbuCorpusFilterEdit.ItemClick += bbuCorpusFilterEdit_ItemClick;
            //
            // bbuCorpusFilterRemove
            //
            bbuCorpusFilterRemove.Caption = "Remove Filter";
            bbuCorpusFilterRemove.Id = 55;
            bbuCorpusFilterRemove.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuCorpusFilterRemove.ImageOptions.Image");
            bbuCorpusFilterRemove.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuCorpusFilterRemove.ImageOptions.LargeImage");
            bbuCorpusFilterRemove.ItemShortcut = new BarShortcut((Keys.Control | Keys.R));
            bbuCorpusFilterRemove.Name = "bbuCorpusFilterRemove";
            bbuCorpusFilterRemove.ItemClick += bbuCorpusFilterRemove_ItemClick;
            //
            // bbuCorpusCollectionsCreate
            //
            bbuCorpusCollectionsCreate.ActAsDropDown = true;
            bbuCorpusCollectionsCreate.ButtonStyle = BarButtonStyle.DropDown;
            bbuCorpusCollectionsCreate.Caption = "Create Collection";
            bbuCorpusCollectionsCreate.DropDownControl = pmuCorpusCollectionsCreate;
            bbuCorpusCollectionsCreate.Id = 58;
            bbuCorpusCollectionsCreate.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Collection_New32;
            bbuCorpusCollectionsCreate.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.Collection_New32;
            bbuCorpusCollectionsCreate.Name = "bbuCorpusCollectionsCreate";
            //
            // pmuCorpusCollectionsCreate
            //
            pmuCorpusCollectionsCreate.ItemLinks.Add(bbuCorpusCollectionsCreateManual);
            pmuCorpusCollectionsCreate.ItemLinks.Add(bbuCorpusCollectionsCreateSmart);
            pmuCorpusCollectionsCreate.ItemLinks.Add(bbuCorpusCollectionsCreateRandom);
            pmuCorpusCollectionsCreate.Name = "pmuCorpusCollectionsCreate";
            pmuCorpusCollectionsCreate.Ribbon = ribMain;
            //
            // bbuCorpusCollectionsCreateManual
            //
            bbuCorpusCollectionsCreateManual.Caption = "Manual";
            bbuCorpusCollectionsCreateManual.Id = 124;
            bbuCorpusCollectionsCreateManual.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.ManualCollection_New;
            bbuCorpusCollectionsCreateManual.Name = "bbuCorpusCollectionsCreateManual";
            bbuCorpusCollectionsCreateManual.ItemClick += bbuCorpusCollectionsCreateManual_ItemClick;
            //
            // bbuCorpusCollectionsCreateSmart
            //
            bbuCorpusCollectionsCreateSmart.Caption = "Smart";
            bbuCorpusCollectionsCreateSmart.Id = 125;
            bbuCorpusCollectionsCreateSmart.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.SmartCollection_New;
            bbuCorpusCollectionsCreateSmart.Name = "bbuCorpusCollectionsCreateSmart";
            bbuCorpusCollectionsCreateSmart.ItemClick += bbuCorpusCollectionsCreateSmart_ItemClick;
            //
            // bbuCorpusCollectionsCreateRandom
            //
            bbuCorpusCollectionsCreateRandom.Caption = "Random";
            bbuCorpusCollectionsCreateRandom.Id = 126;
            bbuCorpusCollectionsCreateRandom.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.RandomCollection_New;
            bbuCorpusCollectionsCreateRandom.Name = "bbuCorpusCollectionsCreateRandom";
            bbuCorpusCollectionsCreateRandom.ItemClick += bbuCorpusCollectionsCreateRandom_ItemClick;
            //
            // bbuCorpusCollectionsManage
            //
            bbuCorpusCollectionsManage.Caption = "Manage Collections";
            bbuCorpusCollectionsManage.Id = 60;
            bbuCorpusCollectionsManage.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Collection_Manage;
            bbuCorpusCollectionsManage.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.Collection_Manage32;
            bbuCorpusCollectionsManage.Name = "bbuCorpusCollectionsManage";
            bbuCorpusCollectionsManage.ItemClick += bbuCorpusCollectionsManage_ItemClick;
            //
            // bbuCorpusFilesPersistStructure
            //
            bbuCorpusFilesPersistStructure.Caption = "Persist Structure";
            bbuCorpusFilesPersistStructure.Id = 61;
            bbuCorpusFilesPersistStructure.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Folder_Persist32;
            bbuCorpusFilesPersistStructure.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.Folder_Persist32;
            bbuCorpusFilesPersistStructure.Name = "bbuCorpusFilesPersistStructure";
            bbuCorpusFilesPersistStructure.ItemClick += bbuCorpusFilesPersistStructure_ItemClick;
            //
            // bbuCorpusFilesUpdateVersions
            //
            bbuCorpusFilesUpdateVersions.Caption = "Update Versions";
            bbuCorpusFilesUpdateVersions.Id = 62;
            bbuCorpusFilesUpdateVersions.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuCorpusFilesUpdateVersions.ImageOptions.Image");
            bbuCorpusFilesUpdateVersions.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuCorpusFilesUpdateVersions.ImageOptions.LargeImage");
            bbuCorpusFilesUpdateVersions.Name = "bbuCorpusFilesUpdateVersions";
            bbuCorpusFilesUpdateVersions.ItemClick += bbuCorpusFilesUpdateVersions_ItemClick;
            //
            // bbuCorpusFilesManage
            //
            bbuCorpusFilesManage.Caption = "Manage Files";
            bbuCorpusFilesManage.Id = 63;
            bbuCorpusFilesManage.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuCorpusFilesManage.ImageOptions.Image");
            bbuCorpusFilesManage.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuCorpusFilesManage.ImageOptions.LargeImage");
            bbuCorpusFilesManage.Name = "bbuCorpusFilesManage";
            bbuCorpusFilesManage.ItemClick += bbuCorpusFilesManage_ItemClick;
            //
            // bbuCorpusCustomiseOptionLists
            //
            bbuCorpusCustomiseOptionLists.Caption = "Option Lists";
            bbuCorpusCustomiseOptionLists.Id = 64;
            bbuCorpusCustomiseOptionLists.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuCorpusCustomiseOptionLists.ImageOptions.Image");
            bbuCorpusCustomiseOptionLists.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuCorpusCustomiseOptionLists.ImageOptions.LargeImage");
            bbuCorpusCustomiseOptionLists.Name = "bbuCorpusCustomiseOptionLists";
            bbuCorpusCustomiseOptionLists.ItemClick += bbuCorpusCustomiseOptionLists_ItemClick;
            //
            // bbuCorpusCustomiseCustomProperties
            //
            bbuCorpusCustomiseCustomProperties.ActAsDropDown = true;
            bbuCorpusCustomiseCustomProperties.ButtonStyle = BarButtonStyle.DropDown;
            bbuCorpusCustomiseCustomProperties.Caption = "Custom Properties";
            bbuCorpusCustomiseCustomProperties.DropDownControl = pmuCorpusCustomiseCustomProperties;
            bbuCorpusCustomiseCustomProperties.Id = 65;
            bbuCorpusCustomiseCustomProperties.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuCorpusCustomiseCustomProperties.ImageOptions.Image");
            bbuCorpusCustomiseCustomProperties.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuCorpusCustomiseCustomProperties.ImageOptions.LargeImage");
            bbuCorpusCustomiseCustomProperties.Name = "bbuCorpusCustomiseCustomProperties";
            //
            // pmuCorpusCustomiseCustomProperties
            //
            pmuCorpusCustomiseCustomProperties.ItemLinks.Add(bbuCorpusCustomiseCustomPropertiesTopics);
            pmuCorpusCustomiseCustomProperties.ItemLinks.Add(bbuCorpusCustomiseCustomPropertiesAuthors);
            pmuCorpusCustomiseCustomProperties.ItemLinks.Add(bbuCorpusCustomiseCustomPropertiesDocuments);
            pmuCorpusCustomiseCustomProperties.Name = "pmuCorpusCustomiseCustomProperties";
            pmuCorpusCustomiseCustomProperties.Ribbon = ribMain;
            pmuCorpusCustomiseCustomProperties.BeforePopup += pmuCorpusCustomiseCustomProperties_BeforePopup;
            //
            // bbuCorpusCustomiseCustomPropertiesTopics
            //
            bbuCorpusCustomiseCustomPropertiesTopics.Caption = "Topics";
            bbuCorpusCustomiseCustomPropertiesTopics.Id = 186;
            bbuCorpusCustomiseCustomPropertiesTopics.ImageOptions.Image = (System.Drawing.Image)Eldevia.LogosLink.Desktop.Properties.Resources.Topic;
            bbuCorpusCustomiseCustomPropertiesTopics.Name = "bbuCorpusCustomiseCustomPropertiesTopics";
            bbuCorpusCustomiseCustomPropertiesTopics.ItemClick += bbuCorpusCustomiseCustomPropertiesTopics_ItemClick;
            //
            // bbuCorpusCustomiseCustomPropertiesAuthors
            //
            bbuCorpusCustomiseCustomPropertiesAuthors.Caption = "Authors";
            bbuCorpusCustomiseCustomPropertiesAuthors.Id = 187;
            bbuCorpusCustomiseCustomPropertiesAuthors.ImageOptions.Image = (System.Drawing.Image)Eldevia.LogosLink.Desktop.Properties.Resources.Author;
            bbuCorpusCustomiseCustomPropertiesAuthors.Name = "bbuCorpusCustomiseCustomPropertiesAuthors";
            bbuCorpusCustomiseCustomPropertiesAuthors.ItemClick += bbuCorpusCustomiseCustomPropertiesAuthors_ItemClick;
            //
            // bbuCorpusCustomiseCustomPropertiesDocuments
            //
            bbuCorpusCustomiseCustomPropertiesDocuments.Caption = "Documents";
            bbuCorpusCustomiseCustomPropertiesDocuments.Id = 188;
            bbuCorpusCustomiseCustomPropertiesDocuments.ImageOptions.Image = (System.Drawing.Image)Eldevia.LogosLink.Desktop.Properties.Resources.Document;
            bbuCorpusCustomiseCustomPropertiesDocuments.Name = "bbuCorpusCustomiseCustomPropertiesDocuments";
            bbuCorpusCustomiseCustomPropertiesDocuments.ItemClick += bbuCorpusCustomiseCustomPropertiesDocuments_ItemClick;
            //
            // bbuViewShowReload
            //
            bbuViewShowReload.Caption = "Reload";
            bbuViewShowReload.Id = 66;
            bbuViewShowReload.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuViewShowReload.ImageOptions.Image");
            bbuViewShowReload.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuViewShowReload.ImageOptions.LargeImage");
            bbuViewShowReload.ItemShortcut = new BarShortcut(Keys.F5);
            bbuViewShowReload.Name = "bbuViewShowReload";
            bbuViewShowReload.ItemClick += bbuViewShowReload_ItemClick;
            //
            // bbuViewShowCollapseAll
            //
            bbuViewShowCollapseAll.Caption = "Collapse All";
            bbuViewShowCollapseAll.Id = 67;
            bbuViewShowCollapseAll.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuViewShowCollapseAll.ImageOptions.Image");
            bbuViewShowCollapseAll.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuViewShowCollapseAll.ImageOptions.LargeImage");
            bbuViewShowCollapseAll.Name = "bbuViewShowCollapseAll";
            bbuViewShowCollapseAll.RibbonStyle = RibbonItemStyles.SmallWithText;
            bbuViewShowCollapseAll.ItemClick += bbuViewShowCollapseAll_ItemClick;
            //
            // bbuViewShowExpandAll
            //
            bbuViewShowExpandAll.Caption = "Expand All";
            bbuViewShowExpandAll.Id = 68;
            bbuViewShowExpandAll.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuViewShowExpandAll.ImageOptions.Image");
            bbuViewShowExpandAll.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuViewShowExpandAll.ImageOptions.LargeImage");
            bbuViewShowExpandAll.Name = "bbuViewShowExpandAll";
            bbuViewShowExpandAll.RibbonStyle = RibbonItemStyles.SmallWithText;
            bbuViewShowExpandAll.ItemClick += bbuViewShowExpandAll_ItemClick;
            //
            // bbuViewShowOrganise
            //
            bbuViewShowOrganise.ActAsDropDown = true;
            bbuViewShowOrganise.ButtonStyle = BarButtonStyle.DropDown;
            bbuViewShowOrganise.Caption = "Organise";
            bbuViewShowOrganise.DropDownControl = pmuViewShowOrganise;
            bbuViewShowOrganise.Id = 69;
            bbuViewShowOrganise.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuViewShowOrganise.ImageOptions.Image");
            bbuViewShowOrganise.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuViewShowOrganise.ImageOptions.LargeImage");
            bbuViewShowOrganise.Name = "bbuViewShowOrganise";
            // 
            // pmuViewShowOrganise
            // 
            pmuViewShowOrganise.Name = "pmuViewShowOrganise";
            pmuViewShowOrganise.Ribbon = ribMain;
            //
            // bbuViewShowViewBy
            //
            bbuViewShowViewBy.ActAsDropDown = true;
            bbuViewShowViewBy.ButtonStyle = BarButtonStyle.DropDown;
            bbuViewShowViewBy.Caption = "View By";
            bbuViewShowViewBy.DropDownControl = pmuViewShowViewBy;
            bbuViewShowViewBy.Id = 70;
            bbuViewShowViewBy.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuViewShowViewBy.ImageOptions.Image");
            bbuViewShowViewBy.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuViewShowViewBy.ImageOptions.LargeImage");
            bbuViewShowViewBy.Name = "bbuViewShowViewBy";
            // 
            // pmuViewShowViewBy
            // 
            pmuViewShowViewBy.Name = "pmuViewShowViewBy";
            pmuViewShowViewBy.Ribbon = ribMain;
            //
            // bchkViewShowHighlightGroups
            //
            bchkViewShowHighlightGroups.Caption = "Highlight Groups";
            bchkViewShowHighlightGroups.Id = 71;
            bchkViewShowHighlightGroups.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.HighlightGroups;
            bchkViewShowHighlightGroups.Name = "bchkViewShowHighlightGroups";
            //
            // bchkViewShowEmptyGroups
            //
            bchkViewShowEmptyGroups.Caption = "Empty Groups";
            bchkViewShowEmptyGroups.Id = 72;
            bchkViewShowEmptyGroups.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.ShowEmpty;
            bchkViewShowEmptyGroups.Name = "bchkViewShowEmptyGroups";
            //
            // bchkViewHighlightsToggle
            //
            bchkViewHighlightsToggle.Caption = "Toggle";
            bchkViewHighlightsToggle.Id = 73;
            bchkViewHighlightsToggle.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bchkViewHighlightsToggle.ImageOptions.Image");
            bchkViewHighlightsToggle.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bchkViewHighlightsToggle.ImageOptions.LargeImage");
            bchkViewHighlightsToggle.Name = "bchkViewHighlightsToggle";
            bchkViewHighlightsToggle.CheckedChanged += bchkViewHighlightsToggle_CheckedChanged;
            //
            // bbuViewHighlightsManage
            //
            bbuViewHighlightsManage.Caption = "Manage";
            bbuViewHighlightsManage.Id = 74;
            bbuViewHighlightsManage.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuViewHighlightsManage.ImageOptions.Image");
            bbuViewHighlightsManage.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuViewHighlightsManage.ImageOptions.LargeImage");
            bbuViewHighlightsManage.Name = "bbuViewHighlightsManage";
            bbuViewHighlightsManage.ItemClick += bbuViewHighlightsManage_ItemClick;
            //
            // bchkViewPanelsBookmarks
            //
            bchkViewPanelsBookmarks.Caption = "Bookmarks";
            bchkViewPanelsBookmarks.Id = 77;
            bchkViewPanelsBookmarks.ImageOptions.Image = Resources.ShowBookmarks;
            bchkViewPanelsBookmarks.ItemShortcut = new BarShortcut((Keys.Control | Keys.Alt | Keys.B));
            bchkViewPanelsBookmarks.Name = "bchkViewPanelsBookmarks";
            //
            // bchkViewPanelsComments
            //
            bchkViewPanelsComments.Caption = "Comments";
            bchkViewPanelsComments.Id = 78;
            bchkViewPanelsComments.ImageOptions.Image = Resources.ShowComments;
            bchkViewPanelsComments.ItemShortcut = new BarShortcut((Keys.Control | Keys.Alt | Keys.C));
            bchkViewPanelsComments.Name = "bchkViewPanelsComments";
            //
            // bbuViewWindowsCloseAllPages
            //
            bbuViewWindowsCloseAllPages.Caption = "Close All Pages";
            bbuViewWindowsCloseAllPages.Id = 79;
            bbuViewWindowsCloseAllPages.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.CloseAllPages32;
            bbuViewWindowsCloseAllPages.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.CloseAllPages32;
            bbuViewWindowsCloseAllPages.ItemShortcut = new BarShortcut((Keys.Control | Keys.Shift | Keys.W));
            bbuViewWindowsCloseAllPages.Name = "bbuViewWindowsCloseAllPages";
            //
            // bchkViewWindowsSplitNone
            //
            bchkViewWindowsSplitNone.Caption = "No Split";
            bchkViewWindowsSplitNone.Id = 80;
            bchkViewWindowsSplitNone.ImageOptions.Image = Resources.SplitNone;
            bchkViewWindowsSplitNone.Name = "bchkViewWindowsSplitNone";
            //
            // bchkViewWindowsSplitHorizontal
            //
            bchkViewWindowsSplitHorizontal.Caption = "Split Horizontally";
            bchkViewWindowsSplitHorizontal.Id = 81;
            bchkViewWindowsSplitHorizontal.ImageOptions.Image = Resources.SplitHorizontal;
            bchkViewWindowsSplitHorizontal.Name = "bchkViewWindowsSplitHorizontal";
            //
            // bchkViewWindowsSplitVertical
            //
            bchkViewWindowsSplitVertical.Caption = "Split Vertically";
            bchkViewWindowsSplitVertical.Id = 82;
            bchkViewWindowsSplitVertical.ImageOptions.Image = Resources.SplitVertical;
            bchkViewWindowsSplitVertical.Name = "bchkViewWindowsSplitVertical";
            //
            // bbuViewWindowsList
            //
            bbuViewWindowsList.ActAsDropDown = true;
            bbuViewWindowsList.ButtonStyle = BarButtonStyle.DropDown;
            bbuViewWindowsList.Caption = "Window List";
            bbuViewWindowsList.DropDownControl = pmuViewWindowsList;
            bbuViewWindowsList.Id = 83;
            bbuViewWindowsList.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.WindowList32;
            bbuViewWindowsList.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.WindowList32;
            bbuViewWindowsList.Name = "bbuViewWindowsList";
            // 
            // pmuViewWindowsList
            // 
            pmuViewWindowsList.Name = "pmuViewWindowsList";
            pmuViewWindowsList.Ribbon = ribMain;
            pmuViewWindowsList.BeforePopup += pmuViewWindowsList_BeforePopup;
            //
            // bbuHomeCorpusSave
            //
            bbuHomeCorpusSave.Caption = "Save";
            bbuHomeCorpusSave.Id = 84;
            bbuHomeCorpusSave.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuHomeCorpusSave.ImageOptions.Image");
            bbuHomeCorpusSave.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuHomeCorpusSave.ImageOptions.LargeImage");
            bbuHomeCorpusSave.ItemShortcut = new BarShortcut((Keys.Control | Keys.S));
            bbuHomeCorpusSave.Name = "bbuHomeCorpusSave";
            bbuHomeCorpusSave.ItemClick += bbuHomeCorpusSave_ItemClick;
            //
            // bbuHomeCorpusAccessMode
            //
            bbuHomeCorpusAccessMode.ActAsDropDown = true;
            bbuHomeCorpusAccessMode.ButtonStyle = BarButtonStyle.DropDown;
            bbuHomeCorpusAccessMode.Caption = "Access Mode";
            bbuHomeCorpusAccessMode.DropDownControl = pmuHomeCorpusAccessMode;
            bbuHomeCorpusAccessMode.Id = 86;
            bbuHomeCorpusAccessMode.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.ReadWrite;
            bbuHomeCorpusAccessMode.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.ReadWrite32;
            bbuHomeCorpusAccessMode.Name = "bbuHomeCorpusAccessMode";
            //
            // pmuHomeCorpusAccessMode
            //
            pmuHomeCorpusAccessMode.ItemLinks.Add(bchkHomeCorpusAccessModeReadOnly);
            pmuHomeCorpusAccessMode.ItemLinks.Add(bchkHomeCorpusAccessModeReadWrite);
            pmuHomeCorpusAccessMode.ItemLinks.Add(bbuHomeCorpusAccessModeDetails, true);
            pmuHomeCorpusAccessMode.Name = "pmuHomeCorpusAccessMode";
            pmuHomeCorpusAccessMode.Ribbon = ribMain;
            //
            // bchkHomeCorpusAccessModeReadOnly
            //
            bchkHomeCorpusAccessModeReadOnly.Caption = "Read-Only";
            bchkHomeCorpusAccessModeReadOnly.Id = 102;
            bchkHomeCorpusAccessModeReadOnly.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.ReadOnly;
            bchkHomeCorpusAccessModeReadOnly.Name = "bchkHomeCorpusAccessModeReadOnly";
            //
            // bchkHomeCorpusAccessModeReadWrite
            //
            bchkHomeCorpusAccessModeReadWrite.Caption = "Read/Write";
            bchkHomeCorpusAccessModeReadWrite.Id = 103;
            bchkHomeCorpusAccessModeReadWrite.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.ReadWrite;
            bchkHomeCorpusAccessModeReadWrite.Name = "bchkHomeCorpusAccessModeReadWrite";
            //
            // bbuHomeCorpusAccessModeDetails
            //
            bbuHomeCorpusAccessModeDetails.Caption = "Details";
            bbuHomeCorpusAccessModeDetails.Id = 101;
            bbuHomeCorpusAccessModeDetails.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.AccessModeInfo;
            bbuHomeCorpusAccessModeDetails.Name = "bbuHomeCorpusAccessModeDetails";
            bbuHomeCorpusAccessModeDetails.ItemClick += bbuHomeCorpusAccessModeDetails_ItemClick;
            //
            // bbuHomeElementProperties
            //
            bbuHomeElementProperties.Caption = "Properties";
            bbuHomeElementProperties.Id = 87;
            bbuHomeElementProperties.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuHomeElementProperties.ImageOptions.Image");
            bbuHomeElementProperties.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuHomeElementProperties.ImageOptions.LargeImage");
            bbuHomeElementProperties.Name = "bbuHomeElementProperties";
            bbuHomeElementProperties.ItemClick += bbuHomeElementProperties_ItemClick;
            //
            // bbuHomeElementDelete
            //
            bbuHomeElementDelete.Caption = "Delete";
            bbuHomeElementDelete.Id = 88;
            bbuHomeElementDelete.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuHomeElementDelete.ImageOptions.Image");
            bbuHomeElementDelete.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuHomeElementDelete.ImageOptions.LargeImage");
            bbuHomeElementDelete.ItemShortcut = new BarShortcut((Keys.Control | Keys.Delete));
            bbuHomeElementDelete.Name = "bbuHomeElementDelete";
            bbuHomeElementDelete.ItemClick += bbuHomeElementDelete_ItemClick;
            //
            // bbuHomeElementMove
            //
            bbuHomeElementMove.Caption = "Move";
            bbuHomeElementMove.Id = 89;
            bbuHomeElementMove.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Move;
            bbuHomeElementMove.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.Move32;
            bbuHomeElementMove.Name = "bbuHomeElementMove";
            bbuHomeElementMove.ItemClick += bbuHomeElementMove_ItemClick;
            //
            // bbuHomeElementFindDuplicates
            //
            bbuHomeElementFindDuplicates.Caption = "Find Duplicates";
            bbuHomeElementFindDuplicates.Id = 90;
            bbuHomeElementFindDuplicates.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.FindDuplicates;
            bbuHomeElementFindDuplicates.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.FindDuplicates32;
            bbuHomeElementFindDuplicates.Name = "bbuHomeElementFindDuplicates";
            bbuHomeElementFindDuplicates.ItemClick += bbuHomeElementFindDuplicates_ItemClick;
            //
            // bbuHomeElementExplore
            //
            bbuHomeElementExplore.Caption = "Explore";
            bbuHomeElementExplore.Id = 91;
            bbuHomeElementExplore.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Explorer;
            bbuHomeElementExplore.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.Explorer32;
            bbuHomeElementExplore.ItemShortcut = new BarShortcut((Keys.Control | Keys.E));
            bbuHomeElementExplore.Name = "bbuHomeElementExplore";
            bbuHomeElementExplore.ItemClick += bbuHomeElementExplore_ItemClick;
            //
            // bbuHomeInfoCorpusStats
            //
            bbuHomeInfoCorpusStats.Caption = "Corpus Statistics";
            bbuHomeInfoCorpusStats.Id = 92;
            bbuHomeInfoCorpusStats.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuHomeInfoCorpusStats.ImageOptions.Image");
            bbuHomeInfoCorpusStats.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuHomeInfoCorpusStats.ImageOptions.LargeImage");
            bbuHomeInfoCorpusStats.Name = "bbuHomeInfoCorpusStats";
            bbuHomeInfoCorpusStats.ItemClick += bbuHomeInfoCorpusStats_ItemClick;
            //
            // bbuHomeInfoAggregateStats
            //
            bbuHomeInfoAggregateStats.ActAsDropDown = true;
            bbuHomeInfoAggregateStats.ButtonStyle = BarButtonStyle.DropDown;
            bbuHomeInfoAggregateStats.Caption = "Aggregate Statistics";
            bbuHomeInfoAggregateStats.DropDownControl = pmuHomeInfoAggregateStats;
            bbuHomeInfoAggregateStats.Id = 93;
            bbuHomeInfoAggregateStats.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuHomeInfoAggregateStats.ImageOptions.Image");
            bbuHomeInfoAggregateStats.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuHomeInfoAggregateStats.ImageOptions.LargeImage");
            bbuHomeInfoAggregateStats.Name = "bbuHomeInfoAggregateStats";
            // 
            // pmuHomeInfoAggregateStats
            // 
            pmuHomeInfoAggregateStats.ItemLinks.Add(bbuHomeInfoAggregateStatsContext);
            pmuHomeInfoAggregateStats.ItemLinks.Add(bbuHomeInfoAggregateStatsOntology);
            pmuHomeInfoAggregateStats.ItemLinks.Add(bbuHomeInfoAggregateStatsArgumentationModel);
            pmuHomeInfoAggregateStats.ItemLinks.Add(bbuHomeInfoAggregateStatsQuestionSet);
            pmuHomeInfoAggregateStats.ItemLinks.Add(bbuHomeInfoAggregateStatsAgencyModel);
            pmuHomeInfoAggregateStats.Name = "pmuHomeInfoAggregateStats";
            pmuHomeInfoAggregateStats.Ribbon = ribMain;
            //
            // bbuHomeInfoAggregateStatsContext
            //
            bbuHomeInfoAggregateStatsContext.Caption = "Context";
            bbuHomeInfoAggregateStatsContext.Id = 175;
            bbuHomeInfoAggregateStatsContext.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Context;
            bbuHomeInfoAggregateStatsContext.Name = "bbuHomeInfoAggregateStatsContext";
            bbuHomeInfoAggregateStatsContext.ItemClick += bbuHomeInfoAggregateStatsContext_ItemClick;
            //
            // bbuHomeInfoAggregateStatsOntology
            //
            bbuHomeInfoAggregateStatsOntology.Caption = "Ontology";
            bbuHomeInfoAggregateStatsOntology.Id = 176;
            bbuHomeInfoAggregateStatsOntology.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Ontology;
            bbuHomeInfoAggregateStatsOntology.Name = "bbuHomeInfoAggregateStatsOntology";
            bbuHomeInfoAggregateStatsOntology.ItemClick += bbuHomeInfoAggregateStatsOntology_ItemClick;
            //
            // bbuHomeInfoAggregateStatsArgumentationModel
            //
            bbuHomeInfoAggregateStatsArgumentationModel.Caption = "Argumentation Model";
            bbuHomeInfoAggregateStatsArgumentationModel.Id = 177;
            bbuHomeInfoAggregateStatsArgumentationModel.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel;
            bbuHomeInfoAggregateStatsArgumentationModel.Name = "bbuHomeInfoAggregateStatsArgumentationModel";
            bbuHomeInfoAggregateStatsArgumentationModel.ItemClick += bbuHomeInfoAggregateStatsArgumentationModel_ItemClick;
            //
            // bbuHomeInfoAggregateStatsQuestionSet
            //
            bbuHomeInfoAggregateStatsQuestionSet.Caption = "Question Set";
            bbuHomeInfoAggregateStatsQuestionSet.Id = 200;
            bbuHomeInfoAggregateStatsQuestionSet.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.QuestionSet;
            bbuHomeInfoAggregateStatsQuestionSet.Name = "bbuHomeInfoAggregateStatsQuestionSet";
            bbuHomeInfoAggregateStatsQuestionSet.ItemClick += bbuHomeInfoAggregateStatsQuestionSet_ItemClick;
            //
            // bbuHomeInfoAggregateStatsAgencyModel
            //
            bbuHomeInfoAggregateStatsAgencyModel.Caption = "Agency Model";
            bbuHomeInfoAggregateStatsAgencyModel.Id = 179;
            bbuHomeInfoAggregateStatsAgencyModel.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.AgencyModel;
            bbuHomeInfoAggregateStatsAgencyModel.Name = "bbuHomeInfoAggregateStatsAgencyModel";
            bbuHomeInfoAggregateStatsAgencyModel.ItemClick += bbuHomeInfoAggregateStatsAgencyModel_ItemClick;
            //
            // bbuHomeEmbeddedContext
            //
            bbuHomeEmbeddedContext.Caption = "(context)";
            bbuHomeEmbeddedContext.Id = 94;
            bbuHomeEmbeddedContext.Name = "bbuHomeEmbeddedContext";
            //
            // bbuHomeEmbeddedOntology
            //
            bbuHomeEmbeddedOntology.Caption = "(ontology)";
            bbuHomeEmbeddedOntology.Id = 95;
            bbuHomeEmbeddedOntology.Name = "bbuHomeEmbeddedOntology";
            //
            // bbuHomeEmbeddedQuestionSet
            //
            bbuHomeEmbeddedQuestionSet.Caption = "(question set)";
            bbuHomeEmbeddedQuestionSet.Id = 96;
            bbuHomeEmbeddedQuestionSet.Name = "bbuHomeEmbeddedQuestionSet";
            //
            // bbuHomeTeamAnalysts
            //
            bbuHomeTeamAnalysts.Caption = "Analysts";
            bbuHomeTeamAnalysts.Id = 98;
            bbuHomeTeamAnalysts.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuHomeTeamAnalysts.ImageOptions.Image");
            bbuHomeTeamAnalysts.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuHomeTeamAnalysts.ImageOptions.LargeImage");
            bbuHomeTeamAnalysts.Name = "bbuHomeTeamAnalysts";
            bbuHomeTeamAnalysts.ItemClick += bbuHomeTeamAnalysts_ItemClick;
            //
            // bbuSharedSyncSync
            //
            bbuSharedSyncSync.Caption = "Sync Corpus";
            bbuSharedSyncSync.Id = 104;
            bbuSharedSyncSync.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.SharedCorpusSync32;
            bbuSharedSyncSync.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.SharedCorpusSync32;
            bbuSharedSyncSync.Name = "bbuSharedSyncSync";
            bbuSharedSyncSync.ItemClick += bbuSharedSyncSync_ItemClick;
            //
            // bbuSharedCheckOut
            //
            bbuSharedCheckOut.Caption = "Check Out";
            bbuSharedCheckOut.Id = 105;
            bbuSharedCheckOut.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.SharingCheckOut32;
            bbuSharedCheckOut.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.SharingCheckOut32;
            bbuSharedCheckOut.Name = "bbuSharedCheckOut";
            bbuSharedCheckOut.ItemClick += bbuSharedCheckOut_ItemClick;
            //
            // bbuSharedCheckIn
            //
            bbuSharedCheckIn.Caption = "Check In";
            bbuSharedCheckIn.Id = 106;
            bbuSharedCheckIn.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.SharingCheckIn32;
            bbuSharedCheckIn.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.SharingCheckIn32;
            bbuSharedCheckIn.Name = "bbuSharedCheckIn";
            bbuSharedCheckIn.ItemClick += bbuSharedCheckIn_ItemClick;
            //
            // bbuSharedCheckOutUndo
            //
            bbuSharedCheckOutUndo.Caption = "Undo Check Out";
            bbuSharedCheckOutUndo.Id = 107;
            bbuSharedCheckOutUndo.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.SharingUndoCheckOut32;
            bbuSharedCheckOutUndo.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.SharingUndoCheckOut32;
            bbuSharedCheckOutUndo.Name = "bbuSharedCheckOutUndo";
            bbuSharedCheckOutUndo.ItemClick += bbuSharedCheckOutUndo_ItemClick;
            //
            // bbuSharedManagePermission
            //
            bbuSharedManagePermission.Caption = "Permissions";
            bbuSharedManagePermission.Id = 108;
            bbuSharedManagePermission.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.SharingPermissions32;
            bbuSharedManagePermission.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.SharingPermissions32;
            bbuSharedManagePermission.Name = "bbuSharedManagePermission";
            bbuSharedManagePermission.ItemClick += bbuSharedManagePermission_ItemClick;
            //
            // bsiShared
            //
            bsiShared.Alignment = BarItemLinkAlignment.Right;
            bsiShared.Caption = "(bsiShared)";
            bsiShared.Id = 180;
            bsiShared.Name = "bsiShared";
            //
            // bchkViewShowSourceIds
            //
            bchkViewShowSourceIds.Caption = "Source Ids";
            bchkViewShowSourceIds.Id = 181;
            bchkViewShowSourceIds.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.ShowSourceIds;
            bchkViewShowSourceIds.Name = "bchkViewShowSourceIds";
            //
            // bbuInsertDocumentsNewDocumentReference
            //
            bbuInsertDocumentsNewDocumentReference.Caption = "Document Reference";
            bbuInsertDocumentsNewDocumentReference.Id = 182;
            bbuInsertDocumentsNewDocumentReference.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.DocumentReference_New32;
            bbuInsertDocumentsNewDocumentReference.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.DocumentReference_New32;
            bbuInsertDocumentsNewDocumentReference.Name = "bbuInsertDocumentsNewDocumentReference";
            bbuInsertDocumentsNewDocumentReference.ItemClick += bbuInsertDocumentsNewDocumentReference_ItemClick;
            //
            // bbuActiveDocumentsOrganiseDiscard
            //
            bbuActiveDocumentsOrganiseDiscard.Caption = "Discard";
            bbuActiveDocumentsOrganiseDiscard.Id = 184;
            bbuActiveDocumentsOrganiseDiscard.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Discard;
            bbuActiveDocumentsOrganiseDiscard.Name = "bbuActiveDocumentsOrganiseDiscard";
            bbuActiveDocumentsOrganiseDiscard.ItemClick += bbuActiveDocumentsOrganiseDiscard_ItemClick;
            //
            // bbuActiveDocumentsOrganiseDoNotDiscard
            //
            bbuActiveDocumentsOrganiseDoNotDiscard.Caption = "Do Not Discard";
            bbuActiveDocumentsOrganiseDoNotDiscard.Id = 185;
            bbuActiveDocumentsOrganiseDoNotDiscard.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.DoNotDiscard;
            bbuActiveDocumentsOrganiseDoNotDiscard.Name = "bbuActiveDocumentsOrganiseDoNotDiscard";
            bbuActiveDocumentsOrganiseDoNotDiscard.ItemClick += bbuActiveDocumentsOrganiseDoNotDiscard_ItemClick;
            //
            // bbuActiveDocumentsDocumentsExplore
            //
            bbuActiveDocumentsDocumentsExplore.Caption = "Explore";
            bbuActiveDocumentsDocumentsExplore.Id = 191;
            bbuActiveDocumentsDocumentsExplore.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Explorer;
            bbuActiveDocumentsDocumentsExplore.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.Explorer32;
            bbuActiveDocumentsDocumentsExplore.Name = "bbuActiveDocumentsDocumentsExplore";
            bbuActiveDocumentsDocumentsExplore.ItemClick += bbuActiveDocumentsDocumentsExplore_ItemClick;
            //
            // bbuActiveDocumentsDocumentsMove
            //
            bbuActiveDocumentsDocumentsMove.Caption = "Move";
            bbuActiveDocumentsDocumentsMove.Id = 192;
            bbuActiveDocumentsDocumentsMove.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Move;
            bbuActiveDocumentsDocumentsMove.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.Move32;
            bbuActiveDocumentsDocumentsMove.Name = "bbuActiveDocumentsDocumentsMove";
            bbuActiveDocumentsDocumentsMove.ItemClick += bbuActiveDocumentsDocumentsMove_ItemClick;
            //
            // bbuActiveDocumentsDocumentsDelete
            //
            bbuActiveDocumentsDocumentsDelete.Caption = "Delete";
            bbuActiveDocumentsDocumentsDelete.Id = 193;
            bbuActiveDocumentsDocumentsDelete.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuActiveDocumentsDocumentsDelete.ImageOptions.Image");
            bbuActiveDocumentsDocumentsDelete.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuActiveDocumentsDocumentsDelete.ImageOptions.LargeImage");
            bbuActiveDocumentsDocumentsDelete.Name = "bbuActiveDocumentsDocumentsDelete";
            bbuActiveDocumentsDocumentsDelete.ItemClick += bbuActiveDocumentsDocumentsDelete_ItemClick;
            //
            // bbuActiveDocumentsOrganiseAddToCollection
            //
            bbuActiveDocumentsOrganiseAddToCollection.ActAsDropDown = true;
            bbuActiveDocumentsOrganiseAddToCollection.ButtonStyle = BarButtonStyle.DropDown;
            bbuActiveDocumentsOrganiseAddToCollection.Caption = "Add to Collection";
            bbuActiveDocumentsOrganiseAddToCollection.DropDownControl = pmuActiveDocumentsOrganiseAddToCollection;
            bbuActiveDocumentsOrganiseAddToCollection.Id = 194;
            bbuActiveDocumentsOrganiseAddToCollection.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.AddToCollection32;
            bbuActiveDocumentsOrganiseAddToCollection.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.AddToCollection32;
            bbuActiveDocumentsOrganiseAddToCollection.Name = "bbuActiveDocumentsOrganiseAddToCollection";
            // 
            // pmuActiveDocumentsOrganiseAddToCollection
            // 
            pmuActiveDocumentsOrganiseAddToCollection.Name = "pmuActiveDocumentsOrganiseAddToCollection";
            pmuActiveDocumentsOrganiseAddToCollection.Ribbon = ribMain;
            pmuActiveDocumentsOrganiseAddToCollection.BeforePopup += pmuActiveDocumentsOrganiseAddToCollection_BeforePopup;
            //
            // bbuActiveDocumentsOrganiseRemoveFromCollection
            //
            bbuActiveDocumentsOrganiseRemoveFromCollection.ActAsDropDown = true;
            bbuActiveDocumentsOrganiseRemoveFromCollection.ButtonStyle = BarButtonStyle.DropDown;
            bbuActiveDocumentsOrganiseRemoveFromCollection.Caption = "Remove from Collection";
            bbuActiveDocumentsOrganiseRemoveFromCollection.DropDownControl = pmuActiveDocumentsOrganiseRemoveFromCollection;
            bbuActiveDocumentsOrganiseRemoveFromCollection.Id = 195;
            bbuActiveDocumentsOrganiseRemoveFromCollection.ImageOptions.Image = Eldevia.LogosLink.Desktop.Properties.Resources.RemoveFromCollection32;
            bbuActiveDocumentsOrganiseRemoveFromCollection.ImageOptions.LargeImage = Eldevia.LogosLink.Desktop.Properties.Resources.RemoveFromCollection32;
            bbuActiveDocumentsOrganiseRemoveFromCollection.Name = "bbuActiveDocumentsOrganiseRemoveFromCollection";
            // 
            // pmuActiveDocumentsOrganiseRemoveFromCollection
            // 
            pmuActiveDocumentsOrganiseRemoveFromCollection.Name = "pmuActiveDocumentsOrganiseRemoveFromCollection";
            pmuActiveDocumentsOrganiseRemoveFromCollection.Ribbon = ribMain;
            pmuActiveDocumentsOrganiseRemoveFromCollection.BeforePopup += pmuActiveDocumentsOrganiseRemoveFromCollection_BeforePopup;
        }

        #endregion
    }
}
