using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Represents a collection of <see cref="ValueSet">value sets.</see>
    /// </summary>
    public class ValueSetCollection
        : InstanceModelElementCollectionBase<ValueSet>
    {

        /// <summary>
        /// Finds the value set describing the provided attribute, or null if the provided attribute has no value set associated.
        /// If the attribute has temporal and/or subjective semantics, a SemanticsException is thrown.
        /// </summary>
        /// <param name="attType">The attribute to look for.</param>
        public ValueSet this[Attribute attType]
        {
            // Temporal or subjective attributes are rejected here because several sets could
            // match; the three-argument indexer must be used for them.
            get
            {
                // Check that the input attribute does not have temporal/subjective semantics
                if (attType.IsTemporal || attType.IsSubjective)
                    throw new SemanticsException("The provided attribute has temporal and/or subjective semantics; please specify the necessary qualifiers to find the associated value set.");

                // Find the value set
                return m_dic.Values.FirstOrDefault(e => (ModelPart)e.Type == attType);
            }
        }

        /// <summary>
        /// Finds the value set describing the provided attribute, or null if the provided attribute has no value set associated with the given temporal and subjective qualifiers.
        /// The phase qualifier must be non-null exactly when the attribute has temporal semantics, and the perspective qualifier must be non-null exactly when the attribute has subjective semantics.
        /// Otherwise, a SemanticsException is thrown.
        /// </summary>
        /// <param name="attType">The attribute to look for.</param>
        /// <param name="obPhaseQualifier">If non-null, the phase qualifier of the value set to find - but see purpose of this method.</param>
        /// <param name="obPerspectiveQualifier">If non-null, the perspective qualifier of the value set to find - but see purpose of this method.</param>

        public ValueSet this[Attribute attType, Object obPhaseQualifier, Object obPerspectiveQualifier]
        {
            // Each qualifier must be present exactly when the attribute has that semantics; all
            // four combinations are checked before the search.
            get
            {
                // Check that the qualifiers match the temporal/subjective semantics of the input attribute
                if (obPhaseQualifier != null && !attType.IsTemporal)
                    throw new SemanticsException("The provided attribute does not have temporal semantics, but a phase qualifier was specified.");
                // Together these checks make a qualifier given for a plain attribute an error,
                // rather than a search that returns null.
                if (obPhaseQualifier == null && attType.IsTemporal)
                    throw new SemanticsException("The provided attribute has temporal semantics, but a phase qualifier was not specified.");
                if (obPerspectiveQualifier != null && !attType.IsSubjective)
                    throw new SemanticsException("The provided attribute does not have subjective semantics, but a perspective qualifier was specified.");
                if (obPerspectiveQualifier == null && attType.IsSubjective)
                    throw new SemanticsException("The provided attribute has subjective semantics, but a perspective qualifier was not specified.");

                // Find the value set
                return m_dic.Values.FirstOrDefault(e => (ModelPart)e.Type == attType && (ModelPart)e.PhaseQualifier == obPhaseQualifier && (ModelPart)e.PerspectiveQualifier == obPerspectiveQualifier);
            }
        }

        /// <summary>
        /// Unlike the indexer, this does not reject temporal or subjective attributes and returns
        /// the first matching set, whatever its qualifiers.
        /// </summary>
        internal ValueSet FindFor(Attribute attType)
        {
            return this.FirstOrDefault(vaset => (ModelPart)vaset.Type == attType);
        }

        /// <summary>
        /// Creates a new empty collection of value sets.
        /// </summary>
        public ValueSetCollection()
        {
        }
    }
}
