/*
 * Aggregates agency-model statistics over a set of models. DoCollect builds one
 * AgencyModelStatistics per model, collects them in parallel and sums their counters into this
 * object's totals. Text statistics are gathered once, over the text content of those models whose
 * text is non-empty and in a known language. Averages, rates and the in-progress, scoped and
 * non-blank counts are computed on each read from the stored totals. Before DoCollect has run,
 * counts are zero and AggregateTextStatistics is null, so those ratios come out as NaN.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Eldevia.LogosLink.AgencyEngine;
public class AggregateAgencyModelStatistics : AggregateDatasetStatistics<AgencyModel>
{
    /// <summary>
    /// The token filter is only stored here; DoCollect passes it to AggregateTextStatistics.
    /// </summary>
    public AggregateAgencyModelStatistics(IEnumerable<AgencyModel> ayms, IgnoreTextTokens itt) : base(ayms)
    {
        IgnoreTextTokens = itt;
    }
    /// <summary>
    /// Uses a new default IgnoreTextTokens when none is given.
    /// </summary>
    public AggregateAgencyModelStatistics(IEnumerable<AgencyModel> ayms) : this(ayms, new IgnoreTextTokens())
    {
    }
    public IgnoreTextTokens IgnoreTextTokens { get; }
    public AggregateTextStatistics AggregateTextStatistics { get; private set; }
    public int ModelCount { get; private set; }
    public TimeSpan TotalWorkedTime { get; private set; }
    public double AverageAnalystsPerModel { get; private set; }
    public TimeSpan AverageWorkedTimePerModel { get; private set; }
    public int SpeakerCount { get; private set; }
    /// <summary>
    /// Per-model averages divide by ModelCount in double arithmetic, so zero models gives NaN (or
    /// infinity for a non-zero numerator) instead of throwing; for example 12 speakers over 4
    /// models gives 3.0.
    /// </summary>
    public double AverageSpeakersPerModel => (double)SpeakerCount / ModelCount;
    public int SpeakersWithBlankBeliefs { get; private set; }
    public int SpeakersWithBlankDesires { get; private set; }
    public int SpeakersWithBlankIntentions { get; private set; }
    /// <summary>
    /// An int divided by TotalHours; 30 speakers over 7.5 hours gives 4.0 per hour, and zero worked
    /// time gives infinity or NaN instead of an exception.
    /// </summary>
    public double RateSpeakersPerHour => SpeakerCount / TotalWorkedTime.TotalHours;
    public int EntityListsWithNoEntities { get; private set; }
    public int EntityCount { get; private set; }
    public double AverageEntitiesPerModel => (double)EntityCount / ModelCount;
    public double AverageEntitiesPerEntityList { get; private set; }
    /// <summary>
    /// While AggregateTextStatistics is null the denominator becomes NaN, so every per-word and
    /// per-sentence ratio is NaN rather than throwing.
    /// </summary>
    public double AverageEntitiesPerWord => (double)EntityCount / (AggregateTextStatistics?.WordCount ?? double.NaN);
    public double AverageEntitiesPerSentence => (double)EntityCount / (AggregateTextStatistics?.SentenceCount ?? double.NaN);
    public double RateEntitiesPerHour => EntityCount / TotalWorkedTime.TotalHours;
    public int QuestionsWithNoResponses { get; private set; }
    public int ResponseCount { get; private set; }
    public double AverageResponsesPerModel => (double)ResponseCount / ModelCount;
    public int BlankResponseCount { get; private set; }
    public int CompleteResponseCount { get; private set; }
    /// <summary>
    /// Every response that is neither blank nor complete counts as in progress; 20 responses with 5
    /// blank and 12 complete gives 3.
    /// </summary>
    public int InProgressResponseCount => ResponseCount - BlankResponseCount - CompleteResponseCount;
    public int UnscopedResponseCount { get; private set; }
    public int SubjectSpeakerScopedResponseCount { get; private set; }
    public int ObjectSpeakerScopedResponseCount { get; private set; }
    public int ObjectAgentScopedResponseCount { get; private set; }
    public int ObjectEntityScopedResponseCount { get; private set; }
    /// <summary>
    /// Derived only from the unscoped count, so the four scope-kind counters need not add up to
    /// this value.
    /// </summary>
    public int ScopedResponseCount => ResponseCount - UnscopedResponseCount;
    public int ResponsesWithBlankContextInformation { get; private set; }
    public double AverageResponsesPerWord => (double)ResponseCount / (AggregateTextStatistics?.WordCount ?? double.NaN);
    public double AverageResponsesPerSentence => (double)ResponseCount / (AggregateTextStatistics?.SentenceCount ?? double.NaN);
    public double RateResponsesPerHour => ResponseCount / TotalWorkedTime.TotalHours;
    public int ResponsePartCount { get; private set; }
    public double AverageResponsePartsPerModel => (double)ResponsePartCount / ModelCount;
    public int TextResponsePartCount { get; private set; }
    public int ItemisedResponsePartCount { get; private set; }
    public int OptionListResponsePartCount { get; private set; }
    public int AgentResponsePartCount { get; private set; }
    public int BlankResponsePartCount { get; private set; }
    public int NonBlankResponsePartCount => ResponsePartCount - BlankResponsePartCount;
    public int ResponsePartsWithNoSupportingTextRanges { get; private set; }
    /// <summary>
    /// Divides by ResponseCount, so zero responses gives NaN or infinity.
    /// </summary>
    public double AverageResponsePartsPerResponse => (double)ResponsePartCount / ResponseCount;
    public double AverageResponsePartsPerWord => (double)ResponsePartCount / (AggregateTextStatistics?.WordCount ?? double.NaN);
    public double AverageResponsePartsPerSentence => (double)ResponsePartCount / (AggregateTextStatistics?.SentenceCount ?? double.NaN);
    public double RateResponsePartsPerHour => ResponsePartCount / TotalWorkedTime.TotalHours;
    /// <summary>
    /// Counts entities and responses only; speakers and response parts are not included.
    /// </summary>
    public int AgencyModelElementCount => EntityCount + ResponseCount;
    public double AverageAgencyModelElementsPerModel => (double)AgencyModelElementCount / ModelCount;
    public double RateAgencyModelElementsPerHour => AgencyModelElementCount / TotalWorkedTime.TotalHours;

    protected override void DoCollect()
    {
        // ToList keeps exactly one statistics object per model; re-enumerating the lazy Select
        // would create fresh, uncollected objects for each sum below.
        var aymstas = Datasets.Select(aym => new AgencyModelStatistics(aym)).ToList();
        // Parallel.ForEach returns only after every model has been collected, so the sums below
        // read finished results.
        Parallel.ForEach(aymstas, aymsta => aymsta.Collect());
        // Word and sentence counts come only from the filtered models, while entity, response and
        // part counts cover every model, so the per-word and per-sentence ratios mix the two sets.
        var atsta = new AggregateTextStatistics(Datasets.Where(aym => !aym.TextContent.IsEmpty && aym.TextContent.Language != Language.Unknown).Select(aym => aym.TextContent), IgnoreTextTokens);
        atsta.Collect();
        AggregateTextStatistics = atsta;
        ModelCount = aymstas.Count;
        // Enumerable.Average over ints throws InvalidOperationException on an empty sequence, so
        // collecting with no models fails here.
        AverageAnalystsPerModel = aymstas.Average(aymsta => aymsta.AnalystCount);
        // Summing raw ticks as long avoids adding TimeSpans one by one.
        TotalWorkedTime = TimeSpan.FromTicks(aymstas.Sum(aymsta => aymsta.TotalWorkedTime.Ticks));
        // Convert.ToInt64 rounds half to even: 10 ticks over 4 models gives 2.5 and is stored as 2
        // ticks.
        AverageWorkedTimePerModel = TimeSpan.FromTicks(Convert.ToInt64((double)TotalWorkedTime.Ticks / ModelCount));
        // Entity lists and questions are pooled across all models because the per-list average and
        // the unanswered-question count need per-item values.
        var entlists = Datasets.SelectMany(aym => aym.EmbeddedQuestionSet.EntityLists).ToList();
        var qus = Datasets.SelectMany(aym => aym.EmbeddedQuestionSet.Questions).ToList();
        var resAll = Datasets.SelectMany(aym => aym.Responses).ToList();
        SpeakerCount = aymstas.Sum(aymsta => aymsta.SpeakerCount);
        SpeakersWithBlankBeliefs = aymstas.Sum(aymsta => aymsta.SpeakersWithBlankBeliefs);
        SpeakersWithBlankDesires = aymstas.Sum(aymsta => aymsta.SpeakersWithBlankDesires);
        SpeakersWithBlankIntentions = aymstas.Sum(aymsta => aymsta.SpeakersWithBlankIntentions);
        EntityCount = aymstas.Sum(aymsta => aymsta.EntityCount);
        EntityListsWithNoEntities = aymstas.Sum(aymsta => aymsta.EntityListsWithNoEntities);
        // Pooled across all lists rather than averaged per model, so a model with many lists
        // weighs more.
        AverageEntitiesPerEntityList = entlists.AverageValues(el => el.Entities.Count);
        ResponseCount = aymstas.Sum(aymsta => aymsta.ResponseCount);
        BlankResponseCount = aymstas.Sum(aymsta => aymsta.BlankResponseCount);
        CompleteResponseCount = aymstas.Sum(aymsta => aymsta.CompleteResponseCount);
        UnscopedResponseCount = aymstas.Sum(aymsta => aymsta.UnscopedResponseCount);
        SubjectSpeakerScopedResponseCount = aymstas.Sum(aymsta => aymsta.SubjectSpeakerScopedResponseCount);
        ObjectSpeakerScopedResponseCount = aymstas.Sum(aymsta => aymsta.ObjectSpeakerScopedResponseCount);
        ObjectAgentScopedResponseCount = aymstas.Sum(aymsta => aymsta.ObjectAgentScopedResponseCount);
        ObjectEntityScopedResponseCount = aymstas.Sum(aymsta => aymsta.ObjectEntityScopedResponseCount);
        ResponsesWithBlankContextInformation = aymstas.Sum(aymsta => aymsta.ResponsesWithBlankContextInformation);
        ResponsePartCount = aymstas.Sum(aymsta => aymsta.ResponsePartCount);
        TextResponsePartCount = aymstas.Sum(aymsta => aymsta.TextResponsePartCount);
        ItemisedResponsePartCount = aymstas.Sum(aymsta => aymsta.ItemisedResponsePartCount);
        OptionListResponsePartCount = aymstas.Sum(aymsta => aymsta.OptionListResponsePartCount);
        AgentResponsePartCount = aymstas.Sum(aymsta => aymsta.AgentResponsePartCount);
        BlankResponsePartCount = aymstas.Sum(aymsta => aymsta.BlankResponsePartCount);
        ResponsePartsWithNoSupportingTextRanges = aymstas.Sum(aymsta => aymsta.ResponsePartsWithNoSupportingTextRanges);
        // A question counts as unanswered only when its Response is null.
        QuestionsWithNoResponses = qus.Count(qu => qu.Response == null);
    }
}
