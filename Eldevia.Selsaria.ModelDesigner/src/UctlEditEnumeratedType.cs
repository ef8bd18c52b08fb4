/*
 * A property page of an enumerated type, with its rows, a list of its items and an Add New Item
 * button, all reading m_ety as set by SetUp. The ShowItems show action refills the list.
 * Double-clicking an item raises navigation to it, and the button raises a request carrying the
 * type and the currently selected item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of an enumerated type, with the list of its items.
    /// </summary>
    internal class UctlEditEnumeratedType : UctlEditPageBase
    {
        private EnumeratedType m_ety;
        private ListView lvItems;

        internal UctlEditEnumeratedType()
        {
            AddReadOnly("Full name:", () => m_ety.FullyQualifiedName);
            AddMultiText("&Name:", "NameML");
            AddLink("Package:", () => m_ety.Package, me => Navigate(NavigateToPackage, me));
            AddLink("Generalized type:", () => m_ety.GeneralizedEnumeratedType, me => Navigate(NavigateToEnumeratedType, me));
            AddMultiText("&Definition:", "DefinitionML", 40);
            AddMultiText("&Comments:", "CommentsML", 40);
            // The list is placed at m_iTop, which it advances by ref, so any later controls go
            // below it.
            lvItems = FormLayout.AddListView(this, ref m_iTop, 120, "Item", "Definition");
            // With nothing selected the tag is null, and the double-click raises no event.
            lvItems.DoubleClick += (s, e) => {
                var eit = FormLayout.GetSelectedTag<EnumeratedItem>(lvItems);
                if (eit != null)
                    Navigate(NavigateToEnumeratedItem, eit);
            };
            AddShowAction(ShowItems);
            var tsbuAddNewItem = AddToolButton("Add New Item", (s, e) =>
                RaiseRequest(RequestAddNewEnumeratedItem, m_ety, FormLayout.GetSelectedTag<EnumeratedItem>(lvItems)));
            // The button's enabled state is re-evaluated on every show, so it follows the model's
            // sealed state.
            AddShowAction(() => tsbuAddNewItem.Enabled = !Model.IsSealed);
        }

        internal void SetUp(EnumeratedType ety)
        {
            m_ety = ety;
            SetUpElement(ety);
        }

        internal event ModelPartEventHandler NavigateToPackage;
        internal event ModelPartEventHandler NavigateToEnumeratedType;
        internal event ModelPartEventHandler NavigateToEnumeratedItem;

        /// <summary>
        /// Targets: the enumerated type and the selected item, which becomes the super-item (null
        /// for a root item).
        /// </summary>
        internal event ModelPartsNEventHandler RequestAddNewEnumeratedItem;

        private void ShowItems()
        {
            // The list is cleared first so repeated shows do not duplicate rows. Items are ordered
            // by AbsoluteName, and each Tag holds the item for double-click and the button.
            lvItems.Items.Clear();
            foreach (var eit in m_ety.AllItems.OrderBy(eitEach => eitEach.AbsoluteName))
            {
                var lvi = lvItems.Items.Add(UIHelpers.GetEnumeratedItemAsAbsoluteName(eit));
                lvi.SubItems.Add(eit.Definition);
                lvi.Name = eit.Key;
                lvi.Tag = eit;
            }
        }
    }
}
