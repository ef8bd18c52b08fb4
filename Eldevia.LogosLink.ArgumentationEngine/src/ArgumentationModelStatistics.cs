/*
 * Gathers counts over one argumentation model. DoCollect reads the dataset's collections into
 * settable count and per-category properties, and each ratio and rate property is computed on
 * every read from those stored counts, so they are only meaningful after collection has run.
 * Category breakdowns come from the base class helpers GetEnumStats, GetHierarchicalEnumStats and
 * GetFlagEnumStats, while truth values are tallied here. Word and sentence ratios depend on a
 * TextStatistics that is built only when the text's language is known. Ratios use double division,
 * so a zero denominator gives NaN or infinity rather than an exception.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ArgumentationEngine;


/// <summary>
/// Statistical accessories to an argumentation model dataset.
/// </summary>
///
public class ArgumentationModelStatistics
: SingleDatasetStatistics<ArgumentationModel>
{
    // construction

    public ArgumentationModelStatistics(ArgumentationModel arm)
    : base(arm)
    {}


    // properties

    public TextStatistics? TextStatistics { get; private set; }

    public int AnalystCount { get; private set; }

    /// <summary>
    /// Copied from the dataset during collection; every per-hour rate below divides by its
    /// TotalHours, so a zero worked time makes those rates infinity, or NaN when the count is also
    /// zero.
    /// </summary>
    public TimeSpan TotalWorkedTime { get; private set; }

    public int SpeakerCount { get; private set; }

    public int LocutionCount { get; private set; }

    /// <summary>
    /// Both operands are cast to double, so 5 locutions over 0 speakers gives positive infinity and
    /// 0 over 0 gives NaN, with no DivideByZeroException.
    /// </summary>
    public double AverageLocutionsPerSpeaker =>
    (double)LocutionCount / (double)SpeakerCount;

    /// <summary>
    /// The division binds tighter than ??, so the quotient becomes a nullable double that is null
    /// when TextStatistics is null, and only then does ?? substitute NaN; for example, 40 locutions
    /// over 400 words gives 0.1.
    /// </summary>
    public double AverageLocutionsPerWord => (double)LocutionCount /
    TextStatistics?.WordCount ?? double.NaN;

    public double AverageLocutionsPerSentence => (double)LocutionCount /
    TextStatistics?.SentenceCount ?? double.NaN;

    /// <summary>
    /// For example, 30 locutions over 90 minutes of worked time gives 30 / 1.5 = 20 per hour.
    /// </summary>
    public double RateLocutionsPerHour =>
    (double)LocutionCount / TotalWorkedTime.TotalHours;

    public int DenotationCount { get; private set; }

    public double AverageDenotationsPerLocution =>
    (double)DenotationCount / (double)LocutionCount;

    public double AverageDenotationsPerWord => (double)DenotationCount /
    TextStatistics?.WordCount ?? double.NaN;

    public double AverageDenotationsPerSentence => (double)DenotationCount /
    TextStatistics?.SentenceCount ?? double.NaN;

    public double RateDenotationsPerHour =>
    (double)DenotationCount / TotalWorkedTime.TotalHours;

    public int TransitionCount { get; private set; }

    /// <summary>
    /// Assigned only by DoCollect, and which keys appear is decided by GetEnumStats, so callers
    /// should not assume an entry for every TransitionType.
    /// </summary>
    public IReadOnlyDictionary<BetterEnumItem<TransitionType>, int>
    TransitionCountByType { get; private set; }

    public double AverageTransitionsPerSpeaker =>
    (double)TransitionCount / (double)SpeakerCount;

    public double AverageTransitionsPerWord => (double)TransitionCount /
    TextStatistics?.WordCount ?? double.NaN;

    public double AverageTransitionsPerSentence => (double)TransitionCount /
    TextStatistics?.SentenceCount ?? double.NaN;

    public double RateTransitionsPerHour =>
    (double)TransitionCount / TotalWorkedTime.TotalHours;

    /// <summary>
    /// Derived on each read rather than stored: 10 locutions plus 8 transitions give 18.
    /// </summary>
    public int DiscourseElementCount =>
    LocutionCount + TransitionCount;

    public double RateDiscourseElementsPerHour =>
    (double)DiscourseElementCount / TotalWorkedTime.TotalHours;

    public int PropositionCount { get; private set; }

    public IReadOnlyDictionary
    <BetterEnumItem<StatementType>, int> PropositionCountByStatementType
    { get; private set; }

    public IReadOnlyDictionary
    <BetterEnumItem<Tense>, int> PropositionCountByTense { get; private set; }

    /// <summary>
    /// Each category maps to a pair of counts whose split is computed by GetHierarchicalEnumStats
    /// from the proposition's FactualAspect; the same pattern holds for the ontological and
    /// modality breakdowns below.
    /// </summary>
    public IReadOnlyDictionary
    <BetterEnumItem<FactualAspect>, (int attested, int ascribed)>
    PropositionCountByFactualAspect { get; private set; }

    public IReadOnlyDictionary
    <BetterEnumItem<OntologicalAspect>, (int generic, int specific)>
    PropositionCountByOntologicalAspect { get; private set; }

    public IReadOnlyDictionary
    <BetterEnumItem<Modality>, (int actual, int hypothetical)>
    PropositionCountByModality { get; private set; }

    /// <summary>
    /// Has one key for every entry of TriValue.Values, including values that no proposition holds,
    /// because DoCollect enumerates the values rather than the propositions.
    /// </summary>
    public IReadOnlyDictionary<TriValue, int>
    PropositionCountByTruthValue { get; private set; }

    /// <summary>
    /// Roles are flags, so a proposition is counted under each role it holds and the counts may
    /// add up to more than PropositionCount. None has no entry.
    /// </summary>
    public IReadOnlyDictionary<BetterEnumItem<ArgumentationRole>, int>
    PropositionCountByArgumentationRole { get; private set; }

    public double AveragePropositionsPerSpeaker =>
    (double)PropositionCount / (double)SpeakerCount;

    public double AveragePropositionsPerWord => (double)PropositionCount /
    TextStatistics?.WordCount ?? double.NaN;

    public double AveragePropositionsPerSentence => (double)PropositionCount /
    TextStatistics?.SentenceCount ?? double.NaN;

    public double RatePropositionsPerHour =>
    (double)PropositionCount / TotalWorkedTime.TotalHours;

    public int InferenceCount { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<InferenceType>, int>
    InferenceCountByType { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<DiscourseOrientation>, int>
    InferenceCountByOrientation { get; private set; }

    public double AverageInferencesPerWord => (double)InferenceCount /
    TextStatistics?.WordCount ?? double.NaN;

    public double AverageInferencesPerSentence => (double)InferenceCount /
    TextStatistics?.SentenceCount ?? double.NaN;

    public double AverageInferencesPerProposition =>
    (double)InferenceCount / (double)PropositionCount;

    public int ConflictCount { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<DiscourseOrientation>, int>
    ConflictCountByOrientation { get; private set; }

    public double AverageConflictsPerWord => (double)ConflictCount /
    TextStatistics?.WordCount ?? double.NaN;

    public double AverageConflictsPerSentence => (double)ConflictCount /
    TextStatistics?.SentenceCount ?? double.NaN;

    public double AverageConflictsPerProposition =>
    (double)ConflictCount / (double)PropositionCount;

    public int RephraseCount { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<RephraseType>, int>
    RephraseCountByType { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<DiscourseOrientation>, int>
    RephraseCountByOrientation { get; private set; }

    public double AverageRephrasesPerWord => (double)RephraseCount /
    TextStatistics?.WordCount ?? double.NaN;

    public double AverageRephrasesPerSentence => (double)RephraseCount /
    TextStatistics?.SentenceCount ?? double.NaN;

    public double AverageRephrasesPerProposition =>
    (double)RephraseCount / (double)PropositionCount;

    /// <summary>
    /// Sums three separately collected counts, whereas ArgumentationRelationCountByOrientation is
    /// built from the Dataset.ArgumentationRelations collection.
    /// </summary>
    public int ArgumentationRelationCount =>
    InferenceCount + ConflictCount + RephraseCount;

    public IReadOnlyDictionary<BetterEnumItem<DiscourseOrientation>, int>
    ArgumentationRelationCountByOrientation { get; private set; }

    public double AverageArgumentationRelationsPerProposition =>
    (double)ArgumentationRelationCount / (double)PropositionCount;

    public double RateArgumentationRelationsPerHour =>
    (double)ArgumentationRelationCount / TotalWorkedTime.TotalHours;

    /// <summary>
    /// For example, 12 propositions, 15 denotations and 9 relations give 36.
    /// </summary>
    public int ArgumentationElementCount =>
    PropositionCount + DenotationCount + ArgumentationRelationCount;

    public double RateArgumentationElementsPerHour =>
    (double)ArgumentationElementCount / TotalWorkedTime.TotalHours;

    public int AssertingCount { get; private set; }

    /// <summary>
    /// Ironic and metaphorical are counted independently, so one asserting with both flags adds to
    /// both counts and still counts once in AssertingCount.
    /// </summary>
    public int AssertingCountIronic { get; private set; }

    public int AssertingCountMetaphorical { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<AssertingType>, int>
    AssertingCountByType { get; private set; }

    public int QuestioningCount { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<QuestioningType>, int>
    QuestioningCountByType { get; private set; }

    public int ChallengingCount { get; private set; }

    public int PopularConcedingCount { get; private set; }

    public int DirectingCount { get; private set; }

    public int DeclaringCount { get; private set; }

    public int ArguingCount { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<ArguingType>, int>
    ArguingCountByType { get; private set; }

    public int AgreeingCount { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<AgreeingType>, int>
    AgreeingCountByType { get; private set; }

    public int DisagreeingCount { get; private set; }

    public IReadOnlyDictionary<BetterEnumItem<DisagreeingType>, int>
    DisagreeingCountByType { get; private set; }

    public int RestatingCount { get; private set; }

    /// <summary>
    /// Adds the locution-anchored and transition-anchored totals, each of which sums its own stored
    /// counts.
    /// </summary>
    public int IllocutionaryForceCount =>
    LocutionAnchoredIllocutionaryForceCount +
    TransitionAnchoredIllocutionaryForceCount;

    /// <summary>
    /// Challenging, popular conceding, directing and declaring count as anchored in locutions, next
    /// to asserting and questioning.
    /// </summary>
    public int LocutionAnchoredIllocutionaryForceCount =>
    AssertingCount + QuestioningCount + ChallengingCount +
    PopularConcedingCount + DirectingCount + DeclaringCount;

    public int TransitionAnchoredIllocutionaryForceCount =>
    ArguingCount + AgreeingCount + DisagreeingCount + RestatingCount;

    public double RateIllocutionaryForcesPerHour =>
    (double)IllocutionaryForceCount / TotalWorkedTime.TotalHours;

    /// <summary>
    /// For example, 3 speakers, 18 discourse elements, 36 argumentation elements and 20
    /// illocutionary forces give 77.
    /// </summary>
    public int ArgumentationModelElementCount =>
    SpeakerCount + DiscourseElementCount + ArgumentationElementCount +
    IllocutionaryForceCount;

    public double RateArgumentationModelElementsPerHour =>
    (double)ArgumentationModelElementCount / TotalWorkedTime.TotalHours;


    // operations

    protected override void DoCollect()
    {
        // Text statistics are built only for a known language; otherwise TextStatistics keeps its
        // current value and the per-word and per-sentence ratios that read it fall back to NaN
        // while it is null.
        if (Dataset.TextContent.Language != Language.Unknown)
        {
            var ts = Dataset.CreateTextStatistics();
            // Collect runs before the assignment, so the property is only ever set to an instance
            // that has already been collected, and it stays unchanged if Collect throws.
            ts.Collect();

            TextStatistics = ts;
        }

        AnalystCount = Dataset.EmbeddedTeam.Analysts.Count;
        TotalWorkedTime = Dataset.TotalWorkedTime;

        SpeakerCount = Dataset.Speakers.Count;
        LocutionCount = Dataset.Locutions.Count;

        TransitionCount = Dataset.Transitions.Count;
        TransitionCountByType = GetEnumStats(BetterEnums.TransitionTypeEnum,
        Dataset.Transitions, tra => tra.Type);

        // Flattens the denotations of all locutions, so the count is the sum of each locution's
        // Denotations count; locutions with none add zero.
        DenotationCount = Dataset.Locutions.SelectMany(loc =>
        loc.Denotations).Count();

        PropositionCount = Dataset.Propositions.Count;
        PropositionCountByStatementType = GetEnumStats(
        BetterEnums.StatementTypeEnum, Dataset.Propositions,
        prop => prop.StatementType);
        PropositionCountByTense = GetEnumStats(BetterEnums.TenseEnum,
        Dataset.Propositions, prop => prop.Tense);
        PropositionCountByFactualAspect = GetHierarchicalEnumStats(
        BetterEnums.FactualAspectEnum, Dataset.Propositions,
        prop => prop.FactualAspect);
        PropositionCountByOntologicalAspect = GetHierarchicalEnumStats(
        BetterEnums.OntologicalAspectEnum, Dataset.Propositions,
        prop => prop.OntologicalAspect);
        PropositionCountByModality = GetHierarchicalEnumStats(
        BetterEnums.ModalityEnum, Dataset.Propositions, prop => prop.Modality);
        // Each truth value triggers a full scan of the propositions through
        // CountPropositionsWithTruthValue, so the work is the number of values times the number of
        // propositions.
        PropositionCountByTruthValue = TriValue.Values.ToDictionary(
        tv => tv, tv => CountPropositionsWithTruthValue(tv));
        PropositionCountByArgumentationRole = GetFlagEnumStats(
        BetterEnums.ArgumentationRoleEnum, Dataset.Propositions,
        prop => prop.ArgumentationRole);

        InferenceCount = Dataset.Inferences.Count;
        InferenceCountByType = GetEnumStats(BetterEnums.InferenceTypeEnum,
        Dataset.Inferences, inf => inf.Type);
        InferenceCountByOrientation = GetEnumStats(
        BetterEnums.DiscourseOrientationEnum, Dataset.Inferences,
        inf => inf.Orientation);

        ConflictCount = Dataset.Conflicts.Count;
        ConflictCountByOrientation = GetEnumStats(
        BetterEnums.DiscourseOrientationEnum, Dataset.Conflicts,
        cfl => cfl.Orientation);

        RephraseCount = Dataset.Rephrases.Count;
        RephraseCountByType = GetEnumStats(BetterEnums.RephraseTypeEnum,
        Dataset.Rephrases, rph => rph.Type);
        RephraseCountByOrientation = GetEnumStats(
        BetterEnums.DiscourseOrientationEnum, Dataset.Rephrases,
        rph => rph.Orientation);

        // Reads Dataset.ArgumentationRelations rather than combining the inference, conflict and
        // rephrase breakdowns above.
        ArgumentationRelationCountByOrientation = GetEnumStats(
        BetterEnums.DiscourseOrientationEnum, Dataset.ArgumentationRelations,
        arel => arel.Orientation);

        AssertingCount = Dataset.Assertings.Count;
        // Each Count with a predicate walks the whole asserting collection again, once for ironic
        // and once for metaphorical.
        AssertingCountIronic = Dataset.Assertings.Count(ast => ast.IsIronic);
        AssertingCountMetaphorical = Dataset.Assertings.Count(ast =>
        ast.IsMetaphorical);
        AssertingCountByType = GetEnumStats(BetterEnums.AssertingTypeEnum,
        Dataset.Assertings, ast => ast.Type);

        QuestioningCount = Dataset.Questionings.Count;
        ChallengingCount = Dataset.Challengings.Count;
        QuestioningCountByType = GetEnumStats(BetterEnums.QuestioningTypeEnum,
        Dataset.Questionings, qst => qst.Type);

        PopularConcedingCount = Dataset.PopularConcedings.Count;
        DirectingCount = Dataset.Directings.Count;
        DeclaringCount = Dataset.Declarings.Count;

        ArguingCount = Dataset.Arguings.Count;
        ArguingCountByType = GetEnumStats(BetterEnums.ArguingTypeEnum,
        Dataset.Arguings, ar => ar.Type);

        AgreeingCount = Dataset.Agreeings.Count;
        AgreeingCountByType = GetEnumStats(BetterEnums.AgreeingTypeEnum,
        Dataset.Agreeings, agr => agr.Type);

        DisagreeingCount = Dataset.Disagreeings.Count;
        DisagreeingCountByType = GetEnumStats(BetterEnums.DisagreeingTypeEnum,
        Dataset.Disagreeings, dis => dis.Type);

        RestatingCount = Dataset.Restatings.Count;
    }

    /// <summary>
    /// Compares with the == operator of TriValue and walks the full proposition list on each call.
    /// </summary>
    int CountPropositionsWithTruthValue(TriValue tv) =>
    Dataset.Propositions.Count(prop => prop.TruthValue == tv);
}
