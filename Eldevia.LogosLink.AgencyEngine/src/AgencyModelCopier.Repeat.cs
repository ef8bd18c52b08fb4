using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.AgencyEngine
{
    /// <summary>
    /// Provides operations for copying the content of an <see cref="AgencyModel"/> into another one.
    /// </summary>
    public static class AgencyModelCopier
    {
        /// <summary>
        /// Creates a clone of a given <see cref="AgencyModel"/> by saving it and loading it again.
        /// </summary>
        /// <param name="aymSource">The source agency model to clone.</param>
        /// <param name="bKeepGuid">Whether the clone keeps the GUID of the source agency model.</param>
        /// <param name="bKeepOwnerInfo">Whether the clone keeps the embedded owner info of the source agency model.</param>
        /// <returns>The cloned agency model.</returns>
        public static AgencyModel Clone
        (
            AgencyModel aymSource,
            bool bKeepGuid,
            bool bKeepOwnerInfo
        )
        {
            AgencyModelPersister aympPersister = new(aymSource.Session.UserName);
            string strSerialised;
            AgencyModel aymClone;

            using (StringWriter swSource = new())
            {
                // Cloning goes through a full save and load round trip, so only what the persister
                // writes is carried into the clone.
                aympPersister.SaveAgencyModelDirect(aymSource, swSource);
                strSerialised = swSource.ToString();
            }

            using (StringReader srClone = new(strSerialised))
            {
                // The clone receives the source owner info only when asked; otherwise null is
                // passed to the loader.
                aymClone = aympPersister.LoadAgencyModelDirect(srClone, bKeepOwnerInfo ? aymSource.EmbeddedOwnerInfo : null);
            }

            // Without a fresh GUID the clone shares its identity with the source.
            if (!bKeepGuid)
            {
                aymClone.SetNewGuid(Guid.NewGuid());
            }
            return aymClone;
        }

        /// <summary>
        /// Applies the content of a given source <see cref="AgencyModel"/> to another target <see cref="AgencyModel"/>.
        /// </summary>
        /// <remarks>
        /// Both agency models must be loaded in the repository of the same application context.
        /// </remarks>
        /// <param name="aymSource">The source agency model to copy from.</param>
        /// <param name="aymTarget">The target agency model to copy to.</param>
        /// <param name="bCopyTextContent">Whether the text content of the source agency model is to be copied.</param>
        /// <returns>A list of messages from the copy process.</returns>
        public static IReadOnlyList<Message> Copy
        (
            AgencyModel aymSource,
            AgencyModel aymTarget,
            bool bCopyTextContent
        )
        {
            List<Message> collMessages = [];

            if (bCopyTextContent)
            {
                aymTarget.TextContent.CopyFrom(aymSource.TextContent);
            }

            // The team is merged before the context, ontology and argumentation model, so those
            // merges can refer to team members already in the target.
            collMessages.AddRange(TeamCopier.Merge(aymSource.EmbeddedTeam, aymTarget.EmbeddedTeam));

            // embedded context
            if (aymSource.EmbeddedContext != null)
            {
                if (aymTarget.EmbeddedContext == null)
                {
                    // The target context is created blank only when absent, so existing target
                    // content is merged into rather than replaced.
                    aymTarget.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
                }
                collMessages.AddRange(ContextCopier.Merge(aymSource.EmbeddedContext, aymTarget.EmbeddedContext));
            }

            // embedded ontology
            if (aymSource.EmbeddedOntology != null)
            {
                if (aymTarget.EmbeddedOntology == null)
                {
                    aymTarget.CreateEmbeddedOntology();
                }
                // Both the ontology merge and the argumentation copy receive true as their last
                // argument.
                collMessages.AddRange(OntologyCopier.Merge(aymSource.EmbeddedOntology, aymTarget.EmbeddedOntology, true));
            }

            // embedded argumentation model
            if (aymSource.EmbeddedArgumentationModel != null)
            {
                if (aymTarget.EmbeddedArgumentationModel == null)
                {
                    aymTarget.CreateEmbeddedArgumentationModel();
                }
                collMessages.AddRange(ArgumentationModelCopier.Copy(aymSource.EmbeddedArgumentationModel, aymTarget.EmbeddedArgumentationModel, true));
            }

            // embedded question set
            collMessages.AddRange(QuestionSetCopier.Merge(aymSource.EmbeddedQuestionSet, aymTarget.EmbeddedQuestionSet));

            // entities
            Dictionary<Entity, Entity> dicEntities = new(aymSource.Entities.Count);
            foreach (Entity entSource in aymSource.Entities)
            {
                // The entity list is looked up in the merged target question set by identifier and
                // assumed present; a failure here is caught and reported per entity.
                EntityList elstSource = aymTarget.EmbeddedQuestionSet.FindEntityList(entSource.OwnerEntityList.Identifier)!;
                try
                {
                    Entity entTarget = aymTarget.AddNewEntity(elstSource, entSource.Name);
                    entTarget.Description = entSource.Description;
                    dicEntities.Add(entSource, entTarget);
                }
                catch (Exception exc)
                {
                    collMessages.Add(new Message(aymSource, entSource, $"The source entity {entSource.Key} could not be copied.", exc));
                }
            }

            // speakers
            Dictionary<Speaker, Speaker> dicSpeakers = new(aymSource.Speakers.Count);
            foreach (Speaker sp in aymSource.Speakers)
            {
                // Linked agents are resolved by identifier in the target context; agents absent
                // there are dropped silently, and the query runs lazily when the speaker is added.
                IEnumerable<Agent> collTargetLinkedAgents = sp.LinkedAgents
                    .Select(agSourceLinked => aymTarget.EmbeddedContext?.FindAgent(agSourceLinked.Identifier))
                    .Where(agTargetLinked => agTargetLinked != null)
                    .Cast<Agent>();
                try
                {
                    Speaker spTarget = aymTarget.AddNewSpeaker(sp.Name);
                    spTarget.Description = sp.Description;
                    spTarget.Beliefs = sp.Beliefs;
                    spTarget.Desires = sp.Desires;
                    spTarget.Intentions = sp.Intentions;
                    if (aymTarget.EmbeddedContext != null)
                    {
                        collTargetLinkedAgents.ForEach(spTarget.AddLinkedAgent);
                    }
                    dicSpeakers.Add(sp, spTarget);
                }
                catch (Exception exc)
                {
                    collMessages.Add(new Message(aymSource, sp, $"The source speaker {sp.Key} could not be copied.", exc));
                }
            }

            // responses
            foreach (Response repSource in aymSource.Responses)
            {
                // Questions are matched by identifier after the question set merge above, and the
                // match is assumed to exist.
                Question quesTarget = aymTarget.EmbeddedQuestionSet.FindQuestion(repSource.TargetQuestion.Identifier)!;
                Response respTarget;
                try
                {
                    respTarget = aymTarget.AddNewResponse(quesTarget);
                    respTarget.ContextInformation = repSource.ContextInformation;
                }
                catch (Exception exc)
                {
                    collMessages.Add(new Message(aymSource, repSource, $"The source response {repSource.Key} could not be copied.", exc));
                    // A response that could not be created has no target for its parts, so they
                    // are skipped.
                    continue;
                }

                // response parts
                foreach (ResponsePart repPartSource in repSource.ResponseParts)
                {
                    // Lazy query: positions are resolved by identifier in the target context only
                    // when enumerated, and positions missing there are skipped without a message.
                    IEnumerable<(Position? posTarget, AdherenceDegree add)> colLinkedPositions = repPartSource.LinkedPositionAdherences
                        .Select(adSourceLinked => (posTarget: aymTarget.EmbeddedContext?.FindPosition(adSourceLinked.Position.Identifier), adSourceLinked.Degree))
                        .Where(tu => tu.posTarget != null)
                        .Select(tu => (tu.posTarget!, tu.Degree));    // Enforce Position (not nullable).

                    // A speaker that failed to copy maps to null here, widening the scope instead
                    // of failing.
                    Speaker? spSubTarget = repPartSource.SubjectSpeakerScope == null ? null : dicSpeakers.GetValueOrDefault(repPartSource.SubjectSpeakerScope);
                    Speaker? spObjTarget = repPartSource.ObjectSpeakerScope == null ? null : dicSpeakers.GetValueOrDefault(repPartSource.ObjectSpeakerScope);
                    Agent? agObjTarget = repPartSource.ObjectAgentScope == null ? null : aymTarget.EmbeddedContext?.FindAgent(repPartSource.ObjectAgentScope?.Identifier);
                    // Entities that failed to copy are missing from the map, so the indexer throws
                    // here; the part is then reported and skipped.
                    List<Entity> enlObjTarget;
                    try
                    {
                        enlObjTarget = repPartSource.ObjectEntityScopes.Select(en => dicEntities[en]).ToList();
                    }
                    catch (KeyNotFoundException exc)
                    {
                        collMessages.Add(new Message(aymSource, repSource, $"The source response part of response {repSource.Key} for scope {repPartSource.ScopeSetText} could not be copied.", exc));
                        continue;
                    }
                    // Obtains or creates the target part for this scope set; unmapped speakers and
                    // missing agents become null scopes, so several source parts may land on one
                    // broader target part.
                    ResponsePart repTarget = respTarget.GetResponsePartForScopeSet(spSubTarget, spObjTarget, agObjTarget, enlObjTarget);

                    try
                    {
                        repPartSource.SupportingTextRanges.ForEach(repTarget.AddSupportingTextRange);
                        if (aymTarget.EmbeddedContext != null)
                        {
                            colLinkedPositions.ForEach((tu) => { repTarget.AddLinkedPositionAdherence(tu.posTarget, tu.Item2); });
                        }
                        switch (repTarget)
                        {
                            case TextResponsePart rpt:
                                // The target part came from the same scope set as the source part,
                                // so the source part is assumed to share its concrete type; a
                                // mismatch throws and is reported below.
                                rpt.ResponseText = ((TextResponsePart)repPartSource).ResponseText;
                                break;

                            case ItemisedResponsePart rpit:
                                rpit.ResponseTexts.AddRange(((ItemisedResponsePart)repPartSource).ResponseTexts);
                                break;

                            case OptionListResponsePart rpol:
                                ((OptionListResponsePart)repPartSource).ResponseItems.ForEach(rpol.AddResponseItem);
                                break;

                            case AgentResponsePart rpag:
                                ((AgentResponsePart)repPartSource).ResponseAgents.ForEach(rpag.AddResponseAgent);
                                break;

                            default:
                                // The part is still kept in the target with its supporting ranges
                                // and positions, only its own content is not copied.
                                collMessages.Add(new Message(aymSource, repSource, $"Unexpected kind of response part: {repTarget.GetType().Name}", null));
                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        collMessages.Add(new Message(aymSource, repSource, $"The source response part of response {repSource.Key} for scope {repPartSource.ScopeSetText} could not be copied.", exc));
                    }
                }
            }
            return collMessages;
        }
    }
}
