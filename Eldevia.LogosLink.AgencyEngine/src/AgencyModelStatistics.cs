using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.AgencyEngine;

/// <summary>
/// Provides a concrete implementation of <see cref="SingleDatasetStatistics{TDataset}"/> to collect statistics about
/// an <see cref="AgencyModel"/> object.
/// </summary>
public class AgencyModelStatistics: SingleDatasetStatistics<AgencyModel>
{
    /// <summary>Initialises the <see cref="AgencyModelStatistics"/> object.</summary>
    /// <param name="aym">The target <see cref="AgencyModel"/> object.</param>
	public AgencyModelStatistics(AgencyModel aym): base(aym)
	{
	}

    /// <summary>
    /// Gets the <see cref="TextStatistics"/> object, if any, that carries the statistics about the <see cref="AgencyModel"/>
    /// object's underlying text.
    /// </summary>
    public TextStatistics? TextStatistics { get; private set; }

    /// <summary>Gets the number of <see cref="Analyst"/> objects in the data.</summary>
    public int AnalystCount { get; private set; }

    /// <summary>Gets the total time during which the analysts have worked on the analysis.</summary>
    public TimeSpan TotalWorkedTime { get; private set; }

    // Speaker Elements

    /// <summary>Gets the number of <see cref="Speaker"/> elements in the data.</summary>
    public int SpeakerCount { get; private set; }

    /// <summary>Gets the number of elements in the data whose "Beliefs" fields are blank.</summary>
    public int SpeakersWithBlankBeliefs { get; private set; }

    /// <summary>Gets the number of elements in the data whose "Desires" fields are blank.</summary>
    public int SpeakersWithBlankDesires { get; private set; }

    /// <summary>Gets the number of elements in the data whose "Intentions" fields are blank.</summary>
    public int SpeakersWithBlankIntentions { get; private set; }

    /// <summary>Gets the rate of identification of <see cref="Speaker"/> elements in the data, expressed as speakers per hour.</summary>
    public double RateSpeakersPerHour { get { return this.SpeakerCount / this.TotalWorkedTime.TotalHours; } }

    // Entity and EntityList Elements

    /// <summary>Gets the number of <see cref="EntityList"/> elements in the data that have no <see cref="Entity"/> elements in them.</summary>
    public int EntityListsWithNoEntities { get; private set; }

    /// <summary>Gets the number of <see cref="Entity"/> elements in the data.</summary>
    public int EntityCount { get; private set; }

    /// <summary>Gets the average number of <see cref="Entity"/> elements per <see cref="EntityList"/> element.</summary>
    public double AverageEntitiesPerEntityList { get; private set; }

    /// <summary>Gets the average number of <see cref="Entity"/> elements per text word in the underlying text content.</summary>
    public double AverageEntitiesPerWord { get { return this.EntityCount / (this.TextStatistics?.WordCount ?? double.NaN); } }

    /// <summary>Gets the average number of <see cref="Entity"/> elements per text sentence in the underlying text content.</summary>
    public double AverageEntitiesPerSentence { get { return this.EntityCount / (this.TextStatistics?.SentenceCount ?? double.NaN); } }

    /// <summary>Gets the rate of identification of <see cref="Entity"/> elements in the data, expressed as entities per hour.</summary>
    public double RateEntitiesPerHour { get { return this.EntityCount / this.TotalWorkedTime.TotalHours; } }

    // Question Elements

    /// <summary>Gets the number of <see cref="Question"/> elements in the data that do not have responses.</summary>
    public int QuestionsWithNoResponses { get; private set; }

    // Response Elements

    /// <summary>Gets the total number of <see cref="Response"/> elements in the data.</summary>
    public int ResponseCount { get; private set; }

    /// <summary>Gets the number of <see cref="Response"/> elements in the data that are <see cref="Response.IsBlank"/>.</summary>
    public int BlankResponseCount { get; private set; }

    /// <summary>
    /// Gets the number of <see cref="Response"/> elements in the data that are <see cref="Response.IsComplete"/>.
    /// </summary>
    public int CompleteResponseCount { get; private set; }

    /// <summary>
    /// Gets the number of <see cref="Response"/> elements in the data that are included but are neither
    /// <see cref="BlankResponseCount"/> nor <see cref="CompleteResponseCount"/>; in other words, contain some response parts but not all.
    /// </summary>
    public int InProgressResponseCount { get { return this.ResponseCount - this.BlankResponseCount - this.CompleteResponseCount; } }

    /// <summary>
    /// Gets the number of <see cref="Response"/> elements in the data not marked <see cref="Response.IsScoped"/>.
    /// </summary>
    public int UnscopedResponseCount { get; private set; }

    /// <summary>
    /// Gets the number of <see cref="Response"/> elements in the data marked <see cref="QuestionScope.HasSubjectSpeakerScope"/>.
    /// </summary>
    public int SubjectSpeakerScopedResponseCount { get; private set; }

    /// <summary>
    /// Gets the number of <see cref="Response"/> elements in the data marked <see cref="QuestionScope.HasObjectSpeakerScope"/>.
    /// </summary>
    public int ObjectSpeakerScopedResponseCount { get; private set; }

    /// <summary>
    /// Gets the number of <see cref="Response"/> elements in the data marked <see cref="QuestionScope.HasObjectAgentScope"/>.
    /// </summary>
    public int ObjectAgentScopedResponseCount { get; private set; }

    /// <summary>
    /// Gets the number of <see cref="Response"/> elements in the data whose target questions have object entity list scopes.
    /// </summary>
    public int ObjectEntityScopedResponseCount { get; private set; }

    /// <summary>
    /// Gets the number of <see cref="Response"/> elements in the data that are <see cref="Response.IsScoped"/>.
    /// </summary>
    public int ScopedResponseCount { get { return this.ResponseCount - this.UnscopedResponseCount; } }

    /// <summary>
    /// Gets the number of responses whose <see cref="Response.ContextInformation"/> property is blank.
    /// </summary>
    public int ResponsesWithBlankContextInformation { get; private set; }

    /// <summary>Gets the average number of <see cref="Response"/> elements per text word in the underlying text content.</summary>
    public double AverageResponsesPerWord { get { return this.ResponseCount / (this.TextStatistics?.WordCount ?? double.NaN); } }

    /// <summary>Gets the average number of <see cref="Response"/> elements per text sentence in the underlying text content.</summary>
    public double AverageResponsesPerSentence { get { return this.ResponseCount / (this.TextStatistics?.SentenceCount ?? double.NaN); } }

    /// <summary>Gets the rate of identification of <see cref="Response"/> elements in the data, expressed as responses per hour.</summary>
    public double RateResponsesPerHour { get { return this.ResponseCount / this.TotalWorkedTime.TotalHours; } }

    // ResponsePart Elements

    /// <summary>Gets the total number of <see cref="ResponsePart"/> elements in the data.</summary>
    public int ResponsePartCount { get; private set; }

    /// <summary>Gets the number of text response parts (nominally subclasses of <see cref="TextResponsePart"/>) in the data.</summary>
    public int TextResponsePartCount { get; private set; }

    /// <summary>Gets the number of itemised response parts (nominally subclasses of <see cref="ItemisedResponsePart"/>) in the data.</summary>
    public int ItemisedResponsePartCount { get; private set; }

    /// <summary>Gets the number of option list response parts (nominally subclasses of <see cref="OptionListResponsePart"/>) in the data.</summary>
    public int OptionListResponsePartCount { get; private set; }

    /// <summary>Gets the number of agent response parts (nominally subclasses of <see cref="AgentResponsePart"/>) in the data.</summary>
    public int AgentResponsePartCount { get; private set; }

    /// <summary>Gets the number of <see cref="ResponsePart"/> elements in the data that are <see cref="ResponsePart.IsBlank"/>.</summary>
    public int BlankResponsePartCount { get; private set; }

    /// <summary>
    /// Gets the number of <see cref="ResponsePart"/> elements in the data that are not <see cref="ResponsePart.IsBlank"/>,
    /// in other words, that contain some response.
    /// </summary>
    public int NonBlankResponsePartCount { get { return this.ResponsePartCount - this.BlankResponsePartCount; } }

    /// <summary>
    /// Gets the number of <see cref="ResponsePart"/> elements in the data that contain no
    /// (that is, have no) <see cref="ResponsePart.SupportingTextRanges"/>.
    /// </summary>
    public int ResponsePartsWithNoSupportingTextRanges { get; private set; }

    /// <summary>Gets the average number of <see cref="ResponsePart"/> elements per <see cref="Response"/> element.</summary>
    public double AverageResponsePartsPerResponse { get { return this.ResponsePartCount / (double)this.ResponseCount; } }

    /// <summary>Gets the average number of <see cref="ResponsePart"/> elements per text word in the underlying text content.</summary>
    public double AverageResponsePartsPerWord { get { return this.ResponsePartCount / (this.TextStatistics?.WordCount ?? double.NaN); } }

    /// <summary>Gets the average number of <see cref="ResponsePart"/> elements per text sentence in the underlying text content.</summary>
    public double AverageResponsePartsPerSentence { get { return this.ResponsePartCount / (this.TextStatistics?.SentenceCount ?? double.NaN); } }

    /// <summary>Gets the rate of identification of <see cref="ResponsePart"/> elements in the data, expressed as response parts per hour.</summary>
    public double RateResponsePartsPerHour { get { return this.ResponsePartCount / this.TotalWorkedTime.TotalHours; } }

    // Combined statistics: "Agency elements", i.e. entities and reponses (but not response parts because they are too technical).
    // Notably, we do not have Speakers and EntityLists above because they don't represent that much analytic work.

    /// <summary>
    /// Gets the number of "agency model elements" (that is, <see cref="Entity"/>
    /// and <see cref="Response"/> elements) in the data.
    /// </summary>
    public int AgencyModelElementCount { get { return this.EntityCount + this.ResponseCount; } }

    /// <summary>
    /// Gets the rate of identification of "agency model elements" (that is,
    /// <see cref="Entity"/> and <see cref="Response"/> elements) in the data, expressed as elements per hour.
    /// </summary>
    public double RateAgencyModelElementsPerHour { get { return this.AgencyModelElementCount / this.TotalWorkedTime.TotalHours; } }

    /// <summary>
    /// Core worker that collects the statistics.
    /// </summary>
    protected override void DoCollect()
    {
        // Get primories
        var qes = this.Dataset.EmbeddedQuestionSet.Questions;
        // Response parts are flattened once into a list so the eight counts below walk the same
        // snapshot instead of re-enumerating every response's parts each time.
        var reps = this.Dataset.Responses.SelectMany(re => re.ResponseParts).ToList();

        // Collect
        if (this.Dataset.TextContent.Language != Language.Unknown)
        {
            // Text statistics are only gathered when the text has a language; otherwise
            // TextStatistics stays null and every per-word and per-sentence average evaluates to
            // NaN rather than dividing by zero.
            TextStatistics tst = this.Dataset.CreateTextStatistics();
            // Collect runs before the result is published, so TextStatistics is never seen in a
            // half-filled state by the derived averages.
            tst.Collect();
            this.TextStatistics = tst;
        }
        // The hourly rates divide by TotalWorkedTime.TotalHours, so with zero worked time a
        // nonzero count gives positive infinity and a zero count gives NaN; no exception is
        // raised.
        this.AnalystCount = this.Dataset.EmbeddedTeam.Analysts.Count;
        this.TotalWorkedTime = this.Dataset.TotalWorkedTime;
        // Speaker Elements 
        this.SpeakerCount = this.Dataset.Speakers.Count;
        // Only an exact empty string counts as blank here; a null or whitespace-only field is not
        // counted.
        this.SpeakersWithBlankBeliefs = this.Dataset.Speakers.Count(sp => sp.Beliefs == String.Empty);
        this.SpeakersWithBlankDesires = this.Dataset.Speakers.Count(sp => sp.Desires == String.Empty);
        this.SpeakersWithBlankIntentions = this.Dataset.Speakers.Count(sp => sp.Intentions == String.Empty);
        // Entities and Entity Lists
        this.EntityCount = this.Dataset.Entities.Count;
        // Entity lists come from the embedded question set, whereas EntityCount comes from the
        // dataset, so the two figures need not describe the same entities.
        this.EntityListsWithNoEntities = this.Dataset.EmbeddedQuestionSet.EntityLists.Count(el => el.Entities.Any() == false);
        // The guard is needed because Average throws on an empty sequence; with no entity lists
        // the average keeps its default of 0 rather than NaN.
        if (this.Dataset.EmbeddedQuestionSet.EntityLists.Count > 0)
            this.AverageEntitiesPerEntityList = this.Dataset.EmbeddedQuestionSet.EntityLists.Average(el => el.Entities.Count);
        // Responses 
        this.ResponseCount = this.Dataset.Responses.Count;
        // InProgressResponseCount is derived as total minus blank minus complete, so it stays
        // correct only while a response is never both blank and complete.
        this.BlankResponseCount = this.Dataset.Responses.Count(re => re.IsBlank);
        this.CompleteResponseCount = this.Dataset.Responses.Count(re => re.IsComplete);
        // ScopedResponseCount is derived from this value, so the two always sum to ResponseCount.
        this.UnscopedResponseCount = this.Dataset.Responses.Count(re => re.IsScoped == false);
        // The four scope counts are independent of each other: a response whose question has
        // several scopes is counted in each of them, so they can sum to more than
        // ScopedResponseCount.
        this.SubjectSpeakerScopedResponseCount = this.Dataset.Responses.Count(re => re.TargetQuestion.HasSubjectSpeakerScope);
        this.ObjectSpeakerScopedResponseCount = this.Dataset.Responses.Count(re => re.TargetQuestion.HasObjectSpeakerScope);
        this.ObjectAgentScopedResponseCount = this.Dataset.Responses.Count(re => re.TargetQuestion.HasObjectAgentScope);
        this.ObjectEntityScopedResponseCount = this.Dataset.Responses.Count(re => re.TargetQuestion.ObjectEntityListScopes.Count > 0);
        // As with speakers, only an exact empty string is treated as blank context information.
        this.ResponsesWithBlankContextInformation = this.Dataset.Responses.Count(re => re.EnvironmentInformation == string.Empty);
        // Questions
        this.QuestionsWithNoResponses = qes.Count(qu => qu.Response == null);
        // Response Parts
        this.ResponsePartCount = reps.Count;
        // The type tests also match subclasses, and a part that fits none of the four types is
        // counted only in ResponsePartCount, so the four counts need not add up to the total.
        this.TextResponsePartCount = reps.Count(rep => rep is TextResponsePart);
        this.ItemisedResponsePartCount = reps.Count(rep => rep is ItemisedResponsePart);
        this.OptionListResponsePartCount = reps.Count(rep => rep is OptionListResponsePart);
        this.AgentResponsePartCount = reps.Count(rep => rep is AgentResponsePart);
        // Blank is decided by each part type's own IsBlank override; for example, an agent part is
        // blank when it names no agents.
        this.BlankResponsePartCount = reps.Count(rep => rep.IsBlank);
        this.ResponsePartsWithNoSupportingTextRanges = reps.Count(rep => rep.SupportingTextRanges.Count == 0);
    }
}
