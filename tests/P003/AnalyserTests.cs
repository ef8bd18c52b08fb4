/*
 * Runs each analyser and the statistics collectors over the AgencyFixture and checks their figures
 * against values worked out by hand. The inputs are its three-sentence text, two speakers, two
 * entities, four responses with six parts and four position adherences. Each analyser is built on
 * a model and run, and its Status is read before any result. The failure cases show that bad input
 * gives FinishedFail with results left unset, and no exception from Run.
 */
using System.Linq;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.AgencyEngine.Analytics.ConceptualDensity;
using Eldevia.LogosLink.AgencyEngine.Analytics.ContextCoverage;
using Eldevia.LogosLink.AgencyEngine.Analytics.LikeMindedness;
using Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence;
using Eldevia.LogosLink.AgencyEngine.Analytics.PositionReasoning;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Xunit;
using ElementDensityAnalyser = Eldevia.LogosLink.AgencyEngine.Analytics.ElementDensity.ElementDensityAnalyser;

namespace Eldevia.Tests.P003
{
    public class AnalyserTests
    {
        [Fact]
        public void DensitiesDivideElementCountsByTheText()
        {
            AgencyFixture fx = new();
            ElementDensityAnalyser eda = new(fx.Model);
            eda.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, eda.Status);
            Assert.Equal(8, eda.AgencyModelElementDensity.Count);
            // Two speakers over three sentences give 2/3, and four responses give 4/3.
            Assert.Equal(2.0 / 3, eda.SpeakerDensity.ElementsPerSentence, 6);
            Assert.Equal(4.0 / 3, eda.ResponseDensity.ElementsPerSentence, 6);
            Assert.Equal(4 + 2, eda.LinkedContextElementDensity.Count);  // four adherences, two agent links
            Assert.Contains("Linked Agent", eda.ComposeDensitiesTable());

            ConceptualDensityAnalyser cda = new(fx.Model);
            cda.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, cda.Status);
            // The conceptual analyser reports the same entities-per-word figure as the element
            // analyser.
            Assert.Equal(eda.EntityDensity.ElementsPerWord, cda.EntityDensity.ConceptsPerWord);
        }

        [Fact]
        public void DensitiesNeedTextInAKnownLanguage()
        {
            AgencyFixture fx = new();
            fx.Model.TextContent.Language = Language.Unknown;
            ElementDensityAnalyser eda = new(fx.Model);
            eda.Run();
            Assert.Equal(AnalyserStatus.FinishedFail, eda.Status);
            // After a failed run the speaker density is never set.
            Assert.Null(eda.SpeakerDensity);
        }

        [Fact]
        public void CoverageCountsLinkedElementsOnBothSides()
        {
            AgencyFixture fx = new();
            ContextCoverageAnalyser cca = new(fx.Model);
            cca.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, cca.Status);
            // Two of six response parts and both speakers are linked; both positions and agents are used.
            Assert.Equal((8, 4), (cca.AgencyModelElementCoverage.TotalCount, cca.AgencyModelElementCoverage.CoverCount));
            Assert.Equal(1.0, cca.LinkedContextElementCoverage.Coverage);
            // The expected value equals 2·0.5·1.0/(0.5+1.0), the harmonic mean of the element
            // coverage 4/8 and the linked context coverage 1.0.
            Assert.Equal(2 * 0.5 / 1.5, cca.OverallCoverage, 6);
            // Ann's and Bob's Opinion parts both adhere to Clean.
            Assert.Equal(2, cca.ResponsePartsOfLinkedPositions[fx.Clean].Count());

            AgencyModel aymBare = new("Bare", "tester");
            ContextCoverageAnalyser ccaBare = new(aymBare);
            ccaBare.Run();
            // An empty model makes the run fail.
            Assert.Equal(AnalyserStatus.FinishedFail, ccaBare.Status);
        }

        [Fact]
        public void LikeMindednessScoresSharedAdherences()
        {
            AgencyFixture fx = new();
            Speaker spCy = fx.Model.AddNewSpeaker("Cy");
            spCy.AddLinkedAgent(fx.Locals);
            // Adding Cy gave Opinion a new part for him, which is found here by subject speaker.
            ResponsePart repCy = fx.Opinion.Response.ResponseParts.Single(rep => rep.SubjectSpeakerScope == spCy);
            repCy.AddLinkedPositionAdherence(fx.Clean, AdherenceDegree.StrongSupport);      // as Ann: 1
            repCy.AddLinkedPositionAdherence(fx.Dirty, AdherenceDegree.StrongOpposition);   // Ann moderate: 0.5

            LikeMindednessAnalyser lma = new(fx.Model);
            lma.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, lma.Status);
            LikeMindednessRecord lmrAnnCy = lma.SpeakerPairLikeMindedness.Slice(fx.Ann)[spCy];
            Assert.Equal(1.5, lmrAnnCy.CommonAdherences);
            Assert.Equal(1.5 / 10, lmrAnnCy.CommonAdherencesRelative, 6);  // two positions, five degrees
            Assert.Equal(0.5, lmrAnnCy.AgreementFactor, 6);                // three distinct adherences
            // Bob opposes where Cy supports and supports where Cy opposes, so the pair shares
            // nothing.
            Assert.Equal(0.0, lma.SpeakerPairLikeMindedness.Slice(fx.Bob)[spCy].CommonAdherences);
            // There is one average per speaker: Ann, Bob and Cy.
            Assert.Equal(3, lma.SpeakerAverageLikeMindedness.Count);
            // Ann shares 0 with Bob and 1.5 with Cy, so her average is 0.75; in relative terms
            // that is 0.075, scaled back by 10 here.
            Assert.Equal(0.75, lma.SpeakerAverageLikeMindedness[fx.Ann].CommonAdherencesRelative * 10, 6);
            Assert.NotNull(lma.InterAgentLikeMindedness);
        }

        [Fact]
        public void PositionAdherenceWeighsDegreesPerAgent()
        {
            AgencyFixture fx = new();
            PositionAdherenceAnalyser paa = new(fx.Model) { ContentiousnessExponent = 1.0 };
            paa.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, paa.Status);
            PositionAdherenceRecord parClean = paa.PositionAdherenceResults[fx.Clean];
            Assert.Equal(1.0, parClean.SupportIntensity);     // Ann, strong
            Assert.Equal(1.0, parClean.OppositionIntensity);  // Bob, strong
            Assert.Equal(0.5, paa.PositionAdherenceResults[fx.Dirty].OppositionIntensity);  // Ann, moderate
            // Ann is linked to Locals, so Locals carries her strong support for Clean.
            Assert.Equal(1.0, paa.PositionAdherenceResultsByAgent[fx.Locals, fx.Clean].SupportIntensity);
            Assert.Contains("The river is clean", paa.ComposePositionAdherenceTable());

            // A negative exponent is accepted by the setter and turned down by the next run
            // through its status.
            paa.ContentiousnessExponent = -1;
            paa.Run();
            Assert.Equal(AnalyserStatus.FinishedFail, paa.Status);
        }

        [Fact]
        public void PositionReasoningListsThePartsBehindEachPosition()
        {
            AgencyFixture fx = new();
            // Setting Speaker limits the results to Ann's parts, which hold a single adherence to
            // Clean.
            PositionReasoningAnalyser pra = new(fx.Model) { Speaker = fx.Ann };
            pra.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, pra.Status);
            PositionReasoningRecord prr = pra.PositionReasoningResults[fx.Clean].Single();
            Assert.Equal(AdherenceDegree.StrongSupport, prr.AdherenceDegree);
            Assert.Equal("Strong Support", prr.Relationship);
            // The table quotes the text of the supporting range, which is Ann's first sentence.
            Assert.Contains("\"Ann thinks the river is clean.\"", pra.ComposePositionReasoningTable());
        }

        [Fact]
        public void StatisticsCountTheModelAndItsQuestions()
        {
            AgencyFixture fx = new();
            AgencyModelStatistics ams = new(fx.Model);
            ams.Collect();
            Assert.Equal(2, ams.SpeakerCount);
            Assert.Equal(2, ams.EntityCount);
            // Only Ann has beliefs set, so Bob counts as blank.
            Assert.Equal(1, ams.SpeakersWithBlankBeliefs);
            Assert.NotNull(ams.TextStatistics);

            fx.Opinion.AddressesBeliefs = fx.Issues.AddressesBeliefs = true;
            fx.Issues.BeliefsGuidance = "What is believed";
            QuestionSetStatistics qss = new(fx.Questions);
            qss.Collect();
            // Two questions address beliefs, and only Opinion has no guidance.
            Assert.Equal((2, 1), (qss.QuestionsAddressingBeliefs, qss.QuestionsAddressingBeliefsWithBlankGuidance));
            // Four questions sit in group G and its sub-group S, and nesting S inside G gives a
            // depth of 1.
            Assert.Equal((4, 2, 1), (qss.QuestionCount, qss.QuestionGroupCount, qss.MaximumQuestionGroupDepth));
            Assert.Equal((1, 1, 1, 1), (qss.TextQuestionCount, qss.ItemisedQuestionCount, qss.OptionListQuestionCount, qss.AgentQuestionCount));

            AggregateAgencyModelStatistics aas = new(new[] { fx.Model, new AgencyFixture().Model });
            aas.Collect();
            // Two identical fixtures give twice two speakers, four responses and six parts.
            Assert.Equal((2, 4, 8, 12), (aas.ModelCount, aas.SpeakerCount, aas.ResponseCount, aas.ResponsePartCount));
            Assert.Equal(2 * 3, aas.CompleteResponseCount);  // in each model all but the entity-scoped grade
        }
    }
}
