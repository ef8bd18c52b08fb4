using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.Common;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine
   {
   /// <summary>
   /// Represents a discourse transition.
   /// </summary>
   public class Transition : DiscourseElement
      {
      #region PRIVATE CONCRETE FIELDS

      private TransitionType m_traty;

      private Locution m_locInitial;

      #endregion // PRIVATE CONCRETE FIELDS

      #region PUBLIC FINAL READ-WRITE PROPERTIES

      /// <summary>
      /// Get the collection of all the final locutions of this transition.
      /// </summary>
      public ArgumentationModelElementCollection<Locution> FinalLocutions { get; } = new();

      /// <summary>
      /// Get the collection of all the proper illocutionary forces anchored in this
      /// transition.
      /// </summary>
      public ArgumentationModelElementCollection<TransitionAnchoredIllocutionaryForce>
         OutgoingIllocutionaryForces
         { get; } = new();

      #endregion // PUBLIC FINAL READ-WRITE PROPERTIES

      #region CONSTRUCTORS

      /// <summary>
      /// Create a new transition belonging to a specified argumentation model and with
      /// given initial and final locutions.
      /// </summary>
      /// <param name="amOwner">
      /// the argumentation model to which the new transition will belong
      /// </param>
      /// <param name="iId">
      /// the id of the new transition
      /// </param>
      /// <param name="locInitial">
      /// the initial locution of the new transition
      /// </param>
      /// <param name="locsFinal">
      /// the final locutions of the new transition
      /// </param>
      internal Transition(
         ArgumentationModel amOwner,
         int iId,
         Locution locInitial,
         IEnumerable<Locution> locsFinal
        ) :
         base(
            amOwner,
            iId
           )
         {     

         // Every transition needs at least one final locution; RemoveFinalLocution keeps this rule
         // afterwards.
         if( !locsFinal.Any())
            {
            throw new SemanticsException("At least one final locution is necessary.");
            }

         // A locution cannot lead to itself.
         if(locsFinal.Contains(locInitial))
            {
            throw new SemanticsException("A final locution cannot be initial as well.");
            }

         // Each locution can have at most one incoming transition, so a final locution that is
         // already the target of another transition is rejected.
         Locution? locFinalWithIncomingTransition = locsFinal.FirstOrDefault(
            loc => loc.IncomingTransition != null);
         if(locFinalWithIncomingTransition != null)
            {
            throw new SemanticsException(
               "Final locution " +
               locFinalWithIncomingTransition.Key +
               " already has an incoming transition.");
            }
         // Transitions only run forward in the discourse: no final locution may have a lower index
         // than the initial one; an equal index is allowed.
         Locution? locFinalPrecedingInitial =
            locsFinal.FirstOrDefault(loc => loc.Index < locInitial.Index);
         if(locFinalPrecedingInitial != null)
            {
            throw new SemanticsException(
               "Final locution " +
               locFinalPrecedingInitial.Key +
               " occurs before than initial locution " + 
               locInitial.Key + ".");
            }

         // The locutions' IncomingTransition links are not set here, unlike in AddFinalLocution,
         // so the caller has to set them.
         this.InitialLocution = locInitial;
         this.FinalLocutions.Add(locsFinal);
         }

      #endregion // CONSTRUCTORS

      #region PUBLIC READ-ONLY PROPERTIES

      /// <summary>
      /// Get the index of this transition.
      /// </summary>
      /// 
      /// <remarks>
      /// The index of a transition is the same as the index of its initial
      /// locution.
      /// </remarks>
      public override int Index => this.InitialLocution.Index;

      /// <summary>
      /// Get the type of this transition.
      /// </summary>
      public TransitionType Type
         {
         get => this.m_traty;
         set
            {
            PropertyValidator.ValidatePropertyEnum(nameof(this.Type), value, true);
            this.m_traty = value;
            }
         }

      /// <summary>
      /// Get (and possibly set) the start time of this transition.
      /// </summary>
      /// 
      /// <remarks>
      /// This property cannot be set, since the start time of a transition
      /// is automatically determined by the end time of its initial locution.
      /// </remarks>
      public override TimeSpan? StartTime
         {
         // The transition spans the gap between utterances, so it starts when the initial locution
         // ends and is null if that end time is unknown.
         get => this.InitialLocution.EndTime;

         set
            {
            throw new InvalidOperationException(
               "The start time of a transition is automatically calculated from its " +
               "initial locution.");
            }
         }

      /// <summary>
      /// Get (and possibly set) the end time of this transition.
      /// </summary>
      /// 
      /// <remarks>
      /// This property cannot be set, since the end time of a transition
      /// is automatically determined by the start time of its final locutions.
      /// </remarks>
      public override TimeSpan? EndTime
         {
         // The transition ends at the earliest start among its final locutions; Min ignores null
         // start times and yields null only if all of them are null.
         get => this.FinalLocutions.Min(loc => loc.StartTime);

         set
            {
            throw new InvalidOperationException(
               "The end time of a transition is automatically calculated from its " +
               "final locutions.");
            }
         }

      /// <summary>
      /// Get the sorting key of this transition (used to sort collections of transitions).
      /// </summary>
      public override string SortKey => this.InitialLocution.SortKey;

      /// <summary>
      /// Get the element kind of this transition.
      /// </summary>
      public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Transition;

      /// <summary>
      /// Get the type prefix of this transition.
      /// </summary>
      public override string TypePrefix => "TR";

      /// <summary>
      /// Get the simple text of this transition.
      /// </summary>
      public override string SimpleText =>

         this.InitialLocution.SimpleText + " -> " +

         DataConversion.MakeList(
            from loc in this.FinalLocutions
            select loc.SimpleText,
            " / ");

      /// <summary>
      /// Get the initial locution of this transition.
      /// </summary>
      public Locution InitialLocution
         {
         get => this.m_locInitial;

         private set
            {
            // The initial locution must be non-null and belong to the same model.
            Validation.ValidatePropertyItem(
                  nameof(this.InitialLocution),
                  value,
                  false,
                  this.Owner.Locutions);
            this.m_locInitial = value;            
            }
         }

      public override ArgumentationModelElementCollection<IllocutionaryForce>
         OutgoingAbstractIllocutionaryForces
         {
         get =>

            new ArgumentationModelElementCollection<IllocutionaryForce>(this
               .OutgoingIllocutionaryForces);
         }

      #endregion // PUBLIC READ-ONLY PROPERTIES

      #region PUBLIC METHODS

      /// <summary>
      /// Determines whether this element 'matches' a given text.
      /// </summary>
      /// 
      /// <param name="strText">
      /// the text to be matched
      /// </param>
      /// <param name="bIncludeAllProperties">
      /// whether all the properties must be taken into account
      /// </param>
      /// <param name="bIncludeRelatedItems">
      /// whether the initial and final locutions must be taken into account
      /// </param>
      /// 
      /// <returns>
      /// <b>true</b> if this element matches the given text;
      /// <b>false</b> otherwise.
      /// </returns>
      public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
         {
         // The type's display text is searched as well, so searching for a transition type finds
         // every transition of that type. Related locutions are matched without following their
         // own related items, so the search does not recurse.
         if(
            base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
            TransitionTypeEnum.AllItems[this.Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
            bIncludeRelatedItems && this.InitialLocution.MatchesText(strText, bIncludeAllProperties, false) ||
            bIncludeRelatedItems && this.FinalLocutions.Any(loc => loc.MatchesText(strText, bIncludeAllProperties, false)))
            {
            return true;
            }
         return false;
         }

      /// <summary>
      /// Adds a final locution to this transition.
      /// </summary>
      /// <param name="loc">
      /// the locution to add
      /// </param>
      public void AddFinalLocution(Locution loc)
         {
         // The final and initial locutions are checked here just as in the constructor.
         if(this.InitialLocution == loc)
            {
            throw new SemanticsException("A final locution cannot be initial as well.");
            }
         if(loc.Index < this.InitialLocution.Index)
            {
            throw new SemanticsException(
               "Final locution " +
               loc.Key +
               " occurs before than initial locution " +
               this.InitialLocution.Key + ".");
            }
         // Adding a locution that is already final does nothing and leaves its IncomingTransition
         // untouched.
         if(this.FinalLocutions.Contains(loc))
            {
            return;
            }
         if(loc.IncomingTransition != null)
            {
            throw new SemanticsException(
               "The provided locution already has an incoming transition.");
            }
         // The back-link is set before the locution is added, so the locution and this transition
         // stay consistent in both directions.
         loc.IncomingTransition = this;
         this.FinalLocutions.Add(loc);            
         }

      /// <summary>
      /// Removes a final locution from this transition.
      /// </summary>
      /// 
      /// <param name="loc">
      /// the locution to remove
      /// </param>
      /// 
      /// <remarks>
      /// At least one final locution must be left in this transition.
      /// </remarks>
      public void RemoveFinalLocution(Locution loc)
         {
         // The count is checked before the locution is looked up, so removing a locution that is
         // not final still fails when only one is left, and otherwise clears that locution's
         // IncomingTransition.
         if(this.FinalLocutions.Count == 1)
            {
            throw new SemanticsException("At least one final locution must exist.");
            }
         loc.IncomingTransition = null;
         this.FinalLocutions.Remove(loc);  
         }

      #endregion // PUBLIC METHODS

      #region PROTECTED METHODS

      /// <summary>
      /// Performs the actual transition deletion.
      /// </summary>
      protected override void DeleteImpl()
         {
         // The forces are copied to a list because each force's delete removes it from
         // OutgoingIllocutionaryForces while the list is being walked.
         this.OutgoingIllocutionaryForces
            .ToList()
            .ForEach(ifo => ifo.Delete());

         // Every reference to this transition is removed: from the initial locution, from the
         // final locutions' back-links, and from the owner.
         this.InitialLocution.OutgoingTransitions.Remove(this);
         this.FinalLocutions.ForEach(loc => loc.IncomingTransition = null);
         this.Owner.Transitions.Remove(this);
         }

      #endregion // PROTECTED METHODS
      }
   }

//eof
