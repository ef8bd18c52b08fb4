/*
 * Checks the argumentation model itself: the debate sample's discourse, argumentation and
 * illocutionary structure, parsing of transcripts into locutions, rule validation, copying and
 * cloning, and saving to and loading from a model file. Dump turns a model into one line per
 * speaker, locution, transition, proposition, relation and force, so that two models can be
 * compared as strings after a copy, clone or load. Only the force lines are sorted, so every other
 * collection must keep its order for two dumps to match. Models are built either from
 * Sample.Debate or by hand with AddNew calls.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.DiscourseParsing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Xunit;

namespace Eldevia.Tests.P016
{
    public class ModelTests
    {
        /// <summary>
        /// A missing theme prints as nothing through ?., so models without context still dump.
        /// </summary>
        private static string Dump(ArgumentationModel arm) => string.Join("\n",
            arm.Speakers.Select(sp => $"{sp.Key} {sp.Name} [{string.Join(",", sp.LinkedAgents.Select(ag => ag.Identifier))}]")
            .Concat(arm.Locutions.Select(loc => $"{loc.Index} {loc.Speaker.Name} {loc.Content} {loc.StartTime}-{loc.EndTime} [{string.Join(",", loc.Denotations.Select(den => den.Content + ">" + den.Target.SimpleText))}]"))
            .Concat(arm.Transitions.Select(tra => $"{tra.SimpleText} {tra.Type}"))
            .Concat(arm.Propositions.Select(prop => $"{prop.Speaker.Name}: {prop.Content} {prop.ArgumentationRole} {prop.LinkedTheme?.Name} [{string.Join(",", prop.LinkedPositionAdherences.Select(ad => ad.Position.Identifier + ad.Degree))}]"))
            .Concat(arm.ArgumentationRelations.Select(arel => $"{arel.ElementKind} {arel.SimpleText} {arel.Orientation}"))
            .Concat(arm.IllocutionaryForces.Select(ifo => $"{ifo.ElementKind} {ifo.SimpleText}").OrderBy(str => str)));

        [Fact]
        public void DebateHoldsDiscourseArgumentationAndForces()
        {
            ArgumentationModel arm = Sample.Debate();
            Proposition p1 = arm.P("Taxes should"), p2 = arm.P("Schools need"), p3 = arm.P("Taxes hurt");
            Locution l1 = p1.AssociatedLocution!;

            Assert.Equal(DatasetKind.ArgumentationModel, arm.Kind);
            // Added third, the first sentence still comes first.
            Assert.Equal(1, l1.Index);
            Assert.Equal(["Taxes should rise.", "Schools need money.", "Taxes hurt families.", "Schools really need money."], arm.Locutions.Select(loc => loc.Content));
            Assert.Same(l1, arm.Locutions.GetByIndex(2).IncomingTransition!.InitialLocution);
            // The lookup finds Ann under "ann", so it ignores case.
            Assert.Equal((1, 3), (arm.FindSpeaker("ann")!.Index, arm.FindSpeaker("Bob")!.Index));
            Assert.Equal(ArgumentationRole.Conclusion | ArgumentationRole.Attacked, p1.ArgumentationRole);
            Assert.Equal(ArgumentationRole.Premise | ArgumentationRole.Rephrased, p2.ArgumentationRole);
            Assert.Equal(ArgumentationRole.Attacker, p3.ArgumentationRole);
            Assert.Same(arm.Transitions.First(), arm.Inferences.Single().AssociatedTransition);
            Assert.Equal(DiscourseOrientation.Upstream, arm.Rephrases.Single().Orientation);
            Assert.Equal((4, 3, 7, 7, 6), (arm.Assertings.Count, arm.TransitionAnchoredIllocutionaryForces.Count,
                arm.ArgumentationElements.Count, arm.IllocutionaryForces.Count, arm.Denotations.Count));
            // 2 speakers + 4 locutions + 3 transitions + 6 denotations + 7 argumentation elements
            // + 7 forces = 29 elements.
            Assert.Equal(2 + 4 + 3 + 6 + 7 + 7, arm.Elements.Count);
            // The same 14 seconds that the participation test splits into two 7-second blocks.
            Assert.Equal(TimeSpan.FromSeconds(14), arm.DiscourseDuration);
            // Locutions anchor ranges in the text, so it cannot be edited freely.
            Assert.True(arm.TextContent.IsTextReadOnly);
            Assert.True(p1.MatchesText("rise", false, false) && arm.Inferences.Single().MatchesText("money", false, true));
            // An inference is also found by its type's name.
            arm.Inferences.Single().Type = InferenceType.FromMemory;
            Assert.True(arm.Inferences.Single().MatchesText("memory", false, false));
        }

        [Fact]
        public void ParseDiscourseCreatesSpeakersLocutionsTransitionsAndAssertings()
        {
            var arm = new ArgumentationModel("Parsed", "tester");
            arm.TextContent.Text = "0:00 - Ann: Taxes should rise. Schools need money.\n0:10 - Bob: Taxes hurt families.";
            arm.TextContent.Language = Language.English;

            // The literal " - " and ": " in the template separate start time, speaker and content
            // on each line, and each sentence of the content becomes its own locution.
            arm.ParseDiscourse(arm.TextContent.FullRange, "{StartTime} - {Speaker}: {Content}",
                new DiscourseParseOptions { CreatePropositionsAndAssertings = true });

            Assert.Equal(["Ann", "Bob"], arm.Speakers.Select(sp => sp.Name));
            Assert.Equal(["Ann Taxes should rise.", "Ann Schools need money.", "Bob Taxes hurt families."],
                arm.Locutions.Select(loc => loc.Speaker.Name + " " + loc.Content));
            // Ann to Ann is Adding; Ann to Bob is TurnTaking.
            Assert.Equal([TransitionType.Adding, TransitionType.TurnTaking], arm.Transitions.Select(tra => tra.Type));
            Assert.Equal(3, arm.Assertings.Count(ass => ass.Content.Content == ass.Anchor.Content));
            // The first line (38 characters) lasts until the second starts, 3.8 characters a second;
            // its sentences follow one another at that speed.
            Locution l1 = arm.Locutions.GetByIndex(1), l2 = arm.Locutions.GetByIndex(2), l3 = arm.Locutions.GetByIndex(3);
            Assert.Equal(l1.EndTime, l2.StartTime);
            // "Taxes should rise." has 18 characters and "Schools need money." 19, so the second
            // locution ends at 37 / 3.8, about 9.737 s, just before Bob's line at 10 s.
            Assert.Equal((18 + 19) / 3.8, l2.EndTime!.Value.TotalSeconds, 3);
            Assert.Equal(TimeSpan.FromSeconds(10), l3.StartTime);

            // A template without {Content}, and one with two placeholders and nothing between
            // them, both throw.
            Assert.Throws<DiscourseParseException>(() => arm.ParseDiscourse(arm.TextContent.FullRange, "{Speaker}:", new DiscourseParseOptions()));
            Assert.Throws<DiscourseParseException>(() => arm.ParseDiscourse(arm.TextContent.FullRange, "{Speaker}{Content}", new DiscourseParseOptions()));
        }

        [Fact]
        public void ParseDiscourseAnchorsLocutionsInTheFullTextAroundIgnoredText()
        {
            var arm = new ArgumentationModel("Parsed", "tester");
            arm.TextContent.Text = "[Recorded in May]\n0:00 - Ann: Taxes [loud] should rise.\n0:10 - Bob: Taxes hurt families.";
            arm.TextContent.Language = Language.English;
            // Text between [ and ] is skipped during parsing, so the bracketed first line produces
            // no locution.
            arm.IgnoreTextTokens = new IgnoreTextTokens("[", "]");

            arm.ParseDiscourse(arm.TextContent.FullRange, "{StartTime} - {Speaker}: {Content}", new DiscourseParseOptions());

            // Ann's content still shows "[loud]" because the locution spans the full text, ignored
            // part included.
            Assert.Equal(["Ann Taxes [loud] should rise.", "Bob Taxes hurt families."], arm.Locutions.Select(loc => loc.Speaker.Name + " " + loc.Content));
        }

        [Fact]
        public void ValidatorReportsBrokenRules()
        {
            ArgumentationModel arm = Sample.Debate();
            var val = new ArgumentationModelValidator(arm);
            val.Validate();
            // The untouched sample breaks no rule, so every message below comes from the edits
            // that follow.
            Assert.True(val.IsValidatedOk);

            Proposition p1 = arm.P("Taxes should"), p2 = arm.P("Schools need");
            arm.Transitions.First().Type = TransitionType.TurnTaking;    // Ann to Ann
            arm.AddNewInference([p2], p1);                               // redundant, and no arguing
            arm.AddNewConflict(p2, p1);                                  // same speaker
            // Bob's locution 3 starts at 6 s, so a start of 1 s for locution 4 comes before it.
            arm.Locutions.GetByIndex(4).StartTime = TimeSpan.FromSeconds(1);
            val.Validate();

            string[] strs = val.Results!.Select(res => res.Message).ToArray();
            Assert.Contains(strs, str => str.Contains("belong to different speakers") && str.Contains("TR"));
            Assert.Equal(2, strs.Count(str => str.Contains("is redundant with")));
            Assert.Contains(strs, str => str.StartsWith("The conflict") && str.Contains("different speakers"));
            Assert.Equal(2, strs.Count(str => str.EndsWith("should have an incoming illocutionary force.")));
            Assert.Contains(strs, str => str.Contains("start time is not posterior"));
        }

        [Fact]
        public void CopyMergesIntoAnotherModelAndCloneKeepsEverything()
        {
            ArgumentationModel arm = Sample.Debate();
            var armTarget = new ArgumentationModel("Target", "tester");

            var msgs = ArgumentationModelCopier.Copy(arm, armTarget, true);

            // Copy reports problems as messages; none here carries an exception.
            Assert.Empty(msgs.Where(msg => msg.Exception != null));
            Assert.Equal(Dump(arm), Dump(armTarget));
            // Links point into the target's own context and ontology.
            Assert.Same(armTarget.EmbeddedContext!.FindAgent("A1"), armTarget.FindSpeaker("ann")!.LinkedAgents.Single());
            // Denotation targets belong to the target's own ontology.
            Assert.Contains(armTarget.Denotations.First().Target, armTarget.EmbeddedOntology!.Concepts);

            ArgumentationModel armClone = ArgumentationModelCopier.Clone(arm, false, false);
            // A clone gets a new Guid but otherwise dumps the same.
            Assert.NotEqual(arm.Guid, armClone.Guid);
            Assert.Equal(Dump(arm), Dump(armClone));
        }

        [Fact]
        public void CopyGoesOnPastASpeakerThatCannotBeCopied()
        {
            ArgumentationModel arm = Sample.Debate(false);
            var armTarget = new ArgumentationModel("Target", "tester");
            armTarget.AddNewSpeaker("Bob");    // the name is taken, so Bob is not copied

            var msgs = ArgumentationModelCopier.Copy(arm, armTarget, true);

            // Ann's part is copied; Bob's locution, proposition and what hangs on them are reported.
            Assert.Equal(["Taxes should rise.", "Schools need money.", "Schools really need money."], armTarget.Locutions.Select(loc => loc.Content));
            // Of the three transitions, only the one between Ann's first two locutions joins two
            // copied locutions.
            Assert.Equal((3, 1, 1, 1), (armTarget.Propositions.Count, armTarget.Transitions.Count, armTarget.Arguings.Count, armTarget.Rephrases.Count));
            Assert.Contains(msgs, msg => msg.Item is Locution);
            Assert.Contains(msgs, msg => msg.Item is Agreeing);
        }

        [Fact]
        public void ModelSavedToLlaLoadsBackWithTheSameElements()
        {
            ArgumentationModel arm = Sample.Debate();
            arm.Propositions.First().AddLinkedPositionAdherence(arm.EmbeddedContext!.Positions.Single(), AdherenceDegree.StrongSupport);
            arm.AddNewComment(arm.Propositions.First(), "Needs a source.");
            // The temporary file carries the model file extension.
            string strFile = Sample.TempFile("." + ArgumentationModelPersister.ArgumentationModelFileExtension);
            try
            {
                new ArgumentationModelPersister("tester").SaveArgumentationModel(arm, null, strFile);
                DatasetWithInfo<ArgumentationModel> dwi = new ArgumentationModelPersister("tester").LoadArgumentationModel(strFile);
                ArgumentationModel armLoaded = dwi.Dataset;

                // Unlike a clone, a loaded model keeps its Guid.
                Assert.Equal(arm.Guid, armLoaded.Guid);
                Assert.Equal(Dump(arm), Dump(armLoaded));
                // Keys are sorted before comparing, so only their set matters, not their order.
                Assert.Equal(arm.Elements.Select(e => e.Key).OrderBy(str => str), armLoaded.Elements.Select(e => e.Key).OrderBy(str => str));
                Assert.Equal(Sample.Text, armLoaded.TextContent.Text);
                // The read-only state returns with the anchored locutions.
                Assert.True(armLoaded.TextContent.IsTextReadOnly);
                Assert.Equal("Needs a source.", armLoaded.Comments.Single().Text);
                Assert.Equal(arm.EmbeddedTeam.Analysts.Count, armLoaded.EmbeddedTeam.Analysts.Count);
            }
            finally
            {
                // Runs even when an assertion fails, so no temporary file is left behind.
                File.Delete(strFile);
            }
        }

        [Fact]
        public void MinimalModelSavedToLlaLoadsBack()
        {
            // Two speakers, their locutions and propositions and one inference, no context or ontology.
            var arm = new ArgumentationModel("Minimal", "tester");
            arm.TextContent.Text = "Taxes should rise. Schools need money.";
            Speaker ann = arm.AddNewSpeaker("Ann"), bob = arm.AddNewSpeaker("Bob");
            // 0 to 18 covers "Taxes should rise.", and 19 to 38 covers "Schools need money.",
            // skipping the space between them.
            Locution l1 = arm.AddNewLocution(ann, TextRange.FromStartAndLength(0, 18));
            Locution l2 = arm.AddNewLocution(bob, TextRange.FromStartAndLength(19, 19));
            Proposition p1 = arm.AddNewProposition(ann, "Taxes should rise"), p2 = arm.AddNewProposition(bob, "Schools need money");
            arm.AddNewInference([p2], p1).Type = InferenceType.FromCauseToEffect;
            string strFile = Sample.TempFile(".lla");
            try
            {
                new ArgumentationModelPersister("tester").SaveArgumentationModel(arm, null, strFile);
                ArgumentationModel armLoaded = new ArgumentationModelPersister("tester").LoadArgumentationModel(strFile).Dataset;

                Assert.Equal(Dump(arm), Dump(armLoaded));
                Assert.Equal(InferenceType.FromCauseToEffect, armLoaded.Inferences.Single().Type);
                Assert.Equal(["Ann", "Bob"], armLoaded.Locutions.Select(loc => loc.Speaker.Name));
                // Nothing was embedded before saving, and none appears after loading.
                Assert.Null(armLoaded.EmbeddedContext);
            }
            finally
            {
                File.Delete(strFile);
            }
        }
    }
}
