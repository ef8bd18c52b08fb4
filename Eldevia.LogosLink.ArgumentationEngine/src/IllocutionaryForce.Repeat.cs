/*
 * Abstract base for illocutionary forces, which link an anchor in the discourse, a locution or
 * transition, to some argumentation content. Index and SortKey are copied from the anchor, so a
 * force sorts alongside its anchor. SimpleText and text search combine the anchor with the
 * content.
 */
using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents an illocutionary force.
    /// </summary>
    public abstract class IllocutionaryForce : ArgumentationModelElement
    {
        #region Internal constructors

        internal IllocutionaryForce(ArgumentationModel amOwner, int iId) : base(amOwner, iId)
        { }

        #endregion Internal constructors

        #region Public properties
        
        /// <summary>
        /// Follows the anchor, so moving the anchor moves the force with it.
        /// </summary>
        public override int Index => AbstractAnchor.Index;

        public override string SortKey => AbstractAnchor.SortKey; 
        
        public abstract DiscourseElement AbstractAnchor { get; }
        public abstract ArgumentationElement AbstractContent { get; }

        /// <summary>
        /// Example: anchor text "L1" and content text "P1" give "L1 -&gt; P1".
        /// </summary>
        public override string SimpleText => AbstractAnchor.SimpleText + " -> " + AbstractContent.SimpleText;

        #endregion Public properties

        #region Public methods

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)) return true;
            // Anchor and content are searched with bIncludeRelatedItems false, so matching reaches
            // only one level out from the force.
            if (bIncludeRelatedItems && AbstractAnchor.MatchesText(strText, bIncludeAllProperties,
                bIncludeRelatedItems: false)) return true;
            if (bIncludeRelatedItems && AbstractContent.MatchesText(strText, bIncludeAllProperties,
                bIncludeRelatedItems: false)) return true;
            return false;
        } 

        #endregion Public methods
    }
}
