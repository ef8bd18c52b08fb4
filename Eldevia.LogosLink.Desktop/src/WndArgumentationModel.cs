/*
 * Declares one part of a partial window class built on WndDataset: its fields hold the DevExpress
 * docking panels, ribbon, backstage view and status bar, the WinForms context menus, several
 * manager objects and two selection loci, and its constructor connects four editors to the window.
 * InitializeComponent must run before any subscription, because the editor fields are only
 * assigned there. Navigation requests from the bookmark and comment editors go to
 * OpenElementPropertyPage aimed at the first tab panel, and their data changes redraw the matching
 * view before the window and the open page are refreshed. The diagram editor's selection, click,
 * sync and delete events and the text editor's language change are routed to this window's own
 * handlers.
 */
using System.ComponentModel;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.Desktop;
/// <summary>
/// Specializes <see cref="WndDataset"/> to create and manipulate models with methods drawn from
/// Informal Logic. The window shows bookmarks, comments, a diagram, and text content.
/// </summary>
internal partial class WndArgumentationModel : WndDataset
{
	/// <inheritdoc cref="Eldevia.LogosLink.Desktop.Settings.ArgumentationModelOptions"/>
	internal ArgumentationModelOptions Options;
	/// <summary>
	/// Readonly and created before the constructor body runs. Every other field starts null.
	/// </summary>
	readonly TreeViewItemManager<ArgumentationModelElement> m_tvim = new();
	/// <summary>
	/// There are four CheckItemManager fields, and their suffixes (Content, Diagram, Bookmarks and
	/// Comments) are the same four as the BarCheckItem panel toggles bchkViewPanelsContent,
	/// bchkViewPanelsDiagram, bchkViewPanelsBookmarks and bchkViewPanelsComments declared further
	/// down.
	/// </summary>
	CheckItemManager m_chkimanShowContent;
	CheckItemManager m_chkimanShowDiagram;
	CheckItemManager m_chkimanShowBookmarks;
	CheckItemManager m_chkimanShowComments;
	BetterImageList m_bimglsMain;
	TextContentViewManager m_txconvman;
	DiagramViewManager m_diagvman;
	/// <summary>
	/// m_sloc and m_slocLast share the SelectionLocus type, so one value can be kept while the
	/// other is replaced; any code reading either must handle null until something assigns it.
	/// </summary>
	SelectionLocus m_sloc;
	SelectionLocus m_slocLast;
	/// <summary>
	/// IContainer comes from System.ComponentModel, the namespace of the first using directive; the
	/// WinForms types further down are written fully qualified instead of through a using
	/// directive.
	/// </summary>
	IContainer components;
	/// <summary>
	/// DockManager hosts the DockPanel fields, and a DevExpress DockPanel shows its content through
	/// a ControlContainer. Pages, Content, Diagram, Elements, Bookmarks and Comments each have such
	/// a container declared beside them, while dopaLeft is the only DockPanel here declared without
	/// one.
	/// </summary>
	DockManager dockmanMain;
	DockPanel dopaPages;
	ControlContainer dopacPages;
	DockPanel dopaContent;
	ControlContainer dopacContent;
	DockPanel dopaDiagram;
	ControlContainer dopacDiagram;
	DockPanel dopaElements;
	ControlContainer dopacElements;
	SearchBox txQuickFind;
	BetterTreeView tvElements;
	/// <summary>
	/// tabMain is a BetterTabControl, the type whose Panel enumeration supplies the First value
	/// that the constructor's navigation handlers pass to OpenElementPropertyPage.
	/// </summary>
	BetterTabControl tabMain;
	DockPanel dopaLeft;
	DockPanel dopaBookmarks;
	ControlContainer dopacBookmarks;
	DockPanel dopaComments;
	ControlContainer dopacComments;
	/// <summary>
	/// The status items bsiMessage, bsiUserName and bsiIsDirty here, and bsiIsReadOnly further
	/// down, are BarStaticItem, which in DevExpress displays text rather than acting as a button.
	/// </summary>
	RibbonStatusBar rsbMain;
	BarStaticItem bsiMessage;
	BarStaticItem bsiUserName;
	BarStaticItem bsiIsDirty;
	/// <summary>
	/// A BarEditItem draws its value through a RepositoryItem editor, and
	/// RepositoryItemProgressBar, declared on the next line, is the only repository item among
	/// these fields.
	/// </summary>
	BarEditItem beiProgress;
	RepositoryItemProgressBar repibeiProgress;
	/// <summary>
	/// The backstage declares five tab items (Properties, New, Open, Import, Export), each with a
	/// same-named BackstageViewClientControl. Its seven button items (Save, SaveAll, SaveAs, Close,
	/// Settings, Registration, Feedback) have no client control, and four separators divide the
	/// list.
	/// </summary>
	BackstageViewControl bvcMain;
	BackstageViewClientControl bvccProperties;
	BackstageViewClientControl bvccNew;
	BackstageViewClientControl bvccOpen;
	BackstageViewClientControl bvccImport;
	BackstageViewClientControl bvccExport;
	BackstageViewTabItem bvtProperties;
	BackstageViewItemSeparator backstageViewItemSeparator1;
	BackstageViewTabItem bvtNew;
	BackstageViewTabItem bvtOpen;
	BackstageViewButtonItem bvbuSave;
	BackstageViewButtonItem bvbuSaveAll;
	BackstageViewButtonItem bvbuSaveAs;
	BackstageViewItemSeparator backstageViewItemSeparator2;
	BackstageViewTabItem bvtImport;
	BackstageViewTabItem bvtExport;
	BackstageViewItemSeparator backstageViewItemSeparator3;
	BackstageViewButtonItem bvbuClose;
	BackstageViewItemSeparator backstageViewItemSeparator4;
	BackstageViewButtonItem bvbuSettings;
	BackstageViewButtonItem bvbuRegistration;
	BackstageViewButtonItem bvbuFeedback;
	/// <summary>
	/// Five ribbon pages are declared. Going by the name prefixes, Home has six groups, View four,
	/// Insert four, Help one, and Analytics eight: three here plus Content, Patterns,
	/// Argumentation, Discourse and Context, which are declared further down.
	/// </summary>
	RibbonControl ribMain;
	RibbonPage ripHome;
	RibbonPageGroup ripgHomeModel;
	RibbonPageGroup ripgHomeElement;
	RibbonPageGroup ripgHomeInfo;
	RibbonPageGroup ripgHomeOperations;
	RibbonPageGroup ripgHomeEmbedded;
	RibbonPageGroup ripgHomeTeam;
	RibbonPage ripView;
	RibbonPageGroup ripgViewShow;
	RibbonPageGroup ripgViewHighlights;
	RibbonPageGroup ripgViewPanels;
	RibbonPageGroup ripgViewWindows;
	RibbonPage ripInsert;
	RibbonPageGroup ripgInsertSpeakers;
	RibbonPageGroup ripgInsertDiscourse;
	RibbonPageGroup ripgInsertArgumentation;
	RibbonPageGroup ripgInsertIllocutionaryForces;
	RibbonPage ripAnalytics;
	RibbonPageGroup ripgAnalyticsSpeakers;
	RibbonPageGroup ripgAnalyticsStructure;
	RibbonPageGroup ripgAnalyticsSemantics;
	RibbonPage ripHelp;
	RibbonPageGroup ripgHelpHelp;
	BarButtonItem bbuHelpHelpUsersManual;
	BarButtonItem bbuHelpHelpIatMlResources;
	BarButtonItem bbuHelpHelpReleaseHistory;
	BarButtonItem bbuHelpHelpAbout;
	BarButtonItem bbuAnalyticsSpeakersParticipation;
	BarButtonItem bbuAnalyticsStructureCentrality;
	BarButtonItem bbuAnalyticsArgumentationStructure;
	BarButtonItem bbuAnalyticsSemanticsDenotation;
	BarButtonItem bbuAnalyticsPatternsCollocation;
	BarButtonItem bbuInsertSpeakersNewSpeaker;
	BarButtonItem bbuInsertDiscourseParse;
	BarButtonItem bbuInsertDiscourseNewLocution;
	BarButtonItem bbuInsertDiscourseNewTransition;
	BarButtonItem bbuInsertArgumentationNewProposition;
	BarButtonItem bbuInsertArgumentationNewDenotations;
	BarButtonItem bbuInsertArgumentationNewInference;
	BarButtonItem bbuInsertArgumentationNewConflict;
	BarButtonItem bbuInsertArgumentationNewRephrase;
	BarButtonItem bbuInsertIllocutionaryForcesNewAsserting;
	BarButtonItem bbuInsertIllocutionaryForcesNewPopularConceding;
	BarButtonItem bbuInsertIllocutionaryForcesNewQuestioning;
	BarButtonItem bbuInsertIllocutionaryForcesNewChallenging;
	BarButtonItem bbuInsertIllocutionaryForcesNewArguing;
	BarButtonItem bbuInsertIllocutionaryForcesNewAgreeing;
	BarButtonItem bbuInsertIllocutionaryForcesNewDisagreeing;
	BarButtonItem bbuInsertIllocutionaryForcesNewRestating;
	BarButtonItem bbuViewShowReload;
	BarButtonItem bbuViewShowCollapseAll;
	BarButtonItem bbuViewShowExpandAll;
	BarButtonItem bbuViewShowViewBy;
	BarButtonItem bbuViewHighlightsManage;
	/// <summary>
	/// These are BarCheckItem rather than BarButtonItem, so they keep a checked state. They cover
	/// the highlight toggle, the four panel toggles and the three window-split choices None,
	/// Horizontal and Vertical.
	/// </summary>
	BarCheckItem bchkViewHighlightsToggle;
	BarCheckItem bchkViewPanelsBookmarks;
	BarCheckItem bchkViewPanelsComments;
	BarCheckItem bchkViewPanelsContent;
	BarCheckItem bchkViewPanelsDiagram;
	BarButtonItem bbuViewWindowsCloseAllPages;
	BarCheckItem bchkViewWindowsSplitNone;
	BarCheckItem bchkViewWindowsSplitHorizontal;
	BarCheckItem bchkViewWindowsSplitVertical;
	BarButtonItem bbuViewWindowsList;
	BarButtonItem bbuHomeModelSave;
	BarButtonItem bbuHomeModelReturn;
	BarButtonItem bbuHomeElementProperties;
	BarButtonItem bbuHomeElementDelete;
	BarButtonItem bbuHomeInfoStats;
	BarButtonItem bbuHomeInfoValidate;
	BarButtonItem bbuHomeEmbeddedContext;
	BarButtonItem bbuHomeEmbeddedOntology;
	BarButtonItem bbuHomeTeamAnalysts;
	/// <summary>
	/// PopupMenu is the DevExpress bar-based menu type. It is separate from the WinForms
	/// ContextMenuStrip fields used for the element menus below.
	/// </summary>
	PopupMenu pmuViewShowViewBy;
	PopupMenu pmuAnalyticsSpeakersParticipation;
	PopupMenu pmuAnalyticsPatternsCollocation;
	PopupMenu pmuViewWindowsList;
	BarButtonItem bbuAnalyticsSpeakersParticipationByTime;
	BarButtonItem bbuAnalyticsSpeakersParticipationByUnit;
	BarButtonItem bbuAnalyticsPatternsCollocationSemanticLexical;
	BarButtonItem bbuAnalyticsPatternsCollocationSemantic;
	/// <summary>
	/// These are the four editors whose events the constructor subscribes. The bookmarks and
	/// comments editors each get NavRequested and DataChanged, the text content editor gets
	/// LanguageChanged, and the diagram editor gets six events.
	/// </summary>
	BookmarksEditor bmkedMain;
	BackstageViewManager backstageViewManager1;
	CommentsEditor comedMain;
	TextContentEditor txconedMain;
	MainArgumentationDiagramEditor diagedMain;
	BarStaticItem bsiIsReadOnly;
	/// <summary>
	/// There are eight element context menus (Speaker, Locution, Transition, Proposition,
	/// Inference, Conflict, Rephrase and IllocutionaryForce), and each one has its own Properties,
	/// Delete, Bookmark and Comment items, declared in separate places in this list.
	/// </summary>
	System.Windows.Forms.ContextMenuStrip cxmuSpeaker;
	System.Windows.Forms.ToolStripMenuItem cxmiSpeakerProperties;
	System.Windows.Forms.ToolStripMenuItem cxmiSpeakerDelete;
	System.Windows.Forms.ContextMenuStrip cxmuLocution;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionGoToSpeaker;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionProperties;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionDelete;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionJoin;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionSplitSentence;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionAddNewTransition;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionAddNewProposition;
	/// <summary>
	/// The locution menu offers six illocutionary-force items (Asserting, Questioning, Challenging
	/// and PopularConceding here, plus Directing and Declaring further down). The transition menu
	/// offers four (Arguing, Agreeing, Disagreeing, Restating). Together they match by name the ten
	/// Insert ribbon buttons for illocutionary forces.
	/// </summary>
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionAddNewAsserting;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionAddNewQuestioning;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionAddNewChallenging;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionAddNewPopularConceding;
	System.Windows.Forms.ContextMenuStrip cxmuTransition;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionGoToInitialLocution;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionGoToFirstFinalLocution;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionAddNewArguing;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionAddNewAgreeing;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionAddNewDisagreeing;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionAddNewRestating;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionProperties;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionDelete;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionGoToFirstIllocutionaryForce;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionGoToFirstIllocutionaryForce;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionGoToIncomingTransition;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionGoToFirstOutgoingTransition;
	System.Windows.Forms.ContextMenuStrip cxmuProposition;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionGoToSpeaker;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionGoToIllocutionaryForce;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionGoToAnchorLocution;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionAddNewInference;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionAddNewConflict;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionAddNewRephrase;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionProperties;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionDelete;
	System.Windows.Forms.ContextMenuStrip cxmuInference;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceGoToFirstPremise;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceGoToConclusion;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceGoToIllocutionaryForce;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceGoToAnchorTransition;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceProperties;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceDelete;
	System.Windows.Forms.ContextMenuStrip cxmuConflict;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictGoToSourceProposition;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictGoToTargetArgumentationElement;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictGoToIllocutionaryForce;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictGoToAnchorTransition;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictProperties;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictDelete;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceAddNewArguing;
	/// <summary>
	/// Despite its name, toolStripMenuItem1 is declared as a ToolStripSeparator, so it draws a
	/// divider rather than a clickable entry.
	/// </summary>
	System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictAddNewDisagreeing;
	System.Windows.Forms.ContextMenuStrip cxmuRephrase;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseGoToSourceProposition;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseGoToTargetProposition;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseGoToIllocutionaryForce;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseGoToAnchorTransition;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseAddNewAgreeing;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseAddNewRestating;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseProperties;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseDelete;
	System.Windows.Forms.ContextMenuStrip cxmuIllocutionaryForce;
	System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceGoToAnchor;
	System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceGoToContent;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
	System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceProperties;
	System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceDelete;
	System.Windows.Forms.ToolStripMenuItem cxmiSpeakerBookmark;
	System.Windows.Forms.ToolStripMenuItem cxmiSpeakerComment;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionBookmark;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionComment;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionBookmark;
	System.Windows.Forms.ToolStripMenuItem cxmiTransitionComment;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionBookmark;
	System.Windows.Forms.ToolStripMenuItem cxmiPropositionComment;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceBookmark;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceComment;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictBookmark;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictComment;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseBookmark;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseComment;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
	System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceBookmark;
	System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceComment;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
	System.Windows.Forms.Panel paElements;
	RibbonPageGroup ripgAnalyticsContent;
	BarButtonItem bbuAnalyticsContentReadability;
	BarButtonItem bbuAnalyticsContentElementDensity;
	BarButtonItem bbuAnalyticsStructureContextCoverage;
	RibbonPageGroup ripgAnalyticsPatterns;
	/// <summary>
	/// With the two collocation buttons declared earlier, these make four collocation variants:
	/// Lexical, Semantic, LexicalSemantic and SemanticLexical. They sit beside
	/// bbuAnalyticsPatternsCollocation and pmuAnalyticsPatternsCollocation.
	/// </summary>
	BarButtonItem bbuAnalyticsPatternsCollocationLexical;
	BarButtonItem bbuAnalyticsPatternsCollocationLexicalSemantic;
	RibbonPageGroup ripgAnalyticsArgumentation;
	BarButtonItem bbuAnalyticsContextLikeAboutness;
	BarButtonItem bbuAnalyticsContextLikeMindedness;
	BarButtonItem bbuAnalyticsArgumentationC3;
	BarButtonItem bbuAnalyticsContextPositionAdherence;
	BarButtonItem bbuAnalyticsDiscourseCanonicity;
	RibbonPageGroup ripgAnalyticsDiscourse;
	BarButtonItem bbuAnalyticsContentWordFrequency;
	/// <summary>
	/// Like the view panel toggles, this is a BarCheckItem, so the Anonymise entry holds an on/off
	/// state instead of firing once.
	/// </summary>
	BarCheckItem bchkViewShowAnonymise;
	RibbonPageGroup ripgAnalyticsContext;
	BarButtonItem bbuAnalyticsContextPositionReasoning;
	/// <summary>
	/// The Inference, Conflict and Rephrase menus each get a ChangeTo submenu that lists exactly
	/// the other two of these three kinds, so no entry converts an element into its own kind.
	/// </summary>
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceChangeTo;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceChangeToConflict;
	System.Windows.Forms.ToolStripMenuItem cxmiInferenceChangeToRephrase;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictChangeTo;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictChangeToInference;
	System.Windows.Forms.ToolStripMenuItem cxmiConflictChangeToRephrase;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseChangeTo;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseChangeToInference;
	System.Windows.Forms.ToolStripMenuItem cxmiRephraseChangeToConflict;
	/// <summary>
	/// The illocutionary-force ChangeTo submenu offers only Agreeing and Restating, not the full
	/// set of forces found on the Insert ribbon page.
	/// </summary>
	System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceChangeTo;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
	System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceChangeToAgreeing;
	System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceChangeToRestating;
	BarButtonItem bbuAnalyticsSemanticsConceptDistribution;
	/// <summary>
	/// These two locution items and the two ribbon buttons after them bring the Directing and
	/// Declaring forces into both the context menu and the ribbon.
	/// </summary>
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionAddNewDirecting;
	System.Windows.Forms.ToolStripMenuItem cxmiLocutionAddNewDeclaring;
	BarButtonItem bbuInsertIllocutionaryForcesNewDirecting;
	/// <summary>
	/// bbuInsertIllocutionaryForcesNewDeclaring is the last field, and like every field after
	/// m_tvim it has no initializer.
	/// </summary>
	BarButtonItem bbuInsertIllocutionaryForcesNewDeclaring;
	/// <summary>
	/// Only code in this assembly can create the window. It builds the controls first, then routes
	/// editor events to this window's navigation, refresh, sync and delete handling.
	/// </summary>
	internal WndArgumentationModel()
	{
		// The editor fields have no initializer, so they are null until this call assigns them.
		// Every subscription below depends on running after it.
		InitializeComponent();
		// The direct cast throws InvalidCastException if the editor reports an element of another
		// type, while a null element passes through unchanged. Navigation always targets the
		// diagram panel, whichever editor raised it.
		bmkedMain.NavRequested += (_,e) =>
			OpenElementPropertyPage((ArgumentationModelElement)e.Element, BetterTabControl.Panel.First);
		// Any bookmark change redraws the bookmark view, then RefreshUI and RefreshPageData run,
		// so the panel, the window and the open page all reflect the edit.
		bmkedMain.DataChanged += (_,_) =>
		{
			m_bmkvman.Show();
			RefreshUI();
			RefreshPageData();
		};
		// Uses the same cast and diagram target as bookmark navigation, so the same
		// InvalidCastException applies.
		comedMain.NavRequested += (_,e) =>
			OpenElementPropertyPage((ArgumentationModelElement)e.Element, BetterTabControl.Panel.First);
		// Same refresh sequence as for bookmarks, with the comment view in place of the bookmark
		// view.
		comedMain.DataChanged += (_,_) =>
		{
			m_comvman.Show();
			RefreshUI();
			RefreshPageData();
		};
		// A named method is subscribed here, so it can later be detached with -=. The lambdas
		// above cannot be detached that way, because no reference to their delegates is kept.
		txconedMain.LanguageChanged += txconedMain_LanguageChanged;
		// Selection changes and both mouse events go to named methods, just as the language change
		// does. The sync and delete handlers that follow are lambdas and stay attached for the
		// life of the editor.
		diagedMain.ElementSelectionChanged += diagedMain_ElementSelectionChanged;
		diagedMain.ElementRightClick += diagedMain_ElementRightClick;
		diagedMain.ElementDoubleClick += diagedMain_ElementDoubleClick;
		// Forwards the element without a cast, unlike the navigation and delete handlers.
		diagedMain.SyncRequested += (_,e) => SyncElement(e.Element);
		// Cast is deferred, so an element that is not an ArgumentationModelElement throws
		// InvalidCastException only when DeleteElements enumerates the sequence, not at this line.
		// Enumerating it twice repeats the cast over the source.
		diagedMain.DeleteElementsRequested += (_,e) => DeleteElements(e.Elements.Cast<ArgumentationModelElement>());
	}
}
