/*
 * Builds the argumentation-structure analysis page, a partial class derived from
 * PageAnalyserArgumentationModel. Most of its fields are the WinForms and DevExpress controls for
 * three tabs (propositions, positions and themes), plus a few fields of its own. The constructor
 * works in a fixed order. InitializeComponent runs first, then the diagram editor's three element
 * events are subscribed. Next come fixed widths for the columns of the four proposition list
 * views, then an image-list wrapper filled with two image sets, and last the tool strip is passed
 * to MergeToolStrip.
 */
namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics {
	using System.Windows.Forms;
	
	using Eldevia.Basics.Infrastructure;
	using Eldevia.Basics.WinForms;
	using Eldevia.Basics.WinForms.Controls;

	using Eldevia.LogosLink.ArgumentationEngine;
	using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
	using Eldevia.LogosLink.Common;
	using Eldevia.LogosLink.ContextEngine;
	using Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation;
	using Eldevia.LogosLink.Desktop.Pages.Context;
	using Eldevia.LogosLink.OntologyEngine;
	using Eldevia.LogosLink.TeamEngine;




	internal partial class PageAnalyserArgumentationStructure : PageAnalyserArgumentationModel {

		/// <summary>
		/// Wrapper around imglsMain, assigned once in the constructor because it is readonly. It
		/// can only be built after InitializeComponent, since the constructor passes imglsMain to
		/// it and that control must exist by then. The wrapper then receives the context and
		/// argumentation-model image sets.
		/// </summary>
		private readonly BetterImageList m_bimglsMain;

		/// <summary>
		/// Holds an ArgumentationStructureAnalyser. It is not readonly, so unlike m_bimglsMain it
		/// can be reassigned after construction; the constructor leaves it at its default of null.
		/// </summary>
		private ArgumentationStructureAnalyser m_ana;

		/// <summary>
		/// Declared without an access modifier, so C# makes it private, like the other fields. The
		/// constructor does not assign it, so it starts as null.
		/// </summary>
		SelectionLocus m_sl;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Control fields from here on are read by the constructor right after InitializeComponent.
		/// That call has to assign every control the constructor touches, or the constructor throws
		/// a NullReferenceException at the first member access.
		/// </summary>
		private BetterSplitContainer splPropositions;
		private TabControl tabPropositions;
		private TabPage tapGroupedPropositions;
		private TabPage tapAllPropositions;
		private Panel paPropositions;
		private Label laPropositionCount;
		private Label label1;
		private Label label4;
		private Label label3;
		private Label laUnsupportedPropositionCount;
		private Label label2;
		private Label laFinalThesisPropositionCount;
		private Label laKeyFoundationPropositionCount;
		private Label laFinalThesisPropositionPercent;
		private Label laKeyFoundationPropositionPercent;
		private Label laUnsupportedPropositionPercent;
		private Label laPropositionAvgAttack;
		private Label laPropositionAvgSupport;
		private Label label10;
		private Label label8;
		private Label laPropositionAvgFoundation;
		private Label label9;
		private Label laPropositionAvgContentiousness;
		private Label laPropositionAvgCogency;
		private Label label12;
		private Label label11;
		/// <summary>
		/// Layout panel for the grouped-propositions tab. The final-thesis, key-foundation and
		/// unsupported panels declared below each pair a heading label with one of the proposition
		/// list views.
		/// </summary>
		private TableLayoutPanel tlpGroupedPropositions;
		private ToolStrip tsMain3;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tsbuNav;
		private ImageList imglsMain;
		private BetterListView lvAllPropositions;
		private ColumnHeader chAllKey;
		private ColumnHeader chAllContent;
		private ColumnHeader chAllSpeaker;
		private ColumnHeader chAllSupport;
		private ColumnHeader chAllSupportRelative;
		private ColumnHeader chAllAttack;
		private ColumnHeader chAllAttackRelative;
		private ColumnHeader chAllFoundation;
		private ColumnHeader chAllFoundationRelative;
		private ColumnHeader chAllCogency;
		private ColumnHeader chAllCogencyRelative;
		private ColumnHeader chAllContentiousness;
		/// <summary>
		/// Numeric input for the contentiousness exponent. The constructor does not set its range
		/// or value, so whatever InitializeComponent gives it stays in force.
		/// </summary>
		private NumericUpDown nudContentiousnessExponent;
		private Label label5;
		private Panel paUnsupportedPropositions;
		private BetterListView lvUnsupportedPropositions;
		private ColumnHeader chUnsupportedKey;
		private ColumnHeader chUnsupportedContent;
		private ColumnHeader chUnsupportedSpeaker;
		private ColumnHeader chUnsupportedSupport;
		private ColumnHeader chUnsupportedSupportRelative;
		private ColumnHeader chUnsupportedAttack;
		private ColumnHeader chUnsupportedAttackRelative;
		private ColumnHeader chUnsupportedCogency;
		private ColumnHeader chUnsupportedCogencyRelative;
		private ColumnHeader chUnsupportedFoundation;
		private ColumnHeader chUnsupportedFoundationRelative;
		private ColumnHeader chUnsupportedContentiousness;
		private Label label6;
		private Panel paKeyFoundationPropositions;
		private BetterListView lvKeyFoundationPropositions;
		private ColumnHeader chKeyFoundationsKey;
		private ColumnHeader chKeyFoundationsContent;
		private ColumnHeader chKeyFoundationsSpeaker;
		private ColumnHeader chKeyFoundationsSupport;
		private ColumnHeader chKeyFoundationsSupportRelative;
		private ColumnHeader chKeyFoundationsAttack;
		private ColumnHeader chKeyFoundationsAttackRelative;
		private ColumnHeader chKeyFoundationsCogency;
		private ColumnHeader chKeyFoundationsCogencyRelative;
		private ColumnHeader chKeyFoundationsFoundation;
		private ColumnHeader chKeyFoundationsFoundationRelative;
		private ColumnHeader chKeyFoundationsContentiousness;
		private Label label7;
		private Panel paFinalThesisPropositions;
		private BetterListView lvFinalThesisPropositions;
		private ColumnHeader chFinalThesesKey;
		private ColumnHeader chFinalThesesContent;
		private ColumnHeader chFinalThesesSpeaker;
		private ColumnHeader chFinalThesesSupport;
		private ColumnHeader chFinalThesesSupportRelative;
		private ColumnHeader chFinalThesesAttack;
		private ColumnHeader chFinalThesesAttackRelative;
		private ColumnHeader chFinalThesesCogency;
		private ColumnHeader chFinalThesesCogencyRelative;
		private ColumnHeader chFinalThesesFoundation;
		private ColumnHeader chFinalThesesFoundationRelative;
		private ColumnHeader chFinalThesesContentiousness;
		private Label label13;
		private TabControl tabMain;
		private TabPage tapPropositions;
		private TabPage tapThemes;
		private TabPage tapPositions;
		private Panel paPositions;
		private Label laPositionCount;
		private Label label15;
		private Label label16;
		private Label laFinalThesisPositionPercent;
		private Label laFinalThesisPositionCount;
		private Label laKeyFoundationPositionPercent;
		private Label laKeyFoundationPositionCount;
		private Label laUnsupportedPositionPercent;
		private Label laPositionAvgFoundation;
		private Label laPositionAvgContentiousness;
		private Label laPositionAvgAttack;
		private Label laPositionAvgCogency;
		private Label laPositionAvgSupport;
		private Label label27;
		private Label laUnsupportedPositionCount;
		private Label label29;
		private Label label30;
		private Label label31;
		private Label label32;
		private Label label33;
		private Label label34;
		private TabControl tabPositions;
		private TabPage tapAllPositions;
		private TabPage tapGroupedPositions;
		private TableLayoutPanel tlpGroupedPositions;
		private Panel paFinalThesisPositions;
		private Label label35;
		private Panel paUnsupportedPositions;
		private Label label36;
		private Panel paKeyFoundationPositions;
		private Label label37;
		/// <summary>
		/// Positions and themes are shown in DevExpress TreeList controls rather than list views.
		/// None of their columns get widths in the constructor, so their sizes come only from
		/// InitializeComponent.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList tlAllPositions;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsSupport;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsSupportRelative;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsAttack;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsAttackRelative;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsCogency;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsCogencyRelative;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsFoundation;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsFoundationRelative;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAllPositionsContentiousness;
		private DevExpress.XtraTreeList.TreeList tlUnsupportedPositions;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
		private DevExpress.XtraTreeList.TreeList tlFinalThesisPositions;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn22;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn25;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn26;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn27;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn28;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn29;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn30;
		private DevExpress.XtraTreeList.TreeList tlKeyFoundationPositions;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
		private Panel paThemes;
		private Label laThemeCount;
		private Label label17;
		private Label label18;
		private Label laFinalThesisThemePercent;
		private Label laFinalThesisThemeCount;
		private Label laKeyFoundationThemePercent;
		private Label laKeyFoundationThemeCount;
		private Label laUnsupportedThemePercent;
		private Label laThemeAvgFoundation;
		private Label laThemeAvgContentiousness;
		private Label laThemeAvgAttack;
		private Label laThemeAvgCogency;
		private Label laThemeAvgSupport;
		private Label label39;
		private Label laUnsupportedThemeCount;
		private Label label41;
		private Label label42;
		private Label label43;
		private Label label44;
		private Label label45;
		private Label label46;
		private TabControl tabThemes;
		private TabPage tapAllThemes;
		private DevExpress.XtraTreeList.TreeList tlAllThemes;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn31;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn32;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn33;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn34;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn35;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn36;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn37;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn38;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn39;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn40;
		private TabPage tapGroupedThemes;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel paFinalThesisThemes;
		private DevExpress.XtraTreeList.TreeList tlFinalThesisThemes;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn41;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn42;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn43;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn44;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn45;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn46;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn47;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn48;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn49;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn50;
		private Label label47;
		private Panel paUnsupportedThemes;
		private DevExpress.XtraTreeList.TreeList tlUnsupportedThemes;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn51;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn52;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn53;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn54;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn55;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn56;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn57;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn58;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn59;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn60;
		private Label label48;
		private Panel paKeyFoundationThemes;
		private DevExpress.XtraTreeList.TreeList tlKeyFoundationThemes;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn61;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn62;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn63;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn64;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn65;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn66;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn67;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn68;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn69;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn70;
		private Label label49;
		/// <summary>
		/// Diagram editor for propositions. The constructor subscribes to its
		/// ElementSelectionChanged, ElementRightClick and ElementDoubleClick events, so the
		/// matching handler methods must exist on this class with compatible signatures.
		/// </summary>
		private ArgumentationStructureDiagramEditor diagedPropositions;
		/// <summary>
		/// Argumentation-role columns, one per proposition list view. The constructor sets each of
		/// them to 150 pixels, the widest fixed width it assigns.
		/// </summary>
		private ColumnHeader chAllArgumentationRole;
		private ColumnHeader chFinalThesesArgumentationRole;
		private ColumnHeader chUnsupportedArgumentationRole;
		private ColumnHeader chKeyFoundationsArgumentationRole;

		/// <summary>
		/// Wires up the page in dependency order, and every step after the first reads controls
		/// that InitializeComponent must have created. Reordering so that any step runs before
		/// InitializeComponent would dereference a null field. The subscriptions happen once per
		/// page instance, and nothing in this constructor removes them.
		/// </summary>
		public PageAnalyserArgumentationStructure () {
			// Must stay first. The event subscriptions, column widths, image-list wrapper and
			// tool-strip merge below all read controls it assigns.
			InitializeComponent();
			// Hooks the three diagram element events in one place, directly after the editor
			// exists. Moving these lines above InitializeComponent would fail on a null
			// diagedPropositions.
			diagedPropositions.ElementSelectionChanged += diagedPropositions_ElementSelectionChanged;
			diagedPropositions.ElementRightClick += diagedPropositions_ElementRightClick;
			diagedPropositions.ElementDoubleClick += diagedPropositions_ElementDoubleClick;

			// Widths for the all-propositions list. The pattern here repeats for the other three
			// lists: key 90, speaker 120, role 150, each absolute measure (support, attack,
			// cogency, foundation) 75, each relative measure 90, and contentiousness 90. The
			// content column is the only one left out, so its width stays as InitializeComponent
			// set it. Because these assignments run after InitializeComponent, they override any
			// widths set there.
			chAllKey.Width = 90;
			chAllSpeaker.Width = 120;
			chAllArgumentationRole.Width = 150;
			chAllSupport.Width = 75;
			chAllSupportRelative.Width = 90;
			chAllAttack.Width = 75;
			chAllAttackRelative.Width = 90;
			chAllCogency.Width = 75;
			chAllCogencyRelative.Width = 90;
			chAllFoundation.Width = 75;
			chAllFoundationRelative.Width = 90;
			chAllContentiousness.Width = 90;

			// Unsupported-propositions list, with the same width per column kind as the
			// all-propositions list. Columns of one kind therefore line up across the lists; for
			// example, support is 75 and relative support is 90 in every one.
			chUnsupportedKey.Width = 90;
			chUnsupportedSpeaker.Width = 120;
			chUnsupportedArgumentationRole.Width = 150;
			chUnsupportedSupport.Width = 75;
			chUnsupportedSupportRelative.Width = 90;
			chUnsupportedAttack.Width = 75;
			chUnsupportedAttackRelative.Width = 90;
			chUnsupportedCogency.Width = 75;
			chUnsupportedCogencyRelative.Width = 90;
			chUnsupportedFoundation.Width = 75;
			chUnsupportedFoundationRelative.Width = 90;
			chUnsupportedContentiousness.Width = 90;

			// Key-foundation-propositions list, with the same widths again. Its content column is
			// also left unset.
			chKeyFoundationsKey.Width = 90;
			chKeyFoundationsSpeaker.Width = 120;
			chKeyFoundationsArgumentationRole.Width = 150;
			chKeyFoundationsSupport.Width = 75;
			chKeyFoundationsSupportRelative.Width = 90;
			chKeyFoundationsAttack.Width = 75;
			chKeyFoundationsAttackRelative.Width = 90;
			chKeyFoundationsCogency.Width = 75;
			chKeyFoundationsCogencyRelative.Width = 90;
			chKeyFoundationsFoundation.Width = 75;
			chKeyFoundationsFoundationRelative.Width = 90;
			chKeyFoundationsContentiousness.Width = 90;

			// Final-thesis-propositions list, the fourth and last list view to get fixed widths.
			// The positions and themes tree lists get none here.
			chFinalThesesKey.Width = 90;
			chFinalThesesSpeaker.Width = 120;
			chFinalThesesArgumentationRole.Width = 150;
			chFinalThesesSupport.Width = 75;
			chFinalThesesSupportRelative.Width = 90;
			chFinalThesesAttack.Width = 75;
			chFinalThesesAttackRelative.Width = 90;
			chFinalThesesCogency.Width = 75;
			chFinalThesesCogencyRelative.Width = 90;
			chFinalThesesFoundation.Width = 75;
			chFinalThesesFoundationRelative.Width = 90;
			chFinalThesesContentiousness.Width = 90;

			// Wraps imglsMain only after InitializeComponent has created it. Because the field is
			// readonly, this constructor is the only place it can be assigned.
			m_bimglsMain = new BetterImageList(imglsMain);
			// Both loads write into the same m_bimglsMain instance. The context image set goes in
			// first, and the argumentation-model set follows on the next line.
			UiUtils.LoadImageList_Context(m_bimglsMain);
			UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);

			// Passes tsMain3 to the inherited MergeToolStrip as the last step, once the strip and
			// its separator and navigation button exist after InitializeComponent.
			MergeToolStrip (tsMain3);
		}
	}
}
