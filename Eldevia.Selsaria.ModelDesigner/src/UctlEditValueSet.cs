/*
 * Shows a value set of an object: read-only descriptions of its attribute, perspective and phase,
 * editable comments, and a list of its values. Adding, duplicating, amending, updating, setting to
 * unknown and deleting values are requests raised to the host. RaiseRequest shows the page again
 * when a handler sets Return. Deletion shows it again when RaiseRequestDelete reports true. Each
 * ShowData refills the list and then resets the toolbar buttons, because both are show actions
 * appended after the fields.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of a value set of an object, with its values. Adding and changing values
    /// are requests that the host window carries out.
    /// </summary>
    internal class UctlEditValueSet : UctlEditPageBase
    {
        private ValueSet m_vaset;
        private ListView lvValues;

        internal UctlEditValueSet()
        {
            AddReadOnly("Full name:", () => m_vaset.FullyQualifiedName);
            AddLink("Object:", () => m_vaset.Owner, me => Navigate(NavigateToObject, me));
            AddLink("Attribute:", () => m_vaset.Type, me => Navigate(NavigateToAttribute, me));
            AddReadOnly("Type:", () => UIHelpers.GetAttributeTypeDeclarationAsText(m_vaset.Type));
            AddReadOnly("Perspective:", () => UIHelpers.GetPerspectiveQualifierAsText(m_vaset.PerspectiveQualifier));
            AddReadOnly("Phase:", () => UIHelpers.GetPhaseQualifierAsText(m_vaset.PhaseQualifier));
            AddMultiText("&Comments:", "CommentsML", 40);
            // Added after the comments box, so the list sits below every field.
            lvValues = FormLayout.AddListView(this, ref m_iTop, 120, "Value", "Certainty");
            // A double-click does the same as the Amend button.
            lvValues.DoubleClick += (s, e) => ActOnSelected(va => RaiseRequest(RequestAmendValue, va));
            AddShowAction(ShowValues);
            var tsbuAdd = AddToolButton("Add Value", (s, e) => RaiseRequest(RequestAddNewValue, m_vaset));
            // These buttons all act on the selected value, so ehRefresh enables them together.
            var tsbus = new[] {
                AddToolButton("Duplicate", (s, e) => ActOnSelected(va => RaiseRequest(RequestDuplicateValue, m_vaset, va))),
                AddToolButton("Amend", (s, e) => ActOnSelected(va => RaiseRequest(RequestAmendValue, va))),
                AddToolButton("Update", (s, e) => ActOnSelected(va => RaiseRequest(RequestUpdateValue, va))),
                AddToolButton("Set to Unknown", (s, e) => ActOnSelected(va => RaiseRequest(RequestSetValueToUnknown, va))),
                AddToolButton("Delete Value", (s, e) => ActOnSelected(va => { if (RaiseRequestDelete(va)) ShowData(); })) };
            // Shared by selection changes and by ShowData. Add Value needs only an unsealed model;
            // every button in tsbus also needs a selected value.
            EventHandler ehRefresh = (s, e) => {
                tsbuAdd.Enabled = !Model.IsSealed;
                foreach (var tsbu in tsbus)
                    tsbu.Enabled = !Model.IsSealed && lvValues.SelectedItems.Count > 0;
            };
            lvValues.SelectedIndexChanged += ehRefresh;
            // Runs after ShowValues has cleared and refilled the list, which leaves nothing
            // selected, so the value buttons are disabled after every show.
            AddShowAction(() => ehRefresh(this, EventArgs.Empty));
        }

        internal void SetUp(ValueSet vaset)
        {
            m_vaset = vaset;
            SetUpElement(vaset);
        }

        internal event ModelPartEventHandler NavigateToObject;
        internal event ModelPartEventHandler NavigateToAttribute;

        // Target: the value set.
        internal event ModelPartEventHandler RequestAddNewValue;
        // Targets: the value set and the value whose content is copied.
        internal event ModelPartsNEventHandler RequestDuplicateValue;
        // Target: the value.
        internal event ModelPartEventHandler RequestAmendValue;
        internal event ModelPartEventHandler RequestUpdateValue;
        internal event ModelPartEventHandler RequestSetValueToUnknown;

        /// <summary>
        /// Calls the action with the value tagged on the selected item; with no selection, it does
        /// nothing.
        /// </summary>
        private void ActOnSelected(Action<Value> act)
        {
            var va = FormLayout.GetSelectedTag<Value>(lvValues);
            if (va != null)
                act(va);
        }

        private void ShowValues()
        {
            // The list is rebuilt from scratch on every show.
            lvValues.Items.Clear();
            foreach (var va in m_vaset.Values)
            {
                var lvi = lvValues.Items.Add(UIHelpers.GetValueAsText(va));
                lvi.SubItems.Add(UIHelpers.GetCertaintyAsText(va.Certainty));
                lvi.Name = va.Key;
                // The Tag holds the value itself, which ActOnSelected reads back.
                lvi.Tag = va;
            }
        }
    }
}
