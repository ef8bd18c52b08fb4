/*
 * Builds the type-model tree in this designer window from model elements, and runs the commands
 * that add packages, enumerated types, enumerated items, classes and properties. Every Load method
 * creates a TreeNode whose Name is the element's key. It tags the node with a TreeNodeInfo that
 * carries a text function, registers the node in m_metix as primary or secondary, and attaches it
 * to a parent, recursing through specializations and generalizations. Class nodes also get
 * folder-like container nodes. Each add command shows a dialog, creates the element inside a
 * try/catch, marks the window dirty, and then calls LoadModel before selecting the new element.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.ModellingEngine;


namespace Eldevia.Selsaria.ModelDesigner
{
	internal partial class WndTypeModel: WndModelBase
	{

		//
		// ---------------------------------------------------------------------
		//

		#region Loading the model

		/// <summary>
		/// "ety" and "tnoParent" must not be null.
		/// </summary>
		private void LoadEnumeratedTypeNodeWithDescendants(EnumeratedType ety, TreeNode tnoParent)
		{
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.EnumeratedType, ety, (me) =>   // "me" serves to avoid recursion as "ety" would be the ...
					UIHelpers.GetEnumeratedTypeAsText((EnumeratedType)me, false));          // ... variable captured in the closure

			// The first label comes from the same function stored in the tag, so this label and
			// any later GetTextFunction call on the tag follow one rule.
			TreeNode tno = new TreeNode(tni.GetTextFunction(ety));
			// Nodes.Find in LoadEnumeratedItemNode searches by Name, so the key set here is how
			// super items are located later.
			tno.Name = ety.Key;
			tno.ImageKey = tno.SelectedImageKey = "EnumeratedType";
			tno.Tag = tni;
			// The type's own node is its primary entry in m_metix.
			m_metix.AddPrimary(ety, tno);

			tnoParent.Nodes.Add(tno);

			// Load the specialized enumerated types
			foreach (EnumeratedType etySpecialized in ety.SpecializedEnumeratedTypes.OrderBy((etySpecialized) => etySpecialized.Name))
			{
				// Each specialized type is nested under its general type, with siblings ordered by
				// Name, so the depth of the tree matches the depth of specialization.
				LoadEnumeratedTypeNodeWithDescendants(etySpecialized, tno);
			}
		}

		/// <summary>
		/// "eit" and "tnoParentContext" must not be null.
		/// "tnoParentContext" must be an "EnumeratedType" node.
		/// </summary>
		private void LoadEnumeratedItemNode(EnumeratedType etyOwner, EnumeratedItem eit, TreeNode tnoParentContext)
		{
			TreeNode tnoParentActual;
			// An item without a super item sits directly under the type node it was loaded for.
			if (eit.SuperItem == null) tnoParentActual = tnoParentContext;
			else
			{
				// With searchAllChildren set to true, Find scans the whole subtree under the
				// context node for a Name equal to the super item's key, and the first match is
				// used. The super item's node must already be loaded: if there is no match, atno
				// is empty and atno[0] throws IndexOutOfRangeException. For example, if item B has
				// super item A with key "k1", B is added under the node named "k1".
				TreeNode[] atno = tnoParentContext.Nodes.Find(eit.SuperItem.Key, true);
				tnoParentActual = atno[0];
			}

			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.EnumeratedItem, eit, (me) => UIHelpers.GetEnumeratedItemAsText((EnumeratedItem)me));

			TreeNode tno = new TreeNode(tni.GetTextFunction(eit));
			tno.Name = eit.Key;
			tno.ImageKey = tno.SelectedImageKey = "EnumeratedItem";
			tno.Tag = tni;

			// An item owned by a different type than the one being shown is an inherited item. It
			// gets the inherited font and colour and a secondary entry, so the owning type's node
			// keeps the primary entry.
			if (eit.Owner != etyOwner)
			{
				tno.NodeFont = UIHelpers.GetFontForInherited(tvModel.Font);
				tno.ForeColor = UIHelpers.GetTextColorForInherited();
				m_metix.AddSecondary(eit, tno);
			}
			else m_metix.AddPrimary(eit, tno);

			tnoParentActual.Nodes.Add(tno);
		}

		/// <summary>
		/// "cl" and "tnoParent" must not be null.
		/// </summary>
		private void LoadClassNode(Class cl, TreeNode tnoParent)
		{
			// The node representing the class itself
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Class, cl, (me) => UIHelpers.GetClassAsText((Class)me, true));

			TreeNode tno = new TreeNode(tni.GetTextFunction(cl));
			tno.Name = cl.Key;
			tno.ImageKey = tno.SelectedImageKey = "Class";
			tno.Tag = tni;
			m_metix.AddPrimary(cl, tno);

			tnoParent.Nodes.Add(tno);

			// An artificial node collecting the sequence of generalizations for inheriting from more general classes
			TreeNode tnoAncestors = tno.Nodes.Add("Ancestors");
			tnoAncestors.ImageKey = tnoAncestors.SelectedImageKey = "FolderClosed";
			tnoAncestors.Tag = new TreeNodeInfo(TreeNodeKind.Actionless);

			// Load all the generalizations for inheriting from more general classes, sorted by name of the generalized class
			foreach (Generalization gen in cl.Generalizations.OrderBy((gen) => gen.GeneralizedClass.Name))
			{
				LoadAncestorNode(gen, tnoAncestors);
			}

			// An artificial node collecting the sequence of child classes
			TreeNodeInfo tniDescendantsContainer = new TreeNodeInfo(TreeNodeKind.Actionless, cl.Specialization, (me) => UIHelpers.GetDescendantsContainerAsText((Generalization)me));

			TreeNode tnoDescendants = new TreeNode(tniDescendantsContainer.GetTextFunction(cl.Specialization));
			tnoDescendants.ImageKey = tnoDescendants.SelectedImageKey = "FolderClosed";
			tnoDescendants.Tag = tniDescendantsContainer;
			tno.Nodes.Add(tnoDescendants);

			// A class with no specialization keeps an empty Descendants folder that is not
			// registered in m_metix.
			if (cl.Specialization != null)
			{
				m_metix.AddPrimary(cl.Specialization, tnoDescendants);	// Used for modification/deletion

				// Load all the child classes, sorted by name
				foreach (Class clDescendant in cl.Specialization.SpecializedClasses.OrderBy((clDescendant) => clDescendant.Name))
				{
					// Descendants are loaded as secondary nodes, because the class's primary node
					// is the one created by LoadClassNode or LoadClassNodeWithDescendants.
					LoadDescendantNode(clDescendant, tnoDescendants);
				}
			}

			// An artificial node collecting the properties
			TreeNode tnoProperties = tno.Nodes.Add("Properties");
			tnoProperties.ImageKey = tnoProperties.SelectedImageKey = "FolderClosed";
			tnoProperties.Tag = new TreeNodeInfo(TreeNodeKind.PropertyContainer);

			// Load all the properties, sorted by name
			foreach (Property pro in (m_tmovop.ShowInherited ? cl.AllProperties : cl.OwnedProperties).OrderBy((pro) => pro.Name))
			{
				LoadPropertyNode(cl, pro, tnoProperties);
			}

			// An artificial node collecting the attributes
			TreeNode tnoAttributes = tno.Nodes.Add("Attributes");
			tnoAttributes.ImageKey = tnoAttributes.SelectedImageKey = "FolderClosed";
			tnoAttributes.Tag = new TreeNodeInfo(TreeNodeKind.AttributeContainer);

			// Load all the attributes, sorted by name
			foreach (Eldevia.Selsaria.ModellingEngine.Attribute att in (m_tmovop.ShowInherited ? cl.AllAttributes : cl.OwnedAttributes).OrderBy((att) => att.Name))
			{
				// Attributes follow the same owned-or-all choice and styling as properties.
				LoadAttributeNode(cl, att, tnoAttributes);
			}

			// An artificial node collecting the semi-associations
			TreeNode tnoSemiAssociations = tno.Nodes.Add("Semi-associations");
			tnoSemiAssociations.ImageKey = tnoSemiAssociations.SelectedImageKey = "FolderClosed";
			tnoSemiAssociations.Tag = new TreeNodeInfo(TreeNodeKind.SemiAssociationContainer);

			// Load all the semi-associations, sorted by name
			foreach (SemiAssociation saso in (m_tmovop.ShowInherited ? cl.AllSemiAssociations : cl.OwnedSemiAssociations).OrderBy((saso) => saso.Name))
			{
				// Semi-associations follow the same owned-or-all choice and styling as properties.
				LoadSemiAssociationNode(cl, saso, tnoSemiAssociations);
			}
		}

		/// <summary>
		/// "gen" and "tnoParent" must not be null.
		/// </summary>
		private void LoadAncestorNode(Generalization gen, TreeNode tnoParent)
		{
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Generalization, gen, (me) => UIHelpers.GetAncestorAsText((Generalization)me));

			TreeNode tno = new TreeNode(tni.GetTextFunction(gen));
			tno.Name = gen.Key;
			tno.ImageKey = tno.SelectedImageKey = "Class";
			tno.Tag = tni;
			// Ancestor nodes are only secondary views of a generalization.
			m_metix.AddSecondary(gen, tno);

			tnoParent.Nodes.Add(tno);

			// Load all the next generalizations for inheriting from more general classes
			foreach (Generalization genNext in gen.GeneralizedClass.Generalizations.OrderBy((genNext) => genNext.GeneralizedClass.Name))
			{
				// Recursion walks up the generalization chain, nesting each next ancestor under
				// the previous one. A class reachable through two paths therefore appears once per
				// path.
				LoadAncestorNode(genNext, tno);
			}
		}

		/// <summary>
		/// "clDescendant" and "tnoParent" must not be null.
		/// </summary>
		private void LoadDescendantNode(Class clDescendant, TreeNode tnoParent)
		{
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Class, clDescendant, (me) => UIHelpers.GetDescendantAsText((Class)me));

			TreeNode tno = new TreeNode(tni.GetTextFunction(clDescendant));
			tno.Name = clDescendant.Key;
			tno.ImageKey = tno.SelectedImageKey = "Class";
			tno.Tag = tni;
			m_metix.AddSecondary(clDescendant, tno);

			tnoParent.Nodes.Add(tno);

			if (clDescendant.Specialization != null)
			{
				// The specialization is mapped to the descendant class node itself, not to a
				// Descendants folder as in LoadClassNode.
				m_metix.AddSecondary(clDescendant.Specialization, tno);

				// Load all the next descendant classes, sorted by name
				foreach (Class clNext in clDescendant.Specialization.SpecializedClasses.OrderBy((clNext) => clNext.Name))
				{
					// Each level of descendants is nested under its parent class, sorted by Name.
					LoadDescendantNode(clNext, tno);
				}
			}
		}

		/// <summary>
		/// "clOwner", "pro" and "tnoParent" must not be null.
		/// "tnoParent" must be an "Properties" node.
		/// </summary>
		private void LoadPropertyNode(Class clOwner, Property pro, TreeNode tnoParent)
		{
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Property, pro, (me) => UIHelpers.GetPropertyAsText((Property)me, true));

			TreeNode tno = new TreeNode(tni.GetTextFunction(pro));
			tno.Name = pro.Key;
			tno.ImageKey = tno.SelectedImageKey = "Property";
			tno.Tag = tni;
			// Inherited properties are styled like inherited enumerated items.
			if (pro.Owner != clOwner)
			{
				tno.NodeFont = UIHelpers.GetFontForInherited(tvModel.Font);
				tno.ForeColor = UIHelpers.GetTextColorForInherited();
			}
			// The flag is true only when the property is owned by the class being shown, which
			// makes that node primary; inherited copies become secondary.
			m_metix.AddPrimaryOrSecondary(pro, tno, pro.Owner == clOwner);

			tnoParent.Nodes.Add(tno);
		}

		/// <summary>
		/// "clOwner", "att" and "tnoParent" must not be null.
		/// "tnoParent" must be an "Attributes" node.
		/// </summary>
		private void LoadAttributeNode(Class clOwner, Eldevia.Selsaria.ModellingEngine.Attribute att, TreeNode tnoParent)
		{
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Attribute, att, (me) => UIHelpers.GetAttributeAsText((Eldevia.Selsaria.ModellingEngine.Attribute)me, true));

			TreeNode tno = new TreeNode(tni.GetTextFunction(att));
			tno.Name = att.Key;
			tno.ImageKey = tno.SelectedImageKey = "Attribute";
			tno.Tag = tni;
			if (att.Owner != clOwner)
			{
				tno.NodeFont = UIHelpers.GetFontForInherited(tvModel.Font);
				tno.ForeColor = UIHelpers.GetTextColorForInherited();
			}
			// Same rule as for properties: only the owner's attribute node is primary.
			m_metix.AddPrimaryOrSecondary(att, tno, att.Owner == clOwner);

			tnoParent.Nodes.Add(tno);
		}

		/// <summary>
		/// "clOwner", "saso" and "tnoParent" must not be null.
		/// "tnoParent" must be an "SemiAssociations" node.
		/// </summary>
		private void LoadSemiAssociationNode(Class clOwner, SemiAssociation saso, TreeNode tnoParent)
		{
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.SemiAssociation, saso, (me) => UIHelpers.GetSemiAssociationAsText((SemiAssociation)me, true));

			TreeNode tno = new TreeNode(tni.GetTextFunction(saso));
			tno.Name = saso.Key;
			tno.ImageKey = tno.SelectedImageKey = "SemiAssociation";
			tno.Tag = tni;
			if (saso.Owner != clOwner)
			{
				tno.NodeFont = UIHelpers.GetFontForInherited(tvModel.Font);
				tno.ForeColor = UIHelpers.GetTextColorForInherited();
			}
			// Same rule as for properties: only the owner's semi-association node is primary.
			m_metix.AddPrimaryOrSecondary(saso, tno, saso.Owner == clOwner);

			tnoParent.Nodes.Add(tno);
		}

		/// <summary>
		/// "cl" and "tnoParent" must not be null.
		/// </summary>
		private void LoadClassNodeWithDescendants(Class cl, TreeNode tnoParent)
		{
			// Builds only the class hierarchy, with no Ancestors, Descendants or feature folders,
			// but still registers each class as primary.
			TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Class, cl, (me) => UIHelpers.GetClassAsText((Class)me, true));

			TreeNode tno = new TreeNode(tni.GetTextFunction(cl));
			tno.Name = cl.Key;
			tno.ImageKey = tno.SelectedImageKey = "Class";
			tno.Tag = tni;
			m_metix.AddPrimary(cl, tno);

			tnoParent.Nodes.Add(tno);

			// Load the child classes, sorted by name
			if (cl.Specialization != null)
			{
				foreach (Class clSpecialized in cl.Specialization.SpecializedClasses.OrderBy((clSpecialized) => clSpecialized.Name))
				{
					// Every specialized class is recursed into as a full primary class node,
					// ordered by Name.
					LoadClassNodeWithDescendants(clSpecialized, tno);
				}
			}
		}

		#endregion

		//
		// ---------------------------------------------------------------------
		//

		#region Refreshing

		protected override void SetUpUI()
		{
			base.SetUpUI();

			// The command that extracts the base model is enabled only when the model is extended.
			miModelExtractBaseModel.Enabled = m_tmo.IsExtended;
		}

		protected override void ShowInModelTree(ModelElement me)
		{
			// Showing an element in the tree is done only by selecting its node.
			SelectTreeNode(me);
		}

		#endregion

		private void SetUpTreeContextMenu()
		{
			TreeNodeInfo tniSelected = GetSelectedNodeInfo();
			// With nothing selected, or a node without info, the tree has no context menu.
			if (tniSelected == null) { tvModel.ContextMenuStrip = null; return; }

			switch (tniSelected.Kind)
			{
				case TreeNodeKind.Package: tvModel.ContextMenuStrip = cxmuPackage; return;
				case TreeNodeKind.EnumeratedType: tvModel.ContextMenuStrip = cxmuEnumeratedType; return;
				case TreeNodeKind.EnumeratedItem: tvModel.ContextMenuStrip = cxmuEnumeratedItem; return;
				// Ancestor (Generalization) nodes share the class menu.
				case TreeNodeKind.Class: case TreeNodeKind.Generalization: tvModel.ContextMenuStrip = cxmuClass; return;
				case TreeNodeKind.Property: tvModel.ContextMenuStrip = cxmuProperty; return;
				case TreeNodeKind.Attribute: tvModel.ContextMenuStrip = cxmuAttribute; return;
				case TreeNodeKind.SemiAssociation: tvModel.ContextMenuStrip = cxmuSemiAssociation; return;
				// Container and Actionless nodes end up here and get no menu.
				default: tvModel.ContextMenuStrip = null; return;
			}
		}

		//
		// ---------------------------------------------------------------------
		//

		// ---- Commands - Package

		private Package AddNewPackage(Package pkgOwner)
		{
			DlgAddNewPackage dlg = new DlgAddNewPackage();
			dlg.SetUp(m_tmo, pkgOwner);
			// Cancel returns before any change to the model. Any other dialog result continues.
			if (dlg.ShowDialog() == DialogResult.Cancel) return null;

			Package pkg = null;
			try
			{
				// The owner comes from the dialog, which may differ from the pkgOwner it was set
				// up with.
				pkg = m_tmo.AddNewPackage(dlg.Data_Owner, dlg.Data_NameML);
				pkg.DescriptionML = dlg.Data_DescriptionML;
				pkg.CommentsML = dlg.Data_CommentsML;
				// The dirty flag is set only after creation and both text assignments have
				// succeeded.
				m_bIsDirty = true;
			}
			catch (Exception e)
			{
				// On failure the error is shown under the dialog's title and null is returned,
				// with no reload.
				UIHelpers.ShowDlgException(dlg.Text, "The package could not be created.", e);
				return null;
			}

			// The tree is reloaded before selecting, since SelectTreeNode looks up the new
			// package's node, which the reload is expected to create.
			LoadModel();
			SelectTreeNode(pkg);
			// The new package's properties are opened once it is selected.
			ModelElementProperties(pkg);
			return pkg;
		}

		// ---- Commands - Enumerated type

		private EnumeratedType AddNewEnumeratedType()
		{
			Package pkgOwner = null;
			TreeNodeInfo tniSelected = GetSelectedNodeInfo();
			// A selected package node preselects the owner. Any other selection leaves the owner
			// null for the dialog.
			if (tniSelected != null && tniSelected.Kind == TreeNodeKind.Package)
			{
				pkgOwner = tniSelected.ModelElement as Package;
			}

			DlgAddNewEnumeratedType dlg = new DlgAddNewEnumeratedType();
			dlg.SetUp(m_tmo, pkgOwner);
			if (dlg.ShowDialog() == DialogResult.Cancel) return null;

			EnumeratedType ety = null;
			try
			{
				// The general type, name and package all come from the dialog, and
				// Data_Generalized is passed as the generalized type.
				ety = m_tmo.AddNewEnumeratedType(dlg.Data_Generalized, dlg.Data_NameML, dlg.Data_Package);
				ety.DefinitionML = dlg.Data_DefinitionML;
				ety.CommentsML = dlg.Data_CommentsML;
				m_bIsDirty = true;
			}
			catch (Exception e)
			{
				UIHelpers.ShowDlgException(dlg.Text, "The enumerated type could not be created.", e);
				return null;
			}

			LoadModel();
			SelectTreeNode(ety);
			ModelElementProperties(ety);
			return ety;
		}

		private EnumeratedItem AddNewEnumeratedItem(EnumeratedType etyOwner, EnumeratedItem eitSuper)
		{
			DlgAddNewEnumeratedItem dlg = new DlgAddNewEnumeratedItem();
			dlg.SetUp(etyOwner, eitSuper);
			if (dlg.ShowDialog() == DialogResult.Cancel) return null;

			EnumeratedItem eit = null;
			try
			{
				// The item is created on etyOwner, with the super item chosen in the dialog.
				eit = etyOwner.AddNewEnumeratedItem(dlg.Data_SuperItem, dlg.Data_NameML);
				eit.DefinitionML = dlg.Data_DefinitionML;
				eit.CommentsML = dlg.Data_CommentsML;
				m_bIsDirty = true;
			}
			catch (Exception e)
			{
				UIHelpers.ShowDlgException(dlg.Text, "The enumerated item could not be created.", e);
				return null;
			}

			// Unlike the other add commands, no properties view is opened for a new item.
			LoadModel();
			SelectTreeNode(eit);
			return eit;
		}

		// ---- Commands - Class

		private Class AddNewClass()
		{
			Package pkgOwner = null;
			TreeNodeInfo tniSelected = GetSelectedNodeInfo();
			// Owner preselection follows the same rule as in AddNewEnumeratedType.
			if (tniSelected != null && tniSelected.Kind == TreeNodeKind.Package)
			{
				pkgOwner = tniSelected.ModelElement as Package;
			}

			DlgAddNewClass dlg = new DlgAddNewClass();
			dlg.SetUp(m_tmo, pkgOwner);
			if (dlg.ShowDialog() == DialogResult.Cancel) return null;

			Class cl = null;
			try
			{
				cl = m_tmo.AddNewClass(dlg.Data_NameML, dlg.Data_IsAbstract, dlg.Data_Package);
				cl.DefinitionML = dlg.Data_DefinitionML;
				cl.CommentsML = dlg.Data_CommentsML;
				// The aspect flags are set after creation, because AddNewClass takes only the
				// name, the abstract flag and the package.
				cl.IsSubjectiveAspect = dlg.Data_IsSubjectiveAspect;
				cl.IsTemporalAspect = dlg.Data_IsTemporalAspect;
				m_bIsDirty = true;
			}
			catch (Exception e)
			{
				UIHelpers.ShowDlgException(dlg.Text, "The class could not be created.", e);
				return null;
			}

			LoadModel();
			SelectTreeNode(cl);
			ModelElementProperties(cl);
			return cl;
		}

		// ---- Commands - Property

		private Property AddNewProperty(Class cl, Feature featTemplate)
		{
			DlgCreateProperty dlg = new DlgCreateProperty();
			dlg.SetUp(CreateMode.AddNew, cl);

			// A template feature prefills the dialog's fields, and the user can still edit them
			// before confirming. A null template leaves the defaults that SetUp provided.
			if (featTemplate != null)
			{
				dlg.Data_NameML.AssignFrom(featTemplate.NameML);
				dlg.Data_Cardinality = featTemplate.Cardinality;
				dlg.Data_IsSorted = featTemplate.IsSorted;
				dlg.Data_DefinitionML.AssignFrom(featTemplate.DefinitionML);
				dlg.Data_CommentsML.AssignFrom(featTemplate.CommentsML);
				dlg.Data_IsSubjective = featTemplate.IsSubjective;
				dlg.Data_IsConstant = featTemplate.IsConstant;
				dlg.Data_IsTemporal = featTemplate.IsTemporal;
			}

			if (dlg.ShowDialog() == DialogResult.Cancel) return null;

			Property pro = null;
			try
			{
				// The property is added to the class chosen in the dialog, which may differ from
				// cl, with the name and cardinality required at creation.
				pro = dlg.Data_Owner.AddNewProperty(dlg.Data_NameML, dlg.Data_Cardinality);
				pro.IsSorted = dlg.Data_IsSorted;
				pro.DefinitionML = dlg.Data_DefinitionML;
				pro.CommentsML = dlg.Data_CommentsML;
				pro.IsSubjective = dlg.Data_IsSubjective;
				pro.IsConstant = dlg.Data_IsConstant;
				pro.IsTemporal = dlg.Data_IsTemporal;
				// The remaining flags are applied after creation, and the window is marked dirty
				// only once all of them are set.
				m_bIsDirty = true;
			}
			catch (Exception e)
			{
				UIHelpers.ShowDlgException(dlg.Text, "The property could not be created.", e);
				return null;
			}

			// After the reload the new property is selected, with no properties view opened.
			LoadModel();
			SelectTreeNode(pro);
			return pro;
		}
	}
}
