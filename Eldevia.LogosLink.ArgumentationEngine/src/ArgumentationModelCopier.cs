using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// This static class provides methods for copying an argumentation model. Copies are never literal copies,
/// as different kinds of items have to be connected in certain ways which need to establish relations with respective
/// copies of items, not the original items.
/// </summary>
public static class ArgumentationModelCopier
{
    /// <summary>
    /// Returns a copy of <paramref name="armSource"/>, obtained by saving the model to a string and loading it again.
    /// Depending on <paramref name="bKeepOwnerInfo"/>, the embedded owner info of the source is passed to the copy.
    /// </summary>
    /// <param name="armSource">The source argumentation model to be copied.</param>
    /// <param name="bKeepGuid">Flag that shows whether the copy's GUID should be the same as the source's GUID.</param>
    /// <param name="bKeepOwnerInfo">Flag that shows whether the owner info embedded in <paramref name="armSource"/> is passed to the copy.</param>
    public static ArgumentationModel Clone(ArgumentationModel armSource,
                                           bool bKeepGuid,
                                           bool bKeepOwnerInfo)
    {
        // The clone is produced by a save and load round trip through a persister created for the
        // source session's user name, not by copying objects.
        ArgumentationModelPersister amp = new ArgumentationModelPersister(armSource.Session.UserName);
        using StringWriter sw = new StringWriter();
        {
            amp.SaveArgumentationModelDirect(armSource, sw);
            string sContent = sw.ToString();

            using StringReader sr = new StringReader(sContent);
            // bKeepOwnerInfo is applied by handing the loader either the source's owner info or
            // null.
            ArgumentationModel targetModel = amp.LoadArgumentationModelDirect(sr, bKeepOwnerInfo ? armSource.EmbeddedOwnerInfo : null);
            // A fresh random GUID replaces the loaded one only when bKeepGuid is false.
            if (!bKeepGuid)
                targetModel.SetNewGuid(System.Guid.NewGuid());

            return targetModel;
        }
    }

    /// <summary>
    /// Copies all elements from <paramref name="armSource"/> into <paramref name="armTarget"/>. Copying is done as follows:
    /// <list type="bullet">
    /// <item>
    /// <description>
    /// The team of <paramref name="armSource"/> is merged into the team of <paramref name="armTarget"/> via <c>TeamCopier.Merge</c>.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// If the context model exists in <paramref name="armSource"/>, it is merged into the context of <paramref name="armTarget"/>
    /// via <c>ContextCopier.Merge</c>; the target context is created if necessary.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// If the ontology model exists in <paramref name="armSource"/>, it is merged into the ontology of <paramref name="armTarget"/>
    /// via <c>OntologyCopier.Merge</c>; the target ontology is created if necessary.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Speakers are copied first. If the context model exists in <paramref name="armTarget"/>, and an agent with the same identifier is referenced by a speaker
    /// in <paramref name="armSource"/>, it will also be referenced from the respective copy of this speaker in <paramref name="armTarget"/>.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Locutions and denotations are copied, referencing target speakers and target concepts. If either the original speaker does not exist,
    /// or the original concept does not exist, the respective copy action will fail.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Transitions are copied with same types.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Propositions are copied with equal truth values and statement types. If the context model exists in <paramref name="armTarget"/>, and a theme and positions exist
    /// with the same identifiers, the respective links are copied.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Inferences are copied first, then rephrases. Conflicts are copied after that, but with repeatedly going over the conflicts in case they
    /// target other relations. Copied relations are referenced by replacing the links by links to the respective copies.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Illocutions are copied, referencing the respective copies of both anchor and content.
    /// </description>
    /// </item>
    /// </list>
    /// </summary>
    /// <param name="bCopyTextContent">Flag to show whether the text content should be copied to <paramref name="armTarget"/>.</param>
    public static IReadOnlyList<CopyMessage> Copy(ArgumentationModel armSource,
                                                  ArgumentationModel armTarget,
                                                  bool bCopyTextContent)
    {
        // A failing item never aborts the copy. Each failure is recorded here, and the loop moves
        // on to the next item.
        List<CopyMessage> lstCopyMessages = new List<CopyMessage>();
        // When bCopyTextContent is false, the target keeps its own text content.
        if (bCopyTextContent)
            armTarget.TextContent.CopyFrom(armSource.TextContent);

        lstCopyMessages.AddRange(TeamCopier.Merge(armSource.EmbeddedTeam, armTarget.EmbeddedTeam, false));
        // The context is merged before any item is copied, because speakers and propositions look
        // up agents, themes and positions in the target context by Identifier. A target context is
        // created only when the source has one.
        if (armSource.EmbeddedContext != null)
        {
            if (armTarget.EmbeddedContext == null)
                armTarget.CreateEmbeddedContext();

            lstCopyMessages.AddRange(ContextCopier.Merge(armSource.EmbeddedContext, armTarget.EmbeddedContext, false));
        }
        // The ontology is merged before locutions, since their denotations look up concepts in the
        // target ontology.
        if (armSource.EmbeddedOntology != null)
        {
            if (armTarget.EmbeddedOntology == null)
                armTarget.CreateEmbeddedOntology();

            lstCopyMessages.AddRange(OntologyCopier.Merge(armSource.EmbeddedOntology, armTarget.EmbeddedOntology, true, false));
        }

        // STEP 1: Copy speakers, then locutions with their denotations
        Dictionary<Speaker, Speaker> dicSpeakers = new Dictionary<Speaker, Speaker>(armSource.Speakers.Count);
        foreach (Speaker sp in armSource.Speakers)
        {
            // Check whether the agent exists in the targeted argumentation model.
            IEnumerable<Agent> agentsToLink = sp
                .LinkedAgents
                .Select(agSourceLinked => armTarget.EmbeddedContext?.FindAgent(agSourceLinked.Identifier))
                .Where(agTargetLinked => agTargetLinked != null)
                .Cast<Agent>();             // type of agentsToLink must be IEnumerable<Agent> for AddLinkedAgent to work
            try
            {
                Speaker spCopy = armTarget.AddNewSpeaker(sp.Name);
                spCopy.Description = sp.Description;
                // Without a target context every lookup yields null and the sequence would be
                // empty anyway, so this check just skips enumerating it.
                if (armTarget.EmbeddedContext != null)
                    agentsToLink.ForEach(spCopy.AddLinkedAgent);
                // Only speakers that were copied get an entry. Later steps reach the target copies
                // through this mapping.
                dicSpeakers.Add(sp, spCopy);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, sp, armTarget, null, $"The source speaker {sp.Key} could not be copied.",ex));
            }
        }
        Dictionary<Locution, Locution> dicLocutions = new Dictionary<Locution, Locution>(armSource.Locutions.Count);
        foreach (Locution loc in armSource.Locutions)
        {
            Locution locCopy;
            try
            {
                Speaker speakerTarget = dicSpeakers[loc.Speaker];
                locCopy = armTarget.AddNewLocution(speakerTarget, loc.Range);
                locCopy.StartTime = loc.StartTime;
                locCopy.EndTime = loc.EndTime;
                dicLocutions.Add(loc, locCopy);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, loc, armTarget, null, $"The source locution {loc.Key} could not be copied.", ex));
                continue; //without creating the locution, the denotations cannot be copied, either.
            }

            foreach (Denotation denSource in loc.Denotations)
            {
                // Concepts are matched by Identifier, because the ontology merge above gave the
                // target its own concepts instead of the source ones.
                Concept csTarget = armTarget.EmbeddedOntology.FindConcept(denSource.Target.Identifier);
                try
                {
                    locCopy.AddNewDenotation(denSource.RangeInLocution, csTarget);
                }
                catch (System.Exception ex)
                {
                    lstCopyMessages.Add(new CopyMessage(armSource, denSource, armTarget, null, $"The source denotation {denSource.Key} could not be copied.", ex));
                }
            }
        }

        // STEP 2: copy transitions
        Dictionary<Transition, Transition> dicTransitions = new Dictionary<Transition, Transition>(armSource.Transitions.Count);
        foreach (Transition tr in armSource.Transitions)
        {
            // Select is deferred, so these lookups run only when AddNewTransition enumerates the
            // final locutions.
            IEnumerable<Locution> locFinalTarget = tr.FinalLocutions.Select(loc => dicLocutions[loc]);
            try
            {
                Locution locInitialTarget = dicLocutions[tr.InitialLocution];
                Transition trCopy = armTarget.AddNewTransition(locInitialTarget, locFinalTarget);
                trCopy.Type = tr.Type;
                dicTransitions.Add(tr, trCopy);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, tr, armTarget, null, $"The source transition {tr.Key} could not be copied.", ex));
            }
        }

        // STEP 3: copy propositions
        Dictionary<Proposition, Proposition> dicPropositions = new Dictionary<Proposition, Proposition>(armSource.Propositions.Count);
        foreach (Proposition prop in armSource.Propositions)
        {
            Theme themeTarget = armTarget.EmbeddedContext?.FindTheme(prop.LinkedTheme?.Identifier);
            // Positions are matched by Identifier, and the source adherence degree is kept. Pairs
            // whose position is missing from the target context are dropped. The sequence is
            // evaluated only by the ForEach below.
            IEnumerable<(Position, AdherenceDegree)> tupPosAds = prop
                .LinkedPositionAdherences
                .Select(adSourceLinked => (armTarget.EmbeddedContext?.FindPosition(adSourceLinked.Position.Identifier), adSourceLinked.Degree))
                .Where(tu => tu.Item1 != null)
                .Select(tu => (tu.Item1, tu.Item2));
            try
            {
                Speaker spTarget = dicSpeakers[prop.Speaker];
                Proposition propTarget = armTarget.AddNewProposition(spTarget, prop.Content);
                propTarget.StatementType = prop.StatementType;
                propTarget.Tense = prop.Tense;
                propTarget.FactualAspect = prop.FactualAspect;
                propTarget.OntologicalAspect = prop.OntologicalAspect;
                propTarget.Modality = prop.Modality;
                propTarget.TruthValue = prop.TruthValue;
                if (armTarget.EmbeddedContext != null)
                {
                    // The theme is linked through an Identifier lookup, because the source theme
                    // belongs to the source context.
                    propTarget.LinkedTheme = themeTarget;
                    tupPosAds.ForEach(tu => propTarget.AddLinkedPositionAdherence(tu.Item1, tu.Item2));
                }
                dicPropositions.Add(prop, propTarget);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, prop, armTarget, null, $"The source proposition {prop.Key} could not be copied.", ex));
            }
        }

        // STEP 4: copy inferences
        Dictionary<ArgumentationRelation, ArgumentationRelation> dicRelations = new Dictionary<ArgumentationRelation, ArgumentationRelation>(armSource.Inferences.Count + armSource.Conflicts.Count + armSource.Rephrases.Count);
        foreach (Inference infSource in armSource.Inferences)
        {
            IEnumerable<Proposition> premises = infSource.Premises.Select(prop => dicPropositions[prop]);
            try
            {
                Proposition conclusion = dicPropositions[infSource.Conclusion];
                Inference infTarget = armTarget.AddNewInference(premises, conclusion);
                infTarget.Type = infSource.Type;
                dicRelations.Add(infSource, infTarget);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, infSource, armTarget, null, $"The source inference {infSource.Key} could not be copied.", ex));
            }
        }

        // STEP 5: copy rephrases
        foreach (Rephrase rpSource in armSource.Rephrases)
        {
            try
            {
                Proposition sourceTarget = dicPropositions[rpSource.Source];
                Proposition targetTarget = dicPropositions[rpSource.Target];
                Rephrase rpTarget = armTarget.AddNewRephrase(sourceTarget, targetTarget);
                rpTarget.Type = rpSource.Type;
                dicRelations.Add(rpSource, rpTarget);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, rpSource, armTarget, null, $"The source rephrase {rpSource.Key} could not be copied.", ex));
            }
        }

        // STEP 6: copy conflicts
        int iCopiedConflictsCount = 0;
        bool bConflictAdded;
        // Conflicts may target other conflicts, so the loop runs passes until a pass adds nothing.
        // For example, conflict A targets conflict B, B targets a proposition, and A precedes B in
        // the source list. Pass 1 skips A and copies B, pass 2 copies A, and pass 3 adds nothing
        // and ends the loop.
        do
        {
            bConflictAdded = false;
            foreach (Conflict cfSource in armSource.Conflicts)
            {
                // Conflicts copied in an earlier pass are skipped. Otherwise they would be added
                // to the target a second time, and dicRelations.Add would throw for the repeated
                // key.
                if (!dicRelations.ContainsKey(cfSource))
                {
                    ArgumentationElement targetTarget;
                    // The conflict's target is resolved to its copy. Propositions come from step
                    // 3, and relations only once their own copy exists.
                    switch (cfSource.Target)
                    {
                        case Proposition prop:
                            if (dicPropositions.TryGetValue(prop, out Proposition propTarget))
                                targetTarget = propTarget;
                            else
                            {
                                lstCopyMessages.Add(new CopyMessage(armSource, cfSource, armTarget, null, $"The source conflict {cfSource.Key} could not be copied.", null));
                                continue; //with next conflict
                            }
                            break;
                        case ArgumentationRelation rel:
                            // A conflict whose target relation has no copy yet stays pending and
                            // is tried again in the next pass, if one follows.
                            if (dicRelations.TryGetValue(rel, out ArgumentationRelation relTarget))
                                targetTarget = relTarget;
                            else
                                continue; //try with next conflict
                            break;
                        default:
                            lstCopyMessages.Add(new CopyMessage(armSource, cfSource, armTarget, null, $"Unexpected kind of conflict target: {cfSource.Target.ElementKind}", null));
                            continue; //with next conflict
                    }

                    try
                    {
                        Proposition sourceTarget = dicPropositions[cfSource.Source];
                        Conflict cfTarget = armTarget.AddNewConflict(sourceTarget, targetTarget);
                        dicRelations.Add(cfSource, cfTarget);
                        bConflictAdded = true;
                        iCopiedConflictsCount++;
                    }
                    catch (System.Exception ex)
                    {
                        lstCopyMessages.Add(new CopyMessage(armSource, cfSource, armTarget, null, $"The source conflict {cfSource.Key} could not be copied.", ex));
                    }
                }
            }
        }
        while (bConflictAdded);
        // Any conflict still uncopied once a pass adds nothing leads to this message. One example
        // is two conflicts that target each other, so neither ever finds a copied target.
        if (iCopiedConflictsCount < armSource.Conflicts.Count)
        {
            // The message concerns the set of conflicts rather than one element, so no source
            // element is passed.
            lstCopyMessages.Add(new CopyMessage(armSource, null, armTarget, null, $"Conflicts cannot be copied because there is a dependency loop", null));
        }

        // STEP 6: copy assertings
        foreach (Asserting axSource in armSource.Assertings)
        {
            // Speech acts are copied after propositions and relations, because they point to
            // copied locutions or transitions and copied propositions or relations.
            try
            {
                Locution anchorTarget = dicLocutions[axSource.Anchor];
                Proposition contentTarget = dicPropositions[axSource.Content];
                Asserting assertingTarget = armTarget.AddNewAsserting(anchorTarget, contentTarget);
                assertingTarget.Type = axSource.Type;
                assertingTarget.IsIronic = axSource.IsIronic;
                assertingTarget.IsMetaphorical = axSource.IsMetaphorical;
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, axSource, armTarget, null, $"The source asserting {axSource.Key} could not be copied.", ex));
            }
        }

        // STEP 7: copy questionings
        foreach (Questioning qSource in armSource.Questionings)
        {
            try
            {
                Locution anchorTarget = dicLocutions[qSource.Anchor];
                Proposition contentTarget = dicPropositions[qSource.Content];
                armTarget.AddNewQuestioning(anchorTarget, contentTarget).Type = qSource.Type;
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, qSource, armTarget, null, $"The source questioning {qSource.Key} could not be copied.", ex));
            }
        }

        // STEP 8: copy challengings
        foreach (Challenging qSource in armSource.Challengings)
        {
            try
            {
                Locution anchorTarget = dicLocutions[qSource.Anchor];
                Proposition contentTarget = dicPropositions[qSource.Content];
                armTarget.AddNewChallenging(anchorTarget, contentTarget);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, qSource, armTarget, null, $"The source challenging {qSource.Key} could not be copied.", ex));
            }
        }

        // STEP 9: copy popular concedings
        foreach (PopularConceding qSource in armSource.PopularConcedings)
        {
            try
            {
                Locution anchorTarget = dicLocutions[qSource.Anchor];
                Proposition contentTarget = dicPropositions[qSource.Content];
                armTarget.AddNewPopularConceding(anchorTarget, contentTarget);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, qSource, armTarget, null, $"The source popular conceding {qSource.Key} could not be copied.", ex));
            }
        }

        // STEP 10: copy directings
        foreach (Directing qSource in armSource.Directings)
        {
            try
            {
                Locution anchorTarget = dicLocutions[qSource.Anchor];
                Proposition contentTarget = dicPropositions[qSource.Content];
                armTarget.AddNewDirecting(anchorTarget, contentTarget);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, qSource, armTarget, null, $"The source directing {qSource.Key} could not be copied.", ex));
            }
        }

        // STEP 11: copy declarings
        foreach (Declaring qSource in armSource.Declarings)
        {
            try
            {
                Locution anchorTarget = dicLocutions[qSource.Anchor];
                Proposition contentTarget = dicPropositions[qSource.Content];
                armTarget.AddNewDeclaring(anchorTarget, contentTarget);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, qSource, armTarget, null, $"The source declaring {qSource.Key} could not be copied.", ex));
            }
        }

        // STEP 12: copy arguings
        foreach (Arguing axSource in armSource.Arguings)
        {
            // Arguings, agreeings, disagreeings and restatings are anchored on transitions and
            // take a relation as content, so steps 2 and 4 to 6 must run first.
            try
            {
                Transition anchorTarget = dicTransitions[axSource.Anchor];
                // The cast holds because dicRelations maps each source inference to the inference that
                // AddNewInference returned. The dictionary's value type is only the common base class.
                Inference contentTarget = (Inference)dicRelations[axSource.Content];
                Arguing axTarget = armTarget.AddNewArguing(anchorTarget, contentTarget);
                axTarget.Type = axSource.Type;
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, axSource, armTarget, null, $"The source arguing {axSource.Key} could not be copied.", ex));
            }
        }

        // STEP 13: copy agreeings
        foreach (Agreeing axSource in armSource.Agreeings)
        {
            try
            {
                Transition anchorTarget = dicTransitions[axSource.Anchor];
                Rephrase contentTarget = (Rephrase)dicRelations[axSource.Content];
                Agreeing axTarget = armTarget.AddNewAgreeing(anchorTarget, contentTarget);
                axTarget.Type = axSource.Type;
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, axSource, armTarget, null, $"The source agreeing {axSource.Key} could not be copied.", ex));
            }
        }

        // STEP 14: copy disagreeings
        foreach (Disagreeing axSource in armSource.Disagreeings)
        {
            try
            {
                Transition anchorTarget = dicTransitions[axSource.Anchor];
                Conflict contentTarget = (Conflict)dicRelations[axSource.Content];
                Disagreeing axTarget = armTarget.AddNewDisagreeing(anchorTarget, contentTarget);
                axTarget.Type = axSource.Type;
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, axSource, armTarget, null, $"The source disagreeing {axSource.Key} could not be copied.", ex));
            }
        }

        // STEP 15: copy restatings
        foreach (Restating axSource in armSource.Restatings)
        {
            try
            {
                Transition anchorTarget = dicTransitions[axSource.Anchor];
                Rephrase contentTarget = (Rephrase)dicRelations[axSource.Content];
                armTarget.AddNewRestating(anchorTarget, contentTarget);
            }
            catch (System.Exception ex)
            {
                lstCopyMessages.Add(new CopyMessage(armSource, axSource, armTarget, null, $"The source restating {axSource.Key} could not be copied.", ex));
            }
        }

        // The list also holds the messages returned by the team, context and ontology merges, so
        // it can be non-empty even when every item was copied.
        return lstCopyMessages;
    }
}
