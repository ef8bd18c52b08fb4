/*
 * Filters documents by which corpus elements they reference: their folder, labels, topics or
 * authors. The abstract base validates and stores the property and operator, and the generic
 * subclass stores a test value of element type T. CheckDocument picks the referenced value or
 * values from the document by Property and sends them to one of two CheckImpl overloads. One
 * overload takes a single element (the folder) and the other takes a collection. The
 * descendant-aware operators widen the test value with GetDescendants, which finds descendants
 * only for folders and topics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine.Filters
{
    /// <summary>
    /// Non-generic base so callers can read or set the test value as a plain CorpusElement through
    /// TestValueAbstract without knowing T.
    /// </summary>
    public abstract class ReferenceFilterCriterion : SimpleFilterCriterion
    {
        //#region Fields

        ReferenceCriterionProperty m_efcprop;
        ReferenceCriterionOp m_efcop;

        //#endregion


        //#region Construction

        private protected ReferenceFilterCriterion(CompoundFilterCriterion cfcOwner, 
            ReferenceCriterionProperty rfcprop, ReferenceCriterionOp rfcop) : base(cfcOwner)
        {
            // Assigning through the properties rather than the fields makes the constructor run
            // the same enum validation as later setters.
            Property = rfcprop;
            Operator = rfcop;
        }

        //#endregion


        //#region Properties

        public ReferenceCriterionProperty Property
        {
            get => m_efcprop;
            set
            {
                PropertyValidator.ValidatePropertyEnum("Property", value, false);
                m_efcprop = value;
            }
        }

        public ReferenceCriterionOp Operator
        {
            get => m_efcop;
            set
            {
                PropertyValidator.ValidatePropertyEnum("Operator", value, false);
                m_efcop = value;
            }
        }

        public abstract CorpusElement TestValueAbstract { get; set; }


        /// <summary>
        /// HasNone and HasSome test only whether a reference is present, so no test value is read
        /// for them.
        /// </summary>
        public override bool IsUsingTestValue =>
            Operator != ReferenceCriterionOp.HasNone
            && Operator != ReferenceCriterionOp.HasSome;

        /// <summary>
        /// Always false here; collections such as labels or authors are handled inside CheckImpl
        /// itself, so CollectivePropertyApplicationMode plays no part in evaluation.
        /// </summary>
        public override bool IsCollectiveProperty => false;

        //#endregion
    }


    public class ReferenceFilterCriterion<T> : ReferenceFilterCriterion where T : CorpusElement
    {
        #region Fields

        T m_ceTestValue;

        #endregion


        #region Construction

        internal ReferenceFilterCriterion(CompoundFilterCriterion cfcOwner, ReferenceCriterionProperty rfcprop, ReferenceCriterionOp rfcop,
            T ceTestValue) : base(cfcOwner, rfcprop, rfcop)
        {
            TestValue = ceTestValue;
        }

        #endregion


        #region Methods

        public override string ToString()
        {
            // A null test value prints as "blank"; otherwise the element's Key is shown, for
            // example "Folder Includes <key>".
            return Property.ToString() + " " + Operator.ToString() + " " + (TestValue == null ? "blank" : TestValue.Key);
        }

        #endregion


        #region Properties

        public T TestValue
        {
            get => m_ceTestValue;
            set
            {
                // Null is allowed, as the blank-style operators need no value; a non-null value is
                // checked against the element collection of the owner filter's corpus.
                Validation.ValidatePropertyItem("TestValue", value, bAllowNull: true, 
                    OwnerFilter.OwnerCorpus.CorpusElements);

                m_ceTestValue = value;
            }
        }

        public override CorpusElement TestValueAbstract
        {
            get => TestValue;
            // The cast throws InvalidCastException when the element is not a T; null passes the
            // cast and reaches the nullable setter.
            set => TestValue = (T)value;
        }

        #endregion


        #region Inherited methods

        public override FilterCriterion Clone(CompoundFilterCriterion cfcOwner = null)
        {
            // The copy shares the same TestValue element; only the criterion object is new. It
            // keeps the current owner unless a new one is passed.
            return new ReferenceFilterCriterion<T>(cfcOwner ?? OwnerCompoundFilterCriterion, 
                Property, Operator, TestValue)
            {
                IsNegated = this.IsNegated,
                CollectivePropertyApplicationMode = this.CollectivePropertyApplicationMode
            };
        }

        private protected override bool CheckDocument(Document doc)
        {
            // Folder is a single reference, so it uses the single-element overload; labels, topics
            // and authors are collections and use the other overload.
            return Property switch
            {
                ReferenceCriterionProperty.Folder => CheckImpl(doc.Folder),
                ReferenceCriterionProperty.Labels => CheckImpl(doc.AllLabels),
                ReferenceCriterionProperty.Topics => CheckImpl(doc.AllTopics),
                ReferenceCriterionProperty.Authors => CheckImpl(doc.AllAuthors),
                _ => throw new InvalidOperationException($"Unknown reference property '{Property}'."),
            };
        }

        #endregion


        #region Helpers

        /// <summary>
        /// Check for criterions where the left operand is a reference to a corpus element.
        /// </summary>
        private bool CheckImpl(CorpusElement ceActual)
        {
            // Worked example: the document's folder is B, the test value is A, and B is a child of
            // A. Includes gives false, but IncludesOrDescendants finds B among A's descendants and
            // gives true.
            return Operator switch
            {
                ReferenceCriterionOp.Includes
                    => ceActual == TestValue,
                ReferenceCriterionOp.IncludesOrDescendants
                    => ceActual == TestValue || (TestValue != null
                    && GetDescendants(TestValue).Any((CorpusElement ceDescendant)
                    => ceActual == ceDescendant)),
                ReferenceCriterionOp.NotIncludes
                    => ceActual != TestValue,
                ReferenceCriterionOp.NotIncludesOrDescendants
                    => ceActual != TestValue && (TestValue != null
                    && GetDescendants(TestValue).All((CorpusElement ceDescendant)
                    => ceActual != ceDescendant)),
                ReferenceCriterionOp.HasNone
                    => ceActual == null,
                ReferenceCriterionOp.HasSome
                    => ceActual != null,
                _ => throw new InvalidOperationException("Unknown reference operator"
                    + $" '{Operator}'."),
            };
        }

        /// <summary>
        /// Check for criterions where the left operand is a collection of corpus element
        /// references.
        /// </summary>
        private bool CheckImpl(IEnumerable<CorpusElement> cesActual)
        {
            // Membership uses LINQ Contains, so the element type's default equality applies. With
            // an empty collection, HasNone gives true, HasSome gives false, and Includes gives
            // false. For example, with authors {X} and test value Y, Includes gives false and
            // NotIncludes gives true.
            return Operator switch
            {
                ReferenceCriterionOp.Includes
                    => cesActual.Contains(TestValue),
                ReferenceCriterionOp.IncludesOrDescendants
                    => cesActual.Contains(TestValue) || (TestValue != null
                    && GetDescendants(TestValue).Any(
                        (CorpusElement ceDescendant)
                        => cesActual.Contains(ceDescendant))),
                ReferenceCriterionOp.NotIncludes
                    => !cesActual.Contains(TestValue),
                ReferenceCriterionOp.NotIncludesOrDescendants
                    => !cesActual.Contains(TestValue) && (TestValue != null
                    && GetDescendants(TestValue).All(
                        (CorpusElement ceDescendant)
                        => !cesActual.Contains(ceDescendant))),
                ReferenceCriterionOp.HasNone
                    => !cesActual.Any(),
                ReferenceCriterionOp.HasSome
                    => cesActual.Any(),
                _ => throw new InvalidOperationException("Unknown reference operator"
                    + $" '{Operator}'."),
            };
        }

        /// <summary>
        /// Gets the descendants of a corpus element identified by its core. A folder descendant
        /// is any folder belonging directly or indirectly to the descendant's tree. A topic
        /// descendant is any topic belonging directly or indirectly to the descendant's tree.
        /// A label descendant does not exist, so an empty collection is returned. An author
        /// descendant does not exist, so an empty collection is returned.
        /// </summary>
        private IEnumerable<CorpusElement> GetDescendants(CorpusElement core)
        {
            // The cast assumes the test value matches Property, so a Topic test value under the
            // Folder property throws InvalidCastException. For labels and authors the empty result
            // makes Any false and All true, so the descendant operators act like plain Includes
            // and NotIncludes for a non-null test value.
            return Property switch
            {
                ReferenceCriterionProperty.Folder
                    => ((Folder)core).GetDescendants(),
                ReferenceCriterionProperty.Labels
                    => Array.Empty<CorpusElement>(),
                ReferenceCriterionProperty.Topics
                    => ((Topic)core).GetDescendants(),
                ReferenceCriterionProperty.Authors
                    => Array.Empty<CorpusElement>(), // Author does not have descendants.
                _ => throw new InvalidOperationException($"Unknown reference property '{Property}'.")
            };
        }

        #endregion
    }
}
