/*
 * Shows a property of a class: its full name, multilingual name, definition and comments, its
 * cardinality with sort flag, and three flags, each saved through the base page's bindings. The
 * owner link raises NavigateToClass. The Redefines link raises NavigateToProperty and shows
 * "(none)" when nothing is redefined. SetUp stores the property before SetUpElement, because the
 * full-name and link fields read m_prop.
 */
using System;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of a property (a feature of a class with no type).
    /// </summary>
    internal class UctlEditProperty : UctlEditPageBase
    {
        private Property m_prop;

        internal UctlEditProperty()
        {
            AddReadOnly("Full name:", () => m_prop.FullyQualifiedName);
            AddMultiText("&Name:", "NameML");
            AddLink("Owner class:", () => m_prop.Owner, me => Navigate(NavigateToClass, me));
            AddLink("Redefines:", () => m_prop.RedefinedOriginal, me => Navigate(NavigateToProperty, me));
            // Binds both Cardinality and IsSorted of the property.
            AddCardinality("C&ardinality:");
            AddCheck("&Subjective", "IsSubjective");
            AddCheck("C&onstant", "IsConstant");
            AddCheck("&Temporal", "IsTemporal");
            AddMultiText("&Definition:", "DefinitionML", 60);
            AddMultiText("&Comments:", "CommentsML", 60);
        }

        internal void SetUp(Property prop)
        {
            m_prop = prop;
            SetUpElement(prop);
        }

        internal event ModelPartEventHandler NavigateToClass;
        internal event ModelPartEventHandler NavigateToProperty;
    }
}
