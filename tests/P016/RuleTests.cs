/*
 * Exercises the rules of the argumentation model on the shared four-locution debate that Sample
 * builds. The tests check which transitions, forces and links are refused, and how deleting one
 * element removes or unlinks the ones that depend on it. They also cover splitting, joining and
 * extracting locutions while keeping text ranges, times and transitions consistent. Most tests
 * build a fresh debate without context and ontology. The denotation and context tests ask for
 * both, because those rules only apply once they exist.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Xunit;

namespace Eldevia.Tests.P016
{
    public class RuleTests
    {
        [Fact]
        public void TransitionsAndForcesKeepTheDiscourseConsistent()
        {
            // Without context and ontology the debate has no denotations, so locutions can be
            // split and their ranges changed freely.
            ArgumentationModel arm = Sample.Debate(false);
            Locution l1 = arm.Locutions.GetByIndex(1), l2 = arm.Locutions.GetByIndex(2), l4 = arm.Locutions.GetByIndex(4);

            // A locution cannot be linked to itself.
            Assert.Throws<SemanticsException>(() => arm.AddNewTransition(l1, l1));
            // A transition from the last locution back to the first is refused.
            Assert.Throws<SemanticsException>(() => arm.AddNewTransition(l4, l1));
            // l2 already has its incoming transition from l1.
            Assert.Throws<SemanticsException>(() => arm.AddNewTransition(l1, l2));
            // A proposition is put forward by one force only.
            Assert.Throws<SemanticsException>(() => arm.AddNewQuestioning(l1, arm.P("Taxes should")));
            // The last transition already carries the agreeing for the rephrase, and the only
            // inference is already argued over the first transition. This arguing is refused.
            Assert.Throws<SemanticsException>(() => arm.AddNewArguing(arm.Transitions.Last(), arm.Inferences.Single()));
            // A proposition cannot conflict with itself.
            Assert.Throws<SemanticsException>(() => arm.AddNewConflict(arm.P("Taxes hurt"), arm.P("Taxes hurt")));
            // The conclusion may not also be a premise.
            Assert.Throws<SemanticsException>(() => arm.AddNewInference([arm.P("Taxes should")], arm.P("Taxes should")));
            // Speaker names clash even when only their case differs: "ann" is refused because
            // "Ann" exists.
            Assert.Throws<DataValidationException>(() => arm.AddNewSpeaker("ann"));

            // Deleting a force frees its proposition for another one.
            Proposition p1 = arm.P("Taxes should");
            // The asserting that Sample.Prop added is the force here. Deleting it also clears the
            // locution link, which the next assertion checks.
            p1.IncomingIllocutionaryForce!.Delete();
            Assert.Null(p1.AssociatedLocution);
            arm.AddNewDirecting(l1, p1);
            Assert.Same(l1, p1.AssociatedLocution);
            // The deleted asserting is not counted, so the new directing is the only directing
            // force in the model.
            Assert.Single(arm.Directings);
        }

        [Fact]
        public void DeletingElementsUnlinksWhatDependsOnThem()
        {
            ArgumentationModel arm = Sample.Debate(false);
            Speaker bob = arm.FindSpeaker("Bob")!;
            // Bob still speaks a locution and holds a proposition, so deleting him is refused.
            Assert.Throws<SemanticsException>(() => bob.Delete());

            // The premise of a two-premise inference goes; the inference stays with the other one.
            Proposition p1 = arm.P("Taxes should"), p2 = arm.P("Schools need"), p3 = arm.P("Taxes hurt");
            Inference inf = arm.Inferences.Single();
            // The inference starts with p2 as its only premise. Adding p3 gives it two, so
            // deleting p3 leaves it valid with p2 alone.
            inf.AddPremise(p3);
            p3.Delete();
            Assert.Equal([p2], inf.Premises);
            // p3 was the source of the only conflict. The conflict goes with it, and so does the
            // disagreeing over the second transition that referred to it.
            Assert.Empty(arm.Conflicts);
            Assert.Empty(arm.Disagreeings);
            // With its last premise, the inference and its arguing go too.
            p2.Delete();
            Assert.Empty(arm.Inferences);
            Assert.Empty(arm.Arguings);
            // p1 was the conclusion of the removed inference, so it now has no argumentation role.
            Assert.Equal(ArgumentationRole.None, p1.ArgumentationRole);

            // Once no locution is left, the text may be edited again.
            arm.Locutions.ToList().ForEach(loc => loc.Delete());
            Assert.Empty(arm.Transitions);
            Assert.False(arm.TextContent.IsTextReadOnly);
            // Deleting locutions keeps propositions. p1 and p4 remain after p2 and p3 were deleted
            // above.
            Assert.Equal(2, arm.Propositions.Count);
        }

        [Fact]
        public void LocutionsSplitAndJoin()
        {
            ArgumentationModel arm = Sample.Debate(false);
            Locution l2 = arm.Locutions.GetByIndex(2);
            Transition traOut = l2.OutgoingTransitions.Single();

            // Offset 8 falls just after "Schools " in "Schools need money.". The first part keeps
            // the trimmed "Schools" and the new locution takes the rest.
            Locution lNew = l2.Split(8)!;
            Assert.Equal(("Schools", "need money."), (l2.Content, lNew.Content));
            // The new part takes index 3, so the old third and fourth locutions move down to 4 and
            // 5.
            Assert.Equal(3, lNew.Index);
            Assert.Equal(TransitionType.Adding, lNew.IncomingTransition!.Type);
            // The outgoing transition moved to the second part, and the time is shared by length.
            Assert.True(traOut.IsDeleted);
            Assert.Equal(TransitionType.TurnTaking, lNew.OutgoingTransitions.Single().Type);
            // l2 ran from 3 s to 6 s over 19 characters, and the first part keeps 8 of them. Its
            // end becomes 3 + 3 × 8 / 19 ≈ 4.263 s.
            Assert.Equal(3 + 3 * 8 / 19.0, l2.EndTime!.Value.TotalSeconds, 6);

            l2.JoinWithNext();
            Assert.Equal("Schools need money.", l2.Content);
            Assert.Equal(4, arm.Locutions.Count);
            // Joining takes the end time of the second part, so the full 3 s to 6 s span comes
            // back.
            Assert.Equal(TimeSpan.FromSeconds(6), l2.EndTime);
            Assert.Equal(TransitionType.TurnTaking, l2.OutgoingTransitions.Single().Type);
            // The fourth locution is the last one, so it has nothing to join with.
            Assert.Throws<SemanticsException>(() => arm.Locutions.GetByIndex(4).JoinWithNext());
        }

        [Fact]
        public void EmbeddedLocutionsMoveWithTheText()
        {
            ArgumentationModel arm = Sample.Debate(false);
            Locution l1 = arm.Locutions.GetByIndex(1);
            // The extracted word leaves the outer content, and the embedded locution takes index 2
            // right after it.
            Locution lEmb = l1.ExtractEmbedded("should")!;
            Assert.Equal(("Taxes rise.", "should", 2), (l1.Content, lEmb.Content, lEmb.Index));
            Assert.Equal(TransitionType.Embedding, lEmb.IncomingTransition!.Type);
            // A range covering only "Taxes" would no longer contain the embedded "should", so it
            // is refused.
            Assert.Throws<DataValidationException>(() => l1.Range = TextRange.FromStartAndLength(0, 5));

            // Inserted text moves every range, the outer locution before the one it embeds.
            arm.TextContent.PrependText("Debate. ");
            Assert.Equal(("Taxes rise.", "should", "Taxes hurt families."),
                (l1.Content, lEmb.Content, arm.Locutions.GetByIndex(4).Content));
            // The flag is back to false once the shift has finished.
            Assert.False(arm.AllowBulkRangeUpdates);
        }

        [Fact]
        public void SplitInSentencesMapsTheContentBackToTheText()
        {
            var arm = new ArgumentationModel("Split", "tester");
            arm.TextContent.Text = "Taxes should rise. Schools need money.";
            arm.TextContent.Language = Language.English;
            // The whole two-sentence text becomes a single locution lasting from 0 s to 10 s.
            Locution l1 = Sample.Loc(arm, arm.AddNewSpeaker("Ann"), arm.TextContent.Text, 0, 10);
            Locution lEmb = l1.ExtractEmbedded("should")!;

            // The sentences are found in "Taxes rise. Schools need money."; the embedded locution stays in the first.
            l1.SplitInSentences();
            // The range of the first part still spans "should" in the text, and the embedding
            // keeps its source in l1.
            Assert.Equal(("Taxes should rise.", "Taxes rise.", l1), (arm.TextContent.GetTextFromRange(l1.Range), l1.Content, lEmb.IncomingTransition!.InitialLocution));
            // The embedded locution holds index 2, so the second sentence becomes index 3.
            Assert.Equal("Schools need money.", arm.TextContent.GetTextFromRange(arm.Locutions.GetByIndex(3).Range));
        }

        [Fact]
        public void ReportedLocutionsAreCutOutOfTheContent()
        {
            ArgumentationModel arm = Sample.Debate(false);
            Locution l1 = arm.Locutions.GetByIndex(1);
            l1.ExtractEmbedded("should");
            // "rise" follows the embedded "should" in the text, but comes right after "Taxes" in the content.
            Locution lRep = l1.ExtractReported("rise")!;
            // Both extractions leave only "Taxes" in l1's content, and the reported part is linked
            // by a reporting transition.
            Assert.Equal(("Taxes", "rise", TransitionType.Reporting), (l1.Content, lRep.Content, lRep.IncomingTransition!.Type));
        }

        [Fact]
        public void DenotationsPinLocutionsAndFollowTheOntology()
        {
            ArgumentationModel arm = Sample.Debate();
            Locution l2 = arm.Locutions.GetByIndex(2);
            Concept conTax = arm.EmbeddedOntology!.FindCategory("Tax")!;
            // Start 32 matches "money" in the full text: 19 characters for "Taxes should rise. "
            // plus 13 for "Schools need ".
            Assert.Equal(("money", 32), (l2.Denotations.Last().Content, l2.Denotations.Last().RangeInContent.Start));

            // A split at offset 8 is refused while l2 has denotations.
            Assert.Throws<SemanticsException>(() => l2.Split(8));
            // Characters 19 to 28 cover "Schools ne" but not "money" at 32. Changing to that range
            // is refused.
            Assert.Throws<DataValidationException>(() => l2.Range = TextRange.FromStartAndLength(19, 10));

            // Deleting a concept deletes the denotations of it.
            arm.EmbeddedOntology.FindCategory("Money")!.Delete();
            // The debate has six denotations. Deleting Money removes the two "money" ones, so 6 −
            // 2 = 4.
            Assert.Equal(4, arm.Denotations.Count);
            arm.DeleteEmbeddedOntology();
            Assert.Empty(arm.Denotations);
            // With no denotations left, the split refused earlier now succeeds.
            Assert.NotNull(l2.Split(8));

            // Denotations need an embedded ontology.
            Assert.Throws<SemanticsException>(() => arm.Locutions.GetByIndex(1).AddNewDenotation("Taxes", conTax));
        }

        [Fact]
        public void EmbeddedContextLinksFollowItsElements()
        {
            ArgumentationModel arm = Sample.Debate();
            Context ctx = arm.EmbeddedContext!;
            Proposition p1 = arm.P("Taxes should");

            // A proposition holds one adherence per position.
            p1.AddLinkedPositionAdherence(ctx.Positions.Single(), AdherenceDegree.ModerateOpposition);
            // The existing StrongSupport is kept, and the second adherence to the same position is
            // not added.
            Assert.Equal(AdherenceDegree.StrongSupport, p1.LinkedPositionAdherences.Single().Degree);

            // A2 was linked to Bob only, and deleting it leaves him with no agents.
            ctx.FindAgent("A2")!.Delete();
            Assert.Empty(arm.FindSpeaker("Bob")!.LinkedAgents);
            ctx.Positions.Single().Delete();
            Assert.Empty(arm.Propositions.SelectMany(prop => prop.LinkedPositionAdherences));
            ctx.Themes.Single().Delete();
            Assert.All(arm.Propositions, prop => Assert.Null(prop.LinkedTheme));

            // The context and the team go down to the ontology.
            ctx.AddNewTheme("Schools");
            arm.EmbeddedTeam.AddNewAnalyst("ann", "Ann", "Smith", "ann@example.org");
            arm.PropagateEmbeddedContext(false);
            arm.PropagateEmbeddedTeam(true);
            Assert.NotNull(arm.EmbeddedOntology!.EmbeddedContext!.FindTheme("Schools"));
            Assert.NotNull(arm.EmbeddedOntology.EmbeddedTeam.FindAnalyst("ann"));
            // Propagating the team also reaches the ontology's own embedded context.
            Assert.NotNull(arm.EmbeddedOntology.EmbeddedContext.EmbeddedTeam.FindAnalyst("ann"));

            arm.DeleteEmbeddedContext();
            Assert.Null(arm.EmbeddedContext);
            // Without a context, setting a theme link is refused, even to null.
            Assert.Throws<DataValidationException>(() => p1.LinkedTheme = null);
        }
    }
}
