/*
 * Tests whether a document belongs to collections of the corpus that owns the filter. IsIn and
 * IsNotIn check membership in the single TestValue collection. IsInNone and IsInAny look at every
 * corpus collection except the smart collection that owns the filter, and they read that list
 * again on each check. The TestValue setter refuses that owner collection, so no operator consults
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;



//==========================================================
namespace Eldevia.LogosLink.CorpusEngine.Filters {
   public class CollectionFilterCriterion : SimpleFilterCriterion {

      private CollectionCriterionOp m_colfcop;

      private Collection m_colTestValue;

      // The corpus collections are read when each document is checked, so collections added after
      // the criterion was created are checked too.
      private IEnumerable<Collection> CollectionsToCheck => OwnerFilter.OwnerCorpus.Collections
         .Where(col => (col != OwnerFilter.OwnerSmartCollection));

      internal CollectionFilterCriterion(CompoundFilterCriterion cfcOwner, CollectionCriterionOp colfcop, Collection colTestValue):
            base(cfcOwner) {

         Operator  = colfcop;
         TestValue = colTestValue;
      }//cnst


      public override string ToString() {
         return Operator.ToString() + " "
              + ((TestValue is null) ? "blank" : TestValue.Name);
      }//mth


      public CollectionCriterionOp Operator {
         get { return m_colfcop; }
         set {
            PropertyValidator.ValidatePropertyEnum("Operator", value, false);
            m_colfcop = value;
         }//set
      }//prop

      public Collection TestValue {
         get { return m_colTestValue; }
         set {
            // Null is accepted here; only the filter's own smart collection is rejected, with a
            // SemanticsException.
            if ((value != null) && (value == OwnerFilter.OwnerSmartCollection))
               throw new SemanticsException("The test value cannot be the filter's owner collection.");

            m_colTestValue = value;
         }//set
      }//prop


      /// <summary>
      /// IsInNone and IsInAny scan all the other collections instead of TestValue.
      /// </summary>
      public override bool IsUsingTestValue {
         get { return (Operator != CollectionCriterionOp.IsInNone) && (Operator != CollectionCriterionOp.IsInAny); }
      }//prop

      /// <summary>
      /// Returns <c>false</c>, as the <see cref="CollectionFilterCriterion"/>'s filtered property
      /// is not a collective one.
      /// </summary>
      public override bool IsCollectiveProperty {
         get { return false; }
      }//prop


      public override FilterCriterion Clone(CompoundFilterCriterion cfcOwner=null) {
         return new CollectionFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion, Operator, TestValue) {
            IsNegated                         = IsNegated,
            CollectivePropertyApplicationMode = CollectivePropertyApplicationMode
         };
      }//mth


      private protected override bool CheckDocument(Document doc) {

         switch (Operator) {
            case CollectionCriterionOp.IsIn:
               // With a null TestValue, the ?? turns the missing answer into true, so IsIn matches
               // every document.
               return TestValue?.Documents.Contains(doc) ?? true;
            case CollectionCriterionOp.IsNotIn:
               // Null compared with true is unequal, so with no TestValue IsNotIn also matches
               // every document; otherwise it is the negation of membership.
               return TestValue?.Documents.Contains(doc) != true;
            case CollectionCriterionOp.IsInNone:
               // IsInNone is true for a document outside every other collection, and also when the
               // corpus has no other collection at all.
               return !CollectionsToCheck.Any(dc => dc.Documents.Contains(doc));
            case CollectionCriterionOp.IsInAny:
               return CollectionsToCheck.Any(dc => dc.Documents.Contains(doc));
            default:
               throw new InvalidOperationException($"Unknown collection operator '{Operator}'.");
         }//switch
      }//mth

   }//class
}//ns
