/*
 * A property page of one enumerated item. The constructor declares rows whose getters read m_eit,
 * and SetUp stores the item before SetUpElement shows it. The links raise navigation events to the
 * owning type or to the super-item.
 */
using System;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of an item of an enumerated type.
    /// </summary>
    internal class UctlEditEnumeratedItem : UctlEditPageBase
    {
        private EnumeratedItem m_eit;

        internal UctlEditEnumeratedItem()
        {
            AddReadOnly("Full name:", () => m_eit.FullyQualifiedName);
            AddMultiText("&Name:", "NameML");
            AddLink("Enumerated type:", () => m_eit.Owner, me => Navigate(NavigateToEnumeratedType, me));
            AddLink("Super-item:", () => m_eit.SuperItem, me => Navigate(NavigateToEnumeratedItem, me));
            AddMultiText("&Definition:", "DefinitionML", 60);
            AddMultiText("&Comments:", "CommentsML", 60);
        }

        internal void SetUp(EnumeratedItem eit)
        {
            // The item must be stored before SetUpElement because the row getters read m_eit.
            m_eit = eit;
            SetUpElement(eit);
        }

        internal event ModelPartEventHandler NavigateToEnumeratedType;
        internal event ModelPartEventHandler NavigateToEnumeratedItem;
    }
}
