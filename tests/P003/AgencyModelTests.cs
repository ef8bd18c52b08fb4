/*
 * Exercises an agency model that a shared fixture builds with speakers, entities, questions,
 * responses, agents and positions. The tests cover how responses split into parts by speaker and
 * entity scope, which additions and deletions the model refuses or carries through, and how a
 * model comes back after saving and loading, copying, cloning and context insertion. Each test
 * builds a fresh fixture, so one test's changes never reach another. AssertSameContent compares
 * models through ordered texts rather than object identity, so a loaded, copied or cloned model
 * can be compared with its source.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Xunit;

namespace Eldevia.Tests.P003
{
    public class AgencyModelTests
    {
        [Fact]
        public void ResponsesGetOnePartPerScopeSet()
        {
            AgencyFixture fx = new();
            AgencyModel aym = fx.Model;
            Assert.Equal(new[] { "Ann", "Bob" }, aym.Speakers.Select(sp => sp.Name));
            Assert.Equal(2, aym.Entities.Count);
            // 2 + 2 + 4 counts the two speakers, the two entities and the four responses as model
            // elements.
            Assert.Equal(2 + 2 + 4, aym.AgencyModelElements.Count);
            // Part counts follow response order: a response scoped by the two speakers or the two
            // entities has one part for each, and an unscoped response has a single part.
            Assert.Equal(new[] { 2, 1, 2, 1 }, aym.Responses.Select(re => re.ResponseParts.Count));
            Assert.Equal("It is clean.", fx.Opinion.Response.ResponseParts.First().FullResponseText);
            Assert.Equal("silt / oil", fx.Issues.Response.UnscopedResponsePart.FullResponseText);

            // A new speaker brings a new part to the speaker-scoped response; a new entity to the entity-scoped one.
            aym.AddNewSpeaker("Cy");
            aym.AddNewEntity(fx.Waters, "Sea");
            Assert.Equal(3, fx.Opinion.Response.ResponseParts.Count);
            Assert.Equal(3, fx.Grade.Response.ResponseParts.Count);
            // Speaker lookup ignores case, so "cy" finds the speaker added as "Cy", and the
            // general element lookup returns the same object.
            Assert.Same(aym.FindSpeaker("cy"), aym.FindAgencyModelElement("Cy"));
            // Maps each agent to its linked speakers; only Ann is linked to Locals.
            Assert.Equal(new[] { fx.Ann }, aym.GetSpeakersByLinkedAgent()[fx.Locals]);
            // Maps each position to the response parts that adhere to it; two parts link to Clean.
            Assert.Equal(2, aym.GetResponsePartsByLinkedPosition()[fx.Clean].Count);
        }

        [Fact]
        public void ResponseRulesAreEnforced()
        {
            AgencyFixture fx = new();
            AgencyModel aym = fx.Model;
            // Opinion already has a response, and a question takes only one.
            Assert.Throws<SemanticsException>(() => aym.AddNewResponse(fx.Opinion));
            // Speaker names must be unique regardless of case, so "ann" clashes with Ann.
            Assert.Throws<DataValidationException>(() => aym.AddNewSpeaker("ann"));

            // A single-choice option list part takes one item only.
            OptionListResponsePart olrp = (OptionListResponsePart)fx.Grade.Response.ResponseParts.First(rep => !rep.IsBlank);
            // A second item is refused, and the following assertion shows that the part still
            // holds only its first item.
            Assert.ThrowsAny<Exception>(() => olrp.AddResponseItem(fx.Grades.FindItem("Bad")!));
            Assert.Single(olrp.ResponseItems);

            // Supporting text ranges lock the text; removing the last one unlocks it.
            Assert.True(aym.TextContent.IsTextReadOnly);
            ResponsePart repAnn = fx.Opinion.Response.ResponseParts.First();
            repAnn.RemoveSupportingTextRange(repAnn.SupportingTextRanges.Single());
            Assert.False(aym.TextContent.IsTextReadOnly);

            // Speaker-scoped questions need speakers.
            AgencyModel aymEmpty = new("Empty", "tester");
            QuestionGroup qg = aymEmpty.EmbeddedQuestionSet.AddNewQuestionGroup("A", "A");
            TextQuestion tq = qg.AddNewTextQuestion("Who?");
            tq.HasSubjectSpeakerScope = true;
            Assert.Throws<SemanticsException>(() => aymEmpty.AddNewResponse(tq));
            Assert.Empty(aymEmpty.Responses);
        }

        [Fact]
        public void DeletionsFollowTheModel()
        {
            AgencyFixture fx = new();
            AgencyModel aym = fx.Model;
            // Responses to agent questions keep the context.
            Assert.Throws<SemanticsException>(() => aym.DeleteEmbeddedContext());

            // Deleting a question deletes its response; deleting a position unlinks it.
            fx.Issues.Delete();
            // The fixture starts with four responses; deleting the Issues question takes its
            // response with it.
            Assert.Equal(3, aym.Responses.Count);
            fx.Clean.Delete();
            // No part keeps an adherence to the deleted position.
            Assert.All(aym.Responses.SelectMany(re => re.ResponseParts), rep => Assert.DoesNotContain(rep.LinkedPositionAdherences, ad => ad.Position == fx.Clean));

            // Deleting an agent unlinks speakers and responses.
            fx.Officials.Delete();
            Assert.Empty(fx.Bob.LinkedAgents);
            // Officials was the chosen agent in Blame's part, so deleting the agent leaves that
            // part blank.
            Assert.True(fx.Blame.Response.UnscopedResponsePart.IsBlank);

            // An entity goes with its parts, but the last one of a list with responses stays.
            aym.DeleteEntity(aym.FindEntity("Lake")!.Id);
            // Grade loses the part scoped to Lake, and the part scoped to River remains.
            Assert.Single(fx.Grade.Response.ResponseParts);
            // River is now the last entity of Waters while Grade still responds per entity, so the
            // delete is refused and the list keeps River.
            Assert.Throws<SemanticsException>(() => aym.DeleteEntity(aym.FindEntity("River")!.Id));
            Assert.Single(aym.GetEntitiesOf(fx.Waters));
        }

        [Fact]
        public void DeletingASpeakerRemovesItsObjectScopedParts()
        {
            AgencyFixture fx = new();
            // The existing response goes first because a question takes only one; the new one is
            // then built under object-speaker scope.
            fx.Model.DeleteResponse(fx.Opinion.Response.Id);
            fx.Opinion.HasObjectSpeakerScope = true;
            Response re = fx.Model.AddNewResponse(fx.Opinion);
            // Under object-speaker scope the parts are built with Bob as an object speaker.
            Assert.Contains(re.ResponseParts, rep => rep.ObjectSpeakerScope == fx.Bob);

            // Every part that had Bob as subject or object speaker goes with him.
            fx.Model.DeleteSpeaker(fx.Bob.Id);
            Assert.DoesNotContain(re.ResponseParts, rep => rep.SubjectSpeakerScope == fx.Bob || rep.ObjectSpeakerScope == fx.Bob);
        }

        [Fact]
        public void AgencyModelSavesAndLoadsBackAsLly()
        {
            AgencyFixture fx = new();
            // Adds an embedded argumentation model with one speaker, so the round trip covers it
            // as well.
            fx.Model.CreateEmbeddedArgumentationModel().AddNewSpeaker("Ann");
            // A unique temp file with the persister's own extension; the finally block deletes it
            // even when an assertion fails.
            string strFile = Path.Combine(Path.GetTempPath(), $"p003-{Guid.NewGuid()}.{AgencyModelPersister.AgencyModelFileExtension}");
            try
            {
                AgencyModelPersister amp = new("tester");
                amp.SaveAgencyModel(fx.Model, null, strFile);
                AgencyModel aym = amp.LoadAgencyModel(strFile).Dataset;
                AssertSameContent(fx.Model, aym);
                // Loading keeps the model's Guid, while Clone below gives a new one.
                Assert.Equal(fx.Model.Guid, aym.Guid);
                // The loaded text is read-only again, because supporting ranges in the loaded
                // parts lock it.
                Assert.True(aym.TextContent.IsTextReadOnly);
                Assert.Equal(AgencyFixture.Text, aym.TextContent.Text);
                Assert.Equal("Clean water", aym.FindSpeaker("Ann")!.Beliefs);
                Assert.Equal("Ann", aym.EmbeddedArgumentationModel!.Speakers.Single().Name);
                // No ontology was created, so none comes back.
                Assert.Null(aym.EmbeddedOntology);
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        [Fact]
        public void CopyAndCloneCarryAllElements()
        {
            AgencyFixture fx = new();
            AgencyModel aymTarget = new("Target", "tester");
            // Copy returns messages for whatever it could not copy; into an empty target nothing
            // is reported.
            Assert.Empty(AgencyModelCopier.Copy(fx.Model, aymTarget, true));
            AssertSameContent(fx.Model, aymTarget);
            Assert.Equal(AgencyFixture.Text, aymTarget.TextContent.Text);
            // Chosen items and agents are the target's own.
            ResponsePart[] reps = aymTarget.Responses.SelectMany(re => re.ResponseParts).Where(rep => !rep.IsBlank).ToArray();
            // The item and the agent are looked up in the target's own question set and context,
            // so Same shows that the copied parts point at the target's objects, not the source's.
            Assert.Same(aymTarget.EmbeddedQuestionSet.FindOptionList("Grades")!.FindItem("Good"), reps.OfType<OptionListResponsePart>().Single().ResponseItems.Single());
            Assert.Same(aymTarget.EmbeddedContext!.FindAgent("Officials"), reps.OfType<AgentResponsePart>().Single().ResponseAgents.Single());

            // The clone has the same content under a new identity.
            AgencyModel aymClone = AgencyModelCopier.Clone(fx.Model, false, false);
            AssertSameContent(fx.Model, aymClone);
            Assert.NotEqual(fx.Model.Guid, aymClone.Guid);
        }

        [Fact]
        public void CopyReportsThePartsOfAnEntityThatCouldNotBeCopied()
        {
            // The target already holds River: the source River is reported, and so is the grade part
            // scoped to it; the rest is copied.
            AgencyFixture fx = new();
            AgencyModel aymTarget = new("Target", "tester");
            // The target receives the fixture's questions first, so its Waters list exists for the
            // River added next.
            QuestionSetCopier.Merge(fx.Questions, aymTarget.EmbeddedQuestionSet, false);
            aymTarget.AddNewEntity(aymTarget.EmbeddedQuestionSet.FindEntityList("Waters")!, "River");

            var msgs = AgencyModelCopier.Copy(fx.Model, aymTarget, true);
            // One message for the source River and one for the Grade part scoped to it; the second
            // names the Grade response as its source item.
            Assert.Equal(2, msgs.Count);
            Assert.Same(fx.Grade.Response, msgs[1].SourceItem);
            // All four responses still arrive, and the entities are the target's own River
            // followed by the copied Lake.
            Assert.Equal(4, aymTarget.Responses.Count);
            Assert.Equal(new[] { "River", "Lake" }, aymTarget.Entities.Select(ey => ey.Name));
        }

        [Fact]
        public void ContextIsInsertedAndPropagated()
        {
            AgencyFixture fx = new();
            string strFile = Path.Combine(Path.GetTempPath(), $"p003-{Guid.NewGuid()}.llc");
            try
            {
                // The fixture's context is saved to a file and then inserted into a new model,
                // which takes it as its embedded context.
                new ContextPersister("tester").SaveContext(fx.Model.EmbeddedContext!, null, strFile);
                AgencyModel aym = new("Other", "tester");
                Context cx = aym.InsertEmbeddedContext(strFile);
                Assert.Same(cx, aym.EmbeddedContext);
                Assert.Equal(new[] { "Locals", "Officials" }, cx.Agents.Select(ag => ag.Name));
            }
            finally
            {
                File.Delete(strFile);
            }

            // With an ontology present, propagation reports nothing and hands the two agents to
            // the question set and the two positions to the ontology's context.
            fx.Model.CreateEmbeddedOntology();
            Assert.Empty(fx.Model.PropagateEmbeddedContext(false, false));
            Assert.Equal(new[] { "Locals", "Officials" }, fx.Questions.EmbeddedContext!.Agents.Select(ag => ag.Name));
            Assert.Equal(2, fx.Model.EmbeddedOntology!.EmbeddedContext!.Positions.Count);
        }

        [Fact]
        public void TextAppendedToTheDiscourseStillMovesTheSupportingRanges()
        {
            AgencyFixture fx = new();
            fx.Model.AppendDiscourseText("The end.");
            fx.Model.TextContent.PrependText("Notes. ");
            // Appending at the end leaves the single supporting range where it is; prepending the
            // seven characters of "Notes. " moves its start from 0 to 7 and keeps its length of
            // 30.
            Assert.Equal(TextRange.FromStartAndLength(7, 30),
                fx.Model.Responses.SelectMany(re => re.ResponseParts).SelectMany(rep => rep.SupportingTextRanges).Single());
        }

        /// <summary>
        /// Speakers are compared with their linked agent names and entities with their list names,
        /// both in stored order; parts are compared as sorted texts.
        /// </summary>
        internal static void AssertSameContent(AgencyModel aymExpected, AgencyModel aymActual)
        {
            Assert.Equal(aymExpected.Speakers.Select(sp => sp.Name + ">" + string.Join(",", sp.LinkedAgents.Select(ag => ag.Name))),
                aymActual.Speakers.Select(sp => sp.Name + ">" + string.Join(",", sp.LinkedAgents.Select(ag => ag.Name))));
            Assert.Equal(aymExpected.Entities.Select(ey => ey.OwnerEntityList.Name + "/" + ey.Name),
                aymActual.Entities.Select(ey => ey.OwnerEntityList.Name + "/" + ey.Name));
            Assert.Equal(Parts(aymExpected), Parts(aymActual));
        }

        /// <summary>
        /// Each part becomes question wording, scope set, response text, position adherences with
        /// degree, and supporting ranges. Sorting makes part order irrelevant, and Guids and object
        /// identities are left out, so copies compare equal.
        /// </summary>
        private static string[] Parts(AgencyModel aym) =>
            aym.Responses.SelectMany(re => re.ResponseParts).Select(rep =>
                rep.OwnerQuestion.Wording + "|" + rep.ScopeSetText + "|" + rep.FullResponseText + "|" +
                string.Join(",", rep.LinkedPositionAdherences.Select(ad => ad.Position.Statement + ":" + ad.Degree)) + "|" +
                string.Join(",", rep.SupportingTextRanges)).OrderBy(s => s).ToArray();
    }
}
