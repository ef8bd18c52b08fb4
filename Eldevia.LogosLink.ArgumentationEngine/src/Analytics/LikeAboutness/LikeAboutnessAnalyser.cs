/*
 * Measures how far the speakers of an argumentation model, and the context agents linked to them,
 * refer to the same concepts of the model's embedded ontology. Analyse first collects each
 * speaker's distinct denoted concepts and scores each unordered pair of speakers by the concepts
 * they share. It then condenses the pair scores into per-speaker averages with a dispersion, and
 * those into one inter-speaker figure. When the model carries a context, the same steps run again
 * over agents, whose concepts are pooled from their linked speakers, and each agent also gets a
 * summary of its speakers' averages. CleanUpResults resets every result holder before a run, and
 * the Compose methods only read the filled results to build tab-separated text tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.Basics.DataProcessing;
namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness
{
    /// <summary>
    /// The public properties expose the result fields directly. The results mean something only
    /// after a successful Analyse, and the agent-level results also need the model's embedded
    /// context.
    /// </summary>
    public class LikeAboutnessAnalyser : DatasetAnalyser<ArgumentationModel>
    {
        #region Construction

        public LikeAboutnessAnalyser(ArgumentationModel arm)
            : base(arm)
        {
            Prepare();
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Each value is the deferred distinct query built in Analyse, not a materialised list, so
        /// it is evaluated again against the speaker's locutions every time it is enumerated.
        /// </summary>
        public IReadOnlyDictionary<Speaker, IEnumerable<Concept>> SpeakerReferencedConcepts
        {
            get { return m_dicSpeakerReferencedConcepts; }
        }

        /// <summary>
        /// Analyse adds its records through this property, so it must keep returning the instance
        /// held in the field. There is one record for each unordered pair of distinct speakers.
        /// </summary>
        public UnorderedPairSet<Speaker, LikeAboutnessRecord> SpeakerPairLikeAboutness
        {
            get { return m_upsSpeakerPairLikeAboutness; }
        }

        public IReadOnlyDictionary<Speaker, LikeAboutnessRecord> SpeakerAverageLikeAboutness
        {
            get { return m_dicSpeakerAverageLikeAboutness; }
        }

        public IReadOnlyDictionary<Speaker, LikeAboutnessSetDispersionRecord> SpeakerLikeAboutnessDispersion
        {
            get { return m_dicSpeakerLikeAboutnessDispersion; }
        }

        /// <summary>
        /// Null after CleanUpResults and stays null unless Analyse gets past its two early checks.
        /// </summary>
        public LikeAboutnessRecord InterSpeakerLikeAboutness
        {
            get { return m_larInterSpeaker; }
        }

        public LikeAboutnessSetDispersionRecord InterSpeakerLikeAboutnessDispersion
        {
            get { return m_lasdrInterSpeaker; }
        }

        /// <summary>
        /// Stays empty when the model has no embedded context, and the later agent dictionaries and
        /// inter-agent records stay empty or null with it. Analyse still reports success in that
        /// case.
        /// </summary>
        public IReadOnlyDictionary<Agent, IEnumerable<Concept>> LinkedAgentReferencedConcepts
        {
            get { return m_dicLinkedAgentReferencedConcepts; }
        }

        public UnorderedPairSet<Agent, LikeAboutnessRecord> LinkedAgentPairLikeAboutness
        {
            get { return m_upsLinkedAgentPairLikeAboutness; }
        }

        public IReadOnlyDictionary<Agent, LikeAboutnessRecord> LinkedAgentAverageLikeAboutness
        {
            get { return m_dicLinkedAgentAverageLikeAboutness; }
        }

        public IReadOnlyDictionary<Agent, LikeAboutnessSetDispersionRecord> LinkedAgentLikeAboutnessDispersion
        {
            get { return m_dicLinkedAgentLikeAboutnessDispersion; }
        }

        /// <summary>
        /// Keyed by agent, but each record summarises the average records of the speakers linked to
        /// that agent, not agent-pair scores.
        /// </summary>
        public IReadOnlyDictionary<Agent, LikeAboutnessRecord> IntraAgentSpeakerLikeAboutness
        {
            get { return m_dicIntraAgentSpeakerLikeAboutness; }
        }

        public IReadOnlyDictionary<Agent, LikeAboutnessSetDispersionRecord> IntraAgentSpeakerLikeAboutnessDispersion
        {
            get { return m_dicIntraAgentSpeakerLikeAboutnessDispersion; }
        }

        public LikeAboutnessRecord InterAgentLikeAboutness
        {
            get { return m_larInterAgent; }
        }

        public LikeAboutnessSetDispersionRecord InterAgentLikeAboutnessDispersion
        {
            get { return m_lasdrInterAgent; }
        }

        #endregion
        #region Report Generation

        /// <summary>
        /// Emits one row per speaker and referenced concept, with speakers ordered by Id. A speaker
        /// who referenced no concept contributes no row at all.
        /// </summary>
        public string ComposeSpeakerReferencedConceptsTable()
        {
            TextTableBuilder ttbAssimilatedConcepts = new TextTableBuilder("\t");

            ttbAssimilatedConcepts.AddColumns("Speaker Key", "Speaker Name");
            ttbAssimilatedConcepts.AddColumns("Concept Key", "Concept Identifier", "Concept Text");

            foreach(var valConcepts in from kvp in SpeakerReferencedConcepts orderby kvp.Key.Id select kvp)
            {
                foreach(var ds in valConcepts.Value)
                {
                    ttbAssimilatedConcepts.BeginRow();
                    ttbAssimilatedConcepts.AddRowItems(valConcepts.Key.Key, valConcepts.Key.Name);
                    ttbAssimilatedConcepts.AddRowItems(ds.Key, ds.Identifier, ds.SimpleText);
                    ttbAssimilatedConcepts.EndRow();
                }
            }

            return ttbAssimilatedConcepts.Text;
        }

        /// <summary>
        /// Rows are ordered by the first speaker's Id, then the second's. iDecimalDigits sets the
        /// precision of the two ratio columns only, because the count is rendered as an integer.
        /// </summary>
        public string ComposeSpeakerPairLikeAboutnessTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttbSpeakerLevelPairLikeAboutness = new TextTableBuilder("\t");

            ttbSpeakerLevelPairLikeAboutness.AddColumns("Speaker 1 Key", "Speaker 1 Name");
            ttbSpeakerLevelPairLikeAboutness.AddColumns("Speaker 2 Key", "Speaker 2 Name");
            ttbSpeakerLevelPairLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Coreference Factor");

            foreach(var valPairs in from kvp in SpeakerPairLikeAboutness orderby kvp.Key.Item1.Id, kvp.Key.Item2.Id select kvp)
            {
                ttbSpeakerLevelPairLikeAboutness.BeginRow();
                ttbSpeakerLevelPairLikeAboutness.AddRowItems(valPairs.Key.Item1.Key, valPairs.Key.Item1.Name);
                ttbSpeakerLevelPairLikeAboutness.AddRowItems(valPairs.Key.Item2.Key, valPairs.Key.Item2.Name);
                ttbSpeakerLevelPairLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(valPairs.Value.CommonReferenceCount),
                    DataConversion.DoubleToText(valPairs.Value.CommonReferenceRelative, iDecimalDigits),
                    DataConversion.DoubleToText(valPairs.Value.CoreferenceFactor, iDecimalDigits));
                ttbSpeakerLevelPairLikeAboutness.EndRow();
            }

            return ttbSpeakerLevelPairLikeAboutness.Text;
        }

        /// <summary>
        /// Each row joins a speaker's average record with its dispersion record. The indexer lookup
        /// finds a match because Analyse fills both dictionaries for the same speakers in the same
        /// loop.
        /// </summary>
        public string ComposeSpeakerAverageLikeAboutnessTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttbSpeakerLevelAverageLikeAboutness = new TextTableBuilder("\t");

            ttbSpeakerLevelAverageLikeAboutness.AddColumns("Speaker Key", "Speaker Name");
            ttbSpeakerLevelAverageLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Common Reference Dispersion", 
                "Coreference Factor", "Coreference Factor Dispersion");

            foreach(var valAverage in from kvp in SpeakerAverageLikeAboutness orderby kvp.Key.Id select kvp)
            {
                ttbSpeakerLevelAverageLikeAboutness.BeginRow();
                ttbSpeakerLevelAverageLikeAboutness.AddRowItems(valAverage.Key.Key, valAverage.Key.Name);
                ttbSpeakerLevelAverageLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(valAverage.Value.CommonReferenceCount),
                    DataConversion.DoubleToText(valAverage.Value.CommonReferenceRelative, iDecimalDigits),
                    DataConversion.DoubleToText(SpeakerLikeAboutnessDispersion[valAverage.Key].CommonReferenceDispersion, iDecimalDigits),
                    DataConversion.DoubleToText(valAverage.Value.CoreferenceFactor, iDecimalDigits),
                    DataConversion.DoubleToText(SpeakerLikeAboutnessDispersion[valAverage.Key].CoreferenceFactorDispersion, iDecimalDigits));
                ttbSpeakerLevelAverageLikeAboutness.EndRow();
            }

            return ttbSpeakerLevelAverageLikeAboutness.Text;
        }

        /// <summary>
        /// Same layout as the speaker concepts table, except that each concept list here is a
        /// materialised list pooled from the agent's linked speakers.
        /// </summary>
        public string ComposeLinkedAgentReferencedConceptsTable()
        {
            TextTableBuilder ttbAssimilatedConcepts = new TextTableBuilder("\t");

            ttbAssimilatedConcepts.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttbAssimilatedConcepts.AddColumns("Concept Key", "Concept Identifier", "Concept Text");

            foreach(var valConcepts in from kvp in LinkedAgentReferencedConcepts orderby kvp.Key.Id select kvp)
            {
                foreach(var ds in valConcepts.Value)
                {
                    ttbAssimilatedConcepts.BeginRow();
                    ttbAssimilatedConcepts.AddRowItems(valConcepts.Key.Key, valConcepts.Key.Identifier, valConcepts.Key.FullName);
                    ttbAssimilatedConcepts.AddRowItems(ds.Key, ds.Identifier, ds.SimpleText);
                    ttbAssimilatedConcepts.EndRow();
                }
            }

            return ttbAssimilatedConcepts.Text;
        }

        /// <summary>
        /// Same ordering and formatting rules as the speaker pair table, with three identifying
        /// columns per agent.
        /// </summary>
        public string ComposeLinkedAgentPairLikeAboutnessTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttbAgentLevelPairLikeAboutness = new TextTableBuilder("\t");

            ttbAgentLevelPairLikeAboutness.AddColumns("Agent 1 Key", "Agent 1 Identifier", "Agent 1 Full Name");
            ttbAgentLevelPairLikeAboutness.AddColumns("Agent 2 Key", "Agent 2 Identifier", "Agent 2 Full Name");
            ttbAgentLevelPairLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Coreference Factor");

            foreach(var valPairs in from kvp in LinkedAgentPairLikeAboutness orderby kvp.Key.Item1.Id, kvp.Key.Item2.Id select kvp)
            {
                ttbAgentLevelPairLikeAboutness.BeginRow();
                ttbAgentLevelPairLikeAboutness.AddRowItems(valPairs.Key.Item1.Key, valPairs.Key.Item1.Identifier, valPairs.Key.Item1.FullName);
                ttbAgentLevelPairLikeAboutness.AddRowItems(valPairs.Key.Item2.Key, valPairs.Key.Item2.Identifier, valPairs.Key.Item2.FullName);
                ttbAgentLevelPairLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(valPairs.Value.CommonReferenceCount),
                    DataConversion.DoubleToText(valPairs.Value.CommonReferenceRelative, iDecimalDigits),
                    DataConversion.DoubleToText(valPairs.Value.CoreferenceFactor, iDecimalDigits));
                ttbAgentLevelPairLikeAboutness.EndRow();
            }

            return ttbAgentLevelPairLikeAboutness.Text;
        }

        /// <summary>
        /// The dispersion lookups find a match because both agent dictionaries are filled for the
        /// same agents in one loop of Analyse.
        /// </summary>
        public string ComposeLinkedAgentAverageLikeAboutnessTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttbAgentLevelAverageLikeAboutness = new TextTableBuilder("\t");

            ttbAgentLevelAverageLikeAboutness.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttbAgentLevelAverageLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Common Reference Dispersion",
                "Coreference Factor", "Coreference Factor Dispersion");

            foreach (var valAverage in from kvp in LinkedAgentAverageLikeAboutness orderby kvp.Key.Id select kvp)
            {
                ttbAgentLevelAverageLikeAboutness.BeginRow();
                ttbAgentLevelAverageLikeAboutness.AddRowItems(valAverage.Key.Key, valAverage.Key.Identifier, valAverage.Key.FullName);
                ttbAgentLevelAverageLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(valAverage.Value.CommonReferenceCount),
                    DataConversion.DoubleToText(valAverage.Value.CommonReferenceRelative, iDecimalDigits),
                    DataConversion.DoubleToText(LinkedAgentLikeAboutnessDispersion[valAverage.Key].CommonReferenceDispersion, iDecimalDigits),
                    DataConversion.DoubleToText(valAverage.Value.CoreferenceFactor, iDecimalDigits),
                    DataConversion.DoubleToText(LinkedAgentLikeAboutnessDispersion[valAverage.Key].CoreferenceFactorDispersion, iDecimalDigits));
                ttbAgentLevelAverageLikeAboutness.EndRow();
            }

            return ttbAgentLevelAverageLikeAboutness.Text;
        }

        /// <summary>
        /// The layout matches the agent average table, but the figures come from the intra-agent
        /// dictionaries, that is, from averages of the linked speakers' own averages.
        /// </summary>
        public string ComposeIntraAgentSpeakerLikeAboutnessTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttbAgentLevelAverageLikeAboutness = new TextTableBuilder("\t");

            ttbAgentLevelAverageLikeAboutness.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttbAgentLevelAverageLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Common Reference Dispersion",
                "Coreference Factor", "Coreference Factor Dispersion");

            foreach(var valAverage in from kvp in IntraAgentSpeakerLikeAboutness orderby kvp.Key.Id select kvp)
            {
                ttbAgentLevelAverageLikeAboutness.BeginRow();
                ttbAgentLevelAverageLikeAboutness.AddRowItems(valAverage.Key.Key, valAverage.Key.Identifier, valAverage.Key.FullName);
                ttbAgentLevelAverageLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(valAverage.Value.CommonReferenceCount),
                    DataConversion.DoubleToText(valAverage.Value.CommonReferenceRelative, iDecimalDigits),
                    DataConversion.DoubleToText(IntraAgentSpeakerLikeAboutnessDispersion[valAverage.Key].CommonReferenceDispersion, iDecimalDigits),
                    DataConversion.DoubleToText(valAverage.Value.CoreferenceFactor, iDecimalDigits),
                    DataConversion.DoubleToText(IntraAgentSpeakerLikeAboutnessDispersion[valAverage.Key].CoreferenceFactorDispersion, iDecimalDigits));
                ttbAgentLevelAverageLikeAboutness.EndRow();
            }

            return ttbAgentLevelAverageLikeAboutness.Text;
        }

        #endregion
        #region Overrides

        /// <summary>
        /// Runs the base cleanup first, then replaces every collection with a new empty one and
        /// sets the single records of both levels to null. As a result, figures from an earlier run
        /// cannot mix with a new one.
        /// </summary>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();

            m_dicSpeakerReferencedConcepts = new Dictionary<Speaker, IEnumerable<Concept>>();
            m_upsSpeakerPairLikeAboutness = new UnorderedPairSet<Speaker, LikeAboutnessRecord>();
            m_dicSpeakerAverageLikeAboutness = new Dictionary<Speaker,LikeAboutnessRecord>();
            m_dicSpeakerLikeAboutnessDispersion = new Dictionary<Speaker,LikeAboutnessSetDispersionRecord>();
            m_larInterSpeaker = null;
            m_lasdrInterSpeaker = null;

            m_dicLinkedAgentReferencedConcepts = new Dictionary<Agent, IEnumerable<Concept>>();
            m_upsLinkedAgentPairLikeAboutness = new UnorderedPairSet<Agent, LikeAboutnessRecord>();
            m_dicLinkedAgentAverageLikeAboutness = new Dictionary<Agent, LikeAboutnessRecord>();
            m_dicLinkedAgentLikeAboutnessDispersion = new Dictionary<Agent, LikeAboutnessSetDispersionRecord>();
            m_dicIntraAgentSpeakerLikeAboutness = new Dictionary<Agent, LikeAboutnessRecord>();
            m_dicIntraAgentSpeakerLikeAboutnessDispersion = new Dictionary<Agent, LikeAboutnessSetDispersionRecord>();
            m_larInterAgent = null;
            m_lasdrInterAgent = null;
        }

        // ReSharper disable PossibleMultipleEnumeration
        protected override bool Analyse()
        {
            // Matches the nine ReportProgress calls made when a context is present. Without a
            // context, only the first five run before EndProgressReporting.
            const int ciProgressMultiple = 9;
            int iProgressCount = 0;

            // Both checks return before progress reporting starts, so a failed run calls neither
            // StartProgressReporting nor EndProgressReporting.
            if(Dataset.EmbeddedOntology == null)
            {
                FailMessage = "The argumentation model has no embedded ontology, so the analytics cannot be carried out.";
                return false;
            }

            if(Dataset.Locutions.Count == 0)
            {
                FailMessage = "There are no locutions in the model, so the analytics cannot be carried out.";
                return false;
            }

            StartProgressReporting(ciProgressMultiple);

            // The total number of concepts in the ontology is the denominator of every
            // CommonReferenceRelative value computed below.
            var oClst = Dataset.EmbeddedOntology.Concepts;

            ReportProgress(++iProgressCount);
            //  Referenced concepts by speaker.

            IEnumerable<Speaker> esSpeakers = Dataset.Speakers;
            // Pairs each speaker with the distinct targets of all denotations across that
            // speaker's locutions. ToList fixes the list of tuples, but the concept part stays a
            // deferred query that runs again each time Intersect, Union or a later reader
            // enumerates it.
            var esTups = esSpeakers.Select(sp => (
                sp, 
                (from den in from loc in sp.Locutions from den in loc.Denotations select den select den.Target).Distinct())).ToList();

            ReportProgress(++iProgressCount);
            // Walks every ordered pair of tuples. The inequality skips a speaker paired with
            // itself, and ContainsKeyPair admits only the first ordering of each unordered pair,
            // so n speakers yield n(n-1)/2 records.
            foreach(var (spO, clstO) in esTups)
            {
                m_dicSpeakerReferencedConcepts.Add(spO, clstO);

                foreach(var (spI, clstI) in esTups)
                {
                    if(spO != spI && !SpeakerPairLikeAboutness.ContainsKeyPair(spO, spI))
                    {
                        // Example: speaker A refers to c1, c2 and c3, and speaker B to c2, c3 and
                        // c4, in a 10-concept ontology. The intersection is 2 and the union is 4,
                        // so the record holds count 2, relative 0.2 and coreference factor 0.5.
                        int iIntersectionCount = clstO.Intersect(clstI).Count();
                        int iUnionCount = clstO.Union(clstI).Count();

                        // Math.Max(union, 1) gives two speakers with no concepts a factor of 0
                        // instead of 0/0. The relative uses double division, so an ontology with
                        // no concepts gives NaN or infinity rather than an exception.
                        LikeAboutnessRecord lmrPairs = new LikeAboutnessRecord(iIntersectionCount,
                            (double) iIntersectionCount / oClst.Count, (double) iIntersectionCount / Math.Max(iUnionCount, 1));

                        SpeakerPairLikeAboutness.Add(spO, spI, lmrPairs);
                    }
                }
            }

            ReportProgress(++iProgressCount);
            //  Speaker statistics.
            foreach(var spO in SpeakerPairLikeAboutness.Keys)
            {
                var dicSpeakerPairLikeAboutness = SpeakerPairLikeAboutness.Slice(spO);

                var (dsAverageCommonReferenceRelative, dsDispersionCommonReferenceRelative) =
                    CalculateAverageAndDispersion(dicSpeakerPairLikeAboutness.Values.Select(lmr => lmr.CommonReferenceRelative));

                var (dsAverageCoreferenceFactor, dsDispersionCoreferenceFactor) =
                    CalculateAverageAndDispersion(dicSpeakerPairLikeAboutness.Values.Select(lmr => lmr.CoreferenceFactor));

                // The average and dispersion dictionaries are added to together, so they always
                // share the same keys, which the table methods rely on.
                m_dicSpeakerAverageLikeAboutness.Add(spO,
                    new LikeAboutnessRecord(dicSpeakerPairLikeAboutness.Values.Sum(lmr => lmr.CommonReferenceCount),
                        dsAverageCommonReferenceRelative,
                        dsAverageCoreferenceFactor));

                m_dicSpeakerLikeAboutnessDispersion.Add(spO,
                    new LikeAboutnessSetDispersionRecord(dsDispersionCommonReferenceRelative,
                        dsDispersionCoreferenceFactor));
            }

            ReportProgress(++iProgressCount);
            //  Inter-speaker statistics.

            var (dsInterSpeakerAverageCommonReferenceRelative, dsInterSpeakerDispersionCommonReferenceRelative) =
                CalculateAverageAndDispersion(from lmrT in m_dicSpeakerAverageLikeAboutness.Values select lmrT.CommonReferenceRelative);

            var (dsInterSpeakerAverageCoreferenceFactor, dsInterSpeakerDispersionCoreferenceFactor) =
                CalculateAverageAndDispersion(from lmrT in m_dicSpeakerAverageLikeAboutness.Values select lmrT.CoreferenceFactor);

            m_larInterSpeaker = new LikeAboutnessRecord(
                m_dicSpeakerAverageLikeAboutness.Values.Sum(lar => lar.CommonReferenceCount),
                dsInterSpeakerAverageCommonReferenceRelative,
                dsInterSpeakerAverageCoreferenceFactor);

            m_lasdrInterSpeaker = new LikeAboutnessSetDispersionRecord(dsInterSpeakerDispersionCommonReferenceRelative,
                dsInterSpeakerDispersionCoreferenceFactor);

            ReportProgress(++iProgressCount);
            //  Linked agents analysis.
            if(Dataset.EmbeddedContext != null)
            {
                // Every agent starts with an empty list, so an agent with no linked speaker still
                // takes part in the pairing, with no concepts.
                Dictionary<Agent, List<Concept>> dicLinkedAssimilatedConcepts = Dataset.EmbeddedContext.Agents.ToDictionary(ag => ag, 
                    _ => new List<Concept>());

                foreach(Agent agO in dicLinkedAssimilatedConcepts.Keys)
                {
                    // Pools the concepts of all speakers whose LinkedAgents contain the agent;
                    // Distinct drops concepts that several of them share. Example: speakers
                    // referencing {c1, c2} and {c2, c5} who are both linked to agent X give X the
                    // list c1, c2, c5.
                    var enSelectedConcepts = from tup in esTups where tup.sp.LinkedAgents.Contains(agO) 
                        from tup3 in tup.Item2 select tup3;

                    dicLinkedAssimilatedConcepts[agO].AddRange(enSelectedConcepts.Distinct());
                }

                List<(Agent, List<Concept>)> lstAgent = (from kvp in dicLinkedAssimilatedConcepts select (kvp.Key, kvp.Value)).ToList();

                ReportProgress(++iProgressCount);
                // Uses the same pairing rule and ratios as the speaker level: one record per
                // unordered pair of distinct agents, with the intersection divided by the ontology
                // size and by the union floored at 1.
                foreach(var (agO, lstConceptM) in lstAgent)
                {
                    // Unlike the speaker entries, these values are lists already filled by
                    // AddRange, so they no longer follow changes in the model.
                    m_dicLinkedAgentReferencedConcepts.Add(agO, lstConceptM);

                    foreach(var (agI, lstConceptI) in lstAgent)
                    {
                        if(agO != agI && !LinkedAgentPairLikeAboutness.ContainsKeyPair(agO, agI))
                        {
                            int iIntersectionCount = lstConceptM.Intersect(lstConceptI).Count();
                            int iUnionCount = lstConceptM.Union(lstConceptI).Count();

                            LikeAboutnessRecord lmrPairs = new LikeAboutnessRecord(iIntersectionCount,
                                (double) iIntersectionCount / oClst.Count, (double) iIntersectionCount / Math.Max(iUnionCount, 1));

                            LinkedAgentPairLikeAboutness.Add(agO, agI, lmrPairs);
                        }
                    }
                }

                ReportProgress(++iProgressCount);
                //  Agent statistics.
                foreach (Agent agO in LinkedAgentPairLikeAboutness.Keys)
                {
                    var dicLinkedAgentPairLikeAboutness = LinkedAgentPairLikeAboutness.Slice(agO);
                    
                    var (dsAgentAverageCommonReferenceRelative, dsAgentDispersionCommonReferenceRelative) =
                        CalculateAverageAndDispersion(dicLinkedAgentPairLikeAboutness.Values.Select(lmr => lmr.CommonReferenceRelative));

                    var (dsAgentAverageCoreferenceFactor, dsAgentDispersionCoreferenceFactor) =
                        CalculateAverageAndDispersion(dicLinkedAgentPairLikeAboutness.Values.Select(lmr => lmr.CoreferenceFactor));

                    m_dicLinkedAgentAverageLikeAboutness.Add(agO,
                        new LikeAboutnessRecord(dicLinkedAgentPairLikeAboutness.Values.Sum(lmr => lmr.CommonReferenceCount),
                            dsAgentAverageCommonReferenceRelative, dsAgentAverageCoreferenceFactor));

                    m_dicLinkedAgentLikeAboutnessDispersion.Add(agO,
                        new LikeAboutnessSetDispersionRecord(dsAgentDispersionCommonReferenceRelative,
                            dsAgentDispersionCoreferenceFactor));
                }

                ReportProgress(++iProgressCount);
                //  Intra-agent speaker statistics.
                foreach(Agent agO in LinkedAgentPairLikeAboutness.Keys)
                {
                    // Picks the average records of the speakers in the pair set who are linked to
                    // this agent. The key is always present because the speaker averages were
                    // built from the same keys. The query is deferred, so it is enumerated afresh
                    // by each use below.
                    var spinT = from spT in SpeakerPairLikeAboutness.Keys where spT.LinkedAgents.Contains(agO) select m_dicSpeakerAverageLikeAboutness[spT];

                    var (dsSpeakerAverageCommonReferenceRelative, dsSpeakerDispersionCommonReferenceRelative) =
                        CalculateAverageAndDispersion(spinT.Select(lmr => lmr.CommonReferenceRelative));

                    var (dsSpeakerAverageCoreferenceFactor, dsSpeakerDispersionCoreferenceFactor) =
                        CalculateAverageAndDispersion(spinT.Select(lmr => lmr.CoreferenceFactor));

                    // The count summed here is the total of the linked speakers' summed pair
                    // counts.
                    m_dicIntraAgentSpeakerLikeAboutness.Add(agO,
                        new LikeAboutnessRecord(spinT.Sum(lmr => lmr.CommonReferenceCount),
                            dsSpeakerAverageCommonReferenceRelative, dsSpeakerAverageCoreferenceFactor));

                    m_dicIntraAgentSpeakerLikeAboutnessDispersion.Add(agO,
                        new LikeAboutnessSetDispersionRecord(dsSpeakerDispersionCommonReferenceRelative,
                            dsSpeakerDispersionCoreferenceFactor));
                }

                // These figures average the per-agent pair averages, not the intra-agent speaker
                // summaries.
                var (dsInterAgentAverageCommonReferenceRelative, dsInterAgentDispersionCommonReferenceRelative) =
                    CalculateAverageAndDispersion(from lmrT in m_dicLinkedAgentAverageLikeAboutness.Values select lmrT.CommonReferenceRelative);

                var (dsInterAgentAverageCoreferenceFactor, dsInterAgentDispersionCoreferenceFactor) =
                    CalculateAverageAndDispersion(from lmrT in m_dicLinkedAgentAverageLikeAboutness.Values select lmrT.CoreferenceFactor);

                m_larInterAgent = new LikeAboutnessRecord(
                    m_dicLinkedAgentAverageLikeAboutness.Values.Sum(lar => lar.CommonReferenceCount),
                    dsInterAgentAverageCommonReferenceRelative,
                    dsInterAgentAverageCoreferenceFactor);

                m_lasdrInterAgent = new LikeAboutnessSetDispersionRecord(dsInterAgentDispersionCommonReferenceRelative,
                    dsInterAgentDispersionCoreferenceFactor);

                ReportProgress(++iProgressCount);
            }

            // Reached by every successful run, with or without a context, after the last progress
            // step of that path.
            EndProgressReporting();
            return true;
        }
        // ReSharper restore PossibleMultipleEnumeration
        #endregion
        #region Implementation

        private static (double average, double dispersion) CalculateAverageAndDispersion(IEnumerable<double> dsValues)
        {
            // The helper's count is dropped; its average is the mean of the values, and its
            // standard deviation theirs.
            var (_, dsRawSum, dsStdDev) = MathOperations.AverageAndStandardDeviation(dsValues);

            // The second element of the helper's tuple is passed on unchanged as the average.
            double dsAverage = dsRawSum;
            // The relative spread is the standard deviation divided by that value. It is forced to
            // 0 when that value is 0, so there is no division by zero.
            double dsRelStdDev = dsRawSum == 0d ? 0d : dsStdDev / dsRawSum;
            // ReSharper disable once PossibleMultipleEnumeration
            double dsPrecision = Math.Sqrt(dsValues.Count() - 1);
            // The divisor is the square root of one less than the number of values, and dsValues
            // is enumerated again to count them. With one value the root is 0, and with none it is
            // NaN; neither passes the > 0 test, so the dispersion falls back to 0. Example: for
            // five values, a second element of 0.4 and a deviation of 0.1 give 0.25 / 2 = 0.125.
            double dsDispersion = dsPrecision > 0d ? dsRelStdDev / dsPrecision : 0d;

            return (dsAverage, dsDispersion);
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Speaker-level results, filled by Analyse in this order: concepts, pair records,
        /// per-speaker averages and dispersions, then the two inter-speaker records.
        /// </summary>
        private Dictionary<Speaker, IEnumerable<Concept>> m_dicSpeakerReferencedConcepts;
        private UnorderedPairSet<Speaker, LikeAboutnessRecord> m_upsSpeakerPairLikeAboutness;
        private Dictionary<Speaker, LikeAboutnessRecord> m_dicSpeakerAverageLikeAboutness;
        private Dictionary<Speaker, LikeAboutnessSetDispersionRecord> m_dicSpeakerLikeAboutnessDispersion;
        /// <summary>
        /// Null between CleanUpResults and the inter-speaker step of Analyse.
        /// </summary>
        private LikeAboutnessRecord m_larInterSpeaker;
        private LikeAboutnessSetDispersionRecord m_lasdrInterSpeaker;

        /// <summary>
        /// Agent-level counterparts plus the intra-agent summaries. They are left empty or null
        /// when the model has no embedded context.
        /// </summary>
        private Dictionary<Agent, IEnumerable<Concept>> m_dicLinkedAgentReferencedConcepts;
        private UnorderedPairSet<Agent, LikeAboutnessRecord> m_upsLinkedAgentPairLikeAboutness;
        private Dictionary<Agent, LikeAboutnessRecord> m_dicLinkedAgentAverageLikeAboutness;
        private Dictionary<Agent, LikeAboutnessSetDispersionRecord> m_dicLinkedAgentLikeAboutnessDispersion;
        private Dictionary<Agent, LikeAboutnessRecord> m_dicIntraAgentSpeakerLikeAboutness;
        private Dictionary<Agent, LikeAboutnessSetDispersionRecord> m_dicIntraAgentSpeakerLikeAboutnessDispersion;
        private LikeAboutnessRecord m_larInterAgent;
        private LikeAboutnessSetDispersionRecord m_lasdrInterAgent;
        #endregion
    }
}
