/*
 * Turns edit requests from the type model's editing controls into calls on the window's
 * model-changing operations, and writes the affected model part back into the event's Return when
 * a change is made. A request carries either a single Target or a Targets array, where index 0 is
 * the destination class or enumerated type and index 1 is the part being added, copied, moved,
 * implemented or redefined. Move and implement requests first remove the source element in the
 * matching DeleteMode and re-add it under the destination only if that removal succeeds. The
 * window's designer components are released on disposal.
 */
using System;
using System.Windows.Forms;

using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.DataExchange;
using Eldevia.Selsaria.Scripting;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;

namespace Eldevia.Selsaria.ModelDesigner
{
    internal partial class WndTypeModel : WndModelBase
    {
        #region event handlers (of data model changes)
        private void uctl_RequestAddNewEnumeratedItem(object sender, ModelPartsNEventArgs e)
        {
            // Targets[0] is the enumerated type and Targets[1] the item given to
            // AddNewEnumeratedItem, and Return receives whatever that call produces.
            e.Return = AddNewEnumeratedItem((EnumeratedType)e.Targets[0], (EnumeratedItem)e.Targets[1]);
        }

        private void uctl_RequestAddNewProperty(object sender, ModelPartEventArgs e)
        {
            // Passing null as the second argument asks for a fresh property rather than a copy of
            // an existing one, and the attribute and association handlers below do the same.
            e.Return = AddNewProperty((Class)e.Target, null);
        }

        private void uctl_RequestAddNewAttribute(object sender, ModelPartEventArgs e)
        {
            e.Return = AddNewAttribute((Class)e.Target, null);
        }

        private void uctl_RequestAddNewAssociation(object sender, ModelPartEventArgs e)
        {
            e.Return = AddNewAssociation((Class)e.Target, null);
        }

        private void uctl_RequestCopyProperty(object sender, ModelPartsNEventArgs e)
        {
            e.Return = AddNewProperty((Class)e.Targets[0], (Property)e.Targets[1]);
        }

        private void uctl_RequestCopyAttribute(object sender, ModelPartsNEventArgs e)
        {
            e.Return = AddNewAttribute((Class)e.Targets[0], (Attribute)e.Targets[1]);
        }

        private void uctl_RequestCopyAssociation(object sender, ModelPartsNEventArgs e)
        {
            // The association is copied through its Primary end, so AddNewAssociation receives
            // that end rather than the association object.
            e.Return = AddNewAssociation((Class)e.Targets[0], ((Association)e.Targets[1]).Primary);
        }

        private void uctl_RequestMoveProperty(object sender, ModelPartsNEventArgs e)
        {
            // Removal has to succeed before the element is re-added under Targets[0]. If
            // ModelElementDelete returns false, nothing is added and Return stays unset, so the
            // caller can tell the move did not happen.
            if (ModelElementDelete((Property)e.Targets[1], DeleteMode.Move))
            {
                e.Return = AddNewProperty((Class)e.Targets[0], (Property)e.Targets[1]);
            }
        }

        private void uctl_RequestMoveAttribute(object sender, ModelPartsNEventArgs e)
        {
            if (ModelElementDelete((Attribute)e.Targets[1], DeleteMode.Move))
            {
                e.Return = AddNewAttribute((Class)e.Targets[0], (Attribute)e.Targets[1]);
            }
        }

        private void uctl_RequestMoveAssociation(object sender, ModelPartsNEventArgs e)
        {
            if (ModelElementDelete((Association)e.Targets[1], DeleteMode.Move))
            {
                e.Return = AddNewAssociation((Class)e.Targets[0], ((Association)e.Targets[1]).Primary);
            }
        }

        private void uctl_RequestImplementPropertyAsAttribute(object sender, ModelPartsNEventArgs e)
        {
            // The property is removed with DeleteMode.Implement and then passed to
            // AddNewAttribute, so the new attribute is built from that property.
            if (ModelElementDelete((Property)e.Targets[1], DeleteMode.Implement))
            {
                e.Return = AddNewAttribute((Class)e.Targets[0], (Property)e.Targets[1]);
            }
        }

        private void uctl_RequestImplementPropertyAsAssociation(object sender, ModelPartsNEventArgs e)
        {
            if (ModelElementDelete((Property)e.Targets[1], DeleteMode.Implement))
            {
                // This path is the same as the attribute case, except that AddNewAssociation
                // receives the removed property.
                e.Return = AddNewAssociation((Class)e.Targets[0], (Property)e.Targets[1]);
            }
        }

        private void uctl_RequestRedefineProperty(object sender, ModelPartsNEventArgs e)
        {
            e.Return = RedefineProperty((Class)e.Targets[0], (Property)e.Targets[1]);
        }

        private void uctl_RequestRedefineAttribute(object sender, ModelPartsNEventArgs e)
        {
            e.Return = RedefineAttribute((Class)e.Targets[0], (Attribute)e.Targets[1]);
        }

        private void uctl_RequestRedefineSemiAssociation(object sender, ModelPartsNEventArgs e)
        {
            e.Return = RedefineSemiAssociation((Class)e.Targets[0], (SemiAssociation)e.Targets[1]);
        }

        private void uctl_RequestMakeDominantGeneralization(object sender, ModelPartsNEventArgs e)
        {
            // On success Return is the existing class from Targets[0] rather than a new part,
            // which signals that this class changed.
            if (MakeDominantGeneralization((Class)e.Targets[0], (Class)e.Targets[1]))
            {
                e.Return = (Class)e.Targets[0];
            }
        }

        private void uctl_RequestSpecializeClass(object sender, ModelPartEventArgs e)
        {
            e.Return = SpecializeClass((Class)e.Target);
        }

        private void uctl_RequestUnSpecializeClass(object sender, ModelPartEventArgs e)
        {
            // Return is set only when UnSpecializeClass reports true, and is otherwise left unset.
            if (UnSpecializeClass((Class)e.Target))
            {
                e.Return = (Class)e.Target;
            }
        }

        private void uctl_RequestEditSpecialization(object sender, ModelPartEventArgs e)
        {
            if (EditSpecialization((Class)e.Target))
            {
                e.Return = (Class)e.Target;
            }
        }

        private void uctl_RequestRemoveSpecializedClass(object sender, ModelPartsNEventArgs e)
        {
            if (RemoveSpecializedClass((Class)e.Targets[0], (Class)e.Targets[1]))
            {
                e.Return = (Class)e.Targets[0];
            }
        }

        private void uctl_RequestDelete(object sender, ModelPartEventArgs e)
        {
            ModelPart mp = e.Target;
            bool deleted;
            // Each branch casts to a concrete type so that the matching ModelElementDelete
            // overload is called. Property and Attribute are removed with DeleteMode.Delete,
            // unlike the Move and Implement paths above. Any other part type throws
            // ArgumentOutOfRangeException.
            if (mp is Package)
                deleted = ModelElementDelete((Package)mp);
            else if (mp is EnumeratedType)
                deleted = ModelElementDelete((EnumeratedType)mp);
            else if (mp is EnumeratedItem)
                deleted = ModelElementDelete((EnumeratedItem)mp);
            else if (mp is Class)
                deleted = ModelElementDelete((Class)mp);
            else if (mp is Property)
                deleted = ModelElementDelete((Property)mp, DeleteMode.Delete);
            else if (mp is Attribute)
                deleted = ModelElementDelete((Attribute)mp, DeleteMode.Delete);
            else if (mp is SemiAssociation)
                deleted = ModelElementDelete((SemiAssociation)mp);
            else
                throw new ArgumentOutOfRangeException("Unexpected type for mp: " + mp.GetType().FullName);

            // Return is the deleted part only when deletion went through, and a refused delete
            // leaves it unset.
            if (deleted)
                e.Return = mp;
        }
        #endregion event handlers (of data model changes)

        #region disposal
        protected override void Dispose(bool disposing)
        {
            // components may be null when no designer resources were created. It is released only
            // when disposing is true, so the finalizer path does not touch managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion disposal
    }
}
