/*
 * Exercises the question set model through its public API: building groups, questions, option
 * lists and entity lists, then checking validation, ordering, pruning, save and load, merge and
 * clone. Most tests start from the shared agency fixture. They compare whole sets through the Keys
 * helper, which reduces every element to a sorted identifier and text string so that element order
 * plays no part. The save tests write a uniquely named temporary file with the persister's own
 * extension and delete it in a finally block, even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Xunit;

namespace Eldevia.Tests.P003
{
    public class QuestionSetTests
    {
        [Fact]
        public void QuestionSetHoldsGroupsQuestionsAndLists()
        {
            // The fixture is expected to hold groups G and G.S and four questions. Among them are
            // one option list question coded G.S.1 with a single entity list scope and one agent
            // question found by its wording. It also holds an entity list whose entities are River
            // and Lake.
            QuestionSet qs = new AgencyFixture().Questions;
            Assert.Equal(new[] { "G", "G.S" }, qs.QuestionGroups.Select(qg => qg.FullCode));
            Assert.Equal(4, qs.Questions.Count);
            Assert.IsType<OptionListQuestion>(qs.FindQuestion("G.S.1"));
            Assert.Same(qs.AgentQuestions.Single(), qs.FindQuestionSetElement("Who is to blame?"));
            Assert.Equal(new[] { "River", "Lake" }, qs.FindEntityList("waters")!.Entities.Select(ey => ey.Name));
            Assert.Single(qs.OptionListQuestions.Single().ObjectEntityListScopes);
        }

        [Fact]
        public void QuestionWordingMustBeNonEmptyAndUnique()
        {
            QuestionGroup qg = new QuestionSet("Q", "tester").AddNewQuestionGroup("A", "A");
            // Empty wording is refused when a question is created. A second question with the same
            // wording is refused even when it is of another question type, and renaming to empty
            // is refused too, so only the first question remains.
            Assert.Throws<DataValidationException>(() => qg.AddNewTextQuestion(""));
            Question qu = qg.AddNewTextQuestion("Why?");
            Assert.Throws<DataValidationException>(() => qg.AddNewItemisedQuestion("Why?"));
            Assert.Throws<DataValidationException>(() => qu.Wording = "");
            Assert.Single(qg.Questions);
        }

        [Fact]
        public void QuestionMovesKeepOneBasedOrder()
        {
            QuestionGroup qg = new QuestionSet("Q", "tester").AddNewQuestionGroup("A", "A");
            Question qu1 = qg.AddNewTextQuestion("One?"), qu2 = qg.AddNewTextQuestion("Two?");
            // Moving the second question up swaps the pair, so it now carries the code A.1. A
            // further MoveUp on the first question is ignored rather than thrown, while MoveTo(3)
            // with only two questions throws.
            qu2.MoveUp();
            Assert.Equal(new[] { qu2, qu1 }, qg.Questions);
            qu2.MoveUp();  // already first: ignored
            Assert.Equal("A.1", qu2.FullCode);
            Assert.Throws<SemanticsException>(() => qu1.MoveTo(3));
        }

        [Fact]
        public void UsedOptionListCannotBeDeleted()
        {
            QuestionSet qs = new AgencyFixture().Questions;
            // The fixture's option list question uses Grades, so deletion throws and the list
            // stays.
            Assert.Throws<SemanticsException>(() => qs.DeleteOptionList(qs.FindOptionList("Grades")!.Id));
            Assert.Single(qs.OptionLists);
        }

        [Fact]
        public void ScopeIsFrozenOnceAQuestionHasAResponse()
        {
            AgencyFixture fx = new();
            // The opinion question already has a response, so changing its speaker scope or
            // removing an entity list scope from the grade question throws. Once the response is
            // deleted, the scope can change again.
            Assert.Throws<SemanticsException>(() => fx.Opinion.HasObjectSpeakerScope = true);
            Assert.Throws<SemanticsException>(() => fx.Grade.RemoveObjectEntityListScope(fx.Waters));
            fx.Model.DeleteResponse(fx.Opinion.Response.Id);
            fx.Opinion.HasObjectSpeakerScope = true;
            Assert.True(fx.Opinion.IsScoped);
        }

        [Fact]
        public void PruneRemovesUnusedListsAndEmptyGroups()
        {
            QuestionSet qs = new("Q", "tester");
            OptionList olUsed = qs.AddNewOptionList("Used");
            qs.AddNewOptionList("Unused");
            EntityList elUsed = qs.AddNewEntityList("People");
            qs.AddNewEntityList("Places");
            QuestionGroup qgA = qs.AddNewQuestionGroup("A", "A");
            qgA.AddNewOptionListQuestion("Pick one", olUsed, false).AddObjectEntityListScope(elUsed);
            qs.AddNewQuestionGroup("B", "B").AddNewSubQuestionGroup("C", "C");

            // With default options, Prune keeps only what a question uses. Unused and Places go,
            // and group B goes because its only child C holds no questions, while A stays with its
            // question.
            qs.Prune(new QuestionSetPruneOptions());

            Assert.Equal(new[] { "Used" }, qs.OptionLists.Select(ol => ol.Name));
            Assert.Equal(new[] { "People" }, qs.EntityLists.Select(el => el.Name));
            Assert.Equal(new[] { qgA }, qs.QuestionGroups);
        }

        [Fact]
        public void QuestionSetSavesAndLoadsBackAsLlq()
        {
            QuestionSet qs = new AgencyFixture().Questions;
            qs.Questions.First().AddressesBeliefs = true;
            qs.Questions.First().BeliefsGuidance = "Ask about trust.";
            // A fresh Guid in the file name keeps separate runs from sharing a file.
            string strFile = Path.Combine(Path.GetTempPath(), $"p003-{Guid.NewGuid()}.{QuestionSetPersister.QuestionSetFileExtension}");
            try
            {
                QuestionSetPersister qsp = new("tester");
                qsp.SaveQuestionSet(qs, null, strFile);
                QuestionSet qsLoaded = qsp.LoadQuestionSet(strFile).Dataset;

                // After loading, the set is expected to keep its Guid, its elements, the concrete
                // question types, the group names, the belief flag and guidance, the option items
                // in order, the entity scope and the agent question's multiple flag.
                Assert.Equal(qs.Guid, qsLoaded.Guid);
                Assert.Equal(Keys(qs), Keys(qsLoaded));
                Assert.Equal(qs.Questions.Select(qu => qu.GetType()), qsLoaded.Questions.Select(qu => qu.GetType()));
                Assert.Equal(qs.QuestionGroups.Select(qg => qg.FullName), qsLoaded.QuestionGroups.Select(qg => qg.FullName));
                Question quLoaded = qsLoaded.Questions.First();
                Assert.True(quLoaded.AddressesBeliefs && quLoaded.HasSubjectSpeakerScope);
                Assert.Equal("Ask about trust.", quLoaded.BeliefsGuidance);
                OptionListQuestion olq = qsLoaded.OptionListQuestions.Single();
                Assert.Equal(new[] { "Good", "Bad" }, olq.OptionList.Items.Select(opi => opi.Name));
                Assert.Equal("Waters", olq.ObjectEntityListScopes.Single().Name);
                Assert.True(qsLoaded.AgentQuestions.Single().AllowsMultiple);
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        [Fact]
        public void SubgroupCodesAndNamesAreUniqueAmongSiblingsOnly()
        {
            // The fixture holds G "General" with subgroup G.S "Details"; a root S "Details" may hold G "General".
            QuestionSet qs = new AgencyFixture().Questions;
            // Codes and names need only differ among siblings. A root S named Details and a child
            // G named General are accepted although G.S and G already use them, yet a second child
            // coded G under S is refused even with another name.
            QuestionGroup qgRoot = qs.AddNewQuestionGroup("S", "Details");
            Assert.Equal("S.G", qgRoot.AddNewSubQuestionGroup("G", "General").FullCode);
            Assert.Throws<DataValidationException>(() => qgRoot.AddNewSubQuestionGroup("G", "Other"));

            string strFile = Path.Combine(Path.GetTempPath(), $"p003-{Guid.NewGuid()}.{QuestionSetPersister.QuestionSetFileExtension}");
            try
            {
                QuestionSetPersister qsp = new("tester");
                qsp.SaveQuestionSet(qs, null, strFile);
                QuestionSet qsLoaded = qsp.LoadQuestionSet(strFile).Dataset;
                // Both code lists are sorted first, so only the set of codes must survive the save
                // and load, not their order.
                Assert.Equal(qs.QuestionGroups.Select(qg => qg.FullCode).OrderBy(s => s), qsLoaded.QuestionGroups.Select(qg => qg.FullCode).OrderBy(s => s));
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        [Fact]
        public void MergeCopiesMissingElementsAndDeletesExtraOnes()
        {
            QuestionSet qsSource = new AgencyFixture().Questions;
            QuestionSet qsTarget = new("Target", "tester");
            qsTarget.AddNewEntityList("Extra");

            // With deletion off, the merge is expected to return nothing and copy every source
            // element while keeping the target's Extra list, which gives one more key than the
            // source. The copied question points at the copied Grades list.
            Assert.Empty(QuestionSetCopier.Merge(qsSource, qsTarget, false));
            Assert.Equal(Keys(qsSource).Count() + 1, Keys(qsTarget).Count());
            Assert.Equal("Grades", qsTarget.OptionListQuestions.Single().OptionList.Name);

            // With deletion on, Extra is removed, so the keys and question codes then match the
            // source exactly.
            Assert.Empty(QuestionSetCopier.Merge(qsSource, qsTarget, true));
            Assert.Equal(Keys(qsSource), Keys(qsTarget));
            Assert.Equal(qsSource.Questions.Select(qu => qu.FullCode), qsTarget.Questions.Select(qu => qu.FullCode));
        }

        [Fact]
        public void CloneKeepsElementsAndTakesANewGuid()
        {
            QuestionSet qs = new AgencyFixture().Questions;
            // With the first flag false, the clone gets a new Guid but the same elements; with it
            // true, the Guid is kept.
            QuestionSet qsClone = QuestionSetCopier.Clone(qs, false, false);
            Assert.NotEqual(qs.Guid, qsClone.Guid);
            Assert.Equal(Keys(qs), Keys(qsClone));
            Assert.Equal(qs.Guid, QuestionSetCopier.Clone(qs, true, false).Guid);
        }

        /// <summary>
        /// Each element becomes Identifier:SimpleText, and the strings are sorted, so two sets
        /// compare equal when they hold the same elements in any order.
        /// </summary>
        private static string[] Keys(QuestionSet qs) =>
            qs.QuestionSetElements.Select(qse => qse.Identifier + ":" + qse.SimpleText).OrderBy(s => s).ToArray();
    }
}
