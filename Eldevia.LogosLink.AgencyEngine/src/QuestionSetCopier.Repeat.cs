/*
 * Copies question sets in two ways. Clone writes the source to an XML string with
 * QuestionSetPersister and reads it straight back, which gives an independent set that gets a
 * fresh GUID unless told to keep the old one. Merge folds a source set into a target in a fixed
 * order: embedded team, embedded context, option lists with their items, entity lists, and then
 * question groups with their questions. It only adds or updates and never deletes. When an element
 * fails, a Message is recorded in the returned list and the merge goes on with the next element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;


namespace Eldevia.LogosLink.AgencyEngine
{
    public static class QuestionSetCopier
    {
        #region static methods

        /// <summary>
        /// The source's owner info is passed to the loader only when bKeepOwnerInfo is set;
        /// otherwise the loader gets null.
        /// </summary>
        public static QuestionSet Clone (QuestionSet qstSource, bool bKeepGuid, bool bKeepOwnerInfo)
        {
            // Clone by saving the question set to an xml string, then reading that string
            QuestionSetPersister qstp = new QuestionSetPersister(qstSource.Session.UserName);
            string strXml;
            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            {
                qstp.SaveQuestionSetDirect(qstSource, sw);
                strXml = sw.ToString();
            }

            QuestionSet qstClone;
            using (System.IO.StringReader sr = new System.IO.StringReader(strXml))
            {
                qstClone = qstp.LoadQuestionSetDirect(sr, bKeepOwnerInfo ? qstSource.OwnerInfo : null);
            }

            // Without bKeepGuid, the GUID read back from the XML is replaced with a new one.
            if (!bKeepGuid)
            {
                qstClone.SetNewGuid(Guid.NewGuid());
            }

            return qstClone;
        }


        public static IReadOnlyList<Message> Merge (QuestionSet qstSource, QuestionSet qstTarget)
        {
            List<Message> lmgReturn = new List<Message>();

            // Merge embedded teams
            lmgReturn.AddRange(
                TeamCopier.Merge(qstSource.EmbeddedTeam, qstTarget.EmbeddedTeam));

            // Merge embedded contexts (optional)
            if (qstSource.EmbeddedContext != null)
            {
                // A target with no context gets a new one, so the source context has somewhere to
                // merge into. When the source has no context, the target's context is left as it
                // is.
                if (qstTarget.EmbeddedContext == null)
                {
                    qstTarget.CreateEmbeddedContext();
                }

                lmgReturn.AddRange(
                    ContextCopier.Merge(qstSource.EmbeddedContext, qstTarget.EmbeddedContext));
            }

            // Merge option lists
            // No pruning of unused option lists; they are referred to by an option list question
            // Only option lists added or updated
            foreach (OptionList oplSource in qstSource.OptionLists)
            {
                // Option lists are matched by name, so a source list whose name has no match in
                // the target becomes a new target list.
                OptionList oplTarget = qstTarget.FindOptionList(oplSource.Name);
                try
                {
                    if (oplTarget == null)
                    {
                        oplTarget = qstTarget.AddNewOptionList(oplSource.Name);
                    }

                    oplTarget.Name = oplSource.Name;
                }
                catch (Exception err)
                {
                    // When a list fails, its items are skipped too.
                    lmgReturn.Add(new Message(qstSource, oplSource, $"The source option list {oplSource.Id} could not be merged.", err));
                    continue;
                }

                // Add the items too
                foreach (OptionItem opi in oplSource.Items)
                {
                    // Items are matched by name inside the target list, and only name and
                    // description are copied.
                    OptionItem opiTarget = oplTarget.FindItem(opi.Name);

                    try
                    {
                        if (opiTarget == null)
                        {
                            opiTarget = oplTarget.AddNewItem(opi.Name);
                        }

                        opiTarget.Name = opi.Name;
                        opiTarget.Description = opi.Description;
                    }
                    catch (Exception err)
                    {
                        lmgReturn.Add(new Message(qstSource, opi, $"The source option item {opi.Id} could not be merged.", err));
                    }
                }
            }

            // Merge entity lists
            // No pruning of unused entity lists; they are referred to by question object entity list scopes from questions and their source is not associated with a question group themselves
            // Only entity lists added or updated
            foreach (EntityList enlSource in qstSource.EntityLists)
            {
                // Matched by the source identifier; FindEntityList also tries that value against
                // target names when no identifier matches.
                EntityList enlTarget = qstTarget.FindEntityList(enlSource.Identifier);
                try
                {
                    if (enlTarget == null)
                    {
                        // A new target list keeps the source identifier, so the scope lookups by
                        // identifier further down can find it.
                        enlTarget = qstTarget.AddNewEntityList(enlSource.Identifier, enlSource.Name);
                    }

                    enlTarget.Name = enlSource.Name;
                    enlTarget.Description = enlSource.Description;
                }
                catch (Exception err)
                {
                    lmgReturn.Add(new Message(qstSource, enlSource, "The source entity list " + enlSource.Key + " could not be merged.", err));
                }
            }


            // Merge question groups
            // No pruning of unused question groups; they are associated with a question group themselves
            // Only add or update
            foreach (QuestionGroup qgSource in qstSource.QuestionGroups.OrderBy(qg => qg.DependencySortKey))
            {
                // Groups are taken in DependencySortKey order. A subgroup finds its parent in the
                // target only if that parent was already there or was merged earlier in this loop.
                QuestionGroup qgTarget = qstTarget.FindQuestionGroup(qgSource.Identifier);
                try
                {
                    // For a root group, ParentQuestionGroup is null and FindQuestionGroup(null)
                    // returns null, so the group is added as a root. A subgroup whose parent is
                    // not found in the target is also added as a root.
                    QuestionGroup qgParent = qstTarget.FindQuestionGroup(qgSource.ParentQuestionGroup?.Identifier);
                    if (qgParent == null)
                    {
                        if (qgTarget == null)
                        {
                            qgTarget = qstTarget.AddNewQuestionGroup(qgSource.Identifier, qgSource.Code, qgSource.Name);
                        }
                    }
                    else
                    {
                        if (qgTarget == null)
                        {
                            qgTarget = qgParent.AddNewSubQuestionGroup(qgSource.Identifier, qgSource.Code, qgSource.Name);
                        }
                    }

                    // An existing target group keeps its parent and code; only its name and
                    // description are updated.
                    qgTarget.Name = qgSource.Name;
                    qgTarget.Description = qgSource.Description;
                }
                catch (Exception err)
                {
                    lmgReturn.Add(new Message(qstSource, qgSource, "The source question group " + qgSource.Key + " could not be merged.", err));
                    // The questions of a failed group are skipped as well.
                    continue;
                }


                // Merge questions
                // No pruning of unused questions; they are associated with a question group themselves
                // Only add or update
                foreach (Question quSource in qgSource.Questions)
                {
                    // Questions are matched by identifier, and only within the matching target
                    // group.
                    Question quTarget = qgTarget.FindQuestion(quSource.Identifier, false);
                    try
                    {
                        if (quTarget == null)
                        {
                            // Create a new question of matching type

                            switch (quSource)
                            {
                                case TextQuestion txtqu:
                                    quTarget = qgTarget.AddNewTextQuestion(quSource.Identifier, quSource.Wording);
                                    break;

                                case ItemisedQuestion itmqu:
                                    quTarget = qgTarget.AddNewItemisedQuestion(quSource.Identifier, quSource.Wording);
                                    break;

                                case OptionListQuestion oplqu:
                                    // The target option list is found by the name of the source
                                    // question's list, which the option list pass above adds
                                    // unless that pass failed for it.
                                    quTarget = qgTarget.AddNewOptionListQuestion(quSource.Identifier, quSource.Wording, qstTarget.FindOptionList(oplqu.OptionList.Name), oplqu.AllowsMultiple);
                                    break;

                                case AgentQuestion agqu:
                                    quTarget = qgTarget.AddNewAgentQuestion(quSource.Identifier, quSource.Wording, agqu.AllowsMultiple);
                                    break;


                                default:
                                    // Thrown inside the try block, so an unknown question type
                                    // becomes a message for this question instead of ending the
                                    // merge.
                                    throw new InvalidOperationException("Unknown type of question '" + quSource.GetType().Name + "'.");
                            }
                        }

                        quTarget.Wording = quSource.Wording;
                        quTarget.HasSubjectSpeakerScope = quSource.HasSubjectSpeakerScope;
                        quTarget.HasObjectSpeakerScope = quSource.HasObjectSpeakerScope;
                        quTarget.HasObjectAgentScope = quSource.HasObjectAgentScope;
                        // Each source scope is looked up in the target by identifier and added.
                        // Scopes already on the target question are not removed.
                        quSource.ObjectEntityListScopes.ForEach(el => quTarget.AddObjectEntityListScope(qstTarget.FindEntityList(el.Identifier)));
                        quTarget.ConceptualGuidance = quSource.ConceptualGuidance;
                        quTarget.ResponseGuidance = quSource.ResponseGuidance;
                        quTarget.BeliefsGuidance = quSource.BeliefsGuidance;
                        quTarget.DesiresGuidance = quSource.DesiresGuidance;
                        quTarget.IntentionsGuidance = quSource.IntentionsGuidance;

                    }
                    catch (Exception err)
                    {
                        lmgReturn.Add(new Message(qstSource, quSource, "The source question " + quSource.Key + " could not be merged.", err));

                    }
                }
                
            }
            // Failures of single elements are never thrown; callers read them from this list.
            return lmgReturn;
        }
        #endregion // static methods
    }
}
