using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.LogosLink.Common;

using u = Eldevia.Basics.DataProcessing.MathOperations;

namespace Eldevia.LogosLink.AgencyEngine
{
    /// <summary>
    /// Represents an aggregation of statistics of question sets for further analysis.
    /// </summary>
    public class AggregateQuestionSetStatistics: AggregateDatasetStatistics<QuestionSet>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AggregateQuestionSetStatistics"/> class.
        /// </summary>
        /// <param name="qsts">The question sets to use for collecting statistics.</param>
        public AggregateQuestionSetStatistics(IEnumerable<QuestionSet> qsts): base(qsts)
            {}
              
        /// <summary>
        /// Gets the number of question sets.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionSetCount {get; private set;}
        
        #region Team properties
        
        /// <summary>
        /// Gets the total worked time for all question sets.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public TimeSpan TotalWorkedTime {get; private set;}
        
        /// <summary>
        /// Gets the average number of team members per question set.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageAnalystsPerQuestionSet {get; private set;}
        
        /// <summary>
        /// Gets the average worked time spent per question set.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public TimeSpan AverageWorkedTimePerQuestionSet {get; private set;}
        
        #endregion
        #region Question group properties
        
        /// <summary>
        /// Gets the number of question groups.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionGroupCount {get; private set;}
        
        /// <summary>
        /// Gets the average number of question groups per question set.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageQuestionGroupsPerQuestionSet => (double)QuestionGroupCount / QuestionSetCount;
        
        /// <summary>
        /// Gets the  number of root question groups.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int RootQuestionGroupCount {get; private set;}
        
        /// <summary>
        /// Gets the number of leaf question groups.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int LeafQuestionGroupCount {get; private set;}
        
        /// <summary>
        /// Gets the maximum question group depth.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int MaximumQuestionGroupDepth {get; private set;}
        
        /// <summary>
        /// Gets the average question group depth.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageQuestionGroupDepth {get; private set;}
        
        /// <summary>
        /// Gets the average numbers of sub-groups per question group.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageSubGroupsPerQuestionGroup {get; private set;}
        
        /// <summary>
        /// Gets the number of empty question groups.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int EmptyQuestionGroupCount {get; private set;}
        
        /// <summary>
        /// Gets the total rate of question groups per hour.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double RateQuestionGroupsPerHour => QuestionGroupCount / TotalWorkedTime.TotalHours;
        
        #endregion
        #region Question properties
        
        /// <summary>
        /// Gets the number of questions.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the average number of questions per question set.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageQuestionsPerQuestionSet => (double)QuestionCount / QuestionSetCount;
        
        /// <summary>
        /// Gets the number of questions without conceptual guidance.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsWithBlankConceptualGuidance {get; private set;}
        
        /// <summary>
        /// Gets the number of questions without response guidance.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsWithBlankResponseGuidance {get; private set;}
        
        /// <summary>
        /// Gets the number of questions without beliefs guidance.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsWithBlankBeliefsGuidance {get; private set;}
        
        /// <summary>
        /// Gets the number of questions without desires guidance.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsWithBlankDesiresGuidance {get; private set;}
        
        /// <summary>
        /// Gets the number of questions without intentions guidance.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsWithBlankIntentionsGuidance {get; private set;}
        
        /// <summary>
        /// Gets the number of questions addressing beliefs.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsAddressingBeliefs {get; private set;}
        
        /// <summary>
        /// Gets the number of questions addressing beliefs without beliefs guidance.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsAddressingBeliefsWithBlankGuidance {get; private set;}
        
        /// <summary>
        /// Gets the number of questions addressing desires.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsAddressingDesires {get; private set;}
        
        /// <summary>
        /// Gets the number of questions addressing desires without desires guidance.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsAddressingDesiresWithBlankGuidance {get; private set;}
        
        /// <summary>
        /// Gets the number of questions addressing intentions.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsAddressingIntentions {get; private set;}
        
        /// <summary>
        /// Gets the number of questions addressing intentions without intentions guidance.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionsAddressingIntentionsWithBlankGuidance {get; private set;}
        
        /// <summary>
        /// Gets the average number of questions per question group.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageQuestionsPerQuestionGroup => (double)QuestionCount / QuestionGroupCount;
        
        /// <summary>
        /// Gets the number of textual questions.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int TextQuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the number of itemised questions.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int ItemisedQuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the number of option list questions.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int OptionListQuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the number of agent questions.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int AgentQuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the number of unscoped questions.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int UnscopedQuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the number of questions scoped to the subject speaker.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int SubjectSpeakerScopedQuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the number of questions scoped to the object speaker.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int ObjectSpeakerScopedQuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the number of questions scoped to an object agent.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int ObjectAgentScopedQuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the number of questions scoped to an object entity list.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int ObjectEntityListScopedQuestionCount {get; private set;}
        
        /// <summary>
        /// Gets the number of scoped questions.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int ScopedQuestionCount => QuestionCount - UnscopedQuestionCount;
        
        /// <summary>
        /// Gets the average number of questions per entity list scope.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageQuestionsPerEntityListScope {get; private set;}
        
        /// <summary>
        /// Gets the total rate of questions per hour.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double RateQuestionsPerHour => QuestionCount / TotalWorkedTime.TotalHours;
        
        #endregion
        #region Entity list properties
        
        /// <summary>
        /// Gets the number of entity lists.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int EntityListCount {get; private set;}
        
        /// <summary>
        /// Gets the average number of entity lists per question set.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageEntityListsPerQuestionSet => (double)EntityListCount / QuestionSetCount;
        
        /// <summary>
        /// Gets the average number of entity lists per question.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageEntityListsPerQuestion => (double)EntityListCount / QuestionCount;
        
        /// <summary>
        /// Gets the rate of entity lists per hour.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double RateEntityListsPerHour => EntityListCount / TotalWorkedTime.TotalHours;
        
        /// <summary>
        /// Gets the number of elements of the question set.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public int QuestionSetElementCount => QuestionGroupCount + QuestionCount + EntityListCount;
        
        /// <summary>
        /// Gets the average number of elements of the question set that belong to each question set.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double AverageQuestionSetElementCountPerQuestionSet => (double)QuestionSetElementCount / QuestionSetCount;
        
        /// <summary>
        /// Gets the rate of elements of the question set per hour.
        /// </summary>
        /// <remarks>
        /// This property contains valid data only after calling the <see cref="AggregateDatasetStatistics{T}.Collect"/> method.
        /// </remarks>
        public double RateQuestionSetElementsPerHour => QuestionSetElementCount / TotalWorkedTime.TotalHours;
        
        #endregion
        
        /// <summary>
        /// Fills every stored statistic from the current contents of Datasets. The computed
        /// averages and rates divide by QuestionSetCount, QuestionGroupCount, QuestionCount or
        /// TotalWorkedTime.TotalHours, so they give NaN or Infinity until this has run and whenever
        /// one of those is zero.
        /// </summary>
        protected override void DoCollect()
        {
            // An empty collection of question sets leaves this count at zero. The Average call
            // below then throws InvalidOperationException, so Collect cannot be run on an empty
            // set.
            QuestionSetCount = Datasets.Count();
            // Averages the raw analyst count of each question set, with no de-duplication across
            // sets. For example, sets with 2, 3 and 4 analysts give 3.0.
            AverageAnalystsPerQuestionSet = Datasets.Average(ds => ds.EmbeddedTeam.Analysts.Count);
            // Totals in ticks because LINQ has no Sum over TimeSpan. The long sum can overflow
            // when the worked times are very large.
            TotalWorkedTime = TimeSpan.FromTicks(Datasets.Sum(ds => ds.EmbeddedTeam.TotalWorkedTime.Ticks));
            // The division is done in double and then rounded back to whole ticks. For example, 10
            // ticks over 3 sets gives 3.33, which is stored as 3 ticks.
            AverageWorkedTimePerQuestionSet = TimeSpan.FromTicks(Convert.ToInt64((double)TotalWorkedTime.Ticks / QuestionSetCount));
            // These three lists keep duplicates, since an element can be reached from more than
            // one question set. Every count below applies DistinctBy on Identifier, while the max
            // and the averages work on the lists with their duplicates.
            List<QuestionGroup> qugs = Datasets.SelectMany(qst => qst.QuestionGroups).ToList();
            List<Question> qus = Datasets.SelectMany(qst => qst.Questions).ToList();
            List<EntityList> els = Datasets.SelectMany(qst => qst.EntityLists).ToList();
            // Elements are treated as the same when their Identifier is equal, not when they are
            // the same reference.
            QuestionGroupCount = qugs.DistinctBy(qug => qug.Identifier).Count(); //Linq does not provide careless Union
            // Root groups are gathered from the sets separately, not filtered out of qugs, so this
            // count is not bound to the leaf or empty counts.
            RootQuestionGroupCount = Datasets.SelectMany(qst => qst.RootQuestionGroups).DistinctBy(qug => qug.Identifier).Count();
            // A group is a leaf when it has no sub-groups, whatever its Depth.
            LeafQuestionGroupCount = qugs.Where(qug => qug.SubGroups.Count == 0).DistinctBy(qug => qug.Identifier).Count();
            // Max throws on an empty sequence. With no groups the depth is left at its previous
            // value, which is 0 on the first run.
            if(QuestionGroupCount > 0)
                MaximumQuestionGroupDepth = qugs.Max(qug => qug.Depth);
            // The average is taken over the list with duplicates, so a group shared by two sets is
            // weighted twice.
            AverageQuestionGroupDepth = u.AverageValues(qugs, qug => qug.Depth);
            // Also takes duplicates into account, so this figure need not match the counts above,
            // which use distinct groups.
            AverageSubGroupsPerQuestionGroup = u.AverageValues(qugs, qug => qug.SubGroups.Count);
            // A group counts as empty when it holds no questions directly, even if its sub-groups
            // do.
            EmptyQuestionGroupCount = qugs.Where(qug => qug.Questions.Count == 0).DistinctBy(qug => qug.Identifier).Count();
            QuestionCount = qus.DistinctBy(qu => qu.Identifier).Count();
            // The four type counts use OfType, so a question of a type derived from one of these
            // is counted under that type as well. The four counts need not add up to
            // QuestionCount.
            TextQuestionCount = qus.OfType<TextQuestion>().DistinctBy(qu => qu.Identifier).Count();
            ItemisedQuestionCount = qus.OfType<ItemisedQuestion>().DistinctBy(qu => qu.Identifier).Count();
            OptionListQuestionCount = qus.OfType<OptionListQuestion>().DistinctBy(qu => qu.Identifier).Count();
            AgentQuestionCount = qus.OfType<AgentQuestion>().DistinctBy(qu => qu.Identifier).Count();
            // ScopedQuestionCount is derived from this figure, so each distinct question falls on
            // exactly one side.
            UnscopedQuestionCount = qus.Where(qu => !qu.IsScoped).DistinctBy(qu => qu.Identifier).Count();
            // The speaker, agent and entity-list scope counts are not exclusive. A question that
            // carries several scopes is counted in each of them.
            SubjectSpeakerScopedQuestionCount = qus.Where(qu => qu.HasSubjectSpeakerScope).DistinctBy(qu => qu.Identifier).Count();
            ObjectSpeakerScopedQuestionCount = qus.Where(qu => qu.HasObjectSpeakerScope).DistinctBy(qu => qu.Identifier).Count();
            ObjectAgentScopedQuestionCount = qus.Where(qu => qu.HasObjectAgentScope).DistinctBy(qu => qu.Identifier).Count();
            ObjectEntityListScopedQuestionCount = qus.Where(qu => qu.ObjectEntityListScopes.Count > 0).DistinctBy(qu => qu.Identifier).Count();
            // Only an exact empty string counts as blank. Null or whitespace-only guidance is not
            // counted.
            QuestionsWithBlankConceptualGuidance = qus.Where(qu => qu.ConceptualGuidance == string.Empty).DistinctBy(qu => qu.Identifier).Count();
            QuestionsWithBlankResponseGuidance = qus.Where(qu => qu.ResponseGuidance == string.Empty).DistinctBy(qu => qu.Identifier).Count();
            QuestionsWithBlankBeliefsGuidance = qus.Where(qu => qu.BeliefsGuidance == string.Empty).DistinctBy(qu => qu.Identifier).Count();
            QuestionsWithBlankDesiresGuidance = qus.Where(qu => qu.DesiresGuidance == string.Empty).DistinctBy(qu => qu.Identifier).Count();
            QuestionsWithBlankIntentionsGuidance = qus.Where(qu => qu.IntentionsGuidance == string.Empty).DistinctBy(qu => qu.Identifier).Count();
            QuestionsAddressingBeliefs = qus.Where(qu => qu.AddressesBeliefs).DistinctBy(qu => qu.Identifier).Count();
            QuestionsAddressingBeliefsWithBlankGuidance = qus.Where(qu => qu.AddressesBeliefs && qu.BeliefsGuidance == string.Empty).DistinctBy(qu => qu.Identifier).Count();
            QuestionsAddressingDesires = qus.Where(qu => qu.AddressesDesires).DistinctBy(qu => qu.Identifier).Count();
            QuestionsAddressingDesiresWithBlankGuidance = qus.Where(qu => qu.AddressesDesires && qu.DesiresGuidance == string.Empty).DistinctBy(qu => qu.Identifier).Count();
            QuestionsAddressingIntentions = qus.Where(qu => qu.AddressesIntentions).DistinctBy(qu => qu.Identifier).Count();
            QuestionsAddressingIntentionsWithBlankGuidance = qus.Where(qu => qu.AddressesIntentions && qu.IntentionsGuidance == string.Empty).DistinctBy(qu => qu.Identifier).Count();
            // Averages over entity lists with duplicates, and it is computed before
            // EntityListCount. Swapping the two lines does not change either value, because
            // neither reads the other.
            AverageQuestionsPerEntityListScope = u.AverageValues(els, el => el.ScopedQuestions.Count);
            // Is written last, but no stored property computed above depends on it.
            EntityListCount = els.DistinctBy(el => el.Identifier).Count();
        }
    }
}
