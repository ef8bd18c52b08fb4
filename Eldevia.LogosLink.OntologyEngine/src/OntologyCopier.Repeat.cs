/*
 * Copies ontology content, either as a whole new ontology or into an existing one. Clone writes
 * the source to XML text in memory with an OntologyPersister and reads it back, so the copy shares
 * no objects with the source. Merge walks the source in dependency order: text, embedded team and
 * context, terms, categories with their properties, associations, atoms, entity values, links and
 * finally denotations. Target elements are found by identifier (terms by name) and created only
 * when missing; failures are caught per element and collected as Messages, so one bad element does
 * not stop the rest of the merge.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.OntologyEngine
{
   /// <summary>
   /// Stateless helper; both methods work only on the ontologies passed in.
   /// </summary>
   public static class OntologyCopier
   {
      /// <summary>
      /// Produces the copy by a save/load round trip rather than by walking elements, so whatever
      /// the persister writes is what the clone contains. bKeepOwnerInfo decides whether the
      /// source's OwnerInfo or null is given to the loader; bKeepGuid decides whether the loaded
      /// GUID is replaced.
      /// </summary>
      public static Ontology Clone( Ontology onSource, bool bKeepGuid, bool bKeepOwnerInfo )
      {
         // One persister, created for the source session's user name, is used for both the save
         // and the load.
         OntologyPersister otppr = new OntologyPersister(onSource.Session.UserName);

         // Writes the in-memory ontology into a string.
         string strOntologyXml;
         using (StringWriter strw = new StringWriter())
         {
            // The ontology is serialized into the StringWriter's buffer; nothing touches the file
            // system.
            otppr.SaveOntologyDirect(onSource, strw);
            strOntologyXml = strw.ToString();
         }

         // Creates a new ontology as a clone of the original one.
         Ontology onClone;
         using (StringReader strr = new StringReader(strOntologyXml))
         {
            onClone = otppr.LoadOntologyDirect(strr, bKeepOwnerInfo ? onSource.OwnerInfo : null);
         }

         // Without this step the clone carries whatever GUID was read back from the source's XML.
         if( !bKeepGuid )
            onClone.SetNewGuid(System.Guid.NewGuid());

         return onClone;
      }
      
      /// <summary>
      /// Returns the collected failure messages; an empty list means no step reported a failure.
      /// The order of the sections below matters: terms exist before anchors are resolved by name,
      /// categories before properties, associations, atoms and values refer to them, and
      /// associations before links refer to them. bCopyTextContent controls both the text copy and
      /// the term section.
      /// </summary>
      public static IReadOnlyList<Message> Merge( Ontology onSource, Ontology onTarget, bool bCopyTextContent )
      {
         var lsmsgs = new List<Message>();

         // Done first, so the text comparison that gates denotations at the end sees the updated
         // target text.
         if( bCopyTextContent )
            onTarget.TextContent.CopyFrom(onSource.TextContent);

         // The team merge runs unconditionally; its messages are appended to the same list.
         lsmsgs.AddRange( TeamCopier.Merge(onSource.EmbeddedTeam, onTarget.EmbeddedTeam) );
         // A context is created in the target on demand, so the theme, position and agent lookups
         // further down have something to search.
         if( onSource.EmbeddedContext != null )
         {
            if( onTarget.EmbeddedContext == null )
               onTarget.CreateEmbeddedContext();

            lsmsgs.AddRange( ContextCopier.Merge(onSource.EmbeddedContext, onTarget.EmbeddedContext) );
         }

         // Terms and their occurrences, whose TextRange values refer to the text, are merged only
         // together with the text content.
         if( bCopyTextContent )
         {
            // Copies the terms and term occurrences of the source ontology.
            foreach( Term teSource in onSource.Terms )
            {
               // First requires that the target has a term list of the same Kind as the source
               // term's owning list.
               TermList telTarget = onTarget.TermLists.First(tel => tel.Kind == teSource.OwnerTermList.Kind);

               // Terms are matched by name, not by identifier.
               Term teTarget = telTarget.FindTerm(teSource.Name);
               try
               {
                  if( teTarget == null )
                     teTarget = telTarget.AddNewTerm(teSource.Name);

                  teTarget.Name = teSource.Name;
                  teTarget.Description = teSource.Description;
               }
               catch( Exception ex )
               {
                  lsmsgs.Add( new Message(onSource, teSource, $"The source term '{teSource.Name}' could not be merged.", ex) );
                  // Skips the occurrences, since teTarget may still be null when adding the term
                  // failed.
                  continue;
               }

               foreach( TermOccurrence teoSource in teSource.TermOccurrences )
               {
                  // Occurrences are matched by equal TextRange, so a second merge of the same
                  // source adds no duplicate occurrences.
                  TermOccurrence teoTarget = teTarget.TermOccurrences.FirstOrDefault(teo => teo.TextRange == teoSource.TextRange);
                  try
                  {
                     if( teoTarget == null )
                        teoTarget = teTarget.AddNewTermOccurrence(teoSource.TextRange);

                     teoTarget.TextRange = teoSource.TextRange;
                  }
                  catch( Exception ex )
                  {
                     lsmsgs.Add( new Message(onSource, teoSource, $"The source term occurrence with range {teoSource.TextRange} could not be merged.", ex) );
                  }
               }
            }
         }

         // Copies the categories of the source ontology.
         foreach( Category caSource in onSource.Categories.OrderBy(cat => cat.DependencySortKey) )
         {
            // Categories arrive sorted by DependencySortKey, which sorts an element after the
            // elements it depends on, so a category's type and supertypes are merged before it and
            // the lookups here can find them.
            Category caTarget = onTarget.FindCategory(caSource.Identifier);
            Category catType  = onTarget.FindCategory(caSource.Type?.Identifier);

            // Supertypes are matched by identifier. This and the following queries are lazy; they
            // run when enumerated inside the try block, so exceptions they throw become messages.
            IEnumerable<Category> enuSuperTypes = onTarget.Categories.Where(catTarget => caSource.SuperTypes.Any(catSourceSuper => catSourceSuper.Identifier == catTarget.Identifier));

            // Whatever FindTerm returns is assigned below, so an existing category's anchor is
            // replaced even when no target term of that name exists.
            Term teAnchor = onTarget.FindTerm(caSource.Anchor?.Name);

            Theme thTheme = onTarget.EmbeddedContext?.FindTheme(caSource.LinkedTheme?.Identifier);

            // Each source adherence is mapped to the target position with the same identifier and
            // keeps its degree; adherences whose position has no counterpart in the target are
            // dropped.
            var enuPositionAdherences = caSource.LinkedPositionAdherences
                                            .Select(adSourceLinked => (Position: onTarget.EmbeddedContext?.FindPosition(adSourceLinked.Position.Identifier), Degree: adSourceLinked.Degree))
                                            .Where(tu => tu.Position != null)
                                            .Select(tu => (Position: tu.Position, Degree: tu.Degree));

            // Agents are mapped by identifier in the same way; Cast only retypes the filtered
            // sequence.
            var enuAgents = caSource.LinkedAgents
                                .Select(agSourceLinked => onTarget.EmbeddedContext?.FindAgent(agSourceLinked.Identifier))
                                .Where(agTargetLinked => agTargetLinked != null)
                                .Cast<Agent>();

            try
            {
               // Creation sets only identifier, type and name; the assignments after it update new
               // and existing categories alike.
               if( caTarget == null )
                  caTarget = onTarget.AddNewCategory(caSource.Identifier, catType, caSource.Name);

               caTarget.Name = caSource.Name;
               caTarget.Definition = caSource.Definition;
               caTarget.Anchor = teAnchor;
               caTarget.ExistenceTemporalQualifier = caSource.ExistenceTemporalQualifier;
               caTarget.ExistenceSubjectiveQualifier = caSource.ExistenceSubjectiveQualifier;

               // Supertypes are only added; supertypes the target category already has are kept
               // even when the source lacks them.
               enuSuperTypes.ForEach( catTargetSuper =>
                                      {  if( !caTarget.SuperTypes.Contains(catTargetSuper) )
                                            caTarget.AddSuperType(catTargetSuper);
                                      } );

               // Theme, adherences and agents are applied only when the target has a context; the
               // theme is overwritten, possibly with null when no matching theme exists.
               if( onTarget.EmbeddedContext != null )
               {
                  caTarget.LinkedTheme = thTheme;
                  // Adherences and agents are only added, never removed; links already present in
                  // the target are not added again.
                  enuPositionAdherences.Where(tu => !caTarget.LinkedPositionAdherences.Any(ad => ad.Position == tu.Position && Equals(ad.Degree, tu.Degree))).ForEach( tu => caTarget.AddLinkedPositionAdherence(tu.Position, tu.Degree) );
                  enuAgents.Where(agTarget => !caTarget.LinkedAgents.Contains(agTarget)).ForEach( caTarget.AddLinkedAgent );
               }
            }
            catch( Exception ex )
            {
               lsmsgs.Add( new Message(onSource, caSource, $"The source category {caSource.Key} could not be merged.", ex) );
               // Skips the properties, since caTarget may be null or only partly updated.
               continue;
            }

            // Copies the properties of the source ontology.
            foreach( Property propSource in caSource.OwnedProperties )
            {
               // Properties are looked up on the merged target category, not on the ontology.
               Property propTarget = caTarget.FindProperty(propSource.Identifier, false);

               // Reuses teAnchor, now for the property's anchor.
               teAnchor = onTarget.FindTerm(propSource.Anchor?.Name);

               try
               {
                  if( propTarget == null )
                     propTarget = caTarget.AddNewProperty(propSource.Identifier, propSource.Name);

                  propTarget.Name = propSource.Name;
                  propTarget.Definition = propSource.Definition;
                  propTarget.Anchor = teAnchor;
               }
               catch( Exception ex )
               {
                  lsmsgs.Add( new Message(onSource, propSource, $"The source property {propSource.Key} could not be merged.", ex) );
               }
            }
         }

         // Copies the associations of the source ontology.
         foreach( Association asscSource in onSource.Associations )
         {
            Association asscTarget = onTarget.FindAssociation(asscSource.Identifier);

            // Both connection categories are resolved by identifier in the target, where the
            // category section has already added the missing ones.
            Category catPrimaryType = onTarget.FindCategory(asscSource.PrimaryConnection.OwnerCategory.Identifier);
            Category catSecondaryType = onTarget.FindCategory(asscSource.SecondaryConnection.OwnerCategory.Identifier);

            Term teAnchor = onTarget.FindTerm(asscSource.Anchor?.Name);
            Term tePrimaryAnchor = onTarget.FindTerm(asscSource.PrimaryConnection.Anchor?.Name);
            Term teSecondaryAnchor = onTarget.FindTerm(asscSource.SecondaryConnection.Anchor?.Name);

            try
            {
               if( asscTarget == null )
                  asscTarget = onTarget.AddNewAssociation(asscSource.Identifier, asscSource.PrimaryConnection.Identifier, catPrimaryType, asscSource.PrimaryConnection.Name, asscSource.SecondaryConnection.Identifier, catSecondaryType, asscSource.SecondaryConnection.Name);

               asscTarget.Anchor = teAnchor;
               asscTarget.PrimaryConnection.Anchor = tePrimaryAnchor;
               asscTarget.SecondaryConnection.Anchor = teSecondaryAnchor;
            }
            catch( Exception ex )
            {
               lsmsgs.Add( new Message(onSource, asscSource, $"The source association {asscSource.Key} could not be merged.", ex) );
            }
         }

         // Copies the atoms of the source ontology.
         foreach( Atom atSource in onSource.Atoms )
         {
            // Atoms follow the category section so that their type can be found in the target.
            Atom atTarget = onTarget.FindAtom(atSource.Identifier);

            Category catType = onTarget.FindCategory(atSource.Type?.Identifier);

            Term teAnchor = onTarget.FindTerm(atSource.Anchor?.Name);

            Theme thTheme = onTarget.EmbeddedContext?.FindTheme(atSource.LinkedTheme?.Identifier);

            var enuPositionAdherences = atSource.LinkedPositionAdherences
                                            .Select(adSourceLinked => (Position: onTarget.EmbeddedContext?.FindPosition(adSourceLinked.Position.Identifier), Degree: adSourceLinked.Degree))
                                            .Where(tu => tu.Position != null)
                                            .Select(tu => (Position: tu.Position, Degree: tu.Degree));

            var enuAgents = atSource.LinkedAgents
                                .Select(agSourceLinked => onTarget.EmbeddedContext?.FindAgent(agSourceLinked.Identifier))
                                .Where(agTargetLinked => agTargetLinked != null)
                                .Cast<Agent>();

            try
            {
               if( atTarget == null )
                  atTarget = onTarget.AddNewAtom(atSource.Identifier, catType, atSource.Name);

               atTarget.Name = atSource.Name;
               atTarget.Anchor = teAnchor;
               atTarget.ExistenceTemporalQualifier = atSource.ExistenceTemporalQualifier;
               atTarget.ExistenceSubjectiveQualifier = atSource.ExistenceSubjectiveQualifier;

               if( onTarget.EmbeddedContext != null )
               {
                  atTarget.LinkedTheme = thTheme;
                  // The lazy adherence and agent queries are enumerated here, inside the try
                  // block.
                  enuPositionAdherences.ForEach( tu => atTarget.AddLinkedPositionAdherence(tu.Position, tu.Degree) );
                  enuAgents.ForEach( atTarget.AddLinkedAgent );
               }
            }
            catch( Exception ex )
            {
               lsmsgs.Add( new Message(onSource, atSource, $"The source atom {atSource.Key} could not be merged.", ex) );
            }
         }

         // Copies the entitities and values of the source ontology.
         foreach( Entity entSource in onSource.Entities )
         {
            // Entities are only looked up by identifier, never created; only their values are
            // merged.
            Entity entTarget = onTarget.FindEntity(entSource.Identifier);

            foreach( Value valSource in entSource.OwnedValues )
            {
               // Values are looked up on the target entity.
               Value valTarget = entTarget.FindValue(valSource.Identifier, false);

               // The value's property is resolved on the target entity's type by the source
               // property's identifier.
               Property propType = entTarget.Type.FindProperty(valSource.Type?.Identifier, true);
               Term teAnchor = onTarget.FindTerm(valSource.Anchor?.Name);

               try
               {
                  // A new value gets its content at creation; the assignments below then also
                  // update existing values.
                  if( valTarget == null )
                     valTarget = entTarget.AddNewValue(valSource.Identifier, propType, valSource.Content);

                  valTarget.Content = valSource.Content;
                  valTarget.Anchor = teAnchor;
                  valTarget.PredicationTemporalQualifier = valSource.PredicationTemporalQualifier;
                  valTarget.PredicationSubjectiveQualifier = valSource.PredicationSubjectiveQualifier;
               }
               catch( Exception ex )
               {
                  lsmsgs.Add( new Message(onSource, valSource, $"The source value {valSource.Key} could not be merged.", ex) );
               }
            }
         }

         // Copies the links of the source ontology.
         foreach( Link lnkSource in onSource.Links )
         {
            Link lnkTarget = onTarget.FindLink(lnkSource.Identifier);

            // The association type and both referenced entities are resolved by identifier in the
            // target after associations have been merged.
            Association asscType        = onTarget.FindAssociation(lnkSource.Type.Identifier);
            Entity      entPrimaryEntity  = onTarget.FindEntity(lnkSource.PrimaryReference.OwnerEntity.Identifier);
            Entity      entSecondaryEntity = onTarget.FindEntity(lnkSource.SecondaryReference.OwnerEntity.Identifier);

            Term teAnchor = onTarget.FindTerm(lnkSource.Anchor?.Name);
            Term tePrimaryAnchor = onTarget.FindTerm(lnkSource.PrimaryReference.Anchor?.Name);
            Term teSecondaryAnchor = onTarget.FindTerm(lnkSource.SecondaryReference.Anchor?.Name);

            try
            {
               // Reference identifiers and entities are set only for new links; existing links
               // only get their anchors updated.
               if( lnkTarget == null )
                  lnkTarget = onTarget.AddNewLink(lnkSource.Identifier, asscType, lnkSource.PrimaryReference.Identifier, entPrimaryEntity, lnkSource.SecondaryReference.Identifier, entSecondaryEntity);

               lnkTarget.Anchor = teAnchor;
               lnkTarget.PrimaryReference.Anchor = tePrimaryAnchor;
               lnkTarget.SecondaryReference.Anchor = teSecondaryAnchor;
            }
            catch( Exception ex )
            {
               lsmsgs.Add( new Message(onSource, lnkSource, $"The source link {lnkSource.Key} could not be merged.", ex) );
            }
         }

         // Copies the denotations of the source ontology if the text content of the target ontology matches the one of the source ontology.
         if( onSource.TextContent.Text == onTarget.TextContent.Text )
         {
            // Runs only when both texts are equal, as a denotation's Range refers to a position in
            // the text.
            foreach( Denotation dnSource in onSource.Denotations )
            {
               Denotation dnTarget = onTarget.FindDenotation(dnSource.Identifier);

               // The denotation's concept is resolved in the target by the source target's
               // identifier.
               Concept    concept = onTarget.FindConcept(dnSource.Target.Identifier);
               try
               {
                  // Existing denotations are left untouched; only missing ones are added, and
                  // they keep the source identifier so a later merge finds them again.
                  if( dnTarget == null )
                     dnTarget = onTarget.AddNewDenotation(dnSource.Identifier, dnSource.Range, concept);
               }
               catch( Exception ex )
               {
                  lsmsgs.Add( new Message(onSource, dnSource, $"The source denotation with range {dnSource.Range} could not be merged.", ex) );
               }
            }
         }

         // Messages from the team and context merges come first, then those of the sections in the
         // order they ran.
         return lsmsgs;
      }
   }
}
