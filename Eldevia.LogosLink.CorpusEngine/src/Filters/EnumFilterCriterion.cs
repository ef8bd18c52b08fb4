using System;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine.Filters {

    /// <summary>
    /// A subclass of SimpleFilterCriterion that checks an enumeration-valued property of a document.
    /// </summary>
    public class EnumFilterCriterion : SimpleFilterCriterion {

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal EnumFilterCriterion (CompoundFilterCriterion cfcOwner, EnumCriterionProperty efcprop, EnumCriterionOp efcop, Enum eTestValue) : base (cfcOwner) {
            // Property must be set first, because the TestValue setter validates the value
            // according to Property.
            Property = efcprop;
            Operator = efcop;
            TestValue = eTestValue;
        }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        public override string ToString () {
            return Property.ToString() + " " + Operator.ToString() + " " + (TestValue == null ? "blank" : TestValue.ToString());
        }

        /// <summary>
        /// Gets a value indicating which property of the document will be tested.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an attempt is made to set this property to a blank value.</exception>
        public EnumCriterionProperty Property {
            get { return m_efcprop; }
            set {
                PropertyValidator.ValidatePropertyEnum ("Property", value, bAllowZero: false);
                m_efcprop = value;
            }
        } EnumCriterionProperty m_efcprop;

        /// <summary>
        /// Gets the comparison operator to be used in testing.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an attempt is made to set this property to a blank value.</exception>
        public EnumCriterionOp Operator {
            get { return m_efcop; }
            set {
                PropertyValidator.ValidatePropertyEnum ("Operator", value, bAllowZero: false);
                m_efcop = value;
            }
        } EnumCriterionOp m_efcop;

        /// <summary>
        /// Gets the value to be compared against the filter criterion's target property, to determine if the document passes or fails this criterion.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when an attempt is made to set this property to a null value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when an attempt is made to set this property to a value that is outside the valid range for the property.</exception>
        public Enum TestValue {
            get { return m_eTestValue; }
            set {
                // A null value is checked as Language.Undefined, so blank passes validation here
                // while the stored value stays null.
                switch (Property) {
                    case EnumCriterionProperty.Language: PropertyValidator.ValidatePropertyEnum ("TestValue", (Language)(value ?? Language.Unknown), bAllowZero: true); break;
                    // Each new enum property needs a case both here and in CheckDocument, or
                    // setting TestValue throws.
                    default: throw new System.InvalidOperationException($"Unknown enum property '{Property}'.");
                }
                m_eTestValue = value;
            }
        } Enum m_eTestValue;

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion uses its TestValue property to determine if a document passes or fails the criterion.
        /// </summary>
        public override bool IsUsingTestValue {
            get {
                switch (Operator) {
                    // The blank tests look only at whether the document's value is present and
                    // ignore TestValue.
                    case EnumCriterionOp.IsBlank: return false;
                    case EnumCriterionOp.IsNotBlank: return false;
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
            // Property is passed before TestValue through the constructor, so the clone's
            // TestValue is checked against the same property.
            return new EnumFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion, Property, Operator, TestValue) { IsNegated = this.IsNegated, CollectivePropertyApplicationMode = this.CollectivePropertyApplicationMode };
        }
        
        /// <summary>
        /// Returns bool value indicating whether the specified Document passes this criterion.
        /// </summary>
        private protected override bool CheckDocument (Document doc) {
            switch (Property) {
                case EnumCriterionProperty.Language: return CheckImpl (doc.Language);
                default: throw new System.InvalidOperationException($"Unknown enum property '{Property}'.");
            }
        }

        /// <summary>
        /// The document value is boxed into Enum, so Equals compares both type and value; TestValue
        /// of a different enum type never counts as equal.
        /// </summary>
        private bool CheckImpl (Enum eActual) {
            switch (Operator) {
                // If the document value is null, Equals and NotEquals throw a
                // NullReferenceException instead of failing the document.
                case EnumCriterionOp.Equals: return eActual.Equals (TestValue);
                case EnumCriterionOp.NotEquals: return !eActual.Equals (TestValue);
                // The blank tests pass only for a null document value; an Undefined value counts
                // as not blank.
                case EnumCriterionOp.IsBlank: return eActual == null;
                case EnumCriterionOp.IsNotBlank: return eActual != null;
                default: throw new System.InvalidOperationException($"Unknown enum operator '{Operator}'.");
            }
        }
    }
}
