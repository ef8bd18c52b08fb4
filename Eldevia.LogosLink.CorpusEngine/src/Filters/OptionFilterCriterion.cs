using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine.Filters {

    /// <summary>
    /// A subclass of SimpleFilterCriterion that checks an option-valued property of a document.
    /// </summary>
    public class OptionFilterCriterion : SimpleFilterCriterion {

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal OptionFilterCriterion (CompoundFilterCriterion cfcOwner, OptionCriterionProperty ofcprop, OptionCriterionOp ofcop, OptionItem opiTestValue) : base (cfcOwner) {
            // Property must come before TestValue, which selects its option list by Property.
            Property = ofcprop;
            Operator = ofcop;
            TestValue = opiTestValue;
        }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        public override string ToString () {
            return Property.ToString () + " " + Operator.ToString () + " " + (TestValue == null ? "null" : TestValue.ToString ());
        }

        /// <summary>
        /// Gets a value indicating which property of the document will be tested.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an attempt is made to set this property to a blank value.</exception>
        public OptionCriterionProperty Property {
            get { return m_ofcprop; }
            set {
                PropertyValidator.ValidatePropertyEnum ("Property", value, bAllowZero: false);
                m_ofcprop = value;
            }
        } OptionCriterionProperty m_ofcprop;

        /// <summary>
        /// Gets the comparison operator to be used in testing.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an attempt is made to set this property to a blank value.</exception>
        public OptionCriterionOp Operator {
            get { return m_ofcop; }
            set {
                PropertyValidator.ValidatePropertyEnum ("Operator", value, bAllowZero: false);
                m_ofcop = value;
            }
        } OptionCriterionOp m_ofcop;

        /// <summary>
        /// Gets the value to be compared against the filter criterion's target property, to determine if the document passes or fails this criterion.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when an attempt is made to set this property to a null value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when an attempt is made to set this property to a value that is outside the valid range for the property.</exception>
        public OptionItem TestValue {
            get { return m_opiTestValue; }
            set {
                switch (Property) {
                    // Each property validates against its own corpus option list, for example a
                    // kind must come from DocumentKindsOptionList.
                    case OptionCriterionProperty.Kind: Validation.ValidatePropertyOptionItem ("TestValue", value, bAllowNull: true, OwnerFilter.OwnerCorpus.DocumentKindsOptionList); break;
                    case OptionCriterionProperty.AuthorGender: Validation.ValidatePropertyOptionItem ("TestValue", value, bAllowNull: true, OwnerFilter.OwnerCorpus.GendersOptionList); break;
                    case OptionCriterionProperty.AuthorCountry: Validation.ValidatePropertyOptionItem ("TestValue", value, bAllowNull: true, OwnerFilter.OwnerCorpus.CountriesOptionList); break;
                    default: throw new System.InvalidOperationException($"Unknown option property '{Property}'.");
                }

                m_opiTestValue = value;
            }
        } OptionItem m_opiTestValue;

        /// <summary>
        /// Set by UpdateFuncCollectiveTest according to CollectivePropertyApplicationMode, and used
        /// only for the author-based properties.
        /// </summary>
        Func<IEnumerable<OptionItem>, Func<OptionItem, bool>, bool> m_funcCollectiveTest;

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion uses its TestValue property to determine if a document passes or fails the criterion.
        /// </summary>
        public override bool IsUsingTestValue {
            get {
                switch (Operator) {
                    case OptionCriterionOp.IsBlank: return false;
                    case OptionCriterionOp.IsNotBlank: return false;
                    default: return true;
                }
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion refers to a collective property, that is, a collection-valued property of a document.
        /// </summary>
        public override bool IsCollectiveProperty {
            get {
                switch (Property) {
                    // Author gender and country come from every author, so these properties are
                    // tested as collections.
                    case OptionCriterionProperty.AuthorGender: return true;
                    case OptionCriterionProperty.AuthorCountry: return true;
                    default: return false;
                }
            }
        }

        /// <summary>
        /// Returns a copy of this FilterCriterion object, optionally with a different CompoundFilterCriterion object serving as its owner.
        /// </summary>
        public override FilterCriterion Clone(CompoundFilterCriterion cfcOwner = null) {
            // Property and Operator are passed before TestValue so the clone validates against the
            // same option list; the mode setter on the clone updates its collective test.
            return new OptionFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion, Property, Operator, TestValue) { IsNegated = this.IsNegated, CollectivePropertyApplicationMode = this.CollectivePropertyApplicationMode };
        }
        
        /// <summary>
        /// Returns bool value indicating whether the specified Document passes this criterion.
        /// </summary>
        private protected override bool CheckDocument (Document doc) {
            switch (Property) {
                case OptionCriterionProperty.Kind: return CheckImpl (doc.Kind);
                // Each author adds one value to the collection, so a document with no authors
                // gives an empty collection.
                case OptionCriterionProperty.AuthorGender: return CheckImpl (doc.AllAuthors.Select (au => au.Gender));
                case OptionCriterionProperty.AuthorCountry: return CheckImpl (doc.AllAuthors.Select (au => au.Country));
                default: throw new System.InvalidOperationException($"Unknown option property '{Property}'.");
            }
        }

        private protected override void UpdateFuncCollectiveTest () {
            switch (CollectivePropertyApplicationMode) {
                // Any fails on an empty collection, so a document with no authors fails every
                // operator.
                case CriterionCollectivePropertyApplicationMode.Any: m_funcCollectiveTest = (opis, funcTest) => opis.Any (opi => funcTest (opi)); break;
                // Any() is checked first so that All never passes on no authors; for example two
                // authors with one match passes under Any but fails under All.
                case CriterionCollectivePropertyApplicationMode.All: m_funcCollectiveTest = (opis, funcTest) => (opis.Any() && opis.All (opi => funcTest (opi))); break;
                default: throw new System.InvalidOperationException($"Unknown collective property application mode '{CollectivePropertyApplicationMode}'.");
            }
        }

        private bool CheckImpl (OptionItem opiActual) {
            switch (Operator) {
                // Option items are compared by reference, so TestValue must be the same list item
                // the document holds.
                case OptionCriterionOp.Equals: return opiActual == TestValue;
                case OptionCriterionOp.NotEquals: return opiActual != TestValue;
                case OptionCriterionOp.IsBlank: return opiActual == null;
                case OptionCriterionOp.IsNotBlank: return opiActual != null;
                default: throw new System.InvalidOperationException($"Unknown option operator '{Operator}'.");
            }
        }

        private bool CheckImpl (IEnumerable<OptionItem> opisActual) {
            switch (Operator) {
                // The operator is applied to each author's value, so NotEquals under Any passes if
                // at least one author differs, even when others match.
                case OptionCriterionOp.Equals: return m_funcCollectiveTest (opisActual, opi => opi == TestValue);
                case OptionCriterionOp.NotEquals: return m_funcCollectiveTest (opisActual, opi => opi != TestValue);
                case OptionCriterionOp.IsBlank: return m_funcCollectiveTest (opisActual, opi => opi == null);
                case OptionCriterionOp.IsNotBlank: return m_funcCollectiveTest (opisActual, opi => opi != null);
                default: throw new System.InvalidOperationException($"Unknown option operator '{Operator}'.");
            }
        }
    }
}
