/*
 * Routes the menu, toolbar and context-menu commands of the type model tree window to the shared
 * editing operations, based on the model element behind the selected tree node. Each context menu
 * has an Opening handler that sets which items are enabled just before the menu appears. Editing
 * items are turned off whenever m_tmo.IsSealed is true, while bookmarking, navigation and
 * properties stay on. Click handlers read the selected node's element with GetSelectedNodeInfo()
 * and, for members, the enclosing Class or EnumeratedType node found through GetTreeNodeContext.
 * View commands write display options into m_tmovop and rebuild the tree with LoadModel.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Graphic tree representation of a TypeModel object. Commands are handled in the inherited base class.
    /// </summary>
    internal partial class WndTypeModel : WndModelBase
    {
        #region Event handling - Wnd event handling
        #region Event handling - Model menu
        /// <summary>
        /// Opens the model that this type model is based on, by handing TypeModel.BaseTypeModel to
        /// Facade.ShowModel.
        /// </summary>
        private void miModelExtractBaseModel_Click(object sender, System.EventArgs e)
        {
            Facade.ShowModel(TypeModel.BaseTypeModel);
        }
        #endregion

        #region Event handling - View menu
        /// <summary>
        /// The three show-mode handlers share one pattern: each stores a TypeModelShowMode in
        /// m_tmovop and then calls LoadModel, so the tree is rebuilt with the new grouping. Setting
        /// the mode alone would not change what is displayed.
        /// </summary>
        private void miViewShowAlphabetically_Click(object sender, System.EventArgs e)
        {
            m_tmovop.ShowMode = TypeModelShowMode.Alphabetically;
            LoadModel();
        }
        private void miViewShowByPackage_Click(object sender, System.EventArgs e)
        {
            m_tmovop.ShowMode = TypeModelShowMode.ByPackage;
            LoadModel();
        }
        private void miViewShowSpecializationStructure_Click(object sender, System.EventArgs e)
        {
            m_tmovop.ShowMode = TypeModelShowMode.SpecializationStructure;
            LoadModel();
        }
        /// <summary>
        /// Copies the menu item's current Checked state into m_tmovop.ShowInherited and reloads the
        /// tree. The Opening handlers further down compare a member's Owner with its enclosing
        /// class node, so they depend on where this option places members.
        /// </summary>
        private void miViewShowInherited_Click(object sender, System.EventArgs e)
        {
            m_tmovop.ShowInherited = this.miViewShowInherited.Checked;
            LoadModel();
        }
        /// <summary>
        /// Refresh calls ShowData rather than LoadModel and leaves the options in m_tmovop
        /// unchanged.
        /// </summary>
        private void miViewRefresh_Click(object sender, System.EventArgs e)
        {
            ShowData();
        }
        #endregion

        #region Event handling - Add new /Tool Strip
        /// <summary>
        /// The null-conditional operator lets this handler run with no node selected. In that case,
        /// or when the selected element is not a Package, package is null and AddNewPackage
        /// receives null.
        /// </summary>
        private void miModelElementAddNewPackage_Click(object sender, EventArgs e)
        {
            Package package = GetSelectedNodeInfo()?.ModelElement as Package;
            AddNewPackage(package);
        }
        private void miModelElementAddNewEnumeratedType_Click(object sender, EventArgs e)
        {
            AddNewEnumeratedType();
        }
        private void miModelElementAddNewClass_Click(object sender, EventArgs e)
        {
            AddNewClass();
        }
        private void miModelElementMerge_Click(object sender, EventArgs e)
        {
            AddByMerge();
        }
        /// <summary>
        /// The toolbar buttons do no work of their own. Each one calls PerformClick on the matching
        /// menu item, so toolbar and menu share one Click handler.
        /// </summary>
        private void tsbuAddNewPackage_Click(object sender, EventArgs e)
        {
            miModelElementAddNewPackage.PerformClick();
        }
        private void tsbuAddNewEnumeratedType_Click(object sender, EventArgs e)
        {
            miModelElementAddNewEnumeratedType.PerformClick();
        }
        private void tsbuAddNewClass_Click(object sender, EventArgs e)
        {
            miModelElementAddNewClass.PerformClick();
        }
        #endregion

        #region Event handling - Context menus
        #region Event handling - Package context menu
        /// <summary>
        /// Runs each time the package context menu opens. Adding a sub-package and deleting are
        /// enabled only while the model is not sealed; Bookmark and Properties are not touched
        /// here.
        /// </summary>
        private void cxmuPackage_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            miPackageAddNewSubPackage.Enabled = !m_tmo.IsSealed;
            miPackageDelete.Enabled = !m_tmo.IsSealed;
        }
        private void miPackageBookmark_Click(object sender, System.EventArgs e)
        {
            // The package handlers call GetSelectedNodeInfo() without a null check and cast its
            // element with as, so they rely on this menu being shown only for a selected package
            // node.
            Package package = GetSelectedNodeInfo().ModelElement as Package;
            AddBookmark(package);
        }
        private void miPackageAddNewSubPackage_Click(object sender, System.EventArgs e)
        {
            // Uses the same AddNewPackage call as the Add-new menu, here with the selected package
            // as the argument.
            Package package = GetSelectedNodeInfo().ModelElement as Package;
            AddNewPackage(package);
        }
        private void miPackageDelete_Click(object sender, System.EventArgs e)
        {
            Package package = GetSelectedNodeInfo().ModelElement as Package;
            ModelElementDelete(package);
        }
        private void miPackageProperties_Click(object sender, System.EventArgs e)
        {
            Package package = GetSelectedNodeInfo().ModelElement as Package;
            ModelElementProperties(package);
        }
        #endregion

        #region Event handling - Enumerated type context menu
        /// <summary>
        /// Only adding an item and deleting depend on the sealed flag; Bookmark and Properties stay
        /// as they are.
        /// </summary>
        private void cxmuEnumeratedType_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            miEnumeratedTypeAddNewEnumeratedItem.Enabled = !m_tmo.IsSealed;
            miEnumeratedTypeDelete.Enabled = !m_tmo.IsSealed;
        }
        private void miEnumeratedTypeBookmark_Click(object sender, EventArgs e)
        {
            EnumeratedType enumeratedType = GetSelectedNodeInfo().ModelElement as EnumeratedType;
            AddBookmark(enumeratedType);
        }
        private void miEnumeratedTypeAddNewEnumeratedItem_Click(object sender, System.EventArgs e)
        {
            EnumeratedType enumeratedType = GetSelectedNodeInfo().ModelElement as EnumeratedType;
            // Passes null as the second argument. The enumerated-item menu further down passes the
            // selected item in that position instead.
            AddNewEnumeratedItem(enumeratedType, null);
        }
        private void miEnumeratedTypeDelete_Click(object sender, System.EventArgs e)
        {
            EnumeratedType enumeratedType = GetSelectedNodeInfo().ModelElement as EnumeratedType;
            ModelElementDelete(enumeratedType);
        }
        private void miEnumeratedTypeProperties_Click(object sender, System.EventArgs e)
        {
            EnumeratedType enumeratedType = GetSelectedNodeInfo().ModelElement as EnumeratedType;
            ModelElementProperties(enumeratedType);
        }
        #endregion

        #region Event handling - Enumerated item context menu
        /// <summary>
        /// Finds the EnumeratedType node that encloses the selected item in the tree and compares
        /// it with the item's Owner. Show owner is enabled only when they differ, that is, when the
        /// item is listed under a type other than the one that owns it.
        /// </summary>
        private void cxmuEnumeratedItem_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            EnumeratedItem enumeratedItem = GetSelectedNodeInfo().ModelElement as EnumeratedItem;
            EnumeratedType enumeratedTypeContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.EnumeratedType)?.Tag
                as TreeNodeInfo)?.ModelElement as EnumeratedType;

            miEnumeratedItemAddNewEnumeratedItem.Enabled = !m_tmo.IsSealed;
            miEnumeratedItemDelete.Enabled = !m_tmo.IsSealed;
            miEnumeratedItemShowOwner.Enabled = enumeratedItem.Owner != enumeratedTypeContext;
        }
        private void miEnumeratedItemBookmark_Click(object sender, EventArgs e)
        {
            EnumeratedItem enumeratedItem = GetSelectedNodeInfo().ModelElement as EnumeratedItem;
            AddBookmark(enumeratedItem);
        }
        private void miEnumeratedItemAddNewEnumeratedItem_Click(object sender, System.EventArgs e)
        {
            EnumeratedItem enumeratedItem = GetSelectedNodeInfo().ModelElement as EnumeratedItem;
            // The new item goes to the enclosing EnumeratedType node in the tree, which need not
            // be enumeratedItem.Owner. The selected item is passed as the second argument.
            EnumeratedType enumeratedTypeContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.EnumeratedType)?.Tag
                as TreeNodeInfo)?.ModelElement as EnumeratedType;
            AddNewEnumeratedItem(enumeratedTypeContext, enumeratedItem);
        }
        private void miEnumeratedItemDelete_Click(object sender, System.EventArgs e)
        {
            EnumeratedItem enumeratedItem = GetSelectedNodeInfo().ModelElement as EnumeratedItem;
            ModelElementDelete(enumeratedItem);
        }
        private void miEnumeratedItemShowOwner_Click(object sender, EventArgs e)
        {
            EnumeratedItem enumeratedItem = GetSelectedNodeInfo().ModelElement as EnumeratedItem;
            // ShowInModelTree receives the item itself, not its Owner.
            ShowInModelTree(enumeratedItem);
        }
        private void miEnumeratedItemProperties_Click(object sender, System.EventArgs e)
        {
            EnumeratedItem enumeratedItem = GetSelectedNodeInfo().ModelElement as EnumeratedItem;
            ModelElementProperties(enumeratedItem);
        }
        #endregion

        #region Event handling - Class context menu
        /// <summary>
        /// The class menu is also used for Generalization nodes. When the selected element is not a
        /// Class, the GeneralizedClass of the Generalization is used. Every Click handler in this
        /// region repeats the same fallback, so a change here must be made in all of them.
        /// </summary>
        private void cxmuClass_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            miClassAddNewProperty.Enabled = !m_tmo.IsSealed;
            miClassAddNewAttribute.Enabled = !m_tmo.IsSealed;
            miClassAddNewAssociation.Enabled = !m_tmo.IsSealed;
            // Specialize and Unspecialize/Edit specialization are mutually exclusive on
            // c.Specialization. For example, in an unsealed model a class whose Specialization is
            // null enables Specialize and disables the other two. If the selected element is
            // neither a Class nor a Generalization, c is null when it reaches this line.
            miClassSpecialize.Enabled = !m_tmo.IsSealed && c.Specialization == null;
            miClassUnspecialize.Enabled = !m_tmo.IsSealed && c.Specialization != null;
            miClassEditSpecialization.Enabled = !m_tmo.IsSealed && c.Specialization != null;
            miClassDelete.Enabled = !m_tmo.IsSealed;
        }
        private void miClassBookmark_Click(object sender, EventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            // Bookmarks the resolved class. For a Generalization node, that is its
            // GeneralizedClass rather than the Generalization itself.
            AddBookmark(c);
        }
        private void miClassAddNewProperty_Click(object sender, System.EventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            // The null second argument to AddNewProperty, AddNewAttribute and AddNewAssociation
            // contrasts with the Copy and Move handlers below, which pass an existing member
            // there.
            AddNewProperty(c, null);
        }
        private void miClassAddNewAttribute_Click(object sender, EventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            AddNewAttribute(c, null);
        }
        private void miClassAddNewAssociation_Click(object sender, EventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            AddNewAssociation(c, null);
        }
        private void miClassSpecialize_Click(object sender, System.EventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            // SpecializeClass, UnSpecializeClass and EditSpecialization are reachable only through
            // the items that the Opening handler enables according to c.Specialization.
            SpecializeClass(c);
        }
        private void miClassUnspecialize_Click(object sender, System.EventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            UnSpecializeClass(c);
        }
        private void miClassEditSpecialization_Click(object sender, System.EventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            EditSpecialization(c);
        }
        private void miClassDelete_Click(object sender, System.EventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            // Deletes the resolved class through the same ModelElementDelete path used for the
            // other element kinds.
            ModelElementDelete(c);
        }
        private void miClassProperties_Click(object sender, System.EventArgs e)
        {
            Class c = GetSelectedNodeInfo().ModelElement as Class;
            if (c == null)
            {
                c = (GetSelectedNodeInfo().ModelElement as Generalization)?.GeneralizedClass;
            }

            ModelElementProperties(c);
        }
        #endregion

        #region Event handling - Property context menu
        /// <summary>
        /// classContext is the Class node that GetTreeNodeContext returns for the selected node,
        /// which can differ from property.Owner. For example, with classContext A and the property
        /// owned by B in an unsealed model: Redefine and Show owner are enabled and Delete is
        /// disabled. With the owner equal to A, the reverse holds.
        /// </summary>
        private void cxmuProperty_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;

            miPropertyCopy.Enabled = !m_tmo.IsSealed;
            miPropertyMove.Enabled = !m_tmo.IsSealed;
            miPropertyImplementAsAttribute.Enabled = !m_tmo.IsSealed;
            miPropertyImplementAsAssociation.Enabled= !m_tmo.IsSealed;
            // Show redefined only navigates, so it depends on IsRedefinition and ignores the
            // sealed flag.
            miPropertyShowRedefined.Enabled = property.IsRedefinition;
            miPropertyRedefine.Enabled = !m_tmo.IsSealed && property.Owner != classContext;
            miPropertyDelete.Enabled = !m_tmo.IsSealed && property.Owner == classContext;
            miPropertyShowOwner.Enabled = property.Owner != classContext;
        }
        private void miPropertyBookmark_Click(object sender, EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            AddBookmark(property);
        }
        private void miPropertyCopy_Click(object sender, EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            
            // Copies the selected property into the enclosing class node's class by passing it to
            // AddNewProperty as the second argument.
            AddNewProperty(classContext, property);
        }
        private void miPropertyMove_Click(object sender, EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // Move is a delete followed by an add. The property is re-added to classContext only
            // when ModelElementDelete with DeleteMode.Move returns true, so a delete that returns
            // false leaves the model unchanged.
            if (ModelElementDelete(property, DeleteMode.Move))
            {
                AddNewProperty(classContext, property);
            }
        }
        private void miPropertyImplementAsAttribute_Click(object sender, EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // The property is first removed in DeleteMode.Implement. Only if that returns true is
            // it passed to AddNewAttribute as the source for a new attribute on classContext.
            if (ModelElementDelete(property, DeleteMode.Implement))
            {
                AddNewAttribute(classContext, property);
            }
        }
        private void miPropertyImplementAsAssociation_Click(object sender, EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // Same sequence as implementing as an attribute, but the new member is created with
            // AddNewAssociation.
            if (ModelElementDelete(property, DeleteMode.Implement))
            {
                AddNewAssociation(classContext, property);
            }
        }
        private void miPropertyShowRedefined_Click(object sender, EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            // Navigates to RedefinedOriginal; the Opening handler enables this item only when
            // IsRedefinition is true.
            ShowInModelTree(property.RedefinedOriginal);
        }
        private void miPropertyRedefine_Click(object sender, EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // Redefines the selected property in the enclosing class. The Opening handler enables
            // this item only when that class is not the property's Owner.
            RedefineProperty(classContext, property);
        }
        private void miPropertyDelete_Click(object sender, EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            // Passes DeleteMode.Delete explicitly and ignores the returned bool, since nothing
            // follows the delete.
            ModelElementDelete(property, DeleteMode.Delete);
        }
        private void miPropertyShowOwner_Click(object sender, EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            // ShowInModelTree receives the property itself, not its Owner.
            ShowInModelTree(property);
        }
        private void miPropertyProperties_Click(object sender, System.EventArgs e)
        {
            Property property = GetSelectedNodeInfo().ModelElement as Property;
            ModelElementProperties(property);
        }
        #endregion
        
        #region Event handling - Attribute context menu
        /// <summary>
        /// Same enabling rules as the property menu, without the two Implement items: Redefine is
        /// enabled when the attribute is listed under a class other than its Owner, and Delete only
        /// when it is listed under its Owner.
        /// </summary>
        private void cxmuAttribute_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Attribute attribute = GetSelectedNodeInfo().ModelElement as Attribute;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;

            miAttributeCopy.Enabled = !m_tmo.IsSealed;
            miAttributeMove.Enabled = !m_tmo.IsSealed;
            miAttributeShowRedefined.Enabled = attribute.IsRedefinition;
            miAttributeRedefine.Enabled = !m_tmo.IsSealed && attribute.Owner != classContext;
            miAttributeDelete.Enabled = !m_tmo.IsSealed && attribute.Owner == classContext;
            miAttributeShowOwner.Enabled = attribute.Owner != classContext;
        }
        private void miAttributeBookmark_Click(object sender, EventArgs e)
        {
            Attribute attribute = GetSelectedNodeInfo().ModelElement as Attribute;
            AddBookmark(attribute);
        }
        private void miAttributeCopy_Click(object sender, EventArgs e)
        {
            Attribute attribute = GetSelectedNodeInfo().ModelElement as Attribute;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // Copies the attribute to the enclosing class node's class by passing it to
            // AddNewAttribute as the second argument.
            AddNewAttribute(classContext, attribute);
        }
        private void miAttributeMove_Click(object sender, EventArgs e)
        {
            Attribute attribute = GetSelectedNodeInfo().ModelElement as Attribute;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // As with properties, the attribute is added to classContext only after a successful
            // delete in DeleteMode.Move.
            if (ModelElementDelete(attribute, DeleteMode.Move))
            {
                AddNewAttribute(classContext, attribute);
            }
        }
        private void miAttributeShowRedefined_Click(object sender, EventArgs e)
        {
            Attribute attribute = GetSelectedNodeInfo().ModelElement as Attribute;
            // Enabled by the Opening handler only when attribute.IsRedefinition is true.
            ShowInModelTree(attribute.RedefinedOriginal);
        }
        private void miAttributeRedefine_Click(object sender, EventArgs e)
        {
            Attribute attribute = GetSelectedNodeInfo().ModelElement as Attribute;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // Redefines the attribute in the enclosing class, which the Opening handler requires
            // to differ from the attribute's Owner.
            RedefineAttribute(classContext, attribute);
        }
        private void miAttributeDelete_Click(object sender, EventArgs e)
        {
            Attribute attribute = GetSelectedNodeInfo().ModelElement as Attribute;
            ModelElementDelete(attribute, DeleteMode.Delete);
        }
        private void miAttributeShowOwner_Click(object sender, EventArgs e)
        {
            Attribute attribute = GetSelectedNodeInfo().ModelElement as Attribute;
            ShowInModelTree(attribute);
        }
        private void miAttributeProperties_Click(object sender, System.EventArgs e)
        {
            Attribute attribute = GetSelectedNodeInfo().ModelElement as Attribute;
            ModelElementProperties(attribute);
        }
        #endregion

        #region Event handling - Semi-association context menu
        /// <summary>
        /// A SemiAssociation node follows the same Owner-versus-enclosing-class rules as properties
        /// and attributes for Redefine, Delete and Show owner.
        /// </summary>
        private void cxmuSemiAssociation_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SemiAssociation semiAssociation = GetSelectedNodeInfo().ModelElement as SemiAssociation;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;

            miSemiAssociationCopy.Enabled = !m_tmo.IsSealed;
            miSemiAssociationMove.Enabled = !m_tmo.IsSealed;
            miSemiAssociationShowRedefined.Enabled = semiAssociation.IsRedefinition;
            miSemiAssociationRedefine.Enabled = !m_tmo.IsSealed && semiAssociation.Owner != classContext;
            miSemiAssociationDelete.Enabled = !m_tmo.IsSealed && semiAssociation.Owner == classContext;
            miSemiAssociationShowOwner.Enabled = semiAssociation.Owner != classContext;
        }
        private void miSemiAssociationBookmark_Click(object sender, EventArgs e)
        {
            SemiAssociation semiAssociation = GetSelectedNodeInfo().ModelElement as SemiAssociation;
            AddBookmark(semiAssociation);
        }
        private void miSemiAssociationCopy_Click(object sender, EventArgs e)
        {
            SemiAssociation semiAssociation = GetSelectedNodeInfo().ModelElement as SemiAssociation;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // The copy uses the Primary of the owning Association, not the selected
            // SemiAssociation. Copying from either semi-association therefore gives the same
            // result.
            AddNewAssociation(classContext, semiAssociation.Association.Primary);
        }
        private void miSemiAssociationMove_Click(object sender, EventArgs e)
        {
            SemiAssociation semiAssociation = GetSelectedNodeInfo().ModelElement as SemiAssociation;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // Move deletes the whole Association in DeleteMode.Move rather than just the selected
            // semi-association. On success it re-adds from Association.Primary, read again after
            // the delete, to classContext.
            if (ModelElementDelete(semiAssociation.Association, DeleteMode.Move))
            {
                AddNewAssociation(classContext, semiAssociation.Association.Primary);
            }
        }
        private void miSemiAssociationShowRedefined_Click(object sender, EventArgs e)
        {
            SemiAssociation semiAssociation = GetSelectedNodeInfo().ModelElement as SemiAssociation;
            // Navigates to the semi-association's RedefinedOriginal, enabled only when
            // IsRedefinition is true.
            ShowInModelTree(semiAssociation.RedefinedOriginal);
        }
        private void miSemiAssociationRedefine_Click(object sender, EventArgs e)
        {
            SemiAssociation semiAssociation = GetSelectedNodeInfo().ModelElement as SemiAssociation;
            Class classContext = (GetTreeNodeContext(tvModel.SelectedNode, TreeNodeKind.Class)?.Tag
                as TreeNodeInfo)?.ModelElement as Class;
            // Redefines the semi-association in the enclosing class, which the Opening handler
            // requires to differ from its Owner.
            RedefineSemiAssociation(classContext, semiAssociation);
        }
        private void miSemiAssociationDelete_Click(object sender, EventArgs e)
        {
            SemiAssociation semiAssociation = GetSelectedNodeInfo().ModelElement as SemiAssociation;
            // Unlike the property and attribute Delete handlers, this passes the semi-association
            // itself with no DeleteMode argument.
            ModelElementDelete(semiAssociation);
        }
        private void miSemiAssociationShowOwner_Click(object sender, EventArgs e)
        {
            SemiAssociation semiAssociation = GetSelectedNodeInfo().ModelElement as SemiAssociation;
            // ShowInModelTree receives the semi-association itself, not its Owner.
            ShowInModelTree(semiAssociation);
        }
        private void miSemiAssociationProperties_Click(object sender, System.EventArgs e)
        {
            SemiAssociation semiAssociation = GetSelectedNodeInfo().ModelElement as SemiAssociation;
            // Opens the properties of the selected semi-association, not of its owning
            // Association.
            ModelElementProperties(semiAssociation);
        }
        #endregion
        #endregion
        #endregion
    }
}
