/*
 * Displays the results of a position reasoning analysis as a tree: themes nest by parent theme,
 * each position sits under its owning theme, and each position's reasoning records hang below it.
 * SetUp creates the analyser and loads the speaker and agent pickers, whose change handlers write
 * the chosen filters back to the analyser. ShowData rebuilds the whole tree, but only after a
 * successful run. Every node's Tag holds its element or record, and
 * GetSelectedThemeOrPositionOrPropositionOrArgumentationRelation turns the first selected node's
 * Tag into the element used by the nav button, double-click and sync.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionReasoning;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using DevExpress.XtraTreeList.Nodes;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
	/// <summary>
	/// Implements an analytics page that displays the results of an instance of class <see cref="PositionReasoningAnalyser"/> over a given argumentation model.
	/// </summary>
	internal class PageAnalyserPositionReasoning : PageAnalyserArgumentationModel
	{
		/// <summary>
		/// Wraps imglsMain, which is filled with context and argumentation model icons. The tree
		/// looks icons up by key in imglsMain, and ProcessDpiScaling rescales this wrapper.
		/// </summary>
		private readonly BetterImageList m_bimglsMain;

		/// <summary>
		/// Stays null until SetUp runs, and the Analyser property returns it to the base class.
		/// </summary>
		private PositionReasoningAnalyser? m_ana;

		public PageAnalyserPositionReasoning()
		{
			InitializeComponent();

			m_bimglsMain = new(imglsMain);
			UiUtils.LoadImageList_Context(m_bimglsMain);
			UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
			MergeToolStrip(tsMain3);

			FocusOnShown = tlMain;
		}

		internal override void SetUp(LoadedArgumentationModel larm)
		{
			base.SetUp(larm, "Position Reasoning Analytics", false, false);

			AddExportCommand("Position Reasoning Data", null, ExportPositionReasoningData, null);

			m_ana = new PositionReasoningAnalyser(m_larm.ArgumentationModel);

			itpkSpeaker.SetUp(m_larm, true, m_larm.ArgumentationModel.Speakers);

			if (m_larm.ArgumentationModel.EmbeddedContext == null)
			{
				// Without an embedded context there are no agents to offer, so agent filtering
				// cannot be chosen.
				itpkAgent.Enabled = false;
			}
			else
			{
				itpkAgent.SetUp(LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext, false), true, m_larm.ArgumentationModel.EmbeddedContext.Agents);
			}

			// Loads the analyser's current filters into the pickers. Because the change handlers
			// are already wired, these assignments can write the same values straight back to the
			// analyser.
			itpkSpeaker.SelectedItem = m_ana.Speaker;
			itpkAgent.SelectedItem = m_ana.Agent;
		}

		protected override Analyser Analyser => m_ana;

		protected internal override void ShowData()
		{
			// Until the analysis completes, the tree is left untouched, so earlier results stay
			// visible.
			if (m_ana == null || m_ana.Status != AnalyserStatus.FinishedSuccess) { return; }

			// BeginUpdate and EndUpdate must stay paired so the tree redraws once after the
			// rebuild.
			tlMain.BeginUpdate();
			tlMain.ClearNodes();

			// Themes are appended in dependency order because a theme's parent node is looked up
			// among nodes already in the tree. When no node is tagged with the parent theme, the
			// theme goes at the root.
			foreach (Theme th in m_ana.Dataset.EmbeddedContext.Themes.OrderBy(th => th.DependencySortKey))
			{
				TreeListNode thn = AppendContextElementKindNode(th, tlMain.FindNodes(tlno => tlno.Tag is Theme g && g == th.ParentTheme).FirstOrDefault());

				// Positions are matched to the current theme by OwnerTheme and listed by Id. Only
				// themes from the embedded context are iterated, so a position whose owner theme
				// is not among them gets no node.
				foreach (KeyValuePair<Position, Tree<PositionReasoningRecord>> kvp in m_ana.PositionReasoningResults.Where(kvp => kvp.Key.OwnerTheme == th).OrderBy(kvp => kvp.Key.Id))
				{
					TreeListNode posn = AppendContextElementKindNode(kvp.Key, thn);

					AppendPropositionNodes(kvp.Value, posn);
				}
			}

			// Expanding and fitting columns inside the update batch means the tree is measured and
			// redrawn once, when EndUpdate runs.
			tlMain.ExpandAll();
			tlMain.BestFitColumns();
			tlMain.EndUpdate();
		}

		/// <summary>
		/// Appends a one-cell node under tlnoParent, or at the root when it is null. The Tag keeps
		/// the element so selection can navigate to it.
		/// </summary>
		private TreeListNode AppendContextElementKindNode(ContextElement cxe, TreeListNode tlnoParent)
		{
			TreeListNode posn = tlMain.AppendNode(
				new object[] {
					UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
				},
				tlnoParent);
			posn.Tag = cxe;
			// Context element icons are keyed by the element's runtime type name.
			posn.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);

			return posn;
		}

		/// <summary>
		/// Turns each root record into a node and then hands its children to the secondary method.
		/// The three cell values fill the name, Cogency (N1) and Relative (P2) columns in that
		/// order.
		/// </summary>
		private void AppendPropositionNodes(Tree<PositionReasoningRecord> treRecords, TreeListNode tlnoParent)
		{
			foreach (TreeNode<PositionReasoningRecord> treno in treRecords.RootNodes)
			{
				// Root records must be primary ones; any other record type here throws
				// InvalidCastException.
				PrimaryPositionReasoningRecord rec = (PrimaryPositionReasoningRecord)treno.Content;
				TreeListNode tlnoProp = tlMain.AppendNode(
					new object[] {
						treno.Content.Relationship + " from " + m_larm.ArgumentationModelElementToDisplay(treno.Content.Proposition),
						treno.Content.Cogency,
						treno.Content.RelativeCogency
					},
					tlnoParent);
				tlnoProp.Tag = treno.Content;
				// The image key is a prefix plus the adherence degree. IndexOfKey gives -1 for a
				// missing key, so such a node shows no image.
				tlnoProp.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + rec.AdherenceDegree.ToString());

				AppendPropositionNodes_Secondary(treno.Children, tlnoProp);
			}
		}

		/// <summary>
		/// Walks the record tree depth-first, so each child node appears under its parent record's
		/// node. The text also includes the relation's Key, giving "&lt;relationship&gt;
		/// &lt;key&gt; from &lt;proposition&gt;".
		/// </summary>
		private void AppendPropositionNodes_Secondary(IReadOnlyList<TreeNode<PositionReasoningRecord>> trenosRecords, TreeListNode tlnoParent)
		{
			foreach (TreeNode<PositionReasoningRecord> treno in trenosRecords)
			{
				// Below the roots, every record at any depth must be secondary, since this method
				// recurses into the children.
				SecondaryPositionReasoningRecord rec = (SecondaryPositionReasoningRecord)treno.Content;
				TreeListNode tlnoProp = tlMain.AppendNode(
					new object[] {
						treno.Content.Relationship + " " + rec.ArgumentationRelation.Key + " from " + m_larm.ArgumentationModelElementToDisplay(rec.Proposition),
						treno.Content.Cogency,
						treno.Content.RelativeCogency
					},
					tlnoParent);
				tlnoProp.Tag = treno.Content;
				// Relation icons are keyed by the relation's runtime type name, in the same way as
				// context element icons.
				tlnoProp.StateImageIndex = imglsMain.Images.IndexOfKey(rec.ArgumentationRelation.GetType().Name);

				AppendPropositionNodes_Secondary(treno.Children, tlnoProp);
			}
		}

		/// <summary>
		/// The nav button is enabled only when the first selected node maps to an element. Both the
		/// selection and picker handlers call this.
		/// </summary>
		protected internal override void RefreshUI()
		{
			base.RefreshUI();

			Element? el = GetSelectedThemeOrPositionOrPropositionOrArgumentationRelation();
			tsbuNav.Enabled = el != null;
		}

		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			base.ProcessDpiScaling(dpisc);

			dpisc.ScaleImageList(m_bimglsMain);
		}

		/// <summary>
		/// Looks only at the first selected node, even when several nodes are selected.
		/// </summary>
		private Element? GetSelectedThemeOrPositionOrPropositionOrArgumentationRelation()
		{
			TreeListNode? tlno = tlMain.Selection.FirstOrDefault();
			if (tlno == null) { return null; }

			// Primary records navigate to their proposition and secondary ones to their
			// argumentation relation. Other tags yield null, which disables navigation.
			return tlno.Tag switch
			{
				ContextElement cxe => cxe,
				PrimaryPositionReasoningRecord rec => rec.Proposition,
				SecondaryPositionReasoningRecord rec => rec.ArgumentationRelation,
				_ => null
			};
		}

		#region Event handlers

		private void ExportPositionReasoningData()
		{
			string content = m_ana.ComposePositionReasoningTable(2);
			ServiceFacade.ExportSaveText(m_larm, "Position Reasoning", content);
		}

		private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
		{
			// Handlers assume SetUp has already created the analyser.
			m_ana!.Speaker = (Speaker?)itpkSpeaker.SelectedItem;
			RefreshUI();
		}

		private void itpkAgent_EditValueChanged(object sender, EventArgs e)
		{
			m_ana!.Agent = (Agent?)itpkAgent.SelectedItem;
			RefreshUI();
		}

		private void tsbuNav_Click(object sender, EventArgs e)
		{
			Element? el = GetSelectedThemeOrPositionOrPropositionOrArgumentationRelation();

			switch (el)
			{
				case ContextElement cxe:
					// Context elements open in a view of their owning context, not in this model.
					RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner, false), cxe);
					break;

				// Model elements, meaning propositions and argumentation relations from records,
				// navigate inside this model's panel.
				case ArgumentationModelElement ame:
					RaiseNavRequested(ame, Panel);
					break;
			}
		}

		private void tlMain_DoubleClick(object sender, EventArgs e)
		{
			// PerformClick does nothing while the button is disabled, so a double-click with
			// nothing navigable selected has no effect.
			tsbuNav.PerformClick();
		}

		private void tlMain_SelectionChanged(object sender, EventArgs e)
		{
			// Only argumentation model elements are synced. Themes and positions are context
			// elements, so selecting them syncs nothing.
			if (GetSelectedThemeOrPositionOrPropositionOrArgumentationRelation() is ArgumentationModelElement ame)
			{
				RaiseSyncRequested(ame);
			}

			RefreshUI();

			// Focus goes back to the tree after RefreshUI, so keyboard navigation continues in the
			// list.
			tlMain.Focus();
		}

		#endregion Event handlers

		#region Component Designer generated code

		private System.ComponentModel.IContainer? components = null;
		private ItemPicker itpkAgent;
		private ItemPicker itpkSpeaker;
		private DevExpress.XtraTreeList.TreeList tlMain;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionProposition;
		private System.Windows.Forms.ImageList imglsMain;
		private System.Windows.Forms.ToolStrip tsMain3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbuNav;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCogency;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRelativeCogency;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			itpkAgent = new ItemPicker();
			itpkSpeaker = new ItemPicker();
			tlMain = new DevExpress.XtraTreeList.TreeList();
			tlcPositionProposition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcCogency = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			imglsMain = new System.Windows.Forms.ImageList(components);
			tsMain3 = new System.Windows.Forms.ToolStrip();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			tsbuNav = new System.Windows.Forms.ToolStripButton();
			tlcRelativeCogency = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
			((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
			paResults.SuspendLayout();
			paMainParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tlMain).BeginInit();
			tsMain3.SuspendLayout();
			SuspendLayout();
			// 
			// paResults
			// 
			paResults.Controls.Add(tlMain);
			paResults.Controls.SetChildIndex(tlMain, 0);
			paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
			// 
			// paMainParameters
			// 
			paMainParameters.Controls.Add(itpkAgent);
			paMainParameters.Controls.Add(itpkSpeaker);
			// 
			// itpkAgent
			// 
			itpkAgent.Location = new System.Drawing.Point(163, 2);
			itpkAgent.MenuManager = bmanMain;
			itpkAgent.Name = "itpkAgent";
			itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			itpkAgent.Properties.NullText = "(all agents)";
			itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
			itpkAgent.Size = new System.Drawing.Size(150, 20);
			itpkAgent.TabIndex = 1;
			itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
			// 
			// itpkSpeaker
			// 
			itpkSpeaker.Location = new System.Drawing.Point(7, 2);
			itpkSpeaker.MenuManager = bmanMain;
			itpkSpeaker.Name = "itpkSpeaker";
			itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			itpkSpeaker.Properties.NullText = "(all speakers)";
			itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
			itpkSpeaker.Size = new System.Drawing.Size(150, 20);
			itpkSpeaker.TabIndex = 0;
			itpkSpeaker.EditValueChanged += itpkSpeaker_EditValueChanged;
			// 
			// tlMain
			// 
			tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcPositionProposition, tlcCogency, tlcRelativeCogency });
			tlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			tlMain.Location = new System.Drawing.Point(0, 0);
			tlMain.MenuManager = bmanMain;
			tlMain.Name = "tlMain";
			tlMain.OptionsBehavior.Editable = false;
			tlMain.Size = new System.Drawing.Size(794, 515);
			tlMain.StateImageList = imglsMain;
			tlMain.TabIndex = 1;
			tlMain.SelectionChanged += tlMain_SelectionChanged;
			tlMain.DoubleClick += tlMain_DoubleClick;
			// 
			// tlcPositionProposition
			// 
			tlcPositionProposition.Caption = "Position/Proposition";
			tlcPositionProposition.FieldName = "Position/Proposition";
			tlcPositionProposition.Name = "tlcPositionProposition";
			tlcPositionProposition.Visible = true;
			tlcPositionProposition.VisibleIndex = 0;
			// 
			// tlcCogency
			// 
			tlcCogency.AppearanceCell.Options.UseTextOptions = true;
			tlcCogency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcCogency.AppearanceHeader.Options.UseTextOptions = true;
			tlcCogency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcCogency.Caption = "Cogency";
			tlcCogency.FieldName = "Cogency";
			tlcCogency.Format.FormatString = "N1";
			tlcCogency.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcCogency.Name = "tlcCogency";
			tlcCogency.Visible = true;
			tlcCogency.VisibleIndex = 1;
			// 
			// imglsMain
			// 
			imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tsMain3
			// 
			tsMain3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			tsMain3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsbuNav });
			tsMain3.Location = new System.Drawing.Point(0, 288);
			tsMain3.Name = "tsMain3";
			tsMain3.Size = new System.Drawing.Size(800, 25);
			tsMain3.TabIndex = 15;
			tsMain3.Visible = false;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuNav
			// 
			tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbuNav.Image = Properties.Resources.GoTo;
			tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuNav.Name = "tsbuNav";
			tsbuNav.Size = new System.Drawing.Size(23, 22);
			tsbuNav.ToolTipText = "Navigate to the selected element";
			tsbuNav.Click += tsbuNav_Click;
			// 
			// tlcRelativeCogency
			// 
			tlcRelativeCogency.AppearanceCell.Options.UseTextOptions = true;
			tlcRelativeCogency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcRelativeCogency.AppearanceHeader.Options.UseTextOptions = true;
			tlcRelativeCogency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			tlcRelativeCogency.Caption = "Relative";
			tlcRelativeCogency.FieldName = "Relative";
			tlcRelativeCogency.Format.FormatString = "P2";
			tlcRelativeCogency.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			tlcRelativeCogency.Name = "tlcRelativeCogency";
			tlcRelativeCogency.Visible = true;
			tlcRelativeCogency.VisibleIndex = 2;
			// 
			// PageAnalyserPositionReasoning
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(tsMain3);
			Name = "PageAnalyserPositionReasoning";
			Controls.SetChildIndex(tsMain3, 0);
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
			((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
			paResults.ResumeLayout(false);
			paMainParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tlMain).EndInit();
			tsMain3.ResumeLayout(false);
			tsMain3.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
