using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;
using System.Diagnostics;
using static Eldevia.Basics.DataProcessing.PropertyValidator;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// Associates a textual content to an entity. It thereby inherits the property typed by its category. 
    /// </summary>
    public class Value : Facet
    {
        private string m_strContent;
        private Property m_pyType;

        internal Value(Entity enOwner, int iId, string strIdentifier, Property pyType, string strContent)
            : base(enOwner, iId, strIdentifier)
        {
            // Type is validated before registration, so a property outside the entity's category
            // throws before the value joins its instances.
            Type = pyType;
            Type.Instances.Add(this);
            Content = strContent;
            return;
        }

        /// <value>
        /// The textual content. 
        /// </value>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="ValidatePropertyString(string, string?, int, int)" path="/exception"/>
        /// </exception>
        /// <remarks>
        /// <para> Nomus definition: the character sequence that represents a piece of data about the entity declared by the category with which the type tags the value, and that is of the type indicated by the same tag. </para>
        /// </remarks>
        public string Content 
        { 
            get => m_strContent;
            set
            {
                // Any length, including empty, is accepted, but null is passed to the validator.
                ValidatePropertyString("Content", value, 0, int.MaxValue);
                m_strContent = value;
            }
        }

        /// <inheritdoc/>
        /// <value><see cref="OntologyElementKind.Value"/></value>
        public override OntologyElementKind ElementKind => OntologyElementKind.Value;

        /// <inheritdoc/>
        /// <value><c>VA</c></value>
        public override string TypePrefix => "VA";

        /// <inheritdoc/>
        /// <remarks>
        /// <para> e.g. "RISM1 = 4,140" </para>
        /// </remarks>
        public override string SimpleText => FullName + " = " + Content;

        /// <value>
        /// The property that types the value. 
        /// </value>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="ValidatePropertyItem{TItem}(string, TItem?, bool, IEnumerable{TItem})" path="/exception"/>
        /// </exception>
        public Property Type 
        { 
            get => m_pyType;
            private set
            {
                // The property must belong to the entity's category or one inherited by it; null
                // is accepted.
                Validation.ValidatePropertyItem("Type", value, true, OwnerEntity.Type.AllProperties);
                m_pyType = value;
            }
        }

        /// <inheritdoc/>
        public override Feature AbstractType => Type;

        #region Query

        /// <inheritdoc/>
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || 
                   (bIncludeAllProperties && Content.Contains(strText, StringComparison.OrdinalIgnoreCase)) || 
                   (bIncludeRelatedItems && OwnerEntity.MatchesText(strText, bIncludeAllProperties, false));
        }

        #endregion

        #region Process

        /// <inheritdoc/>
        protected override void DeleteImpl()
        {
            // Order: denotations go first, then the registration with the property, then ownership
            // by the entity.
            Owner.GetDenotationsOf(this).ForEach(den => den.Delete());
            Type.Instances.Remove(this);
            OwnerEntity.OwnedValues.Remove(this);

            return;
        }

        #endregion
    }
}
