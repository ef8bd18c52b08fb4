/*
 * A transition-anchored illocutionary force whose content is a Rephrase rather than a proposition,
 * with kind Restating and prefix "RS". Deletion is inherited from its base classes.
 */
using Eldevia.LogosLink.Common;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ArgumentationEngine
{
   public class Restating : TransitionAnchoredIllocutionaryForce
   {
      private Rephrase m_rphContent;

      /// <summary>
      /// The anchor goes to the base constructor; the content is assigned through the setter so it
      /// is checked against Owner.Rephrases.
      /// </summary>
      internal Restating( ArgumentationModel amOwner, int iId, Transition traAnchor, Rephrase rphContent ) : base( amOwner, iId, traAnchor )
      {
         Content = rphContent;
      }

      public override ArgumentationModelElementKind ElementKind // Calculated.
      {
         get { return ArgumentationModelElementKind.Restating; }
      }

      public override string TypePrefix // Calculated.
      {
         get { return "RS"; }
      }

      public Rephrase Content
      {
         get => m_rphContent;
         // Unlike the endpoints of Rephrase, this setter is public, and a replacement rephrase
         // must also belong to the owner's Rephrases.
         set
         {
            Validation.ValidatePropertyItem( "Content", value, false, Owner.Rephrases );
            m_rphContent = value;
         }
      }

      public override ArgumentationElement AbstractContent => Content;
   }
}
