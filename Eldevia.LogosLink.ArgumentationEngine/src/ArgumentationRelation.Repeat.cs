/*
 * Abstract base for argumentation relations, which link one or more source propositions to a
 * target element. Index, SimpleText and Orientation are all derived from the sources and the
 * target, which subclasses supply. Each relation can also hold an incoming transition-anchored
 * illocutionary force, and its anchor is exposed as the associated transition.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents an argumentation relation.
    /// </summary>
    public abstract class ArgumentationRelation : ArgumentationElement
    {
        #region Private fields

        /// <summary>
        /// Written only through the internal setter, which checks it against the owner's forces.
        /// </summary>
        private TransitionAnchoredIllocutionaryForce? m_tifo; 

        #endregion Private fields

        #region Internal constructors

        internal ArgumentationRelation(ArgumentationModel amOwner, int iId) : base(amOwner, iId)
        { }

        #endregion Internal constructors

        #region Public properties

        public abstract ArgumentationModelElementCollection<Proposition> AbstractSources { get; }
        public abstract ArgumentationElement AbstractTarget { get; }

        public override int Index
        {
            get
            {
                // The earliest source decides the position. An empty source collection makes Min
                // throw.
                return AbstractSources.Min(prop => prop.Index);
            }
        }

        public override string SimpleText
        {
            get
            {
                // Example: sources "A" and "B" with target "C" give "A / B -> C".
                return AbstractSources.Select(prop => prop.SimpleText).MakeList(" / ") + 
                    " -> " + AbstractTarget.SimpleText;
            }
        }

        public DiscourseOrientation Orientation
        {
            get
            {
                // Example: sources at indices 3 and 5 with a target at 4 pass neither test, so the
                // result is Combined. A source with the same index as the target also ends as
                // Combined.
                if (AbstractSources.All(propSource => propSource.Index < AbstractTarget.Index)) return DiscourseOrientation.Downstream;
                if (AbstractSources.All(propSource => propSource.Index > AbstractTarget.Index)) return DiscourseOrientation.Upstream;
                return DiscourseOrientation.Combined;
            }
        }

        public TransitionAnchoredIllocutionaryForce? IncomingIllocutionaryForce
        {
            get
            {
                return m_tifo;
            }
            internal set
            {
                // Null is allowed; any other value must already be one of the owner's
                // illocutionary forces.
                Validation.ValidatePropertyItem(nameof(IncomingIllocutionaryForce), value, bMayBeNull: true,
                    Owner.IllocutionaryForces);
                m_tifo = value;
            }
        }
        public override IllocutionaryForce? AbstractIncomingIllocutionaryForce => IncomingIllocutionaryForce;
        /// <summary>
        /// Null whenever no incoming force is set.
        /// </summary>
        public Transition? AssociatedTransition => IncomingIllocutionaryForce?.Anchor;

        #endregion Public properties

        #region Public methods

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)) return true;
            // Related items are searched with bIncludeRelatedItems false, so the search goes only
            // one level out from the relation.
            if (bIncludeRelatedItems && AbstractSources.Any(prop => prop.MatchesText(strText, bIncludeAllProperties,
                bIncludeRelatedItems: false))) return true;
            if (bIncludeRelatedItems && AbstractTarget.MatchesText(strText, bIncludeAllProperties, 
                bIncludeRelatedItems: false)) return true;
            return false;
        } 

        #endregion Public methods
    }
}
