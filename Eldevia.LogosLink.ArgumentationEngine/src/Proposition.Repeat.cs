/*
 * Models a proposition: non-empty text spoken by a speaker, with optional classification enums, a
 * theme link and position adherences from the owner's embedded context. Its index, sort key and
 * associated locution all come from the incoming locution-anchored force, and fall back to
 * defaults while it has none. Outgoing relations are kept in one collection and filtered by type
 * on demand. Deletion cascades to the incoming force and to incoming and outgoing relations. A
 * multi-premise inference only loses this premise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ArgumentationEngine
{
   public class Proposition : ArgumentationElement
   {
      private StatementType m_staty;
      private Tense m_ten;
      private FactualAspect m_faa;
      private OntologicalAspect m_ona;
      private Modality m_mod;
      private String m_strContent;
      private Theme m_thLinked;
      private Speaker m_sp;
      private LocutionAnchoredIllocutionaryForce m_lifo;
      /// <summary>
      /// Only AddLinkedPositionAdherence adds to this list, and it refuses a second entry for the
      /// same Position, so each position appears at most once.
      /// </summary>
      private readonly List<Adherence> m_adsLinked = new List<Adherence>();

      /// <summary>
      /// Holds inferences, conflicts and rephrases alike; the Outgoing* properties below filter it
      /// by type.
      /// </summary>
      public ArgumentationModelElementCollection<ArgumentationRelation> OutgoingArgumentationRelations
      {
         get;
      } = new ArgumentationModelElementCollection<ArgumentationRelation>();

      /// <summary>
      /// Speaker is set before any incoming force exists, so the setter's locution-consistency
      /// check cannot fail at construction; Content then rejects an empty string.
      /// </summary>
      internal Proposition( ArgumentationModel amOwner, int iId, Speaker sp, String strContent ) : base( amOwner, iId )
      {
         Speaker = sp;
         Content = strContent;
      }

      /// <summary>
      /// Returns 0 while no incoming force is attached; otherwise it takes the force's index.
      /// </summary>
      public override int Index // Calculated.
      {
         get { return IncomingIllocutionaryForce?.Index ?? 0; }
      }

      public StatementType StatementType
      {
         get => m_staty;
         set
         {
            // Each enum setter goes through PropertyValidator.ValidatePropertyEnum with the same
            // true flag; TruthValue below has no such check.
            PropertyValidator.ValidatePropertyEnum( "StatementType", value, true );
            m_staty = value;
         }
      }

      public Tense Tense
      {
         get => m_ten;
         set
         {
            PropertyValidator.ValidatePropertyEnum( "Tense", value, true );
            m_ten = value;
         }
      }

      public FactualAspect FactualAspect
      {
         get => m_faa;
         set
         {
            PropertyValidator.ValidatePropertyEnum( "FactualAspect", value, true );
            m_faa = value;
         }
      }

      public OntologicalAspect OntologicalAspect
      {
         get => m_ona;
         set
         {
            PropertyValidator.ValidatePropertyEnum( "OntologicalAspect", value, true );
            m_ona = value;
         }
      }

      /// <summary>
      /// Projects the aspect onto the logical family: logical values pass through unchanged, and
      /// impossible natural or social values become Unknown. Possible, necessary and contingent
      /// natural or social values become LogicallyPossible. For example, SociallyNecessary gives
      /// LogicallyPossible. A value outside the thirteen listed cases throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      public OntologicalAspect DerivedLogicalAspect // Calculated.
      {
         get
         {
            switch ( OntologicalAspect )
            {
               case OntologicalAspect.Unknown: return OntologicalAspect.Unknown;
               case OntologicalAspect.LogicallyImpossible: return OntologicalAspect.LogicallyImpossible;
               case OntologicalAspect.LogicallyPossible: return OntologicalAspect.LogicallyPossible;
               case OntologicalAspect.LogicallyNecessary: return OntologicalAspect.LogicallyNecessary;
               case OntologicalAspect.LogicallyContingent: return OntologicalAspect.LogicallyContingent;
               case OntologicalAspect.NaturallyImpossible: return OntologicalAspect.Unknown;
               case OntologicalAspect.NaturallyPossible: return OntologicalAspect.LogicallyPossible;
               case OntologicalAspect.NaturallyNecessary: return OntologicalAspect.LogicallyPossible;
               case OntologicalAspect.NaturallyContingent: return OntologicalAspect.LogicallyPossible;
               case OntologicalAspect.SociallyImpossible: return OntologicalAspect.Unknown;
               case OntologicalAspect.SociallyPossible: return OntologicalAspect.LogicallyPossible;
               case OntologicalAspect.SociallyNecessary: return OntologicalAspect.LogicallyPossible;
               case OntologicalAspect.SociallyContingent: return OntologicalAspect.LogicallyPossible;
               default: throw new ArgumentOutOfRangeException( nameof( OntologicalAspect ) );
            }
         }
      }

      /// <summary>
      /// Natural values pass through unchanged. LogicallyImpossible and LogicallyNecessary carry
      /// over as NaturallyImpossible and NaturallyNecessary, while the other logical values give
      /// Unknown. Social values give NaturallyPossible, except SociallyImpossible, which gives
      /// Unknown.
      /// </summary>
      public OntologicalAspect DerivedNaturalAspect // Calculated.
      {
         get
         {
            switch ( OntologicalAspect )
            {
               case OntologicalAspect.Unknown: return OntologicalAspect.Unknown;
               case OntologicalAspect.LogicallyImpossible: return OntologicalAspect.NaturallyImpossible;
               case OntologicalAspect.LogicallyPossible: return OntologicalAspect.Unknown;
               case OntologicalAspect.LogicallyNecessary: return OntologicalAspect.NaturallyNecessary;
               case OntologicalAspect.LogicallyContingent: return OntologicalAspect.Unknown;
               case OntologicalAspect.NaturallyImpossible: return OntologicalAspect.NaturallyImpossible;
               case OntologicalAspect.NaturallyPossible: return OntologicalAspect.NaturallyPossible;
               case OntologicalAspect.NaturallyNecessary: return OntologicalAspect.NaturallyNecessary;
               case OntologicalAspect.NaturallyContingent: return OntologicalAspect.NaturallyContingent;
               case OntologicalAspect.SociallyImpossible: return OntologicalAspect.Unknown;
               case OntologicalAspect.SociallyPossible: return OntologicalAspect.NaturallyPossible;
               case OntologicalAspect.SociallyNecessary: return OntologicalAspect.NaturallyPossible;
               case OntologicalAspect.SociallyContingent: return OntologicalAspect.NaturallyPossible;
               default: throw new ArgumentOutOfRangeException( nameof( OntologicalAspect ) );
            }
         }
      }

      /// <summary>
      /// Social values pass through unchanged. Logical or natural impossibility gives
      /// SociallyImpossible, and necessity gives SociallyNecessary. Logical or natural possibility
      /// and contingency give Unknown. For example, NaturallyContingent gives Unknown.
      /// </summary>
      public OntologicalAspect DerivedSocialAspect // Calculated.
      {
         get
         {
            switch ( OntologicalAspect )
            {
               case OntologicalAspect.Unknown: return OntologicalAspect.Unknown;
               case OntologicalAspect.LogicallyImpossible: return OntologicalAspect.SociallyImpossible;
               case OntologicalAspect.LogicallyPossible: return OntologicalAspect.Unknown;
               case OntologicalAspect.LogicallyNecessary: return OntologicalAspect.SociallyNecessary;
               case OntologicalAspect.LogicallyContingent: return OntologicalAspect.Unknown;
               case OntologicalAspect.NaturallyImpossible: return OntologicalAspect.SociallyImpossible;
               case OntologicalAspect.NaturallyPossible: return OntologicalAspect.Unknown;
               case OntologicalAspect.NaturallyNecessary: return OntologicalAspect.SociallyNecessary;
               case OntologicalAspect.NaturallyContingent: return OntologicalAspect.Unknown;
               case OntologicalAspect.SociallyImpossible: return OntologicalAspect.SociallyImpossible;
               case OntologicalAspect.SociallyPossible: return OntologicalAspect.SociallyPossible;
               case OntologicalAspect.SociallyNecessary: return OntologicalAspect.SociallyNecessary;
               case OntologicalAspect.SociallyContingent: return OntologicalAspect.SociallyContingent;
               default: throw new ArgumentOutOfRangeException( nameof( OntologicalAspect ) );
            }
         }
      }

      public Modality Modality
      {
         get => m_mod;
         set
         {
            PropertyValidator.ValidatePropertyEnum( "Modality", value, true );
            m_mod = value;
         }
      }


      /// <summary>
      /// The minimum length of 1 rejects an empty string, so MatchesText can call Contains on
      /// Content without an empty-text case.
      /// </summary>
      public String Content
      {
         get => m_strContent;
         set
         {
            PropertyValidator.ValidatePropertyString( "Content", value, 1, Int32.MaxValue );
            m_strContent = value;
         }
      }

      public TriValue TruthValue
      {
         get;
         set;
      }

      /// <summary>
      /// Sorts with the anchor of the incoming force, so a proposition orders alongside its
      /// locution; without a force it uses UnknownSortKey.
      /// </summary>
      public override String SortKey
      {
         get { return IncomingIllocutionaryForce == null ? UnknownSortKey : IncomingIllocutionaryForce.AbstractAnchor.SortKey; }
      }

      public override ArgumentationModelElementKind ElementKind // Calculated.
      {
         get { return ArgumentationModelElementKind.Proposition; }
      }

      public override String TypePrefix // Calculated.
      {
         get { return "PR"; }
      }

      public override String SimpleText => Content;

      /// <summary>
      /// Owner.EmbeddedContext is checked first because the next line reads its Themes; a null
      /// theme is accepted.
      /// </summary>
      public Theme LinkedTheme
      {
         get => m_thLinked;
         set
         {
            PropertyValidator.ValidatePropertyObject( "EmbeddedContext", Owner.EmbeddedContext, false );
            Validation.ValidatePropertyItem( "LinkedTheme", value, true, Owner.EmbeddedContext.Themes );
            m_thLinked = value;
         }
      }

      public IReadOnlyList<Adherence> LinkedPositionAdherences
      {
         get => m_adsLinked;
      }


      /// <summary>
      /// The speaker must match the associated locution's speaker whenever a locution is attached;
      /// otherwise the setter throws SemanticsException.
      /// </summary>
      public Speaker Speaker
      {
         get => m_sp;
         set
         {
            Validation.ValidatePropertyItem( "Speaker", value, false, Owner.Speakers );
            if ( AssociatedLocution != null && value != AssociatedLocution.Speaker )
               throw new SemanticsException( "The speaker of the proposition must be the same as that of its associated locution." );

            m_sp = value;
         }
      }

      /// <summary>
      /// Null when no incoming force is attached.
      /// </summary>
      public Locution AssociatedLocution => IncomingIllocutionaryForce?.Anchor;

      /// <summary>
      /// Builds a new filtered collection on every call, so changes to the returned collection do
      /// not reach OutgoingArgumentationRelations.
      /// </summary>
      public ArgumentationModelElementCollection<Inference> OutgoingInferences // Calculated.
      {
         get { return new ArgumentationModelElementCollection<Inference>( OutgoingArgumentationRelations.OfType<Inference>() ); }
      }

      public ArgumentationModelElementCollection<Conflict> OutgoingConflicts // Calculated.
      {
         get { return new ArgumentationModelElementCollection<Conflict>( OutgoingArgumentationRelations.OfType<Conflict>() ); }
      }

      public ArgumentationModelElementCollection<Rephrase> OutgoingRephrases // Calculated.
      {
         get { return new ArgumentationModelElementCollection<Rephrase>( OutgoingArgumentationRelations.OfType<Rephrase>() ); }
      }

      /// <summary>
      /// Only assembly code can attach a force; the force's own deletion sets this back to null.
      /// </summary>
      public LocutionAnchoredIllocutionaryForce IncomingIllocutionaryForce
      {
         get => m_lifo;
         internal set
         {
            Validation.ValidatePropertyItem( "IncomingIllocutionaryForce", value, true, Owner.IllocutionaryForces );
            m_lifo = value;
         }
      }

      public override IllocutionaryForce AbstractIncomingIllocutionaryForce => IncomingIllocutionaryForce;

      /// <summary>
      /// The checks run in order and return on the first hit: the base match, then the content as a
      /// case-insensitive substring. Only when bIncludeAllProperties is set does it go on to the
      /// display text of each enum property. bIncludeRelatedItems is only passed to the base.
      /// </summary>
      public override bool MatchesText( String strText, bool bIncludeAllProperties, bool bIncludeRelatedItems )
      {
         if ( base.MatchesText( strText, bIncludeAllProperties, bIncludeRelatedItems ) )
            return true;

         if ( Content.Contains( strText, StringComparison.OrdinalIgnoreCase ) )
            return true;

         if ( bIncludeAllProperties && BetterEnums.StatementTypeEnum.AllItems[StatementType].Text.Contains( strText, StringComparison.OrdinalIgnoreCase ) )
            return true;

         if ( bIncludeAllProperties && BetterEnums.TenseEnum.AllItems[Tense].Text.Contains( strText, StringComparison.OrdinalIgnoreCase ) )
            return true;

         if ( bIncludeAllProperties && BetterEnums.FactualAspectEnum.AllItems[FactualAspect].Text.Contains( strText, StringComparison.OrdinalIgnoreCase ) )
            return true;

         if ( bIncludeAllProperties && BetterEnums.OntologicalAspectEnum.AllItems[OntologicalAspect].Text.Contains( strText, StringComparison.OrdinalIgnoreCase ) )
            return true;

         if ( bIncludeAllProperties && BetterEnums.ModalityEnum.AllItems[Modality].Text.Contains( strText, StringComparison.OrdinalIgnoreCase ) )
            return true;

         return false;
      }

      /// <summary>
      /// Requires an embedded context and a position from it. Adding a position that is already
      /// linked does nothing, so the existing degree is kept; adding po with one degree and then
      /// with another leaves the first.
      /// </summary>
      public void AddLinkedPositionAdherence( Position po, AdherenceDegree add )
      {
         PropertyValidator.ValidatePropertyObject( "EmbeddedContext", Owner.EmbeddedContext, false );
         Validation.ValidatePropertyItem( "po", po, false, Owner.EmbeddedContext.Positions );
         if ( m_adsLinked.Any( ad => ad.Position == po ) )
            return;

         m_adsLinked.Add( new Adherence( po, add ) );
      }

      /// <summary>
      /// Removing an adherence that is not in the list is a silent no-op.
      /// </summary>
      public void RemoveLinkedPositionAdherence( Adherence ad )
      {
         if ( !m_adsLinked.Contains( ad ) )
            return;

         m_adsLinked.Remove( ad );
      }

      /// <summary>
      /// Removes the single adherence for po, if there is one; duplicates cannot exist because
      /// AddLinkedPositionAdherence skips them.
      /// </summary>
      public void RemoveLinkedPositionAdherence( Position po )
      {
         Adherence ad = m_adsLinked.FirstOrDefault( ad => ad.Position == po );
         if ( ad == null )
            return;

         m_adsLinked.Remove( ad );
      }

      public void ClearLinkedPositionAdherences()
      {
         m_adsLinked.Clear();
      }

      /// <summary>
      /// The incoming force is deleted first so the locution no longer points here. Relations are
      /// iterated over ToList copies because each Delete removes the relation from these same
      /// collections.
      /// </summary>
      protected override void DeleteImpl()
      {
         IncomingIllocutionaryForce?.Delete();
         IncomingArgumentationRelations.ToList().ForEach( arel => arel.Delete() );
         foreach ( ArgumentationRelation arel in OutgoingArgumentationRelations.ToList() )
            if ( arel is Inference infs )
            {
               // An inference with premises P1 and P2 survives the deletion of P1 with P2 alone.
               // An inference whose only premise is this one is deleted as a whole.
               if ( infs.Premises.Count > 1 )
                  infs.RemovePremise( this );
               else
                  infs.Delete();
            }
            else
               arel.Delete();

         Owner.Propositions.Remove( this );
         // Once no text ranges remain in the model, the owner's text context is made writable
         // again.
         if ( !Owner.AreThereTextRanges() )
            Owner.MakeTextContextReadWrite();
      }
   }
}
