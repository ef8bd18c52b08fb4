using System;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;



//==========================================================
namespace Eldevia.LogosLink.CorpusEngine.Filters {
   /// <summary>
   /// Tests a nullable yes/no property of a document, where null counts as blank.
   /// </summary>
   public class BooleanFilterCriterion : SimpleFilterCriterion {

      private BooleanCriterionProperty m_bfcprop;

      private BooleanCriterionOp m_bfcop;

      private bool? m_bqTestValue;

      internal BooleanFilterCriterion(CompoundFilterCriterion cfcOwner, BooleanCriterionProperty ifcprop, BooleanCriterionOp ifcop, bool? bqTestValue):
            base(cfcOwner) {

         Property  = ifcprop;
         Operator  = ifcop;
         TestValue = bqTestValue;
      }//cnst


      public override string ToString() {
         // A null test value prints as "blank".
         return Property.ToString() + " "
              + Operator.ToString() + " "
              + (TestValue.HasValue ? TestValue.Value.ToString() : "blank");
      }


      /// <summary>
      /// The property of the <see cref="Document"/> entity
      /// to which the filter criterion applies.
      /// </summary>
      public BooleanCriterionProperty Property {
         get { return m_bfcprop; }
         set {
            PropertyValidator.ValidatePropertyEnum("Property", value, false);
            m_bfcprop = value;
         }//set
      }//prop

      /// <summary>
      /// The logical operator used to test the property's
      /// value against the criterion's test value.
      /// </summary>
      public BooleanCriterionOp Operator {
         get { return m_bfcop; }
         set {
            PropertyValidator.ValidatePropertyEnum("Operator", value, false);
            m_bfcop = value;
         }//set
      }//prop

      /// <summary>
      /// The value against which the property should be tested.
      /// </summary>
      public bool? TestValue {

         get { return m_bqTestValue; }
         set { m_bqTestValue = value; }
      }//prop


      /// <summary>
      /// Indicates whether or not the filter criterion uses a test value. This property will,
      /// e.g., return <c>false</c> for the <see cref="BooleanCriterionOp.IsBlank">IsBlank</see> operator.
      /// </summary>
      public override bool IsUsingTestValue {
         // Only IsBlank and IsNotBlank ignore TestValue; Equals and NotEquals compare against it,
         // including null.
         get { return (Operator != BooleanCriterionOp.IsBlank) && (Operator != BooleanCriterionOp.IsNotBlank); }
      }//prop


      /// <summary>
      /// Returns <c>false</c>, as the <see cref="BooleanFilterCriterion"/>'s filtered property
      /// is not a collective one.
      /// </summary>
      public override bool IsCollectiveProperty {
         get { return false; }
      }//prop


      /// <summary>
      /// Without a new owner the clone stays in the same compound criterion.
      /// </summary>
      public override FilterCriterion Clone(CompoundFilterCriterion cfcOwner = null) {
         return new BooleanFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion, Property, Operator, TestValue) {
            IsNegated                     = IsNegated,
            CollectivePropertyApplicationMode = CollectivePropertyApplicationMode
         };
      }//mth


      private protected override bool CheckDocument(Document doc) {
         // Discard is the only property handled; any other value fails at evaluation time, not at
         // construction.
         if (Property == BooleanCriterionProperty.Discard)
            return CheckImpl(doc.Discard);
         else
            throw new InvalidOperationException($"Unknown Boolean property '{Property}'.");
      }//mth

      private bool CheckImpl(bool? bqActual) {
         switch (Operator) {
            case BooleanCriterionOp.Equals:
               // Object.Equals on nullables: a null test value equals a blank document value, so
               // Equals null matches the same documents as IsBlank.
               return Object.Equals(TestValue, bqActual);
            case BooleanCriterionOp.NotEquals:
               return !Object.Equals(TestValue, bqActual);
            case BooleanCriterionOp.IsBlank:
               return !bqActual.HasValue;
            case BooleanCriterionOp.IsNotBlank:
               return bqActual.HasValue;
            default:
               throw new InvalidOperationException($"Unknown Boolean operator '{Operator}'.");
         }//switch
      }//mth

   }//class
}//ns
