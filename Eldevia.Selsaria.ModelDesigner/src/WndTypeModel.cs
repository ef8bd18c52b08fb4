/*
 * Shows a type model as a tree of packages, enumerated types and classes in a child window, and
 * routes the selected element to the matching property view. The constructor moves the menu items
 * and toolbar that the designer builds in second menus into the main ones. SetUp must run next: it
 * stores the model and registers the window, then calls LoadModel. LoadModel clears the tree and
 * the element index m_metix, rebuilds them in one of three layouts chosen by the view options, and
 * then selects again the element that was selected before. Every node built here carries a
 * TreeNodeInfo in its Tag, whose Kind decides which of add, edit and delete are allowed.
 */
namespace Eldevia.Selsaria.ModelDesigner {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;
	using Eldevia.Selsaria.ModellingEngine;

	internal partial class WndTypeModel: WndModelBase {
		#region Constructor

		internal WndTypeModel() {
			// InitializeComponent has to come first, because the loops below read the menu items
			// it creates.
			InitializeComponent();
			// Counting up from 6 keeps the moved items in their original order: three items from
			// miModel2 land at 6, 7 and 8, after the first six entries of miModel.
			int iIndex = 6;
			// Each item is taken out of its old collection before it is inserted, so index 0 is
			// always the next item to move and the loop ends once miModel2 is empty. miModel
			// needs at least 6 items already, or Insert throws.
			while (this.miModel2.DropDownItems.Count > 0) {
				this.miModel.DropDownItems.Insert(iIndex, UIHelpers.TakeFirstItem(this.miModel2.DropDownItems));
				++iIndex;
			}
			// miView2's items are added at the end of miView, in their original order.
			while (this.miView2.DropDownItems.Count > 0) {
				this.miView.DropDownItems.Add(UIHelpers.TakeFirstItem(this.miView2.DropDownItems));
			}
			// miModelElement2's items go in from position 2, so two items would land at 2 and 3,
			// and the entries of miModelElement that were at 2 and later move down.
			iIndex = 2;
			while (this.miModelElement2.DropDownItems.Count > 0) {
				this.miModelElement.DropDownItems.Insert(iIndex, UIHelpers.TakeFirstItem(this.miModelElement2.DropDownItems));
				++iIndex;
			}
			// The emptied second menu strip leaves the form, so that an MDI parent that merges the
			// first menu strip it finds (as Mono does) merges musMain.
			this.Controls.Remove(this.musMain2);
			UIHelpers.ExtendToolStrip(this.tsMain, this.tsMain2);
			// The view options must exist before SetUp, because LoadModel reads ShowMode from them
			// and ShowInherited reads them too.
			m_tmovop = new TypeModelViewOptions();
		}

		#endregion // Constructor

		#region Methods

		internal void SetUp(string strFilename, TypeModel tmo) {
			// m_tmo is set before the other calls because LoadModel and every loader below read
			// the model from this field.
			m_tmo = tmo;
			base.SetUp(UIHelpers.MainWindow.GetNextChildWindowId(), strFilename, tmo);
			AttachModelToScripting();
			LoadModel();
			// Mono does not always raise the panel's Resize when the window is first laid out, so
			// the tree is sized here and again once the window is shown.
			splMain_Panel1_Resize(this, EventArgs.Empty);
			Shown += splMain_Panel1_Resize;
		}

		/// <summary>
		/// Picks the overload of ModelElementProperties by runtime type and returns after the first
		/// match. A null element matches none of the casts and ends in the
		/// ArgumentOutOfRangeException, as does any type not listed.
		/// </summary>
		internal override void ShowModelElementProperties(ModelElement me) {
			Package pkg = me as Package;
			if (pkg != null) {
				ModelElementProperties(pkg);
				return;
			}
			EnumeratedType ety = me as EnumeratedType;
			if (ety != null) {
				ModelElementProperties(ety);
				return;
			}
			EnumeratedItem eit = me as EnumeratedItem;
			if (eit != null) {
				ModelElementProperties(eit);
				return;
			}
			Class cl = me as Class;
			if (cl != null) {
				ModelElementProperties(cl);
				return;
			}
			Generalization gen = me as Generalization;
			if (gen != null) {
				// A generalization is shown through its GeneralizedClass, not as itself.
				ModelElementProperties(gen.GeneralizedClass);
				return;
			}
			Property pro = me as Property;
			if (pro != null) {
				ModelElementProperties(pro);
				return;
			}
			ModellingEngine.Attribute att = me as ModellingEngine.Attribute;
			if (att != null) {
				ModelElementProperties(att);
				return;
			}
			SemiAssociation sas = me as SemiAssociation;
			if (sas != null) {
				ModelElementProperties(sas);
				return;
			}
			Association asc = me as Association;
			if (asc != null) {
				// An association is shown through its Primary end.
				ModelElementProperties(asc.Primary);
				return;
			}
			throw new ArgumentOutOfRangeException("me");
		}

		/// <summary>
		/// While the tree has focus, only the tree's selected node counts, and with none selected
		/// the result is null with no fall back to the content tab. Otherwise the current content
		/// tab's TreeNodeInfo is used, if there is a tab.
		/// </summary>
		protected override TreeNodeInfo GetSelectedNodeInfo() {
			if (tvModel.Focused) {
				if (tvModel.SelectedNode != null)
					return (TreeNodeInfo)tvModel.SelectedNode.Tag;
				return null;
			}
			UctlPageBase uctlpg = GetCurrentContentTab();
			if (uctlpg != null) {
				TreeNodeInfo tni = uctlpg.TreeNodeInfo;
				if (tni != null)
					return tni;
			}
			return null;
		}

		/// <summary>
		/// Walks up from tnoStart through its parents and returns the first node whose Kind equals
		/// tnkTarget, including tnoStart itself. It returns null if the root is passed without a
		/// match. The `as` cast relies on each node on the way having a TreeNodeInfo Tag.
		/// </summary>
		private TreeNode GetTreeNodeContext(TreeNode tnoStart, TreeNodeKind tnkTarget) {
			TreeNode tno = tnoStart;
			while (tno != null && (tno.Tag as TreeNodeInfo).Kind != tnkTarget)
				tno = tno.Parent;
			return tno;
		}

		/// <summary>
		/// The numeric value of the node kind ranks what can be done with it. A kind below 1000
		/// allows nothing, 1000 to 9999 allows adding only, and 10000 and up also allows editing
		/// and deleting.
		/// </summary>
		protected bool CanAddNewModelElement() {
			TreeNodeInfo tni = GetSelectedNodeInfo();
			if (tni == null)
				return false;
			return (int)tni.Kind >= 1000;
		}

		protected override bool CanEditModelElement() {
			TreeNodeInfo tni = GetSelectedNodeInfo();
			if (tni == null)
				return false;
			return (int)tni.Kind >= 10000;
		}

		protected override bool CanDeleteModelElement() {
			// Deleting follows exactly the same rule as editing, the kind threshold of 10000.
			return CanEditModelElement();
		}

		protected override void LoadModel() {
			// The selected element has to be read before the tree is cleared, since clearing drops
			// the TreeNodeInfo it comes from. If the selection comes from a content tab, that
			// tab's element is the one selected again.
			ModelElement meSelected = GetSelectedNodeInfo() == null ? null : GetSelectedNodeInfo().ModelElement;
			tvModel.SuspendLayout();
			tvModel.Nodes.Clear();
			// m_metix is filled through AddPrimary as nodes are built, so clearing it along with
			// the nodes keeps it from pointing at nodes of the old tree.
			m_metix.Clear();
			switch (m_tmovop.ShowMode) {
				case TypeModelShowMode.Alphabetically:
					LoadModel_Alphabetically();
					break;
				case TypeModelShowMode.ByPackage:
					LoadModel_ByPackage();
					break;
				case TypeModelShowMode.SpecializationStructure:
					LoadModel_SpecializationStructure();
					break;
				default:
					throw new ArgumentOutOfRangeException("ShowMode");
			}
			// SelectTreeNode looks up the rebuilt node for the same element through the freshly
			// filled m_metix.
			SelectTreeNode(meSelected);
			tvModel.ResumeLayout();
			SetUpUI();
		}

		/// <summary>
		/// Builds three top-level folders. Packages are nested by owner, starting from the packages
		/// with no Owner. Every enumerated type and every class is listed flat under its folder by
		/// Name, whatever its package.
		/// </summary>
		private void LoadModel_Alphabetically() {
			TreeNode tnoPackages = tvModel.Nodes.Add("Packages");
			tnoPackages.ImageKey = tnoPackages.SelectedImageKey = "FolderClosed";
			tnoPackages.Tag = new TreeNodeInfo(TreeNodeKind.PackageContainer);
			foreach (Package pkgRoot in m_tmo.Packages.Where(pkg => pkg.Owner == null).OrderBy(pkg => pkg.Name))
				LoadPackageNode(pkgRoot, tnoPackages);

			TreeNode tnoEnumeratedTypes = tvModel.Nodes.Add("Enumerated types");
			tnoEnumeratedTypes.ImageKey = tnoEnumeratedTypes.SelectedImageKey = "FolderClosed";
			tnoEnumeratedTypes.Tag = new TreeNodeInfo(TreeNodeKind.EnumeratedTypeContainer);
			foreach (EnumeratedType etyItem in m_tmo.EnumeratedTypes.OrderBy(ety => ety.Name))
				LoadEnumeratedTypeNode(etyItem, tnoEnumeratedTypes);

			TreeNode tnoClasses = tvModel.Nodes.Add("Classes");
			tnoClasses.ImageKey = tnoClasses.SelectedImageKey = "FolderClosed";
			tnoClasses.Tag = new TreeNodeInfo(TreeNodeKind.ClassContainer);
			foreach (Class clItem in m_tmo.Classes.OrderBy(cl => cl.Name))
				LoadClassNode(clItem, tnoClasses);
		}

		private void LoadModel_ByPackage() {
			// The "(none)" node comes first and collects the enumerated types and classes whose
			// Package is null. The root packages follow by Name, each holding its own subtree.
			LoadPackageNodeWithContent(null, tvModel.Nodes);
			foreach (Package pkgRoot in m_tmo.Packages.Where(pkg => pkg.Owner == null).OrderBy(pkg => pkg.Name))
				LoadPackageNodeWithContent(pkgRoot, tvModel.Nodes);
		}

		/// <summary>
		/// The packages folder is built just as in the alphabetical layout. Enumerated types start
		/// from those with no GeneralizedEnumeratedType, and classes start from those with no
		/// generalizations. Each of these roots, sorted by Name, goes to the matching
		/// WithDescendants loader.
		/// </summary>
		private void LoadModel_SpecializationStructure() {
			TreeNode tnoPackages = tvModel.Nodes.Add("Packages");
			tnoPackages.ImageKey = tnoPackages.SelectedImageKey = "FolderClosed";
			tnoPackages.Tag = new TreeNodeInfo(TreeNodeKind.PackageContainer);
			foreach (Package pkgRoot in m_tmo.Packages.Where(pkg => pkg.Owner == null).OrderBy(pkg => pkg.Name))
				LoadPackageNode(pkgRoot, tnoPackages);

			TreeNode tnoEnumeratedTypes = tvModel.Nodes.Add("Enumerated types");
			tnoEnumeratedTypes.ImageKey = tnoEnumeratedTypes.SelectedImageKey = "FolderClosed";
			tnoEnumeratedTypes.Tag = new TreeNodeInfo(TreeNodeKind.EnumeratedTypeContainer);
			foreach (EnumeratedType etyRoot in m_tmo.EnumeratedTypes.Where(ety => ety.GeneralizedEnumeratedType == null).OrderBy(ety => ety.Name))
				LoadEnumeratedTypeNodeWithDescendants(etyRoot, tnoEnumeratedTypes);

			TreeNode tnoClasses = tvModel.Nodes.Add("Classes");
			tnoClasses.ImageKey = tnoClasses.SelectedImageKey = "FolderClosed";
			tnoClasses.Tag = new TreeNodeInfo(TreeNodeKind.ClassContainer);
			foreach (Class clRoot in m_tmo.Classes.Where(cl => cl.Generalizations.Count == 0).OrderBy(cl => cl.Name))
				LoadClassNodeWithDescendants(clRoot, tnoClasses);
		}

		private void SelectTreeNode(ModelElement me) {
			// A null element, or one no longer in the rebuilt tree, returns here and leaves the
			// tree with no selection after the Clear in LoadModel.
			if (me == null || !m_metix.Contains(me))
				return;
			TreeNode tno = m_metix[me].PrimaryNode;
			if (tno != null) {
				m_bDoubleClickOnTreeView = false;
				tvModel.SelectedNode = tno;
				// The selected node is expanded and scrolled into view, so a reselected element
				// stays visible after a rebuild.
				tvModel.SelectedNode.Expand();
				tvModel.SelectedNode.EnsureVisible();
			}
		}

		/// <summary>
		/// For a null pkg this builds the "(none)" node. That node is Actionless and is not entered
		/// in m_metix, so it is never selected again by element. For a real package, the
		/// sub-packages are loaded before its own two folders, so child package nodes come first
		/// under it. Each package node, "(none)" included, gets both folders even when they are
		/// empty.
		/// </summary>
		private void LoadPackageNodeWithContent(Package pkg, TreeNodeCollection tnos) {
			TreeNode tnoPackage;
			IEnumerable<EnumeratedType> etys;
			IEnumerable<Class> cls;
			if (pkg == null) {
				tnoPackage = tnos.Add("(none)");
				tnoPackage.ImageKey = tnoPackage.SelectedImageKey = "Package";
				tnoPackage.Tag = new TreeNodeInfo(TreeNodeKind.Actionless);
				etys = m_tmo.EnumeratedTypes.Where(ety => ety.Package == null);
				cls = m_tmo.Classes.Where(cl => cl.Package == null);
			}
			else {
				// The node's first text comes from the function stored in its TreeNodeInfo, not
				// from a separate call.
				TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Package, pkg, me => UIHelpers.GetPackageAsText((Package)me));
				tnoPackage = new TreeNode(tni.GetTextFunction(pkg));
				// Setting Name to the key makes the node reachable by key through the WinForms
				// TreeNodeCollection key lookups.
				tnoPackage.Name = pkg.Key;
				tnoPackage.ImageKey = tnoPackage.SelectedImageKey = "Package";
				tnoPackage.Tag = tni;
				m_metix.AddPrimary(pkg, tnoPackage);
				tnos.Add(tnoPackage);
				foreach (Package pkgChild in pkg.SubPackages.OrderBy(pkgSub => pkgSub.Name))
					LoadPackageNodeWithContent(pkgChild, tnoPackage.Nodes);
				etys = pkg.EnumeratedTypes;
				cls = pkg.Classes;
			}

			TreeNode tnoEnumeratedTypes = tnoPackage.Nodes.Add("Enumerated types");
			tnoEnumeratedTypes.ImageKey = tnoEnumeratedTypes.SelectedImageKey = "FolderClosed";
			tnoEnumeratedTypes.Tag = new TreeNodeInfo(TreeNodeKind.EnumeratedTypeContainer);
			foreach (EnumeratedType etyItem in etys.OrderBy(ety => ety.Name))
				LoadEnumeratedTypeNode(etyItem, tnoEnumeratedTypes);

			TreeNode tnoClasses = tnoPackage.Nodes.Add("Classes");
			tnoClasses.ImageKey = tnoClasses.SelectedImageKey = "FolderClosed";
			tnoClasses.Tag = new TreeNodeInfo(TreeNodeKind.ClassContainer);
			foreach (Class clItem in cls.OrderBy(cl => cl.Name))
				LoadClassNode(clItem, tnoClasses);
		}

		/// <summary>
		/// Adds only the package and, recursively by Name, its sub-packages, with none of their
		/// enumerated types or classes. The alphabetical and specialization layouts list those in
		/// their own folders.
		/// </summary>
		private void LoadPackageNode(Package pkg, TreeNode tnoParent) {
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Package, pkg, me => UIHelpers.GetPackageAsText((Package)me));
			TreeNode tno = new TreeNode(tni.GetTextFunction(pkg));
			tno.Name = pkg.Key;
			tno.ImageKey = tno.SelectedImageKey = "Package";
			tno.Tag = tni;
			m_metix.AddPrimary(pkg, tno);
			tnoParent.Nodes.Add(tno);
			foreach (Package pkgChild in pkg.SubPackages.OrderBy(pkgSub => pkgSub.Name))
				LoadPackageNode(pkgChild, tno);
		}

		/// <summary>
		/// The node is entered in m_metix as the element's primary node. Its children come from
		/// AllItems sorted by AbsoluteName, and each item is passed along with the type it is shown
		/// under.
		/// </summary>
		private void LoadEnumeratedTypeNode(EnumeratedType ety, TreeNode tnoParent) {
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.EnumeratedType, ety, me => UIHelpers.GetEnumeratedTypeAsText((EnumeratedType)me, false));
			TreeNode tno = new TreeNode(tni.GetTextFunction(ety));
			tno.Name = ety.Key;
			tno.ImageKey = tno.SelectedImageKey = "EnumeratedType";
			tno.Tag = tni;
			m_metix.AddPrimary(ety, tno);
			tnoParent.Nodes.Add(tno);
			foreach (EnumeratedItem eitItem in ety.AllItems.OrderBy(eit => eit.AbsoluteName))
				LoadEnumeratedItemNode(ety, eitItem, tno);
		}
		#endregion // Methods

		#region Properties

		/// <summary>
		/// Read from the view options on every call, so it follows any change to m_tmovop.
		/// </summary>
		internal override bool ShowInherited { get { return m_tmovop.ShowInherited; } }
		protected internal TypeModel TypeModel { get { return m_tmo; } }
		internal TypeModelViewOptions ViewOptions { get { return m_tmovop; } }

		#endregion // Properties

		#region Attributes

		/// <summary>
		/// Set in SetUp and read by every loader. It is null until SetUp has run.
		/// </summary>
		protected TypeModel m_tmo;
		/// <summary>
		/// Created in the constructor. It holds the ShowMode that LoadModel switches on and the
		/// ShowInherited flag exposed above.
		/// </summary>
		TypeModelViewOptions m_tmovop;
		/// <summary>
		/// Set to false by SelectTreeNode just before it changes the tree's selection.
		/// </summary>
		bool m_bDoubleClickOnTreeView;

		#endregion // Attributes

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView tvModel;
		/// <summary>
		/// Once the constructor has emptied its menus, this strip is taken off the form.
		/// </summary>
		private System.Windows.Forms.MenuStrip musMain2;
		private System.Windows.Forms.ToolStripMenuItem miModelElement2;
		private System.Windows.Forms.ToolStripMenuItem miModelElementAddNewClass;
		private System.Windows.Forms.ToolStripMenuItem miModelElementAddNewPackage;
		private System.Windows.Forms.ToolStripMenuItem miModelElementAddNewEnumeratedType;
		private System.Windows.Forms.ImageList imglsModelTree;
		private System.Windows.Forms.ToolStripMenuItem miView2;
		private System.Windows.Forms.ToolStripMenuItem miViewShowInherited;
		private System.Windows.Forms.ToolStripMenuItem miViewShowAlphabetically;
		private System.Windows.Forms.ToolStripMenuItem miViewShowByPackage;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem miViewRefresh;
		/// <summary>
		/// Passed along with tsMain to UIHelpers.ExtendToolStrip in the constructor.
		/// </summary>
		private System.Windows.Forms.ToolStrip tsMain2;
		private System.Windows.Forms.ToolStripButton tsbuAddNewPackage;
		private System.Windows.Forms.ToolStripButton tsbuAddNewEnumeratedType;
		private System.Windows.Forms.ToolStripButton tsbuAddNewClass;
		private System.Windows.Forms.ToolStripMenuItem miViewShowSpecializationStructure;
		/// <summary>
		/// The constructor moves every item of this menu into miModel, from position 6 on.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem miModel2;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem miModelExtractBaseModel;
		private System.Windows.Forms.ContextMenuStrip cxmuPackage;
		private System.Windows.Forms.ToolStripMenuItem miPackageDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem miPackageProperties;
		private System.Windows.Forms.ContextMenuStrip cxmuEnumeratedType;
		private System.Windows.Forms.ToolStripMenuItem miEnumeratedTypeDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem miEnumeratedTypeProperties;
		private System.Windows.Forms.ToolStripMenuItem miEnumeratedTypeAddNewEnumeratedItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ContextMenuStrip cxmuEnumeratedItem;
		private System.Windows.Forms.ToolStripMenuItem miEnumeratedItemAddNewEnumeratedItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem miEnumeratedItemDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem miEnumeratedItemProperties;
		private System.Windows.Forms.ToolStripMenuItem miPackageAddNewSubPackage;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ContextMenuStrip cxmuClass;
		private System.Windows.Forms.ToolStripMenuItem miClassAddNewProperty;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem miClassDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem miClassProperties;
		private System.Windows.Forms.ToolStripMenuItem miClassAddNewAttribute;
		private System.Windows.Forms.ToolStripMenuItem miClassAddNewAssociation;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem miClassSpecialize;
		private System.Windows.Forms.ToolStripMenuItem miClassUnspecialize;
		private System.Windows.Forms.ToolStripMenuItem miClassEditSpecialization;
		private System.Windows.Forms.ContextMenuStrip cxmuProperty;
		private System.Windows.Forms.ToolStripMenuItem miPropertyRedefine;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem miPropertyDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem miPropertyProperties;
		private System.Windows.Forms.ToolStripMenuItem miPropertyCopy;
		private System.Windows.Forms.ToolStripMenuItem miPropertyMove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem miPropertyImplementAsAttribute;
		private System.Windows.Forms.ToolStripMenuItem miPropertyImplementAsAssociation;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ContextMenuStrip cxmuAttribute;
		private System.Windows.Forms.ToolStripMenuItem miAttributeCopy;
		private System.Windows.Forms.ToolStripMenuItem miAttributeMove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripMenuItem miAttributeRedefine;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripMenuItem miAttributeDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripMenuItem miAttributeProperties;
		private System.Windows.Forms.ContextMenuStrip cxmuSemiAssociation;
		private System.Windows.Forms.ToolStripMenuItem miSemiAssociationCopy;
		private System.Windows.Forms.ToolStripMenuItem miSemiAssociationMove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem miSemiAssociationRedefine;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		private System.Windows.Forms.ToolStripMenuItem miSemiAssociationDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
		private System.Windows.Forms.ToolStripMenuItem miSemiAssociationProperties;
		private System.Windows.Forms.ToolStripMenuItem miClassBookmark;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
		private System.Windows.Forms.ToolStripMenuItem miPackageBookmark;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
		private System.Windows.Forms.ToolStripMenuItem miEnumeratedTypeBookmark;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
		private System.Windows.Forms.ToolStripMenuItem miEnumeratedItemBookmark;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
		private System.Windows.Forms.ToolStripMenuItem miPropertyBookmark;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
		private System.Windows.Forms.ToolStripMenuItem miAttributeBookmark;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
		private System.Windows.Forms.ToolStripMenuItem miSemiAssociationBookmark;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
		private System.Windows.Forms.ToolStripMenuItem miAttributeShowOwner;
		private System.Windows.Forms.ToolStripMenuItem miAttributeShowRedefined;
		private System.Windows.Forms.ToolStripMenuItem miPropertyShowRedefined;
		private System.Windows.Forms.ToolStripMenuItem miPropertyShowOwner;
		private System.Windows.Forms.ToolStripMenuItem miSemiAssociationShowRedefined;
		private System.Windows.Forms.ToolStripMenuItem miSemiAssociationShowOwner;
		private System.Windows.Forms.ToolStripMenuItem miEnumeratedItemShowOwner;
		private System.Windows.Forms.ToolStripSeparator clOppositeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem miModelElementMerge;
		#endregion


	}
}
