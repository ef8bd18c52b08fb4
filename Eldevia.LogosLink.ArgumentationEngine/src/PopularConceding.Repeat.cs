/*
 * A concrete locution-anchored illocutionary force that only fixes its element kind to
 * PopularConceding and its prefix to "PC"; anchoring, validation and deletion come from the base
 * class.
 */
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ArgumentationEngine
{
   public class PopularConceding : LocutionAnchoredIllocutionaryForce
   {
      internal PopularConceding( ArgumentationModel amOwner, int iId, Locution locAnchor, Proposition propContent ) : base( amOwner, iId, locAnchor, propContent )
      {
      }

      public override ArgumentationModelElementKind ElementKind // Calculated.
      {
         get { return ArgumentationModelElementKind.PopularConceding; }
      }

      public override string TypePrefix // Calculated.
      {
         get { return "PC"; }
      }
   }
}
