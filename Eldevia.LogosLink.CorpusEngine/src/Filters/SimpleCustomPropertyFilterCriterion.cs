/*
 * Tests a document against one condition on a simple custom property, made of an operator and a
 * test value. Document-owned properties are checked on the document's single value. Author- and
 * Topic-owned properties are collective: CheckDocument hands off to CheckDocumentCollective, which
 * gathers one value per author or topic of the document. It then combines the per-value results
 * through m_funcCollectiveTest. The base class keeps that delegate current by calling
 * UpdateFuncCollectiveTest every time CollectivePropertyApplicationMode is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.LogosLink.CorpusEngine.Filters
{
    /// <summary>
    /// Holds the property, operator and test value behind validating setters, so CheckDocument can
    /// read them without further checks.
    /// </summary>
    public class SimpleCustomPropertyFilterCriterion: SimpleFilterCriterion
    {
        private SimpleCustomProperty m_scp;
        private SimpleCustomPropertyCriterionOp m_scpfcop;
        private object m_obTestValue;

        /// <summary>
        /// Takes the collection of values and the per-value test and returns the combined verdict.
        /// The base constructor sets the mode to Any, and that runs the override before this
        /// class's constructor body, so the delegate is never unset when CheckDocument runs.
        /// </summary>
        private Func<IEnumerable<SimpleCustomValue>,Func<SimpleCustomValue,bool>,bool> m_funcCollectiveTest;

        internal SimpleCustomPropertyFilterCriterion(CompoundFilterCriterion cfcOwner, SimpleCustomProperty scp,
                                                     SimpleCustomPropertyCriterionOp scpfcop, 
                                                     object obTestValue):
            base(cfcOwner)
        {
            CustomProperty=scp;
            Operator=scpfcop;
            TestValue=obTestValue;
            // Matching is case-insensitive until a caller sets CaseSensitive.
            CaseSensitive=false;
        }


        /// <summary>
        /// A null TestValue adds nothing after the trailing space, so an IsBlank criterion prints
        /// as "Name IsBlank ".
        /// </summary>
        public override string ToString()
            => CustomProperty.Name+" "+Operator.ToString()+" "+TestValue?.ToString();


        public SimpleCustomProperty CustomProperty
        {
            get
                => m_scp;
            set
            {
                PropertyValidator.ValidatePropertyObject("CustomProperty", value, false);
                m_scp=value;
            }
        }

        public SimpleCustomPropertyCriterionOp Operator
        {
            get
                => m_scpfcop;
            set
            {
                PropertyValidator.ValidatePropertyEnum<SimpleCustomPropertyCriterionOp>("Operator",value,false);
                m_scpfcop=value;
            }
        }

        public bool CaseSensitive { get; set; }

        public object TestValue
        {
            get
                => m_obTestValue;
            set
            {
                // Null is allowed here because IsBlank and IsNotBlank ignore the test value, and
                // text properties read null as an empty string.
                PropertyValidator.ValidatePropertyObject("TestValue",value,bAllowNull:true);
                m_obTestValue=value;
            }
        }


        /// <summary>
        /// Only the two blank tests ignore TestValue. Every other operator compares against it.
        /// </summary>
        public override bool IsUsingTestValue
            => this.Operator!=SimpleCustomPropertyCriterionOp.IsBlank 
               && this.Operator!=SimpleCustomPropertyCriterionOp.IsNotBlank;

        /// <summary>
        /// CaseSensitive matters only for these five text operators, and only when the property's
        /// contents can be treated as strings. Comparison operators pass the raw TestValue to
        /// ContentCompareTo, and the StringComparison plays no part there.
        /// </summary>
        public bool IsUsingCaseSensitive
            => this.CustomProperty.CanTreatContentsAsStrings 
               && (this.Operator==SimpleCustomPropertyCriterionOp.Equals 
                   || this.Operator==SimpleCustomPropertyCriterionOp.NotEquals 
                   || this.Operator==SimpleCustomPropertyCriterionOp.StartsWith
                   || this.Operator==SimpleCustomPropertyCriterionOp.EndsWith
                   || this.Operator==SimpleCustomPropertyCriterionOp.Contains);

        /// <summary>
        /// The owner-type checks here must match the "Author" and "Topic" cases in
        /// CheckDocumentCollective, or a collective property would reach its default branch and
        /// throw.
        /// </summary>
        public override bool IsCollectiveProperty
            => this.CustomProperty.OwnerType==typeof(Topic) || this.CustomProperty.OwnerType==typeof(Author);


        /// <summary>
        /// The clone shares the property and test value objects with this criterion. Assigning
        /// CollectivePropertyApplicationMode also rebuilds the clone's collective delegate.
        /// </summary>
        public override FilterCriterion Clone(CompoundFilterCriterion cfcOwner=null)
        {
            SimpleCustomPropertyFilterCriterion scpfcClone=new SimpleCustomPropertyFilterCriterion(cfcOwner??this.OwnerCompoundFilterCriterion,
                this.CustomProperty,this.Operator,this.TestValue);
            scpfcClone.IsNegated=this.IsNegated;
            scpfcClone.CollectivePropertyApplicationMode=this.CollectivePropertyApplicationMode;
            scpfcClone.CaseSensitive=this.CaseSensitive;
            return scpfcClone;
        }


        /// <summary>
        /// Text operators use strTestValue with sc. Comparison operators use the raw TestValue. The
        /// blank tests use the value type's default content.
        /// </summary>
        private protected override bool CheckDocument(Document doc)
        {
            // sc is computed once and captured by every per-value lambda in the collective path.
            StringComparison sc=CaseSensitive?StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            // A null TestValue on a text property becomes an empty string. On other properties
            // TestValue is written as their contents are for StartsWith, EndsWith and Contains.
            string strTestValue=this.CustomProperty.CanTreatContentsAsStrings ? TestValue?.ToString()??string.Empty : CustomValue.FormatForString(TestValue);

            // Collective properties never reach the single-value lookup below.
            if(IsCollectiveProperty)
                return CheckDocumentCollective(doc,sc,strTestValue);

            // The value is looked up by property name among the document's simple values.
            SimpleCustomValue scv=doc.Owner.CustomPropertyManager.GetSimpleValues<Document>(doc)[this.CustomProperty.Name];

            switch(Operator)
            {
                case SimpleCustomPropertyCriterionOp.Equals:
                    // Non-text properties compare the raw TestValue through ContentEquals(object),
                    // so CaseSensitive has no effect on them.
                    return CustomProperty.CanTreatContentsAsStrings ? scv.ContentEquals(strTestValue,sc) : scv.ContentEquals(this.TestValue);
                case SimpleCustomPropertyCriterionOp.NotEquals:
                    return CustomProperty.CanTreatContentsAsStrings ? !scv.ContentEquals(strTestValue,sc) : !scv.ContentEquals(this.TestValue);
                case SimpleCustomPropertyCriterionOp.GreaterThan:
                    return scv.ContentCompareTo(TestValue)>0;
                case SimpleCustomPropertyCriterionOp.GreaterThanOrEquals:
                    return scv.ContentCompareTo(TestValue)>=0;
                case SimpleCustomPropertyCriterionOp.LessThan:
                    return scv.ContentCompareTo(TestValue)<0;
                case SimpleCustomPropertyCriterionOp.LessThanOrEquals:
                    return scv.ContentCompareTo(TestValue)<=0;
                case SimpleCustomPropertyCriterionOp.StartsWith:
                    // ContentForString is the value's string form, matched against strTestValue.
                    // For example, a value "Smith" with test "smith" passes when case-insensitive
                    // and fails when case-sensitive.
                    return scv.ContentForString.StartsWith(strTestValue,sc);
                case SimpleCustomPropertyCriterionOp.EndsWith:
                    return scv.ContentForString.EndsWith(strTestValue,sc);
                case SimpleCustomPropertyCriterionOp.Contains:
                    return scv.ContentForString.Contains(strTestValue,sc);
                case SimpleCustomPropertyCriterionOp.IsBlank:
                    // A value is blank when its content equals the type's default content. This
                    // uses ContentEquals, as == would compare two boxed values by reference.
                    return scv.ContentEquals(scv.TypeProperty.DefaultContent);                     
                case SimpleCustomPropertyCriterionOp.IsNotBlank:
                    return !scv.ContentEquals(scv.TypeProperty.DefaultContent);                                                                   
                default:
                    throw new InvalidOperationException($"Unknown simple custom property operator '{Operator}'.");
            }
        }


        /// <summary>
        /// The same operator table as CheckDocument, but each operator becomes a per-value lambda
        /// passed to m_funcCollectiveTest. With no authors or topics, every operator returns false,
        /// including NotEquals and IsBlank.
        /// </summary>
        private bool CheckDocumentCollective(Document doc, StringComparison sc, string strTestValue)
        {
            IEnumerable<SimpleCustomValue> scvs;

            // Branches on the owner type's simple name, so the cases must stay in step with the
            // typeof checks in IsCollectiveProperty.
            switch(CustomProperty.OwnerType.Name)
            {
                case "Author":
                    // Select is lazy, so the per-author lookups run only when the collective test
                    // enumerates scvs.
                    scvs=doc.AllAuthors.Select((Author au) => doc.Owner.CustomPropertyManager.GetSimpleValues<Author>(au)[CustomProperty.Name]);
                    break;
                case "Topic":
                    scvs=doc.AllTopics.Select((Topic to) => doc.Owner.CustomPropertyManager.GetSimpleValues<Topic>(to)[CustomProperty.Name]);
                    break;
                default:
                    throw new InvalidOperationException("Unexpected custom property owner '"+CustomProperty.OwnerType.Name+"'.");
            }

            // Each lambda captures strTestValue and sc from CheckDocument.
            switch(Operator)
            {
                case SimpleCustomPropertyCriterionOp.Equals:
                    return CustomProperty.CanTreatContentsAsStrings ? m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentEquals(strTestValue,sc)) 
                                                                    : m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentEquals(this.TestValue));
                case SimpleCustomPropertyCriterionOp.NotEquals:
                    // In Any mode, NotEquals passes when at least one value differs. For authors
                    // "Smith" and "Jones" with test "Smith", the document passes.
                    return CustomProperty.CanTreatContentsAsStrings ? m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => !scv.ContentEquals(strTestValue,sc))
                                                                    : m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => !scv.ContentEquals(this.TestValue));
                case SimpleCustomPropertyCriterionOp.GreaterThan:
                    return m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentCompareTo(TestValue)>0);
                case SimpleCustomPropertyCriterionOp.GreaterThanOrEquals:
                    return m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentCompareTo(TestValue)>=0);
                case SimpleCustomPropertyCriterionOp.LessThan:
                    return m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentCompareTo(TestValue)<0);
                case SimpleCustomPropertyCriterionOp.LessThanOrEquals:
                    return m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentCompareTo(TestValue)<=0);
                case SimpleCustomPropertyCriterionOp.StartsWith:
                    return m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentForString.StartsWith(strTestValue,sc));
                case SimpleCustomPropertyCriterionOp.EndsWith:
                    return m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentForString.EndsWith(strTestValue,sc));
                case SimpleCustomPropertyCriterionOp.Contains:
                    return m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentForString.Contains(strTestValue,sc));
                case SimpleCustomPropertyCriterionOp.IsBlank:
                    return m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => scv.ContentEquals(scv.TypeProperty.DefaultContent));
                case SimpleCustomPropertyCriterionOp.IsNotBlank:
                    return m_funcCollectiveTest(scvs,(SimpleCustomValue scv) => !scv.ContentEquals(scv.TypeProperty.DefaultContent));
                default:
                    throw new InvalidOperationException($"Unknown simple custom property operator '{Operator}'.");
            }
        }


        /// <summary>
        /// Rebuilds m_funcCollectiveTest from the current mode. The base setter calls it after
        /// every assignment, so the delegate always matches the mode.
        /// </summary>
        private protected override void UpdateFuncCollectiveTest()
        {
            Func<IEnumerable<SimpleCustomValue>,Func<SimpleCustomValue,bool>,bool> funcCollectiveTest;

            switch(CollectivePropertyApplicationMode)
            {
                case CriterionCollectivePropertyApplicationMode.Any:
                    // Any stops at the first passing value and returns false for an empty
                    // collection.
                    funcCollectiveTest=(IEnumerable<SimpleCustomValue> scvs,Func<SimpleCustomValue,bool> funcTest) => scvs.Any((SimpleCustomValue scv) => funcTest(scv));
                    break;
                case CriterionCollectivePropertyApplicationMode.All:
                    // The leading Any() check makes an empty collection fail, where All alone
                    // would pass it. For example, with StartsWith "smith" case-sensitive, values
                    // "smith" and "Smith" give false, while Any mode gives true.
                    funcCollectiveTest=(IEnumerable<SimpleCustomValue> scvs,Func<SimpleCustomValue,bool> funcTest) => scvs.Any() && scvs.All((SimpleCustomValue scv) => funcTest(scv));
                    break;
                default:
                    throw new InvalidOperationException($"Unknown collective property application mode '{CollectivePropertyApplicationMode}'.");
            }

            m_funcCollectiveTest=funcCollectiveTest;
        }


    }
}
