/*
 * Runs each corpus analyser against one shared AnalysisCorpus that xUnit builds once for the class
 * and passes to the constructor. Most tests hand a new analyser to Run and then either read its
 * result dictionaries or build a tab-separated table and check one row with HasRow. Several tests
 * run the same analyser instance again after changing a setting, so each Run recomputes its
 * results from that setting. Tests that change the corpus or need other text build their own
 * AnalysisCorpus or TempCorpus instead of the shared one.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics;
using Eldevia.LogosLink.CorpusEngine.Analytics.AnalysisProgress;
using Eldevia.LogosLink.CorpusEngine.Analytics.C3;
using Eldevia.LogosLink.CorpusEngine.Analytics.Canonicity;
using Eldevia.LogosLink.CorpusEngine.Analytics.Centrality;
using Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence;
using Eldevia.LogosLink.CorpusEngine.Analytics.ConceptDistribution;
using Eldevia.LogosLink.CorpusEngine.Analytics.ConceptualDensity;
using Eldevia.LogosLink.CorpusEngine.Analytics.ContextCoverage;
using Eldevia.LogosLink.CorpusEngine.Analytics.Denotation;
using Eldevia.LogosLink.CorpusEngine.Analytics.ElementDensity;
using Eldevia.LogosLink.CorpusEngine.Analytics.Evolution;
using Eldevia.LogosLink.CorpusEngine.Analytics.Intertextuality;
using Eldevia.LogosLink.CorpusEngine.Analytics.LexicalCollocation;
using Eldevia.LogosLink.CorpusEngine.Analytics.LexicalSemanticCollocation;
using Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness;
using Eldevia.LogosLink.CorpusEngine.Analytics.LikeMindedness;
using Eldevia.LogosLink.CorpusEngine.Analytics.PositionAdherence;
using Eldevia.LogosLink.CorpusEngine.Analytics.PositionReasoning;
using Eldevia.LogosLink.CorpusEngine.Analytics.Readability;
using Eldevia.LogosLink.CorpusEngine.Analytics.SemanticCollocation;
using Eldevia.LogosLink.CorpusEngine.Analytics.SemanticLexicalCollocation;
using Eldevia.LogosLink.CorpusEngine.Analytics.Significance;
using Eldevia.LogosLink.CorpusEngine.Analytics.Size;
using Eldevia.LogosLink.CorpusEngine.Analytics.WordFrequency;
using Xunit;

namespace Eldevia.Tests.P011
{
    /// <summary>
    /// Each corpus analyser on the two debates of <see cref="AnalysisCorpus"/>: both documents say
    /// the same, Left (Ann, Lena) supports P1 and Right (Bob, Rolf) opposes it.
    /// </summary>
    public class AnalyserTests : IClassFixture<AnalysisCorpus>
    {
        /// <summary>
        /// Shared by every test of the class, so a test that edits this corpus would change what
        /// later tests see.
        /// </summary>
        private readonly AnalysisCorpus m_ac;

        /// <summary>
        /// xUnit supplies the single fixture instance here.
        /// </summary>
        public AnalyserTests(AnalysisCorpus ac) => m_ac = ac;

        /// <summary>
        /// Executes the analyser and returns it as its concrete type, so a test can go straight on
        /// to that type's result members.
        /// </summary>
        private T Run<T>(T ana) where T : Analyser
        {
            ana.Run();
            // Uses Assert.True with the analyser's FailMessage as the assertion text, so an
            // unexpected failure reports the analyser's own reason.
            Assert.True(ana.Status == AnalyserStatus.FinishedSuccess, ana.FailMessage);
            return ana;
        }

        /// <summary>Asserts that a line of the tab-separated table holds the given cells in a row.</summary>
        private static void HasRow(string strTable, params string[] strsCells) =>
            Assert.Contains(strTable.Split('\n'), strLine => strLine.Contains(string.Join("\t", strsCells)));

        /// <summary>
        /// HasRow tests a substring, so the given cells must sit next to each other in this order,
        /// but the line may hold further cells before or after them.
        /// </summary>
        [Fact]
        public void Size_CountsTextPerElement() =>
            HasRow(Run(new SizeAnalyser(m_ac.Corpus)).ComposeSizesByLabelTable(), "Debates", "2", "8", "26", "24");

        /// <summary>
        /// The frequency record for "money" is counted over both documents together.
        /// </summary>
        [Fact]
        public void WordFrequency_CountsWordsOverTheDocuments() =>
            Assert.Equal(4, Run(new WordFrequencyAnalyser(m_ac.Corpus)).Frequencies["money"].Count);

        [Fact]
        public void Readability_RatesEachDocumentInItsLanguage()
        {
            var ana = Run(new ReadabilityAnalyser(m_ac.Corpus));
            // Both documents are rated as English, so the English map holds one entry per document
            // and the Spanish map stays empty.
            Assert.Equal(2, ana.EnglishReadabilityByDocument.Count);
            Assert.Empty(ana.SpanishReadabilityByDocument);
            // Each document's readability values appear in its own row of the table, keyed by
            // title.
            HasRow(ana.ComposeEnglishReadabilityTable(), "Debate 1", "13", "12");
            // Each document falls in exactly one grade band of the page's histogram.
            Assert.Equal(2, Eldevia.LogosLink.Common.BetterEnums.USGradeLevelInterpretationEnum.AllItems.Sum(it =>
                ana.CountUSGradeLevelInterpretationFor(it.Value, rec => (int?)Math.Floor(rec.AutomatedReadabilityIndex), ana.EnglishReadabilityByDocument)));
        }

        [Fact]
        public void LexicalCollocation_NeedsAFocusWord()
        {
            // Built without a focus word, so the first run is expected to fail.
            var ana = new LexicalCollocationAnalyser(m_ac.Corpus);
            ana.Run();
            // Only the status is checked here; the FailMessage text is not.
            Assert.Equal(AnalyserStatus.FinishedFail, ana.Status);
            // Setting the focus word on the same instance is enough for the next run to succeed,
            // so a failed run does not block later runs.
            ana.FocusWord = "money";
            Assert.Equal(4, Run(ana).CollocationsByWord["need"].CollocationCount);
        }

        [Fact]
        public void LexicalSemanticCollocation_FindsConceptsNearAWord() =>
            HasRow(Run(new LexicalSemanticCollocationAnalyser(m_ac.Corpus) { FocusWord = "money" }).ComposeAggregatedCollocationsTable(), "School", "", "6", "2", "3");

        [Fact]
        public void SemanticLexicalCollocation_FindsWordsNearAConcept()
        {
            // Single throws unless the embedded ontology holds exactly one category named "Money".
            var ana = new SemanticLexicalCollocationAnalyser(m_ac.Corpus) { FocusConcept = m_ac.Corpus.EmbeddedOntology.Categories.Single(ca => ca.Name == "Money") };
            HasRow(Run(ana).ComposeAggregatedCollocationsTable(), "need", "6", "1", "1");
        }

        [Fact]
        public void SemanticCollocation_PairsConcepts() =>
            HasRow(Run(new SemanticCollocationAnalyser(m_ac.Corpus)).ComposeAggregatedCollocationsTable(), "Money", "", "6", "2", "3");

        /// <summary>
        /// The concept count row includes an empty cell after the name.
        /// </summary>
        [Fact]
        public void Denotation_CountsConceptsOverModels() =>
            HasRow(Run(new DenotationAnalyser(m_ac.Corpus)).ComposeAggregatedConceptCountsOverallTable(), "Tax", "", "6");

        [Fact]
        public void ElementDensity_CountsElementsPerTextUnit() =>
            HasRow(Run(new ElementDensityAnalyser(m_ac.Corpus)).ComposeOntologyDensitiesTable(), "Ontology Element", "12", "1.50");

        [Fact]
        public void ConceptualDensity_CountsConceptsOfOntologiesWithText()
        {
            // A private corpus is needed because this test deletes the embedded ontology, which
            // would also change the shared fixture; the using declaration disposes it at the end.
            using var ac = new AnalysisCorpus();
            // The corpus ontology has no text, and the analysis refuses it.
            var ana = new ConceptualDensityAnalyser(ac.Corpus);
            ana.Run();
            Assert.Equal(AnalyserStatus.FinishedFail, ana.Status);
            // The failure is checked by a fragment of the message, not by its full text.
            Assert.Contains("text content is empty", ana.FailMessage);
            // Once the embedded ontology is gone, the same analyser instance runs successfully on
            // the document ontologies.
            ac.Corpus.DeleteEmbeddedOntology();
            HasRow(Run(ana).ComposeOntologyDensitiesTable(), "Category", "6", "0.75");
        }

        /// <summary>
        /// Percentages are formatted with two decimals and a space before the percent sign.
        /// </summary>
        [Fact]
        public void ConceptDistribution_PlacesConceptsInTheDiscourse() =>
            HasRow(Run(new ConceptDistributionAnalyser(m_ac.Corpus)).ComposeConceptDistributionTable(), "Tax", "", "66.67 %", "AG4 Right", "Attacker");

        [Fact]
        public void ContextCoverage_MeasuresLinkedElements()
        {
            var ana = Run(new ContextCoverageAnalyser(m_ac.Corpus));
            // Exact equality is used because full coverage is expected to come out as exactly 1.0.
            Assert.Equal(1.0, ana.ArgumentationModelOverallCoverage);
            HasRow(ana.ComposeCorpusCoverageTable(), "Topic", "1", "1", "1.00");
            // The linked agent row carries the agent, its side and the linked author's code and
            // full name.
            HasRow(ana.ComposeAuthorsOfLinkedAgentsTable(), "A1", "Left", "AU17", "Ada Lovelace");
        }

        [Fact]
        public void CoOccurrence_CountsElementsSharingDocuments()
        {
            var ana = Run(new CoOccurrenceAnalyser(m_ac.Corpus));
            // The label and topic co-occur in both documents of the corpus.
            HasRow(ana.ComposeLabelTopicCoOccurrencesTable(), "Debates", "TO16", "Taxation", "2");
            HasRow(ana.ComposeTopicLinkedAgentCoOccurrencesTable(), "Taxation", "AG3", "A1", "Left", "1");
        }

        [Fact]
        public void ElementSignificance_WeighsElementsByDocumentFrequency()
        {
            var ana = Run(new ElementSignificanceAnalyser(m_ac.Corpus));
            // The label is in every document and tells them apart not at all; the author is in one.
            HasRow(ana.ComposeLabelSignificancesTable(), "Debates", "0.00", "0.00");
            // Single also asserts that the corpus holds exactly one author.
            Assert.True(ana.AuthorSignificances.Single().Value.IDF > 0);
        }

        [Fact]
        public void WordSignificance_WeighsWordsThatTellDocumentsApart()
        {
            // A separate two-document corpus gives words found in one document or in both.
            using var tc = new TempCorpus();
            tc.AddTextDocument("River", "The river is long. The river flows. Read example.org today.");
            tc.AddTextDocument("Lake", "The lake is deep. The lake flows.");
            var ana = new WordSignificanceAnalyser(tc.Corpus);
            // Runs directly rather than through Run, so the first result can be checked before the
            // URL setting changes.
            ana.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, ana.Status);
            // "flows" is in both of the two documents and gets an IDF of zero, while "river" is in
            // only one and gets a positive IDF.
            Assert.Equal(0, ana.WordSignificances["flows"].IDF);
            Assert.True(ana.WordSignificances["river"].IDF > 0);
            // URL words are left out unless asked for.
            Assert.False(ana.WordSignificances.ContainsKey("example.org"));
            // The same instance is run again with URLs included, and now the URL word appears.
            ana.IncludeUrls = true;
            Assert.True(Run(ana).WordSignificances.ContainsKey("example.org"));
        }

        [Fact]
        public void Evolution_CountsPerTimePoint()
        {
            var ana = Run(new EvolutionAnalyser(m_ac.Corpus) { Resolution = TemporalResolution.Month });
            // February is listed though no document falls in it, so time points cover every month
            // from the first to the last date.
            Assert.Equal(new[] { "2020.01!M", "2020.02!M", "2020.03!M" }, ana.TimePoints.Select(fdt => fdt.AsStorable));
            Assert.Equal(new[] { 1, 0, 1 }, ana.DocumentCounts.Values.Select(cr => cr.Count));
            // Index 2 is March, the last of the three monthly time points.
            CountAndUseRecord curTopicMarch = ana.TopicCounts[ana.TimePoints[2]];
            // In March the topic is used once, is not new and still counts as one topic, but its
            // running total of uses reaches two, so reuse of a known topic adds to accumulated
            // uses only.
            Assert.Equal((1, 0, 1, 2), (curTopicMarch.Uses, curTopicMarch.NewCount, curTopicMarch.AccumulatedCount, curTopicMarch.AccumulatedUses));
            // The author's accumulated count stays at 1 on every time point, empty February
            // included.
            Assert.Equal(new[] { 1, 1, 1 }, ana.AuthorUseCounts.Single().Value.Values.Select(cr => cr.AccumulatedCount));

            // Both dates fall on a Monday of the first quarter.
            ana.Resolution = TemporalResolution.Quarter;
            // At quarter resolution both documents fall in one time point, which then holds a
            // count of 2.
            Assert.Equal(2, Run(ana).DocumentCounts.Single().Value.Count);
            ana.Resolution = TemporalResolution.Week;
            // Week resolution yields nine points, and the last one is dated on a Monday.
            Assert.Equal(9, Run(ana).TimePoints.Count);
            Assert.Equal(DayOfWeek.Monday, ana.TimePoints.Last().AsDay.DayOfWeek);
        }

        [Fact]
        public void AnalysisProgress_SplitsDoneAndPendingDocuments()
        {
            using var tc = new TempCorpus();
            Document docDone = tc.AddTextDocument("Done", "The river is long.");
            // Gives only this document a blank ontology and does not pass it on to others.
            docDone.CreateOntology(CreateDatasetOfDocumentMode.Blank, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate);
            Document docPending = tc.AddTextDocument("Pending", "The lake is deep.");
            var ana = new AnalysisProgressAnalyser(tc.Corpus);
            ana.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, ana.Status);
            // Only the document with an ontology counts as done, and the other is pending.
            Assert.Equal(new[] { docDone }, ana.OntologyDoneDocuments.Keys);
            Assert.Equal(new[] { docPending }, ana.OntologyPendingDocumentExpectations.Keys);
            // Neither document has an argumentation model, so both are expected there.
            Assert.Equal(2, ana.ArgumentationPendingDocumentExpectations.Count);
        }

        [Fact]
        public void C3_AveragesTheModels()
        {
            // Counts the argumentation models of the two debates.
            var ana = Run(new C3Analyser(m_ac.Corpus));
            Assert.Equal(2, ana.ArgumentationModelCount);
            // The position row carries its code and text, then two values rounded to two decimals.
            HasRow(ana.ComposePositionCentralityContentiousnessTable(), "P1", "Raise taxes", "0.56", "0.76");
        }

        [Fact]
        public void Canonicity_RatesContextElements() =>
            HasRow(Run(new CanonicityAnalyser(m_ac.Corpus)).ComposeLinkedPositionCentralitiesTable(), "P1", "Raise taxes", "0.99");

        [Fact]
        public void Centrality_RatesContextElementsOverModels()
        {
            var ana = Run(new CentralityAnalyser(m_ac.Corpus));
            // Both model counts are checked at once as a tuple.
            Assert.Equal((3, 2), (ana.OntologyCount, ana.ArgumentationModelCount));
            HasRow(ana.ComposeAggregatedLinkedPositionCentralitiesTable(), "P1", "Raise taxes", "0.56");
        }

        [Fact]
        public void Intertextuality_RelatesDocumentPairs()
        {
            var ana = Run(new IntertextualityAnalyser(m_ac.Corpus));
            // The metrics are indexed by a pair of documents.
            Document doc1 = m_ac.Documents[0], doc2 = m_ac.Documents[1];
            IntertextualityRecord itr = ana.IntertextualityMetrics[doc1, doc2];
            // Both documents share label, topic and concepts; only the first has an author.
            Assert.Equal((1.0, 1.0, 0.0, 1.0), (itr.LabelRelatedness, itr.TopicRelatedness, itr.AuthorRelatedness, itr.DenotationRelatedness));
            // 0.75 equals the mean of the four values above, (1 + 1 + 0 + 1) / 4, compared to ten
            // decimals.
            Assert.Equal(0.75, itr.OverallRelatedness, 10);
            // A document paired with itself has no value, shown as NaN rather than 1.
            Assert.True(double.IsNaN(ana.IntertextualityMetrics[doc1, doc1].OverallRelatedness));
            // The table row for the second debate repeats the same five values with two decimals.
            HasRow(ana.ComposeIntertextualityMetricsTable(), "Debate 2", "1.00", "1.00", "0.00", "1.00", "0.75");
        }

        /// <summary>
        /// The pair row holds both agents with their sides, followed by three values.
        /// </summary>
        [Fact]
        public void LikeAboutness_ComparesTheConceptsOfAgents() =>
            HasRow(Run(new LikeAboutnessAnalyser(m_ac.Corpus)).ComposeLinkedAgentPairLikeAboutnessTable(), "A1", "Left", "AG4", "A2", "Right", "1", "0.33", "0.33");

        [Fact]
        public void LikeMindedness_ComparesTheAdherencesOfAgentsAndTheirSpeakers()
        {
            var ana = Run(new LikeMindednessAnalyser(m_ac.Corpus));
            // Both model counts are checked at once as a tuple.
            Assert.Equal((2, 2), (ana.ArgumentationModelCount, ana.AgencyModelCount));
            // Left and Right never agree; each agent's speakers in the two debates agree fully.
            Assert.Equal(0, ana.AggregatedLinkedAgentPairLikeMindedness[m_ac.Left, m_ac.Right].CommonAdherences);
            LikeMindednessRecord lmrLeft = ana.ArgumentationModelIntraAgentSpeakerLikeMindedness[m_ac.Left];
            // The Left agent's speakers share four adherences, and their agreement factor is the
            // full 1.0.
            Assert.Equal((4.0, 0.4, 1.0), (lmrLeft.CommonAdherences, lmrLeft.CommonAdherencesRelative, lmrLeft.AgreementFactor));
            // The array comparison is order-sensitive, so strong support must come before moderate
            // support.
            Assert.Equal(new[] { AdherenceDegree.StrongSupport, AdherenceDegree.ModerateSupport },
                ana.AggregatedLinkedAgentPositionAdherences[m_ac.Left].Select(ad => ad.Degree).ToArray());
            // No adherences are shared between agents across the corpus.
            Assert.Equal(0.0, ana.AggregatedInterAgentLikeMindedness.CommonAdherences);
        }

        [Fact]
        public void PositionAdherence_WeighsSupportAndOpposition()
        {
            var ana = Run(new PositionAdherenceAnalyser(m_ac.Corpus));
            // The results are keyed by the corpus position.
            var parAgency = ana.AgencyModelPositionAdherenceResults[m_ac.Position];
            // In the agency models support and opposition weigh the same, yet over all models
            // support is stronger.
            Assert.Equal((2.0, 2.0), (parAgency.SupportIntensity, parAgency.OppositionIntensity));
            var parAll = ana.AggregatedPositionAdherenceResults[m_ac.Position];
            Assert.True(parAll.SupportIntensity > parAll.OppositionIntensity);
            // The row carries the position code, its text, the degree and three values.
            HasRow(ana.ComposeAggregatedPositionDegreeAdherenceTable(), "P1", "Raise taxes", "Strong Opposition", "4.00", "0.33", "4");
        }

        [Fact]
        public void PositionReasoning_GathersTheReasoningOfDocuments()
        {
            var ana = Run(new PositionReasoningAnalyser(m_ac.Corpus));
            var treArgumentation = ana.ArgumentationModelPositionReasoningResults[m_ac.Position];
            // Each root node is one reasoning record of the argumentation models.
            Assert.Equal(6, treArgumentation.RootNodes.Count);
            // First picks the node by the text of its proposition and throws if no such node
            // exists.
            var tnoRise = treArgumentation.RootNodes.First(tno => tno.Content.Proposition.Content == "Taxes should rise");
            // Root nodes hold primary records, whose adherence degree needs the cast to be read.
            Assert.Equal(AdherenceDegree.StrongSupport, ((PrimaryArgumentationPositionReasoningRecord)tnoRise.Content).AdherenceDegree);
            // The child propositions are sorted so that the check does not depend on their order
            // in the tree.
            Assert.Equal(new[] { "Schools need money", "Taxes hurt families" },
                tnoRise.Children.Select(tno => ((SecondaryArgumentationPositionReasoningRecord)tno.Content).Proposition.Content).OrderBy(s => s));
            // The agency results are a flat collection with four entries.
            Assert.Equal(4, ana.AgencyModelPositionReasoningResults[m_ac.Position].Count);
            Assert.Equal(10, ana.AggregatedPositionReasoningResults[m_ac.Position].RootNodes.Count);

            // Only the reasoning of the chosen agent's speakers is gathered.
            ana.Agent = m_ac.Right;
            // The same instance is run again with an agent chosen, so the results now cover only
            // that agent's speakers.
            Run(ana);
            // Distinct shows that every gathered root node has the same relationship.
            Assert.Equal(new[] { "Strong Opposition" }, ana.AggregatedPositionReasoningResults[m_ac.Position].RootNodes.Select(tno => tno.Content.Relationship).Distinct());
            HasRow(ana.ComposeAgencyPositionReasoningTable(), "Strong Opposition", "TQ2");
        }
    }
}
