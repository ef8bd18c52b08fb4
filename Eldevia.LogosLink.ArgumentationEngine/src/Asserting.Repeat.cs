/*
 * Represents a locution-anchored asserting force that carries a type and two independent flags for
 * ironic and metaphorical use. The type setter validates the enum value, and text search matches
 * the type's display text as well as whatever the base class matches.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents a locution-anchored illocutionary force of type Asserting.
    /// </summary>
    public class Asserting : LocutionAnchoredIllocutionaryForce
    {
        #region Private fields
        
        /// <summary>
        /// Holds the enum's zero value until Type is set.
        /// </summary>
        private AssertingType m_astty;
        
        #endregion Private fields

        #region Internal constructors

        internal Asserting(ArgumentationModel amOwner, int iId, Locution locAnchor, 
            Proposition propContent) : base(amOwner, iId, locAnchor, propContent)
        { }

        #endregion Internal constructors

        #region Public properties

        public AssertingType Type
        {
            get
            {
                return m_astty;
            }
            set
            {
                // The value is checked before it is stored, so a rejected value leaves the old
                // type in place.
                PropertyValidator.ValidatePropertyEnum(nameof(Type), value);
                m_astty = value;
            }
        }

        public bool IsIronic { get; set; }

        public bool IsMetaphorical { get; set; }

        public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Asserting; 
        public override string TypePrefix => "AS"; 

        #endregion Public properties

        #region Public methods

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)) return true;
            // Case-insensitive substring test against the display text BetterEnums gives the type,
            // not the enum name.
            if (BetterEnums.AssertingTypeEnum.AllItems[Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        } 

        #endregion Public methods
    }
}
