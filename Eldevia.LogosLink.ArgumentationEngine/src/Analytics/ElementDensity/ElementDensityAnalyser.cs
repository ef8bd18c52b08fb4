/*
 * Turns the element counts of an argumentation model into densities, measured against the
 * statistics of the model's text. Analyse fills one DensityRecord per element kind and, when the
 * model has an embedded context, four more for linked themes, positions and agents. CleanUpResults
 * sets them back to null. ComposeDensitiesTable reads them through the properties into a
 * tab-separated table, so it should only be called after a successful analysis. Analyse refuses
 * empty text or an unknown language and reports progress in three steps.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ElementDensity;

/// <summary>
/// Computes, for each kind of argumentation model element, the element count per sentence, word,
/// non-stop word, character and word-forming character of the model text.
/// </summary>
public class ElementDensityAnalyser : DatasetAnalyser<ArgumentationModel>
{
  /// <summary>
  /// The fields follow the same order as the properties, the Analyse assignments, the table rows
  /// and the nulling in CleanUpResults. A new element kind needs an entry in each of these places.
  /// </summary>
  private DensityRecord m_drArgumentationModelElement;
  private DensityRecord m_drSpeaker;
  private DensityRecord m_drDiscourseElement;
  private DensityRecord m_drLocution;
  private DensityRecord m_drTransition;
  private DensityRecord m_drArgumentationElement;
  private DensityRecord m_drProposition;
  private DensityRecord m_drArgumentationRelation;
  private DensityRecord m_drInference;
  private DensityRecord m_drConflict;
  private DensityRecord m_drRephrase;
  private DensityRecord m_drDenotation;
  private DensityRecord m_drIllocutionaryForce;
  private DensityRecord m_drLocutionAnchoredIllocutionaryForce;
  private DensityRecord m_drAsserting;
  private DensityRecord m_drQuestioning;
  private DensityRecord m_drChallenging;
  private DensityRecord m_drPopularConceding;
  private DensityRecord m_drDirecting;
  private DensityRecord m_drDeclaring;
  private DensityRecord m_drTransitionAnchoredIllocutionaryForce;
  private DensityRecord m_drArguing;
  private DensityRecord m_drAgreeing;
  private DensityRecord m_drDisagreeing;
  private DensityRecord m_drRestating;
  /// <summary>
  /// The four linked records are set together in Analyse or not at all, so they are all null or all
  /// set.
  /// </summary>
  private DensityRecord m_drLinkedContextElement;
  private DensityRecord m_drLinkedTheme;
  private DensityRecord m_drLinkedPosition;
  private DensityRecord m_drLinkedAgent;

  public ElementDensityAnalyser(ArgumentationModel arm)
    : base(arm)
  {
    Prepare();
  }

  /// <summary>
  /// Each property returns its field unchanged, so it reads null before a successful analysis or
  /// after clean-up.
  /// </summary>
  public DensityRecord ArgumentationModelElementDensity => m_drArgumentationModelElement;
  public DensityRecord SpeakerDensity => m_drSpeaker;
  public DensityRecord DiscourseElementDensity => m_drDiscourseElement;
  public DensityRecord LocutionDensity => m_drLocution;
  public DensityRecord TransitionDensity => m_drTransition;
  public DensityRecord ArgumentationElementDensity => m_drArgumentationElement;
  public DensityRecord PropositionDensity => m_drProposition;
  public DensityRecord ArgumentationRelationDensity => m_drArgumentationRelation;
  public DensityRecord InferenceDensity => m_drInference;
  public DensityRecord ConflictDensity => m_drConflict;
  public DensityRecord RephraseDensity => m_drRephrase;
  public DensityRecord DenotationDensity => m_drDenotation;
  public DensityRecord IllocutionaryForceDensity => m_drIllocutionaryForce;
  public DensityRecord LocutionAnchoredIllocutionaryForceDensity => m_drLocutionAnchoredIllocutionaryForce;
  public DensityRecord AssertingDensity => m_drAsserting;
  public DensityRecord QuestioningDensity => m_drQuestioning;
  public DensityRecord ChallengingDensity => m_drChallenging;
  public DensityRecord PopularConcedingDensity => m_drPopularConceding;
  public DensityRecord DirectingDensity => m_drDirecting;
  public DensityRecord DeclaringDensity => m_drDeclaring;
  public DensityRecord TransitionAnchoredIllocutionaryForceDensity => m_drTransitionAnchoredIllocutionaryForce;
  public DensityRecord ArguingDensity => m_drArguing;
  public DensityRecord AgreeingDensity => m_drAgreeing;
  public DensityRecord DisagreeingDensity => m_drDisagreeing;
  public DensityRecord RestatingDensity => m_drRestating;

  /// <summary>
  /// The linked records stay null when the model has no embedded context.
  /// </summary>
  public DensityRecord LinkedContextElementDensity => m_drLinkedContextElement;
  public DensityRecord LinkedThemeDensity => m_drLinkedTheme;
  public DensityRecord LinkedPositionDensity => m_drLinkedPosition;
  public DensityRecord LinkedAgentDensity => m_drLinkedAgent;

  /// <summary>
  /// The linked rows are added only when the model has an embedded context.
  /// </summary>
  public string ComposeDensitiesTable(int iDecimalDigits = 2)
  {
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Element Kind");
    // There are seven columns: the kind, the raw count and five densities. These match the seven
    // cells that AddTableRowForKind writes for each row.
    ttb.AddColumns("Count", "Density per Sentence", "Density per Word", "Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");

    // One row is written per kind, in a fixed order. Every core record must be set here, because
    // AddTableRowForKind reads its Count.
    AddTableRowForKind(ttb, "Argumentation Model Element", ArgumentationModelElementDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Speaker", SpeakerDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Discourse Element", DiscourseElementDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Locution", LocutionDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Transition", TransitionDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Argumentation Element", ArgumentationElementDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Proposition", PropositionDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Argumentation Relation", ArgumentationRelationDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Inference", InferenceDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Conflict", ConflictDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Rephrase", RephraseDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Denotation", DenotationDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Illocutionary Force", IllocutionaryForceDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Locution-Anchored Illocutionary Force", LocutionAnchoredIllocutionaryForceDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Asserting", AssertingDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Questioning", QuestioningDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Challenging", ChallengingDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Popular Conceding", PopularConcedingDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Directing", DirectingDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Declaring", DeclaringDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Transition-Anchored Illocutionary Force", TransitionAnchoredIllocutionaryForceDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Arguing", ArguingDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Agreeing", AgreeingDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Disagreeing", DisagreeingDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Restating", RestatingDensity, iDecimalDigits);

    // Checking the total linked record stands for all four, since Analyse builds them together.
    if (LinkedContextElementDensity != null)
    {
      AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementDensity, iDecimalDigits);
      AddTableRowForKind(ttb, "Linked Theme", LinkedThemeDensity, iDecimalDigits);
      AddTableRowForKind(ttb, "Linked Position", LinkedPositionDensity, iDecimalDigits);
      AddTableRowForKind(ttb, "Linked Agent", LinkedAgentDensity, iDecimalDigits);
    }

    return ttb.Text;
  }

  /// <summary>
  /// The count is written as an integer, and each of the five densities is written with
  /// iDecimalDigits decimal digits.
  /// </summary>
  private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, DensityRecord dr, int iDecimalDigits)
  {
    ttb.AddFullRow(strKind,
                   DataConversion.Int32ToText(dr.Count),
                   DataConversion.DoubleToText(dr.ElementsPerSentence, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ElementsPerWord, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ElementsPerNSWord, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ElementsPerCharacter, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ElementsPerWFCharacter, iDecimalDigits));
  }

  protected override void CleanUpResults()
  {
    // The base clean-up runs first, and then every record is nulled. A field left out here would
    // keep the values of an earlier analysis.
    base.CleanUpResults();

    m_drArgumentationModelElement = m_drSpeaker = m_drDiscourseElement = m_drLocution = m_drTransition = null;
    m_drArgumentationElement = m_drProposition = m_drArgumentationRelation = m_drInference = m_drConflict = m_drRephrase = null;
    m_drDenotation = m_drIllocutionaryForce = m_drLocutionAnchoredIllocutionaryForce = null;
    m_drAsserting = m_drQuestioning = m_drChallenging = m_drPopularConceding = m_drDirecting = m_drDeclaring = null;
    m_drTransitionAnchoredIllocutionaryForce = m_drArguing = m_drAgreeing = m_drDisagreeing = m_drRestating = null;
    m_drLinkedContextElement = m_drLinkedTheme = m_drLinkedPosition = m_drLinkedAgent = null;
  }

  protected override bool Analyse()
  {
    // The text statistics are the divisors of every density.
    if (Dataset.TextContent.IsEmpty)
    {
      FailMessage = "The argumentation model text content is empty, so the analytics cannot be carried out.";
      return false;
    }

    // The non-stop word count needs a known language, so that stop words can be told apart.
    if (Dataset.TextContent.Language == Language.Unknown)
    {
      FailMessage = "The argumentation model text content is in an unknown language, so the analytics cannot be carried out.";
      return false;
    }

    // The three steps are: statistics collected, core records built, and linked records built or
    // skipped.
    StartProgressReporting(3);

    var iProgressStep = 0;

    var txsta = Dataset.CreateTextStatistics();
    // Collect must run before the first record is built, because every division reads its divisor
    // from txsta.
    txsta.Collect();

    ReportProgress(++iProgressStep);

    // This total comes from its own collection and is not summed from the kinds below, so it need
    // not equal their sum.
    m_drArgumentationModelElement = CreateDensityRecord(Dataset.ArgumentationModelElements.Count, txsta);
    m_drSpeaker = CreateDensityRecord(Dataset.Speakers.Count, txsta);
    m_drDiscourseElement = CreateDensityRecord(Dataset.DiscourseElements.Count, txsta);
    m_drLocution = CreateDensityRecord(Dataset.Locutions.Count, txsta);
    m_drTransition = CreateDensityRecord(Dataset.Transitions.Count, txsta);
    m_drArgumentationElement = CreateDensityRecord(Dataset.ArgumentationElements.Count, txsta);
    m_drProposition = CreateDensityRecord(Dataset.Propositions.Count, txsta);
    m_drArgumentationRelation = CreateDensityRecord(Dataset.ArgumentationRelations.Count, txsta);
    m_drInference = CreateDensityRecord(Dataset.Inferences.Count, txsta);
    m_drConflict = CreateDensityRecord(Dataset.Conflicts.Count, txsta);
    m_drRephrase = CreateDensityRecord(Dataset.Rephrases.Count, txsta);
    m_drDenotation = CreateDensityRecord(Dataset.Denotations.Count, txsta);
    m_drIllocutionaryForce = CreateDensityRecord(Dataset.IllocutionaryForces.Count, txsta);
    m_drLocutionAnchoredIllocutionaryForce = CreateDensityRecord(Dataset.LocutionAnchoredIllocutionaryForces.Count, txsta);
    m_drAsserting = CreateDensityRecord(Dataset.Assertings.Count, txsta);
    m_drQuestioning = CreateDensityRecord(Dataset.Questionings.Count, txsta);
    m_drChallenging = CreateDensityRecord(Dataset.Challengings.Count, txsta);
    m_drPopularConceding = CreateDensityRecord(Dataset.PopularConcedings.Count, txsta);
    m_drDirecting = CreateDensityRecord(Dataset.Directings.Count, txsta);
    m_drDeclaring = CreateDensityRecord(Dataset.Declarings.Count, txsta);
    m_drTransitionAnchoredIllocutionaryForce = CreateDensityRecord(Dataset.TransitionAnchoredIllocutionaryForces.Count, txsta);
    m_drArguing = CreateDensityRecord(Dataset.Arguings.Count, txsta);
    m_drAgreeing = CreateDensityRecord(Dataset.Agreeings.Count, txsta);
    m_drDisagreeing = CreateDensityRecord(Dataset.Disagreeings.Count, txsta);
    m_drRestating = CreateDensityRecord(Dataset.Restatings.Count, txsta);

    ReportProgress(++iProgressStep);

    // Linked elements exist only against an embedded context; without one, the four linked records
    // stay null.
    if (Dataset.EmbeddedContext != null)
    {
      // A proposition adds at most one theme, so 5 linked out of 8 propositions give 5.
      int iLinkedThemes = Dataset.Propositions.Count(prop => prop.LinkedTheme != null);
      // Adherences are summed, so one proposition may add several. For example, counts of 2, 0 and
      // 1 give 3.
      int iLinkedPositions = Dataset.Propositions.Sum(prop => prop.LinkedPositionAdherences.Count);
      // Agents are summed over speakers in the same way. For example, two speakers with 1 and 1
      // agents give 2.
      int iLinkedAgents = Dataset.Speakers.Sum(sp => sp.LinkedAgents.Count);

      // The context element count is the sum of the three linked kinds, so 5 themes, 3 positions
      // and 2 agents give 10.
      m_drLinkedContextElement = CreateDensityRecord(iLinkedThemes + iLinkedPositions + iLinkedAgents, txsta);
      m_drLinkedTheme = CreateDensityRecord(iLinkedThemes, txsta);
      m_drLinkedPosition = CreateDensityRecord(iLinkedPositions, txsta);
      m_drLinkedAgent = CreateDensityRecord(iLinkedAgents, txsta);
    }

    // This last report is made whether or not the linked records were built.
    ReportProgress(++iProgressStep);

    EndProgressReporting();

    return true;
  }

  /// <summary>
  /// Each density is the count divided by one statistic. For example, 30 locutions over 12
  /// sentences and 240 words give 2.5 per sentence and 0.125 per word. A zero statistic gives
  /// infinity, or NaN when the count is also zero, because double division does not throw.
  /// </summary>
  private static DensityRecord CreateDensityRecord(int iElementCount, TextStatistics txsta)
  {
    // Converting first makes the divisions floating-point; integer division would turn 30 / 240
    // into 0.
    var dElementCount = Convert.ToDouble(iElementCount);

    return new DensityRecord(iElementCount,
                             dElementCount / txsta.SentenceCount,
                             dElementCount / txsta.WordCount,
                             dElementCount / txsta.NonStopWordCount,
                             dElementCount / txsta.CharacterCount,
                             dElementCount / txsta.WordFormingCharacterCount);
  }
}
