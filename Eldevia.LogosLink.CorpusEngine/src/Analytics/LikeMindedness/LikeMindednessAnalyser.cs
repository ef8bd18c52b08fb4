/*
 * Compares how alike the stances of agents and speakers are across the argumentation and agency
 * models of a corpus that have an embedded context, measured on the positions and agents of one
 * reference context. Analyse runs a model-level analyser per model, maps each model's linked-agent
 * adherences onto reference-context agents and positions by identifier, merges them per agent, and
 * gathers per-speaker adherence lists from propositions or response parts. CalculateLikeMindedness
 * then fills one family of result collections three times: argumentation models, agency models,
 * and both merged. Pair scores come from CalculateCommonAdherences and
 * CalculateMaxCommonAdherences, and averages with a dispersion figure come from
 * CalculateAverageAndDispersion. ReferenceContext must be set by Prepare before Analyse runs, and
 * CleanUpResults must supply empty collections because results are filled with Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.AgencyEngine.Analytics.LikeMindedness;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeMindedness;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using static Eldevia.LogosLink.ContextEngine.BetterEnums;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.LikeMindedness {
    /// <summary>
    /// Holds three parallel result families, each with the same eight members: argumentation
    /// models, agency models, and the two merged. The Compose methods render any family as
    /// tab-separated text.
    /// </summary>
    public class LikeMindednessAnalyser : CorpusAnalyser {

        /// <summary>
        /// Adherences per reference-context agent, merged over all argumentation models; filled
        /// from the dictionary CalculateLikeMindedness receives.
        /// </summary>
        private Dictionary<Agent, IEnumerable<Adherence>> m_dicArgumentationModelLinkedAgentPositionAdherences;

        /// <summary>
        /// One record per unordered pair of distinct argumentation-model agents; each pair is
        /// scored once, in whichever direction the nested loop reaches it first.
        /// </summary>
        private UnorderedPairSet<Agent, LikeMindednessRecord> m_upsArgumentationModelLinkedAgentPairLikeMindedness;

        /// <summary>
        /// Per-agent summary of that agent's pair records: summed common adherences, plus the mean
        /// relative share and mean agreement factor.
        /// </summary>
        private Dictionary<Agent, LikeMindednessRecord> m_dicArgumentationModelLinkedAgentAverageLikeMindedness;

        /// <summary>
        /// Dispersion of the same pair records per agent, written together with the average entry,
        /// so both dictionaries always share their keys.
        /// </summary>
        private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicArgumentationModelLinkedAgentLikeMindednessDispersion;

        /// <summary>
        /// Per-agent summary of how alike the speakers linked to that agent are, built from
        /// leave-one-out speaker comparisons.
        /// </summary>
        private Dictionary<Agent, LikeMindednessRecord> m_dicArgumentationModelIntraAgentSpeakerLikeMindedness;

        /// <summary>
        /// Dispersion matching the intra-agent speaker summary; written in the same step, so its
        /// keys match that dictionary.
        /// </summary>
        private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicArgumentationModelIntraAgentSpeakerLikeMindednessDispersion;

        /// <summary>
        /// Summary over all per-agent averages of the argumentation models; stays null until
        /// Analyse reaches the argumentation step.
        /// </summary>
        private LikeMindednessRecord m_lmrArgumentationModelInterAgent = null;

        /// <summary>
        /// Dispersion paired with the argumentation inter-agent summary, set by the same tuple
        /// assignment.
        /// </summary>
        private LikeMindednessSetDispersionRecord m_lmsdrArgumentationModelInterAgent = null;

        // properties

        public int ArgumentationModelCount { get; private set; }

        /// <summary>
        /// Returns the field itself, so the view shows whatever CleanUpResults and the next Analyse
        /// put in it.
        /// </summary>
        public IReadOnlyDictionary<Agent, IEnumerable<Adherence>> ArgumentationModelLinkedAgentPositionAdherences {
            get {
                return m_dicArgumentationModelLinkedAgentPositionAdherences;
            }
        }

        /// <summary>
        /// Returned as the live set rather than a read-only view, since UnorderedPairSet is not
        /// wrapped here.
        /// </summary>
        public UnorderedPairSet<Agent, LikeMindednessRecord> ArgumentationModelLinkedAgentPairLikeMindedness {
            get {
                return m_upsArgumentationModelLinkedAgentPairLikeMindedness;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessRecord> ArgumentationModelLinkedAgentAverageLikeMindedness {
            get {
                return m_dicArgumentationModelLinkedAgentAverageLikeMindedness;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> ArgumentationModelLinkedAgentLikeMindednessDispersion {
            get {
                return m_dicArgumentationModelLinkedAgentLikeMindednessDispersion;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessRecord> ArgumentationModelIntraAgentSpeakerLikeMindedness {
            get {
                return m_dicArgumentationModelIntraAgentSpeakerLikeMindedness;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> ArgumentationModelIntraAgentSpeakerLikeMindednessDispersion {
            get {
                return m_dicArgumentationModelIntraAgentSpeakerLikeMindednessDispersion;
            }
        }

        /// <summary>
        /// Null if Analyse has not run or stopped before the argumentation step finished.
        /// </summary>
        public LikeMindednessRecord ArgumentationModelInterAgentLikeMindedness {
            get {
                return m_lmrArgumentationModelInterAgent;
            }
        }

        public LikeMindednessSetDispersionRecord ArgumentationModelInterAgentLikeMindednessDispersion {
            get {
                return m_lmsdrArgumentationModelInterAgent;
            }
        }


        /// <summary>
        /// Agency-model counterpart of the argumentation adherence dictionary, keyed by
        /// reference-context agent.
        /// </summary>
        private Dictionary<Agent, IEnumerable<Adherence>> m_dicAgencyModelLinkedAgentPositionAdherences;

        /// <summary>
        /// Pair records for agency-model agents, one per unordered pair of distinct agents.
        /// </summary>
        private UnorderedPairSet<Agent, LikeMindednessRecord> m_upsAgencyModelLinkedAgentPairLikeMindedness;

        /// <summary>
        /// Per-agent summary of the agency-model pair records.
        /// </summary>
        private Dictionary<Agent, LikeMindednessRecord> m_dicAgencyModelLinkedAgentAverageLikeMindedness;

        /// <summary>
        /// Dispersion of the agency-model pair records per agent, written alongside the average.
        /// </summary>
        private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicAgencyModelLinkedAgentLikeMindednessDispersion;

        /// <summary>
        /// Per-agent summary of how alike the agency-model speakers scoped to that agent are.
        /// </summary>
        private Dictionary<Agent, LikeMindednessRecord> m_dicAgencyModelIntraAgentSpeakerLikeMindedness;

        /// <summary>
        /// Dispersion matching the agency intra-agent speaker summary.
        /// </summary>
        private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicAgencyModelIntraAgentSpeakerLikeMindednessDispersion;

        /// <summary>
        /// Summary over the agency per-agent averages; null until the agency step of Analyse
        /// completes.
        /// </summary>
        private LikeMindednessRecord m_lmrAgencyModelInterAgent = null;

        /// <summary>
        /// Dispersion paired with the agency inter-agent summary.
        /// </summary>
        private LikeMindednessSetDispersionRecord m_lmsdrAgencyModelInterAgent = null;

        // properties

        public int AgencyModelCount { get; private set; }

        public IReadOnlyDictionary<Agent, IEnumerable<Adherence>> AgencyModelLinkedAgentPositionAdherences {
            get {
                return m_dicAgencyModelLinkedAgentPositionAdherences;
            }
        }

        public UnorderedPairSet<Agent, LikeMindednessRecord> AgencyModelLinkedAgentPairLikeMindedness {
            get {
                return m_upsAgencyModelLinkedAgentPairLikeMindedness;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessRecord> AgencyModelLinkedAgentAverageLikeMindedness {
            get {
                return m_dicAgencyModelLinkedAgentAverageLikeMindedness;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> AgencyModelLinkedAgentLikeMindednessDispersion {
            get {
                return m_dicAgencyModelLinkedAgentLikeMindednessDispersion;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessRecord> AgencyModelIntraAgentSpeakerLikeMindedness {
            get {
                return m_dicAgencyModelIntraAgentSpeakerLikeMindedness;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> AgencyModelIntraAgentSpeakerLikeMindednessDispersion {
            get {
                return m_dicAgencyModelIntraAgentSpeakerLikeMindednessDispersion;
            }
        }

        public LikeMindednessRecord AgencyModelInterAgentLikeMindedness {
            get {
                return m_lmrAgencyModelInterAgent;
            }
        }

        public LikeMindednessSetDispersionRecord AgencyModelInterAgentLikeMindednessDispersion {
            get {
                return m_lmsdrAgencyModelInterAgent;
            }
        }


        /// <summary>
        /// Adherences per agent after merging the argumentation and agency dictionaries, with
        /// duplicates removed.
        /// </summary>
        private Dictionary<Agent, IEnumerable<Adherence>> m_dicAggregatedLinkedAgentPositionAdherences;

        /// <summary>
        /// Pair records computed on the merged adherences, so they can differ from both per-kind
        /// pair sets.
        /// </summary>
        private UnorderedPairSet<Agent, LikeMindednessRecord> m_upsAggregatedLinkedAgentPairLikeMindedness;

        /// <summary>
        /// Per-agent summary of the merged pair records.
        /// </summary>
        private Dictionary<Agent, LikeMindednessRecord> m_dicAggregatedLinkedAgentAverageLikeMindedness;

        /// <summary>
        /// Dispersion of the merged pair records per agent.
        /// </summary>
        private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicAggregatedLinkedAgentLikeMindednessDispersion;

        /// <summary>
        /// Intra-agent speaker summary over speakers from both kinds of model together.
        /// </summary>
        private Dictionary<Agent, LikeMindednessRecord> m_dicAggregatedIntraAgentSpeakerLikeMindedness;

        /// <summary>
        /// Dispersion matching the merged intra-agent speaker summary.
        /// </summary>
        private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicAggregatedIntraAgentSpeakerLikeMindednessDispersion;

        /// <summary>
        /// Summary over the merged per-agent averages; set only when Analyse runs to its end.
        /// </summary>
        private LikeMindednessRecord m_lmrAggregatedInterAgent = null;

        /// <summary>
        /// Dispersion paired with the merged inter-agent summary.
        /// </summary>
        private LikeMindednessSetDispersionRecord m_lmsdrAggregatedInterAgent = null;

        // properties

        public IReadOnlyDictionary<Agent, IEnumerable<Adherence>> AggregatedLinkedAgentPositionAdherences {
            get {
                return m_dicAggregatedLinkedAgentPositionAdherences;
            }
        }

        public UnorderedPairSet<Agent, LikeMindednessRecord> AggregatedLinkedAgentPairLikeMindedness {
            get {
                return m_upsAggregatedLinkedAgentPairLikeMindedness;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessRecord> AggregatedLinkedAgentAverageLikeMindedness {
            get {
                return m_dicAggregatedLinkedAgentAverageLikeMindedness;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> AggregatedLinkedAgentLikeMindednessDispersion {
            get {
                return m_dicAggregatedLinkedAgentLikeMindednessDispersion;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessRecord> AggregatedIntraAgentSpeakerLikeMindedness {
            get {
                return m_dicAggregatedIntraAgentSpeakerLikeMindedness;
            }
        }

        public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> AggregatedIntraAgentSpeakerLikeMindednessDispersion {
            get {
                return m_dicAggregatedIntraAgentSpeakerLikeMindednessDispersion;
            }
        }

        public LikeMindednessRecord AggregatedInterAgentLikeMindedness {
            get {
                return m_lmrAggregatedInterAgent;
            }
        }

        public LikeMindednessSetDispersionRecord AggregatedInterAgentLikeMindednessDispersion {
            get {
                return m_lmsdrAggregatedInterAgent;
            }
        }


        /// <summary>
        /// Prepare runs in the constructor, so ReferenceContext is known as soon as the analyser
        /// exists.
        /// </summary>
        public LikeMindednessAnalyser(Corpus cor) : base(cor) {
            Prepare();
        }

        /// <summary>
        /// The base preparation runs first; the reference context is then fetched again, so calling
        /// Prepare later picks up a changed set of active documents.
        /// </summary>
        public override void Prepare() {
            base.Prepare();
            ReferenceContext = GetReferenceContext();
        }


        /// <summary>
        /// Gathers the adherences of the speakers and linked agents of the argumentation and agency
        /// models, on the positions and agents of the reference context, and compares them as the
        /// model-level analysers do: agent against agent, and each agent's speakers against one
        /// another. The aggregated results take both kinds of model together.
        /// </summary>
        protected override bool Analyse() {
            // Every mapping and the possible-adherence count divide or look up through
            // ReferenceContext, so nothing can proceed without it.
            if(ReferenceContext == null) {
                FailMessage = "A reference context for the active documents could not be determined, so the analytics cannot be carried out.";
                return false;
            }

            // Only models with an embedded context are kept; the rest are skipped without a
            // message.
            var dicArgumentationModels = CollectArgumentationModels(arm => arm.EmbeddedContext != null);
            var dicAgencyModels = CollectAgencyModels(aym => aym.EmbeddedContext != null);
            // Analysis fails only when both kinds are empty; if just one kind is empty its
            // families stay empty, while the merged family is built from the other kind alone.
            if(dicArgumentationModels.Count == 0 && dicAgencyModels.Count == 0) {
                FailMessage = "There are no argumentation or agency models with an embedded context in the corpus, so the analytics cannot be carried out.";
                return false;
            }

            // The total is one step per model, which AnalyseDatasets may advance through the ref
            // counter, plus one for each of the three CalculateLikeMindedness calls below.
            StartProgressReporting(dicArgumentationModels.Count + dicAgencyModels.Count + 3);
            int iProgress = 0;

            // Argumentation models
            ArgumentationModelCount = dicArgumentationModels.Count;
            // A null result stops Analyse at once, returning false without reaching
            // EndProgressReporting or the later steps.
            var dicArgumentationAnalysers = AnalyseDatasets(dicArgumentationModels.Keys.ToList(),
                arm => new ArgumentationEngine.Analytics.LikeMindedness.LikeMindednessAnalyser(arm), ref iProgress);
            if(dicArgumentationAnalysers == null) {
                return false;
            }
            // Each model analyser's linked-agent adherences are first remapped onto
            // reference-context agents and positions, then merged so an agent seen in several
            // models gets one combined list.
            var dicArgumentationAgentAdherences = MergeAgentAdherences(
                dicArgumentationAnalysers.Values.Select(ana => MapArgumentationModelAdherencesToReferenceContext(ana.LinkedAgentPositionAdherences)));
            // Speakers are grouped per model, so one speaker appearing in two models yields two
            // separate entries. ToList then AsEnumerable forces each adherence list once, so later
            // repeated scans do not rerun the lookups into ReferenceContext.
            var tusArgumentationSpeakers = dicArgumentationModels.Keys
                .SelectMany(arm => arm.Propositions.GroupBy(prop => prop.Speaker).Select(GetArgumentationModelSpeakerAdherences))
                .Select(tu => ((IEnumerable<Agent>)tu.Agent.LinkedAgents, tu.Adherences.ToList().AsEnumerable()))
                .ToList();
            (m_lmrArgumentationModelInterAgent, m_lmsdrArgumentationModelInterAgent) = CalculateLikeMindedness(
                dicArgumentationAgentAdherences, tusArgumentationSpeakers,
                m_dicArgumentationModelLinkedAgentPositionAdherences, m_upsArgumentationModelLinkedAgentPairLikeMindedness,
                m_dicArgumentationModelLinkedAgentAverageLikeMindedness, m_dicArgumentationModelLinkedAgentLikeMindednessDispersion,
                m_dicArgumentationModelIntraAgentSpeakerLikeMindedness, m_dicArgumentationModelIntraAgentSpeakerLikeMindednessDispersion);
            // Advances progress for the argumentation CalculateLikeMindedness step.
            ReportProgress(++iProgress);

            // Agency models
            AgencyModelCount = dicAgencyModels.Count;
            // Same shape as the argumentation step, using the agency-engine analyser for each
            // agency model.
            var dicAgencyAnalysers = AnalyseDatasets(dicAgencyModels.Keys.ToList(),
                aym => new AgencyEngine.Analytics.LikeMindedness.LikeMindednessAnalyser(aym), ref iProgress);
            if(dicAgencyAnalysers == null) {
                return false;
            }
            // Agency adherences are remapped and merged the same way as argumentation adherences,
            // keeping the two kinds comparable.
            var dicAgencyAgentAdherences = MergeAgentAdherences(
                dicAgencyAnalysers.Values.Select(ana => MapAgencyModelAdherencesToReferenceContext(ana.LinkedAgentPositionAdherences)));
            // Only response parts with a subject speaker scope count. The dictionary gives each
            // scope one list, and the second GroupBy wraps every entry in a one-element IGrouping,
            // which is the shape GetAgencyModelSpeakerAdherences takes.
            var tusAgencySpeakers = dicAgencyModels.Keys
                .SelectMany(aym => aym.Responses.SelectMany(re => re.ResponseParts)
                    .Where(rep => rep.SubjectSpeakerScope != null)
                    .GroupBy(rep => rep.SubjectSpeakerScope)
                    .ToDictionary(grp => grp.Key, grp => grp.ToList())
                    .GroupBy(kvp => kvp.Key)
                    .Select(GetAgencyModelSpeakerAdherences))
                .Select(tu => ((IEnumerable<Agent>)tu.Agent.LinkedAgents, tu.Adherences.ToList().AsEnumerable()))
                .ToList();
            (m_lmrAgencyModelInterAgent, m_lmsdrAgencyModelInterAgent) = CalculateLikeMindedness(
                dicAgencyAgentAdherences, tusAgencySpeakers,
                m_dicAgencyModelLinkedAgentPositionAdherences, m_upsAgencyModelLinkedAgentPairLikeMindedness,
                m_dicAgencyModelLinkedAgentAverageLikeMindedness, m_dicAgencyModelLinkedAgentLikeMindednessDispersion,
                m_dicAgencyModelIntraAgentSpeakerLikeMindedness, m_dicAgencyModelIntraAgentSpeakerLikeMindednessDispersion);
            // Advances progress for the agency CalculateLikeMindedness step.
            ReportProgress(++iProgress);

            // Both kinds together
            (m_lmrAggregatedInterAgent, m_lmsdrAggregatedInterAgent) = CalculateLikeMindedness(
                MergeAgentAdherences(new[] { dicArgumentationAgentAdherences, dicAgencyAgentAdherences }),
                tusArgumentationSpeakers.Concat(tusAgencySpeakers).ToList(),
                m_dicAggregatedLinkedAgentPositionAdherences, m_upsAggregatedLinkedAgentPairLikeMindedness,
                m_dicAggregatedLinkedAgentAverageLikeMindedness, m_dicAggregatedLinkedAgentLikeMindednessDispersion,
                m_dicAggregatedIntraAgentSpeakerLikeMindedness, m_dicAggregatedIntraAgentSpeakerLikeMindednessDispersion);
            // The third of the extra progress steps counted at the start.
            ReportProgress(++iProgress);

            // Reached only on success; the early returns above leave progress reporting open.
            EndProgressReporting();
            return true;
        }


        /// <summary>
        /// Joins the adherences that several models give the same reference agent, each one once.
        /// </summary>
        private static Dictionary<Agent, IEnumerable<Adherence>> MergeAgentAdherences(IEnumerable<IReadOnlyDictionary<Agent, IEnumerable<Adherence>>> dics) {
            // Entries for the same agent from different dictionaries are grouped by key; Distinct
            // uses Adherence's own equality, and ToList fixes the result so later passes see a
            // stable list.
            return dics
                .SelectMany(dic => dic)
                .GroupBy(kvp => kvp.Key)
                .ToDictionary(grp => grp.Key, grp => (IEnumerable<Adherence>)grp.SelectMany(kvp => kvp.Value).Distinct().ToList());
        }


        /// <summary>
        /// Fills one result set from the agents' adherences and the speakers' adherences, with the
        /// speakers' linked agents, and returns the inter-agent figures. A speaker belongs to an
        /// agent when one of its linked agents has the agent's identifier.
        /// </summary>
        private (LikeMindednessRecord, LikeMindednessSetDispersionRecord) CalculateLikeMindedness(
            Dictionary<Agent, IEnumerable<Adherence>> dicAgentAdherences,
            List<(IEnumerable<Agent> LinkedAgents, IEnumerable<Adherence> Adherences)> tusSpeakers,
            Dictionary<Agent, IEnumerable<Adherence>> dicPositionAdherences,
            UnorderedPairSet<Agent, LikeMindednessRecord> upsPairLikeMindedness,
            Dictionary<Agent, LikeMindednessRecord> dicAverageLikeMindedness,
            Dictionary<Agent, LikeMindednessSetDispersionRecord> dicLikeMindednessDispersion,
            Dictionary<Agent, LikeMindednessRecord> dicIntraAgentSpeakerLikeMindedness,
            Dictionary<Agent, LikeMindednessSetDispersionRecord> dicIntraAgentSpeakerLikeMindednessDispersion) {

            // Every position of the reference context taken with every adherence degree.
            int iPossibleAdherences = ReferenceContext.Positions.Count * Enum.GetValues<AdherenceDegree>().Length;

            // Builds a pair record: the raw score, the score over every possible position-degree
            // combination, and the score over the size of the union. For example, 1.5 common
            // adherences with a union of 3 gives an agreement factor of 0.5; with 10 positions and
            // an enum of 5 degrees the relative figure is 1.5 / 50 = 0.03.
            LikeMindednessRecord CompareAdherences(IEnumerable<Adherence> ads1, IEnumerable<Adherence> ads2) {
                double dCommonAdherences = CalculateCommonAdherences(ads1, ads2);
                int iMaxCommonAdherences = CalculateMaxCommonAdherences(ads1, ads2);
                return new LikeMindednessRecord(dCommonAdherences, dCommonAdherences / iPossibleAdherences, dCommonAdherences / iMaxCommonAdherences);
            }

            (LikeMindednessRecord, LikeMindednessSetDispersionRecord) Summarise(IEnumerable<LikeMindednessRecord> lmrs) {
                // Works on the relative share and the agreement factor; raw counts are not
                // averaged.
                var (dCentreCommonAdherence, dDispersionCommonAdherence) = CalculateAverageAndDispersion(lmrs.Select(lmr => lmr.CommonAdherencesRelative));
                var (dCentreAgreementFactor, dDispersionAgreementFactor) = CalculateAverageAndDispersion(lmrs.Select(lmr => lmr.AgreementFactor));
                // The resulting record sums the raw counts but carries means for the two ratios,
                // so its CommonAdherences is a total while the other fields are averages.
                return (new LikeMindednessRecord(lmrs.Sum(lmr => lmr.CommonAdherences), dCentreCommonAdherence, dCentreAgreementFactor),
                        new LikeMindednessSetDispersionRecord(dDispersionCommonAdherence, dDispersionAgreementFactor));
            }

            // Every agent's adherences are copied into the result dictionary, including an agent
            // with no pairs. The nested loop meets each pair twice; ContainsKeyPair keeps only the
            // first direction, so agents A, B and C yield three records, not six.
            foreach(var kvp1 in dicAgentAdherences) {
                dicPositionAdherences.Add(kvp1.Key, kvp1.Value);
                foreach(var kvp2 in dicAgentAdherences) {
                    if(kvp1.Key != kvp2.Key && !upsPairLikeMindedness.ContainsKeyPair(kvp1.Key, kvp2.Key)) {
                        upsPairLikeMindedness.Add(kvp1.Key, kvp2.Key, CompareAdherences(kvp1.Value, kvp2.Value));
                    }
                }
            }

            // ToList snapshots the agents in the pair set before iterating. Only agents listed
            // there get average and intra-agent entries.
            foreach(Agent ag in upsPairLikeMindedness.Keys.ToList()) {
                // Summarises the records of the pairs that Slice returns for this agent, giving
                // its average against the other agents and the spread of those scores.
                var (lmr, lmsdr) = Summarise(upsPairLikeMindedness.Slice(ag).Values.ToList());
                dicAverageLikeMindedness.Add(ag, lmr);
                dicLikeMindednessDispersion.Add(ag, lmsdr);

                // Speakers are matched by Identifier because their linked agents are model
                // objects, not reference-context instances. A speaker linked to several agents
                // counts for each of them.
                var tusAgentSpeakers = tusSpeakers.Where(tu => tu.LinkedAgents.Any(agLinked => agLinked.Identifier == ag.Identifier)).ToList();
                var lmrsSpeakers = new List<LikeMindednessRecord>();
                // Leave-one-out: each speaker is compared with every other speaker of the agent
                // and those records are summarised into one. With three speakers, each gets two
                // comparisons, so every pair is scored in both directions, which matters because
                // the common-adherence score is not symmetric.
                for(int i = 0; i < tusAgentSpeakers.Count; i++) {
                    var lmrsPairs = tusAgentSpeakers.Where((_, j) => j != i).Select(tu => CompareAdherences(tusAgentSpeakers[i].Adherences, tu.Adherences)).ToList();
                    lmrsSpeakers.Add(Summarise(lmrsPairs).Item1);
                }
                // The per-speaker summaries are summarised again, giving this agent's intra-agent
                // figure and its spread.
                var (lmrIntra, lmsdrIntra) = Summarise(lmrsSpeakers);
                dicIntraAgentSpeakerLikeMindedness.Add(ag, lmrIntra);
                dicIntraAgentSpeakerLikeMindednessDispersion.Add(ag, lmsdrIntra);
            }

            // The inter-agent figure is a summary of the per-agent averages, not of the raw pair
            // records.
            return Summarise(dicAverageLikeMindedness.Values.ToList());
        }


        /// <summary>
        /// Rows come from the argumentation adherence dictionary, one per agent and adherence.
        /// </summary>
        public string ComposeArgumentationModelLinkedAgentPositionAdherencesTable() {
            return ComposeLinkedAgentPositionAdherencesTableImpl(ArgumentationModelLinkedAgentPositionAdherences);
        }

        /// <summary>
        /// The decimal digits apply to all three numeric columns of the pair table.
        /// </summary>
        public string ComposeArgumentationModelLinkedAgentPairLikeMindednessTable(int iDecimalDigits = 2) {
            return ComposeLinkedAgentPairLikeMindednessTableImpl(ArgumentationModelLinkedAgentPairLikeMindedness, iDecimalDigits);
        }

        /// <summary>
        /// Average and dispersion are passed as separate dictionaries; the table reads both under
        /// the same agent key.
        /// </summary>
        public string ComposeArgumentationModelLinkedAgentAverageLikeMindednessTable(int iDecimalDigits = 2) {
            return ComposeLinkedAgentAverageLikeMindednessTableImpl(
                ArgumentationModelLinkedAgentAverageLikeMindedness,
                ArgumentationModelLinkedAgentLikeMindednessDispersion,
                iDecimalDigits);
        }

        public string ComposeArgumentationModelIntraAgentSpeakerLikeMindednessTable(int iDecimalDigits = 2) {
            return ComposeIntraAgentSpeakerLikeMindednessTableImpl(
                ArgumentationModelIntraAgentSpeakerLikeMindedness,
                ArgumentationModelIntraAgentSpeakerLikeMindednessDispersion,
                iDecimalDigits);
        }


        /// <summary>
        /// Agency-model version of the adherence table, built by the same shared method.
        /// </summary>
        public string ComposeAgencyModelLinkedAgentPositionAdherencesTable() {
            return ComposeLinkedAgentPositionAdherencesTableImpl(AgencyModelLinkedAgentPositionAdherences);
        }

        public string ComposeAgencyModelLinkedAgentPairLikeMindednessTable(int iDecimalDigits = 2) {
            return ComposeLinkedAgentPairLikeMindednessTableImpl(AgencyModelLinkedAgentPairLikeMindedness, iDecimalDigits);
        }

        public string ComposeAgencyModelLinkedAgentAverageLikeMindednessTable(int iDecimalDigits = 2) {
            return ComposeLinkedAgentAverageLikeMindednessTableImpl(
                AgencyModelLinkedAgentAverageLikeMindedness,
                AgencyModelLinkedAgentLikeMindednessDispersion,
                iDecimalDigits);
        }

        public string ComposeAgencyModelIntraAgentSpeakerLikeMindednessTable(int iDecimalDigits = 2) {
            return ComposeIntraAgentSpeakerLikeMindednessTableImpl(
                AgencyModelIntraAgentSpeakerLikeMindedness,
                AgencyModelIntraAgentSpeakerLikeMindednessDispersion,
                iDecimalDigits);
        }


        /// <summary>
        /// Aggregated version of the adherence table, drawn from the merged adherences.
        /// </summary>
        public string ComposeAggregatedLinkedAgentPositionAdherencesTable() {
            return ComposeLinkedAgentPositionAdherencesTableImpl(AggregatedLinkedAgentPositionAdherences);
        }

        public string ComposeAggregatedLinkedAgentPairLikeMindednessTable(int iDecimalDigits = 2) {
            return ComposeLinkedAgentPairLikeMindednessTableImpl(AggregatedLinkedAgentPairLikeMindedness, iDecimalDigits);
        }

        public string ComposeAggregatedLinkedAgentAverageLikeMindednessTable(int iDecimalDigits = 2) {
            return ComposeLinkedAgentAverageLikeMindednessTableImpl(
                AggregatedLinkedAgentAverageLikeMindedness,
                AggregatedLinkedAgentLikeMindednessDispersion,
                iDecimalDigits);
        }

        public string ComposeAggregatedIntraAgentSpeakerLikeMindednessTable(int iDecimalDigits = 2) {
            return ComposeIntraAgentSpeakerLikeMindednessTableImpl(
                AggregatedIntraAgentSpeakerLikeMindedness,
                AggregatedIntraAgentSpeakerLikeMindednessDispersion,
                iDecimalDigits);
        }


        private static string ComposeLinkedAgentPositionAdherencesTableImpl(
            IReadOnlyDictionary<Agent, IEnumerable<Adherence>> dicData) {

            // Columns are separated by tab characters.
            TextTableBuilder ttbTable = new TextTableBuilder("\t");

            ttbTable.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttbTable.AddColumns("Position Key", "Position Identifier", "Position Statement", "Adherence Degree");

            // Rows are ordered by agent Id, and within an agent adherences keep their stored
            // order.
            foreach(KeyValuePair<Agent, IEnumerable<Adherence>> kvp in dicData.OrderBy(kvp => kvp.Key.Id)) {
                foreach(Adherence ad in kvp.Value) {
                    ttbTable.BeginRow();
                    ttbTable.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
                    ttbTable.AddRowItems(
                        ad.Position.Key, ad.Position.Identifier, ad.Position.Statement, AdherenceDegreeEnum.AllItems[ad.Degree].Text);
                    ttbTable.EndRow();
                }
            }

            return ttbTable.Text;
        }



        private static string ComposeLinkedAgentPairLikeMindednessTableImpl(
            UnorderedPairSet<Agent, LikeMindednessRecord> upsData,
            int iDecimalDigits) {

            TextTableBuilder ttbTable = new TextTableBuilder("\t");

            ttbTable.AddColumns("Agent 1 Key", "Agent 1 Identifier", "Agent 1 Full Name");
            ttbTable.AddColumns("Agent 2 Key", "Agent 2 Identifier", "Agent 2 Full Name");
            ttbTable.AddColumns("Common Adherences", "Common Adherences Relative", "Agreement Factor");

            // Pairs are ordered by the first agent's Id and then the second's; which agent is
            // first follows the order in the stored pair.
            foreach(KeyValuePair<(Agent Item1, Agent Item2), LikeMindednessRecord> kvp in
                upsData
                    .OrderBy(kvp => kvp.Key.Item1.Id)
                    .ThenBy(kvp => kvp.Key.Item2.Id)) {

                ttbTable.BeginRow();
                ttbTable.AddRowItems(kvp.Key.Item1.Key, kvp.Key.Item1.Identifier, kvp.Key.Item1.FullName);
                ttbTable.AddRowItems(kvp.Key.Item2.Key, kvp.Key.Item2.Identifier, kvp.Key.Item2.FullName);
                // The three values are written as formatted by DataConversion.DoubleToText with
                // the requested number of decimal digits.
                ttbTable.AddRowItems(
                    DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits));
                ttbTable.EndRow();
            }

            return ttbTable.Text;
        }


        private static string ComposeLinkedAgentAverageLikeMindednessTableImpl(
            IReadOnlyDictionary<Agent, LikeMindednessRecord> dicData,
            IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> dicDataDispersion,
            int iDecimalDigits) {

            TextTableBuilder ttbTable = new TextTableBuilder("\t");

            ttbTable.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttbTable.AddColumns(
                "Common Adherences", "Common Adherences Relative", "Common Adherences Dispersion", "Agreement Factor", "Agreement Factor Dispersion");

            // Each row reads the dispersion dictionary with the same key; CalculateLikeMindedness
            // writes both dictionaries together, so the key is present.
            foreach(KeyValuePair<Agent, LikeMindednessRecord> kvp in
                    dicData
                        .OrderBy(kvp => kvp.Key.Id)) {

                ttbTable.BeginRow();
                ttbTable.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
                ttbTable.AddRowItems(
                    DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits),
                    DataConversion.DoubleToText(dicDataDispersion[kvp.Key].CommonAdherencesDispersion, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits),
                    DataConversion.DoubleToText(dicDataDispersion[kvp.Key].AgreementFactorDispersion, iDecimalDigits));
                ttbTable.EndRow();
            }

            return ttbTable.Text;
        }


        private static string ComposeIntraAgentSpeakerLikeMindednessTableImpl(
            IReadOnlyDictionary<Agent, LikeMindednessRecord> dicData,
            IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> dicDataDispersion,
            int iDecimalDigits) {

            TextTableBuilder ttbTable = new TextTableBuilder("\t");

            ttbTable.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttbTable.AddColumns(
                "Common Adherences", "Common Adherences Relative", "Common Adherences Dispersion", "Agreement Factor", "Agreement Factor Dispersion");

            // Same layout as the average table, but filled from the intra-agent speaker
            // dictionaries.
            foreach(KeyValuePair<Agent, LikeMindednessRecord> kvp in
                    dicData
                        .OrderBy(kvp => kvp.Key.Id)) {

                ttbTable.BeginRow();
                ttbTable.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
                ttbTable.AddRowItems(
                    DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits),
                    DataConversion.DoubleToText(dicDataDispersion[kvp.Key].CommonAdherencesDispersion, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits),
                    DataConversion.DoubleToText(dicDataDispersion[kvp.Key].AgreementFactorDispersion, iDecimalDigits));
                ttbTable.EndRow();
            }

            return ttbTable.Text;
        }


        /// <summary>
        /// CalculateLikeMindedness fills these collections with Add, which throws on a key already
        /// present, so fresh empty collections are needed before each Analyse run.
        /// </summary>
        protected override void CleanUpResults() {
            base.CleanUpResults();

            // Model counts go back to zero, matching the empty collections.
            ArgumentationModelCount = 0;

            m_dicArgumentationModelLinkedAgentPositionAdherences =
                new Dictionary<Agent, IEnumerable<Adherence>>();

            m_upsArgumentationModelLinkedAgentPairLikeMindedness =
                new UnorderedPairSet<Agent, LikeMindednessRecord>();

            m_dicArgumentationModelLinkedAgentAverageLikeMindedness =
                new Dictionary<Agent, LikeMindednessRecord>();

            m_dicArgumentationModelLinkedAgentLikeMindednessDispersion =
                new Dictionary<Agent, LikeMindednessSetDispersionRecord>();

            m_dicArgumentationModelIntraAgentSpeakerLikeMindedness =
                new Dictionary<Agent, LikeMindednessRecord>();

            m_dicArgumentationModelIntraAgentSpeakerLikeMindednessDispersion =
                new Dictionary<Agent, LikeMindednessSetDispersionRecord>();

            // The inter-agent records return to null until the next successful analysis sets them.
            m_lmrArgumentationModelInterAgent = null;

            m_lmsdrArgumentationModelInterAgent = null;


            // The agency family is reset in the same way as the argumentation family.
            AgencyModelCount = 0;

            m_dicAgencyModelLinkedAgentPositionAdherences =
                new Dictionary<Agent, IEnumerable<Adherence>>();

            m_upsAgencyModelLinkedAgentPairLikeMindedness =
                new UnorderedPairSet<Agent, LikeMindednessRecord>();

            m_dicAgencyModelLinkedAgentAverageLikeMindedness =
                new Dictionary<Agent, LikeMindednessRecord>();

            m_dicAgencyModelLinkedAgentLikeMindednessDispersion =
                new Dictionary<Agent, LikeMindednessSetDispersionRecord>();

            m_dicAgencyModelIntraAgentSpeakerLikeMindedness =
                new Dictionary<Agent, LikeMindednessRecord>();

            m_dicAgencyModelIntraAgentSpeakerLikeMindednessDispersion =
                new Dictionary<Agent, LikeMindednessSetDispersionRecord>();

            m_lmrAgencyModelInterAgent = null;

            m_lmsdrAgencyModelInterAgent = null;


            // The merged family has no model count of its own and only resets its collections and
            // records.
            m_dicAggregatedLinkedAgentPositionAdherences =
                new Dictionary<Agent, IEnumerable<Adherence>>();

            m_upsAggregatedLinkedAgentPairLikeMindedness =
                new UnorderedPairSet<Agent, LikeMindednessRecord>();

            m_dicAggregatedLinkedAgentAverageLikeMindedness =
                new Dictionary<Agent, LikeMindednessRecord>();

            m_dicAggregatedLinkedAgentLikeMindednessDispersion =
                new Dictionary<Agent, LikeMindednessSetDispersionRecord>();

            m_dicAggregatedIntraAgentSpeakerLikeMindedness =
                new Dictionary<Agent, LikeMindednessRecord>();

            m_dicAggregatedIntraAgentSpeakerLikeMindednessDispersion =
                new Dictionary<Agent, LikeMindednessSetDispersionRecord>();

            m_lmrAggregatedInterAgent = null;

            m_lmsdrAggregatedInterAgent = null;
        }


        /// <summary>
        /// Scores how far two adherence sets agree, position by position over ads1. A matching
        /// position with the same degree adds 1. StrongOpposition against ModerateOpposition, or StrongSupport against
        /// ModerateSupport, adds 0.5, and any other degree pairing adds 0. Positions found only in ads2 add
        /// nothing, so the result depends on which set is passed first.
        /// </summary>
        private static double CalculateCommonAdherences(IEnumerable<Adherence> ads1, IEnumerable<Adherence> ads2) {

            // The score counts whole and half matches, so it is a double; it starts at 0, which is
            // what empty ads1 returns.
            double dbl = 0;

            foreach(Adherence ad1 in ads1) {
                // An exact position-and-degree match is searched first so that, when ads2 holds
                // several entries for one position, the equal degree wins. For example, ads1 has
                // StrongSupport on P and ads2 has both ModerateSupport and StrongSupport on P:
                // this finds StrongSupport and adds 1.
                Adherence ad2 = ads2.FirstOrDefault(ad => ad.Position == ad1.Position && ad.Degree == ad1.Degree);

                if(ad2 is null) {
                    // Without an exact match, the first entry on the same position is taken,
                    // whatever its degree; with only ModerateSupport on P in ads2, StrongSupport
                    // on P in ads1 adds 0.5.
                    ad2 = ads2.FirstOrDefault(ad => ad.Position == ad1.Position);
                }

                if(ad2 is not null) {
                    // Equal degrees score 1, a strong and moderate degree on the same side score
                    // 0.5, and every other pair, such as support against opposition, scores 0.
                    double xv =
                        ad1.Degree == ad2.Degree ?
                            1 :
                            (ad1.Degree == AdherenceDegree.StrongOpposition && ad2.Degree == AdherenceDegree.ModerateOpposition) ||
                            (ad1.Degree == AdherenceDegree.ModerateOpposition && ad2.Degree == AdherenceDegree.StrongOpposition) ||
                            (ad1.Degree == AdherenceDegree.StrongSupport && ad2.Degree == AdherenceDegree.ModerateSupport) ||
                            (ad1.Degree == AdherenceDegree.ModerateSupport && ad2.Degree == AdherenceDegree.StrongSupport) ?
                                0.5 :
                                0;

                    dbl = dbl + xv;
                }

            }

            return dbl;
        }


        /// <summary>
        /// Counts the distinct entries across both sets under Adherence's own equality; this is the
        /// denominator of the agreement factor.
        /// </summary>
        private static int CalculateMaxCommonAdherences(IEnumerable<Adherence> ads1, IEnumerable<Adherence> ads2) {
            return ads1.Union(ads2).Count();
        }


        /// <summary>
        /// Returns the mean together with the coefficient of variation divided by the square root
        /// of one less than the count.
        /// </summary>
        private static (double Average, double Dispersion) CalculateAverageAndDispersion(IEnumerable<double> dsValues) {

            (_, double dblMean, double dblStandardDeviation) = dsValues.AverageAndStandardDeviation();

            // The coefficient of variation is the standard deviation relative to the mean.
            double dblCV = dblStandardDeviation / dblMean;
            // With five values the divisor is 2, so a coefficient of 0.3 becomes 0.15.
            double dblSE = Math.Sqrt(dsValues.Count() - 1);
            double dblVariationCoefficientEstimate = dblCV / dblSE;

            return (dblMean, dblVariationCoefficientEstimate);
        }



        // Argumentation model

        private (ArgumentationEngine.Speaker Agent, IEnumerable<Adherence> Adherences) GetArgumentationModelSpeakerAdherences(
            IGrouping<ArgumentationEngine.Speaker, Proposition> grp) {
            // Each adherence is rebuilt on the reference-context position with the same
            // identifier, and those absent from the reference context are dropped. Distinct runs
            // inside each proposition and again across the speaker's propositions, so repeated
            // stances count once.
            return (
                grp.Key,
                grp.SelectMany(prop =>
                    prop
                        .LinkedPositionAdherences
                        .Where(ad => ReferenceContext.Positions.ContainsIdentifier(ad.Position.Identifier))
                        .Select(ad => new Adherence(ReferenceContext.Positions[ad.Position.Identifier], ad.Degree))
                        .Distinct())
                .Distinct());
        }


        /// <summary>
        /// Agents without a matching identifier in the reference context are dropped, and the
        /// remaining ones are keyed by their reference-context instance so that agents from
        /// different models merge.
        /// </summary>
        private Dictionary<Agent, IEnumerable<Adherence>> MapArgumentationModelAdherencesToReferenceContext(
            IReadOnlyDictionary<Agent, IEnumerable<Adherence>> dic) {
            return dic
                .Where(kvp => ReferenceContext.Agents.ContainsIdentifier(kvp.Key.Identifier))
                .ToDictionary(kvp =>
                    ReferenceContext.Agents[kvp.Key.Identifier],
                    kvp => kvp.Value.Where(ad => ReferenceContext.Positions.ContainsIdentifier(ad.Position.Identifier))
                        .Select(ad => new Adherence(ReferenceContext.Positions[ad.Position.Identifier], ad.Degree)));
        }


        // Agency model

        private (AgencyEngine.Speaker Agent, IEnumerable<Adherence> Adherences) GetAgencyModelSpeakerAdherences(
            IGrouping<AgencyEngine.Speaker, KeyValuePair<AgencyEngine.Speaker, List<ResponsePart>>> grp) {
            // Each group holds one entry, whose response parts' adherences are mapped onto
            // reference-context positions; Distinct runs once over the speaker's whole list.
            return (
                grp.Key,
                grp.SelectMany(kvp => kvp.Value
                    .SelectMany(rep => rep.LinkedPositionAdherences
                        .Where(ad => ReferenceContext.Positions.ContainsIdentifier(ad.Position.Identifier))
                        .Select(ad => new Adherence(ReferenceContext.Positions[ad.Position.Identifier], ad.Degree))))
                .Distinct());
        }


        /// <summary>
        /// Same identifier mapping as for argumentation models, applied to the agency analysers'
        /// linked-agent adherences.
        /// </summary>
        private Dictionary<Agent, IEnumerable<Adherence>> MapAgencyModelAdherencesToReferenceContext(
            IReadOnlyDictionary<Agent, IEnumerable<Adherence>> dic) {
            return dic
                .Where(kvp => ReferenceContext.Agents.ContainsIdentifier(kvp.Key.Identifier))
                .ToDictionary(kvp =>
                    ReferenceContext.Agents[kvp.Key.Identifier],
                    kvp => kvp.Value.Where(ad => ReferenceContext.Positions.ContainsIdentifier(ad.Position.Identifier))
                        .Select(ad => new Adherence(ReferenceContext.Positions[ad.Position.Identifier], ad.Degree)));
        }
    }
}
