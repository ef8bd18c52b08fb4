/*
 * Finds an object's reference sets by semi-association. The public indexers require qualifiers
 * exactly when the semi-association is temporal or subjective and return null when no set matches.
 * The internal FindFor skips those checks and returns the first set of the type whatever its
 * qualifiers.
 */
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    public class ReferenceSetCollection : InstanceModelElementCollectionBase<ReferenceSet>
    {
        /// <summary>
        /// Only for semi-associations that need no qualifiers; temporal or subjective ones must use
        /// the qualified indexer.
        /// </summary>
        public ReferenceSet this[SemiAssociation sasoType]
        {
            get
            {
                if (sasoType.IsTemporal || sasoType.IsSubjective)
                    throw new SemanticsException("The provided semi-association has temporal and/or subjective semantics; please specify the necessary qualifiers to find the associated reference set.");

                return m_dic.Values.FirstOrDefault((ReferenceSet e) => e.Type == sasoType);
            }
        }

        /// <summary>
        /// The four checks require a phase qualifier exactly when the semi-association is temporal
        /// and a perspective qualifier exactly when it is subjective. The match then requires the
        /// type and both qualifiers to be equal under ==.
        /// </summary>
        public ReferenceSet this[SemiAssociation sasoType, Object obPhaseQualifier, Object obPerspectiveQualifier]
        {
            get
            {
                if (obPhaseQualifier != null && !sasoType.IsTemporal)
                    throw new SemanticsException("The provided semi-association does not have temporal semantics, but a phase qualifier was specified.");
                if (obPhaseQualifier == null && sasoType.IsTemporal)
                    throw new SemanticsException("The provided semi-association has temporal semantics, but a phase qualifier was not specified.");
                if (obPerspectiveQualifier != null && !sasoType.IsSubjective)
                    throw new SemanticsException("The provided semi-association does not have subjective semantics, but a perspective qualifier was specified.");
                if (obPerspectiveQualifier == null && sasoType.IsSubjective)
                    throw new SemanticsException("The provided semi-association has subjective semantics, but a perspective qualifier was not specified.");

                return m_dic.Values.FirstOrDefault((ReferenceSet e) => e.Type == sasoType && e.PhaseQualifier == obPhaseQualifier && e.PerspectiveQualifier == obPerspectiveQualifier);
            }
        }

        /// <summary>
        /// Used by the query helpers as an existence test; it matches on type alone, so for
        /// qualified sets it returns whichever comes first.
        /// </summary>
        internal ReferenceSet FindFor(SemiAssociation sasoType)
        {
            return this.FirstOrDefault((ReferenceSet rfset) => rfset.Type == sasoType);
        }
    }
}
