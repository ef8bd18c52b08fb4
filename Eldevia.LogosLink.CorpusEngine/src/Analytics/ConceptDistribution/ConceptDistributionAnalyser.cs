/*
 * Builds a corpus-wide map of where concepts occur in discourse by running an argumentation-level
 * concept distribution analyser on every argumentation model that has an embedded ontology. It
 * then merges the resulting points under concept references of the corpus's reference ontology.
 * Analyse first checks for a reference ontology, then collects the qualifying models and analyses
 * them through AnalyseDatasets. It folds each model's points into one dictionary, resolving agents
 * again against the reference context. Setting Agent discards earlier results, and
 * ComposeConceptDistributionTable renders the merged dictionary as tab-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptDistribution;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using Eldevia.LogosLink.CorpusEngine.Analytics;
using Eldevia.LogosLink.OntologyEngine;


namespace Eldevia.LogosLink.CorpusEngine.Analytics.ConceptDistribution
{
    public class ConceptDistributionAnalyser : CorpusAnalyser
    {
        /// <summary>
        /// Passed unchanged to every per-model analyser that Analyse creates.
        /// </summary>
        private ContextEngine.Agent m_agAgent;
        /// <summary>
        /// CleanUpResults replaces this with a new empty dictionary, so a caller still holding an
        /// older ConceptDistributionResults view keeps the stale instance.
        /// </summary>
        private Dictionary<ConceptReference, ConceptDistributionRecord> m_dicConceptDistributionResults;

        public ConceptDistributionAnalyser(Corpus cor)
        : base(cor)
        {
            // Assigning through the property rather than the field runs CleanUpResults, which
            // creates the results dictionary before Prepare runs; without it the dictionary would
            // stay null until the first reset.
            Agent = null;
            Prepare();
        }

        public ContextEngine.Agent Agent
        {
            get { return this.m_agAgent; }
            set 
            {
                this.m_agAgent = value;
                // Results computed for another agent no longer apply, so they are discarded and
                // ArgumentationModelCount returns to zero.
                CleanUpResults();
            }
        }

        /// <summary>
        /// Set only once every model has been analysed; it stays zero when Analyse stops early.
        /// </summary>
        public int ArgumentationModelCount { get; private set; }

        public IReadOnlyDictionary<ConceptReference, ConceptDistributionRecord> ConceptDistributionResults
        { get { return this.m_dicConceptDistributionResults; } }

        public override void Prepare()
        {
            base.Prepare();

            // Analyse fails when the ontology found here is null, while a null context only leaves
            // the agent lists of the points empty.
            ReferenceContext = Dataset.GetReferenceContext();
            ReferenceOntology = Dataset.GetReferenceOntology();
        }

        public string ComposeConceptDistributionTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Concept Key",
                           "Concept Identifier",
                           "Concept Text",
                           "Concept Abstraction Path");
            ttb.AddColumns("Discourse Location");
            ttb.AddColumns("Agents");
            ttb.AddColumns("Argumentation Role");

            // A key without a base concept yields a null Id, which the default comparer places
            // ahead of all other keys.
            foreach (var kvp in ConceptDistributionResults.OrderBy(kvp => kvp.Key.BaseConcept?.Id))
            {
                // Each point becomes its own row, so a concept seen at three discourse locations
                // fills three rows that repeat the concept columns.
                foreach (ConceptDistributionPointRecord tdp in kvp.Value.Points)
                {
                    ttb.BeginRow();
                    // Keys marked IsNull get a placeholder and empty cells so that every row keeps
                    // the same column count.
                    if (kvp.Key.IsNull)
                    { ttb.AddRowItems("(unknown)", string.Empty, string.Empty, string.Empty); }
                    else
                    { 
                        ttb.AddRowItems(kvp.Key.BaseConcept.Key,
                                        kvp.Key.BaseConcept.Identifier,
                                        kvp.Key.BaseConcept.SimpleText,
                                        kvp.Key.AbstractionPathText); 
                    }
                    ttb.AddRowItems(DataConversion.DoubleToTextPercent(tdp.DiscourseLocation, iDecimalDigits));
                    ttb.AddRowItems(DataConversion.MakeList(tdp.Agents.Select(ag => ag.Key + " " + ag.FullName), ", ", false, null));
                    // A point without a role leaves this cell empty instead of printing a flag
                    // text.
                    ttb.AddRowItems(!tdp.ArgumentationRole.HasValue ? string.Empty
                                                                    : ArgumentationRoleEnum.GetFlagText(tdp.ArgumentationRole.Value, false));
                    ttb.EndRow();
                }
            }

            return ttb.Text;
        }

        protected override void CleanUpResults()
        {
            base.CleanUpResults();
            ArgumentationModelCount = 0;
            this.m_dicConceptDistributionResults = new Dictionary<ConceptReference, ConceptDistributionRecord>();
        }

        protected override bool Analyse()
        {
            #region Check for existence of a reference ontology
            if (ReferenceOntology is null)
            {
                FailMessage = "A reference ontology for the active documents could not be determined, so the analytics cannot be carried out.";
                return false;
            }
            #endregion

            #region Collect argumentation models with embodied ontology
            // Only models with an embedded ontology qualify, because the assembly step below walks
            // that ontology's concepts.
            var armKeyDoc = CollectArgumentationModels(arm => arm.EmbeddedOntology is not null);
            if (armKeyDoc.Count == 0)
            {
                FailMessage = "There are no argumentation models with an embedded ontology in the corpus, so the analytics cannot be carried out.";
                return false;
            }

            // Explanation: Progress is reported twice for each argumentation model,
            // once for its analysis and once for assembling its results.
            StartProgressReporting(armKeyDoc.Count * 2); 
            #endregion

            #region Carry out entity distributions for each argumentation model
            int iProcessedArgumentationModels = 0;
            // The counter is passed by ref, so the assembly loop continues numbering from the
            // value analysis left, toward the Count * 2 total.
            var dicArmKeyCda = AnalyseDatasets(dss: armKeyDoc.Keys.ToList(),
                                               new Func<ArgumentationEngine.ArgumentationModel, ArgumentationEngine.Analytics.ConceptDistribution.ConceptDistributionAnalyser>(arm =>
                                               new ArgumentationEngine.Analytics.ConceptDistribution.ConceptDistributionAnalyser(arm) 
                                               { Speaker = null, Agent = this.Agent }), 
                                               ref iProcessedArgumentationModels);
            // A null result counts as failure, and no FailMessage is set here.
            if (dicArmKeyCda is null) { return false; }

            ArgumentationModelCount = armKeyDoc.Count;
            #endregion

            #region Assemble results
            foreach (ArgumentationEngine.Analytics.ConceptDistribution.ConceptDistributionAnalyser cda in dicArmKeyCda.Values)
            {
                // Iterate through all concepts in ontology for which a distribution could have been established
                foreach (OntologyEngine.Concept con in cda.Dataset.EmbeddedOntology.Concepts)
                { 
                    // Get concept distribution records for the concept, collected from the current analysis
                    IEnumerable<ArgumentationEngine.Analytics.ConceptDistribution.ConceptDistributionPointRecord> cdps = new[] { cda }
                        .Select(ana => ana.ConceptDistributionResults.GetValueOrDefault(con))
                        .Where(cdr => cdr is not null)
                        .SelectMany(cdr => cdr.Points);

                    // Assemble concept distribution record from lists of points
                    var cdr = new ConceptDistributionRecord();
                    foreach (var cdp in cdps)
                    {
                        List<ContextEngine.Agent> ags = null;
                        // Model agents are replaced by the reference context's agents with the
                        // same Identifier, so points from different models share agent objects;
                        // without a reference context the new point carries an empty agent list.
                        if (ReferenceContext is not null)
                        {
                            ags = cdp.Agents.Select(ag => ReferenceContext.Agents[ag.Identifier])
                                         .ToList();
                        }
                        else
                        { ags = new List<ContextEngine.Agent>(); }

                        var cdp1 = new ConceptDistributionPointRecord(cdp.DiscourseLocation, ags, cdp.ArgumentationRole);
                        cdr.AddPoint(cdp1);
                    }

                    // Add or update concept distribution for concept reference
                    var conr = ReferenceOntology.GetConceptReferenceFor(con, true);
                    // Concepts from several models that map to the same reference concept are
                    // merged: their points are appended to the record already stored instead of
                    // replacing it.
                    if (this.m_dicConceptDistributionResults.TryGetValue(conr, out var cdrOriginal))
                    { cdr.Points.ForEach(cdrOriginal.AddPoint); }
                    else { this.m_dicConceptDistributionResults.Add(conr, cdr); }
                }

                // Report overall progress (second value)
                ReportProgress(++iProcessedArgumentationModels);
            }
            #endregion

            EndProgressReporting();

            return true;
        }
    }
}
