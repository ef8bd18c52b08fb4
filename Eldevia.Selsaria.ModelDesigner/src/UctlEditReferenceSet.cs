/*
 * Shows a reference set of an object: read-only descriptions of its semi-association, perspective
 * and phase, editable comments, and a list of its references. Links and a double-click on a known
 * reference raise the Navigate events. Adding a link and deleting a reference are handed to the
 * host through RequestAddNewLink and RaiseRequestDelete. Each ShowData refills the list and then
 * resets the toolbar buttons, in that order, because both are appended as show actions after the
 * fields.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of a reference set of an object, with its references. Adding a link and
    /// deleting a reference are requests that the host window carries out.
    /// </summary>
    internal class UctlEditReferenceSet : UctlEditPageBase
    {
        private ReferenceSet m_rfset;
        private ListView lvReferences;

        internal UctlEditReferenceSet()
        {
            AddReadOnly("Full name:", () => m_rfset.FullyQualifiedName);
            AddLink("Object:", () => m_rfset.Owner, me => Navigate(NavigateToObject, me));
            AddLink("Semi-association:", () => m_rfset.Type, me => Navigate(NavigateToSemiAssociation, me));
            AddReadOnly("Type:", () => UIHelpers.GetSemiAssociationTypeDeclarationAsText(m_rfset.Type));
            AddReadOnly("Perspective:", () => UIHelpers.GetPerspectiveQualifierAsText(m_rfset.PerspectiveQualifier));
            AddReadOnly("Phase:", () => UIHelpers.GetPhaseQualifierAsText(m_rfset.PhaseQualifier));
            AddMultiText("&Comments:", "CommentsML", 40);
            // Added after the comments box, so the list sits below every field.
            lvReferences = FormLayout.AddListView(this, ref m_iTop, 120, "Opposite object", "Certainty");
            lvReferences.DoubleClick += (s, e) => {
                var rf = FormLayout.GetSelectedTag<Reference>(lvReferences);
                // An unknown reference has no opposite object to navigate to, so only known
                // references react to a double-click.
                if (rf != null && !rf.IsUnknown)
                    Navigate(NavigateToObject, rf.Opposite);
            };
            AddShowAction(ShowReferences);
            // The page is shown again only when the handler sets Return.
            var tsbuAdd = AddToolButton("Add Link", (s, e) => RaiseRequest(RequestAddNewLink, m_rfset));
            var tsbuDelete = AddToolButton("Delete Reference", (s, e) => {
                var rf = FormLayout.GetSelectedTag<Reference>(lvReferences);
                // The page is shown again only when RaiseRequestDelete reports true.
                if (rf != null && RaiseRequestDelete(rf))
                    ShowData();
            });
            // Shared by selection changes and by ShowData. Adding needs only an unsealed model;
            // deleting also needs a selected reference.
            EventHandler ehRefresh = (s, e) => {
                tsbuAdd.Enabled = !Model.IsSealed;
                tsbuDelete.Enabled = !Model.IsSealed && lvReferences.SelectedItems.Count > 0;
            };
            lvReferences.SelectedIndexChanged += ehRefresh;
            // Runs after ShowReferences has cleared and refilled the list, which leaves nothing
            // selected, so Delete Reference is disabled after every show.
            AddShowAction(() => ehRefresh(this, EventArgs.Empty));
        }

        internal void SetUp(ReferenceSet rfset)
        {
            m_rfset = rfset;
            SetUpElement(rfset);
        }

        internal event ModelPartEventHandler NavigateToObject;
        internal event ModelPartEventHandler NavigateToSemiAssociation;

        // Target: the reference set.
        internal event ModelPartEventHandler RequestAddNewLink;

        private void ShowReferences()
        {
            // The list is rebuilt from scratch on every show.
            lvReferences.Items.Clear();
            foreach (var rf in m_rfset.References)
            {
                var lvi = lvReferences.Items.Add(UIHelpers.GetReferenceAsText(rf));
                lvi.SubItems.Add(UIHelpers.GetCertaintyAsText(rf.Certainty));
                // The Tag holds the reference itself, which GetSelectedTag reads back for
                // navigation and deletion.
                lvi.Name = rf.Key;
                lvi.Tag = rf;
            }
        }
    }
}
