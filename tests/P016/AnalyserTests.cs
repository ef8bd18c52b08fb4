/*
 * Runs each argumentation analyser on the shared debate sample and checks the figures it produces.
 * Most tests pass an analyser through Run, which stops the test with the analyser's own message
 * unless it finished successfully. They then read result dictionaries keyed by proposition,
 * concept, speaker, speaker pair or time block. Some tests first edit the model, for example by
 * removing a theme, switching an adherence or adding a conflict, to steer the outcome. The last
 * test feeds analysers settings or data they reject and expects every one of them to end as
 * FinishedFail.
 */
using System;
using System.Linq;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.C3;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Canonicity;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Centrality;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptDistribution;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptualDensity;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ContextCoverage;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Denotation;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ElementDensity;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.LexicalSemanticCollocation;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeMindedness;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionReasoning;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticCollocation;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticLexicalCollocation;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Xunit;

namespace Eldevia.Tests.P016
{
    public class AnalyserTests
    {
        /// <summary>
        /// xUnit creates a new instance of the test class for each test, so every test starts from
        /// a fresh sample and edits made in one test never reach another.
        /// </summary>
        private readonly ArgumentationModel m_arm = Sample.Debate();

        /// <summary>
        /// Returns the same analyser with its concrete type so the caller can read its result
        /// properties.
        /// </summary>
        private T Run<T>(T ana) where T : Analyser
        {
            ana.Run();
            // The message argument is shown only on failure, so a broken run reports the
            // analyser's reason instead of failing later on a missing dictionary key.
            Assert.True(ana.Status == AnalyserStatus.FinishedSuccess, ana.FailMessage);
            return ana;
        }

        /// <summary>
        /// Shorthand for the model's P lookup, always called here with the opening words of a
        /// proposition, such as "Taxes should".
        /// </summary>
        private Proposition P(string str) => m_arm.P(str);

        /// <summary>
        /// The null-forgiving operator only silences the compiler; a name missing from the embedded
        /// ontology still yields null.
        /// </summary>
        private Concept Concept(string strName) => m_arm.EmbeddedOntology!.FindCategory(strName)!;

        [Fact]
        public void ArgumentationStructure()
        {
            var ana = Run(new ArgumentationStructureAnalyser(m_arm));
            PropositionArgumentationStructureRecord rec = ana.PropositionArgumentationStructureResults[P("Taxes should")];
            // Supported by one premise (1 + its cogency 1) and attacked by Bob's proposition.
            Assert.Equal((2.0, 1.0, 1.0, 1.0 / 3), (rec.Support, rec.Attack, rec.Cogency, rec.RelativeCogency));
            Assert.Equal(1.0, ana.PropositionArgumentationStructureResults[P("Schools need")].Foundation);
            // The sample has exactly one linked theme, so Single finds its record and would throw
            // on zero or several.
            Assert.Equal(3.0, ana.LinkedThemeArgumentationStructureResults.Values.Single().Support);
            // Only Ann's conclusion comes out as a final thesis; its premise and Bob's attacker do
            // not.
            Assert.Equal([P("Taxes should")], ana.FinalThesisPropositions);
            // The composed table begins with its header row.
            Assert.StartsWith("Proposition Key", ana.ComposePropositionArgumentationStructureResultsTable());
        }

        [Fact]
        public void C3()
        {
            var ana = Run(new C3Analyser(m_arm));
            C3Record rec = ana.PropositionCentralityCogencyResults[P("Taxes should")];
            // Value1 and Value2 equal the overall centrality 2/3 and the relative cogency 1/3 that
            // the other tests assert for the same proposition.
            Assert.Equal((2.0 / 3, 1.0 / 3), (rec.Value1, rec.Value2));
            // Compared to six decimal places.
            Assert.Equal(1.0, ana.PropositionCentralityCogencyCorrelation, 6);
        }

        [Fact]
        public void Canonicity()
        {
            // Limited to Ann, so only her three locutions get a canonicity; the test checks only
            // that each value lies between 0 and 1, both bounds included.
            var ana = Run(new CanonicityAnalyser(m_arm) { Speaker = m_arm.FindSpeaker("Ann") });
            Assert.Equal(3, ana.LocutionCanonicities.Count);
            Assert.All(ana.LocutionCanonicities.Values, rec => Assert.InRange(rec.Canonicity, 0.0, 1.0));
        }

        [Fact]
        public void Centrality()
        {
            var ana = Run(new CentralityAnalyser(m_arm));
            PropositionCentralityRecord rec = ana.PropositionCentralities[P("Taxes should")];
            // One inference from "Schools need money" and one conflict from "Taxes hurt families"
            // give the total of 2.
            Assert.Equal((1, 1, 2), (rec.IncomingInferenceCount, rec.IncomingConflictCount, rec.TotalRelationCount));
            Assert.Equal(2.0 / 3, rec.OverallCentrality, 6);
        }

        [Fact]
        public void CentralityOfOneSpeakerIsMeasuredAgainstTheWholeModel()
        {
            // Ann's conclusion has two relations, one of them with Bob's proposition outside the filter.
            var ana = Run(new CentralityAnalyser(m_arm) { Speaker = m_arm.FindSpeaker("Ann") });
            // With the speaker filter only Ann's three propositions get records, yet the value
            // below equals the unfiltered 2/3 of the Centrality test.
            Assert.Equal(3, ana.PropositionCentralities.Count);
            Assert.Equal(2.0 / 3, ana.PropositionCentralities[P("Taxes should")].OverallCentrality, 6);
        }

        [Fact]
        public void ConceptDistribution()
        {
            var ana = Run(new ConceptDistributionAnalyser(m_arm));
            ConceptDistributionRecord rec = ana.ConceptDistributionResults[Concept("Tax")];
            // Tax is denoted in locution 1, Ann's conclusion, and in locution 3, Bob's attacking
            // proposition.
            Assert.Equal([1, 3], rec.Points.Select(pt => pt.LocutionIndex));
            Assert.Equal(2.0 / 3, rec.LatestPoint.DiscourseLocation, 6);
            Assert.Equal(ArgumentationRole.Attacker, rec.LatestPoint.ArgumentationRole);
            // The role Conclusion | Attacked is written the way .NET formats a flags enum, comma
            // separated.
            Assert.Contains("Conclusion, Attacked", ana.ComposeConceptDistributionTable());
        }

        [Fact]
        public void ElementAndConceptualDensity()
        {
            var ana = Run(new ElementDensityAnalyser(m_arm));
            // Four sentences of text hold four locutions and six denotations.
            Assert.Equal((4, 1.0), (ana.LocutionDensity.Count, ana.LocutionDensity.ElementsPerSentence));
            // Six denotations over four sentences give 6 / 4 = 1.5.
            Assert.Equal((6, 1.5), (ana.DenotationDensity.Count, ana.DenotationDensity.ElementsPerSentence));
            Assert.Equal(0, ana.DirectingDensity.Count);
            // The model has no directing, so that count is zero.
            Assert.Equal(4 + 3 + 2, ana.LinkedContextElementDensity.Count);
            // Table rows are tab separated, name first and count second; the sample links two
            // agents.
            Assert.Contains("Linked Agent\t2\t", ana.ComposeDensitiesTable());

            var cda = Run(new ConceptualDensityAnalyser(m_arm));
            // Both analysers must reach the same per-word figure for the whole model.
            Assert.Equal(ana.ArgumentationModelElementDensity.ElementsPerWord, cda.ArgumentationModelElementDensity.ConceptsPerWord);
        }

        [Fact]
        public void ConceptualDensityTableWithoutContextLeavesOutTheLinkedRows()
        {
            // The same four locutions, but the resulting table has no row whose name contains
            // "Linked".
            var cda = Run(new ConceptualDensityAnalyser(Sample.Debate(false)));
            string strTable = cda.ComposeDensitiesTable();
            Assert.Contains("Locution Density\t4\t", strTable);
            Assert.DoesNotContain("Linked", strTable);
        }

        [Fact]
        public void ContextCoverage()
        {
            // Bob's proposition loses its theme and Bob loses his agents, which the counts below
            // reflect.
            P("Taxes hurt").LinkedTheme = null;
            m_arm.FindSpeaker("Bob")!.ClearLinkedAgents();
            var ana = Run(new ContextCoverageAnalyser(m_arm));
            // All four propositions still count as covered, even the one without a theme.
            Assert.Equal((4, 4), (ana.PropositionCoverage!.CoverCount, ana.PropositionCoverage.TotalCount));
            // Only Ann keeps linked agents, so 1 of 2 speakers is covered.
            Assert.Equal((1, 2), (ana.SpeakerCoverage!.CoverCount, ana.SpeakerCoverage.TotalCount));
            Assert.Equal(0.5, ana.LinkedAgentCoverage!.Coverage);
            // The single remaining theme now holds the other three propositions.
            Assert.Equal(3, ana.PropositionsOfLinkedThemes!.Values.Single().Count());
        }

        [Fact]
        public void Denotation()
        {
            var ana = Run(new DenotationAnalyser(m_arm));
            // Money is denoted once in "Schools need money." and once in "Schools really need
            // money.", giving 2 denotations in 2 locutions.
            Assert.Equal((2, 2), (ana.ConceptCounts![Concept("Money")].DenotationCount, ana.ConceptCounts[Concept("Money")].LocutionCount));
            Assert.Equal(2, ana.ReferringDenotations![Concept("Tax")].Count);
        }

        [Fact]
        public void LexicalSemanticCollocation()
        {
            var ana = Run(new LexicalSemanticCollocationAnalyser(m_arm) { FocusWord = "need" });
            Assert.Equal(2, ana.FocusWordOccurrenceCount);
            // "Schools need" and "Schools really need".
            Assert.Equal((2, 1, 2), (ana.CollocationsByConcept[Concept("School")].CollocationCount,
                ana.CollocationsByConcept[Concept("School")].MinimumDistance, ana.CollocationsByConcept[Concept("School")].MaximumDistance));
            // Neither locution containing "need" denotes Tax, so no entry exists at all, rather
            // than one with a zero count.
            Assert.False(ana.CollocationsByConcept.ContainsKey(Concept("Tax")));
        }

        [Fact]
        public void LikeAboutnessAndLikeMindedness()
        {
            Speaker ann = m_arm.FindSpeaker("Ann")!, bob = m_arm.FindSpeaker("Bob")!;
            var laa = Run(new LikeAboutnessAnalyser(m_arm));
            // The six denotations are two each for Tax, School and Money, and Bob's only locution
            // denotes Tax, so Ann refers to all three concepts and shares just Tax with Bob.
            Assert.Equal(3, laa.SpeakerReferencedConcepts[ann].Count());
            Assert.Equal(1, laa.SpeakerPairLikeAboutness[ann, bob].CommonReferenceCount);

            // Ann supports the position that Bob opposes.
            var lma = Run(new LikeMindednessAnalyser(m_arm));
            Assert.Equal(0.0, lma.SpeakerPairLikeMindedness[ann, bob].AgreementFactor);
            P("Taxes hurt").ClearLinkedPositionAdherences();
            // Bob's proposition now strongly supports the only position; running the same analyser
            // again recomputes the pair, which now shows agreement.
            P("Taxes hurt").AddLinkedPositionAdherence(m_arm.EmbeddedContext!.Positions.Single(), AdherenceDegree.StrongSupport);
            lma.Run();
            Assert.True(lma.SpeakerPairLikeMindedness[ann, bob].AgreementFactor > 0);
        }

        [Fact]
        public void Participation()
        {
            // Seven-second blocks over the 14 seconds of discourse give two blocks.
            var pta = Run(new ParticipationByTimeAnalyser(m_arm) { TimeBlockDuration = TimeSpan.FromSeconds(7) });
            Assert.Equal(2, pta.TimeBlocks.Count());
            // Ann speaks 0-6 s in the first block; Bob from 6 s.
            var (_, dicSpeakers) = pta.SpeakerParticipation[pta.TimeBlocks.First()];
            Assert.Equal((TimeSpan.FromSeconds(6), TimeSpan.FromSeconds(1)), (dicSpeakers[m_arm.FindSpeaker("Ann")!].SpeakingTime, dicSpeakers[m_arm.FindSpeaker("Bob")!].SpeakingTime));

            var pua = Run(new ParticipationByUnitAnalyser(m_arm));
            // The sample yields a single unit, so Single takes its per-speaker table.
            var (_, dicUnits) = pua.SpeakerParticipation!.Values.Single();
            // Ann holds three of the four locutions.
            Assert.Equal((3, 0.75), (dicUnits[m_arm.FindSpeaker("Ann")!].LocutionCount, dicUnits[m_arm.FindSpeaker("Ann")!].SpeakingLengthRelative));
        }

        [Fact]
        public void PositionAdherenceAndReasoning()
        {
            Position po = m_arm.EmbeddedContext!.Positions.Single();
            var paa = Run(new PositionAdherenceAnalyser(m_arm));
            PositionAdherenceRecord rec = paa.PositionAdherenceResults[po];
            Assert.True(rec.SupportIntensity > rec.OppositionIntensity);
            // The overall intensity is support minus opposition.
            Assert.Equal(rec.SupportIntensity - rec.OppositionIntensity, rec.OverallAdherenceIntensity, 6);
            // Bob's proposition gives the one strong opposition.
            Assert.Equal(1, rec.SpeakerCount[AdherenceDegree.StrongOpposition]);

            var pra = Run(new PositionReasoningAnalyser(m_arm));
            var tree = pra.PositionReasoningResults[po];
            // Three root nodes, the first being Ann's conclusion.
            Assert.Equal(3, tree.RootNodes.Count);
            // Taxes should rise is reasoned by its premise and contested by Bob's conflict.
            Assert.Equal(["Schools need money", "Taxes hurt families"], tree.RootNodes[0].Children.Select(tno => tno.Content!.Proposition.Content));
        }

        [Fact]
        public void PositionReasoningFailsOnAMutualConflict()
        {
            // Ann's conclusion answers Bob's objection, so the two propositions conflict both ways.
            m_arm.AddNewConflict(P("Taxes should"), P("Taxes hurt"));
            // Run is not used here because it would fail the test on the FinishedFail status this
            // test expects.
            var pra = new PositionReasoningAnalyser(m_arm);
            pra.Run();
            Assert.Equal(AnalyserStatus.FinishedFail, pra.Status);
            Assert.Contains("dependency loop", pra.FailMessage);
        }

        [Fact]
        public void SemanticCollocation()
        {
            // Distances are counted within the locution, whatever precedes it in the text.
            var arm = new ArgumentationModel("Schools", "tester");
            // The locution starts after "Money. " (7 characters) and spans the 27 characters of
            // "Schools need lots of money.".
            arm.TextContent.Text = "Money. Schools need lots of money.";
            arm.TextContent.Language = Language.English;
            Locution loc = arm.AddNewLocution(arm.AddNewSpeaker("Ann"), TextRange.FromStartAndLength(7, 27));
            Ontology on = arm.CreateEmbeddedOntology();
            Category school = on.AddNewCategory("School"), money = on.AddNewCategory("Money");
            loc.AddNewDenotation("Schools", school);
            loc.AddNewDenotation("money", money);

            // The pair is seen from both denotations but is one collocation.
            var ana = Run(new SemanticCollocationAnalyser(arm));
            // Counting words, Schools 0, need 1, lots 2, of 3, money 4 gives a distance of 4; the
            // earlier "Money." lies outside the locution and is not paired.
            Assert.Equal((1, 4), (ana.CollocationsOfConcepts[school, money].CollocationCount, ana.CollocationsOfConcepts[school, money].MinimumDistance));

            var sla = Run(new SemanticLexicalCollocationAnalyser(m_arm) { FocusConcept = Concept("Money") });
            Assert.Equal(2, sla.FocusConceptOccurrenceCount);
            // Back on the debate sample, "need" comes right before "money" in both locutions, so
            // there are two collocations, both at distance 1.
            Assert.Equal((2, 1), (sla.CollocationsByWord["need"].CollocationCount, sla.CollocationsByWord["need"].MaximumDistance));
        }

        [Fact]
        public void Statistics()
        {
            Proposition p1 = P("Taxes should");
            Locution l1 = p1.AssociatedLocution!;
            // Swapping the conclusion's incoming force for a directing from its own locution keeps
            // the force count at 7 and gives one directing.
            p1.IncomingIllocutionaryForce!.Delete();
            m_arm.AddNewDirecting(l1, p1);
            var sta = new ArgumentationModelStatistics(m_arm);
            sta.Collect();
            Assert.Equal((2, 4, 7, 1), (sta.SpeakerCount, sta.LocutionCount, sta.IllocutionaryForceCount, sta.DirectingCount));
            // Conclusion and Attacked, Premise and Rephrased, and Attacker give five entries; the
            // fourth proposition adds one more.
            Assert.Equal(6, sta.PropositionCountByArgumentationRole.Values.Sum());  // a proposition counts under each of its roles
            // Four locutions over two speakers.
            Assert.Equal(2.0, sta.AverageLocutionsPerSpeaker);

            var asta = new AggregateArgumentationModelStatistics([m_arm, Sample.Debate(false)]);
            asta.Collect();
            // The two sample models hold four locutions each, 4 + 4.
            Assert.Equal(8, asta.LocutionCount);
        }

        [Fact]
        public void AnalysersRefuseWhatTheyCannotMeasure()
        {
            var arm = Sample.Debate(false);
            // These are set up to fail: no focus word, a negative exponent and a zero block
            // duration.
            Analyser[] anas = [
                new LexicalSemanticCollocationAnalyser(m_arm),
                new LikeAboutnessAnalyser(arm),
                new ArgumentationStructureAnalyser(m_arm) { ContentiousnessExponent = -1 },
                new ParticipationByTimeAnalyser(m_arm) { TimeBlockDuration = TimeSpan.Zero }];
            // These edits to arm come before any Run, so they also apply to the LikeAboutness
            // analyser built on arm above.
            arm.Locutions.GetByIndex(1).StartTime = null;
            var pta = new ParticipationByTimeAnalyser(arm);
            arm.TextContent.Language = Language.Unknown;
            var eda = new ElementDensityAnalyser(arm);
            foreach (Analyser ana in anas.Concat([pta, eda]))
            {
                ana.Run();
                Assert.Equal(AnalyserStatus.FinishedFail, ana.Status);
            }
            // The messages name the specific cause, a missing start time or an unknown language.
            Assert.Contains("timestamps", pta.FailMessage);
            Assert.Contains("unknown language", eda.FailMessage);
        }
    }
}
