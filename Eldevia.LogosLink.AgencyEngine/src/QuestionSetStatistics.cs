/*
 * Computes summary figures for one question set: group counts and depths, question counts by type,
 * scope and blank guidance, the entity list count, and per-hour rates against the set's total
 * worked time. DoCollect fills every stored property in one pass from the Dataset given to the
 * base constructor. The derived properties, such as the rates, ScopedQuestionCount and the
 * per-group and per-question averages, are worked out on each read from those stored values. They
 * therefore reflect the last DoCollect run, and before any run they are built from default values.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using System;
using System.Linq;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class QuestionSetStatistics: SingleDatasetStatistics<QuestionSet>
    {
        public QuestionSetStatistics(QuestionSet qst): base (qst)
        {
            return;
        }

        public int AnalystCount { get; private set; }

        public TimeSpan TotalWorkedTime { get; private set; }

        public int QuestionGroupCount { get; private set; }

        public int RootQuestionGroupCount { get; private set; }

        public int LeafQuestionGroupCount { get; private set; }

        public int MaximumQuestionGroupDepth { get; private set; }

        public double AverageQuestionGroupDepth { get; private set; }

        public double AverageSubGroupsPerQuestionGroup { get; private set; }

        public int EmptyQuestionGroupCount { get; private set; }

        /// <summary>
        /// An integer count divided by a double gives a double, so zero worked hours gives positive
        /// infinity for a nonzero count and NaN for a zero count, without throwing; the other
        /// per-hour rates behave the same way.
        /// </summary>
        public double RateQuestionGroupsPerHour => QuestionGroupCount / TotalWorkedTime.TotalHours;

        public int QuestionCount { get; private set; }

        public int QuestionsWithBlankConceptualGuidance { get; private set; }

        public int QuestionsWithBlankResponseGuidance { get; private set; }

        public int QuestionsWithBlankBeliefsGuidance { get; private set; }

        public int QuestionsWithBlankDesiresGuidance { get; private set; }

        public int QuestionsWithBlankIntentionsGuidance { get; private set; }

        public int QuestionsAddressingBeliefs { get; private set; }

        /// <summary>
        /// Counts only the questions that address beliefs, so it is never greater than
        /// QuestionsAddressingBeliefs. The desires and intentions counts follow the same rule.
        /// </summary>
        public int QuestionsAddressingBeliefsWithBlankGuidance { get; private set; }

        public int QuestionsAddressingDesires { get; private set; }

        public int QuestionsAddressingDesiresWithBlankGuidance { get; private set; }

        public int QuestionsAddressingIntentions { get; private set; }

        public int QuestionsAddressingIntentionsWithBlankGuidance { get; private set; }

        /// <summary>
        /// Both operands are cast to double to avoid integer division, so 10 questions in 4 groups
        /// give 2.5 rather than 2; with no groups the result is NaN.
        /// </summary>
        public double AverageQuestionsPerQuestionGroup => (double)QuestionCount / (double)QuestionGroupCount;

        public int TextQuestionCount { get; private set; }

        public int ItemisedQuestionCount { get; private set; }

        public int OptionListQuestionCount { get; private set; }

        public int AgentQuestionCount { get; private set; }

        public int UnscopedQuestionCount { get; private set; }

        public int SubjectSpeakerScopedQuestionCount { get; private set; }

        public int ObjectSpeakerScopedQuestionCount { get; private set; }

        public int ObjectAgentScopedQuestionCount { get; private set; }

        public int ObjectEntityListScopedQuestionCount { get; private set; }

        /// <summary>
        /// Derived by subtraction, so a question with several scopes counts once here even though
        /// it adds to several of the per-scope counts.
        /// </summary>
        public int ScopedQuestionCount => QuestionCount - UnscopedQuestionCount;

        public double AverageQuestionsPerEntityListScope { get; private set; }

        public double RateQuestionsPerHour => QuestionCount / TotalWorkedTime.TotalHours;

        public int EntityListCount { get; private set; }

        public double AverageEntityListsPerQuestion => (double)EntityListCount / (double)QuestionCount;

        public double RateEntityListsPerHour => EntityListCount / TotalWorkedTime.TotalHours;

        /// <summary>
        /// Sums the three element kinds, so 5 groups, 40 questions and 3 entity lists give 48.
        /// </summary>
        public int QuestionSetElementCount => QuestionGroupCount + QuestionCount + EntityListCount;

        public double RateQuestionSetElementsPerHour => QuestionSetElementCount / TotalWorkedTime.TotalHours;

        protected override void DoCollect()
        {
            AnalystCount = Dataset.EmbeddedTeam.Analysts.Count;
            // TimeSpan is a value type, so the rates use the worked time as it stood when
            // DoCollect ran.
            TotalWorkedTime = Dataset.TotalWorkedTime;

            ///////////////////////////////////////////////////////////////////////////////////

            QuestionSetElementCollection<Question> qucQuestions = Dataset.Questions;
            QuestionSetElementCollection<QuestionGroup> qugQuestionGroups = Dataset.QuestionGroups;

            QuestionGroupCount = qugQuestionGroups.Count;
            RootQuestionGroupCount = Dataset.RootQuestionGroups.Count;

            // A leaf group is any group with no subgroups, whether or not it holds questions.
            LeafQuestionGroupCount = qugQuestionGroups.Count(qug => qug.SubGroups.Count == 0);

            // Adds a no-questions test to the leaf test, so this count never exceeds
            // LeafQuestionGroupCount.
            EmptyQuestionGroupCount = qugQuestionGroups.Count(qug => qug.SubGroups.Count == 0 && qug.Questions.Count == 0);

            // Enumerable.Max throws InvalidOperationException on an empty sequence of value types,
            // so with no groups the maximum depth keeps its default of zero.
            if (QuestionGroupCount > 0)
            {
                MaximumQuestionGroupDepth = qugQuestionGroups.Max(qug => qug.Depth);
            }

            AverageQuestionGroupDepth = MathOperations.AverageValues(qugQuestionGroups, qug => qug.Depth);

            AverageSubGroupsPerQuestionGroup = MathOperations.AverageValues(qugQuestionGroups, qug => qug.SubGroups.Count);

            ///////////////////////////////////////////////////////////////////////////////////

            QuestionCount = qucQuestions.Count;

            // Each type is tested with is, so a question whose class derives from one of these
            // types is also counted under that type.
            TextQuestionCount = qucQuestions.Count(qu => qu is TextQuestion);
            ItemisedQuestionCount = qucQuestions.Count(qu => qu is ItemisedQuestion);
            OptionListQuestionCount = qucQuestions.Count(qu => qu is OptionListQuestion);
            AgentQuestionCount = qucQuestions.Count(qu => qu is AgentQuestion);

            // The scope tests run independently, so a question with both subject and object
            // speaker scope adds to both counts, and the per-scope counts need not add up to
            // ScopedQuestionCount.
            UnscopedQuestionCount = qucQuestions.Count(qu => !qu.IsScoped);
            SubjectSpeakerScopedQuestionCount = qucQuestions.Count(qu => qu.HasSubjectSpeakerScope);
            ObjectSpeakerScopedQuestionCount = qucQuestions.Count(qu => qu.HasObjectSpeakerScope);
            ObjectAgentScopedQuestionCount = qucQuestions.Count(qu => qu.HasObjectAgentScope);

            // A question counts here once if it has at least one object entity list scope, however
            // many it has.
            ObjectEntityListScopedQuestionCount = qucQuestions.Count(qu => qu.ObjectEntityListScopes.Count > 0);

            // Only an exact empty string counts as blank; a null or whitespace-only guidance value
            // is not counted.
            QuestionsWithBlankConceptualGuidance = qucQuestions.Count(qu => qu.ConceptualGuidance == string.Empty);
            QuestionsWithBlankResponseGuidance = qucQuestions.Count(qu => qu.ResponseGuidance == string.Empty);
            QuestionsWithBlankBeliefsGuidance = qucQuestions.Count(qu => qu.BeliefsGuidance == string.Empty);
            QuestionsWithBlankDesiresGuidance = qucQuestions.Count(qu => qu.DesiresGuidance == string.Empty);
            QuestionsWithBlankIntentionsGuidance = qucQuestions.Count(qu => qu.IntentionsGuidance == string.Empty);

            QuestionsAddressingBeliefs = qucQuestions.Count(qu => qu.AddressesBeliefs);
            QuestionsAddressingBeliefsWithBlankGuidance = qucQuestions.Count(qu => qu.AddressesBeliefs && qu.BeliefsGuidance == string.Empty);
            QuestionsAddressingDesires = qucQuestions.Count(qu => qu.AddressesDesires);
            QuestionsAddressingDesiresWithBlankGuidance = qucQuestions.Count(qu => qu.AddressesDesires && qu.DesiresGuidance == string.Empty);
            QuestionsAddressingIntentions = qucQuestions.Count(qu => qu.AddressesIntentions);
            QuestionsAddressingIntentionsWithBlankGuidance = qucQuestions.Count(qu => qu.AddressesIntentions && qu.IntentionsGuidance == string.Empty);

            // Averages, over the dataset's entity lists, how many questions each list scopes. It
            // reads Dataset.EntityLists directly, so it does not depend on EntityListCount being
            // set first.
            AverageQuestionsPerEntityListScope =
                MathOperations.AverageValues(Dataset.EntityLists, (EntityList el) => el.ScopedQuestions.Count);

            ///////////////////////////////////////////////////////////////////////////////////

            EntityListCount = Dataset.EntityLists.Count;

            ///////////////////////////////////////////////////////////////////////////////////

            return;
        }
    }
}
