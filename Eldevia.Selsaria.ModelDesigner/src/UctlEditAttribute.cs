/*
 * A property page that shows one attribute through the row helpers of its base page. The
 * constructor declares rows whose getters read m_att, so SetUp must store the attribute before
 * SetUpElement displays it. The links raise navigation events that the host handles. The data-type
 * link navigates only for an enumerated type and does nothing for other types.
 */
using System;
using Eldevia.Selsaria.ModellingEngine;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of an attribute. The data type is shown; an enumerated type can be visited.
    /// </summary>
    internal class UctlEditAttribute : UctlEditPageBase
    {
        private Attribute m_att;

        internal UctlEditAttribute()
        {
            // The getter lambdas run when the page shows data, not here, because m_att is still
            // null while the constructor runs.
            AddReadOnly("Full name:", () => m_att.FullyQualifiedName);
            AddMultiText("&Name:", "NameML");
            AddLink("Owner class:", () => m_att.Owner, me => Navigate(NavigateToClass, me));
            AddLink("Data type:", () => m_att.Type, me => { if (me is EnumeratedType) Navigate(NavigateToEnumeratedType, me); });
            AddLink("Redefines:", () => m_att.RedefinedOriginal, me => Navigate(NavigateToAttribute, me));
            AddCardinality("C&ardinality:");
            AddCheck("&Multilingual", "IsMultilingual");
            AddCheck("&Subjective", "IsSubjective");
            AddCheck("C&onstant", "IsConstant");
            AddCheck("&Temporal", "IsTemporal");
            AddMultiText("&Definition:", "DefinitionML", 60);
            AddMultiText("&Comments:", "CommentsML", 60);
        }

        internal void SetUp(Attribute att)
        {
            m_att = att;
            SetUpElement(att);
        }

        internal event ModelPartEventHandler NavigateToClass;
        internal event ModelPartEventHandler NavigateToAttribute;
        internal event ModelPartEventHandler NavigateToEnumeratedType;
    }
}
