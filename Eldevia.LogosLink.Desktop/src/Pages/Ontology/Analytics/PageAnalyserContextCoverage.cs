/*
 * Shows an ontology's embedded context coverage on four tabs. One tab is a table of cover and
 * total counts per element kind. The other three are trees of linked themes, positions and agents,
 * each with the entities linked to it. SetUp creates the analyser and must run before ShowData,
 * which reads the analyser's results and rebuilds every tree from scratch. The analyser stays null
 * until SetUp runs. Selecting a node in any linked tree enables the navigate button, and
 * double-clicks go through that button. Each export composes its table from the analyser when the
 * command is clicked.
 */
#region Using directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.ContextCoverage;

#endregion

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
	/// <summary>
	/// A page of the LogosLink Desktop application for calculating and viewing the embedded context coverage analytics of an ontology.
	/// </summary>
	internal class PageAnalyserContextCoverage
		: PageAnalyserOntology
	{
		// Constructors

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public PageAnalyserContextCoverage()
		{
			// This must come first, because imglsMain is created inside InitializeComponent and
			// the wrapper below would otherwise receive null.
			InitializeComponent();

			// The wrapper shares imglsMain with the trees, so DPI scaling of the wrapper affects
			// their icons.
			m_bimglsMain = new BetterImageList(imglsMain);
			// Context icons and ontology icons go into one list because the linked trees mix
			// context elements with the entities under them.
			UiUtils.LoadImageList_Context(m_bimglsMain);
			UiUtils.LoadImageList_Ontology(m_bimglsMain);

			// The navigate button is merged into the page's own toolbar.
			MergeToolStrip(tsMain3);

			FocusOnShown = tlMain;
		}



		// Base overrides

		internal override void SetUp(LoadedOntology lon)
		{
			base.SetUp(lon, "Context Coverage Analytics", false, false);

			// The export delegates read m_ana only when invoked, so registering them before the
			// analyser is created further down is fine.
			AddExportCommand("Context Coverage Data", null, ExportContextCoverageData);
			AddExportSeparator();
			AddExportCommand("Linked Themes Data", null, ExportEntitiesOfLinkedThemesData);
			AddExportCommand("Linked Positions Data", null, ExportEntitiesOfLinkedPositionsData);
			AddExportCommand("Linked Agents Data", null, ExportEntitiesOfLinkedAgentsData);

			// The analyser must exist before nudBeta.Value is set. Changing the value raises
			// ValueChanged, which writes m_ana.Beta.
			m_ana = new ContextCoverageAnalyser(m_lon.Ontology);

			// NumericUpDown throws if Beta lies outside the spinner's range, which the designer
			// sets to 0 to 10.
			nudBeta.Value = System.Convert.ToDecimal(m_ana.Beta);
			// This replaces the designer's placeholder text until ShowData fills in the figures.
			laOverallCoverage.Text = string.Empty;
			laOverallWeightedCoverage.Text = string.Empty;
		}

		/// <summary>
		/// Exposes the analyser to the base page; it is null until SetUp has run.
		/// </summary>
		protected override Common.Analyser Analyser => m_ana;

		/// <summary>
		/// With a single part, Join adds no separator; more parameters would be appended to the
		/// array and separated by "; ".
		/// </summary>
		protected override string GetSecondaryParametersText()
		{
			// Two decimals match the spinner's DecimalPlaces.
			return string.Join("; ", new[] { "β: " + DataConversion.DecimalToText(nudBeta.Value, 2) });
		}

		/// <summary>
		/// Each tree is filled between BeginUpdate and EndUpdate, so it is redrawn once after all
		/// its nodes are added rather than once per node.
		/// </summary>
		protected internal override void ShowData()
		{
			// Both labels use two decimals, the same precision as the Coverage column's P2 format.
			laOverallCoverage.Text = DataConversion.DoubleToTextPercent(m_ana.OverallCoverage, 2);
			laOverallWeightedCoverage.Text = DataConversion.DoubleToTextPercent(m_ana.OverallCoverageWeighted, 2);

			// Populate the tree list for context coverage:
			tlMain.BeginUpdate();
			// Clearing first keeps repeated ShowData calls from duplicating nodes.
			tlMain.ClearNodes();

			// The tree has two roots. Ontology elements break down into entities and then
			// categories and atoms; linked context elements break down into themes, positions and
			// agents.
			var tlnoOntologyElement = AppendElementKindNode("Ontology Element", m_ana.OntologyElementCoverage, null);

			var tlnoEntity = AppendElementKindNode("Entity", m_ana.EntityCoverage, tlnoOntologyElement);
			var tlnoCategory = AppendElementKindNode("Category", m_ana.CategoryCoverage, tlnoEntity);
			var tlnoAtom = AppendElementKindNode("Atom", m_ana.AtomCoverage, tlnoEntity);

			var tlnoLinkedContextElement = AppendElementKindNode("Linked Context Element", m_ana.LinkedContextElementCoverage, null);
			var tlnoTheme = AppendElementKindNode("Theme", m_ana.LinkedThemeCoverage, tlnoLinkedContextElement);
			var tlnoPosition = AppendElementKindNode("Position", m_ana.LinkedPositionCoverage, tlnoLinkedContextElement);
			var tlnoAgent = AppendElementKindNode("Agent", m_ana.LinkedAgentCoverage, tlnoLinkedContextElement);

			tlMain.ExpandAll();
			tlMain.BestFitColumns();
			tlMain.EndUpdate();

			// Populate the tree list for linked themes:
			tlThemes.BeginUpdate();
			tlThemes.ClearNodes();

			// Without an embedded context the linked trees are left empty after clearing.
			if(m_ana.Dataset.EmbeddedContext != null)
			{
				// Themes are sorted by DependencySortKey so that a parent theme's node is appended
				// before its children look it up. A parent that is not found yields null, and the
				// theme becomes a root node.
				foreach(var kvpTh in m_ana.EntitiesOfLinkedThemes.OrderBy(kvp => kvp.Key.DependencySortKey))
				{
					var thParent = kvpTh.Key.ParentTheme;

					var tlnoParent = tlThemes.FindNodes(tlno => tlno.Tag is Theme th && th == thParent).FirstOrDefault();
					// The overload that takes entities gives each theme its entity count and one
					// child node per linked entity.
					var tlnoTh = AppendContextElementKindNode(tlThemes, kvpTh.Key, kvpTh.Value, tlnoParent);
				}

				tlThemes.ExpandAll();
				tlThemes.BestFitColumns();
			}
			tlThemes.EndUpdate();

			// Populate the tree list for linked positions:
			tlPositions.BeginUpdate();
			tlPositions.ClearNodes();

			if(m_ana.Dataset.EmbeddedContext != null)
			{
				// Every theme is listed, even one without linked positions, so that positions can
				// hang under their owner theme.
				foreach(var th in m_ana.Dataset.EmbeddedContext.Themes.OrderBy(th => th.DependencySortKey))
				{
					// The pattern variable is named th_ so that it does not clash with the loop
					// variable th.
					var tlnoParent = tlPositions.FindNodes(tlno => tlno.Tag is Theme th_ && th_ == th.ParentTheme).FirstOrDefault();
					// The grouping overload leaves the count cell empty, which tells a theme that
					// only holds positions apart from a linked element with a count.
					var tlnoTh = AppendContextElementKindNode(tlPositions, th, tlnoParent);

					// All positions are scanned again for each theme, so the work grows with
					// themes times positions. A position whose OwnerTheme is not among the
					// context's Themes gets no node.
					foreach(var kvpPn in m_ana.EntitiesOfLinkedPositions.Where(kvp => kvp.Key.OwnerTheme == th))
					{
						// For example, a position linked to three entities gets a node with count
						// 3 and three entity child nodes.
						var tlnoPn = AppendContextElementKindNode(tlPositions, kvpPn.Key, kvpPn.Value, tlnoTh);
					}
				}

				tlPositions.ExpandAll();
				tlPositions.BestFitColumns();
			}
			tlPositions.EndUpdate();

			// Populate the tree list for linked agents:
			tlAgents.BeginUpdate();
			tlAgents.ClearNodes();

			if(m_ana.Dataset.EmbeddedContext != null)
			{
				// This builds the same theme skeleton as the positions tree, so agents can be
				// placed under their themes.
				foreach(var th in m_ana.Dataset.EmbeddedContext.Themes.OrderBy(th => th.DependencySortKey))
				{
					var tlnoParent = tlAgents.FindNodes(tlno => tlno.Tag is Theme th_ && th_ == th.ParentTheme).FirstOrDefault();
					var tlnoTh = AppendContextElementKindNode(tlAgents, th, tlnoParent);

					// Agents are grouped under the owner theme of their root ancestor, matched by
					// Identifier. An agent whose root ancestor has no owner theme matches no theme
					// and is not shown.
					foreach(var kvpAg in m_ana.EntitiesOfLinkedAgents.Where(kvp => kvp.Key.RootAncestor.OwnerTheme?.Identifier == th.Identifier)
						.OrderBy(kvp => kvp.Key.DependencySortKey))
					{
						// Agents are ordered by DependencySortKey, so a parent agent's node is
						// expected to exist by the time its children look it up.
						var agParent = kvpAg.Key.ParentAgent;

						// For a top-level agent the tree is not searched at all.
						var tlnoParentAg = agParent == null ? null : tlAgents.FindNodes(tlno => tlno.Tag is Agent ag && ag == agParent).FirstOrDefault();
						// An agent whose parent is absent, or is not in this tree, is placed
						// directly under its theme.
						var tlnoAg = AppendContextElementKindNode(tlAgents, kvpAg.Key, kvpAg.Value, tlnoParentAg ?? tlnoTh);
					}
				}

				tlAgents.ExpandAll();
				tlAgents.BestFitColumns();
			}
			tlAgents.EndUpdate();
		}

		/// <summary>
		/// The cell order must match tlMain's column order: Element kind, Cover count, Total count,
		/// Coverage. Coverage is a fraction that the P2 format renders as a percentage, so 0.125
		/// appears as 12.50%.
		/// </summary>
		private TreeListNode AppendElementKindNode(string strCaption, CoverageRecord cr, TreeListNode tlnoParent)
		{
			return tlMain.AppendNode
			(
				new object[]
				{
					strCaption,
					cr.CoverCount,
					cr.TotalCount,
					cr.Coverage
				},
				tlnoParent
			);
		}

		/// <summary>
		/// This overload adds a theme used only as a grouping node, so its count cell stays empty.
		/// </summary>
		private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, TreeListNode tlnoParent)
		{
			// The two cells match the two columns of the linked trees: the display text and the
			// Ontology Element Count.
			var tlno = tl.AppendNode
			(
				new object[]
				{
					UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
					null
				},
				tlnoParent
			);
			tlno.Tag = cxe;
			// Icons are keyed by the runtime type name. A missing key gives index -1, which leaves
			// the node without an image.
			tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);

			return tlno;
		}

		/// <summary>
		/// Adds the context element with the number of its linked entities, then one child node per
		/// entity. The ens sequence is enumerated twice.
		/// </summary>
		private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, IEnumerable<Entity> ens, TreeListNode tlnoParent)
		{
			// The count cell holds the number of linked entities, while the entity child nodes
			// below leave their own count cells empty.
			var tlnoCx = tl.AppendNode
				(
				new object[]
				{
				UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
				ens.Count()
				},
				tlnoParent
				);
			// The Tag lets parent lookups and navigation recover the element from the node.
			tlnoCx.Tag = cxe;
			tlnoCx.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);

			foreach(var en in ens)
			{
				var tlnoEn = tl.AppendNode
				(
					new object[]
					{
						m_lon.OntologyElementToDisplay(en),
						null
					},
					tlnoCx
				);
				// The Tag is the Entity itself, so tsbuNav_Click takes the in-ontology navigation
				// path for these nodes.
				tlnoEn.Tag = en;
				tlnoEn.StateImageIndex = imglsMain.Images.IndexOfKey(en.GetType().Name);
			}

			return tlnoCx;
		}

		/// <summary>
		/// This runs on tab switches, selection changes and Beta changes, keeping tsbuNav's enabled
		/// state in step with the current selection.
		/// </summary>
		protected internal override void RefreshUI()
		{
			base.RefreshUI();

			var el = GetSelectedElement();

			// Navigation is enabled only when the active tab has a selected element.
			tsbuNav.Enabled = el != null;
		}

		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			base.ProcessDpiScaling(dpisc);

			dpisc.ScaleImageList(m_bimglsMain);
		}

		private Element? GetSelectedThemeOrEntity()
		{
			// Only the first selected node is used. The as cast yields null when there is no
			// selection or the Tag is not an Element.
			return tlThemes.Selection.FirstOrDefault()?.Tag as Element;
		}

		private Element? GetSelectedPositionOrThemeOrEntity()
		{
			return tlPositions.Selection.FirstOrDefault()?.Tag as Element;
		}

		private Element? GetSelectedAgentOrThemeOrEntity()
		{
			return tlAgents.Selection.FirstOrDefault()?.Tag as Element;
		}

		private Element? GetSelectedElement()
		{
			// Tabs are matched by their Name, so renaming a tab page makes this throw. The
			// coverage tab has no navigable selection.
			switch(tabMain.SelectedTab?.Name)
			{
				// Rows in the coverage tree have no Tag, so this tab has nothing to navigate to.
				case "tapCoverage": return null;
				case "tapThemes": return GetSelectedThemeOrEntity();
				case "tapPositions": return GetSelectedPositionOrThemeOrEntity();
				case "tapAgents": return GetSelectedAgentOrThemeOrEntity();

				default:
					// A null SelectedTab also lands here, because its null name matches no case.
					throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name);
			}
		}



		// Methods: UI

		private void ExportContextCoverageData()
		{
			// The table is composed at click time from the analyser's current results.
			var st = m_ana.ComposeCoverageTable(2);

			ServiceFacade.ExportSaveText(m_lon, "Context Coverage", st);
		}

		private void ExportEntitiesOfLinkedThemesData()
		{
			var st = m_ana.ComposeEntitiesOfLinkedThemesTable();

			ServiceFacade.ExportSaveText(m_lon, "Entities of Linked Themes", st);
		}

		private void ExportEntitiesOfLinkedPositionsData()
		{
			var st = m_ana.ComposeEntitiesOfLinkedPositionsTable();

			ServiceFacade.ExportSaveText(m_lon, "Entities of Linked Positions", st);
		}

		private void ExportEntitiesOfLinkedAgentsData()
		{
			var st = m_ana.ComposeEntitiesOfLinkedAgentsTable();

			ServiceFacade.ExportSaveText(m_lon, "Entities of Linked Agents", st);
		}

		/// <summary>
		/// InitializeComponent attaches this handler after it sets the designer's Value, so the
		/// designer value never triggers it. The first call comes from SetUp, after m_ana exists.
		/// </summary>
		private void nudBeta_ValueChanged(object sender, System.EventArgs e)
		{
			m_ana.Beta = System.Convert.ToDouble(nudBeta.Value);
			// Only Beta is written here; the trees and overall labels change only when ShowData
			// runs.
			RefreshUI();
		}

		private void tsbuNav_Click(object sender, System.EventArgs e)
		{
			// When nothing is selected, el is null and neither branch below runs.
			var el = GetSelectedElement();

			// Entities navigate within this ontology. Context elements open the embedded context
			// that owns them.
			if(el is Entity en)
			{
				RaiseNavRequested(en, Panel);
			}
			else if(el is ContextElement cx)
			{
				// A context element opens in a context loaded from its owning embedded context,
				// with the element itself passed as the target.
				RaiseExternalNavRequested(LoadedContext.FromEmbedded(cx.Owner, false), cx);
			}
		}

		private void tabMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Switching tabs changes which tree GetSelectedElement reads, so the button state must
			// be recomputed.
			RefreshUI();
		}

		private void tlThemes_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking goes through the navigate button, so it follows the same enabling
			// and dispatch as the button.
			tsbuNav.PerformClick();
		}

		private void tlThemes_SelectionChanged(object sender, System.EventArgs e)
		{
			// This keeps tsbuNav enabled only while a node is selected in this tree.
			RefreshUI();
		}

		private void tlPositions_DoubleClick(object sender, System.EventArgs e)
		{
			// Same routing through the navigate button as tlThemes.
			tsbuNav.PerformClick();
		}

		private void tlPositions_SelectionChanged(object sender, System.EventArgs e)
		{
			RefreshUI();
		}

		private void tlAgents_DoubleClick(object sender, System.EventArgs e)
		{
			tsbuNav.PerformClick();
		}

		private void tlAgents_SelectionChanged(object sender, System.EventArgs e)
		{
			RefreshUI();
		}



		// Cleaning up

		/// <summary>
		/// Cleans up resources.
		/// </summary>
		/// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
		protected override void Dispose(bool disposing)
		{
			// imglsMain was created with components as its container, so disposing components also
			// releases the image list.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Fields

		/// <summary>
		/// This wrapper around imglsMain is kept so that ProcessDpiScaling can scale the shared
		/// icons.
		/// </summary>
		private readonly BetterImageList m_bimglsMain;
		/// <summary>
		/// This stays null until SetUp runs; Analyser, ShowData and the export commands all read
		/// it.
		/// </summary>
		private ContextCoverageAnalyser? m_ana;

		private IContainer components;
		private NumericUpDown nudBeta;
		private Label label1;
		private DevExpress.XtraTreeList.TreeList tlMain;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcElementKind;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCoverCount;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCoverage;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTotalCount;
		private Label laOverallWeightedCoverage;
		private Label laOverallCoverage;
		private Label label3;
		private Label label2;
		private TabControl tabMain;
		private TabPage tapCoverage;
		private TabPage tapThemes;
		private TabPage tapPositions;
		private TabPage tapAgents;
		private DevExpress.XtraTreeList.TreeList tlThemes;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeOntologyElementCount;
		private DevExpress.XtraTreeList.TreeList tlPositions;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionOntologyElementCount;
		private DevExpress.XtraTreeList.TreeList tlAgents;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentOntologyElementCount;
		/// <summary>
		/// This list is the StateImageList of the three linked trees; tlMain has no state images,
		/// so its rows show no icons.
		/// </summary>
		private ImageList imglsMain;
		/// <summary>
		/// The designer sets this toolbar invisible, so its items reach the user only through the
		/// merge done in the constructor.
		/// </summary>
		private ToolStrip tsMain3;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tsbuNav;

		#endregion



		// UI initialization

		private void InitializeComponent()
		{
			components = new Container();

			// Initializing properties
			label1 = new Label();
			nudBeta = new NumericUpDown();
			tlMain = new DevExpress.XtraTreeList.TreeList();
			tlcElementKind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcCoverCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcTotalCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcCoverage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			label2 = new Label();
			laOverallCoverage = new Label();
			label3 = new Label();
			laOverallWeightedCoverage = new Label();
			tabMain = new TabControl();
			tapCoverage = new TabPage();
			tapThemes = new TabPage();
			tlThemes = new DevExpress.XtraTreeList.TreeList();
			tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcThemeOntologyElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			imglsMain = new ImageList(components);
			tapPositions = new TabPage();
			tlPositions = new DevExpress.XtraTreeList.TreeList();
			tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcPositionOntologyElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tapAgents = new TabPage();
			tlAgents = new DevExpress.XtraTreeList.TreeList();
			tlcAgentText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcAgentOntologyElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tsMain3 = new ToolStrip();
			toolStripSeparator1 = new ToolStripSeparator();
			tsbuNav = new ToolStripButton();


			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
			pupSecondaryParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
			paResults.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(nudBeta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(tlMain)).BeginInit();
			tabMain.SuspendLayout();
			tapCoverage.SuspendLayout();
			tapThemes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(tlThemes)).BeginInit();
			tapPositions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(tlPositions)).BeginInit();
			tapAgents.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(tlAgents)).BeginInit();
			tsMain3.SuspendLayout();
			SuspendLayout();
			// 
			// pupSecondaryParameters
			// 
			pupSecondaryParameters.Controls.Add(nudBeta);
			pupSecondaryParameters.Controls.Add(label1);
			pupSecondaryParameters.Size = new System.Drawing.Size(81, 28);
			// 
			// paResults
			// 
			paResults.Controls.Add(tabMain);
			paResults.Controls.SetChildIndex(tabMain, 0);
			paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(3, 5);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(17, 13);
			label1.TabIndex = 0;
			label1.Text = "β:";
			// 
			// nudBeta
			// 
			nudBeta.DecimalPlaces = 2;
			nudBeta.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
			nudBeta.Location = new System.Drawing.Point(26, 3);
			nudBeta.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			nudBeta.Name = "nudBeta";
			nudBeta.Size = new System.Drawing.Size(50, 21);
			nudBeta.TabIndex = 1;
			nudBeta.TextAlign = HorizontalAlignment.Right;
			nudBeta.Value = new decimal(new int[] { 2, 0, 0, 0 });
			nudBeta.ValueChanged += nudBeta_ValueChanged;
			// 
			// tlMain
			// 
			tlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcElementKind, tlcCoverCount, tlcTotalCount, tlcCoverage });
			tlMain.Location = new System.Drawing.Point(6, 21);
			tlMain.MenuManager = bmanMain;
			tlMain.Name = "tlMain";
			tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
			tlMain.OptionsBehavior.Editable = false;
			tlMain.Size = new System.Drawing.Size(777, 460);
			tlMain.TabIndex = 4;
			// 
			// tlcElementKind
			// 
			tlcElementKind.Caption = "Element kind";
			tlcElementKind.FieldName = "Element kind";
			tlcElementKind.Name = "tlcElementKind";
			tlcElementKind.Visible = true;
			tlcElementKind.VisibleIndex = 0;
			// 
			// tlcCoverCount
			// 
			tlcCoverCount.AppearanceCell.Options.UseTextOptions = true;
			tlcCoverCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcCoverCount.AppearanceHeader.Options.UseTextOptions = true;
			tlcCoverCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcCoverCount.Caption = "Cover count";
			tlcCoverCount.FieldName = "Cover count";
			tlcCoverCount.Format.FormatString = "N0";
			tlcCoverCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcCoverCount.Name = "tlcCoverCount";
			tlcCoverCount.Visible = true;
			tlcCoverCount.VisibleIndex = 1;
			// 
			// tlcTotalCount
			// 
			tlcTotalCount.AppearanceCell.Options.UseTextOptions = true;
			tlcTotalCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcTotalCount.AppearanceHeader.Options.UseTextOptions = true;
			tlcTotalCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcTotalCount.Caption = "Total count";
			tlcTotalCount.FieldName = "Total count";
			tlcTotalCount.Format.FormatString = "N0";
			tlcTotalCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcTotalCount.Name = "tlcTotalCount";
			tlcTotalCount.Visible = true;
			tlcTotalCount.VisibleIndex = 2;
			// 
			// tlcCoverage
			// 
			tlcCoverage.AppearanceCell.Options.UseTextOptions = true;
			tlcCoverage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcCoverage.AppearanceHeader.Options.UseTextOptions = true;
			tlcCoverage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcCoverage.Caption = "Coverage";
			tlcCoverage.FieldName = "Coverage";
			tlcCoverage.Format.FormatString = "P2";
			tlcCoverage.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcCoverage.Name = "tlcCoverage";
			tlcCoverage.Visible = true;
			tlcCoverage.VisibleIndex = 3;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(6, 3);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(47, 15);
			label2.TabIndex = 0;
			label2.Text = "Overall:";
			// 
			// laOverallCoverage
			// 
			laOverallCoverage.AutoSize = true;
			laOverallCoverage.Location = new System.Drawing.Point(59, 3);
			laOverallCoverage.Name = "laOverallCoverage";
			laOverallCoverage.Size = new System.Drawing.Size(61, 15);
			laOverallCoverage.TabIndex = 1;
			laOverallCoverage.Text = "(laOverall)";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(136, 3);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(99, 15);
			label3.TabIndex = 2;
			label3.Text = "Overall weighted:";
			// 
			// laOverallWeightedCoverage
			// 
			laOverallWeightedCoverage.AutoSize = true;
			laOverallWeightedCoverage.Location = new System.Drawing.Point(241, 3);
			laOverallWeightedCoverage.Name = "laOverallWeightedCoverage";
			laOverallWeightedCoverage.Size = new System.Drawing.Size(112, 15);
			laOverallWeightedCoverage.TabIndex = 3;
			laOverallWeightedCoverage.Text = "(laOverallWeighted)";
			// 
			// tabMain
			// 
			tabMain.Controls.Add(tapCoverage);
			tabMain.Controls.Add(tapThemes);
			tabMain.Controls.Add(tapPositions);
			tabMain.Controls.Add(tapAgents);
			tabMain.Dock = DockStyle.Fill;
			tabMain.Location = new System.Drawing.Point(0, 0);
			tabMain.Name = "tabMain";
			tabMain.SelectedIndex = 0;
			tabMain.Size = new System.Drawing.Size(794, 515);
			tabMain.TabIndex = 0;
			tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
			// 
			// tapCoverage
			// 
			tapCoverage.Controls.Add(tlMain);
			tapCoverage.Controls.Add(laOverallWeightedCoverage);
			tapCoverage.Controls.Add(label2);
			tapCoverage.Controls.Add(laOverallCoverage);
			tapCoverage.Controls.Add(label3);
			tapCoverage.Location = new System.Drawing.Point(4, 24);
			tapCoverage.Name = "tapCoverage";
			tapCoverage.Padding = new Padding(3);
			tapCoverage.Size = new System.Drawing.Size(786, 487);
			tapCoverage.TabIndex = 0;
			tapCoverage.Text = "Coverage";
			tapCoverage.UseVisualStyleBackColor = true;
			// 
			// tapThemes
			// 
			tapThemes.Controls.Add(tlThemes);
			tapThemes.Location = new System.Drawing.Point(4, 24);
			tapThemes.Name = "tapThemes";
			tapThemes.Padding = new Padding(3);
			tapThemes.Size = new System.Drawing.Size(786, 487);
			tapThemes.TabIndex = 1;
			tapThemes.Text = "Linked Themes";
			tapThemes.UseVisualStyleBackColor = true;
			// 
			// tlThemes
			// 
			tlThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcThemeText, tlcThemeOntologyElementCount });
			tlThemes.Dock = DockStyle.Fill;
			tlThemes.Location = new System.Drawing.Point(0, 0);
			tlThemes.MenuManager = bmanMain;
			tlThemes.Name = "tlThemes";
			tlThemes.OptionsBehavior.AllowExpandOnDblClick = false;
			tlThemes.OptionsBehavior.Editable = false;
			tlThemes.Size = new System.Drawing.Size(786, 487);
			tlThemes.StateImageList = imglsMain;
			tlThemes.TabIndex = 1;
			tlThemes.SelectionChanged += tlThemes_SelectionChanged;
			tlThemes.DoubleClick += tlThemes_DoubleClick;
			// 
			// tlcThemeText
			// 
			tlcThemeText.Caption = "Theme";
			tlcThemeText.FieldName = "Theme";
			tlcThemeText.Name = "tlcThemeText";
			tlcThemeText.Visible = true;
			tlcThemeText.VisibleIndex = 0;
			// 
			// tlcThemeOntologyElementCount
			// 
			tlcThemeOntologyElementCount.AppearanceCell.Options.UseTextOptions = true;
			tlcThemeOntologyElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcThemeOntologyElementCount.AppearanceHeader.Options.UseTextOptions = true;
			tlcThemeOntologyElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcThemeOntologyElementCount.Caption = "Ontology Element Count";
			tlcThemeOntologyElementCount.FieldName = "Ontology Element Count";
			tlcThemeOntologyElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcThemeOntologyElementCount.Name = "tlcThemeOntologyElementCount";
			tlcThemeOntologyElementCount.Visible = true;
			tlcThemeOntologyElementCount.VisibleIndex = 1;
			// 
			// imglsMain
			// 
			imglsMain.ColorDepth = ColorDepth.Depth32Bit;
			imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tapPositions
			// 
			tapPositions.Controls.Add(tlPositions);
			tapPositions.Location = new System.Drawing.Point(4, 24);
			tapPositions.Name = "tapPositions";
			tapPositions.Padding = new Padding(3);
			tapPositions.Size = new System.Drawing.Size(786, 487);
			tapPositions.TabIndex = 2;
			tapPositions.Text = "Linked Positions";
			tapPositions.UseVisualStyleBackColor = true;
			// 
			// tlPositions
			// 
			tlPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcPositionText, tlcPositionOntologyElementCount });
			tlPositions.Dock = DockStyle.Fill;
			tlPositions.Location = new System.Drawing.Point(0, 0);
			tlPositions.MenuManager = bmanMain;
			tlPositions.Name = "tlPositions";
			tlPositions.OptionsBehavior.AllowExpandOnDblClick = false;
			tlPositions.OptionsBehavior.Editable = false;
			tlPositions.Size = new System.Drawing.Size(786, 487);
			tlPositions.StateImageList = imglsMain;
			tlPositions.TabIndex = 2;
			tlPositions.SelectionChanged += tlPositions_SelectionChanged;
			tlPositions.DoubleClick += tlPositions_DoubleClick;
			// 
			// tlcPositionText
			// 
			tlcPositionText.Caption = "Position";
			tlcPositionText.FieldName = "Position";
			tlcPositionText.Name = "tlcPositionText";
			tlcPositionText.Visible = true;
			tlcPositionText.VisibleIndex = 0;
			// 
			// tlcPositionOntologyElementCount
			// 
			tlcPositionOntologyElementCount.AppearanceCell.Options.UseTextOptions = true;
			tlcPositionOntologyElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcPositionOntologyElementCount.AppearanceHeader.Options.UseTextOptions = true;
			tlcPositionOntologyElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcPositionOntologyElementCount.Caption = "Ontology Element Count";
			tlcPositionOntologyElementCount.FieldName = "Ontology Element Count";
			tlcPositionOntologyElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcPositionOntologyElementCount.Name = "tlcPositionOntologyElementCount";
			tlcPositionOntologyElementCount.Visible = true;
			tlcPositionOntologyElementCount.VisibleIndex = 1;
			// 
			// tapAgents
			// 
			tapAgents.Controls.Add(tlAgents);
			tapAgents.Location = new System.Drawing.Point(4, 24);
			tapAgents.Name = "tapAgents";
			tapAgents.Padding = new Padding(3);
			tapAgents.Size = new System.Drawing.Size(786, 487);
			tapAgents.TabIndex = 3;
			tapAgents.Text = "Linked Agents";
			tapAgents.UseVisualStyleBackColor = true;
			// 
			// tlAgents
			// 
			tlAgents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcAgentText, tlcAgentOntologyElementCount });
			tlAgents.Dock = DockStyle.Fill;
			tlAgents.Location = new System.Drawing.Point(0, 0);
			tlAgents.MenuManager = bmanMain;
			tlAgents.Name = "tlAgents";
			tlAgents.OptionsBehavior.AllowExpandOnDblClick = false;
			tlAgents.OptionsBehavior.Editable = false;
			tlAgents.Size = new System.Drawing.Size(786, 487);
			tlAgents.StateImageList = imglsMain;
			tlAgents.TabIndex = 3;
			tlAgents.SelectionChanged += tlAgents_SelectionChanged;
			tlAgents.DoubleClick += tlAgents_DoubleClick;
			// 
			// tlcAgentText
			// 
			tlcAgentText.Caption = "Agent";
			tlcAgentText.FieldName = "Agent";
			tlcAgentText.Name = "tlcAgentText";
			tlcAgentText.Visible = true;
			tlcAgentText.VisibleIndex = 0;
			// 
			// tlcAgentOntologyElementCount
			// 
			tlcAgentOntologyElementCount.AppearanceCell.Options.UseTextOptions = true;
			tlcAgentOntologyElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcAgentOntologyElementCount.AppearanceHeader.Options.UseTextOptions = true;
			tlcAgentOntologyElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcAgentOntologyElementCount.Caption = "Ontology Element Count";
			tlcAgentOntologyElementCount.FieldName = "Ontology Element Count";
			tlcAgentOntologyElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcAgentOntologyElementCount.Name = "tlcAgentOntologyElementCount";
			tlcAgentOntologyElementCount.Visible = true;
			tlcAgentOntologyElementCount.VisibleIndex = 1;
			// 
			// tsMain3
			// 
			tsMain3.GripStyle = ToolStripGripStyle.Hidden;
			tsMain3.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, tsbuNav });
			tsMain3.Location = new System.Drawing.Point(0, 288);
			tsMain3.Name = "tsMain3";
			tsMain3.Size = new System.Drawing.Size(800, 25);
			tsMain3.TabIndex = 6;
			tsMain3.Visible = false;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuNav
			// 
			tsbuNav.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbuNav.Image = Properties.Resources.GoTo;
			tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuNav.Name = "tsbuNav";
			tsbuNav.Size = new System.Drawing.Size(23, 22);
			tsbuNav.ToolTipText = "Navigate to the selected element";
			tsbuNav.Click += tsbuNav_Click;
			// 
			// PageAnalyserContextCoverage
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tsMain3);
			Name = "PageAnalyserContextCoverage";
			Controls.SetChildIndex(tsMain3, 0);
			((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).EndInit();
			pupSecondaryParameters.ResumeLayout(false);
			pupSecondaryParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(bmanMain)).EndInit();
			paResults.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(nudBeta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(tlMain)).EndInit();
			tabMain.ResumeLayout(false);
			tapCoverage.ResumeLayout(false);
			tapCoverage.PerformLayout();
			tapThemes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(tlThemes)).EndInit();
			tapPositions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(tlPositions)).EndInit();
			tapAgents.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(tlAgents)).EndInit();
			tsMain3.ResumeLayout(false);
			tsMain3.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
