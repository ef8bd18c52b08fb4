/*
 * Computes similarity and reference metrics for every ordered pair of active documents in a corpus
 * and renders them as a tab-separated text table. Analyse first gathers each document's ontology
 * and argumentation model. It then runs a parallel loop over the documents, and for each one pairs
 * it with every document, including itself, through ComputeMetrics, storing the resulting
 * IntertextualityRecord in a shared cross table under a lock. The record keeps five raw metrics
 * and derives overall relatedness and the intertextuality factor as weighted averages each time
 * they are read. Prepare, called from the constructor, loads the reference ontology that the
 * denotation metric depends on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Intertextuality
{
    /// <summary>
    /// Class to analyse intertextuality of documents of a corpus.
    /// 
    /// The intertextuality analysis operates on all pairs of documents in a corpus...
    /// 
    /// ...and awards multiple scores ("metrics") shown in the following table.
    /// 
    /// For each pair of documents (d1, d2), all values below are in the interval [0, 1].
    /// 
    /// ---------------------------------------------------------------------------------
    /// Metric Name (abbrev.)        | Computation Method | Semantics
    /// -------------------------------------------------------------------------------
    /// Relatedness
    ///   - Label (LabelRelatedness) | Product of overlap shares | Overlap as % of the labels of d1 times overlap as % of the labels of d2
    ///   - Topic (TopicRelatedness) | Product of overlap shares | Overlap as % of the topics of d1 times overlap as % of the topics of d2
    ///   - Author (AuthorRelatedness) | Product of overlap shares | Overlap as % of the authors of d1 times overlap as % of the authors of d2
    ///   - Meanings (DenotationRelatedness) | Product of overlap shares | Overlap (denotations) as % of the denotations of d1 times as % of the denotations of d2
    ///   - Overall (OverallRelatedness)| WeightedAverage    | Weighted average of all 4 individual relatedness metrics
    /// 
    /// Reference Intensity (ReferenceIntensity) | 1 / n^2 | Document reference distance in the reference network
    /// 
    /// Intertextuality Factor (IntertextualityFactor) | Weighted Average of OverallRelatedness and ReferenceIntensity | Weighted average of the Relatedness ("OverallRelatedness") and Reference Intensity ("ReferenceIntensity") metrics
    /// </summary>
    public class IntertextualityAnalyser : CorpusAnalyser
    {
        /// <summary>
        /// Keyed by (first document, second document); it holds both orders of each pair plus
        /// self-pairs. It is only created in CleanUpResults, so that must run before Analyse adds
        /// to it or the table is composed.
        /// </summary>
        private CrossTable<Document, Document, IntertextualityRecord> m_xtIntertextualityMetrics;

        public IntertextualityAnalyser(Corpus cor)
            : base(cor)
        {
            // Running Prepare here means ReferenceOntology is set before any analysis reads it in
            // ComputeMetrics.
            Prepare();
        }

        public CrossTable<Document, Document, IntertextualityRecord> IntertextualityMetrics { get { return m_xtIntertextualityMetrics; } }

        public override void Prepare()
        {
            base.Prepare();

            // This may be null; ComputeMetrics then reports denotation relatedness as NaN instead
            // of computing it.
            ReferenceOntology = Dataset.GetReferenceOntology();
        }

        public string ComposeIntertextualityMetricsTable(int iDecimalDigits = 2)
        {
            // The tab separator makes the result a tab-separated table with one row per document
            // pair.
            var tb = new TextTableBuilder("\t");

            tb.AddColumns("Document 1 Key", "Document 1 Source Id", "Document 1 Title");
            tb.AddColumns("Document 2 Key", "Document 2 Source Id", "Document 2 Title");
            tb.AddColumns("Label Relatedness", "Topic Relatedness", "Author Relatedness", "Denotation Relatedness", "Overall Relatedness");
            tb.AddColumns("Reference Intensity");
            tb.AddColumns("Intertextuality Factor");

            // Records arrive in the table from parallel threads in no fixed order, so rows are
            // sorted by the first document's Id and then the second's to give a repeatable output
            // order.
            foreach (var kvp in IntertextualityMetrics.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id))
            {
                tb.BeginRow();

                tb.AddRowItems(kvp.Key.Item1.Key, kvp.Key.Item1.SourceId, kvp.Key.Item1.Title);
                tb.AddRowItems(kvp.Key.Item2.Key, kvp.Key.Item2.SourceId, kvp.Key.Item2.Title);

                // Each metric is formatted with the requested number of decimal digits; with the
                // default of 2, a value of 0.125 is rendered to two places.
                tb.AddRowItems(DataConversion.DoubleToText(kvp.Value.LabelRelatedness, iDecimalDigits),
                               DataConversion.DoubleToText(kvp.Value.TopicRelatedness, iDecimalDigits),
                               DataConversion.DoubleToText(kvp.Value.AuthorRelatedness, iDecimalDigits),
                               DataConversion.DoubleToText(kvp.Value.DenotationRelatedness, iDecimalDigits),
                               DataConversion.DoubleToText(kvp.Value.OverallRelatedness, iDecimalDigits));

                tb.AddRowItems(DataConversion.DoubleToText(kvp.Value.ReferenceIntensity, iDecimalDigits));

                tb.AddRowItems(DataConversion.DoubleToText(kvp.Value.IntertextualityFactor, iDecimalDigits));

                tb.EndRow();
            }

            return tb.Text;
        }

        protected override void CleanUpResults()
        {
            base.CleanUpResults();

            // A fresh table is created rather than cleared, so results from an earlier run never
            // mix with the new one.
            m_xtIntertextualityMetrics = new CrossTable<Document, Document, IntertextualityRecord>();
        }

        protected override bool Analyse()
        {
            var docs = Dataset.ActiveDocuments;
            // With no active documents there is nothing to pair, so the run fails with a message
            // instead of producing an empty table.
            if (docs.Count == 0)
            {
                FailMessage = "There are no active documents in the corpus, so analysis cannot be carried out.";
                return false;
            }

            // Both lookups are keyed by document. A document without an entry gets null from
            // GetValueOrDefault, and ComputeMetrics skips null ontologies and models, so it
            // contributes no denotations.
            var dicCollectedOntologies = CollectOntologiesOfDocumentsReverse();
            var dicCollectedArgumentationModels = CollectArgumentationModelsOfDocumentsReverse();

            //-------------------------------------------
            // Analyse all pairs of documents.
            //

            StartProgressReporting(docs.Count);

            // Counts completed outer documents, matching the total of docs.Count passed to
            // StartProgressReporting.
            int iDoneCount = 0;
            object oLock = new object();

            // Each outer document may run on its own thread, while its inner loop over all
            // documents is sequential. With n documents this yields n × n records, for example 9
            // records for 3 documents, including the 3 self-pairs.
            Parallel.ForEach(docs, doc1 =>
            {
                var ontology1 = dicCollectedOntologies.GetValueOrDefault(doc1);
                var argmodel1 = dicCollectedArgumentationModels.GetValueOrDefault(doc1);

                foreach (Document doc2 in docs)
                {
                    var ontology2 = dicCollectedOntologies.GetValueOrDefault(doc2);
                    var argmodel2 = dicCollectedArgumentationModels.GetValueOrDefault(doc2);

                    var itxRecord = ComputeMetrics(doc1, doc2, ontology1, ontology2, argmodel1, argmodel2);
                    lock (m_xtIntertextualityMetrics) { m_xtIntertextualityMetrics.Add(doc1, doc2, itxRecord); } // Lock for "m_xtIntertextualityMetrics", since "CrossTable" is not thread-safe.
                }

                // The increment and the report share one lock, so no two threads can produce the
                // same count.
                lock (oLock) { ReportProgress(++iDoneCount); }
            });

            EndProgressReporting();

            return true;
        }

        private IntertextualityRecord ComputeMetrics(Document doc1, Document doc2, Ontology on1, Ontology on2, ArgumentationModel arm1, ArgumentationModel arm2)
        {
            double dLabelRelatedness;
            double dTopicRelatedness;
            double dAuthorRelatedness;
            double dDenotationRelatedness;
            double dReferenceIntensity;

            // A self-pair gets NaN for every raw metric, which also makes both derived averages in
            // the record NaN.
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
                //---- Relatedness metrics ----

                int iLabelCommonCount = doc1.AllLabels.Intersect(doc2.AllLabels).Count();
                // The score is the product of the shared count as a share of each side. For
                // example, 4 labels in doc1, 2 in doc2 and 2 shared give (2/4) × (2/2) = 0.5. It
                // stays 0 when either side has no labels, which also avoids dividing by zero.
                dLabelRelatedness = 0.0;
                if (doc1.AllLabels.Count > 0 && doc2.AllLabels.Count > 0)
                    dLabelRelatedness = ((double)iLabelCommonCount / doc1.AllLabels.Count) * (((double)iLabelCommonCount / doc2.AllLabels.Count));

                // Topics and then authors follow the same overlap-product scheme as labels.
                int iTopicCommonCount = doc1.AllTopics.Intersect(doc2.AllTopics).Count();
                dTopicRelatedness = 0.0;
                if (doc1.AllTopics.Count > 0 && doc2.AllTopics.Count > 0)
                    dTopicRelatedness = ((double)iTopicCommonCount / doc1.AllTopics.Count) * (((double)iTopicCommonCount / doc2.AllTopics.Count));

                int iAuthorCommonCount = doc1.AllAuthors.Intersect(doc2.AllAuthors).Count();
                dAuthorRelatedness = 0.0;
                if (doc1.AllAuthors.Count > 0 && doc2.AllAuthors.Count > 0)
                    dAuthorRelatedness = ((double)iAuthorCommonCount / doc1.AllAuthors.Count) * (((double)iAuthorCommonCount / doc2.AllAuthors.Count));

                if (ReferenceOntology != null)
                {
                    // Sets ensure each concept is counted once per document, even when several
                    // denotations point to the same concept.
                    var conrsDenotedBy1 = new HashSet<ConceptReference>();
                    var conrsDenotedBy2 = new HashSet<ConceptReference>();

                    // Denotation targets from a document's ontology and from its argumentation
                    // model's locutions are mapped into the reference ontology and merged into one
                    // set per document, so concepts from different documents can be compared
                    // there.
                    if (on1 != null) on1.Denotations.Select(den => ReferenceOntology.GetConceptReferenceFor(den.Target, true)).ForEach(conr => conrsDenotedBy1.Add(conr));
                    if (on2 != null) on2.Denotations.Select(den => ReferenceOntology.GetConceptReferenceFor(den.Target, true)).ForEach(conr => conrsDenotedBy2.Add(conr));
                    if (arm1 != null) arm1.Locutions.SelectMany(loc => loc.Denotations).Select(den => ReferenceOntology.GetConceptReferenceFor(den.Target, true)).ForEach(conr => conrsDenotedBy1.Add(conr));  // Contextual ontology, if any, is ignored.
                    if (arm2 != null) arm2.Locutions.SelectMany(loc => loc.Denotations).Select(den => ReferenceOntology.GetConceptReferenceFor(den.Target, true)).ForEach(conr => conrsDenotedBy2.Add(conr));  // Contextual ontology, if any, is ignored.

                    // The overlap is scored the same way as labels. For example, 3 concepts in set
                    // 1, 6 in set 2 and 3 shared give (3/3) × (3/6) = 0.5.
                    int iDenotationCommonCount = conrsDenotedBy1.Intersect(conrsDenotedBy2).Count();
                    dDenotationRelatedness = 0.0;
                    if (conrsDenotedBy1.Count > 0 && conrsDenotedBy2.Count > 0)
                        dDenotationRelatedness = ((double)iDenotationCommonCount / conrsDenotedBy1.Count) * (((double)iDenotationCommonCount / conrsDenotedBy2.Count));
                }
                else
                    dDenotationRelatedness = double.NaN;

                //---- Reference distance ----

                var iReferenceDistance = doc1.CountDocumentReferenceHopsTo(doc2);
                // A hop count of 0 gives an intensity of 0 rather than dividing by zero. Otherwise
                // intensity falls off with the square of the distance: 1 hop gives 1.0, 2 hops
                // give 0.25 and 3 hops give about 0.111.
                if (iReferenceDistance == 0)
                    dReferenceIntensity = 0.0;
                else
                    dReferenceIntensity = 1.0 / Math.Pow(iReferenceDistance, 2);
            }

            return new IntertextualityRecord(dLabelRelatedness, dTopicRelatedness, dAuthorRelatedness, dDenotationRelatedness, dReferenceIntensity);
        }
    }


    /// <summary>
    /// Immutable holder of the five raw metrics from ComputeMetrics. OverallRelatedness and
    /// IntertextualityFactor are not stored but recomputed from those values on every read.
    /// </summary>
    public record IntertextualityRecord
    {
        private readonly double m_dLabelRelatedness;
        private readonly double m_dTopicRelatedness;
        private readonly double m_dAuthorRelatedness;
        private readonly double m_dDenotationRelatedness;
        private readonly double m_dReferenceIntensity;

        /// <summary>
        /// With every weight at 1.0, each weighted average treats its inputs equally; changing a
        /// weight changes both derived metrics on their next read.
        /// </summary>
        private const double km_dWeightLabelRelatedness = 1.0;
        private const double km_dWeightTopicRelatedness = 1.0;
        private const double km_dWeightAuthorRelatedness = 1.0;
        private const double km_dWeightDenotationRelatedness = 1.0;
        private const double km_dWeightOverallRelatedness = 1.0;
        private const double km_dWeightReferenceIntensity = 1.0;

        internal IntertextualityRecord(
            double dLabelRelatedness,
            double dTopicRelatedness,
            double dAuthorRelatedness,
            double dDenotationRelatedness,
            double dReferenceIntensity)
        {
            m_dLabelRelatedness = dLabelRelatedness;
            m_dTopicRelatedness = dTopicRelatedness;
            m_dAuthorRelatedness = dAuthorRelatedness;
            m_dDenotationRelatedness = dDenotationRelatedness;
            m_dReferenceIntensity = dReferenceIntensity;
        }

        public double LabelRelatedness { get { return m_dLabelRelatedness; } }
        public double TopicRelatedness { get { return m_dTopicRelatedness; } }
        public double AuthorRelatedness { get { return m_dAuthorRelatedness; } }
        public double DenotationRelatedness { get { return m_dDenotationRelatedness; } }
        public double OverallRelatedness
        {
            get
            {
                // For example, label 0.5, topic 0.2, author 0 and denotation 0.3 give an overall
                // relatedness of 1.0 / 4 = 0.25.
                var listValWeight = new[]
                {
                    (LabelRelatedness, km_dWeightLabelRelatedness),
                    (TopicRelatedness, km_dWeightTopicRelatedness),
                    (AuthorRelatedness, km_dWeightAuthorRelatedness),
                    (DenotationRelatedness, km_dWeightDenotationRelatedness),
                };

                // A self-pair has only NaN metrics, which WeightedAverage skips; it stays NaN.
                var dOverallRelatedness = listValWeight.All(tu => double.IsNaN(tu.Item1)) ? double.NaN : listValWeight.WeightedAverage(tu => tu.Item1, tu => tu.Item2);

                return dOverallRelatedness;
            }
        }

        public double ReferenceIntensity { get { return m_dReferenceIntensity; } } // 1/n^2, where n is the (reference network) distance of the documents.

        public double IntertextualityFactor
        {
            get
            {
                var listValWeight = new[]
                {
                    (OverallRelatedness, km_dWeightOverallRelatedness),
                    (ReferenceIntensity, km_dWeightReferenceIntensity),
                };

                // This combines overall relatedness with reference intensity. For example, an
                // overall relatedness of 0.25 and a direct reference (intensity 1.0) give (0.25 +
                // 1.0) / 2 = 0.625. The result is NaN only when both inputs are NaN, as for a
                // self-pair.
                return listValWeight.All(tu => double.IsNaN(tu.Item1)) ? double.NaN : listValWeight.WeightedAverage(tu => tu.Item1, tu => tu.Item2);
            }
        }
    }
}
