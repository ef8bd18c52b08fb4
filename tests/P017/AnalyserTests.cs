/*
 * Runs each ontology analyser on the zoo sample and checks counts, densities, coverages,
 * centralities and collocations. The expected values are worked out from the sample's 2 sentences
 * and 14 words, and the failure messages for missing input are checked too. Ran runs an analyser
 * and fails the test unless the run finished successfully. Settings such as MaxDistance, a focus
 * word or a focus concept are assigned before Run, and Run can be called again after they change.
 * The last two tests cover the statistics collectors for one ontology and for several added
 * together.
 */
using System.Linq;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.Centrality;
using Eldevia.LogosLink.OntologyEngine.Analytics.ConceptualDensity;
using Eldevia.LogosLink.OntologyEngine.Analytics.ContextCoverage;
using Eldevia.LogosLink.OntologyEngine.Analytics.Denotation;
using Eldevia.LogosLink.OntologyEngine.Analytics.ElementDensity;
using Eldevia.LogosLink.OntologyEngine.Analytics.LexicalSemanticCollocation;
using Eldevia.LogosLink.OntologyEngine.Analytics.SemanticCollocation;
using Eldevia.LogosLink.OntologyEngine.Analytics.SemanticLexicalCollocation;
using Xunit;

namespace Eldevia.Tests.P017;

public class AnalyserTests
{
    /// <summary>
    /// Returns the same instance so construction, run and checks fit in one expression, and the
    /// analyser's fail message becomes the assertion message.
    /// </summary>
    private static T Ran<T>(T ana) where T : Analyser
    {
        ana.Run();
        Assert.True(ana.Status == AnalyserStatus.FinishedSuccess, ana.FailMessage);
        return ana;
    }

    [Fact]
    public void ElementDensity_CountsEachKindPerTextUnit()
    {
        var on = Sample.Zoo(true);
        var ana = Ran(new ElementDensityAnalyser(on));
        // The sample text has 2 sentences and 14 words.
        Assert.Equal((13, 2, 3), (ana.ConceptDensity.Count, ana.AtomDensity.Count, ana.DenotationDensity.Count));
        // 16 ontology elements over 2 sentences give 8 per sentence.
        Assert.Equal(16 / 2.0, ana.OntologyElementDensity.ElementsPerSentence);
        // 3 denotations over 14 words give about 0.214 per word.
        Assert.Equal(3 / 14.0, ana.DenotationDensity.ElementsPerWord, 10);
        Assert.Equal((3, 1, 1, 1), (ana.LinkedContextElementDensity.Count, ana.LinkedThemeDensity.Count, ana.LinkedPositionDensity.Count, ana.LinkedAgentDensity.Count));
        // This tab-separated row is one linked agent over 2 sentences, which is 0.50 per sentence.
        Assert.Contains("Linked Agent\t1\t0.50", ana.ComposeDensitiesTable());

        // Without a context the linked rows are left out; without text the analysis fails.
        var anaNoContext = Ran(new ElementDensityAnalyser(Sample.Zoo()));
        Assert.Null(anaNoContext.LinkedThemeDensity);
        Assert.DoesNotContain("Linked", anaNoContext.ComposeDensitiesTable());
        // An ontology without text gives no units to measure against, and the fail message says
        // so.
        var anaEmpty = new ElementDensityAnalyser(new Ontology("Empty", "tester"));
        anaEmpty.Run();
        Assert.Equal(AnalyserStatus.FinishedFail, anaEmpty.Status);
        Assert.Contains("empty", anaEmpty.FailMessage);
    }

    [Fact]
    public void ConceptualDensity_CountsConceptsPerTextUnit()
    {
        var ana = Ran(new ConceptualDensityAnalyser(Sample.Zoo(true)));
        // The 5 entities are the 3 categories and the 2 atoms.
        Assert.Equal(5, ana.EntityDensity.Count);
        // 2 references over 2 sentences give 1 per sentence.
        Assert.Equal(2 / 2.0, ana.ReferenceDensity.ConceptsPerSentence);
        // 1 association over 2 sentences gives 0.50.
        Assert.Contains("Association\t1\t0.50", ana.ComposeDensitiesTable());
    }

    [Fact]
    public void ContextCoverage_ComparesLinkedEntitiesAndContextElements()
    {
        var on = Sample.Zoo(true);
        var ana = Ran(new ContextCoverageAnalyser(on));
        // Cat (agent) and Tom (theme, position) of 5 entities; 3 of 4 context elements are linked.
        Assert.Equal((2, 5), (ana.EntityCoverage.CoverCount, ana.EntityCoverage.TotalCount));
        Assert.Equal(0.75, ana.LinkedContextElementCoverage.Coverage);
        // This is the harmonic mean of 0.75 and 0.4: 2 × 0.3 / 1.15 ≈ 0.522.
        Assert.Equal(2 * 0.75 * 0.4 / 1.15, ana.OverallCoverage, 10);
        // The weighted form is 5ab / (4a + b), with a = 0.75 for context coverage and b = 0.4 for
        // entity coverage: 1.5 / 3.4 ≈ 0.441.
        Assert.Equal(5 * 0.75 * 0.4 / (4 * 0.75 + 0.4), ana.OverallCoverageWeighted, 10);
        Assert.Same(on.FindAtom("Tom"), ana.EntitiesOfLinkedThemes.Single().Value.Single());
        Assert.Contains("Hunting", ana.ComposeEntitiesOfLinkedThemesTable());

        // Coverage needs an embedded context, and the plain sample has none, so the run fails.
        var anaNoContext = new ContextCoverageAnalyser(Sample.Zoo());
        anaNoContext.Run();
        Assert.Equal(AnalyserStatus.FinishedFail, anaNoContext.Status);
    }

    [Fact]
    public void Centrality_RelatesEachEntityToTheOthers()
    {
        var on = Sample.Zoo(true);
        var ana = Ran(new CentralityAnalyser(on));
        // Cat: one super-type, one instance and one connection among 4 other entities.
        Assert.Equal(3 / 4.0, ana.EntityCentralities[on.FindCategory("Cat")].OverallCentrality);
        // Tom: a type and a reference.
        Assert.Equal(2 / 4.0, ana.EntityCentralities[on.FindAtom("Tom")].OverallCentrality);
        // Centrality is also reported for each linked theme.
        Assert.Equal(0.5, ana.LinkedThemeCentralities.Single(kvp => kvp.Key.Name == "Hunting").Value.OverallCentrality);
        Assert.Contains("Tom", ana.ComposeEntityCentralitiesTable());

        var anaEmpty = new CentralityAnalyser(new Ontology("Empty", "tester"));
        anaEmpty.Run();
        // An ontology with no entities fails with a message saying so.
        Assert.Contains("no entities", anaEmpty.FailMessage);
    }

    [Fact]
    public void Denotation_CountsPerConceptAndAccumulatesOverCategories()
    {
        var on = Sample.Zoo();
        var ana = Ran(new DenotationAnalyser(on));
        Assert.Equal(1, ana.ConceptCounts[on.FindAtom("Tom")].DenotationCount);
        // Cat: its own denotation plus that of its instance Tom; Animal accumulates Cat and Mouse.
        Assert.Equal(2, ana.CategoryCounts[on.FindCategory("Cat")].Item1.DenotationCount);
        // Item1 counts Animal's own denotations (0), and Item2 accumulates them over the
        // categories and instances under it (3).
        Assert.Equal((0, 3), (ana.CategoryCounts[on.FindCategory("Animal")].Item1.DenotationCount, ana.CategoryCounts[on.FindCategory("Animal")].Item2.DenotationCount));
        // Counts are also kept per term, keyed by the term text "CAT".
        Assert.Equal(1, ana.TermCounts[on.FindCategory("Cat")]["CAT"].DenotationCount);
        Assert.Contains("Jerry", ana.ComposeReferringDenotationsTable());
    }

    [Fact]
    public void SemanticCollocation_PairsConceptsDenotedCloseTogether()
    {
        var on = Sample.Zoo();
        var ana = Ran(new SemanticCollocationAnalyser(on));
        // "Tom is a grey cat": three words between the two denotations.
        var kvp = Assert.Single(ana.CollocationsOfConcepts);
        Assert.Equal(new[] { "Cat", "Tom" }, new[] { ((Entity)kvp.Key.Item1).Name, ((Entity)kvp.Key.Item2).Name }.OrderBy(s => s));
        // The distance runs from word position 0 to word position 4.
        Assert.Equal(4, kvp.Value.MinimumDistance);

        // A limit below 4 leaves no pair, and rerunning the same analyser uses the new limit.
        ana.MaxDistance = 3;
        Ran(ana);
        Assert.Empty(ana.CollocationsOfConcepts);
        // A limit of 0 ends the run as a failure.
        ana.MaxDistance = 0;
        ana.Run();
        Assert.Equal(AnalyserStatus.FinishedFail, ana.Status);
    }

    [Fact]
    public void LexicalSemanticCollocation_FindsConceptsNearAWord()
    {
        var on = Sample.Zoo();
        var ana = new LexicalSemanticCollocationAnalyser(on) { FocusWord = "grey" };
        Ran(ana);
        // The focus word occurs once, and both concepts denoted near it are collected.
        Assert.Equal(1, ana.FocusWordOccurrenceCount);
        Assert.Equal(new[] { "Cat", "Tom" }, ana.CollocationsByConcept.Keys.Select(c => ((Entity)c).Name).OrderBy(s => s));

        var anaNoWord = new LexicalSemanticCollocationAnalyser(on);
        anaNoWord.Run();
        Assert.Equal("No focus word has been set.", anaNoWord.FailMessage);
    }

    [Fact]
    public void SemanticLexicalCollocation_FindsWordsNearAConcept()
    {
        var on = Sample.Zoo();
        var ana = new SemanticLexicalCollocationAnalyser(on) { FocusConcept = on.FindAtom("Jerry") };
        Ran(ana);
        // The focus concept is denoted once, and "chases" is among the words near it.
        Assert.Equal(1, ana.FocusConceptOccurrenceCount);
        Assert.Contains("chases", ana.CollocationsByWord.Keys);

        var anaNoConcept = new SemanticLexicalCollocationAnalyser(on);
        anaNoConcept.Run();
        Assert.Equal("No focus concept has been set.", anaNoConcept.FailMessage);
    }

    [Fact]
    public void Statistics_CountTheOntology()
    {
        var st = new OntologyStatistics(Sample.Zoo());
        st.Collect();
        // Of the 3 categories one has no super-type, and the text holds one term occurrence.
        Assert.Equal((3, 1, 1), (st.CategoryCount, st.RootCategoryCount, st.TermOccurrenceCount));
        Assert.Equal(14, st.TextStatistics.WordCount);
    }

    [Fact]
    public void AggregateStatistics_AddUpSeveralOntologies()
    {
        var agg = new AggregateOntologyStatistics(new[] { Sample.Zoo(), Sample.Zoo() });
        agg.Collect();
        // Two copies of the same sample double each count: 6 categories, 4 atoms, 6 denotations
        // and 28 words.
        Assert.Equal((6, 4, 6), (agg.CategoryCount, agg.AtomCount, agg.DenotationCount));
        Assert.Equal(28, agg.AggregateTextStatistics.WordCount);
    }
}
