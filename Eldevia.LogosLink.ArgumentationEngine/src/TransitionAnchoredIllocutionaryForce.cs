using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ArgumentationEngine.Properties;

namespace Eldevia.LogosLink.ArgumentationEngine
   {
   /// <summary>
   /// Represents a discourse transition anchored illocutionary force.
   /// </summary>
   /// 
   /// <remarks>
   /// This class is abstract because it must be further qualified by the way of
   /// determining its argumentation relation component.
   /// </remarks>
   public abstract class TransitionAnchoredIllocutionaryForce : IllocutionaryForce
      {
      #region PRIVATE CONCRETE FIELDS

      /// <summary>
      /// Set through Anchor, so it is always a transition of the same model.
      /// </summary>
      private Transition m_traAnchor;

      #endregion // PRIVATE CONCRETE FIELDS

      #region CONSTRUCTORS

      /// <summary>
      /// Create a new discourse transition anchored illocutionary force, belonging to a
      /// specified argumentation model and with a given anchor.
      /// </summary>
      /// <param name="amOwner">
      /// the argumentation model to which the new illocutionary force will belong
      /// </param>
      /// <param name="iId">
      /// the id of the new illocutionary force
      /// </param>
      /// <param name="traAnchor">
      ///the anchor of this illocutionary force
      /// </param>
      internal TransitionAnchoredIllocutionaryForce(
         ArgumentationModel amOwner,
         int iId,
         Transition traAnchor
      ) : base(
         amOwner,
         iId)
         {
         // Assigning through the property validates that the anchor is not null and belongs to the
         // owner's transitions.
         this.Anchor = traAnchor;
         }

      #endregion // CONSTRUCTORS

      #region PUBLIC READ-WRITE PROPERTIES

      /// <summary>
      /// Get (and possibly set) the anchor of this illocutionary force.
      /// </summary>
      public Transition Anchor
         {
         get => this.m_traAnchor;

         set
            {
            // Reassigning the anchor validates it and moves this force from the old transition's
            // OutgoingIllocutionaryForces collection to the new one's.
            Validation.ValidatePropertyItem(
               nameof(this.Anchor),
               value,
               false,
               this.Owner.Transitions);
            if (this.m_traAnchor != null && this.m_traAnchor != value)
               {
               this.m_traAnchor.OutgoingIllocutionaryForces.Remove(this);
               value.OutgoingIllocutionaryForces.Add(this);
               }
            this.m_traAnchor = value;            
            }
         }

      #endregion // PUBLIC READ-WRITE PROPERTIES

      #region PUBLIC ABSTRACT PROPERTIES      
      
      /// <summary>
      /// Subclasses decide how the argumentation relation is obtained; deletion requires it to be
      /// non-null.
      /// </summary>
      public abstract override ArgumentationElement AbstractContent { get; }

      public override DiscourseElement AbstractAnchor => this.Anchor;

      #endregion // PUBLIC ABSTRACT PROPERTIES

      #region PROTECTED METHODS

      /// <summary>
      /// Performs the actual transition anchored illocutionary force deletion.
      /// </summary>
      protected override void DeleteImpl()
         {
         // All links are removed in order: from the anchor, from the relation's back-link and from
         // the owner, so nothing refers to a deleted force.
         this.Anchor.OutgoingIllocutionaryForces.Remove(this);
         ((ArgumentationRelation)this.AbstractContent).IncomingIllocutionaryForce = null;
         this.Owner.TransitionAnchoredIllocutionaryForces.Remove(this);
         }

      #endregion // PROTECTED METHODS
      }
   }

//eof
