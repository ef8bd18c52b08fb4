/*
 * Measures how far agents and speakers in a corpus refer to the same concepts, and renders the
 * results as tab-separated tables. Analyse runs a per-model analyser on each argumentation model
 * that has an embedded ontology and locutions, then merges the concepts each speaker and each
 * linked agent refers to. Every unordered pair is compared by shared-concept count, that count as
 * a share of the reference ontology's concepts, and shared concepts over combined concepts. Pair
 * results are averaged per speaker, per agent, per agent over its linked speakers and over all
 * agents, with dispersions kept beside the averages. The Compose methods only read what Analyse
 * stored, so they return header-only tables until it has run.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness
{
    public class LikeAboutnessAnalyser : CorpusAnalyser
    {
        /// <summary>
        /// Per agent, the concepts it refers to, as references into the reference ontology; the
        /// values are lazy queries that are evaluated each time they are read.
        /// </summary>
        private Dictionary<Agent, IEnumerable<ConceptReference>> m_dicLinkedAgentReferencedConcepts;
        /// <summary>
        /// One record per unordered pair of distinct agents from the reference context, holding
        /// that pair's shared-concept measures.
        /// </summary>
        private UnorderedPairSet<Agent, LikeAboutnessRecord> m_upsLinkedAgentPairLikeAboutness;
        /// <summary>
        /// Per agent, the averages of its pair records; the dispersion dictionary below is filled
        /// in the same loop, so both have the same keys.
        /// </summary>
        private Dictionary<Agent, LikeAboutnessRecord> m_dicLinkedAgentAverageLikeAboutness;
        private Dictionary<Agent, LikeAboutnessSetDispersionRecord> m_dicLinkedAgentLikeAboutnessDispersion;
        /// <summary>
        /// Per agent, averages over the speaker averages of the speakers linked to that agent, with
        /// matching dispersions in the next field.
        /// </summary>
        private Dictionary<Agent, LikeAboutnessRecord> m_dicIntraAgentSpeakerLikeAboutness;
        private Dictionary<Agent, LikeAboutnessSetDispersionRecord> m_dicIntraAgentSpeakerLikeAboutnessDispersion;
        /// <summary>
        /// Corpus-wide average over all per-agent averages; null until Analyse reaches its last
        /// phase.
        /// </summary>
        private LikeAboutnessRecord m_larInterAgentLikeAboutness;
        private LikeAboutnessSetDispersionRecord m_lasdrInterAgentLikeAboutnessDispersion;
        /// <summary>
        /// Shared calculator that returns a value count, an average and a dispersion for a sequence
        /// of doubles; CleanUpResults recreates it.
        /// </summary>
        private DispersionCalculator m_dispc;

        public LikeAboutnessAnalyser(Corpus cor)
            : base(cor) 
        {
            // Resolves the reference context and ontology at construction so that Analyse can
            // check them without a separate call.
            Prepare();
        }

        public int ArgumentationModelCount { get; private set; }
        public IReadOnlyDictionary<Agent, IEnumerable<ConceptReference>> LinkedAgentReferencedConcepts { get { return m_dicLinkedAgentReferencedConcepts; } }
        public UnorderedPairSet<Agent, LikeAboutnessRecord> LinkedAgentPairLikeAboutness { get { return m_upsLinkedAgentPairLikeAboutness; } }
        public IReadOnlyDictionary<Agent, LikeAboutnessRecord> LinkedAgentAverageLikeAboutness { get { return m_dicLinkedAgentAverageLikeAboutness; } }
        public IReadOnlyDictionary<Agent, LikeAboutnessSetDispersionRecord> LinkedAgentLikeAboutnessDispersion { get {  return m_dicLinkedAgentLikeAboutnessDispersion; } }
        public IReadOnlyDictionary<Agent, LikeAboutnessRecord> IntraAgentSpeakerLikeAboutness {  get { return m_dicIntraAgentSpeakerLikeAboutness; } }
        public IReadOnlyDictionary<Agent, LikeAboutnessSetDispersionRecord> IntraAgentSpeakerLikeAboutnessDispersion { get { return m_dicIntraAgentSpeakerLikeAboutnessDispersion; } }
        public LikeAboutnessRecord InterAgentLikeAboutness { get { return m_larInterAgentLikeAboutness; } }
        public LikeAboutnessSetDispersionRecord InterAgentLikeAboutnessDispersion {  get { return m_lasdrInterAgentLikeAboutnessDispersion; } }

        public override void Prepare()
        {
            base.Prepare();
            // Either value may come back null; Analyse then fails with a message instead of
            // computing anything.
            ReferenceContext = Dataset.GetReferenceContext();
            ReferenceOntology = Dataset.GetReferenceOntology();
        }

        public string ComposeLinkedAgentReferencedConceptsTable()
        {
            TextTableBuilder ttbAgentReferencedConcepts = new TextTableBuilder("\t");
            ttbAgentReferencedConcepts.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttbAgentReferencedConcepts.AddColumns("Concept Key", "Concept Identifier", "Concept Text", "Concept Abstraction Path");
            // Rows are ordered by agent Id so the output is stable. An agent with no referenced
            // concepts produces no rows at all.
            foreach (KeyValuePair<Agent, IEnumerable<ConceptReference>> kvpAgentReferencedConcepts in LinkedAgentReferencedConcepts.OrderBy(kvp => kvp.Key.Id))
            {
                foreach (ConceptReference concref in kvpAgentReferencedConcepts.Value)
                {
                    ttbAgentReferencedConcepts.BeginRow();
                    ttbAgentReferencedConcepts.AddRowItems(kvpAgentReferencedConcepts.Key.Key, kvpAgentReferencedConcepts.Key.Identifier, kvpAgentReferencedConcepts.Key.FullName);
                    // A reference that did not resolve to a concept still gets a row, marked
                    // "(unknown)" with the remaining concept cells left empty, so the column count
                    // stays fixed.
                    if (concref.IsNull)
                    {
                        ttbAgentReferencedConcepts.AddRowItems("(unknown)", String.Empty, String.Empty, String.Empty);
                    }
                    else
                    {
                        ttbAgentReferencedConcepts.AddRowItems(concref.BaseConcept.Key, concref.BaseConcept.Identifier, concref.BaseConcept.SimpleText, concref.AbstractionPathText);
                    }
                    ttbAgentReferencedConcepts.EndRow();
                }
            }
            return ttbAgentReferencedConcepts.Text;
        }

        public string ComposeLinkedAgentPairLikeAboutnessTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttbAgentPairLikeAboutness = new TextTableBuilder("\t");
            ttbAgentPairLikeAboutness.AddColumns("Agent 1 Key", "Agent 1 Identifier", "Agent 1 Full Name");
            ttbAgentPairLikeAboutness.AddColumns("Agent 2 Key", "Agent 2 Identifier", "Agent 2 Full Name");
            ttbAgentPairLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Coreference Factor");
            // Sorting by the first agent's Id and then the second's gives a stable order, but
            // which agent of a pair appears as Item1 depends on how the pair set stores it.
            foreach (KeyValuePair<(Agent, Agent), LikeAboutnessRecord> kvpAgentPairLikeAboutness in LinkedAgentPairLikeAboutness.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id))
            {
                ttbAgentPairLikeAboutness.BeginRow();
                ttbAgentPairLikeAboutness.AddRowItems(kvpAgentPairLikeAboutness.Key.Item1.Key, kvpAgentPairLikeAboutness.Key.Item1.Identifier, kvpAgentPairLikeAboutness.Key.Item1.FullName);
                ttbAgentPairLikeAboutness.AddRowItems(kvpAgentPairLikeAboutness.Key.Item2.Key, kvpAgentPairLikeAboutness.Key.Item2.Identifier, kvpAgentPairLikeAboutness.Key.Item2.FullName);
                // The count is formatted as a whole number and both ratios are rounded to
                // iDecimalDigits places.
                ttbAgentPairLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(kvpAgentPairLikeAboutness.Value.CommonReferenceCount), DataConversion.DoubleToText(kvpAgentPairLikeAboutness.Value.CommonReferenceRelative, iDecimalDigits), DataConversion.DoubleToText(kvpAgentPairLikeAboutness.Value.CoreferenceFactor, iDecimalDigits));
                ttbAgentPairLikeAboutness.EndRow();
            }
            return ttbAgentPairLikeAboutness.Text;
        }

        public string ComposeLinkedAgentAverageLikeAboutnessTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttbAgentAverageLikeAboutness = new TextTableBuilder("\t");
            ttbAgentAverageLikeAboutness.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttbAgentAverageLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Common Reference Dispersion", "Coreference Factor", "Coreference Factor Dispersion");
            foreach (KeyValuePair<Agent, LikeAboutnessRecord> kvpAgentAverageLikeAboutness in LinkedAgentAverageLikeAboutness.OrderBy(kvp => kvp.Key.Id))
            {
                ttbAgentAverageLikeAboutness.BeginRow();
                ttbAgentAverageLikeAboutness.AddRowItems(kvpAgentAverageLikeAboutness.Key.Key, kvpAgentAverageLikeAboutness.Key.Identifier, kvpAgentAverageLikeAboutness.Key.FullName);
                // Dispersions come from the separate dispersion dictionary under the same agent
                // key; Analyse adds to both dictionaries together, so the lookup finds every key
                // that the average dictionary has.
                ttbAgentAverageLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(kvpAgentAverageLikeAboutness.Value.CommonReferenceCount),
                                                         DataConversion.DoubleToText(kvpAgentAverageLikeAboutness.Value.CommonReferenceRelative, iDecimalDigits),
                                                         DataConversion.DoubleToText(LinkedAgentLikeAboutnessDispersion[kvpAgentAverageLikeAboutness.Key].CommonReferenceDispersion, iDecimalDigits),
                                                         DataConversion.DoubleToText(kvpAgentAverageLikeAboutness.Value.CoreferenceFactor, iDecimalDigits),
                                                         DataConversion.DoubleToText(LinkedAgentLikeAboutnessDispersion[kvpAgentAverageLikeAboutness.Key].CoreferenceFactorDispersion, iDecimalDigits));
                ttbAgentAverageLikeAboutness.EndRow();
            }
            return ttbAgentAverageLikeAboutness.Text;
        }

        /// <summary>
        /// Same layout as the linked-agent average table, but the figures describe how alike the
        /// speakers linked to each agent are, not how alike the agent is to other agents.
        /// </summary>
        public string ComposeIntraAgentSpeakerLikeAboutnessTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttbAgentAverageLikeAboutness = new TextTableBuilder("\t");
            ttbAgentAverageLikeAboutness.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttbAgentAverageLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Common Reference Dispersion", "Coreference Factor", "Coreference Factor Dispersion");
            foreach (KeyValuePair<Agent, LikeAboutnessRecord> kvpAgentAverageLikeAboutness in IntraAgentSpeakerLikeAboutness.OrderBy(kvp => kvp.Key.Id))
            {
                ttbAgentAverageLikeAboutness.BeginRow();
                ttbAgentAverageLikeAboutness.AddRowItems(kvpAgentAverageLikeAboutness.Key.Key, kvpAgentAverageLikeAboutness.Key.Identifier, kvpAgentAverageLikeAboutness.Key.FullName);
                ttbAgentAverageLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(kvpAgentAverageLikeAboutness.Value.CommonReferenceCount),
                                                         DataConversion.DoubleToText(kvpAgentAverageLikeAboutness.Value.CommonReferenceRelative, iDecimalDigits),
                                                         DataConversion.DoubleToText(IntraAgentSpeakerLikeAboutnessDispersion[kvpAgentAverageLikeAboutness.Key].CommonReferenceDispersion, iDecimalDigits),
                                                         DataConversion.DoubleToText(kvpAgentAverageLikeAboutness.Value.CoreferenceFactor, iDecimalDigits),
                                                         DataConversion.DoubleToText(IntraAgentSpeakerLikeAboutnessDispersion[kvpAgentAverageLikeAboutness.Key].CoreferenceFactorDispersion, iDecimalDigits));
                ttbAgentAverageLikeAboutness.EndRow();
            }
            return ttbAgentAverageLikeAboutness.Text;
        }

        /// <summary>
        /// Replaces every result with a new empty collection and sets the two inter-agent records
        /// to null. The properties and tables therefore show no data from an earlier run.
        /// </summary>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();
            ArgumentationModelCount = 0;
            m_dicLinkedAgentReferencedConcepts = new Dictionary<Agent, IEnumerable<ConceptReference>>();
            m_upsLinkedAgentPairLikeAboutness = new UnorderedPairSet<Agent, LikeAboutnessRecord>();
            m_dicLinkedAgentAverageLikeAboutness = new Dictionary<Agent, LikeAboutnessRecord>();
            m_dicLinkedAgentLikeAboutnessDispersion = new Dictionary<Agent, LikeAboutnessSetDispersionRecord>();
            m_dicIntraAgentSpeakerLikeAboutness = new Dictionary<Agent, LikeAboutnessRecord>();
            m_dicIntraAgentSpeakerLikeAboutnessDispersion = new Dictionary<Agent, LikeAboutnessSetDispersionRecord>();
            m_larInterAgentLikeAboutness = null;
            m_lasdrInterAgentLikeAboutnessDispersion = null;
            m_dispc = new DispersionCalculator();
        }

        protected override bool Analyse()
        {
            // Both reference objects are needed later: the ontology maps concepts and supplies the
            // concept total, and the context supplies the agent list.
            if (ReferenceContext == null)
            {
                FailMessage = $"A reference context for the active documents could not be determined, so the analytics cannot be carried out.";
                return false;
            }
            if (ReferenceOntology == null)
            {
                FailMessage = $"A reference ontology for the active documents could not be determined, so the analytics cannot be carried out.";
                return false;
            }
            // Only models that have an embedded ontology and at least one locution are analysed;
            // the map keeps each model's source document.
            Dictionary<ArgumentationModel, Document> dicModelToDocument = CollectArgumentationModels(arm => arm.EmbeddedOntology != null && arm.Locutions.Count > 0);
            if (dicModelToDocument.Count == 0)
            {
                FailMessage = $"There are no argumentation models with an embedded ontology and locutions in the corpus, so the analytics cannot be carried out.";
                return false;
            }
            // Six progress phases are announced. iPhase is passed by reference to AnalyseDatasets,
            // and each later stage advances it by one.
            StartProgressReporting(6);
            int iPhase = 0;
            ArgumentationModelCount = dicModelToDocument.Count;
            Dictionary<ArgumentationModel, Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness.LikeAboutnessAnalyser> dicLikeAboutnessAnalysers = AnalyseDatasets(dicModelToDocument.Keys.ToList(), arm => { return new Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness.LikeAboutnessAnalyser(arm); }, ref iPhase);
            // A null map means the per-model analysis did not succeed; false is returned without
            // setting a new FailMessage here.
            if (dicLikeAboutnessAnalysers == null)
            {
                return false;
            }
            OntologyElementCollection<Concept> ojsConcepts = ReferenceOntology.Concepts;
            // Merges each speaker's concepts across all models. Each concept is converted to a
            // reference in the reference ontology, so concepts from different embedded ontologies
            // can match, and the hash set drops any duplicate references.
            Dictionary<Speaker, HashSet<ConceptReference>> m_dicSpeakerReferencedConcepts = new Dictionary<Speaker, HashSet<ConceptReference>>();
            foreach (Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness.LikeAboutnessAnalyser eva in dicLikeAboutnessAnalysers.Values)
            {
                foreach (KeyValuePair<Speaker, IEnumerable<Concept>> dc in eva.SpeakerReferencedConcepts)
                {
                    if (!m_dicSpeakerReferencedConcepts.TryGetValue(dc.Key, out HashSet<ConceptReference>? dr))
                    {
                        dr = new HashSet<ConceptReference>();
                        m_dicSpeakerReferencedConcepts.Add(dc.Key, dr);
                    }
                    foreach (Concept conc in dc.Value)
                    {
                        dr.Add(ReferenceOntology.GetConceptReferenceFor(conc, true));
                    }
                }
            }
            UnorderedPairSet<Speaker, LikeAboutnessRecord> upsIntraSpeakerLikeAboutness = new UnorderedPairSet<Speaker, LikeAboutnessRecord>();
            foreach (Speaker spr1 in m_dicSpeakerReferencedConcepts.Keys)
            {
                foreach (Speaker spr2 in m_dicSpeakerReferencedConcepts.Keys)
                {
                    // Skipping self-pairs and pairs already stored in the reverse order means each
                    // unordered speaker pair is computed once.
                    if (spr1 != spr2 && !upsIntraSpeakerLikeAboutness.ContainsKeyPair(spr1, spr2))
                    {
                        int cnt1 = m_dicSpeakerReferencedConcepts[spr1].Intersect(m_dicSpeakerReferencedConcepts[spr2]).Count();
                        int cnt2 = m_dicSpeakerReferencedConcepts[spr1].Union(m_dicSpeakerReferencedConcepts[spr2]).Count();
                        // For example, if A refers to {c1,c2,c3}, B refers to {c2,c3,c4} and the
                        // ontology has 10 concepts, then the count is 2, the relative value is
                        // 2/10 = 0.2 and the factor is 2/4 = 0.5. When the union is empty, the
                        // factor is set to 0.0 instead of dividing by zero.
                        LikeAboutnessRecord lar = new LikeAboutnessRecord(cnt1, (double)cnt1 / (double)ojsConcepts.Count, cnt2 == 0 ? 0.0 : (double)cnt1 / (double)cnt2);
                        upsIntraSpeakerLikeAboutness.Add(spr1, spr2, lar);
                    }
                }
            }
            Dictionary<Speaker, LikeAboutnessRecord> dicSpeakerAverageLikeAboutness = new Dictionary<Speaker, LikeAboutnessRecord>();
            foreach (Speaker spr in upsIntraSpeakerLikeAboutness.Keys)
            {
                // The slice holds a speaker's records with each partner. If partners give factors
                // 0.5 and 0.25, the average factor is 0.375, and the counts of both pairs are
                // summed. The dispersions computed here are not kept.
                IReadOnlyDictionary<Speaker, LikeAboutnessRecord> dicSpeakerLikeAboutness = upsIntraSpeakerLikeAboutness.Slice(spr);
                (int iValueCount, double rAverage, double rDispersion) denRelativeStatistics = m_dispc.CalculateAverageAndDispersion(dicSpeakerLikeAboutness.Values.Select(lar => lar.CommonReferenceRelative));
                double rAverageRelCommRefLeagueCount = denRelativeStatistics.rAverage;
                (int iValueCount, double rAverage, double rDispersion) denCorFactorStatistics = m_dispc.CalculateAverageAndDispersion(dicSpeakerLikeAboutness.Values.Select(lar => lar.CoreferenceFactor));
                double rAverageCorFactor = denCorFactorStatistics.rAverage;
                dicSpeakerAverageLikeAboutness.Add(spr, new LikeAboutnessRecord(dicSpeakerLikeAboutness.Values.Sum(lar => lar.CommonReferenceCount),
                                                                                rAverageRelCommRefLeagueCount,
                                                                                rAverageCorFactor));
            }
            ReportProgress(++iPhase);
            // Agents and concepts are compared by identifier, so objects for the same agent or
            // concept that come from different models merge into one key and one set entry.
            Dictionary<Agent, HashSet<Concept>> dicAgentReferencedConcepts = new Dictionary<Agent, HashSet<Concept>>(new IdentifiedElementComparer<Agent>());
            foreach (Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness.LikeAboutnessAnalyser eva in dicLikeAboutnessAnalysers.Values)
            {
                foreach(KeyValuePair<Agent, IEnumerable<Concept>> dc in eva.LinkedAgentReferencedConcepts)
                {
                    if (!dicAgentReferencedConcepts.TryGetValue(dc.Key, out HashSet<Concept>? hsReferencedConcepts))
                    {
                        hsReferencedConcepts = new HashSet<Concept>(new IdentifiedElementComparer<Concept>());
                        dicAgentReferencedConcepts.Add(dc.Key, hsReferencedConcepts);
                    }
                    foreach (Concept con in dc.Value)
                    {
                        hsReferencedConcepts.Add(con);
                    }
                }
            }
            ReportProgress(++iPhase);
            IdentifiedElementComparer<Concept> iecConcept = new IdentifiedElementComparer<Concept>();
            foreach (Agent agt in ReferenceContext.Agents)
            {
                // Every agent in the reference context gets an entry, looked up by identifier in
                // the merged map. The Select is deferred, so the mapping to concept references
                // happens when the table is composed.
                m_dicLinkedAgentReferencedConcepts.Add(agt, dicAgentReferencedConcepts.GetByIdentifier(agt).Select(con => ReferenceOntology.GetConceptReferenceFor(con, true)));
                foreach (Agent ag2 in ReferenceContext.Agents)
                {
                    // The same pair rules as for speakers apply. Here the intersection and union
                    // use the identifier comparer explicitly, because the set from the first agent
                    // would otherwise bring its own comparer only to the union and intersection it
                    // creates.
                    if (agt != ag2 && !LinkedAgentPairLikeAboutness.ContainsKeyPair(agt, ag2))
                    {
                        int cnt1 = dicAgentReferencedConcepts.GetByIdentifier(agt).Intersect(dicAgentReferencedConcepts.GetByIdentifier(ag2), iecConcept).Count();
                        int cnt2 = dicAgentReferencedConcepts.GetByIdentifier(agt).Union(dicAgentReferencedConcepts.GetByIdentifier(ag2), iecConcept).Count();
                        // Uses the same formula as the speaker pairs: shared count, shared count
                        // over the total number of concepts in the reference ontology, and shared
                        // count over combined count.
                        LikeAboutnessRecord lar = new LikeAboutnessRecord(cnt1, (double)cnt1 / (double)ojsConcepts.Count, cnt2 == 0 ? 0.0 : (double)cnt1 / (double)cnt2);
                        LinkedAgentPairLikeAboutness.Add(agt, ag2, lar);
                    }
                }
            }
            ReportProgress(++iPhase);
            // Each agent that appears in some pair gets an average record and a dispersion record.
            // The count field is the sum of the counts of its pairs, not an average.
            foreach (Agent agt in LinkedAgentPairLikeAboutness.Keys)
            {
                IReadOnlyDictionary<Agent, LikeAboutnessRecord> dicLikeAboutness = LinkedAgentPairLikeAboutness.Slice(agt);
                (int iValueCount, double rAverage, double rDispersion) denRelativeStatistics = m_dispc.CalculateAverageAndDispersion(dicLikeAboutness.Values.Select(lar => lar.CommonReferenceRelative));
                double rAverageRelCommRef = denRelativeStatistics.rAverage;
                double rDispersionRelCommRef = denRelativeStatistics.rDispersion;
                (int iValueCount, double rAverage, double rDispersion) denCorFactorStatistics = m_dispc.CalculateAverageAndDispersion(dicLikeAboutness.Values.Select(lar => lar.CoreferenceFactor));
                double rAverageCorFactor = denCorFactorStatistics.rAverage;
                double rDispersionCorFactor = denCorFactorStatistics.rDispersion;
                m_dicLinkedAgentAverageLikeAboutness.Add(agt, new LikeAboutnessRecord(dicLikeAboutness.Values.Sum(lar => lar.CommonReferenceCount),
                                                                                      rAverageRelCommRef,
                                                                                      rAverageCorFactor));
                m_dicLinkedAgentLikeAboutnessDispersion.Add(agt, new LikeAboutnessSetDispersionRecord(rDispersionRelCommRef, rDispersionCorFactor));
            }
            ReportProgress(++iPhase);
            foreach (Agent agt in LinkedAgentPairLikeAboutness.Keys)
            {
                // Picks the speakers linked to this agent by identifier, keeping only those that
                // have an average, that is, speakers that took part in at least one pair. The
                // query is deferred and is evaluated again by both statistics calls and by the
                // Sum.
                IEnumerable<LikeAboutnessRecord> lars = m_dicSpeakerReferencedConcepts.Keys.Where(sp => dicSpeakerAverageLikeAboutness.ContainsKey(sp) && sp.LinkedAgents.Any(agFind => agFind.Identifier == agt.Identifier)).Select(sp => dicSpeakerAverageLikeAboutness[sp]);
                (int iValueCount, double rAverage, double rDispersion) denRelativeStatistics = m_dispc.CalculateAverageAndDispersion(lars.Select(lar => lar.CommonReferenceRelative));
                double rAverageRelCommRef = denRelativeStatistics.rAverage;
                double rDispersionRelCommRef = denRelativeStatistics.rDispersion;
                (int iValueCount, double rAverage, double rDispersion) denCorFactorStatistics = m_dispc.CalculateAverageAndDispersion(lars.Select(lar => lar.CoreferenceFactor));
                double rAverageCorFactor = denCorFactorStatistics.rAverage;
                double rDispersionCorFactor = denCorFactorStatistics.rDispersion;
                // If no linked speaker qualifies, the sequence is empty; the count becomes 0, and
                // the averages are whatever the calculator returns for no values.
                m_dicIntraAgentSpeakerLikeAboutness.Add(agt, new LikeAboutnessRecord(lars.Sum(lar => lar.CommonReferenceCount),
                                                                                     rAverageRelCommRef,
                                                                                     rAverageCorFactor));
                m_dicIntraAgentSpeakerLikeAboutnessDispersion.Add(agt, new LikeAboutnessSetDispersionRecord(rDispersionRelCommRef, rDispersionCorFactor));
            }
            ReportProgress(++iPhase);
            (int iValueCount, double rAverage, double rDispersion) denRelativeStatisticsAll = m_dispc.CalculateAverageAndDispersion(m_dicLinkedAgentAverageLikeAboutness.Values.Select(lar => lar.CommonReferenceRelative));
            double rAverageRelCommRefAll = denRelativeStatisticsAll.rAverage;
            double rDispersionRelCommRefAll = denRelativeStatisticsAll.rDispersion;
            (int iValueCount, double rAverage, double rDispersion) denCorFactorStatisticsAll = m_dispc.CalculateAverageAndDispersion(m_dicLinkedAgentAverageLikeAboutness.Values.Select(lar => lar.CoreferenceFactor));
            double rAverageCorFactorAll = denCorFactorStatisticsAll.rAverage;
            double rDispersionCorFactorAll = denCorFactorStatisticsAll.rDispersion;            
            m_larInterAgentLikeAboutness = new LikeAboutnessRecord(m_dicLinkedAgentAverageLikeAboutness.Values.Sum(lar => lar.CommonReferenceCount),
                                                                   rAverageRelCommRefAll,
                                                                   rAverageCorFactorAll);
            m_lasdrInterAgentLikeAboutnessDispersion = new LikeAboutnessSetDispersionRecord(rDispersionRelCommRefAll, rDispersionCorFactorAll);
            // The final phase completes the announced six before reporting ends. Returning true
            // tells the base class that all result fields are populated.
            ReportProgress(++iPhase);
            EndProgressReporting();

            return true;
        }
    }
}
