/*
 * Builds the small agency model that the P003 tests share: a three-sentence English text, an
 * embedded context with two positions and two agents, a question set with one question of each
 * kind, two speakers, two entities and a response to each question. Speakers and entities are
 * added before the responses, so the speaker-scoped and entity-scoped responses start with one
 * part per speaker and one per entity. The counts the tests assert, such as four responses with
 * two, one, two and one parts, follow from this setup.
 */
using System.Linq;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.Tests.P003
{
    /// <summary>
    /// A small agency model: two speakers linked to two agents, one entity list with two entities,
    /// and one response to each kind of question.
    /// </summary>
    internal sealed class AgencyFixture
    {
        /// <summary>
        /// The text has three sentences, which the density tests divide by. Its first 30 characters
        /// are exactly Ann's sentence, which is used as a supporting range.
        /// </summary>
        public const string Text = "Ann thinks the river is clean. Bob says the river is dirty and the lake is worse. Both want better water.";

        public AgencyModel Model { get; }
        public QuestionSet Questions => Model.EmbeddedQuestionSet;
        public Position Clean { get; }
        public Position Dirty { get; }
        public Agent Locals { get; }
        public Agent Officials { get; }
        public Speaker Ann { get; }
        public Speaker Bob { get; }
        public EntityList Waters { get; }
        public OptionList Grades { get; }
        public TextQuestion Opinion { get; }
        public ItemisedQuestion Issues { get; }
        public OptionListQuestion Grade { get; }
        public AgentQuestion Blame { get; }

        public AgencyFixture()
        {
            Model = new AgencyModel("Survey", "tester");
            Model.TextContent.Text = Text;
            Model.TextContent.Language = Language.English;

            // Blank mode gives an empty context, so the theme, positions and agents added below
            // are all it holds.
            Context cx = Model.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
            Theme th = cx.AddNewTheme("Water");
            Clean = th.AddNewPosition("The river is clean");
            Dirty = th.AddNewPosition("The river is dirty");
            Locals = th.AddNewAgent("Locals");
            Officials = th.AddNewAgent("Officials");

            Waters = Questions.AddNewEntityList("Waters");
            Grades = Questions.AddNewOptionList("Grades");
            Grades.AddNewItem("Good");
            Grades.AddNewItem("Bad");
            QuestionGroup qg = Questions.AddNewQuestionGroup("G", "General");
            QuestionGroup qgSub = qg.AddNewSubQuestionGroup("S", "Details");
            Opinion = qg.AddNewTextQuestion("What do you think of the water?");
            // With a subject speaker scope, the response to Opinion gets one part per speaker.
            Opinion.HasSubjectSpeakerScope = true;
            Issues = qg.AddNewItemisedQuestion("Which issues do you see?");
            Grade = qgSub.AddNewOptionListQuestion("How good is it?", Grades, false);
            // Grade is scoped by the Waters entity list, so its response gets one part per entity.
            // Issues and Blame stay unscoped and get a single part each.
            Grade.AddObjectEntityListScope(Waters);
            Blame = qgSub.AddNewAgentQuestion("Who is to blame?", true);

            Ann = Model.AddNewSpeaker("Ann");
            Bob = Model.AddNewSpeaker("Bob");
            Ann.AddLinkedAgent(Locals);
            Bob.AddLinkedAgent(Officials);
            Ann.Beliefs = "Clean water";
            Model.AddNewEntity(Waters, "River");
            Model.AddNewEntity(Waters, "Lake");

            Response reOpinion = Model.AddNewResponse(Opinion);
            ResponsePart repAnn = reOpinion.ResponseParts.Single(rep => rep.SubjectSpeakerScope == Ann);
            ResponsePart repBob = reOpinion.ResponseParts.Single(rep => rep.SubjectSpeakerScope == Bob);
            ((TextResponsePart)repAnn).ResponseText = "It is clean.";
            ((TextResponsePart)repBob).ResponseText = "It is dirty.";
            repAnn.AddLinkedPositionAdherence(Clean, AdherenceDegree.StrongSupport);
            repAnn.AddLinkedPositionAdherence(Dirty, AdherenceDegree.ModerateOpposition);
            repBob.AddLinkedPositionAdherence(Clean, AdherenceDegree.StrongOpposition);
            repBob.AddLinkedPositionAdherence(Dirty, AdherenceDegree.StrongSupport);
            // The range from 0 with length 30 covers "Ann thinks the river is clean." and makes
            // the model text read-only while the range exists.
            repAnn.AddSupportingTextRange(TextRange.FromStartAndLength(0, 30));

            Response reIssues = Model.AddNewResponse(Issues);
            ((ItemisedResponsePart)reIssues.UnscopedResponsePart).ResponseTexts.AddRange(new[] { "silt", "oil" });

            // Only the River part of this response gets an answer and the Lake part stays blank,
            // so Grade is the one incomplete response of each fixture.
            Response reGrade = Model.AddNewResponse(Grade);
            ((OptionListResponsePart)reGrade.ResponseParts.Single(rep => rep.ObjectEntityScopes.Single().Name == "River"))
                .AddResponseItem(Grades.FindItem("Good")!);

            // Choosing Officials makes this response refer to a context agent, which the deletion
            // and copy tests depend on.
            Response reBlame = Model.AddNewResponse(Blame);
            ((AgentResponsePart)reBlame.UnscopedResponsePart).AddResponseAgent(Officials);
        }
    }
}
