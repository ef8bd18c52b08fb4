/*
 * Computes pairwise intertextuality scores for every ordered pair of active documents in a corpus,
 * keeps them in a cross table keyed by the pair, and renders that table as tab-separated text.
 * Analyse loads each document's ontology and argumentation model once, then compares each first
 * document with all documents in parallel through ComputeMetrics, adding results under a lock.
 * Each attribute score multiplies the shared fraction of one document by the shared fraction of
 * the other. IntertextualityRecord holds the five raw scores and derives overall relatedness and
 * the intertextuality factor as weighted averages. Analyse adds into the table that CleanUpResults
 * creates, so CleanUpResults has to run first.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Intertextuality
    {
    public record IntertextualityRecord
        {
        /// <summary>
        /// Internal, so records come from the analyser's computation; values are stored exactly as
        /// given, including NaN when a document is paired with itself.
        /// </summary>
        internal IntertextualityRecord
            ( double dLabelRelatedness
            , double dTopicRelatedness
            , double dAuthorRelatedness
            , double dDenotationRelatedness
            , double dReferenceIntensity
            )
            {
            LabelRelatedness = dLabelRelatedness;
            TopicRelatedness = dTopicRelatedness;
            AuthorRelatedness = dAuthorRelatedness;
            DenotationRelatedness = dDenotationRelatedness;
            ReferenceIntensity = dReferenceIntensity;
            }

        #region Properties

        public double LabelRelatedness { get; }

        public double TopicRelatedness { get; }

        public double AuthorRelatedness { get; }

        public double DenotationRelatedness { get; }

        /// <summary>
        /// Recomputed on each read. With every weight at 1.0 this is the plain mean of the four
        /// scores, e.g. 0.5, 0.25, 0 and 0.25 give 0.25.
        /// </summary>
        public double OverallRelatedness
            {
            get
                {
                return MathOperations.WeightedAverage
                    (
                    [ (LabelRelatedness, km_dWeightLabelRelatedness)
                    , (TopicRelatedness, km_dWeightTopicRelatedness)
                    , (AuthorRelatedness, km_dWeightAuthorRelatedness)
                    , (DenotationRelatedness, km_dWeightDenotationRelatedness)
                    ],
                    tu => tu.Item1, 
                    tu => tu.Item2
                    );
                }
            }

        public double ReferenceIntensity { get; }

        /// <summary>
        /// Averages the overall relatedness with the reference intensity; with equal weights, an
        /// overall of 0.25 and a direct reference (intensity 1) give 0.625.
        /// </summary>
        public double IntertextualityFactor
            {
            get
                {
                return MathOperations.WeightedAverage
                    (
                    [ (OverallRelatedness, km_dWeightOverallRelatedness)
                    , (ReferenceIntensity, km_dWeightReferenceIntensity)
                    ],
                    tu => tu.Item1, 
                    tu => tu.Item2
                    );
                }
            }

        #endregion // Properties
        #region Constants

        /// <summary>
        /// Weights only matter relative to each other; raising one shifts the averages towards that
        /// score.
        /// </summary>
        private const double km_dWeightLabelRelatedness = 1.0;
        private const double km_dWeightTopicRelatedness = 1.0;
        private const double km_dWeightAuthorRelatedness = 1.0;
        private const double km_dWeightDenotationRelatedness = 1.0;
        private const double km_dWeightOverallRelatedness = 1.0;
        private const double km_dWeightReferenceIntensity = 1.0;
        #endregion // Constants
        }

    public class IntertextualityAnalyser : CorpusAnalyser
        {
        /// <summary>
        /// Keyed by the ordered pair, so both (A, B) and (B, A) are stored, as well as each
        /// document paired with itself.
        /// </summary>
        private CrossTable<Document, Document, IntertextualityRecord> m_xtIntertextualityMetrics = null!;
        
        public IntertextualityAnalyser(Corpus cor) : base(cor)
            {
            Prepare();
            }

        #region Associated functions

        public CrossTable<Document, Document, IntertextualityRecord> IntertextualityMetrics => m_xtIntertextualityMetrics;

        #endregion // Associated functions
        #region Preparation

        /// <summary>
        /// Runs from the constructor, so ReferenceOntology is set before any analysis; when it is
        /// null, denotation relatedness stays 0 for every pair.
        /// </summary>
        public override void Prepare()
            {
            base.Prepare();
            ReferenceOntology = GetReferenceOntology();
            }

        #endregion // Preparation
        #region Reporting

        /// <summary>
        /// The columns added here must stay in the same order and count as the AddRowItems calls in
        /// the loop below, or values shift under the wrong headings.
        /// </summary>
        public string ComposeIntertextualityMetricsTable
            (
            int iDecimalDigits = 2
            )
            {
            TextTableBuilder builder = new TextTableBuilder("\t");

            builder.AddColumns("Document 1 Key", "Document 1 Source Id", "Document 1 Title");
            builder.AddColumns("Document 2 Key", "Document 2 Source Id", "Document 2 Title");
            builder.AddColumns("Label Relatedness", "Topic Relatedness", "Author Relatedness", "Denotation Relatedness", "Overall Relatedness");
            builder.AddColumns("Reference Intensity");
            builder.AddColumns("Intertextuality Factor");

            // Sorting by first and then second document Id gives a stable row order, which does
            // not depend on the order the parallel workers added the entries.
            foreach (KeyValuePair<(Document, Document), IntertextualityRecord> kvp in IntertextualityMetrics.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id))
                {
                builder.BeginRow();

                builder.AddRowItems(kvp.Key.Item1.Key, kvp.Key.Item1.SourceId, kvp.Key.Item1.Title);
                builder.AddRowItems(kvp.Key.Item2.Key, kvp.Key.Item2.SourceId, kvp.Key.Item2.Title);
                // Every score is formatted with the same number of decimal digits, 2 by default.
                builder.AddRowItems(DataConversion.DoubleToText(kvp.Value.LabelRelatedness, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.TopicRelatedness, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.AuthorRelatedness, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.DenotationRelatedness, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.OverallRelatedness, iDecimalDigits));
                builder.AddRowItems(DataConversion.DoubleToText(kvp.Value.ReferenceIntensity, iDecimalDigits));
                builder.AddRowItems(DataConversion.DoubleToText(kvp.Value.IntertextualityFactor, iDecimalDigits));

                builder.EndRow();
                }

            return builder.Text;
            }

        #endregion // Reporting
        #region Overridable functions

        /// <summary>
        /// Replaces the table with an empty one, so entries from an earlier run do not mix with the
        /// new results.
        /// </summary>
        protected override void CleanUpResults()
            {
            base.CleanUpResults();
            m_xtIntertextualityMetrics = new CrossTable<Document, Document, IntertextualityRecord>();
            }

        protected override bool Analyse()
            {
            CorpusElementCollection<Document> cecDocuments = Dataset.ActiveDocuments;
            // With no active documents there is nothing to pair, so the run fails with a message
            // instead of producing an empty table.
            if (cecDocuments.Count == 0)
                {
                FailMessage = "There are no active documents in the corpus, so analysis cannot be carried out.";
                return false;
                }

            // Loaded once per document rather than once per pair; documents without a file are
            // left out, and the lookups below then yield null for them.
            Dictionary<Document, Ontology> dicOntologies = cecDocuments.Where(doc => doc.OntologyFile != null).ToDictionary(doc => doc, doc => doc.GetOntology()!);
            Dictionary<Document, ArgumentationEngine.ArgumentationModel> dicArgumentationModels = cecDocuments.Where(doc => doc.ArgumentationModelFile != null).ToDictionary(doc => doc, doc => doc.GetArgumentationModel()!);

            // Progress advances once per first document, each step covering a full row of pairs.
            StartProgressReporting(cecDocuments.Count);

            int iDocCount = 0;
            
            foreach (Document doc1 in cecDocuments)
                {
                Ontology? on1 = dicOntologies.GetValueOrDefault(doc1);
                ArgumentationEngine.ArgumentationModel? arm1 = dicArgumentationModels.GetValueOrDefault(doc1);

                // Parallel.ForEach returns only after every doc2 is done, so the progress report
                // after it counts a finished row. The lock serialises the Add calls from the
                // parallel workers on the shared table.
                Parallel.ForEach(cecDocuments, doc2 =>
                    {
                    Ontology? on2 = dicOntologies.GetValueOrDefault(doc2);
                    ArgumentationEngine.ArgumentationModel? arm2 = dicArgumentationModels.GetValueOrDefault(doc2);

                    IntertextualityRecord ir = ComputeMetrics(doc1, doc2, on1, on2, arm1, arm2);

                    lock (m_xtIntertextualityMetrics)
                        {
                        m_xtIntertextualityMetrics.Add(doc1, doc2, ir);
                        }
                    });

                ReportProgress(++iDocCount);            
                }

            EndProgressReporting();
            return true;
            }

        private IntertextualityRecord ComputeMetrics(Document doc1, Document doc2, Ontology? on1, Ontology? on2, ArgumentationEngine.ArgumentationModel? arm1, ArgumentationEngine.ArgumentationModel? arm2)
            {
            double dLabelRelatedness = 0;
            double dTopicRelatedness = 0;
            double dAuthorRelatedness = 0;
            double dDenotationRelatedness = 0;
            double dReferenceIntensity = 0;

            // A document paired with itself gets NaN for all five scores instead of a score.
            if (doc1 == doc2)
                {
                dLabelRelatedness = double.NaN;
                dTopicRelatedness = double.NaN;
                dAuthorRelatedness = double.NaN;
                dDenotationRelatedness = double.NaN;
                dReferenceIntensity = double.NaN;
                }
            else
                {
                // Label relatedness is (shared / count of doc1) × (shared / count of doc2); for 4
                // and 2 labels with 2 shared this gives 0.5 × 1 = 0.5. The result is symmetric and
                // reaches 1 only when both sets hold the same items. If either set is empty the
                // score stays 0, which also avoids dividing by zero.
                int iLabelCount = doc1.AllLabels.Intersect(doc2.AllLabels).Count();
                if (doc1.AllLabels.Count > 0 && doc2.AllLabels.Count > 0)
                    dLabelRelatedness = ((double)iLabelCount / doc1.AllLabels.Count) * ((double)iLabelCount / doc2.AllLabels.Count);

                // Same formula as for labels, applied to topics.
                int iTopicCount = doc1.AllTopics.Intersect(doc2.AllTopics).Count();
                if (doc1.AllTopics.Count > 0 && doc2.AllTopics.Count > 0)
                    dTopicRelatedness = ((double)iTopicCount / doc1.AllTopics.Count) * ((double)iTopicCount / doc2.AllTopics.Count);

                // Same formula again, applied to authors.
                int iAuthorCount = doc1.AllAuthors.Intersect(doc2.AllAuthors).Count();
                if (doc1.AllAuthors.Count > 0 && doc2.AllAuthors.Count > 0)
                    dAuthorRelatedness = ((double)iAuthorCount / doc1.AllAuthors.Count) * ((double)iAuthorCount / doc2.AllAuthors.Count);

                // Denotation targets from the document's ontology and from its argumentation
                // model's locutions are mapped to concept references in the reference ontology.
                // They are pooled per document in a set, so a concept denoted several times counts
                // once.
                if (ReferenceOntology != null)
                    {
                    HashSet<ConceptReference> conrsDenotedBy1 = new HashSet<ConceptReference>();
                    HashSet<ConceptReference> conrsDenotedBy2 = new HashSet<ConceptReference>();
                    
                    if (on1 != null)
                        on1.Denotations.Select(den => ReferenceOntology.GetConceptReferenceFor(den.Target, true)).ForEach(conr => conrsDenotedBy1.Add(conr!));
                    
                    if (on2 != null)
                        on2.Denotations.Select(den => ReferenceOntology.GetConceptReferenceFor(den.Target, true)).ForEach(conr => conrsDenotedBy2.Add(conr!));
                    
                    if (arm1 != null)
                        arm1.Locutions.SelectMany(loc => loc.Denotations).Select(den => ReferenceOntology.GetConceptReferenceFor(den.Target, true)).ForEach(conr => conrsDenotedBy1.Add(conr!));
                    
                    if (arm2 != null)
                        arm2.Locutions.SelectMany(loc => loc.Denotations).Select(den => ReferenceOntology.GetConceptReferenceFor(den.Target, true)).ForEach(conr => conrsDenotedBy2.Add(conr!));
                    
                    // Uses the same product-of-fractions formula, and only when both documents
                    // denote at least one concept.
                    if (conrsDenotedBy1.Count > 0 && conrsDenotedBy2.Count > 0)
                        {
                        int iDenotationCount = conrsDenotedBy1.Intersect(conrsDenotedBy2).Count();
                        dDenotationRelatedness = ((double)iDenotationCount / conrsDenotedBy1.Count) * ((double)iDenotationCount / conrsDenotedBy2.Count);
                        }
                    }

                // Intensity falls with the square of the hop count: 1 hop gives 1, 2 hops give
                // 0.25, 3 hops give about 0.111. A hop count of 0 gives intensity 0.
                double dReferenceHops = doc1.CountDocumentReferenceHopsTo(doc2);
                if (dReferenceHops == 0)
                    dReferenceIntensity = 0;
                else
                    dReferenceIntensity = 1.0 / Math.Pow(dReferenceHops, 2);
                }

            return new IntertextualityRecord(dLabelRelatedness, dTopicRelatedness, dAuthorRelatedness, dDenotationRelatedness, dReferenceIntensity);
            }

        #endregion
        }
    }
