using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.CorpusEngine.Filters {
    /// <summary>
    /// An abstract base class that defines a filter criterion that can be applied to a document.
    /// </summary>
    public abstract class FilterCriterion {

        /// <summary>
        /// Returns a copy of this FilterCriterion object, optionally with a different CompoundFilterCriterion object serving as its owner.
        /// </summary>
        public abstract FilterCriterion Clone (CompoundFilterCriterion cfcOwner = null);

        /// <summary>
        /// Returns bool value indicating whether the specified Document passes this criterion.
        /// </summary>
        private protected abstract bool CheckDocument (Document doc);

        /// <summary>
        /// Initializes a new instance of this class within the ambit of an Eldevia.LogosLink.CorpusEngine.Filters.Filter hierarchy.
        /// </summary>
        private protected FilterCriterion (Filter filOwner, CompoundFilterCriterion cfcOwner) {
            // OwnerFilter is set for good at construction, so a criterion cannot be moved to
            // another filter.
            OwnerFilter = filOwner;
            OwnerCompoundFilterCriterion = cfcOwner;
        }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the membership-rule condition represented by this filter 
        /// criterion is true on the basis of whether a given document is determined to be a member of the collection.
        /// </summary>
        /// <remarks>TRUE if the membership-rule condition represented by this filter criterion is false on the basis 
        /// of whether a given document is determined to be a member of the collection; otherwise FALSE.</remarks>
        public bool IsNegated { get; set; }

        /// <summary>
        /// Gets the Eldevia.LogosLink.CorpusEngine.Filters.Filter that 'owns' this filter criterion, within its 
        /// Eldevia.LogosLink.CorpusEngine.Filters.Filter hierarchy.
        /// </summary>
        public Filter OwnerFilter { get; }

        /// <summary>
        /// Gets the Eldevia.LogosLink.CorpusEngine.Filters.CompoundFilterCriterion that 'owns' this filter criterion, 
        /// or null if this filter criterion is the root criterion.
        /// </summary>
        public CompoundFilterCriterion OwnerCompoundFilterCriterion { get; }

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion uses its TestValue property to determine if 
        /// a document passes or fails the criterion.
        /// </summary>
        public abstract bool IsUsingTestValue { get; }

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion refers to a collective property, that is, a 
        /// collection-valued property of a document.
        /// </summary>
        public abstract bool IsCollectiveProperty { get; }

        /// <summary>
        /// Determines whether the specified document passes the test(s) applied by this filter.
        /// </summary>
        internal bool Check (Document doc) {
            // Negation is applied once, after the subclass test, so each subclass checks only the
            // positive condition.
            bool b = CheckDocument (doc);
            // With IsNegated, an operator that fails on a missing value passes instead, for
            // example NotExists on an unassigned file.
            if (IsNegated) b = !b;
            return b;
        }
    }
}
