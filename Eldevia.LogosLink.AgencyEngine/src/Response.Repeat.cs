/*
 * Holds an answer to one question in an agency model, split into response parts, one for each
 * combination of the question's scopes: subject speaker, object speaker, object agent and one
 * entity from each object entity list. InitialiseParts builds these parts from the owner's
 * speakers and embedded context agents. It stores each part under a text key from ScopeToString,
 * and lookups use the same key. The internal methods add parts when new scopes become available,
 * drop parts tied to a removed speaker, agent or entity, and fold one part into another by
 * question type before dropping the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Buffers;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class Response: AgencyModelElement
    {
        private string m_strContextInformation;
        private Question m_quTarget;
        /// <summary>
        /// Keyed by the ScopeToString text, so each scope combination has at most one part.
        /// </summary>
        private readonly Dictionary<string, ResponsePart> m_dicParts =
            new Dictionary<string, ResponsePart>();

        internal Response(AgencyModel aymOwner, int iId, Question quTarget): base (aymOwner, iId)
        {
            // Must be set before InitialiseParts, which reads the question's scope flags and type.
            TargetQuestion = quTarget;
            // An empty string lies within the 0 to 4000 bounds the setter passes to its validator.
            ContextInformation = string.Empty;

            InitialiseParts();

            return;
        }

        private void InitialiseParts()
        {
            // An unscoped dimension gets a single null entry, so the nested loops still run once
            // for it; ScopeToString turns that null into an empty key segment.
            List<Speaker> splSubjectSpeakers = new List<Speaker>();
            if (TargetQuestion.HasSubjectSpeakerScope)
            {
                // A scoped dimension with no speakers would give the loops nothing to iterate and
                // so create no parts, so it is rejected here instead.
                if (Owner.Speakers.Count == 0)
                {
                    throw new SemanticsException("This is a subject speaker-scoped question, but the agency model has no defined speakers.");
                }

                splSubjectSpeakers.AddRange(Owner.Speakers);
            }
            else
            {
                splSubjectSpeakers.Add(null);
            }

            List<Speaker> splObjectSpeakers = new List<Speaker>();
            if (TargetQuestion.HasObjectSpeakerScope)
            {
                if (Owner.Speakers.Count == 0)
                {
                    throw new SemanticsException("This is an object speaker-scoped question, but the agency model has no defined speakers.");
                }

                splObjectSpeakers.AddRange(Owner.Speakers);
            }
            else
            {
                splObjectSpeakers.Add(null);
            }

            List<Eldevia.LogosLink.ContextEngine.Agent> agsAgents = new List<ContextEngine.Agent>();
            if (TargetQuestion.HasObjectAgentScope)
            {
                // The context is checked for null before its agents are read, so a missing context
                // gives a SemanticsException rather than a null dereference.
                if (Owner.EmbeddedContext == null)
                {
                    throw new SemanticsException("This is an object agent-scoped question, but the agency model has no embedded context.");
                }

                if (Owner.EmbeddedContext.Agents.Count == 0)
                {
                    throw new SemanticsException("This is an object agent-scoped question, but the embedded context has no defined agents.");
                }

                agsAgents.AddRange(Owner.EmbeddedContext.Agents);
            }
            else
            {
                agsAgents.Add(null);
            }

            // Each element of the product takes one entity from every object entity list in turn,
            // so lists of 2 and 3 entities give 6 combinations.
            IEnumerable<IEnumerable<Entity>> enyGroups = TargetQuestion.ObjectEntityListScopes.Select(el => el.Entities).CartesianProduct();

            // One part is made per combination. With 2 speakers on both speaker scopes, 3 agents
            // and 6 entity combinations, that is 2 × 2 × 3 × 6 = 72 parts; an unscoped speaker or
            // agent dimension multiplies by 1.
            foreach (Speaker spSubjectSpeakerScope in splSubjectSpeakers)
            {
                foreach (Speaker spObjectSpeakerScope in splObjectSpeakers)
                {
                    foreach (Agent agObjectAgentScope in agsAgents)
                    {
                        foreach (IEnumerable<Entity> eysObjectEntityScopes in enyGroups)
                        {
                            string strScopeString = ScopeToString(spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes);
                            
                            // Skipping keys that already exist lets this method run again after
                            // new scopes appear: only new combinations get a part, and parts that
                            // already hold answers are kept.
                            if (!m_dicParts.ContainsKey(strScopeString))
                            {
                                ResponsePart repPart = CreateResponsePart(spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes);
                                m_dicParts.Add(strScopeString, repPart);
                            }
                        }
                    }
                }
            }

            return;
        }

        public string ContextInformation
        {
            get => m_strContextInformation;
            set
            {
                PropertyValidator.ValidatePropertyString(nameof(ContextInformation), value, 0, 4000);
                m_strContextInformation = value;
                return;
            }
        }

        public bool IsScoped => TargetQuestion.IsScoped;

        /// <summary>
        /// All returns true on an empty sequence, so a response with no parts reads as both blank
        /// and complete.
        /// </summary>
        public bool IsBlank => m_dicParts.Values.All(rp => rp.IsBlank);

        public bool IsComplete => m_dicParts.Values.All(rp => !rp.IsBlank);

        public override AgencyModelElementKind ElementKind => AgencyModelElementKind.Response;

        public override string TypePrefix => "RE";

        public override string SimpleText 
        { 
            get
            {
                // An unscoped response is represented by its single unscoped part, so its text has
                // no scope label.
                if (!IsScoped)
                {
                    return UnscopedResponsePart.FullResponseText;
                }

                // Each part is labelled with its scope text and the parts are joined with " // ",
                // so two parts read as "A: x // B: y".
                return ResponseParts.Select(rp => rp.ScopeSetText + ": " + rp.FullResponseText).MakeList(" // ");
            }
        }

        /* PROPERTIES */

        public Question TargetQuestion
        {
            get => m_quTarget;
            internal set
            {
                // The new question must belong to the owner's embedded question set.
                Validation.ValidatePropertyItem(nameof(TargetQuestion), value, false, Owner.EmbeddedQuestionSet.Questions);
                m_quTarget = value;
                return;
            }
        }

        /// <summary>
        /// Returns a new array copy, so callers cannot change the dictionary through it, and later
        /// additions or removals do not show in an array already returned.
        /// </summary>
        public IReadOnlyList<ResponsePart> ResponseParts => m_dicParts.Values.ToArray();

        public ResponsePart UnscopedResponsePart
        {
            get
            {
                // Scoped responses are refused with a SemanticsException before the lookup by the
                // all-null scope key.
                if (IsScoped)
                {
                    throw new SemanticsException("This is a scoped response.");
                }

                return m_dicParts[ScopeToString(null, null, null, null)];
            }
        }

        /* METHODS */

        public ResponsePart GetResponsePartForScopeSet(Speaker spSubjectSpeakerScope, Speaker spObjectSpeakerScope, Agent agObjectAgentScope, IEnumerable<Entity> eysObjectEntityScopeSet)
        {
            // The key must match exactly, including the order of the entities, or the dictionary
            // indexer throws KeyNotFoundException.
            return m_dicParts[ScopeToString(spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopeSet)];
        }

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // Also matches when the full text of any part contains the search text, ignoring case.
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
                ResponseParts.Any(rp => rp.FullResponseText.Contains(strText, StringComparison.OrdinalIgnoreCase));
        }

        /* INTERNAL METHODS */

        internal void AddPartsForNewScopes()
        {
            // InitialiseParts only adds keys that are missing, so existing parts and their answers
            // survive.
            InitialiseParts();
            return;
        }

        internal void RemovePart(ResponsePart rep)
        {
            // First throws InvalidOperationException when the part is not one of this response's
            // parts.
            KeyValuePair<string, ResponsePart> kvpForRep = m_dicParts.First(kvp => kvp.Value == rep);
            m_dicParts.Remove(kvpForRep.Key);
            return;
        }

        internal void RemovePartsForScope(Speaker sp)
        {
            // Matching entries are copied to a list first, so the dictionary is not changed while
            // the Where query is still reading it. A part goes if the speaker fills either of its
            // speaker scopes.
            m_dicParts.Where(kvp => kvp.Value.SubjectSpeakerScope == sp || kvp.Value.ObjectSpeakerScope == sp).ToList().
                ForEach(kvp => m_dicParts.Remove(kvp.Key));
            return;
        }

        internal void RemovePartsForScope(Agent ag)
        {
            m_dicParts.Where(kvp => kvp.Value.ObjectAgentScope == ag).ToList().
                ForEach(kvp => m_dicParts.Remove(kvp.Key));
            return;
        }

        internal void RemovePartsForScope(Entity en)
        {
            // Any part whose entity combination includes the entity is removed.
            m_dicParts.Where(kvp => kvp.Value.ObjectEntityScopes.Contains(en)).ToList().
                ForEach(kvp => m_dicParts.Remove(kvp.Key));
            return;
        }

        internal void AdjustResponsePartsAfterMerge(ResponsePart repTarget, ResponsePart repSource)
        {
            // Both parts are cast to the part class for the question's type, and a part of any
            // other class makes the cast throw InvalidCastException.
            switch(TargetQuestion)
            {
                case TextQuestion qus:
                    TextResponsePart tspTarget = (TextResponsePart)repTarget;
                    TextResponsePart tspSource = (TextResponsePart)repSource;
                    // The two texts are joined with " / ", so "yes" and "no" become "yes / no".
                    tspTarget.ResponseText = tspTarget.ResponseText + " / " + tspSource.ResponseText;
                    break;
                case ItemisedQuestion iqs:
                    ItemisedResponsePart ispTarget = (ItemisedResponsePart)repTarget;
                    ItemisedResponsePart ispSource = (ItemisedResponsePart)repSource;
                    // The source texts are appended after the target's texts, duplicates included.
                    ispTarget.ResponseTexts.AddRange(ispSource.ResponseTexts);
                    break;
                case OptionListQuestion oqs:
                    OptionListResponsePart olpSource = (OptionListResponsePart)repSource;
                    OptionListResponsePart olpTarget = (OptionListResponsePart)repTarget;

                    // Only items the target lacks are candidates for adding.
                    List<OptionItem> lunExcess = olpSource.ResponseItems.Except(olpTarget.ResponseItems).ToList();
                    // For a single-choice question, a merge that would leave more than one item
                    // adds nothing. A target with one item and a source with a different item give
                    // 1 + 1 = 2, so the target keeps only its own item. The source part is still
                    // removed after the switch.
                    if (!oqs.AllowsMultiple && olpTarget.ResponseItems.Count + lunExcess.Count > 1)
                    {
                        break;
                    }

                    lunExcess.ForEach(opt => olpTarget.AddResponseItem(opt));

                    break;
                case AgentQuestion aqs:
                    AgentResponsePart agpSource = (AgentResponsePart)repSource;
                    AgentResponsePart agpTarget = (AgentResponsePart)repTarget;
                    
                    // Applies the same single-choice rule as option lists, this time to agents.
                    List<Agent> agsExcess = agpSource.ResponseAgents.Except(agpTarget.ResponseAgents).ToList();
                    if (!aqs.AllowsMultiple && agpTarget.ResponseAgents.Count + agsExcess.Count > 1)
                    {
                        break;
                    }

                    agsExcess.ForEach(agtt => agpTarget.AddResponseAgent(agtt));

                    break;
                default:
                    throw new InvalidOperationException("Unknown type of question: '" + TargetQuestion.GetType().Name + "'.");
            }

            // Runs for every handled question type, including single-choice merges that added
            // nothing to the target.
            RemovePart(repSource);
            return;
        }


        /* AUXILIARY METHODS */

        private ResponsePart CreateResponsePart(Speaker spSubjectSpeakerScope, Speaker spObjectSpeakerScope, Agent agObjectAgentScope, IEnumerable<Entity> eysObjectEntityScopes)
        {
            ResponsePart rpsNew;

            // Picks the part class that matches the question's runtime type, testing the cases in
            // order.
            switch (TargetQuestion)
            {
                case TextQuestion tqsTarget:
                    rpsNew = new TextResponsePart(this, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes);
                    break;
                case ItemisedQuestion iqsTarget:
                    rpsNew = new ItemisedResponsePart(this, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes);
                    break;
                case OptionListQuestion oqsTarget:
                    rpsNew = new OptionListResponsePart(this, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes);
                    break;
                case AgentQuestion aqsTarget:
                    rpsNew = new AgentResponsePart(this, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes);
                    break;
                default:
                    throw new InvalidOperationException("Unknown type of question '" + TargetQuestion.GetType().Name + "'.");
            }

            return rpsNew;
        }

        /// <summary>
        /// Joins the subject speaker, object speaker and agent keys with "/", using an empty
        /// segment for each null, then appends the entity keys listed with "|". With subject S1,
        /// object S2 and no agent, the key begins "S1/S2//".
        /// </summary>
        private static string ScopeToString(Speaker spSubjectSpeakerScope, Speaker spObjectSpeakerScope, Agent agObjectAgentScope, IEnumerable<Entity> eysObjectEntityScopes)
        {
            return
                (spSubjectSpeakerScope?.Key ?? string.Empty) + "/" +
                (spObjectSpeakerScope?.Key ?? string.Empty) + "/" +
                (agObjectAgentScope?.Key ?? string.Empty) + "/" +
                (eysObjectEntityScopes == null ? string.Empty : eysObjectEntityScopes.Select(ey => ey.Key).MakeList("|"));
        }

        /// <summary>
        /// Deleting removes this response from the owner's response collection.
        /// </summary>
        protected override void DeleteImpl() => Owner.Responses.Remove(this);
    }
}
