/*
 * Clones an ontology by saving it to an in-memory string and loading that text back, and merges
 * one ontology into another. Merge walks the source in a fixed order: text content, team, context,
 * term lists, categories with their properties, associations, atoms, entity values, links and
 * denotations, then optional deletions. Each target element is found by identifier, or terms by
 * name, and created only when missing, after which its fields are overwritten from the source.
 * Failures inside the per-element try blocks are collected as CopyMessage entries instead of
 * stopping the merge. Later steps resolve references to target elements that earlier steps
 * created, so the step order matters.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.ContextEngine;


namespace Eldevia.LogosLink.OntologyEngine
{
	/// <summary>Provides static methods useful to synchronize ontology instances.</summary>
	// ========
	public static class OntologyCopier
	{
		/// <summary>Clones the specified ontology.</summary>
		public static Ontology Clone (Ontology onSource, bool bKeepGuid, bool bKeepOwnerInfo)
		// --------
		{
			// A single persister, built from the source session's user name, does both the save
			// and the load.
			var opr = new OntologyPersister (onSource.Session.UserName);

			string sOntologyContent;

			// Clone is a round trip: the source is written to a string and a new object graph is
			// read back from it.
			using (var swOntology = new StringWriter())
			// --------
			{
				opr.SaveOntologyDirect (onSource, swOntology);
				sOntologyContent = swOntology.ToString();
			}	// --------

			Ontology onClone;

			using (var srOntology = new StringReader (sOntologyContent))
			// --------
			{
				// Owner info is passed to the loader only when bKeepOwnerInfo is set; otherwise
				// null is passed.
				onClone = opr.LoadOntologyDirect (srOntology, bKeepOwnerInfo ? onSource.EmbeddedOwnerInfo : null);
			}	// --------

			// Unless bKeepGuid is set, the clone is given a freshly generated Guid.
			if (! bKeepGuid)
			{
				onClone.SetNewGuid (Guid.NewGuid());
			}	// --------

			return (onClone);
		}	// --------


		/// <summary>
		/// Synchronises two ontology instances by deleting elements from the target ontology instance 
		/// that do not exist in the source ontology instance, while creating and modifying elements of 
		/// the target ontology instance to correspond to the respective elements of the source ontology 
		/// instance. Optionally, the text content of the source ontology instance is copied into the 
		/// target ontology instance.
		/// </summary>
		public static IReadOnlyList<CopyMessage> Merge (Ontology onSource, Ontology onTarget, bool bCopyTextContent, bool bDelete)
		// --------
		{
			// Gets one entry per element that failed to merge or delete, so an empty list means
			// every guarded step succeeded.
			var reCopyMessages = new List<CopyMessage>();

			// ----
			// Copy the text content
			// ----

			if (bCopyTextContent)
			// --------
			{
				// Copying the text before the terms matters, because term occurrences and
				// denotations refer to text ranges.
				onTarget.TextContent.CopyFrom (onSource.TextContent);
			}	// --------


			// ----
			// Copy the team
			// ----

			reCopyMessages.AddRange (TeamCopier.Merge (onSource.EmbeddedTeam, onTarget.EmbeddedTeam, false));


			// ----
			// Copy the context if present
			// ----

			if (onSource.EmbeddedContext != null)
			// --------
			{
				// The target context is created on demand so later theme, position and agent
				// lookups can resolve. If the source has no context, the target's context is left
				// as it is.
				if (onTarget.EmbeddedContext == null)
				// --------
				{
					onTarget.CreateEmbeddedContext();
				}	// --------

				reCopyMessages.AddRange (ContextCopier.Merge (onSource.EmbeddedContext, onTarget.EmbeddedContext, false));
			}	// --------


			// ----
			// Copy the term list entries
			// ----

			if (bCopyTextContent)
			// --------
			{
				// Terms are merged only together with the text, since their occurrences are
				// positions in that text.
				foreach (var teSource in onSource.Terms)
				// --------
				{
					// First throws InvalidOperationException when the target has no term list of
					// the same kind; this call is outside the try, so the exception leaves Merge.
					var telTarget = onTarget.TermLists.First (tel => tel.Kind == teSource.OwnerTermList.Kind);

					// Terms are matched by name within the term list of the matching kind.
					var teTarget = telTarget.FindTerm (teSource.Name);

					try
					// --------
					{
						if (teTarget == null)
						// --------
						{
							teTarget = telTarget.AddNewTerm (teSource.Name);
						}	// --------

						teTarget.Name = teSource.Name;
						teTarget.Description = teSource.Description;
					}	// --------
					catch (Exception exc)
					// --------
					{
						reCopyMessages.Add (new CopyMessage (onSource, teSource, onTarget, teTarget, $"The source term '{ teSource.Name }' could not be merged.", exc));
						// Skips this term's occurrences, because teTarget may be null or only
						// partly updated.
						continue;
					}	// --------

					foreach (var teoSource in teSource.TermOccurrences)
					// --------
					{
						// Occurrences are matched by equal TextRange; missing ones are added, and
						// target occurrences with other ranges stay in place.
						var teoTarget = teTarget.TermOccurrences.FirstOrDefault (teo => teo.TextRange == teoSource.TextRange);

						try
						// --------
						{
							if (teoTarget == null)
							// --------
							{
								teoTarget = teTarget.AddNewTermOccurrence (teoSource.TextRange);
							}	// --------

							teoTarget.TextRange = teoSource.TextRange;
						}	// --------
						catch (Exception exc)
						// --------
						{
							reCopyMessages.Add (new CopyMessage (onSource, teoSource, onTarget, teoTarget, $"The source term occurrence with range { teoSource.TextRange } could not be merged.", exc));
						}	// --------
					}	// --------
				}	// --------
			}	// --------


			// ----
			// Copy the categories
			// ----

			foreach (var caSource in onSource.Categories.OrderBy (cat => cat.DependencySortKey))
			// --------
			{
				// Note: as a category may depend on another, the order is important for copy operation

				var caTarget = onTarget.FindCategory (caSource.Identifier);
				// All target lookups happen before the try. The type is used only when creating,
				// so an existing category keeps its current type.
				var catTargetType = onTarget.FindCategory (caSource.Type?.Identifier);
				// This query is lazy and is only evaluated in the ForEach below. Super types that
				// match by identifier are added if absent and never removed.
				var lstcatTargetSuper = onTarget.Categories.Where (catTarget => caSource.SuperTypes.Any (catSourceSuper => catSourceSuper.Identifier == catTarget.Identifier));
				var tTarget = onTarget.FindTerm (caSource.Anchor?.Name);
				var themeTarget = onTarget.EmbeddedContext?.FindTheme (caSource.LinkedTheme?.Identifier);
				// Adherences whose position is not found in the target context are dropped. With
				// no target context, the ?. yields null for every one, so all are dropped.
				var lstAdTarget = caSource.LinkedPositionAdherences.Select (adSourceLinked => new { PositionTarget = onTarget.EmbeddedContext?.FindPosition (adSourceLinked.Position.Identifier), adSourceLinked.Degree }).Where (tu => tu.PositionTarget != null).Select (tu => new { PositionTarget = tu.PositionTarget, tu.Degree });
				// Unresolved agents are filtered out before the Cast, so only found target agents
				// remain.
				var lstAgentTarget = caSource.LinkedAgents.Select (agSourceLinked => onTarget.EmbeddedContext?.FindAgent (agSourceLinked.Identifier)).Where (agTargetLinked => agTargetLinked != null).Cast<Agent>();

				try
				// --------
				{
					if (caTarget == null)
					// --------
					{
						// On creation the category's type is looked up by identifier. For example,
						// if the source type has not been copied yet, catTargetType is null; the
						// dependency ordering above is meant to prevent this.
						caTarget = onTarget.AddNewCategory (caSource.Identifier, catTargetType, caSource.Name);
					}	// --------

					caTarget.Name = caSource.Name;
					caTarget.Definition = caSource.Definition;
					caTarget.Anchor = tTarget;
					caTarget.ExistenceTemporalQualifier = caSource.ExistenceTemporalQualifier;
					caTarget.ExistenceSubjectiveQualifier = caSource.ExistenceSubjectiveQualifier;

					lstcatTargetSuper.ForEach (catTargetSuper =>
					// --------
					{
						if (! caTarget.SuperTypes.Contains (catTargetSuper))
						// --------
						{
							caTarget.AddSuperType (catTargetSuper);
						}	// --------
					});	// --------

					// Theme, adherences and agents are only applied when the target has a context
					// to hold them.
					if (onTarget.EmbeddedContext != null)
					// --------
					{
						caTarget.LinkedTheme = themeTarget;
						lstAdTarget.ForEach (tu => caTarget.AddLinkedPositionAdherence (tu.PositionTarget, tu.Degree));
						lstAgentTarget.ForEach (caTarget.AddLinkedAgent);
					}	// --------
				}	// --------
				catch (Exception exc)
				// --------
				{
					reCopyMessages.Add (new CopyMessage (onSource, caSource, onTarget, caTarget, $"The source category { caSource.Key } could not be merged.", exc));
					// Skips the owned properties, because there is no usable target category to
					// attach them to.
					continue;
				}	// --------


				// ----
				// Copy the owned properties
				// ----

				foreach (var proSource in caSource.OwnedProperties)
				// --------
				{
					// Properties are matched by identifier on the target category. tTarget is
					// reused here for the property's anchor term.
					var proTarget = caTarget.FindProperty (proSource.Identifier, false);
					tTarget = onTarget.FindTerm (proSource.Anchor?.Name);

					try
					// --------
					{
						if (proTarget == null)
						// --------
						{
							proTarget = caTarget.AddNewProperty (proSource.Identifier, proSource.Name);
						}	// --------

						proTarget.Name = proSource.Name;
						proTarget.Definition = proSource.Definition;
						proTarget.Anchor = tTarget;
					}	// --------
					catch (Exception exc)
					// --------
					{
						reCopyMessages.Add (new CopyMessage (onSource, proSource, onTarget, proTarget, $"The source property { proSource.Key } could not be merged.", exc));
					}	// --------
				}	// --------
			}	// --------


			// ----
			// Copy the associations
			// ----

			foreach (var asSource in onSource.Associations)
			// --------
			{
				// Associations come after categories so that the owner categories of both
				// connections can be found in the target.
				var asTarget = onTarget.FindAssociation (asSource.Identifier);
				var catTargetPrimary = onTarget.FindCategory (asSource.PrimaryConnection.OwnerCategory.Identifier);
				var catTargetSecondary = onTarget.FindCategory (asSource.SecondaryConnection.OwnerCategory.Identifier);
				var tTarget = onTarget.FindTerm (asSource.Anchor?.Name);
				var tPrimaryTarget = onTarget.FindTerm (asSource.PrimaryConnection.Anchor?.Name);
				var tSecondaryTarget = onTarget.FindTerm (asSource.SecondaryConnection.Anchor?.Name);

				try
				// --------
				{
					if (asTarget == null)
					// --------
					{
						// For an association that already exists, only the anchors below are
						// updated; its connection categories and names are not changed.
						asTarget = onTarget.AddNewAssociation (asSource.Identifier, asSource.PrimaryConnection.Identifier, catTargetPrimary, asSource.PrimaryConnection.Name, asSource.SecondaryConnection.Identifier, catTargetSecondary, asSource.SecondaryConnection.Name);
					}	// --------

					asTarget.Anchor = tTarget;
					asTarget.PrimaryConnection.Anchor = tPrimaryTarget;
					asTarget.SecondaryConnection.Anchor = tSecondaryTarget;
				}	// --------
				catch (Exception exc)
				// --------
				{
					reCopyMessages.Add (new CopyMessage (onSource, asSource, onTarget, asTarget, $"The source association { asSource.Key } could not be merged.", exc));
				}	// --------
			}	// --------


			// ----
			// Copy the atoms
			// ----

			foreach (var atSource in onSource.Atoms)
			// --------
			{
				// Atoms come after categories so that their type can be resolved in the target.
				var atTarget = onTarget.FindAtom (atSource.Identifier);
				var catTargetType = onTarget.FindCategory (atSource.Type?.Identifier);
				var tTarget = onTarget.FindTerm (atSource.Anchor?.Name);
				var themeTarget = onTarget.EmbeddedContext?.FindTheme (atSource.LinkedTheme?.Identifier);
				var lstAdTarget = atSource.LinkedPositionAdherences.Select (adSourceLinked => new { PositionTarget = onTarget.EmbeddedContext?.FindPosition (adSourceLinked.Position.Identifier), adSourceLinked.Degree }).Where (tu => tu.PositionTarget != null).Select (tu => new { PositionTarget = tu.PositionTarget, tu.Degree });
				var lstAgentTarget = atSource.LinkedAgents.Select (agSourceLinked => onTarget.EmbeddedContext?.FindAgent (agSourceLinked.Identifier)).Where (agTargetLinked => agTargetLinked != null).Cast<Agent>();

				try
				// --------
				{
					if (atTarget == null)
					// --------
					{
						atTarget = onTarget.AddNewAtom (atSource.Identifier, catTargetType, atSource.Name);
					}	// --------

					atTarget.Name = atSource.Name;
					atTarget.Anchor = tTarget;
					atTarget.ExistenceTemporalQualifier = atSource.ExistenceTemporalQualifier;
					atTarget.ExistenceSubjectiveQualifier = atSource.ExistenceSubjectiveQualifier;

					if (onTarget.EmbeddedContext != null)
					// --------
					{
						atTarget.LinkedTheme = themeTarget;
						lstAdTarget.ForEach (tu => atTarget.AddLinkedPositionAdherence (tu.PositionTarget, tu.Degree));
						lstAgentTarget.ForEach (atTarget.AddLinkedAgent);
					}	// --------
				}	// --------
				catch (Exception exc)
				// --------
				{
					reCopyMessages.Add (new CopyMessage (onSource, atSource, onTarget, atTarget, $"The source atom { atSource.Key } could not be merged.", exc));
				}	// --------
			}	// --------


			// ----
			// Copy the entities
			// ----

			foreach (var enSource in onSource.Entities)
			// --------
			{
				// Entities are not created here; only the values of entities already present in
				// the target are merged.
				var enTarget = onTarget.FindEntity (enSource.Identifier);

				foreach (var vaSource in enSource.OwnedValues)
				// --------
				{
					// If the entity is missing, vaTarget and proTarget are null, and AddNewValue
					// then throws inside the try, so a message is recorded for each such value.
					var vaTarget = enTarget?.FindValue (vaSource.Identifier, false);
					var proTarget = enTarget?.Type.FindProperty (vaSource.Type?.Identifier, true);
					var tTarget = onTarget.FindTerm (vaSource.Anchor?.Name);

					try
					// --------
					{
						if (vaTarget == null)
						// --------
						{
							vaTarget = enTarget.AddNewValue (vaSource.Identifier, proTarget, vaSource.Content);
						}	// --------

						vaTarget.Content = vaSource.Content;
						vaTarget.Anchor = tTarget;
						vaTarget.PredicationTemporalQualifier = vaSource.PredicationTemporalQualifier;
						vaTarget.PredicationSubjectiveQualifier = vaSource.PredicationSubjectiveQualifier;
					}	// --------
					catch (Exception exc)
					// --------
					{
						reCopyMessages.Add (new CopyMessage (onSource, vaSource, onTarget, vaTarget, $"The source value { vaSource.Key } could not be merged.", exc));
					}	// --------
				}	// --------
			}	// --------


			// ----
			// Copy the links
			// ----

			foreach (var liSource in onSource.Links)
			// --------
			{
				// Links come after associations and entities, whose target counterparts are looked
				// up here by identifier.
				var liTarget = onTarget.FindLink (liSource.Identifier);
				var asTarget = onTarget.FindAssociation (liSource.Type.Identifier);
				var enTargetPrimary = onTarget.FindEntity (liSource.PrimaryReference.OwnerEntity.Identifier);
				var enTargetSecondary = onTarget.FindEntity (liSource.SecondaryReference.OwnerEntity.Identifier);
				var tTarget = onTarget.FindTerm (liSource.Anchor?.Name);
				var tPrimaryTarget = onTarget.FindTerm (liSource.PrimaryReference.Anchor?.Name);
				var tSecondaryTarget = onTarget.FindTerm (liSource.SecondaryReference.Anchor?.Name);

				try
				// --------
				{
					if (liTarget == null)
					// --------
					{
						liTarget = onTarget.AddNewLink (liSource.Identifier, asTarget, liSource.PrimaryReference.Identifier, enTargetPrimary, liSource.SecondaryReference.Identifier, enTargetSecondary);
					}	// --------

					liTarget.Anchor = tTarget;
					liTarget.PrimaryReference.Anchor = tPrimaryTarget;
					liTarget.SecondaryReference.Anchor = tSecondaryTarget;
				}	// --------
				catch (Exception exc)
				// --------
				{
					reCopyMessages.Add (new CopyMessage (onSource, liSource, onTarget, liTarget, $"The source link { liSource.Key } could not be merged.", exc));
				}	// --------
			}	// --------


			// Denotations are copied only when both texts are identical, because their ranges
			// index into that text. They are created when missing; existing ones are not updated.
			if (onSource.TextContent.Text == onTarget.TextContent.Text)
			// --------
			{
				// ----
				// Copy the denotations
				// ----

				foreach (var dnSource in onSource.Denotations)
				// --------
				{
					var dnTarget = onTarget.FindDenotation (dnSource.Identifier);
					var coTarget = onTarget.FindConcept (dnSource.Target.Identifier);

					try
					// --------
					{
						if (dnTarget == null)
						// --------
						{
							dnTarget = onTarget.AddNewDenotation (dnSource.Identifier, dnSource.Range, coTarget);
						}	// --------
					}	// --------
					catch (Exception exc)
					// --------
					{
						reCopyMessages.Add (new CopyMessage (onSource, dnSource, onTarget, dnTarget, $"The source denotation with range { dnSource.Range } could not be merged.", exc));
					}	// --------
				}	// --------
			}	// --------


			// Deletion runs last, after every source element has had a chance to be created in the
			// target.
			if (bDelete)
			// --------
			{
				// ----
				// Delete elements from the target ontology instance that are not in the source ontology instance
				// ----

				var alSource = onSource.OntologyElements;

				// ToList takes a snapshot, so deleting elements does not change the collection
				// being iterated.
				foreach (var oneTarget in onTarget.OntologyElements.OrderByDescending (one => one.DependencySortKey).ToList())
				// --------
				{
					// Note: as an ontology element may depend on another, the order is important for delete operation

					if (! (alSource.Any (one => one.Identifier == oneTarget.Identifier)))
					// --------
					{
						try
						// --------
						{
							oneTarget.Delete();
						}	// --------
						catch (Exception exc)
						// --------
						{
							// The source arguments are null because a deleted element has no
							// source counterpart.
							reCopyMessages.Add (new CopyMessage (null, null, onTarget, oneTarget, $"The target element { oneTarget.Key } could not be deleted.", exc));
						}	// --------
					}	// --------
				}	// --------
			}	// --------

			// Returns messages from all steps in the order they were produced.
			return (reCopyMessages);
		}	// --------
	}	// ========
}	// ========
