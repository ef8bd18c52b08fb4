/*
 * Declares the state fields and designer-created controls of the ontology window, a WndDataset,
 * and a constructor that wires the embedded editors' events to the window's own methods. The
 * bookmark and comment editors route navigation requests to OpenElementPropertyPage in the first
 * tab panel. When their data changes, they show their view manager and then refresh both the UI
 * and the page data. The type and instance diagram editors feed selection, right-click,
 * double-click, sync and delete events into parallel handlers, so both diagrams share one path
 * into SyncElement and DeleteElements. InitializeComponent has to run first, because every
 * subscription reads a control that it creates.
 */
using System.Linq;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Controls.Diagrams;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.OntologyEngine;


namespace Eldevia.LogosLink.Desktop {
/// <summary>
/// A window for displaying an <see cref="Ontology"/>
/// </summary>
internal partial class WndOntology: WndDataset {

	/// <summary>
	/// The window's options
	/// </summary>
	internal OntologyOptions Options;

	/// <summary>
	/// Ribbon check-item set typed over OntologyViewBy, paired with the View By button and popup
	/// declared below. The constructor does not assign it, so it holds null right after
	/// construction.
	/// </summary>
	private CheckItemSetManagerRibbon<OntologyViewBy>
		m_chkismanViewBy;

	/// <summary>
	/// Separate check-item managers for content, the two diagrams, bookmarks and comments. Like the
	/// view-by set, none of them is assigned by the constructor, so any code that reads them must
	/// run after they are set.
	/// </summary>
	private CheckItemManager
		m_chkimanShowContent,
		m_chkimanShowTypeDiagram,
		m_chkimanShowInstanceDiagram,
		m_chkimanShowBookmarks,
		m_chkimanShowComments;

	/// <summary>
	/// Image list field declared apart from the designer controls further down; it is not assigned
	/// in the constructor.
	/// </summary>
	private Eldevia.Basics.WinForms.BetterImageList m_bimglsMain;

	/// <summary>
	/// Manager for the text content view; it sits alongside txconedMain, whose LanguageChanged
	/// event the constructor hooks.
	/// </summary>
	private TextContentViewManager m_txconvman;
	/// <summary>
	/// Two distinct managers, one for each diagram editor (diagedType and diagedInstance), so the
	/// type and instance views can be handled independently.
	/// </summary>
	private DiagramViewManager
		m_diagvmanType,
		m_diagvmanInstance;

	/// <summary>
	/// Two SelectionLocus fields of the same type kept side by side, so one locus can be held apart
	/// from the other instead of being overwritten.
	/// </summary>
	private SelectionLocus m_sloc;
	private SelectionLocus m_slocLast;

	/// <summary>
	/// Created by its field initializer before the constructor body runs and marked readonly, so it
	/// is never null and is never replaced. Its type parameter ties tree items to OntologyElement
	/// instances.
	/// </summary>
	private readonly TreeViewItemManager<OntologyElement> m_tvim =
		new TreeViewItemManager<OntologyElement>();

	// GUI // 

	private System.ComponentModel.IContainer components;
	/// <summary>
	/// The dock manager owns the dock panels below; each DockPanel carries a ControlContainer that
	/// hosts the panel's editor or list. Every designer field from here down is null until
	/// InitializeComponent has run.
	/// </summary>
	private DevExpress.XtraBars.Docking.DockManager dockmanMain;
	private DevExpress.XtraBars.Docking.DockPanel dopaPages;
	private DevExpress.XtraBars.Docking.ControlContainer dopacPages;
	private DevExpress.XtraBars.Docking.DockPanel dopaElements;
	private DevExpress.XtraBars.Docking.ControlContainer dopacElements;
	private Eldevia.Basics.WinForms.Controls.SearchBox txQuickFind;
	/// <summary>
	/// Element tree; m_tvim is the typed item manager declared for OntologyElement items.
	/// </summary>
	private Eldevia.Basics.WinForms.Controls.BetterTreeView tvElements;
	private Eldevia.Basics.WinForms.Controls.BetterTabControl tabMain;
	/// <summary>
	/// Left-side dock panel; dopaRight further down is its counterpart for the diagram panels.
	/// </summary>
	private DevExpress.XtraBars.Docking.DockPanel dopaLeft;
	private DevExpress.XtraBars.Docking.DockPanel dopaBookmarks;
	private DevExpress.XtraBars.Docking.ControlContainer dopacBookmarks;
	private DevExpress.XtraBars.Docking.DockPanel dopaContent;
	private DevExpress.XtraBars.Docking.ControlContainer dopacContent;
	private DevExpress.XtraBars.Docking.DockPanel dopaComments;
	private DevExpress.XtraBars.Docking.ControlContainer dopacComments;
	/// <summary>
	/// Element list with three columns: key, identifier and text. The constructor sets the widths
	/// of the first two columns.
	/// </summary>
	private Eldevia.Basics.WinForms.Controls.BetterListView lvElements;
	private System.Windows.Forms.ColumnHeader chElementKey;
	private System.Windows.Forms.ColumnHeader chElementIdentifier;
	private System.Windows.Forms.ColumnHeader chElementText;
	/// <summary>
	/// The bookmarks, comments and text content editors raise the NavRequested, DataChanged and
	/// LanguageChanged events that the constructor subscribes to.
	/// </summary>
	private BookmarksEditor bmkedMain;
	private CommentsEditor comedMain;
	private TextContentEditor txconedMain;
	/// <summary>
	/// Status bar items for a message, the user name, a dirty flag and a progress bar. The progress
	/// bar's editor is repibeiProgress.
	/// </summary>
	private DevExpress.XtraBars.BarStaticItem bsiMessage;
	private DevExpress.XtraBars.BarStaticItem bsiUserName;
	private DevExpress.XtraBars.BarStaticItem bsiIsDirty;
	private DevExpress.XtraBars.Ribbon.RibbonStatusBar rsbMain;
	private DevExpress.XtraBars.BarEditItem beiProgress;
	private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repibeiProgress;
	/// <summary>
	/// Backstage view with tab items for properties, new, open, import and export, buttons for
	/// saving, closing and settings, and separators between the groups.
	/// </summary>
	private DevExpress.XtraBars.Ribbon.BackstageViewControl bvcMain;
	private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccProperties;
	private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccNew;
	private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccOpen;
	private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccImport;
	private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccExport;
	private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtProperties;
	private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
	private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtNew;
	private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtOpen;
	private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSave;
	private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSaveAll;
	private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSaveAs;
	private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
	private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtImport;
	private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtExport;
	private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator3;
	private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuClose;
	private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator4;
	private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSettings;
	private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuRegistration;
	private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuFeedback;
	/// <summary>
	/// Ribbon with Home, View, Insert, Analytics and Help pages. Each bbu or bchk field is a button
	/// or check item, and its name spells out the page and group it belongs to.
	/// </summary>
	private DevExpress.XtraBars.Ribbon.RibbonControl ribMain;
	private DevExpress.XtraBars.Ribbon.RibbonPage ripHome;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeElement;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeOntology;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeInfo;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeOperations;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeTerms;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeEmbedded;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeTeam;
	private DevExpress.XtraBars.Ribbon.RibbonPage ripView;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewShow;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewHighlights;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewPanels;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewWindows;
	private DevExpress.XtraBars.Ribbon.RibbonPage ripInsert;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgInsertEntities;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgInsertFeatures;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgInsertFacets;
	private DevExpress.XtraBars.Ribbon.RibbonPage ripAnalytics;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsStructure;
	private DevExpress.XtraBars.Ribbon.RibbonPage ripHelp;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHelpHelp;
	private DevExpress.XtraBars.BarButtonItem bbuHelpHelpIUsersManual;
	private DevExpress.XtraBars.BarButtonItem bbuHelpHelpIatMlResources;
	private DevExpress.XtraBars.BarButtonItem bbuHelpHelpReleaseHistory;
	private DevExpress.XtraBars.BarButtonItem bbuHelpHelpAbout;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsStructureCentrality;
	private DevExpress.XtraBars.BarButtonItem bbuInsertEntitiesNewCategory;
	private DevExpress.XtraBars.BarButtonItem bbuInsertEntitiesNewAtom;
	private DevExpress.XtraBars.BarButtonItem bbuInsertFeaturesNewProperty;
	private DevExpress.XtraBars.BarButtonItem bbuInsertFeaturesNewAssociation;
	private DevExpress.XtraBars.BarButtonItem bbuInsertFacetNewValue;
	private DevExpress.XtraBars.BarButtonItem bbuInsertFacetNewLink;
	private DevExpress.XtraBars.BarButtonItem bbuViewShowReload;
	private DevExpress.XtraBars.BarButtonItem bbuViewShowCollapseAll;
	private DevExpress.XtraBars.BarButtonItem bbuViewShowExpandAll;
	private DevExpress.XtraBars.BarButtonItem bbuViewShowOrganise;
	private DevExpress.XtraBars.BarButtonItem bbuViewShowViewBy;
	private DevExpress.XtraBars.BarCheckItem bchkViewShowIdentifiers;
	private DevExpress.XtraBars.BarCheckItem bchkViewShowInherited;
	private DevExpress.XtraBars.BarCheckItem bchkViewHighlightsToggle;
	private DevExpress.XtraBars.BarButtonItem bbuViewHighlightsManage;
	private DevExpress.XtraBars.BarCheckItem bchkViewPanelsBookmarks;
	private DevExpress.XtraBars.BarCheckItem bchkViewPanelsComments;
	private DevExpress.XtraBars.BarCheckItem bchkViewPanelsContent;
	private DevExpress.XtraBars.BarButtonItem bbuViewWindowsCloseAllPages;
	private DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitNone;
	private DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitHorizontal;
	private DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitVertical;
	private DevExpress.XtraBars.BarButtonItem bbuViewWindowsList;
	/// <summary>
	/// Popup menus opened from the Organise, View By and Windows List buttons.
	/// </summary>
	private DevExpress.XtraBars.PopupMenu pmuViewShowOrganise;
	private DevExpress.XtraBars.PopupMenu pmuViewShowViewBy;
	private DevExpress.XtraBars.PopupMenu pmuViewWindowsList;
	private DevExpress.XtraBars.BarButtonItem bbuHomeOntologySave;
	private DevExpress.XtraBars.BarButtonItem bbuHomeOntologyReturn;
	private DevExpress.XtraBars.BarButtonItem bbuHomeElementProperties;
	private DevExpress.XtraBars.BarButtonItem bbuHomeElementDelete;
	private DevExpress.XtraBars.BarButtonItem bbuHomeInfoStats;
	private DevExpress.XtraBars.BarButtonItem bbuHomeInfoValidate;
	private DevExpress.XtraBars.BarButtonItem bbuHomeOperationsPrune;
	private DevExpress.XtraBars.BarButtonItem bbuHomeOperationsMerge;
	private DevExpress.XtraBars.BarButtonItem bbuHomeOperationsExtract;
	private DevExpress.XtraBars.BarButtonItem bbuHomeTermsManage;
	private DevExpress.XtraBars.BarButtonItem bbuHomeEmbeddedContext;
	private DevExpress.XtraBars.BarButtonItem bbuHomeTeamAnalysts;
	private DevExpress.XtraBars.Ribbon.BackstageViewManager backstageViewManager1;
	private DevExpress.XtraBars.BarStaticItem bsiIsReadOnly;
	/// <summary>
	/// Context menus named after element kinds. Each one holds go-to items, properties and delete
	/// items, and its bookmark and comment items are declared further down with the other menu
	/// items.
	/// </summary>
	private System.Windows.Forms.ContextMenuStrip cxmuCategory;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryGoToTypeCategory;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryAddNewSubType;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryAddNewAtom;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryAddNewValue;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryAddNewLink;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryAddNewProperty;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryAddNewAssociation;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryProperties;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryDelete;
	private System.Windows.Forms.ContextMenuStrip cxmuAtom;
	private System.Windows.Forms.ToolStripMenuItem cxmiAtomGoToTypeCategory;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripMenuItem cxmiAtomAddNewValue;
	private System.Windows.Forms.ToolStripMenuItem cxmiAtomAddNewLink;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.ToolStripMenuItem cxmiAtomProperties;
	private System.Windows.Forms.ToolStripMenuItem cxmiAtomDelete;
	private System.Windows.Forms.ContextMenuStrip cxmuProperty;
	private System.Windows.Forms.ToolStripMenuItem cxmiPropertyGoToOwnerCategory;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private System.Windows.Forms.ToolStripMenuItem cxmiPropertyProperties;
	private System.Windows.Forms.ToolStripMenuItem cxmiPropertyDelete;
	private System.Windows.Forms.ContextMenuStrip cxmuConnection;
	private System.Windows.Forms.ToolStripMenuItem cxmiConnectionGoToOwnerAssociation;
	private System.Windows.Forms.ToolStripMenuItem cxmiConnectionGoToOwnerCategory;
	private System.Windows.Forms.ToolStripMenuItem cxmiConnectionGoToTargetCategory;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	private System.Windows.Forms.ToolStripMenuItem cxmiConnectionProperties;
	private System.Windows.Forms.ToolStripMenuItem cxmiConnectionDeleteAssociation;
	private System.Windows.Forms.ToolStripMenuItem cxmiConnectionGoToInverseConnection;
	private System.Windows.Forms.ContextMenuStrip cxmuAssociation;
	private System.Windows.Forms.ToolStripMenuItem cxmiAssociationGoToPrimaryConnection;
	private System.Windows.Forms.ToolStripMenuItem cxmiAssociationGoToSecondaryConnection;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
	private System.Windows.Forms.ToolStripMenuItem cxmiAssociationProperties;
	private System.Windows.Forms.ToolStripMenuItem cxmiAssociationDelete;
	private System.Windows.Forms.ContextMenuStrip cxmuValue;
	private System.Windows.Forms.ToolStripMenuItem cxmiValueGoToOwnerEntity;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
	private System.Windows.Forms.ToolStripMenuItem cxmiValueProperties;
	private System.Windows.Forms.ToolStripMenuItem cxmiValueDelete;
	private System.Windows.Forms.ToolStripMenuItem cxmiValueGoToTypeProperty;
	private System.Windows.Forms.ContextMenuStrip cxmuReference;
	private System.Windows.Forms.ToolStripMenuItem cxmiReferenceGoToOwnerEntity;
	private System.Windows.Forms.ToolStripMenuItem cxmiReferenceGoToInverseReference;
	private System.Windows.Forms.ToolStripMenuItem cxmiReferenceGoToTypeConnection;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
	private System.Windows.Forms.ToolStripMenuItem cxmiReferenceProperties;
	private System.Windows.Forms.ToolStripMenuItem cxmiReferenceDelete;
	private System.Windows.Forms.ToolStripMenuItem cxmiReferenceGoToTargetEntity;
	private System.Windows.Forms.ToolStripMenuItem cxmiReferenceGoToOwnerLink;
	private System.Windows.Forms.ContextMenuStrip cxmuLink;
	private System.Windows.Forms.ToolStripMenuItem cxmiLinkGoToPrimaryReference;
	private System.Windows.Forms.ToolStripMenuItem cxmiLinkGoToSecondaryReference;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
	private System.Windows.Forms.ToolStripMenuItem cxmiLinkProperties;
	private System.Windows.Forms.ToolStripMenuItem cxmiLinkDelete;
	private System.Windows.Forms.ToolStripMenuItem cxmiLinkGoToTypeAssociation;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
	/// <summary>
	/// Bookmark and comment entries for each context menu, declared after the menus' other items.
	/// </summary>
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryBookmark;
	private System.Windows.Forms.ToolStripMenuItem cxmiCategoryComment;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
	private System.Windows.Forms.ToolStripMenuItem cxmiAtomComment;
	private System.Windows.Forms.ToolStripMenuItem cxmiAtomBookmark;
	private System.Windows.Forms.ToolStripMenuItem cxmiPropertyBookmark;
	private System.Windows.Forms.ToolStripMenuItem cxmiPropertyComment;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
	private System.Windows.Forms.ToolStripMenuItem cxmiConnectionBookmark;
	private System.Windows.Forms.ToolStripMenuItem cxmiConnectionComment;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
	private System.Windows.Forms.ToolStripMenuItem cxmiAssociationBookmark;
	private System.Windows.Forms.ToolStripMenuItem cxmiAssociationComment;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
	private System.Windows.Forms.ToolStripMenuItem cxmiValueBookmark;
	private System.Windows.Forms.ToolStripMenuItem cxmiValueComment;
	private System.Windows.Forms.ToolStripMenuItem cxmiReferenceBookmark;
	private System.Windows.Forms.ToolStripMenuItem cxmiReferenceComment;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
	private System.Windows.Forms.ToolStripMenuItem cxmiLinkBookmark;
	private System.Windows.Forms.ToolStripMenuItem cxmiLinkComment;
	private System.Windows.Forms.Panel paElements;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsStructureContextCoverage;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsContent;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContentReadability;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContentElementDensity;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsPatterns;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocation;
	/// <summary>
	/// Popup menu for the collocation button, offering lexical, lexical-semantic, semantic-lexical
	/// and semantic variants.
	/// </summary>
	private DevExpress.XtraBars.PopupMenu pmuAnalyticsPatternsCollocation;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocationLexical;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocationLexicalSemantic;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocationSemanticLexical;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocationSemantic;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsSemanticsDenotation;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsSemantics;
	private DevExpress.XtraBars.BarButtonItem bbuViewShowGroupsOnly;
	private DevExpress.XtraBars.BarButtonItem bbuAnalyticsContentWordFrequency;
	private DevExpress.XtraBars.BarButtonItem bbuInsertDenotationsNewDenotations;
	private DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgInsertDenotations;
	/// <summary>
	/// Check items for the two diagram panels, matching the dopaTypeDiagram and dopaInstanceDiagram
	/// dock panels declared just below.
	/// </summary>
	private DevExpress.XtraBars.BarCheckItem bchkViewPanelsTypeDiagram;
	private DevExpress.XtraBars.BarCheckItem bchkViewPanelsInstanceDiagram;
	private DevExpress.XtraBars.Docking.DockPanel dopaRight;
	private DevExpress.XtraBars.Docking.DockPanel dopaTypeDiagram;
	private DevExpress.XtraBars.Docking.ControlContainer dopacTypeDiagram;
	private DevExpress.XtraBars.Docking.DockPanel dopaInstanceDiagram;
	private DevExpress.XtraBars.Docking.ControlContainer dopacInstanceDiagram;
	/// <summary>
	/// Diagram editors whose events the constructor wires to matching diagedType_ and
	/// diagedInstance_ handlers.
	/// </summary>
	private OntologyTypeDiagramEditor diagedType;
	private OntologyInstanceDiagramEditor diagedInstance;

	/// <summary>
	/// Constructor
	/// </summary>
	internal WndOntology() {
		// This call is required by the Windows Form Designer.
		InitializeComponent();

		// Set after InitializeComponent, so these values override whatever widths the designer
		// assigned. The widths are in pixels, and chElementText keeps its designer width.
		chElementKey.Width = 90;
		chElementIdentifier.Width = 105;

		// The element is cast through object, which compiles whatever the static type of e.Element
		// is. At runtime a null element passes through as null, while an element that is not an
		// OntologyElement throws InvalidCastException here.
		bmkedMain.NavRequested += (_, e) => {
			OpenElementPropertyPage((OntologyElement)(object)e.Element, Eldevia.Basics.WinForms.Controls.BetterTabControl.Panel.First);
		};
		// On each bookmark change the bookmark view manager is shown first, then RefreshUI and
		// RefreshPageData run, in that fixed order.
		bmkedMain.DataChanged += (_, e) => {
			m_bmkvman.Show();
			RefreshUI();
			RefreshPageData();
		};
		// Same navigation path as bookmarks: the element opens in the first panel of the tab
		// control.
		comedMain.NavRequested += (_, e) => {
			OpenElementPropertyPage((OntologyElement)(object)e.Element, Eldevia.Basics.WinForms.Controls.BetterTabControl.Panel.First);
		};
		// Mirrors the bookmark handler, but shows the comment view manager before the same two
		// refreshes.
		comedMain.DataChanged += (_, e) => {
			m_comvman.Show();
			RefreshUI();
			RefreshPageData();
		};
		// Uses a named method instead of a lambda, unlike the editor handlers above.
		txconedMain.LanguageChanged += txconedMain_LanguageChanged;

		// Selection, right-click and double-click on the type diagram go to named handlers
		// specific to this diagram.
		diagedType.ElementSelectionChanged += diagedType_ElementSelectionChanged;
		diagedType.ElementRightClick += diagedType_ElementRightClick;
		diagedType.ElementDoubleClick += diagedType_ElementDoubleClick;
		// e.Element goes to SyncElement as is, without the object cast that the bookmark and
		// comment paths use.
		diagedType.SyncRequested += (_, e) => {
			SyncElement(e.Element);
		};
		// Elements are cast to the non-generic IEnumerable and then to OntologyElement through
		// LINQ's Cast, which is why System.Linq is imported. Cast is lazy, so each item is
		// converted only as DeleteElements enumerates it. A null item comes through as null, while
		// a non-OntologyElement item throws at that point. A null collection throws
		// ArgumentNullException at once.
		diagedType.DeleteElementsRequested += (_, e) => {
			DeleteElements(((System.Collections.IEnumerable)e.Elements).Cast<OntologyElement>());
		};

		// The instance diagram gets its own named handlers for selection, right-click and
		// double-click.
		diagedInstance.ElementSelectionChanged += diagedInstance_ElementSelectionChanged;
		diagedInstance.ElementRightClick += diagedInstance_ElementRightClick;
		diagedInstance.ElementDoubleClick += diagedInstance_ElementDoubleClick;
		// Shares SyncElement with the type diagram, so a sync from either diagram follows the same
		// path.
		diagedInstance.SyncRequested += (_, e) => {
			SyncElement(e.Element);
		};
		// Identical to the type diagram's delete wiring, including the lazy Cast behaviour, so
		// deletions from either diagram reach DeleteElements the same way.
		diagedInstance.DeleteElementsRequested += (_, e) => {
			DeleteElements(((System.Collections.IEnumerable)e.Elements).Cast<OntologyElement>());
		};
	} // constructor

}
}
