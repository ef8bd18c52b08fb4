/*
 * A locution-anchored illocutionary force with kind Questioning and prefix "QU". It adds a
 * QuestioningType that is checked on assignment, and searches also match the type's display text.
 * Anchor and content handling come from the base class.
 */
using Eldevia.Basics.DataProcessing;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ArgumentationEngine
{
   public class Questioning : LocutionAnchoredIllocutionaryForce
   {
      private QuestioningType m_qstty;

      internal Questioning( ArgumentationModel amOwner, int iId, Locution locAnchor, Proposition propContent ) : base( amOwner, iId, locAnchor, propContent )
      {
      }

      /// <summary>
      /// Never assigned by the constructor, so a new Questioning keeps the enum's default value
      /// until set.
      /// </summary>
      public QuestioningType Type
      {
         get => m_qstty;
         set
         {
           PropertyValidator.ValidatePropertyEnum( "Type", value, true );
            m_qstty = value;
         }
      }

      public override ArgumentationModelElementKind ElementKind // Calculated.
      {
         get { return ArgumentationModelElementKind.Questioning; }
      }

      public override string TypePrefix // Calculated.
      {
         get { return "QU"; }
      }

      /// <summary>
      /// Unlike Proposition, the type's display text is matched even when bIncludeAllProperties is
      /// false.
      /// </summary>
      public override bool MatchesText( string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems )
      {
         if ( base.MatchesText( strText, bIncludeAllProperties, bIncludeRelatedItems ) )
            return true;

         if ( BetterEnums.QuestioningTypeEnum.AllItems[Type].Text.Contains( strText, System.StringComparison.OrdinalIgnoreCase ) )
            return true;

         return false;
      }

   }
}
