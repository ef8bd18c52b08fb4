/*
 * Represents a rephrase relation from a source proposition to a different target proposition, with
 * a RephraseType. Its sort key follows the source, and the base-facing AbstractSources and
 * AbstractTarget expose the two endpoints. Deletion removes any incoming force and incoming
 * relations, then detaches from both endpoints and from the owner's Rephrases collection.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ArgumentationEngine
{
   public class Rephrase : ArgumentationRelation
   {
      private RephraseType m_rphty;
      private Proposition m_propSource;
      private Proposition m_propTarget;

      /// <summary>
      /// Source is assigned while Target is still null, so its equality check passes. If both
      /// arguments are the same proposition, the Target assignment throws SemanticsException.
      /// </summary>
      internal Rephrase( ArgumentationModel amOwner, int iId, Proposition propSource, Proposition propTarget )
      : base( amOwner, iId )
      {
         Source = propSource;
         Target = propTarget;
      }

      public RephraseType Type
      {
         get => m_rphty;
         set
         {
            PropertyValidator.ValidatePropertyEnum( "Type", value, true );
            m_rphty = value;
         }
      }

      /// <summary>
      /// Orders with the source proposition, which in turn uses its locution anchor's sort key.
      /// </summary>
      public override String SortKey
      {
         get { return Source.SortKey; }
      }

      public override ArgumentationModelElementKind ElementKind // Calculated.
      {
         get { return ArgumentationModelElementKind.Rephrase; }
      }

      public override String TypePrefix // Calculated.
      {
         get { return "RP"; }
      }

      /// <summary>
      /// Both endpoints can only be changed from within the assembly, and each setter rejects a
      /// value equal to the other endpoint.
      /// </summary>
      public Proposition Source
      {
         get => m_propSource;
         internal set
         {
            Validation.ValidatePropertyItem( "Source", value, false, Owner.Propositions );
            if ( Target == value )
               throw new SemanticsException( "The source and target cannot be the same." );

            m_propSource = value;
         }
      }

      public Proposition Target
      {
         get => m_propTarget;
         internal set
         {
            Validation.ValidatePropertyItem( "Target", value, false, Owner.Propositions );
            if ( Source == value )
               throw new SemanticsException( "The target and source cannot be the same." );

            m_propTarget = value;
         }
      }

      /// <summary>
      /// Wraps the single source in a new collection on each call, to fit the base type, which
      /// allows several sources.
      /// </summary>
      public override ArgumentationModelElementCollection<Proposition> AbstractSources => new( new[] { Source } );

      public override ArgumentationElement AbstractTarget => Target;

      public override bool MatchesText( String strText, bool bIncludeAllProperties, bool bIncludeRelatedItems )
      {
         if ( base.MatchesText( strText, bIncludeAllProperties, bIncludeRelatedItems ) )
            return true;

         if ( BetterEnums.RephraseTypeEnum.AllItems[Type].Text.Contains( strText, StringComparison.OrdinalIgnoreCase ) )
            return true;

         return false;
      }

      /// <summary>
      /// Incoming relations are deleted from a ToList copy because each Delete changes that
      /// collection. The endpoint links are then removed before the owner's collection.
      /// </summary>
      protected override void DeleteImpl()
      {
         IncomingIllocutionaryForce?.Delete();
         IncomingArgumentationRelations.ToList().ForEach( arel => arel.Delete() );
         Source.OutgoingArgumentationRelations.Remove( this );
         Target.IncomingArgumentationRelations.Remove( this );
         Owner.Rephrases.Remove( this );
      }
   }
}
