/*
 * Represents a transition-anchored disagreeing force whose content is a conflict relation. The
 * type setter validates the enum value, and the content setter accepts only conflicts that already
 * belong to the model. Text search also matches the display text of the type.
 */
using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents a transition-anchored illocutionary force of type Disagreeing.
    /// </summary>
    public class Disagreeing : TransitionAnchoredIllocutionaryForce
    {
        #region Private fields
        
        private DisagreeingType m_agty;
        private Conflict m_cflContent;

        #endregion Private fields

        #region Internal constructors

        internal Disagreeing(ArgumentationModel amOwner, int iId, Transition traAnchor,
            Conflict cflContent) : base(amOwner, iId, traAnchor)
        {
            // The conflict must already be in the model's conflict list, or the setter rejects it.
            Content = cflContent;
        }

        #endregion Internal constructors

        #region Public properties

        public DisagreeingType Type
        {
            get
            {
                return m_agty;
            }
            set
            {
                // Validated before storing, so an invalid value leaves the previous type.
                PropertyValidator.ValidatePropertyEnum(nameof(Type), value);
                m_agty = value;
            }
        }
        
        public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Disagreeing; 
        public override string TypePrefix => "DA"; 
        
        public Conflict Content
        {
            get
            {
                return m_cflContent;
            }
            set
            {
                Validation.ValidatePropertyItem(nameof(Content), value, bMayBeNull: false,
                    Owner.Conflicts);
                m_cflContent = value;
            }
        }

        /// <summary>
        /// Exposes the conflict through the base's abstract content, so SimpleText and text search
        /// in the base include it.
        /// </summary>
        public override ArgumentationRelation AbstractContent => Content;

        #endregion Public properties

        #region Public methods

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)) return true;
            // Case-insensitive substring test against the type's display text from BetterEnums.
            if (BetterEnums.DisagreeingTypeEnum.AllItems[Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        } 

        #endregion Public methods
    }
}
