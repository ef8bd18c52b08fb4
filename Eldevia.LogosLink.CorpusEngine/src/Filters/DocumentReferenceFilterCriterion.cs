using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine.Filters {

    /// <summary>
    /// A subclass of SimpleFilterCriterion that checks the references between a document and other documents.
    /// </summary>
    public class DocumentReferenceFilterCriterion : SimpleFilterCriterion {

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal DocumentReferenceFilterCriterion (CompoundFilterCriterion cfcOwner, DocumentReferenceCriterionOp drefcop, Document docTestValue) : base (cfcOwner) {
            // Operator is set before TestValue, matching the order the other criteria use for
            // their validated properties.
            Operator = drefcop;
            // The setter reads OwnerFilter.OwnerCorpus, so the base constructor must already have
            // set OwnerFilter; a null document is accepted as blank.
            TestValue = docTestValue;
        }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        public override string ToString () {
            return Operator.ToString() + " " + (TestValue == null ? "null" : TestValue.ToString());
        }

        /// <summary>
        /// Gets the comparison operator to be used in testing.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an attempt is made to set this property to a blank value.</exception>
        public DocumentReferenceCriterionOp Operator {
            get { return m_drefcop; }
            set {
                PropertyValidator.ValidatePropertyEnum ("Operator", value, bAllowZero: false);
                m_drefcop = value;
            }
        } DocumentReferenceCriterionOp m_drefcop;

        /// <summary>
        /// Gets the value to be compared against the filter criterion's target property, to determine if the document passes or fails this criterion.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when an attempt is made to set this property to a null value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when an attempt is made to set this property to a value that is outside the valid range for the property.</exception>
        public Document TestValue {
            get { return m_docTestValue; }
            set {
                // The document must belong to the owning corpus's AllDocuments, which ties a
                // criterion to one corpus.
                Validation.ValidatePropertyItem ("TestValue", value, bAllowNull: true, OwnerFilter.OwnerCorpus.AllDocuments);
                m_docTestValue = value;
            }
        } Document m_docTestValue;

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion uses its TestValue property to determine if a document passes or fails the criterion.
        /// </summary>
        public override bool IsUsingTestValue {
            // Only the two "from"/"to" operators compare against a particular document; the other
            // four look only at whether any references exist.
            get { return Operator == DocumentReferenceCriterionOp.HasIncomingFrom || Operator == DocumentReferenceCriterionOp.HasOutgoingTo; }
        }

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion refers to a collective property, that is, a collection-valued property of a document.
        /// </summary>
        public override bool IsCollectiveProperty {
            get { return false; }
        }

        /// <summary>
        /// Returns a copy of this FilterCriterion object, optionally with a different CompoundFilterCriterion object serving as its owner.
        /// </summary>
        public override FilterCriterion Clone(CompoundFilterCriterion cfcOwner = null) {
            // The TestValue document is passed along by reference, so a clone in the same corpus
            // still tests against the same document.
            return new DocumentReferenceFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion, Operator, TestValue) { IsNegated = this.IsNegated, CollectivePropertyApplicationMode = this.CollectivePropertyApplicationMode };
        }
        
        /// <summary>
        /// Returns bool value indicating whether the specified Document passes this criterion.
        /// </summary>
        private protected override bool CheckDocument (Document doc) {
            return CheckImpl (doc); 
        }

        /// <summary>
        /// References are compared by document identity; with a null TestValue, HasIncomingFrom and
        /// HasOutgoingTo pass only where a reference has a null owner or target.
        /// </summary>
        private bool CheckImpl (Document doc) {
            switch (Operator) {
                // Incoming references are matched on the document that owns the reference,
                // outgoing ones on the document they point to.
                case DocumentReferenceCriterionOp.HasIncomingFrom: return doc.AllIncomingDocumentReferences.Any (dref => dref.OwnerDocument == TestValue);
                case DocumentReferenceCriterionOp.HasOutgoingTo: return doc.AllOutgoingDocumentReferences.Any (dref => dref.TargetDocument == TestValue);
                case DocumentReferenceCriterionOp.HasSomeIncoming: return doc.AllIncomingDocumentReferences.Count > 0;
                case DocumentReferenceCriterionOp.HasSomeOutgoing: return doc.AllOutgoingDocumentReferences.Count > 0;
                case DocumentReferenceCriterionOp.HasNoIncoming: return doc.AllIncomingDocumentReferences.Count == 0;
                case DocumentReferenceCriterionOp.HasNoOutgoing: return doc.AllOutgoingDocumentReferences.Count == 0;
                // An operator value not handled here throws rather than silently passing or
                // failing the document.
                default: throw new System.InvalidOperationException($"Unknown document reference operator '{Operator}'.");
            }
        }
    }
}
