/*
 * Computes a collection's documents from a Filter instead of storing them. The Filter setter
 * checks ownership and circular references, attaches the filter and clears the cached list.
 * Documents rebuilds that cache lazily by testing every document of the owning corpus. The
 * aggregate operations rewrite the filter's root criterion in place, by negating it or by loading
 * copies of the current and source roots under an Or or And root, then call Refresh so the next
 * read recomputes. Delete refuses while other collections, smart collections or the active filter
 * still reference this one.
 */
using System.Linq;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.CorpusEngine
{
    /// <summary>
    /// A collection that can dynamically contain documents and other collections.
    /// </summary>
    public class SmartCollection : Collection
    {
        /// <summary>
        /// Assigning through the Filter setter rather than the field means the new filter is
        /// attached to this collection and Refresh runs, just as for any later assignment.
        /// </summary>
        internal SmartCollection(LogosLink.CorpusEngine.Corpus corOwner, int iId, string strName)
            : base(corOwner, iId, strName)
        {
            Description = string.Empty;
            Filter = new Filter(Owner, this);
        }

        public override CollectionKind Kind
        {
            get
            {
                return CollectionKind.Smart;
            }
        }

        private Filter m_filter;
        /// <summary>
        /// The filter that determines which documents are in the smart collection.
        /// </summary>
        public Filter Filter
        {
            get
            {
                return m_filter;
            }
            set
            {
                PropertyValidator.ValidatePropertyObject("Filter", value, false);

                // An unattached filter (null owner) or this collection's own filter passes; a
                // filter attached to any other smart collection is rejected.
                if(value.OwnerSmartCollection is not null && value.OwnerSmartCollection != this)
                {
                    throw new SemanticsException("This filter belongs to another collection.");
                }

                // Rejects the filter when any collection it tests against is this collection or
                // lists this collection among the collections it refers to.
                bool fHasCircularReference = value.RootCriterion.GetFlattenedSimpleParts().OfType<CollectionFilterCriterion>()
                    .Where(fc => fc.TestValue is not null)
                    .Any(fc => ReferenceEquals(fc.TestValue, this) || fc.TestValue.GetReferencedCollections().Contains(this));

                if(fHasCircularReference)
                {
                    throw new SemanticsException("This filter contains a circular reference to this collection.");
                }

                // The field is assigned only after both checks pass, so a rejected value leaves
                // the previous filter and the cached documents as they were.
                m_filter = value;
                m_filter.OwnerSmartCollection = this;

                // The cached list was computed from the old filter and must be dropped.
                Refresh();
            }
        }

        // Set in Documents and reset in Refresh.
        private CorpusElementCollection<Document> m_docs;
        /// <summary>
        /// The documents belonging to this collection according to its filter.
        /// </summary>
        public override CorpusElementCollection<Document> Documents
        {
            get
            {
                // A null cache means stale. Example: with three corpus documents of which the
                // filter accepts two, the first read builds a two-item list, and later reads
                // return that same list until Refresh is called, even if the corpus's documents
                // change meanwhile.
                if (m_docs is null)
                {
                    m_docs = [];
                    foreach (Document doc in Owner.AllDocuments)
                    {
                        if (Filter.Check(doc))
                        {
                            m_docs.Add(doc);
                        }
                    }
                }

                return m_docs;
            }
        }

        // Use this method if the smart collection is modified, to recompute the list of documents when they are next needed.
        public void Refresh()
        {
            // Clearing to null defers the work; Documents rebuilds the list on its next read.
            m_docs = null;
        }

        public override void Delete()
        {
            if(GetCollectionsReferringToThis().Any())
            {
                throw new SemanticsException("The collection cannot be deleted because other collections are based on it.");
            }

            // Only the first referring smart collection found is named in the message.
            SmartCollection colRefering = Owner.SmartCollections.FirstOrDefault(scol => scol.Filter.ReferencesItem(this));
            if(colRefering is not null)
            {
                throw new SemanticsException("This smart collection cannot be deleted because it is referenced by the smart collection '" + colRefering.Name + "'");
            }

            // The corpus's active filter is checked separately because it is not one of the smart
            // collections' filters.
            if(Owner.ActiveFilter is not null && Owner.ActiveFilter.ReferencesItem(this))
            {
                throw new SemanticsException("This smart collection cannot be deleted because it is referenced by the active filter.");
            }

            // A false result from the deleting event cancels the deletion without throwing,
            // leaving the collection in place.
            if(!Owner.RaiseItemDeleting(this))
            {
                return;
            }

            // The owner stops treating this collection as active before it is removed.
            if(IsActive)
            {
                Owner.SetNoActiveCollectionOrFilter();
            }

            Owner.SmartCollections.Remove(this);
            Owner.RaiseItemDeleted(this);
        }

        public override Collection Clone(string strName)
        {
            SmartCollection colClone = Owner.AddNewSmartCollection(strName);

            colClone.Description = this.Description;
            // The filter is copied rather than shared, because the setter rejects a filter whose
            // owner is this collection when it is assigned to the clone.
            colClone.Filter = this.Filter.Clone(null);

            return colClone;
        }

        public override void AggregateComplement()
        {
            // Negate the root criterion.
            Filter.RootCriterion.IsNegated = !Filter.RootCriterion.IsNegated;
            // Negation changes which documents match, so the cache must be dropped.
            Refresh();
        }

        public override void AggregateUnion(System.Collections.Generic.IEnumerable<Collection> colsSources)
        {
            // No sources leaves the filter unchanged and skips the refresh.
            if(!colsSources.Any())
            {
                return;
            }

            // Non-smart sources are rejected before the filter is touched, so a failed call
            // changes nothing.
            if(colsSources.Any(col => col is not SmartCollection))
            {
                throw new System.InvalidOperationException("All the source collections must be smart collections.");
            }

            // The copy is taken first because ClearCriteria empties the root that has to be
            // reloaded. Example: A with sources B and C becomes (A) OR (B) OR (C).
            Filter fltCopy = Filter.Clone(null);
            Filter.RootCriterion.ClearCriteria();
            Filter.RootCriterion.PartBoolOperator = CompoundCriterionPartBoolOp.Or;

            Filter.RootCriterion.LoadCriterion(fltCopy.RootCriterion);
            foreach(SmartCollection scol in colsSources.Cast<SmartCollection>())
            {
                Filter.RootCriterion.LoadCriterion(scol.Filter.RootCriterion);
            }

            Refresh();
        }

        public override void AggregateIntersection(System.Collections.Generic.IEnumerable<Collection> colsSources)
        {
            if(!colsSources.Any())
            {
                return;
            }

            if(colsSources.Any(col => col is not SmartCollection))
            {
                throw new System.InvalidOperationException("All the source collections must be smart collections.");
            }

            // Same steps as the union, but under And: A with sources B and C becomes (A) AND (B)
            // AND (C).
            Filter fltCopy = Filter.Clone(null);
            Filter.RootCriterion.ClearCriteria();
            Filter.RootCriterion.PartBoolOperator = CompoundCriterionPartBoolOp.And;

            Filter.RootCriterion.LoadCriterion(fltCopy.RootCriterion);
            foreach(SmartCollection scol in colsSources.Cast<SmartCollection>())
            {
                Filter.RootCriterion.LoadCriterion(scol.Filter.RootCriterion);
            }

            Refresh();
        }

        public override void AggregateDifference(System.Collections.Generic.IEnumerable<Collection> colsSources)
        {
            if(!colsSources.Any())
            {
                return;
            }

            if(colsSources.Any(col => col is not SmartCollection))
            {
                throw new System.InvalidOperationException("All the source collections must be smart collections.");
            }

            Filter fltCopy = Filter.Clone(null);
            Filter.RootCriterion.ClearCriteria();
            Filter.RootCriterion.PartBoolOperator = CompoundCriterionPartBoolOp.And;
            
            Filter.RootCriterion.LoadCriterion(fltCopy.RootCriterion);
            foreach(SmartCollection scol in colsSources.Cast<SmartCollection>())
            {
                // Flipping the negation on a copy of each source's filter before loading turns A with
                // sources B and C into A AND NOT B AND NOT C.
                Filter fltSource = scol.Filter.Clone(null);
                // Only the copy is negated, so the source collection's own filter keeps its
                // meaning.
                fltSource.RootCriterion.IsNegated = !fltSource.RootCriterion.IsNegated;
                Filter.RootCriterion.LoadCriterion(fltSource.RootCriterion);
            }

            Refresh();
        }

        internal override System.Collections.Generic.IEnumerable<Collection> GetReferencedCollections()
        {
            System.Collections.Generic.List<Collection> cols = [];

            // Criteria whose test collection is not set contribute nothing.
            System.Collections.Generic.IEnumerable<Collection> colRefDirectly = Filter.RootCriterion.GetFlattenedSimpleParts()
                .OfType<CollectionFilterCriterion>()
                .Select(fc => fc.TestValue)
                .Where(col => col is not null)
                .Cast<Collection>();
            cols.AddRange(colRefDirectly);

            // Recursion gathers indirect references. A collection reachable by several paths
            // appears once for each path, since duplicates are not removed.
            System.Collections.Generic.IEnumerable<Collection> colRefIndirectly = colRefDirectly.SelectMany(col => col.GetReferencedCollections());
            cols.AddRange(colRefIndirectly);

            return cols;
        }
    }
}
