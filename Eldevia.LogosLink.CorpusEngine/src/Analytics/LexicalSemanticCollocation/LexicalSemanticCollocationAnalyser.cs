/*
 * Runs lexical-semantic collocation analysis for a focus word over the active corpus documents
 * that carry an ontology or an argumentation model with text in a known language. It then merges
 * the results into one view keyed by concepts of a shared reference ontology. Analyse builds one
 * per-dataset analyser from the ontology engine or the argumentation engine for each qualifying
 * dataset and maps every collocated concept onto the reference ontology resolved by Prepare. It
 * then combines records that land on the same concept. Three result sets are kept: ontology-only,
 * argumentation-model-only and their aggregate. Each has totals and a per-concept dictionary that
 * the Compose methods render as tab-separated tables.
 */
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.Common;

using OntologyCollocation = Eldevia.LogosLink.OntologyEngine.Analytics.LexicalSemanticCollocation;
using ArgumentationCollocation = Eldevia.LogosLink.ArgumentationEngine.Analytics.LexicalSemanticCollocation;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.LexicalSemanticCollocation
{
    public class LexicalSemanticCollocationAnalyser : CorpusAnalyser
    {
        #region Construction

        /// <summary>
        /// Defaults are a null agent, an empty focus word, a window of 5, no crossing of sentence
        /// boundaries and case-insensitive matching. Each assignment goes through a setter that
        /// calls CleanUpResults, so the result dictionaries already exist when Prepare runs at the
        /// end.
        /// </summary>
        public LexicalSemanticCollocationAnalyser(Corpus cor) : base(cor)
        {
            Agent = null;
            FocusWord = string.Empty;

            MaxDistance = 5;

            CrossOverSentenceBoundaries = false;

            IsCaseSensitive = false;

            Prepare();
        }

        #endregion

        #region Attributes

        private Agent m_ag;

        private string m_strFocusWord;

        #endregion

        #region Public properties

        /// <summary>
        /// Only the argumentation-model analysers receive this value in Analyse; the ontology
        /// analysers are built without it.
        /// </summary>
        public Agent Agent
        {
            get => m_ag;
            // Every setter clears the results even if the value is unchanged. Reading results
            // after changing a setting therefore gives zero counts and empty dictionaries until
            // the analysis runs again.
            set
            {
                m_ag = value;
                CleanUpResults();
            }
        }

        public string FocusWord
        {
            get => m_strFocusWord;
            set
            {
                m_strFocusWord = value;
                CleanUpResults();
            }
        }

        private int m_iMaxDistance;

        public int MaxDistance
        {
            get => m_iMaxDistance;
            set
            {
                m_iMaxDistance = value;
                CleanUpResults();
            }
        }

        private bool m_bCrossOverSentenceBoundaries;

        /// <summary>
        /// Analyse forwards this flag only to the ontology analysers; the argumentation-model
        /// analysers are configured without it.
        /// </summary>
        public bool CrossOverSentenceBoundaries
        {
            get => m_bCrossOverSentenceBoundaries;
            set
            {
                m_bCrossOverSentenceBoundaries = value;
                CleanUpResults();
            }
        }

        private bool m_bIsCaseSensitive;

        public bool IsCaseSensitive
        {
            get => m_bIsCaseSensitive;
            set
            {
                m_bIsCaseSensitive = value;
                CleanUpResults();
            }
        }

        public int OntologyCount { get; private set; }

        public int OntologyFocusWordOccurrenceCount { get; private set; }

        public int OntologyCollocationCount { get; private set; }

        /// <summary>
        /// Keys are concept references into the reference ontology, not into the individual
        /// document ontologies, so one entry can combine records from several documents.
        /// </summary>
        private Dictionary<ConceptReference, CollocationDistanceRecord> m_dicOntologyCollocationsByConcept;

        public IReadOnlyDictionary<ConceptReference, CollocationDistanceRecord> OntologyCollocationsByConcept => m_dicOntologyCollocationsByConcept;

        public int ArgumentationModelCount { get; private set; }

        public int ArgumentationModelFocusWordOccurrenceCount { get; private set; }

        public int ArgumentationModelCollocationCount { get; private set; }

        private Dictionary<ConceptReference, CollocationDistanceRecord> m_dicArgumentationModelCollocationsByConcept;

        public IReadOnlyDictionary<ConceptReference, CollocationDistanceRecord> ArgumentationModelCollocationsByConcept => m_dicArgumentationModelCollocationsByConcept;

        /// <summary>
        /// Sum of the ontology and argumentation-model occurrence counts, set at the end of
        /// Analyse.
        /// </summary>
        public int AggregatedFocusWordOccurrenceCount { get; private set; }

        public int AggregatedCollocationCount { get; private set; }

        private Dictionary<ConceptReference, CollocationDistanceRecord> m_dicAggregatedCollocationsByConcept;

        public IReadOnlyDictionary<ConceptReference, CollocationDistanceRecord> AggregatedCollocationsByConcept => m_dicAggregatedCollocationsByConcept;

        #endregion

        #region Analysis operations

        /// <summary>
        /// The reference ontology is resolved here and not in Analyse; if it comes back null,
        /// Analyse fails with a message instead of running.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            ReferenceOntology = GetReferenceOntology();
        }

        public string ComposeOntologyCollocationsTable(int iDecimalDigits = 2) =>
            ComposeCollocationsTableImpl(m_dicOntologyCollocationsByConcept, iDecimalDigits);

        public string ComposeArgumentationModelCollocationsTable(int iDecimalDigits = 2) =>
            ComposeCollocationsTableImpl(m_dicArgumentationModelCollocationsByConcept, iDecimalDigits);

        public string ComposeAggregatedCollocationsTable(int iDecimalDigits = 2) =>
            ComposeCollocationsTableImpl(m_dicAggregatedCollocationsByConcept, iDecimalDigits);

        /// <summary>
        /// Builds a tab-separated table with four concept columns followed by four distance
        /// columns. An empty dictionary yields no rows, which is what the tables show before a
        /// successful run or after any setting change.
        /// </summary>
        private static string ComposeCollocationsTableImpl(Dictionary<ConceptReference, CollocationDistanceRecord> dicData, 
                                                           int iDecimalDigits)
        {
            var ttb = new TextTableBuilder("\t");

            ttb.AddColumns(new string[] { "Concept Key", 
                                          "Concept Identifier", 
                                          "Concept Text", 
                                          "Concept Abstraction Path" });

            ttb.AddColumns(new string[] { "Collocation Count", 
                                          "Minimum Distance", 
                                          "Maximum Distance", 
                                          "Average Distance" });

            // Rows are sorted by the base concept's Id. A key without a base concept gives a null
            // sort key, which the default ordering places before all others.
            foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.BaseConcept?.Id))
            {
                ttb.BeginRow();

                if (kvp.Key.IsNull)  // Should not happen
                    ttb.AddRowItems(new string[] { "(unknown)", 
                                                   string.Empty, 
                                                   string.Empty, 
                                                   string.Empty });
                else
                    ttb.AddRowItems(new string[] { kvp.Key.BaseConcept.Key, 
                                                   kvp.Key.BaseConcept.Identifier, 
                                                   kvp.Key.BaseConcept.SimpleText, 
                                                   kvp.Key.AbstractionPathText });

                // Counts and distances go through DataConversion. Only the average uses
                // iDecimalDigits, so with the default of 2 an average of 2.5 is rendered with two
                // decimal digits.
                ttb.AddRowItems(new string[] { DataConversion.Int32ToTextCount(kvp.Value.CollocationCount),
                                               DataConversion.Int32ToText(kvp.Value.MinimumDistance),
                                               DataConversion.Int32ToText(kvp.Value.MaximumDistance),
                                               DataConversion.DoubleToText(kvp.Value.AverageDistance, iDecimalDigits) });

                ttb.EndRow();
            }

            return ttb.Text;
        }

        /// <summary>
        /// Fresh dictionaries are created instead of clearing the old ones, so a read-only view
        /// taken from an earlier run keeps its data.
        /// </summary>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();

            OntologyCount = 0;

                OntologyFocusWordOccurrenceCount = 0;

            OntologyCollocationCount = 0;

                m_dicOntologyCollocationsByConcept = new Dictionary<ConceptReference, CollocationDistanceRecord>();

            ArgumentationModelCount = 0;

                ArgumentationModelFocusWordOccurrenceCount = 0;

            ArgumentationModelCollocationCount = 0;

                m_dicArgumentationModelCollocationsByConcept = new Dictionary<ConceptReference, CollocationDistanceRecord>();

            AggregatedFocusWordOccurrenceCount = 0;

            AggregatedCollocationCount = 0;

                m_dicAggregatedCollocationsByConcept = new Dictionary<ConceptReference, CollocationDistanceRecord>();
        }

        protected override bool Analyse()
        {
            if (ReferenceOntology == null)
            {
                FailMessage = "A reference ontology for the active documents could not be determined, so the analytics cannot be carried out.";

                return false;
            }

            // An ontology qualifies only if its text content is non-empty and its language is
            // known. Documents without an ontology file are skipped before the ontology is loaded.
            var liOn = Dataset.ActiveDocuments.Where(doc => doc.OntologyFile != null).Select(doc => doc.GetOntology().Dataset).Where(on => !on.TextContent.IsEmpty && on.TextContent.Language != Language.Unknown).ToList();

            // Argumentation models must also have an embedded ontology, since their collocated
            // concepts are mapped onto the reference ontology like those of plain ontologies.
            var liArm = Dataset.ActiveDocuments.Where(doc => doc.ArgumentationModelFile != null).Select(doc => doc.GetArgumentationModel().Dataset).Where(arm => arm.EmbeddedOntology != null && !arm.TextContent.IsEmpty && arm.TextContent.Language != Language.Unknown).ToList();

            // The run fails only when both lists are empty; one empty list is fine and simply
            // leaves its counts at zero and its dictionary empty.
            if (liOn.Count == 0 && liArm.Count == 0)
            {
                FailMessage = "There are no active documents with embedded ontologies or argumentation models with ontologies having text contents in a known language, so the analytics cannot be carried out.";

                return false;
            }

            // The total counts one step per dataset plus one step after each of the three merges.
            // For example, 3 ontologies and 2 argumentation models give 3 + 1 + 2 + 1 + 1 = 8.
            StartProgressReporting(liOn.Count + 1 + (liArm.Count + 1) + 1);

            int iProgressValue = 0;

            // The same iProgressValue is passed by reference to both AnalyseDatasets calls, so
            // progress continues from one phase into the next instead of restarting.
            OntologyCount = liOn.Count;

            var dicOntologyAnalysesByOntology = AnalyseDatasets(liOn, 
                                                                on => new OntologyCollocation.LexicalSemanticCollocationAnalyser(on) { FocusWord = FocusWord, 
                                                                                                                                       MaxDistance = MaxDistance, 
                                                                                                                                       CrossOverSentenceBoundaries = CrossOverSentenceBoundaries,
                                                                                                                                       IsCaseSensitive = IsCaseSensitive },
                                                                ref iProgressValue);

            // A null result aborts the whole analysis; any totals already assigned, such as
            // OntologyCount, stay as set.
            if (dicOntologyAnalysesByOntology == null)
                return false;

            OntologyCollocationCount = dicOntologyAnalysesByOntology.Values.Sum(ana => ana.CollocationCount);

            OntologyFocusWordOccurrenceCount = dicOntologyAnalysesByOntology.Values.Sum(ana => ana.FocusWordOccurrenceCount);

            // Each concept key from a document ontology is translated into a reference-ontology
            // concept reference. Equal references from different documents then fall into one
            // group.
            foreach (var grp in dicOntologyAnalysesByOntology.Values.SelectMany(ana => ana.CollocationsByConcept)
                                                                    .Select(kvp => new KeyValuePair<ConceptReference, OntologyCollocation.CollocationDistanceRecord>(ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value))
                                                                    .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
            {
                // Counts are summed, the smallest minimum and largest maximum are kept, and
                // averages are weighted by collocation count. For example, records (count 2,
                // average 1.0) and (count 6, average 3.0) give count 8 and average (2·1 + 6·3) / 8
                // = 2.5, not the plain mean 2.0.
                var cdr = new CollocationDistanceRecord(grp.Sum(cdr => cdr.CollocationCount), grp.Min(cdr => cdr.MinimumDistance), grp.Max(cdr => cdr.MaximumDistance), grp.WeightedAverage(cdr => cdr.AverageDistance, cdr => cdr.CollocationCount));

                // GroupBy yields each key once, and both it and the dictionary use the default
                // equality comparer, so Add never meets a duplicate key here.
                m_dicOntologyCollocationsByConcept.Add(grp.Key, cdr);
            }

            ReportProgress(++iProgressValue);

            ArgumentationModelCount = liArm.Count;

            // Speaker is cleared and Agent is forwarded, so only this phase is affected by the
            // Agent setting.
            var dicArgumentationModelAnalysesByArgumentationModel = AnalyseDatasets(liArm,
                                                                                    arm => new ArgumentationCollocation.LexicalSemanticCollocationAnalyser(arm) { Speaker = null, 
                                                                                                                                                                  Agent = Agent, 
                                                                                                                                                                  FocusWord = FocusWord, 
                                                                                                                                                                  MaxDistance = MaxDistance,
                                                                                                                                                                  IsCaseSensitive = IsCaseSensitive },
                ref iProgressValue);

            if (dicArgumentationModelAnalysesByArgumentationModel == null)
                return false;

            ArgumentationModelCollocationCount = dicArgumentationModelAnalysesByArgumentationModel.Values.Sum(ana => ana.CollocationCount);

            ArgumentationModelFocusWordOccurrenceCount = dicArgumentationModelAnalysesByArgumentationModel.Values.Sum(ana => ana.FocusWordOccurrenceCount);

            // Same mapping and merge as for ontologies, applied to the concepts of the models'
            // embedded ontologies.
            foreach (var grp in dicArgumentationModelAnalysesByArgumentationModel.Values.SelectMany(ana => ana.CollocationsByConcept)
                                                                                        .Select(kvp => new KeyValuePair<ConceptReference, ArgumentationCollocation.CollocationDistanceRecord>(ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value))
                                                                                        .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
            {
                var cdr = new CollocationDistanceRecord(grp.Sum(cdr => cdr.CollocationCount), grp.Min(cdr => cdr.MinimumDistance), grp.Max(cdr => cdr.MaximumDistance), grp.WeightedAverage(cdr => cdr.AverageDistance, cdr => cdr.CollocationCount));

                m_dicArgumentationModelCollocationsByConcept.Add(grp.Key, cdr);
            }

            ReportProgress(++iProgressValue);


            // Totals are plain sums of the two phases, so a focus-word occurrence counted in both
            // an ontology and an argumentation model is counted twice.
            AggregatedCollocationCount = OntologyCollocationCount + ArgumentationModelCollocationCount;

            AggregatedFocusWordOccurrenceCount = OntologyFocusWordOccurrenceCount + ArgumentationModelFocusWordOccurrenceCount;

            var liCollocations = new List<Dictionary<ConceptReference, CollocationDistanceRecord>> { m_dicOntologyCollocationsByConcept, 
                                                                                                     m_dicArgumentationModelCollocationsByConcept };

            // The two merged dictionaries each hold a concept at most once. A concept present in
            // both therefore forms a group of two, and a concept present in one passes through
            // unchanged.
            foreach (var grp in liCollocations.SelectMany(dic => dic)
                                              .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
            {
                // The weighted average again uses collocation counts. This gives the same result
                // as weighting all underlying per-document records together, since each merged
                // average already carries its count.
                var cdr = new CollocationDistanceRecord(grp.Sum(cdr => cdr.CollocationCount), grp.Min(cdr => cdr.MinimumDistance), grp.Max(cdr => cdr.MaximumDistance), grp.WeightedAverage(cdr => cdr.AverageDistance, cdr => cdr.CollocationCount));

                m_dicAggregatedCollocationsByConcept.Add(grp.Key, cdr);
            }

            // This third step completes the two per-phase merge steps counted in the progress
            // total before reporting ends.
            ReportProgress(++iProgressValue);

            EndProgressReporting();

            return true;
        }

        #endregion
    }
}
