using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.CorpusEngine.Filters {

    /// <summary>
    /// A subclass of SimpleFilterCriterion that checks an integer-valued property of a document.
    /// </summary>
    public class IntegerFilterCriterion : SimpleFilterCriterion {

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal IntegerFilterCriterion (CompoundFilterCriterion cfcOwner, IntegerCriterionProperty ifcprop, IntegerCriterionOp ifcop, int? iqTestValue) : base (cfcOwner) {
            // Property and Operator are validated; TestValue may be any int or null.
            Property = ifcprop;
            Operator = ifcop;
            TestValue = iqTestValue;
        }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        public override string ToString () {
            // HasValue == false prints "blank" for a null TestValue.
            return Property.ToString() + " " + Operator.ToString() + " " + (TestValue.HasValue == false ? "blank" : TestValue.Value.ToString());
        }

        /// <summary>
        /// Gets a value indicating which property of the document will be tested.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an attempt is made to set this property to a blank value.</exception>
        public IntegerCriterionProperty Property {
            get { return m_ifcprop; }
            set {
                PropertyValidator.ValidatePropertyEnum ("Property", value, bAllowZero: false);
                m_ifcprop = value;
            }
        } IntegerCriterionProperty m_ifcprop;

        /// <summary>
        /// Gets the comparison operator to be used in testing.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an attempt is made to set this property to a blank value.</exception>
        public IntegerCriterionOp Operator {
            get { return m_ifcop; }
            set {
                PropertyValidator.ValidatePropertyEnum ("Operator", value, bAllowZero: false);
                m_ifcop = value;
            }
        } IntegerCriterionOp m_ifcop;

        /// <summary>
        /// Gets the value to be compared against the filter criterion's target property, to determine if the document passes or fails this criterion.
        /// </summary>
        public int? TestValue {
            get { return m_iqTestValue; }
            set { m_iqTestValue = value; }
        } int? m_iqTestValue;

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion uses its TestValue property to determine if a document passes or fails the criterion.
        /// </summary>
        public override bool IsUsingTestValue {
            get {
                switch (Operator) {
                    // The blank tests ignore TestValue; every comparison operator uses it.
                    case IntegerCriterionOp.IsBlank: return false;
                    case IntegerCriterionOp.IsNotBlank: return false;
                    default: return true;
                }
            }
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
            return new IntegerFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion, Property, Operator, TestValue) { IsNegated = this.IsNegated, CollectivePropertyApplicationMode = this.CollectivePropertyApplicationMode };
        }

        /// <summary>
        /// Returns bool value indicating whether the specified Document passes this criterion.
        /// </summary>
        private protected override bool CheckDocument (Document doc) {
            switch (Property) {
                // Counts are never null here, so IsBlank always fails and IsNotBlank always passes
                // for these properties.
                case IntegerCriterionProperty.LabelCount: return CheckImpl (doc.AllLabels.Count);
                case IntegerCriterionProperty.TopicCount: return CheckImpl (doc.AllTopics.Count);
                case IntegerCriterionProperty.AuthorCount: return CheckImpl (doc.AllAuthors.Count);
                default: throw new System.InvalidOperationException($"Unknown integer property '{Property}'.");
            }
        }

        /// <summary>
        /// Takes int? so that one comparison path can also handle a missing value.
        /// </summary>
        private bool CheckImpl (int? iqActual) {
            switch (Operator) {
                // object.Equals on boxed int? values treats two nulls as equal, so Equals with a
                // blank TestValue matches only a blank actual value.
                case IntegerCriterionOp.Equals: return object.Equals (TestValue, iqActual);
                case IntegerCriterionOp.NotEquals: return !object.Equals (TestValue, iqActual);
                // A lifted comparison with null is already false; the null checks make that
                // explicit, so a blank TestValue fails all ordering operators.
                case IntegerCriterionOp.LessThan: return iqActual < TestValue && iqActual != null && TestValue != null;
                case IntegerCriterionOp.LessThanOrEquals: return iqActual <= TestValue && iqActual != null && TestValue != null;
                case IntegerCriterionOp.GreaterThan: return iqActual > TestValue && iqActual != null && TestValue != null;
                case IntegerCriterionOp.GreaterThanOrEquals: return iqActual >= TestValue && iqActual != null && TestValue != null;
                case IntegerCriterionOp.IsBlank: return iqActual == null;
                case IntegerCriterionOp.IsNotBlank: return iqActual != null;
                default: throw new System.InvalidOperationException($"Unknown integer operator '{Operator}'.");
            }
        }
    }
}
