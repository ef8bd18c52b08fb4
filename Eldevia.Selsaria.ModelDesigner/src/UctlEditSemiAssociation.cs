/*
 * Shows one end of an association: name, role, definition and comments as multilingual text,
 * cardinality with its sort flag, and five flags, each bound by property name through the base
 * page. The owner and opposite class links both raise NavigateToClass. The inverse and
 * redefined-original links raise NavigateToSemiAssociation. SetUp stores the element before
 * SetUpElement, because these link fields read m_saso.
 */
using System;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of a semi-association, one end of an association.
    /// </summary>
    internal class UctlEditSemiAssociation : UctlEditPageBase
    {
        private SemiAssociation m_saso;

        internal UctlEditSemiAssociation()
        {
            AddReadOnly("Full name:", () => m_saso.FullyQualifiedName);
            AddMultiText("&Name:", "NameML");
            AddLink("Owner class:", () => m_saso.Owner, me => Navigate(NavigateToClass, me));
            AddLink("Opposite class:", () => m_saso.OppositeClass, me => Navigate(NavigateToClass, me));
            AddLink("Inverse:", () => m_saso.Inverse, me => Navigate(NavigateToSemiAssociation, me));
            AddLink("Redefines:", () => m_saso.RedefinedOriginal, me => Navigate(NavigateToSemiAssociation, me));
            // Binds both Cardinality and IsSorted of the semi-association.
            AddCardinality("C&ardinality:");
            AddMultiText("&Role:", "RoleML");
            AddCheck("&Whole", "IsWhole");
            AddCheck("St&rong", "IsStrong");
            AddCheck("&Subjective", "IsSubjective");
            AddCheck("C&onstant", "IsConstant");
            AddCheck("&Temporal", "IsTemporal");
            AddMultiText("&Definition:", "DefinitionML", 40);
            AddMultiText("&Comments:", "CommentsML", 40);
        }

        internal void SetUp(SemiAssociation saso)
        {
            m_saso = saso;
            SetUpElement(saso);
        }

        internal event ModelPartEventHandler NavigateToClass;
        internal event ModelPartEventHandler NavigateToSemiAssociation;
    }
}
