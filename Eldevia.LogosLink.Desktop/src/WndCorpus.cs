/*
 * Holds the state and controls of the Corpus window: view options, ribbon check-item managers,
 * filter and selection state, and the designer-created tree, list, dock panels, status bar,
 * backstage view, ribbon items and menus. The tree builders beside these fields read
 * txQuickFind.Text, Options and bchkViewHighlightsToggle.Checked once per rebuild and write nodes
 * into tvElements, so these fields are state shared by the view code and the ribbon. Ribbon
 * commands sit in pages, groups and PopupMenu fields, while right-click commands for each element
 * kind live in separate WinForms ContextMenuStrip objects.
 */
using Eldevia.Basics.WinForms.Controls;
using DevExpress.XtraBars.Ribbon;

using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Settings;

using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop {
    /// <summary>
    /// Lets the user view a complete corpus dataset or edit one or more documents from a corpus dataset.
    /// </summary>
    internal partial class WndCorpus: WndDataset {
        /// <summary>
        /// This is a field rather than a property. Any code in this assembly can replace the whole
        /// CorpusOptions reference, and nothing in this class is notified when that happens.
        /// </summary>
        internal CorpusOptions Options;
        /// <summary>
        /// One manager covers a whole set of check items typed on CorpusViewBy, whereas the three
        /// fields below each wrap a single check item with the plain CheckItemManager, so each of
        /// those keeps its own state apart from the others.
        /// </summary>
        private Managers.CheckItemSetManagerRibbon<CorpusViewBy> m_chkismanViewBy;
        private Managers.CheckItemManager m_chkimanShowBookmarks;
        private Managers.CheckItemManager m_chkimanShowComments;
        private Managers.CheckItemManager m_chkimanShowFilter;
        private BetterImageList m_bimglsMain;
        /// <summary>
        /// Protected, unlike the other managers, so types deriving from WndCorpus can work with the
        /// same filter view manager instance.
        /// </summary>
        protected Managers.CorpusFilterViewManager m_fvman;

        /// <summary>
        /// A single value, so only one of the trees or lists can be recorded as the selection
        /// source at a time. It reads Unknown until first assigned, because fields start at zero.
        /// </summary>
        private SelectionLocus m_sloc;
        /// <summary>
        /// Being a private const, 5 is fixed at build time and is the same for every window of this
        /// type. It cannot be changed per corpus, from settings or at run time.
        /// </summary>
        private const int km_iMaxOpenMultipleDataset= 5;
        /// <summary>
        /// Starts false like any bool field, so until code sets it no load of the collections
        /// drop-down is marked as running. It holds only that one flag, not the loaded items.
        /// </summary>
        private bool m_bIsCollectionsDropDownBeingLoaded;

        
        #region Designer generated code - ALWAYS VERIFY!
        /// <summary>
        /// The container the designer pattern uses for non-visual components. It is declared here
        /// without a value, so it stays null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The tree builders read its Text once at the start of each rebuild and pass that string
        /// down the whole recursion, so typing changes nothing in the tree until the next rebuild.
        /// An empty Text turns the quick-find filter off; any other text is handed to MatchesText
        /// with both flags false.
        /// </summary>
        private SearchBox txQuickFind;
        /// <summary>
        /// Each rebuild wraps its work in BeginUpdate and EndUpdate so the control is not redrawn
        /// per node, clears it with ClearNodes together with the node tracking, and then adds
        /// entity nodes through AddEntity and placeholder nodes straight into Nodes. Every group
        /// node is expanded as it is built, so a freshly rebuilt tree opens with its groups
        /// expanded.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterTreeView tvElements;
        private Eldevia.Basics.WinForms.Controls.BetterTabControl tabMain;
        /// <summary>
        /// This is the only DockManager declared on this form. A DockPanel's content goes into its
        /// ControlContainer, not directly into the panel, which is why most panels below come with
        /// a matching container field.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockManager dockmanMain;
        /// <summary>
        /// Like the other panels, dopaDocuments is registered with dockmanMain; its docked,
        /// floating or hidden state and its place beside other panels are held by the panel and the
        /// manager, not by the controls inside its container.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel dopaDocuments;
        private DevExpress.XtraBars.Docking.ControlContainer dopacDocuments;
        private DevExpress.XtraBars.Docking.DockPanel dopaPages;
        private DevExpress.XtraBars.Docking.ControlContainer dopacPages;
        /// <summary>
        /// Unlike the panels around it, dopaLeft has no ControlContainer field declared beside it.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel dopaLeft;
        private DevExpress.XtraBars.Docking.DockPanel dopaBookmarks;
        private DevExpress.XtraBars.Docking.ControlContainer dopacBookmarks;
        private DevExpress.XtraBars.Docking.DockPanel dopaComments;
        private DevExpress.XtraBars.Docking.ControlContainer dopacComments;
        /// <summary>
        /// A BetterListView from the project's controls library whose columns are the three
        /// ColumnHeader fields below. In a WinForms ListView each item's subitems fill the columns
        /// by position, so values have to be added in the same order as the columns for each to
        /// land under the right header.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterListView lvDocuments;
        private System.Windows.Forms.ColumnHeader chDocumentKey;
        private System.Windows.Forms.ColumnHeader chDocumentSourceId;
        private System.Windows.Forms.ColumnHeader chDocumentTitle;
        /// <summary>
        /// The ribbon status bar shows only bar items linked into it, as a ribbon page group does;
        /// the message, progress, count, user, access-mode, dirty and shared items declared around
        /// it need such links to be visible there.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar rsbMain;
        /// <summary>
        /// A BarStaticItem shows text and is not a command, so this and the other bsi fields are
        /// display slots whose text is changed by assigning to the item, not through an editor the
        /// user can type into.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem bsiMessage;
        /// <summary>
        /// A BarEditItem has no editor of its own. The progress bar's look, range and behaviour
        /// come from the RepositoryItemProgressBar it is given, so changing how progress is drawn
        /// means changing that repository item.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem beiProgress;
        /// <summary>
        /// Its Minimum and Maximum set the range that the value of beiProgress is drawn against:
        /// with a range of 0 to 100, a value of 50 shows the bar half full.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repibeiProgress;
        private DevExpress.XtraBars.BarStaticItem bsiDocumentCount;
        private DevExpress.XtraBars.BarStaticItem bsiUserName;
        private DevExpress.XtraBars.BarStaticItem bsiAccessMode;
        private DevExpress.XtraBars.BarStaticItem bsiIsDirty;
        /// <summary>
        /// In a backstage view, a tab item shows a BackstageViewClientControl as its page, while a
        /// button item runs a command and shows no page. The bvt and bvcc fields below therefore
        /// come in pairs, and the bvbu fields stand alone.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.BackstageViewControl bvcMain;
        /// <summary>
        /// bvccProperties is the page shown when bvtProperties is chosen; each client control sits
        /// inside bvcMain and is tied to its tab through the tab's ContentControl.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccProperties;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtProperties;
        /// <summary>
        /// A separator item only draws a dividing line between backstage items; the five separators
        /// are numbered one to five, and their place in the list comes from the Items order of
        /// bvcMain, not from these numbers.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccNew;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtNew;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccOpen;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtOpen;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSave;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSaveAll;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccSharing;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtSharing;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator3;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccImport;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtImport;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccExport;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtExport;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator4;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuClose;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator5;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSettings;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuRegistration;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuFeedback;
        /// <summary>
        /// A bar item appears on the ribbon only through a link in a page group. Declaring a button
        /// here, or creating it, does not by itself put it on any page.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribMain;
        /// <summary>
        /// Groups belong to a page through the page's Groups collection, so the five Home groups
        /// declared after this field are on the Home page only because they are added there, not
        /// because they follow it here.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ripHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeCorpus;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeElement;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeEmbedded;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeTeam;
        /// <summary>
        /// Each RibbonPage becomes one ribbon tab; tab order follows the order of pages in the
        /// ribbon's Pages collection, not the order of these field declarations, and ripShared is
        /// declared far from the other pages.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ripView;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewShow;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewHighlights;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewPanels;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewWindows;
        private DevExpress.XtraBars.Ribbon.RibbonPage ripCorpus;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgCorpusSearch;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgCorpusFilter;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgCorpusCollections;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgCorpusFiles;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgCorpusCustomise;
        private DevExpress.XtraBars.Ribbon.RibbonPage ripInsert;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgInsertElements;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgInsertDocuments;
        private DevExpress.XtraBars.Ribbon.RibbonPage ripTopic;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgTopicTopic;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgTopicEmbedded;
        private DevExpress.XtraBars.Ribbon.RibbonPage ripActiveDocuments;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgActiveDocumentsAuto;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgActiveDocumentsOrganise;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgActiveDocumentsText;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgActiveDocumentsDependent;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgActiveDocumentsDocuments;
        private DevExpress.XtraBars.Ribbon.RibbonPage ripDocument;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgDocumentText;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgDocumentDocument;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgDocumentDependent;
        private DevExpress.XtraBars.Ribbon.RibbonPage ripAnalytics;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsVolume;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsPatterns;
        private DevExpress.XtraBars.Ribbon.RibbonPage ripHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHelpHelp;
        /// <summary>
        /// A BarButtonItem raises ItemClick when pressed through any of its links, so an item
        /// placed in two groups or menus runs the same handler from both places, and disabling the
        /// item disables every link to it.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuHelpHelpUsersManual;
        private DevExpress.XtraBars.BarButtonItem bbuHelpHelpIatMlResources;
        private DevExpress.XtraBars.BarButtonItem bbuHelpHelpReleaseHistory;
        private DevExpress.XtraBars.BarButtonItem bbuHelpHelpAbout;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsVolumeSize;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsVolumeEvolution;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsVolumeAnalysisProgress;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCoOccurrence;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsSignificance;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsIntertextuality;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentTextExtract;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentTextCreateTextFile;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentTextNormalise;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentTextCleanUp;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentContext;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentOntology;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentArgumentationModel;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentAgencyModel;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsAutoTitle;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsAutoLanguage;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsAutoSourceId;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsOrganiseAddLabel;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsOrganiseAddTopic;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsOrganiseAddAuthor;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsTextExtract;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsTextCreateTextFiles;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsTextNormalise;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsTextAddTitle;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsTextCleanUp;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentContext;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentOntology;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentArgumentationModel;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentAgencyModel;
        /// <summary>
        /// Several buttons here share a name with a PopupMenu field, such as this one and
        /// pmuTopicEmbeddedContext. A BarButtonItem opens such a menu only when its ButtonStyle is
        /// DropDown and the menu is set as its DropDownControl.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedContext;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedOntology;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedQuestionSet;
        /// <summary>
        /// New and Manage buttons come in pairs for folders, labels, topics and authors, the New
        /// button named for the Insert page and the Manage button for the corpus elements group;
        /// where each one actually appears is decided by page group links.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuInsertFoldersNewFolders;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusElementsManageFolders;
        private DevExpress.XtraBars.BarButtonItem bbuInsertLabelsNewLabels;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusElementsManageLabels;
        private DevExpress.XtraBars.BarButtonItem bbuInsertTopicsNewTopics;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusElementsManageTopics;
        private DevExpress.XtraBars.BarButtonItem bbuInsertAuthorsNewAuthors;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusElementsManageAuthors;
        /// <summary>
        /// Pairs by name with pmuInsertDocumentsNewDocuments, declared near the end of the region
        /// with its two buttons for files and web; field order has no bearing on menu order.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuInsertDocumentsNewDocuments;
        private DevExpress.XtraBars.BarButtonItem bbuInsertDocumentsSync;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusSearchSearchAndReplace;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusFilterEdit;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusFilterRemove;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCollectionsCreate;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCollectionsManage;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusFilesPersistStructure;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusFilesUpdateVersions;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusFilesManage;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCustomiseOptionLists;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCustomiseCustomProperties;
        private DevExpress.XtraBars.BarButtonItem bbuViewShowReload;
        private DevExpress.XtraBars.BarButtonItem bbuViewShowCollapseAll;
        private DevExpress.XtraBars.BarButtonItem bbuViewShowExpandAll;
        private DevExpress.XtraBars.BarButtonItem bbuViewShowOrganise;
        private DevExpress.XtraBars.BarButtonItem bbuViewShowViewBy;
        /// <summary>
        /// The tree builders do not read this item; they read Options.HighlightGroups, which
        /// decides whether group nodes get a background colour, one colour field per kind of
        /// element: topics, authors, themes and agents.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem bchkViewShowHighlightGroups;
        /// <summary>
        /// The tree builders do not read this item either; they read Options.ShowEmptyGroups, which
        /// picks AllTopics over ActiveTopics and AllAuthors over ActiveAuthors. Themes and agents
        /// do not consult it.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem bchkViewShowEmptyGroups;
        /// <summary>
        /// Its Checked state is read during each rebuild, so toggling it changes highlight
        /// formatting only once the tree is rebuilt. Only topic and author nodes are passed to
        /// FormatTreeNodeForHighlights; theme, agent and placeholder nodes never are.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem bchkViewHighlightsToggle;
        private DevExpress.XtraBars.BarButtonItem bbuViewHighlightsManage;
        /// <summary>
        /// A BarCheckItem raises CheckedChanged whenever Checked changes, from a click or from
        /// code, so a handler that shows or hides a panel on this event also runs when code sets
        /// Checked.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem bchkViewPanelsBookmarks;
        private DevExpress.XtraBars.BarCheckItem bchkViewPanelsComments;
        private DevExpress.XtraBars.BarButtonItem bbuViewWindowsCloseAllPages;
        /// <summary>
        /// Three independent check items: a BarCheckItem unchecks others only when they share a
        /// nonzero GroupIndex, so keeping exactly one split mode checked depends on that setting or
        /// on the code that handles them.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitNone;
        private DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitHorizontal;
        private DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitVertical;
        private DevExpress.XtraBars.BarButtonItem bbuViewWindowsList;
        private DevExpress.XtraBars.BarButtonItem bbuHomeCorpusSave;
        private DevExpress.XtraBars.BarButtonItem bbuHomeCorpusAccessMode;
        private DevExpress.XtraBars.BarButtonItem bbuHomeElementProperties;
        private DevExpress.XtraBars.BarButtonItem bbuHomeElementDelete;
        private DevExpress.XtraBars.BarButtonItem bbuHomeElementMove;
        private DevExpress.XtraBars.BarButtonItem bbuHomeElementFindDuplicates;
        private DevExpress.XtraBars.BarButtonItem bbuHomeElementExplore;
        private DevExpress.XtraBars.BarButtonItem bbuHomeInfoCorpusStats;
        private DevExpress.XtraBars.BarButtonItem bbuHomeInfoAggregateStats;
        private DevExpress.XtraBars.BarButtonItem bbuHomeEmbeddedContext;
        private DevExpress.XtraBars.BarButtonItem bbuHomeEmbeddedOntology;
        private DevExpress.XtraBars.BarButtonItem bbuHomeEmbeddedQuestionSet;
        private DevExpress.XtraBars.BarButtonItem bbuHomeTeamAnalysts;
        /// <summary>
        /// Four RepositoryItemRibbonSearchEdit fields are declared, from the Ribbon.Internal
        /// namespace of DevExpress; a repository item holds editor settings that any number of edit
        /// items can share, so one of these can back more than one search box.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit1;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit2;
        /// <summary>
        /// A PopupMenu shows only the item links added to it. The buttons and check items it offers
        /// are declared as separate fields and must also exist in the ribbon's item collection.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu pmuHomeCorpusAccessMode;
        private DevExpress.XtraBars.PopupMenu pmuCorpusCollectionsCreate;
        private DevExpress.XtraBars.PopupMenu pmuViewShowOrganise;
        private DevExpress.XtraBars.PopupMenu pmuViewShowViewBy;
        private DevExpress.XtraBars.PopupMenu pmuViewWindowsList;
        private DevExpress.XtraBars.PopupMenu pmuTopicEmbeddedContext;
        private DevExpress.XtraBars.PopupMenu pmuTopicEmbeddedOntology;
        private DevExpress.XtraBars.PopupMenu pmuTopicEmbeddedQuestionSet;
        private DevExpress.XtraBars.PopupMenu pmuActiveDocumentsDependentContext;
        private DevExpress.XtraBars.PopupMenu pmuActiveDocumentsDependentOntology;
        private DevExpress.XtraBars.PopupMenu pmuActiveDocumentsDependentArgumentationModel;
        private DevExpress.XtraBars.PopupMenu pmuActiveDocumentsDependentAgencyModel;
        private DevExpress.XtraBars.PopupMenu pmuDocumentDependentContext;
        private DevExpress.XtraBars.PopupMenu pmuDocumentDependentOntology;
        private DevExpress.XtraBars.PopupMenu pmuDocumentDependentArgumentationModel;
        private DevExpress.XtraBars.PopupMenu pmuDocumentDependentAgencyModel;
        private DevExpress.XtraBars.PopupMenu pmuAnalyticsPatternsCoOccurrence;
        private DevExpress.XtraBars.PopupMenu pmuAnalyticsPatternsSignificance;
        /// <summary>
        /// Read-only and read-write are two check items rather than one, so nothing in their type
        /// keeps exactly one of them checked; that rests on a shared GroupIndex or on the code that
        /// sets Checked.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem bchkHomeCorpusAccessModeReadOnly;
        private DevExpress.XtraBars.BarCheckItem bchkHomeCorpusAccessModeReadWrite;
        private DevExpress.XtraBars.BarButtonItem bbuHomeCorpusAccessModeDetails;
        private DevExpress.XtraBars.Ribbon.RibbonPage ripShared;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgSharedSync;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgSharedCheck;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgSharedManage;
        private DevExpress.XtraBars.BarButtonItem bbuSharedSyncSync;
        private DevExpress.XtraBars.BarButtonItem bbuSharedCheckOut;
        private DevExpress.XtraBars.BarButtonItem bbuSharedCheckIn;
        private DevExpress.XtraBars.BarButtonItem bbuSharedCheckOutUndo;
        private DevExpress.XtraBars.BarButtonItem bbuSharedManagePermission;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCollectionsCreateManual;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCollectionsCreateSmart;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCollectionsCreateRandom;
        /// <summary>
        /// Topic embedded buttons come in fours per kind, Create, Edit, Propagate and Delete, for
        /// context, ontology and question set; Propagate exists only for topics, not for documents.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedContextCreate;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedContextEdit;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedContextPropagate;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedContextDelete;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedOntologyCreate;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedOntologyEdit;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedOntologyPropagate;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedOntologyDelete;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedQuestionSetCreate;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedQuestionSetEdit;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedQuestionSetPropagate;
        private DevExpress.XtraBars.BarButtonItem bbuTopicEmbeddedQuestionSetDelete;
        /// <summary>
        /// For active documents each dependent item offers only Create and Delete, while the
        /// single-document buttons further down also have Edit for each of the four kinds.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentContextCreate;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentContextDelete;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentArgumentationModelCreate;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentArgumentationModelDelete;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentAgencyModelCreate;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentAgencyModelDelete;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentOntologyCreate;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDependentOntologyDelete;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentContextCreate;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentContextEdit;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentContextDelete;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentOntologyCreate;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentOntologyEdit;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentOntologyDelete;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentArgumentationModelCreate;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentArgumentationModelEdit;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentArgumentationModelDelete;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentAgencyModelCreate;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentAgencyModelEdit;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentDependentAgencyModelDelete;
        /// <summary>
        /// Co-occurrence has four buttons here for folders, labels, topics and authors, and two
        /// more for linked themes and linked agents declared much further down; all six are
        /// separate objects from the significance buttons.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCoOccurrenceFolders;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCoOccurrenceLabels;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCoOccurrenceTopìcs;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCoOccurrenceAuthors;
        /// <summary>
        /// Significance offers labels, topics, authors and words here, with folders, linked themes
        /// and linked agents declared further down; words appears only under significance, not
        /// under co-occurrence.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsSignificanceLabels;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsSignificanceTopics;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsSignificanceAuthors;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsSignificanceWords;
        /// <summary>
        /// Its four buttons follow, while a question-set button with the same prefix is declared
        /// well apart from them; menu order comes from the links added to the menu, not from field
        /// order.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu pmuHomeInfoAggregateStats;
        private DevExpress.XtraBars.BarButtonItem bbuHomeInfoAggregateStatsContext;
        private DevExpress.XtraBars.BarButtonItem bbuHomeInfoAggregateStatsOntology;
        private DevExpress.XtraBars.BarButtonItem bbuHomeInfoAggregateStatsArgumentationModel;
        private DevExpress.XtraBars.BarButtonItem bbuHomeInfoAggregateStatsAgencyModel;
        private DevExpress.XtraBars.BarStaticItem bsiShared;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit3;
        private DevExpress.XtraBars.Ribbon.BackstageViewManager backstageViewManager1;
        /// <summary>
        /// bmkedMain and comedMain are editor controls from this project's Controls namespace, not
        /// DevExpress or WinForms types, so their behaviour is defined in those classes.
        /// </summary>
        private Controls.BookmarksEditor bmkedMain;
        private Controls.CommentsEditor comedMain;
        private DevExpress.XtraBars.BarCheckItem bchkViewShowSourceIds;
        private DevExpress.XtraBars.BarButtonItem bbuInsertDocumentsNewDocumentReference;
        /// <summary>
        /// The discard pair exists both here and as cxmiDocumentDiscard and
        /// cxmiDocumentDoNotDiscard in the document context menu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsOrganiseDiscard;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsOrganiseDoNotDiscard;
        private DevExpress.XtraBars.PopupMenu pmuCorpusCustomiseCustomProperties;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCustomiseCustomPropertiesTopics;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCustomiseCustomPropertiesAuthors;
        private DevExpress.XtraBars.BarButtonItem bbuCorpusCustomiseCustomPropertiesDocuments;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDocumentsExplore;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDocumentsMove;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDocumentsDelete;
        /// <summary>
        /// Declared apart from the other Corpus page groups; which page it sits on, and where, is
        /// set by a page's Groups collection.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgCorpusElements;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit4;
        /// <summary>
        /// Add and remove for collections appear three times: as active-documents buttons with
        /// popups here, as single-document buttons with popups below, and as document context-menu
        /// items. Each is a separate object with its own state.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsOrganiseAddToCollection;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsOrganiseRemoveFromCollection;
        private DevExpress.XtraBars.PopupMenu pmuActiveDocumentsOrganiseAddToCollection;
        private DevExpress.XtraBars.PopupMenu pmuActiveDocumentsOrganiseRemoveFromCollection;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentOrganiseAddToCollection;
        private DevExpress.XtraBars.BarButtonItem bbuDocumentOrganiseRemoveFromCollection;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgDocumentOrganise;
        private DevExpress.XtraBars.PopupMenu pmuDocumentOrganiseAddToCollection;
        private DevExpress.XtraBars.PopupMenu pmuDocumentOrganiseRemoveFromCollection;
        private Controls.ItemPicker itpkCollections;
        /// <summary>
        /// The filter panel has the same trio as bookmarks and comments: a view-panels check item,
        /// a DockPanel with its ControlContainer, and an editor control, here fedMain from the
        /// CorpusFilter controls namespace.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem bchkViewPanelsFilter;
        private DevExpress.XtraBars.Docking.DockPanel dopaFilter;
        private DevExpress.XtraBars.Docking.ControlContainer dopacFilter;
        private Controls.CorpusFilter.FilterEditor fedMain;
        private DevExpress.XtraBars.BarButtonItem bbuActiveDocumentsDocumentsDeleteDiscard;
        /// <summary>
        /// These are WinForms ContextMenuStrip menus, not DevExpress popup menus. Their items are
        /// ToolStripMenuItem objects that are populated and enabled independently of the ribbon
        /// commands, even where they offer the same action.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuFolder;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderAddNewSubFolders;
        /// <summary>
        /// The ToolStripSeparator fields are numbered 1 to 18 across all the context menus in no
        /// set order, so a separator's number says nothing about which menu holds it or where.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderProperties;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// A ToolStripMenuItem shows the items in its DropDownItems as a submenu when hovered or
        /// clicked, so a parent such as this one needs no Click handler of its own for its children
        /// to be reached.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderFilter;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderFilterInThis;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderFilterInThisOrDescendants;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderFilterNotInThis;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderFilterNotInThisOrDescendants;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderBrowse;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderMove;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderExplore;
        /// <summary>
        /// Only the folder and topic menus carry or-descendants filter variants and an
        /// add-sub-items command; the label and author menus have having-this, having-this-only and
        /// not-having-this.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuLabel;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelFilter;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelFilterHavingThis;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelFilterHavingThisOnly;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelFilterNotHavingThis;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelProperties;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelDelete;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelExplore;
        private System.Windows.Forms.ContextMenuStrip cxmuTopic;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicAddNewSubTopics;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicFilter;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicFilterHavingThis;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicFilterHavingThisOnly;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicFilterHavingThisOrDescendants;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicFilterNotHavingThis;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicFilterNotHavingThisOrDescendants;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicProperties;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicDelete;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicExplore;
        /// <summary>
        /// Topic context, ontology and question-set items come as Create and Edit pairs, separate
        /// objects from the ribbon's topic embedded buttons, which also offer Propagate and Delete.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicContextCreate;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicContextEdit;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicOntologyCreate;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicOntologyEdit;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicQuestionSetCreate;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicQuestionSetEdit;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicMove;
        /// <summary>
        /// The document menu carries the widest set: create and edit pairs for dependent items,
        /// shared-label, shared-topic and shared-author filters, collection add and remove, discard
        /// choices, bookmark, comment, properties, delete, move and explore.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuDocument;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentContextCreate;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentContextEdit;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentOntologyCreate;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentOntologyEdit;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentArgumentationModelCreate;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentArgumentationModelEdit;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentAgencyModelCreate;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentAgencyModelEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentFilter;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentFilterHavingSharedLabels;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentFilterHavingSharedTopics;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentFilterHavingSharedAuthors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentProperties;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentDelete;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentMove;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentExplore;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentAddToCollection;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentRemoveFromCollection;
        private System.Windows.Forms.ContextMenuStrip cxmuAuthor;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorFilter;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorFilterHavingThis;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorFilterHavingThisOnly;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorFilterNotHavingThis;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorProperties;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorDelete;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorExplore;
        /// <summary>
        /// Bookmark and Comment items are declared for each of the six element menus, folder,
        /// label, topic, author, document and document reference, each as its own pair of objects.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderBookmark;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderComment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelBookmark;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelComment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicBookmark;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicComment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorBookmark;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorComment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentBookmark;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentComment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        /// <summary>
        /// The document-reference menu is the smallest, with bookmark, comment, properties, delete
        /// and explore only; it has no filter, move or collection items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuDocumentReference;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentReferenceBookmark;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentReferenceComment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentReferenceProperties;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentReferenceDelete;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentReferenceExplore;
        /// <summary>
        /// Declared apart from the other four aggregate-stats buttons; as a separate field it
        /// appears in pmuHomeInfoAggregateStats only if a link to it is added there.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuHomeInfoAggregateStatsQuestionSet;
        /// <summary>
        /// A plain WinForms Panel; nothing in the field list ties it to lvDocuments or to a dock
        /// container.
        /// </summary>
        private System.Windows.Forms.Panel paDocuments;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsStructure;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsStructureContextCoverage;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsStructureCentrality;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsStructureCentralityOntology;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsStructureCentralityArgumentationModel;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentDiscard;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentDoNotDiscard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private DevExpress.XtraBars.BarButtonItem bbuViewShowGroupsOnly;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsContent;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContentWordFrequency;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContentReadability;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContentElementDensity;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsArgumentationC3;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCoOccurrenceLinkedThemes;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCoOccurrenceLinkedAgents;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsSignificanceFolders;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsSignificanceLinkedThemes;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsSignificanceLinkedAgents;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContextPositionAdherence;
        private DevExpress.XtraBars.BarCheckItem bchkViewShowAnonymise;
        /// <summary>
        /// Pairs by name with pmuAnalyticsPatternsCollocation, and four collocation variants
        /// follow: lexical, lexical-semantic, semantic-lexical and semantic.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocation;
        private DevExpress.XtraBars.PopupMenu pmuAnalyticsPatternsCollocation;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocationLexical;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocationLexicalSemantic;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocationSemanticLexical;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocationSemantic;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsSemanticsDenotation;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsSemantics;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsDiscourseCanonicity;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsDiscourse;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContextLikeMindedness;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContextLikeAboutness;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsArgumentation;
        /// <summary>
        /// Analytics groups are declared in no page order: Volume and Patterns early, then
        /// Structure, Content, Semantics, Discourse, Argumentation and Context near the end; their
        /// tab layout follows the Analytics page's Groups collection.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsContext;
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContextPositionReasoning;
        /// <summary>
        /// This popup's two buttons, for new topics from directories and from themes, are declared
        /// right after it.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu pmuInsertTopicsNewTopics;
        private DevExpress.XtraBars.BarButtonItem bbuInsertTopicsNewTopicsFromDirectories;
        private DevExpress.XtraBars.BarButtonItem bbuInsertTopicsNewTopicsFromThemes;
        /// <summary>
        /// As with topics, the new-documents popup is followed by its two buttons, one for files
        /// and one for the web.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu pmuInsertDocumentsNewDocuments;
        private DevExpress.XtraBars.BarButtonItem bbuInsertDocumentsNewDocumentsFromFiles;
        private DevExpress.XtraBars.BarButtonItem bbuInsertDocumentsNewDocumentsFromWeb;
        /// <summary>
        /// Sits in the semantics family of analytics buttons with bbuAnalyticsSemanticsDenotation;
        /// which group shows it comes from that group's item links, not from its place at the end
        /// of the field list.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbuAnalyticsSemanticsConceptDistribution;

        #endregion
    }
}
