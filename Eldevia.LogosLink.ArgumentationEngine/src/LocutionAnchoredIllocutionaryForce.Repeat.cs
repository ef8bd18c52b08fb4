/*
 * Base class for illocutionary forces that join a Locution anchor to a Proposition content, both
 * checked against the owning model's collections on every assignment. Deletion undoes the links on
 * both ends and drops the force from the owner's list.
 */
using System.Collections.Generic;
using Eldevia.LogosLink.Common;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ArgumentationEngine
{
   public abstract class LocutionAnchoredIllocutionaryForce : IllocutionaryForce
   {
      private Locution m_locAnchor;
      private Proposition m_propContent;

      /// <summary>
      /// The constructor assigns through the property setters, so a new force gets the same
      /// membership checks as a later assignment, using the Owner set by the base constructor.
      /// </summary>
      internal LocutionAnchoredIllocutionaryForce( ArgumentationModel amOwner, int iId, Locution locAnchor, Proposition propContent ) : base( amOwner, iId )
      {
         Anchor = locAnchor;
         Content = propContent;
      }

      public Locution Anchor
      {
         get => m_locAnchor;
         set
         {
            Validation.ValidatePropertyItem( "Anchor", value, false, Owner.Locutions );
            m_locAnchor = value;
         }
      }

      public Proposition Content
      {
         get => m_propContent;
         set
         {
            Validation.ValidatePropertyItem( "Content", value, false, Owner.Propositions );
            m_propContent = value;
         }
      }

      public override DiscourseElement AbstractAnchor => Anchor;

      public override ArgumentationElement AbstractContent => Content;

      /// <summary>
      /// Unlinks from the anchor's outgoing list, clears the content's back-reference, then leaves
      /// the owner's collection.
      /// </summary>
      protected override void DeleteImpl()
      {
         Anchor.OutgoingIllocutionaryForces.Remove( this );
         Content.IncomingIllocutionaryForce = null;
         Owner.LocutionAnchoredIllocutionaryForces.Remove( this );
      }
   }
}
