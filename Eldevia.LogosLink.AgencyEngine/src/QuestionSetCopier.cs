/*
 * Makes a copy of a question set, or merges one question set into another. Clone saves the source
 * to an in-memory string with QuestionSetPersister and loads it back, so the copy shares no
 * objects with the source. Merge walks the parts of the source in a fixed order: team, context,
 * option lists, entity lists, then question groups with their questions. Parts that later steps
 * refer to by name or identifier therefore already exist in the target when they are needed. Each
 * failure is recorded as a CopyMessage and the walk goes on, so one merge can report several
 * problems.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.AgencyEngine
{
	public static class QuestionSetCopier
	{
		/// <summary>
		/// Both steps run under the source session's user name. With bKeepOwnerInfo false the copy
		/// is loaded with no embedded owner info. With bKeepGuid false the copy gets a fresh GUID,
		/// so it can sit beside the source without the two being taken as the same set.
		/// </summary>
		public static QuestionSet Clone(QuestionSet qstSource, bool bKeepGuid, bool bKeepOwnerInfo)
		{
			var qpr = new QuestionSetPersister(qstSource.Session.UserName);
			string strQuestionSet;
			using (var strw = new StringWriter())
			{
				qpr.SaveQuestionSetDirect(qstSource, strw);
				strQuestionSet = strw.ToString();
			}

			QuestionSet qst;
			using (var strr = new StringReader(strQuestionSet))
			{
				qst = qpr.LoadQuestionSetDirect(strr, bKeepOwnerInfo ? qstSource.EmbeddedOwnerInfo : null);
			}
			if (!bKeepGuid)
			{
				qst.SetNewGuid(Guid.NewGuid());
			}
			return qst;
		}

		/// <summary>
		/// Option lists are matched by Name; entity lists, groups, questions and deleted elements
		/// are matched by Identifier. Existing target elements are updated in place, and missing
		/// ones are created. Nested team and context merges never delete. Only this level deletes,
		/// and only when bDelete is true. The result is empty when nothing failed.
		/// </summary>
		public static IReadOnlyList<CopyMessage> Merge(QuestionSet qstSource, QuestionSet qstTarget, bool bDelete)
		{
			var cms = new List<CopyMessage>();

			// Embedded team
			cms.AddRange(TeamCopier.Merge(qstSource.EmbeddedTeam, qstTarget.EmbeddedTeam, false));

			// Embedded context
			if (qstSource.EmbeddedContext != null)
			{
				// A source context with no target context gets one created first, so ContextCopier
				// always has a target to merge into.
				if (qstTarget.EmbeddedContext == null)
				{
					qstTarget.CreateEmbeddedContext();
				}
				cms.AddRange(ContextCopier.Merge(qstSource.EmbeddedContext, qstTarget.EmbeddedContext, false));
			}

			// Option lists
			foreach (var olsrc in qstSource.OptionLists)
			{
				var olTarget = qstTarget.FindOptionList(olsrc.Name);
				try
				{
					if (olTarget == null)
					{
						olTarget = qstTarget.AddNewOptionList(olsrc.Name);
					}
					olTarget.Name = olsrc.Name;
				}
				catch (Exception e)
				{
					cms.Add(new CopyMessage(qstSource, olsrc, qstTarget, olTarget, $"The source option list {olsrc.Id} could not be merged.", e));
					// If the list itself can't be found or created, its items are skipped, since
					// there is no target list to add them to.
					continue;
				}

				foreach (var opisrc in olsrc.Items)
				{
					var opiTarget = olTarget.FindItem(opisrc.Name);
					try
					{
						if (opiTarget == null)
						{
							opiTarget = olTarget.AddNewItem(opisrc.Name);
						}
						opiTarget.Name = opisrc.Name;
						opiTarget.Description = opisrc.Description;
					}
					catch (Exception e)
					{
						cms.Add(new CopyMessage(qstSource, opisrc, qstTarget, opiTarget, $"The source option item {opisrc.Id} could not be merged.", e));
					}
				}
			}

			// Entity lists
			foreach (var elsrc in qstSource.EntityLists)
			{
				var elTarget = qstTarget.FindEntityList(elsrc.Identifier);
				try
				{
					if (elTarget == null)
					{
						elTarget = qstTarget.AddNewEntityList(elsrc.Identifier, elsrc.Name);
					}
					elTarget.Name = elsrc.Name;
					elTarget.Description = elsrc.Description;
				}
				catch (Exception e)
				{
					cms.Add(new CopyMessage(qstSource, elsrc, qstTarget, elTarget, "The source entity list " + elsrc.Key + " could not be merged.", e));
				}
			}

			// Question groups and their questions
			foreach (var qgsrc in qstSource.QuestionGroups.OrderBy(qg => qg.DependencySortKey))  // Ensure that top-level question groups are processed before any others
			{
				var qgTarget = qstTarget.FindQuestionGroup(qgsrc.Identifier);
				try
				{
					var qgParentTarget = qstTarget.FindQuestionGroup(qgsrc.ParentQuestionGroup?.Identifier);
					// If no matching parent is found in the target, the group is created at top
					// level. A group that already exists is never moved under a different parent.
					if (qgParentTarget == null)
					{
						if (qgTarget == null)
						{
							qgTarget = qstTarget.AddNewQuestionGroup(qgsrc.Identifier, qgsrc.Code, qgsrc.Name);
						}
					}
					else
					{
						if (qgTarget == null)
						{
							qgTarget = qgParentTarget.AddNewSubQuestionGroup(qgsrc.Identifier, qgsrc.Code, qgsrc.Name);
						}
					}
					qgTarget.Name = qgsrc.Name;
					qgTarget.Description = qgsrc.Description;
				}
				catch (Exception e)
				{
					cms.Add(new CopyMessage(qstSource, qgsrc, qstTarget, qgTarget, "The source question group " + qgsrc.Key + " could not be merged.", e));
					// A group that fails is skipped together with its questions.
					continue;
				}

				foreach (var qusrc in qgsrc.Questions)
				{
					var quTarget = qgTarget.FindQuestion(qusrc.Identifier, false);
					try
					{
						if (quTarget == null)
						{
							// Only newly created questions take their type and their creation-only
							// settings, such as AllowsMultiple, from the source. An existing
							// target question keeps its own type and these settings.
							switch (qusrc)
							{
								case TextQuestion:
									quTarget = qgTarget.AddNewTextQuestion(qusrc.Identifier, qusrc.Wording);
									break;
								case ItemisedQuestion:
									quTarget = qgTarget.AddNewItemisedQuestion(qusrc.Identifier, qusrc.Wording);
									break;
								case OptionListQuestion olqsrc:
									// The option list is looked up by name in the target. Option
									// lists were merged earlier in this method, so a list of that
									// name is present unless its own merge failed.
									quTarget = qgTarget.AddNewOptionListQuestion(qusrc.Identifier, qusrc.Wording, qstTarget.FindOptionList(olqsrc.OptionList.Name), olqsrc.AllowsMultiple);
									break;
								case AgentQuestion aqsrc:
									quTarget = qgTarget.AddNewAgentQuestion(qusrc.Identifier, qusrc.Wording, aqsrc.AllowsMultiple);
									break;
								default:
									// An unrecognised question type is thrown here and caught
									// below, so it becomes a CopyMessage rather than stopping the
									// merge.
									throw new InvalidOperationException("Unknown type of question '" + qusrc.GetType().Name + "'.");
							}
						}
						quTarget.Wording = qusrc.Wording;
						quTarget.HasSubjectSpeakerScope = qusrc.HasSubjectSpeakerScope;
						quTarget.HasObjectSpeakerScope = qusrc.HasObjectSpeakerScope;
						quTarget.HasObjectAgentScope = qusrc.HasObjectAgentScope;
						// Entity lists are resolved in the target by Identifier. They were merged
						// before the question groups for this reason.
						qusrc.ObjectEntityListScopes.ForEach(el => quTarget.AddObjectEntityListScope(qstTarget.FindEntityList(el.Identifier)));
						quTarget.ConceptualGuidance = qusrc.ConceptualGuidance;
						quTarget.ResponseGuidance = qusrc.ResponseGuidance;
						quTarget.AddressesBeliefs = qusrc.AddressesBeliefs;
						quTarget.BeliefsGuidance = qusrc.BeliefsGuidance;
						quTarget.AddressesDesires = qusrc.AddressesDesires;
						quTarget.DesiresGuidance = qusrc.DesiresGuidance;
						quTarget.AddressesIntentions = qusrc.AddressesIntentions;
						quTarget.IntentionsGuidance = qusrc.IntentionsGuidance;
					}
					catch (Exception e)
					{
						cms.Add(new CopyMessage(qstSource, qusrc, qstTarget, quTarget, "The source question " + qusrc.Key + " could not be merged.", e));
					}
				}
			}

			// Delete from the target any elements that are not in the source
			if (bDelete)
			{
				var qsteColSrc = qstSource.QuestionSetElements;
				// This is the reverse of the dependency order used above, so elements that depend
				// on others are deleted before what they depend on. ToList takes a snapshot first,
				// so the deletions don't change the sequence being enumerated.
				foreach (var qsteTarget in qstTarget.QuestionSetElements.OrderByDescending(qste => qste.DependencySortKey).ToList())
				{
					// An element stays if any source element of any kind shares its Identifier.
					if (!qsteColSrc.Any(qste => qste.Identifier == qsteTarget.Identifier))
					{
						try
						{
							qsteTarget.Delete();
						}
						catch (Exception e)
						{
							cms.Add(new CopyMessage(null, null, qstTarget, qsteTarget, "The target element " + qsteTarget.Key + " could not be deleted.", e));
						}
					}
				}
			}

			return cms;
		}
	}
}
