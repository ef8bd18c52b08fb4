using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine.Filters {
    /// <summary>
    /// A class that defines a filter that can be applied to a corpus of documents as a whole for the purpose of isolating a subset of the documents in the collection.
    /// </summary>
    public class Filter {

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal Filter (Corpus corOwner, SmartCollection scolOwner) {
            // OwnerCorpus is set before the root criterion is built, because criterion setters
            // read OwnerFilter.OwnerCorpus when they validate.
            OwnerCorpus = corOwner;
            OwnerSmartCollection = scolOwner;
            // The root is an And compound with no parent, so a document passes only if every part
            // passes.
            RootCriterion = new CompoundFilterCriterion (this, null, CompoundCriterionPartBoolOp.And);
        }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        public override string ToString () {
            return this.RootCriterion.ToString ();
        }

        /// <summary>
        /// Gets the Corpus object that 'owns' this Filter object, that is, the corpus to which this filter applies.
        /// </summary>
        public Corpus OwnerCorpus { get; }

        /// <summary>
        /// Gets the SmartCollection object that 'owns' this Filter object, that is, the smart collection 
        /// whose membership rule criteria are defined by this Filter object.
        /// </summary>
        public SmartCollection OwnerSmartCollection { get; internal set; }

        /// <summary>
        /// Gets the root filter criterion, which is a compound criterion that contains a set of constituent criteria that together define this filter.
        /// </summary>
        public CompoundFilterCriterion RootCriterion { get; private set; }

        /// <summary>
        /// Determines whether the specified document passes the test(s) applied by this filter.
        /// </summary>
        public bool Check (Document doc) {
            return RootCriterion.Check (doc);
        }

        /// <summary>
        /// Returns the items that the criteria of this filter compare documents with: corpus elements,
        /// documents, collections and option items, in the order of the criteria.
        /// </summary>
        public IEnumerable<Item> GetReferencedItems () {
            return GetReferencedItems (RootCriterion);
        }

        /// <summary>
        /// Determines whether a criterion of this filter compares documents with the specified item.
        /// </summary>
        public bool ReferencesItem (Item itm) {
            return GetReferencedItems ().Contains (itm);
        }

        private static IEnumerable<Item> GetReferencedItems (FilterCriterion fc) {
            return fc switch {
                CompoundFilterCriterion cfc => cfc.Parts.SelectMany (GetReferencedItems),
                ReferenceFilterCriterion rfc when rfc.TestValueAbstract is not null => [rfc.TestValueAbstract],
                DocumentReferenceFilterCriterion drfc when drfc.TestValue is not null => [drfc.TestValue],
                CollectionFilterCriterion colfc when colfc.TestValue is not null => [colfc.TestValue],
                OptionFilterCriterion ofc when ofc.TestValue is not null => [ofc.TestValue],
                _ => [],
            };
        }

        /// <summary>
        /// Returns a copy of this Filter object, optionally with a different SmartCollection object serving as its owner.
        /// </summary>
        public Filter Clone (SmartCollection scolOwner = null) {
            // OwnerCorpus is kept and the owner is replaced; with no argument the clone belongs to
            // no smart collection.
            return new Filter(this.OwnerCorpus, scolOwner) {
                RootCriterion = (CompoundFilterCriterion)this.RootCriterion.Clone (null),
            };
        }

    }
}
