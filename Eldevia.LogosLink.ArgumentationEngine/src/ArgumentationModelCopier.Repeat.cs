/*
 * Duplicates argumentation models in two ways. Clone writes a model to text with the persister and
 * reads that text back as a new model. Copy replays a source model's elements into an existing
 * target model through the target's AddNew methods. It works in dependency order: embedded team,
 * context and ontology, then speakers, locutions with denotations, transitions, propositions,
 * inferences, rephrases and conflicts, then illocutions anchored on locutions, and last those
 * anchored on transitions. Each stage stores source-to-target pairs in dictionaries that later
 * stages look up, so an element whose dependency was not copied fails on its own, is reported as a
 * message, and the copy goes on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using Newtonsoft.Json.Linq;

namespace Eldevia.LogosLink.ArgumentationEngine;

public static class ArgumentationModelCopier
{
    /// <summary>
    /// Gets its result by saving the source to an in-memory string and loading a fresh model from
    /// that string, so the result is built from the text rather than from the source's objects.
    /// Owner info is passed to the loader only when bKeepOwnerInfo is true; otherwise null is
    /// passed.
    /// </summary>
    public static ArgumentationModel Clone(ArgumentationModel armSource, bool bKeepGuid, bool bKeepOwnerInfo)
    {
        // The same persister, bound to the source session's user name, is used for both saving and
        // loading.
        ArgumentationModelPersister arper = new(armSource.Session.UserName);
        string sModelJson;
        using(StringWriter swTextContent = new())
        {
            // The whole model text is captured here, before the writer is disposed, so the loader
            // reads the complete saved form.
            arper.SaveArgumentationModelDirect(armSource, swTextContent);
            sModelJson = swTextContent.ToString();
        }

        ArgumentationModel armTmp;
        // The loader builds armTmp from the captured text; the source model is not touched after
        // the save.
        using(StringReader srTextContent = new(sModelJson))
            armTmp = arper.LoadArgumentationModelDirect(srTextContent, bKeepOwnerInfo ? armSource.EmbeddedOwnerInfo : null);
        // The loaded model carries the source's Guid. When bKeepGuid is false, that Guid is
        // replaced with a new random one so the clone can be told apart from its source.
        if(!bKeepGuid)
            armTmp.SetNewGuid(Guid.NewGuid());

        return armTmp;
    }

    /// <summary>
    /// Adds the source's elements to armTarget without removing anything already there. Each
    /// failure is caught per element and turned into a Message, so the method returns normally with
    /// an empty list when everything was copied. Messages point at the source element that could
    /// not be copied.
    /// </summary>
    public static IReadOnlyList<Message> Copy(ArgumentationModel armSource, ArgumentationModel armTarget, bool bCopyTextContent)
    {
        List<Message> lsMessages = [];

        #region Copying atomic elements

        // Copying TextContent
        if (bCopyTextContent)
            armTarget.TextContent.CopyFrom(armSource.TextContent);

        // Copying embedded Team
        lsMessages.AddRange(TeamCopier.Merge(armSource.EmbeddedTeam, armTarget.EmbeddedTeam));

        // Copying embedded Context
        if (armSource.EmbeddedContext != null)
        {
            // The target gets a context only when the source has one, so the merge below always
            // has a destination.
            if (armTarget.EmbeddedContext == null)
                armTarget.CreateEmbeddedContext();

            lsMessages.AddRange(ContextCopier.Merge(armSource.EmbeddedContext, armTarget.EmbeddedContext));
        }

        // Copying embedded Ontology (DO NOT FORGET TO UPDATE OTHER REFERENCES)
        if (armSource.EmbeddedOntology != null)
        {
            // As with the context, an ontology is created only when needed. The merge must run
            // before the locution loop, because denotations look up concepts in the target
            // ontology.
            if (armTarget.EmbeddedOntology == null)
                armTarget.CreateEmbeddedOntology();

            lsMessages.AddRange(OntologyCopier.Merge(armSource.EmbeddedOntology, armTarget.EmbeddedOntology, true));
        }

        // Copying speakers
        Dictionary<Speaker, Speaker> dicSpeakers = new(armSource.Speakers.Count);
        foreach (Speaker spkSource in armSource.Speakers)
        {
            // Agents are matched by Identifier in the target's context rather than by object,
            // because the target holds its own agent instances. Agents with no match are dropped.
            // The query is lazy and only runs in the ForEach below.
            IEnumerable<Agent> lsSourceAgents =
                spkSource.LinkedAgents
                    .Select(agSourceLinked => armTarget.EmbeddedContext?.FindAgent(agSourceLinked.Identifier))
                    .Where(agTargetLinked => agTargetLinked != null)
                    .Cast<Agent>();

            try
            {
                // If adding the speaker throws, it never enters dicSpeakers. Its locutions and
                // propositions then fail their dictionary lookup and are reported in turn.
                Speaker spkTarget = armTarget.AddNewSpeaker(spkSource.Name);
                spkTarget.Description = spkSource.Description;
                // Agent links are set only when the target has a context; otherwise the lazy query
                // is never enumerated.
                if (armTarget.EmbeddedContext != null)
                    lsSourceAgents.ForEach(spkTarget.AddLinkedAgent);
                // Keyed by the source object, so later stages map source references to target
                // elements by identity.
                dicSpeakers.Add(spkSource, spkTarget);
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, spkSource, $"The source speaker {spkSource.Key} could not be copied.", ex));
            }
        }

        // Copying locutions
        Dictionary<Locution, Locution> dicLocutions = new(armSource.Locutions.Count);
        foreach (Locution locSource in armSource.Locutions)
        {
            Locution locTarget;
            try
            {
                // Throws KeyNotFoundException when the locution's speaker failed to copy; the
                // catch reports it.
                Speaker spkTarget = dicSpeakers[locSource.Speaker];
                locTarget = armTarget.AddNewLocution(spkTarget, locSource.Range);
                locTarget.StartTime = locSource.StartTime;
                locTarget.EndTime = locSource.EndTime;
                // Only locutions recorded here can serve later as anchors for transitions and
                // locution-anchored illocutions.
                dicLocutions.Add(locSource, locTarget);
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, locSource, $"The source locution {locSource.Key} could not be copied.", ex));

                // Continue is relevant because locutions are used for anchors
                continue;
            }

            // Copying denotations
            foreach (Denotation denSource in locSource.Denotations)
            {
                // The concept is resolved by Identifier in the target ontology, which the merge
                // above has populated.
                Concept cptTarget = armTarget.EmbeddedOntology.FindConcept(denSource.Target.Identifier);

                try
                {
                    // A failed denotation is reported on its own and does not undo its locution.
                    locTarget.AddNewDenotation(denSource.RangeInLocution, cptTarget);
                }
                catch (Exception ex)
                {
                    lsMessages.Add(new Message(armSource, denSource, $"The source denotation {denSource.Key} could not be copied.", ex));
                }
            }
        }

        // Copying transitions (DO NOT FORGET TO UPDATE OTHER REFERENCES)
        Dictionary<Transition, Transition> dicTransitions = new(armSource.Transitions.Count);
        foreach (Transition tnSource in armSource.Transitions)
        {
            // The lookup is deferred. A missing final locution raises KeyNotFoundException only
            // when AddNewTransition enumerates the sequence, which happens inside the try.
            IEnumerable<Locution> flTarget = tnSource.FinalLocutions.Select(loc => dicLocutions[loc]);
            try
            {
                Locution locTarget = dicLocutions[tnSource.InitialLocution];
                Transition tnTarget = armTarget.AddNewTransition(locTarget, flTarget);
                tnTarget.Type = tnSource.Type;
                tnTarget.StartTime = tnSource.StartTime;
                tnTarget.EndTime = tnSource.EndTime;
                // Transitions are recorded for the composite illocutions at the end, which are
                // anchored on them.
                dicTransitions.Add(tnSource, tnTarget);
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, tnSource, $"The source locution {tnSource.Key} could not be copied.", ex));
            }
        }

        // Copying propositions
        Dictionary<Proposition, Proposition> dicPropositions = new(armSource.Propositions.Count);
        foreach (Proposition prpSource in armSource.Propositions)
        {
            // FindTheme receives a null identifier when the proposition has no linked theme. The
            // whole lookup is skipped when the target has no context.
            Theme? thmTarget =
                armTarget.EmbeddedContext?.FindTheme(prpSource.LinkedTheme?.Identifier);
            // Position adherences are matched by Identifier and keep their degree. Pairs whose
            // position is missing in the target context are filtered out.
            IEnumerable<(Position? Position, AdherenceDegree Degree)> lsAdherenceTargets =
                prpSource.LinkedPositionAdherences
                    .Select(adSourceLinked => (Position:armTarget.EmbeddedContext?.FindPosition(adSourceLinked.Position.Identifier), Degree: adSourceLinked.Degree))
                    .Where(tu => tu.Position is not null)
                    .Select(tu => (tu.Position, tu.Degree));
            
            try
            {
                Speaker spkTarget = dicSpeakers[prpSource.Speaker];
                Proposition propTarget = armTarget.AddNewProposition(spkTarget, prpSource.Content);
                propTarget.StatementType = prpSource.StatementType;
                propTarget.Tense = prpSource.Tense;
                propTarget.FactualAspect = prpSource.FactualAspect;
                propTarget.OntologicalAspect = prpSource.OntologicalAspect;
                propTarget.Modality = prpSource.Modality;
                propTarget.TruthValue = prpSource.TruthValue;
                // Theme and position links are applied only when the target has a context,
                // matching how they were resolved above.
                if (armTarget.EmbeddedContext != null)
                {
                    propTarget.LinkedTheme = thmTarget;
                    // The null-forgiving operator relies on the Where filter above, which removed
                    // tuples with no position.
                    lsAdherenceTargets.ForEach(tu => propTarget.AddLinkedPositionAdherence(tu.Position!, tu.Degree));
                }
                dicPropositions.Add(prpSource, propTarget);
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, prpSource, $"The source proposition {prpSource.Key} could not be copied.", ex));
            }
        }

        // Copying inferences and rephrases
        Dictionary<ArgumentationRelation, ArgumentationRelation> dicRelations =
            new(armSource.Inferences.Count + armSource.Conflicts.Count + armSource.Rephrases.Count);
        foreach (Inference infSource in armSource.Inferences)
        {
            // Deferred like the final locutions, so a missing premise is raised inside the try
            // when AddNewInference enumerates it.
            IEnumerable<Proposition> lsPremiseTargets = infSource.Premises.Select(prop => dicPropositions[prop]);
            try
            {
                Proposition propConclusionTarget = dicPropositions[infSource.Conclusion];
                Inference infTarget = armTarget.AddNewInference(lsPremiseTargets, propConclusionTarget);
                infTarget.Type = infSource.Type;
                dicRelations.Add(infSource, infTarget);
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, infSource, $"The source inference {infSource.Key} could not be copied.", ex));
            }
        }
        foreach (Rephrase rpSource in armSource.Rephrases)
        {
            try
            {
                // Both ends of the rephrase must have been copied as propositions; a missing one
                // throws and is reported.
                Proposition propSourceTarget = dicPropositions[rpSource.Source];
                Proposition propConclusionTarget = dicPropositions[rpSource.Target];
                Rephrase rpTarget = armTarget.AddNewRephrase(propSourceTarget, propConclusionTarget);
                rpTarget.Type = rpSource.Type;
                dicRelations.Add(rpSource, rpTarget);
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, rpSource, $"The source rephrase {rpSource.Key} could not be copied.", ex));
            }
        }

        // Conflicts must be copied last because their target can be an inference
        // Automatically order conflicts by graph analysis
        // If some conflicts cannot be copied because of a dependency loop, report an error
        bool bCopiedConflict;
        // The passes repeat until one copies nothing. For example, if conflict C1 targets conflict
        // C2 and C2 targets proposition P, with C1 listed first: pass 1 skips C1 and copies C2,
        // pass 2 copies C1, and pass 3 copies nothing and ends the loop.
        int nCopiedConflicts = 0;
        do
        {
            bCopiedConflict = false;
            foreach (Conflict cnSource in armSource.Conflicts)
            {
                // Conflicts copied in an earlier pass are skipped, so none is added twice.
                if (dicRelations.ContainsKey(cnSource))
                    continue;

                ArgumentationElement eTarget;
                switch (cnSource.Target)
                {
                    case Proposition truPropSource:
                        // A proposition target that was not copied will never appear in later
                        // passes, so this case is reported instead of waited on.
                        if (!dicPropositions.TryGetValue(truPropSource, out Proposition? propTarget))
                        {
                            lsMessages.Add(new Message(armSource, cnSource, $"The source conflict {cnSource.Key} could not be copied."));
                            continue;
                        }
                        eTarget = propTarget;
                        break;
                    case ArgumentationRelation relSource:
                        // The target relation may be a conflict not yet copied; it is skipped
                        // silently and retried in the next pass.
                        if (!dicRelations.TryGetValue(relSource, out ArgumentationRelation? relTarget))
                            continue;
                        eTarget = relTarget;
                        break;
                    default:
                        lsMessages.Add(new Message(armSource, cnSource, $"Unexpected kind of conflict target: {cnSource.Target.ElementKind}"));
                        continue;
                }

                try
                {
                    Proposition propSourceTarget = dicPropositions[cnSource.Source];
                    Conflict cnTarget = armTarget.AddNewConflict(propSourceTarget, eTarget);
                    dicRelations.Add(cnSource, cnTarget);
                    // The flag is set only on success, so each extra pass needs at least one newly
                    // mapped conflict. That bounds the loop to Conflicts.Count + 1 passes.
                    bCopiedConflict = true;
                    ++nCopiedConflicts;
                }
                catch (Exception ex)
                {
                    lsMessages.Add(new Message(armSource, cnSource, $"The source rephrase {cnSource.Key} could not be copied.", ex));
                }
            }
        } while (bCopiedConflict);
        // Any conflict left uncopied, for whatever reason, makes this count fall short and adds
        // this message.
        if (nCopiedConflicts < armSource.Conflicts.Count)
            lsMessages.Add(new Message(armSource, null, "Conflicts cannot be copied because there is a dependency loop"));

        // Copying assertings
        foreach (Asserting asrSource in armSource.Assertings)
        {
            try
            {
                // Locution-anchored illocutions need both their anchor locution and their content
                // proposition mapped. Either lookup can throw KeyNotFoundException, which the
                // catch reports.
                Locution locTarget = dicLocutions[asrSource.Anchor];
                Proposition propTarget = dicPropositions[asrSource.Content];
                Asserting asrTarget = armTarget.AddNewAsserting(locTarget, propTarget);
                asrTarget.Type = asrSource.Type;
                asrTarget.IsIronic = asrSource.IsIronic;
                asrTarget.IsMetaphorical = asrSource.IsMetaphorical;
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, asrSource, $"The source asserting {asrSource.Key} could not be copied.", ex));
            }
        }

        // Copying questions
        foreach (Questioning qstSource in armSource.Questionings)
        {
            try
            {
                // Same two lookups as for assertings; only the Type is copied beyond the anchor
                // and content.
                Locution locTarget = dicLocutions[qstSource.Anchor];
                Proposition propTarget = dicPropositions[qstSource.Content];
                Questioning qstTarget = armTarget.AddNewQuestioning(locTarget, propTarget);
                qstTarget.Type = qstSource.Type;
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, qstSource, $"The source questioning {qstSource.Key} could not be copied.", ex));
            }
        }

        // Copying challengings
        foreach (Challenging chlSource in armSource.Challengings)
        {
            try
            {
                // Challengings have no extra properties to copy, so the returned element is not
                // kept.
                Locution locTarget = dicLocutions[chlSource.Anchor];
                Proposition propTarget = dicPropositions[chlSource.Content];
                armTarget.AddNewChallenging(locTarget, propTarget);
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, chlSource, $"The source challenging {chlSource.Key} could not be copied.", ex));
            }
        }

        // Copying popular concedings
        foreach (PopularConceding pcSource in armSource.PopularConcedings)
        {
            try
            {
                // Same pattern as challengings: anchor and content are mapped, and nothing else is
                // copied.
                Locution locTarget = dicLocutions[pcSource.Anchor];
                Proposition propTarget = dicPropositions[pcSource.Content];
                armTarget.AddNewPopularConceding(locTarget, propTarget);
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, pcSource, $"The source popular conceding {pcSource.Key} could not be copied.", ex));
            }
        }

        #endregion

        #region Copying composite elements

        // Copying arguing
        foreach (Arguing argSource in armSource.Arguings)
        {
            try
            {
                // Transition-anchored illocutions need their transition from dicTransitions and
                // their relation from dicRelations.
                Transition tnTarget = dicTransitions[argSource.Anchor];
                // The content is cast to a relation for the lookup, and the mapped value is cast
                // to Inference. A content of another kind throws InvalidCastException, which is
                // reported like any other failure.
                Inference infTarget = (Inference)dicRelations[(ArgumentationRelation)argSource.Content];
                Arguing argTarget = armTarget.AddNewArguing(tnTarget, infTarget);
                argTarget.Type = argSource.Type;
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, argSource, $"The source arguing {argSource.Key} could not be copied.", ex));
            }
        }

        // Copying agreeing
        foreach (Agreeing agrSource in armSource.Agreeings)
        {
            try
            {
                Transition tnTarget = dicTransitions[agrSource.Anchor];
                // The mapped relation must be a Rephrase; any other kind throws on the cast and is
                // reported.
                Rephrase rpTarget = (Rephrase)dicRelations[(ArgumentationRelation)agrSource.Content];
                Agreeing agrTarget = armTarget.AddNewAgreeing(tnTarget, rpTarget);
                agrTarget.Type = agrSource.Type;
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, agrSource, $"The source agreeing {agrSource.Key} could not be copied.", ex));
            }
        }

        // Copying disagreeing
        foreach (Disagreeing dgrSource in armSource.Disagreeings)
        {
            try
            {
                Transition tnTarget = dicTransitions[dgrSource.Anchor];
                // Disagreeings depend on the conflict loop above, so a conflict left out by a
                // dependency loop also makes its disagreeing fail here.
                Conflict cnTarget = (Conflict)dicRelations[(ArgumentationRelation)dgrSource.Content];
                Disagreeing dgrTarget = armTarget.AddNewDisagreeing(tnTarget, cnTarget);
                dgrTarget.Type = dgrSource.Type;
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, dgrSource, $"The source disagreeing {dgrSource.Key} could not be copied.", ex));
            }
        }

        // Copying restating
        foreach (Restating rstSource in armSource.Restatings)
        {
            try
            {
                Transition tnTarget = dicTransitions[rstSource.Anchor];
                // Restatings also map to a Rephrase, but only the anchor and content are copied.
                Rephrase rpTarget = (Rephrase)dicRelations[(ArgumentationRelation)rstSource.Content];
                Restating rstTarget = armTarget.AddNewRestating(tnTarget, rpTarget);
            }
            catch (Exception ex)
            {
                lsMessages.Add(new Message(armSource, rstSource, $"The source restating {rstSource.Key} could not be copied.", ex));
            }
        }

        #endregion
        
        // Holds the messages from every stage in the order they occurred; an empty list means
        // nothing failed.
        return lsMessages;
    }
}
