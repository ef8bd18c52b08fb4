/*
 * Tests a document against a collection-valued custom property, using either the document's own
 * value or the values of its authors or topics. CheckDocument branches on IsCollectiveProperty.
 * For an owner type other than Topic or Author, it reads one value and applies the operator
 * directly. For Topic or Author, CheckDocumentCollective gathers one value per author or topic and
 * passes a per-value predicate to m_funcCollectiveTest, which combines the results according to
 * CollectivePropertyApplicationMode. That delegate is built only by UpdateFuncCollectiveTest and
 * stays null until that method has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common;



//==========================================================
namespace Eldevia.LogosLink.CorpusEngine.Filters {
   public class CollectionCustomPropertyFilterCriterion : SimpleFilterCriterion {

      private CollectionCustomProperty m_ccp;

      private CollectionCustomPropertyCriterionOp m_ccpfcop;

      private object m_obTestValue;

      /// <summary>
      /// Combines the per-item results for author- or topic-owned properties. It receives the item
      /// values and the predicate for the current Operator, and returns the verdict for the whole
      /// document.
      /// </summary>
      private Func<IEnumerable<CollectionCustomValue>, Func<CollectionCustomValue, bool>, bool> m_funcCollectiveTest;


      /// <summary>
      /// All three values go through the property setters, so each passes the same validation calls
      /// as a later assignment would.
      /// </summary>
      internal CollectionCustomPropertyFilterCriterion(CompoundFilterCriterion cfcOwner, CollectionCustomProperty ccp, CollectionCustomPropertyCriterionOp ccpfcop, object obTestValue):
            base(cfcOwner) {

         CustomProperty = ccp;
         Operator       = ccpfcop;
         TestValue      = obTestValue;
      }//cnst


      public override string ToString() {
         return CustomProperty.Name + " "
                + Operator.ToString() + " "
                + TestValue?.ToString();
      }//mth


      public CollectionCustomProperty CustomProperty {
         get { return m_ccp; }
         set {
            PropertyValidator.ValidatePropertyObject("CustomProperty", value, false);
            m_ccp = value;
         }//set
      }//prop

      public CollectionCustomPropertyCriterionOp Operator {
         get { return m_ccpfcop; }
         set {
            PropertyValidator.ValidatePropertyEnum("Operator", value, false);
            m_ccpfcop = value;
         }//set
      }//prop

      public object TestValue {
         get { return m_obTestValue; }
         set {
            PropertyValidator.ValidatePropertyObject("TestValue", value, true);
            m_obTestValue = value;
         }//set
      }//prop

      /// <summary>
      /// HasNone and HasSome only look at whether the collection is empty, so they ignore
      /// TestValue.
      /// </summary>
      public override bool IsUsingTestValue {
         get {
            return ((Operator != CollectionCustomPropertyCriterionOp.HasNone)
                        && (Operator != CollectionCustomPropertyCriterionOp.HasSome));
         }//get
      }//prop

      /// <summary>
      /// True only when the property belongs to Topic or Author, in which case the values come from
      /// each of the document's authors or topics; this decides which path CheckDocument takes.
      /// </summary>
      public override bool IsCollectiveProperty {
         get { return (CustomProperty.OwnerType == typeof(Topic)) || (CustomProperty.OwnerType == typeof(Author)); } }


      public override FilterCriterion Clone(CompoundFilterCriterion cfcOwner = null) {
         return new CollectionCustomPropertyFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion, CustomProperty, Operator, TestValue) {
            IsNegated                         = IsNegated,
            CollectivePropertyApplicationMode = CollectivePropertyApplicationMode
         };
      }//mth


      private protected override bool CheckDocument(Document doc) {
         if (IsCollectiveProperty)
            return CheckDocumentCollective(doc);

         // For any other owner type, the value is looked up by property name among the document's
         // own collection values.
         CollectionCustomValue ccvActual = doc.Owner.CustomPropertyManager.GetCollectionValues(doc)[CustomProperty.Name];

         switch (Operator) {
            case CollectionCustomPropertyCriterionOp.Includes:
               // Includes matches when any element's Equals returns true for TestValue; with
               // contents {2, 5} and TestValue 5 it is true, and NotIncludes is its exact
               // negation.
               return ccvActual.Contents.Cast<Object>().Any(ob => ob.Equals(TestValue));
            case CollectionCustomPropertyCriterionOp.NotIncludes:
               return !ccvActual.Contents.Cast<Object>().Any(ob => ob.Equals(TestValue));
            case CollectionCustomPropertyCriterionOp.HasNone:
               // HasNone and HasSome test only emptiness: empty contents give HasNone true and
               // HasSome false.
               return !ccvActual.Contents.Cast<Object>().Any();
            case CollectionCustomPropertyCriterionOp.HasSome:
               return ccvActual.Contents.Cast<Object>().Any();
            default:
               throw new InvalidOperationException($"Unknown collection custom property operator '{Operator}'.");
         }//switch
      }//mth

      private bool CheckDocumentCollective(Document doc) {
         IEnumerable<CollectionCustomValue> ccvActuals;
         // Branches on the owner type's simple name, matching the two types IsCollectiveProperty
         // accepts; any other owner reaches the exception.
         switch (CustomProperty.OwnerType.Name) {
            case "Author":
               // The Select is lazy, so each author's value is fetched only when
               // m_funcCollectiveTest enumerates the sequence.
               ccvActuals = doc.AllAuthors.Select(au => doc.Owner.CustomPropertyManager.GetCollectionValues(au)[CustomProperty.Name]);
               break;
            case "Topic":
               ccvActuals = doc.AllTopics.Select(to => doc.Owner.CustomPropertyManager.GetCollectionValues(to)[CustomProperty.Name]);
               break;
            default:
               throw new InvalidOperationException($"Unexpected custom property owner '{CustomProperty.OwnerType.Name}'.");
         }//switch

         // Each case builds the same per-value test as the non-collective path and lets
         // m_funcCollectiveTest decide whether it must hold for any or for all of the values.
         switch (Operator) {
            case CollectionCustomPropertyCriterionOp.Includes:
               return m_funcCollectiveTest(ccvActuals, ccv => ccv.Contents.Cast<Object>().Any(ob => ob.Equals(TestValue)));
            case CollectionCustomPropertyCriterionOp.NotIncludes:
               return m_funcCollectiveTest(ccvActuals, ccv => !ccv.Contents.Cast<Object>().Any(ob => ob.Equals(TestValue)));
            case CollectionCustomPropertyCriterionOp.HasNone:
               return m_funcCollectiveTest(ccvActuals, ccv => !ccv.Contents.Cast<Object>().Any());
            case CollectionCustomPropertyCriterionOp.HasSome:
               return m_funcCollectiveTest(ccvActuals, ccv => ccv.Contents.Cast<Object>().Any());
            default:
               throw new InvalidOperationException($"Unknown collection custom property operator '{Operator}'.");
         }//switch
      }//mth

      private protected override void UpdateFuncCollectiveTest() {
         switch (CollectivePropertyApplicationMode) {
            case CriterionCollectivePropertyApplicationMode.Any:
               // Any mode is true as soon as one author or topic passes; with no authors or topics
               // the result is false.
               m_funcCollectiveTest = ((ccvs, funcTest) => ccvs.Any(ccv => funcTest(ccv)));
               break;
            case CriterionCollectivePropertyApplicationMode.All:
               // All mode first requires at least one item, because All on an empty sequence is
               // true, so a document with no authors fails instead of passing vacuously. With
               // three authors of which two pass, the result is false.
               m_funcCollectiveTest = ((ccvs, funcTest) => ccvs.Any() && ccvs.All(ccv => funcTest(ccv)));
               break;
            default:
               throw new InvalidOperationException($"Unknown collective property application mode '{CollectivePropertyApplicationMode}'.");
         }//switch
      }//mth

   }//class
}//ns
