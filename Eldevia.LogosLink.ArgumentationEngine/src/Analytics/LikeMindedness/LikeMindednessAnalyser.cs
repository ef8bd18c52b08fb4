/*
 * Measures how closely speakers, and the agents linked to them, share position adherences in an
 * argumentation model, and renders the results as tab-separated tables. CleanUpResults creates
 * empty result collections and nulls the overall records, and Analyse must run after it, since it
 * adds into those collections without creating them. Analyse gathers each speaker's distinct
 * adherences from its propositions and scores every unordered pair with CalculateCommonAdherences
 * and CalculateMaxCommonAdherences. It then averages the pair records per speaker and over all
 * speakers, and repeats this for agents, adding per-agent figures limited to speaker pairs inside
 * one agent. The Compose methods only read the filled collections through the public properties.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using static Eldevia.LogosLink.ContextEngine.BetterEnums;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeMindedness;

/// <summary>
/// Results live in the fields below, are exposed through the properties, and Analyse reports
/// progress in eight steps.
/// </summary>
public class LikeMindednessAnalyser: DatasetAnalyser<ArgumentationModel> {
  #region Constructor
  /// <summary>
  /// Prepare from the base class is called straight from the constructor, once the base constructor
  /// has received the model.
  /// </summary>
  public LikeMindednessAnalyser(ArgumentationModel arm): base(arm) {
    Prepare();
  }
  #endregion // Constructor

  #region Inner data structures
  /// <summary>
  /// Distinct adherences per speaker, gathered from all of that speaker's propositions in step 1.
  /// </summary>
  private Dictionary<Speaker, IEnumerable<Adherence>> m_dicSpeakerPositionAdherences;
  /// <summary>
  /// One record per unordered speaker pair: the raw score, the score over all possible
  /// position-degree combinations, and the score over the pair's union of adherences.
  /// </summary>
  private UnorderedPairSet<Speaker, LikeMindednessRecord> m_upsSpeakerPairLikeMindedness;
  /// <summary>
  /// Per speaker: the summed raw score of its pairs, the mean relative score and the mean agreement
  /// factor. Its dispersions are kept under the same key in the next dictionary, and the table
  /// methods rely on that.
  /// </summary>
  private Dictionary<Speaker, LikeMindednessRecord> m_dicSpeakerAverageLikeMindedness;
  private Dictionary<Speaker, LikeMindednessSetDispersionRecord> m_dicSpeakerLikeMindednessDispersion;
  /// <summary>
  /// Overall speaker figures; null after CleanUpResults until Analyse gets through step 4.
  /// </summary>
  private LikeMindednessRecord m_lmrInterSpeaker;
  private LikeMindednessSetDispersionRecord m_lmsdrInterSpeaker;
  /// <summary>
  /// Agent counterparts of the speaker collections above, built in steps 5 to 7.
  /// </summary>
  private Dictionary<Agent, IEnumerable<Adherence>> m_dicLinkedAgentPositionAdherences;
  private UnorderedPairSet<Agent, LikeMindednessRecord> m_upsLinkedAgentPairLikeMindedness;
  private Dictionary<Agent, LikeMindednessRecord> m_dicLinkedAgentAverageLikeMindedness;
  private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicLinkedAgentLikeMindednessDispersion;
  /// <summary>
  /// Per agent, statistics over only those speaker pairs where both speakers are linked to that
  /// agent.
  /// </summary>
  private Dictionary<Agent, LikeMindednessRecord> m_dicIntraAgentSpeakerLikeMindedness;
  private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicIntraAgentSpeakerLikeMindednessDispersion;
  /// <summary>
  /// Overall agent figures; null until Analyse reaches its last step.
  /// </summary>
  private LikeMindednessRecord m_lmrInterAgent;
  private LikeMindednessSetDispersionRecord m_lmsdrInterAgent;
  #endregion // Inner data structures

  #region Properties
  /// <summary>
  /// The dictionary properties return the fields themselves, typed as read-only, so they show
  /// whatever the last CleanUpResults and Analyse left. The pair sets are returned as they are, and
  /// Analyse itself adds to them through these properties.
  /// </summary>
  public IReadOnlyDictionary<Speaker, IEnumerable<Adherence>> SpeakerPositionAdherences => m_dicSpeakerPositionAdherences;
  public UnorderedPairSet<Speaker, LikeMindednessRecord> SpeakerPairLikeMindedness => m_upsSpeakerPairLikeMindedness;
  public IReadOnlyDictionary<Speaker, LikeMindednessRecord> SpeakerAverageLikeMindedness => m_dicSpeakerAverageLikeMindedness;
  public IReadOnlyDictionary<Speaker, LikeMindednessSetDispersionRecord> SpeakerLikeMindednessDispersion => m_dicSpeakerLikeMindednessDispersion;
  public LikeMindednessRecord InterSpeakerLikeMindedness => m_lmrInterSpeaker;
  public LikeMindednessSetDispersionRecord InterSpeakerLikeMindednessDispersion => m_lmsdrInterSpeaker;
  public IReadOnlyDictionary<Agent, IEnumerable<Adherence>> LinkedAgentPositionAdherences => m_dicLinkedAgentPositionAdherences;
  public UnorderedPairSet<Agent, LikeMindednessRecord> LinkedAgentPairLikeMindedness => m_upsLinkedAgentPairLikeMindedness;
  public IReadOnlyDictionary<Agent, LikeMindednessRecord> LinkedAgentAverageLikeMindedness => m_dicLinkedAgentAverageLikeMindedness;
  public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> LinkedAgentLikeMindednessDispersion => m_dicLinkedAgentLikeMindednessDispersion;
  public IReadOnlyDictionary<Agent, LikeMindednessRecord> IntraAgentSpeakerLikeMindedness => m_dicIntraAgentSpeakerLikeMindedness;
  public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> IntraAgentSpeakerLikeMindednessDispersion => m_dicIntraAgentSpeakerLikeMindednessDispersion;
  public LikeMindednessRecord InterAgentLikeMindedness => m_lmrInterAgent;
  public LikeMindednessSetDispersionRecord InterAgentLikeMindednessDispersion => m_lmsdrInterAgent;
  #endregion // Properties

  #region Interface with other software
  public string ComposeSpeakerPositionAdherencesTable() {
    // Tab-separated, one row per speaker and adherence, with speakers ordered by Id and each
    // speaker's adherences kept in their collected order.
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns(["Speaker Key", "Speaker Name"]);
    ttb.AddColumns(["Position Key", "Position Identifier", "Position Statement", "Adherence Degree"]);

    foreach (var kvp in SpeakerPositionAdherences.OrderBy(kvp => kvp.Key.Id)) {
      foreach (var ad in kvp.Value) {
        ttb.BeginRow();
        ttb.AddRowItems([kvp.Key.Key, kvp.Key.Name]);
        // The degree is shown by looking up its display text in AdherenceDegreeEnum.AllItems.
        ttb.AddRowItems([ad.Position.Key, ad.Position.Identifier, ad.Position.Statement, AdherenceDegreeEnum.AllItems[ad.Degree].Text]);
        ttb.EndRow();
      }
    }

    return ttb.Text;
  }

  public string ComposeSpeakerPairLikeMindednessTable(int iDecimalDigits = 2) {
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns(["Speaker 1 Key", "Speaker 1 Name"]);
    ttb.AddColumns(["Speaker 2 Key", "Speaker 2 Name"]);
    ttb.AddColumns(["Common Adherences", "Common Adherences Relative", "Agreement Factor"]);

    // Rows are ordered by the Id of the first pair member, then the second; iDecimalDigits sets
    // the rounding of the three figures.
    foreach (var kvp in SpeakerPairLikeMindedness.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id)) {
      ttb.BeginRow();
      ttb.AddRowItems([kvp.Key.Item1.Key, kvp.Key.Item1.Name]);
      ttb.AddRowItems([kvp.Key.Item2.Key, kvp.Key.Item2.Name]);
      ttb.AddRowItems([
        DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits)
      ]);
      ttb.EndRow();
    }

    return ttb.Text;
  }

  public string ComposeSpeakerAverageLikeMindednessTable(int iDecimalDigits = 2) {
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns(["Speaker Key", "Speaker Name"]);
    ttb.AddColumns(["Common Adherences", "Common Adherences Relative", "Common Adherences Dispersion", "Agreement Factor", "Agreement Factor Dispersion"]);

    // The dispersion lookup by the same speaker key throws KeyNotFoundException if the two
    // dictionaries ever hold different keys; step 3 of Analyse adds to both together.
    foreach (var kvp in SpeakerAverageLikeMindedness.OrderBy(kvp => kvp.Key.Id)) {
      ttb.BeginRow();
      ttb.AddRowItems([kvp.Key.Key, kvp.Key.Name]);
      ttb.AddRowItems([
        DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits),
        DataConversion.DoubleToText(SpeakerLikeMindednessDispersion[kvp.Key].CommonAdherencesDispersion, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits),
        DataConversion.DoubleToText(SpeakerLikeMindednessDispersion[kvp.Key].AgreementFactorDispersion, iDecimalDigits)
      ]);
      ttb.EndRow();
    }

    return ttb.Text;
  }

  public string ComposeLinkedAgentPositionAdherencesTable() {
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns(["Agent Key", "Agent Identifier", "Agent Full Name"]);
    ttb.AddColumns(["Position Key", "Position Identifier", "Position Statement", "Adherence Degree"]);

    // Same layout as the speaker table, with three identifying columns per agent.
    foreach (var kvp in LinkedAgentPositionAdherences.OrderBy(kvp => kvp.Key.Id)) {
      foreach (var ad in kvp.Value) {
        ttb.BeginRow();
        ttb.AddRowItems([kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName]);
        ttb.AddRowItems([ad.Position.Key, ad.Position.Identifier, ad.Position.Statement, AdherenceDegreeEnum.AllItems[ad.Degree].Text]);
        ttb.EndRow();
      }
    }

    return ttb.Text;
  }

  public string ComposeLinkedAgentPairLikeMindednessTable(int iDecimalDigits = 2) {
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns(["Agent 1 Key", "Agent 1 Identifier", "Agent 1 Full Name"]);
    ttb.AddColumns(["Agent 2 Key", "Agent 2 Identifier", "Agent 2 Full Name"]);
    ttb.AddColumns(["Common Adherences", "Common Adherences Relative", "Agreement Factor"]);

    // Pairs are ordered by the Id of the first agent, then the second.
    foreach (var kvp in LinkedAgentPairLikeMindedness.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id)) {
      ttb.BeginRow();
      ttb.AddRowItems([kvp.Key.Item1.Key, kvp.Key.Item1.Identifier, kvp.Key.Item1.FullName]);
      ttb.AddRowItems([kvp.Key.Item2.Key, kvp.Key.Item2.Identifier, kvp.Key.Item2.FullName]);
      ttb.AddRowItems([
        DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits)
      ]);
      ttb.EndRow();
    }

    return ttb.Text;
  }

  public string ComposeLinkedAgentAverageLikeMindednessTable(int iDecimalDigits = 2) {
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns(["Agent Key", "Agent Identifier", "Agent Full Name"]);
    ttb.AddColumns(["Common Adherences", "Common Adherences Relative", "Common Adherences Dispersion", "Agreement Factor", "Agreement Factor Dispersion"]);

    // Depends on step 7 filling the average and dispersion dictionaries with the same agent keys.
    foreach (var kvp in LinkedAgentAverageLikeMindedness.OrderBy(kvp => kvp.Key.Id)) {
      ttb.BeginRow();
      ttb.AddRowItems([kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName]);
      ttb.AddRowItems([
        DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits),
        DataConversion.DoubleToText(LinkedAgentLikeMindednessDispersion[kvp.Key].CommonAdherencesDispersion, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits),
        DataConversion.DoubleToText(LinkedAgentLikeMindednessDispersion[kvp.Key].AgreementFactorDispersion, iDecimalDigits)
      ]);
      ttb.EndRow();
    }

    return ttb.Text;
  }

  public string ComposeIntraAgentSpeakerLikeMindednessTable(int iDecimalDigits = 2) {
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns(["Agent Key", "Agent Identifier", "Agent Full Name"]);
    ttb.AddColumns(["Common Adherences Count", "Common Adherences Relative", "Common Adherences Dispersion", "Agreement Factor", "Agreement Factor Dispersion"]);

    // One row per agent, with figures averaged over its internal speaker pairs from step 8 of
    // Analyse.
    foreach (var kvp in IntraAgentSpeakerLikeMindedness.OrderBy(kvp => kvp.Key.Id)) {
      ttb.BeginRow();
      ttb.AddRowItems([kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName]);
      ttb.AddRowItems([
        DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits),
        DataConversion.DoubleToText(IntraAgentSpeakerLikeMindednessDispersion[kvp.Key].CommonAdherencesDispersion, iDecimalDigits),
        DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits),
        DataConversion.DoubleToText(IntraAgentSpeakerLikeMindednessDispersion[kvp.Key].AgreementFactorDispersion, iDecimalDigits)
      ]);
      ttb.EndRow();
    }

    return ttb.Text;
  }
  #endregion // Interface with other software

  #region Processing
  /// <summary>
  /// Dictionary.Add in Analyse would throw on a duplicate key if it ran twice over the same
  /// collections, so this reset must come before each run.
  /// </summary>
  protected override void CleanUpResults() {
    base.CleanUpResults();
    m_dicSpeakerPositionAdherences = new Dictionary<Speaker, IEnumerable<Adherence>>();
    m_upsSpeakerPairLikeMindedness = new UnorderedPairSet<Speaker, LikeMindednessRecord>();
    m_dicSpeakerAverageLikeMindedness = new Dictionary<Speaker, LikeMindednessRecord>();
    m_dicSpeakerLikeMindednessDispersion = new Dictionary<Speaker, LikeMindednessSetDispersionRecord>();
    m_lmrInterSpeaker = null;
    m_lmsdrInterSpeaker = null;
    m_dicLinkedAgentPositionAdherences = new Dictionary<Agent, IEnumerable<Adherence>>();
    m_upsLinkedAgentPairLikeMindedness = new UnorderedPairSet<Agent, LikeMindednessRecord>();
    m_dicLinkedAgentAverageLikeMindedness = new Dictionary<Agent, LikeMindednessRecord>();
    m_dicLinkedAgentLikeMindednessDispersion = new Dictionary<Agent, LikeMindednessSetDispersionRecord>();
    m_dicIntraAgentSpeakerLikeMindedness = new Dictionary<Agent, LikeMindednessRecord>();
    m_dicIntraAgentSpeakerLikeMindednessDispersion = new Dictionary<Agent, LikeMindednessSetDispersionRecord>();
    m_lmrInterAgent = null;
    m_lmsdrInterAgent = null;
  }

  /// <summary>
  /// Returns false with FailMessage set when the model has no embedded context or no propositions.
  /// Otherwise it runs the speaker steps 1 to 4, then the agent steps 5 to 8, and returns true.
  /// </summary>
  protected override bool Analyse() {
    // Both early exits leave the collections as CleanUpResults made them: empty, with the overall
    // records null.
    if (Dataset.EmbeddedContext == null) {
      FailMessage = "The argumentation model has no embedded context, so the analytics cannot be carried out.";
      return false;
    }

    if (Dataset.Propositions.Count == 0) {
      FailMessage = "There are no propositions in the model, so the analytics cannot be carried out.";
      return false;
    }

    // Eight steps, matching the eight ReportProgress calls below.
    StartProgressReporting(8);

    int iNextProgress = 0;
    // Count of possible position-degree combinations. For example, 10 positions and 5 degree
    // values give 50, so a pair score of 3 has a relative value of 0.06.
    int iPossibleAdherences = Dataset.EmbeddedContext.Positions.Count * Enum.GetValues<AdherenceDegree>().Length;

    // ------------------ Speaker-based computations ----------------------------------------------

    // Step 1. Collect position adherences for each speaker
    List<(Speaker, IEnumerable<Adherence>)> ltpSpeakerPositionAdherence =
      (from kvp in Dataset.Propositions.GroupBy(prop => prop.Speaker) 
       select (kvp.Key, (from prop in kvp from ad in prop.LinkedPositionAdherences select ad).Distinct())).ToList();
    ReportProgress(++iNextProgress);

    // Step 2. Compare common adherences for each pair of speakers
    foreach (var kvp1 in ltpSpeakerPositionAdherence) {
      // Step 1 removed repeats only by Adherence equality, so a speaker can still hold several
      // degrees for the same position.
      m_dicSpeakerPositionAdherences.Add(kvp1.Item1, kvp1.Item2);
      foreach (var kvp2 in ltpSpeakerPositionAdherence) {
        // Every speaker is compared with every other, but the unordered-pair check skips (B, A)
        // once (A, B) is stored. Each pair is therefore scored once, with the earlier-listed
        // speaker passed as ads1.
        if (kvp1.Item1 != kvp2.Item1 && !SpeakerPairLikeMindedness.ContainsKeyPair(kvp1.Item1, kvp2.Item1)) {
          double dCommonAdherences = CalculateCommonAdherences(kvp1.Item2, kvp2.Item2);
          int iMaxCommonAdherences = CalculateMaxCommonAdherences(kvp1.Item2, kvp2.Item2);
          // Example: a score of 1.5, 20 possible combinations and a union of 4 adherences give
          // 1.5, 0.075 and 0.375.
          LikeMindednessRecord lmr = new LikeMindednessRecord(dCommonAdherences, dCommonAdherences / iPossibleAdherences, dCommonAdherences / iMaxCommonAdherences);
          SpeakerPairLikeMindedness.Add(kvp1.Item1, kvp2.Item1, lmr);
        }
      }
    }
    ReportProgress(++iNextProgress);

    // Step 3. Compute center and dispersion of relative common adherences for each speaker
    foreach (var spsp in SpeakerPairLikeMindedness.Keys) {
      // Keys yields single speakers here, and Slice gives that speaker's records keyed by partner;
      // their values feed the mean and dispersion.
      var dicSpeakerPairLikeMindedness = SpeakerPairLikeMindedness.Slice(spsp);
      var (dCentreCommonAdherence, dDispersionCommonAdherence) = 
        CalculateAverageAndDispersion(dicSpeakerPairLikeMindedness.Values.Select(lmr => lmr.CommonAdherencesRelative));
      var (dCentreAgreementFactor, dDispersionAgreementFactor) =
        CalculateAverageAndDispersion(dicSpeakerPairLikeMindedness.Values.Select(lmr => lmr.AgreementFactor));

      // CommonAdherences sums the raw scores, while the other two fields hold means of the
      // per-pair relative values.
      m_dicSpeakerAverageLikeMindedness.Add(spsp, new LikeMindednessRecord(dicSpeakerPairLikeMindedness.Values.Sum(lmr => lmr.CommonAdherences), dCentreCommonAdherence, dCentreAgreementFactor));
      m_dicSpeakerLikeMindednessDispersion.Add(spsp, new LikeMindednessSetDispersionRecord(dDispersionCommonAdherence, dDispersionAgreementFactor));
    }
    ReportProgress(++iNextProgress);

    // Step 4. Compute inter-speaker stats
    var (dInterSpeakerCommonAdherenceCentre, dInterSpeakerCommonAdherenceDispersion) =
      CalculateAverageAndDispersion(m_dicSpeakerAverageLikeMindedness.Values.Select(lmr => lmr.CommonAdherencesRelative));
    var (dInterSpeakerAgreementFactorCentre, dInterSpeakerAgreementFactorDispersion) =
      CalculateAverageAndDispersion(m_dicSpeakerAverageLikeMindedness.Values.Select(lmr => lmr.AgreementFactor));
    // The overall figures are taken over the per-speaker averages from step 3, not over the pairs
    // directly.
    m_lmrInterSpeaker = new LikeMindednessRecord(m_dicSpeakerAverageLikeMindedness.Values.Sum(lmr => lmr.CommonAdherences), dInterSpeakerCommonAdherenceCentre, dInterSpeakerAgreementFactorCentre);
    m_lmsdrInterSpeaker = new LikeMindednessSetDispersionRecord(dInterSpeakerCommonAdherenceDispersion, dInterSpeakerAgreementFactorDispersion);
    ReportProgress(++iNextProgress);

    // ------------------ Agent-based computations ------------------------------------------------

    // Step 5. Collect propositions for each linked agent
    Dictionary<Agent, List<Proposition>> dicLinkedAgentPropositions = new Dictionary<Agent, List<Proposition>>();
    // A proposition is filed under every agent linked to its speaker, so one proposition can count
    // towards several agents.
    foreach (var prop in Dataset.Propositions) {
      foreach (Agent ag in prop.Speaker.LinkedAgents) {
        if (!dicLinkedAgentPropositions.TryGetValue(ag, out List<Proposition> matching)) {
          matching = new List<Proposition>();
          dicLinkedAgentPropositions.Add(ag, matching);
        }
        matching.Add(prop);
      }
    }
    // Grouping the dictionary by its own key gives one group per agent. SelectMany then flattens
    // that agent's propositions' adherences before Distinct.
    var ltpLinkedAgentPositionAdherence =
      (from kvp in dicLinkedAgentPropositions.GroupBy(kvp => kvp.Key)
       select (kvp.Key, kvp.SelectMany(k => from prop in k.Value from ad in prop.LinkedPositionAdherences select ad).Distinct())).ToList();
    ReportProgress(++iNextProgress);

    // Step 6. Compare common adherences for each pair of agents
    foreach (var kvp1 in ltpLinkedAgentPositionAdherence) {
      m_dicLinkedAgentPositionAdherences.Add(kvp1.Item1, kvp1.Item2);
      foreach (var kvp2 in ltpLinkedAgentPositionAdherence) {
        // Same once-per-pair rule as step 2, with the earlier-listed agent as ads1.
        if (kvp1.Item1 != kvp2.Item1 && !LinkedAgentPairLikeMindedness.ContainsKeyPair(kvp1.Item1, kvp2.Item1)) {
          double dCommonAdherences = CalculateCommonAdherences(kvp1.Item2, kvp2.Item2);
          int iMaxCommonAdherences = CalculateMaxCommonAdherences(kvp1.Item2, kvp2.Item2);
          LikeMindednessRecord lmr = new LikeMindednessRecord(dCommonAdherences, dCommonAdherences / iPossibleAdherences, dCommonAdherences / iMaxCommonAdherences);
          LinkedAgentPairLikeMindedness.Add(kvp1.Item1, kvp2.Item1, lmr);
        }
      }
    }
    ReportProgress(++iNextProgress);

    // Step 7. Compute center and dispersion of relative common adherences for each agent
    foreach (var agag in LinkedAgentPairLikeMindedness.Keys) {
      // Slice gives the agent's pair records keyed by partner agent, as in step 3.
      var dicLinkedAgentPairLikeMindedness = LinkedAgentPairLikeMindedness.Slice(agag);
      var (dCentreCommonAdherence, dDispersionCommonAdherence) =
        CalculateAverageAndDispersion(dicLinkedAgentPairLikeMindedness.Values.Select(lmr => lmr.CommonAdherencesRelative));
      var (dCentreAgreementFactor, dDispersionAgreementFactor) =
        CalculateAverageAndDispersion(dicLinkedAgentPairLikeMindedness.Values.Select(lmr => lmr.AgreementFactor));

      m_dicLinkedAgentAverageLikeMindedness.Add(agag, new LikeMindednessRecord(dicLinkedAgentPairLikeMindedness.Values.Sum(lmr => lmr.CommonAdherences), dCentreCommonAdherence, dCentreAgreementFactor));
      m_dicLinkedAgentLikeMindednessDispersion.Add(agag, new LikeMindednessSetDispersionRecord(dDispersionCommonAdherence, dDispersionAgreementFactor));
    }
    ReportProgress(++iNextProgress);

    // Step 8. Compute intra- and inter-agent stats
    foreach (var ag in LinkedAgentPairLikeMindedness.Keys) {
      // setSpsOfAgent is a deferred query that runs again at every Contains and Select below. It
      // picks speakers that have pair records and are linked to this agent.
      var setSpsOfAgent = SpeakerPairLikeMindedness.Keys.Where(sp => sp.LinkedAgents.Contains(ag));
      Dictionary<Speaker, LikeMindednessRecord> dicSpeakersIntra = new Dictionary<Speaker, LikeMindednessRecord>();
      foreach (var sp in setSpsOfAgent) {
        // Keeps only partners linked to the same agent, so the means cover only pairs inside the
        // agent.
        var dicIntraSpeakerSpeakerPairLikeMindedness = SpeakerPairLikeMindedness.Slice(sp).Where(kvp => setSpsOfAgent.Contains(kvp.Key)).ToDictionary();
        var (dSpeakerCentreCommonAdherence, dSpeakerDispersionCommonAdherence) =
          CalculateAverageAndDispersion(dicIntraSpeakerSpeakerPairLikeMindedness.Values.Select(lmr => lmr.CommonAdherencesRelative));
        var (dSpeakerCentreAgreementFactor, dSpeakerDispersionAgreementFactor) =
          CalculateAverageAndDispersion(dicIntraSpeakerSpeakerPairLikeMindedness.Values.Select(lmr => lmr.AgreementFactor));
        dicSpeakersIntra.Add(sp, new LikeMindednessRecord(dicIntraSpeakerSpeakerPairLikeMindedness.Values.Sum(lmr => lmr.CommonAdherences), dSpeakerCentreCommonAdherence, dSpeakerCentreAgreementFactor));
      }
      // Agent-level figures average the per-speaker intra means; only the dispersion across those
      // speakers is stored.
      var (dCentreCommonAdherence, dDispersionCommonAdherence) =
        CalculateAverageAndDispersion(setSpsOfAgent.Select(sp => dicSpeakersIntra[sp]).Select(lmr => lmr.CommonAdherencesRelative));
      var (dCentreAgreementFactor, dDispersionAgreementFactor) =
        CalculateAverageAndDispersion(setSpsOfAgent.Select(sp => dicSpeakersIntra[sp]).Select(lmr => lmr.AgreementFactor));

      m_dicIntraAgentSpeakerLikeMindedness.Add(ag, new LikeMindednessRecord(setSpsOfAgent.Select(sp => dicSpeakersIntra[sp]).Sum(lmr => lmr.CommonAdherences), dCentreCommonAdherence, dCentreAgreementFactor));
      m_dicIntraAgentSpeakerLikeMindednessDispersion.Add(ag, new LikeMindednessSetDispersionRecord(dDispersionCommonAdherence, dDispersionAgreementFactor));
    }

    // The overall agent figures come from the per-agent averages of step 7, not from the
    // intra-agent records.
    var (dInterAgentCommonAdherenceCentre, dInterAgentCommonAdherenceDispersion) =
      CalculateAverageAndDispersion(m_dicLinkedAgentAverageLikeMindedness.Values.Select(lmr => lmr.CommonAdherencesRelative));
    var (dInterAgentAgreementFactorCentre, dInterAgentAgreementFactorDispersion) =
      CalculateAverageAndDispersion(m_dicLinkedAgentAverageLikeMindedness.Values.Select(lmr => lmr.AgreementFactor));
    m_lmrInterAgent = new LikeMindednessRecord(m_dicLinkedAgentAverageLikeMindedness.Values.Sum(lmr => lmr.CommonAdherences), dInterAgentCommonAdherenceCentre, dInterAgentAgreementFactorCentre);
    m_lmsdrInterAgent = new LikeMindednessSetDispersionRecord(dInterAgentCommonAdherenceDispersion, dInterAgentAgreementFactorDispersion);
    ReportProgress(++iNextProgress);

    EndProgressReporting();
    return true;
  }

  /// <summary>
  /// Scores agreement by walking ads1 only. Each adherence earns 1 when ads2 has the same degree
  /// for its position, and 0.5 when one side is the moderate and the other the strong form of the
  /// same stance. Any other degree mismatch earns 0, and nothing is added when ads2 lacks the
  /// position.
  /// </summary>
  private static double CalculateCommonAdherences(IEnumerable<Adherence> ads1, IEnumerable<Adherence> ads2) {
    double dSum = 0d;
    foreach (var ad1 in ads1) {
      // An exact position-and-degree match is preferred, and any adherence to the same position is
      // taken only when none exists. The is-var patterns always succeed, and short-circuiting
      // keeps ad2 when an exact match was found.
      if (ads2.FirstOrDefault(ad => ad.Position == ad1.Position && ad.Degree == ad1.Degree) is var ad2 && ad2 == null &&
           ads2.FirstOrDefault(ad => ad.Position == ad1.Position) is var ad3 && ad3 != null) {
        ad2 = ad3;
      }
      // Only a found entry for the position adds to the sum, even if it adds 0.
      if (ad2 != null) {
        double dValue;
        if (ad1.Degree == ad2.Degree) {
          dValue = 1d;
        } else if ((ad1.Degree == AdherenceDegree.ModerateOpposition && ad2.Degree == AdherenceDegree.StrongOpposition) ||
          (ad1.Degree == AdherenceDegree.StrongOpposition && ad2.Degree == AdherenceDegree.ModerateOpposition) ||
          (ad1.Degree == AdherenceDegree.ModerateSupport && ad2.Degree == AdherenceDegree.StrongSupport) ||
          (ad1.Degree == AdherenceDegree.StrongSupport && ad2.Degree == AdherenceDegree.ModerateSupport)) {
          // Example: StrongSupport against ModerateSupport scores 0.5, while StrongSupport against
          // ModerateOpposition falls to the 0 branch.
          dValue = 0.5d;
        } else {
          dValue = 0d;
        }
        dSum += dValue;
      }
    }
    return dSum;
  }

  /// <summary>
  /// Denominator of the agreement factor: the number of adherences in either set, with entries that
  /// compare equal counted once by Union.
  /// </summary>
  private static int CalculateMaxCommonAdherences(IEnumerable<Adherence> ads1, IEnumerable<Adherence> ads2) {
    return ads1.Union(ads2).Count();
  }

  /// <summary>
  /// Returns the mean and a dispersion equal to the coefficient of variation divided by sqrt(n −
  /// 1).
  /// </summary>
  private static (double Avg, double StdDev) CalculateAverageAndDispersion(IEnumerable<double> dsValues) {
    var (_, dAvg, dStdDev) = MathOperations.AverageAndStandardDeviation(dsValues);
    // A zero mean gives a relative deviation of 0 instead of a division by zero.
    double dRelStdDev = dAvg == 0d ? 0d : dStdDev / dAvg;
    // Count() enumerates dsValues again. This is 0 for one value and NaN for none, and both fail
    // the > 0 test below, giving a dispersion of 0.
    double dPrecision = Math.Sqrt(dsValues.Count() - 1);
    // Example: with mean 0.4, standard deviation 0.2 and 3 values, 0.2 / 0.4 = 0.5, and dividing
    // by sqrt(2) ≈ 1.414 gives about 0.354.
    double dAbsDispersion = dPrecision > 0d ? dRelStdDev / dPrecision : 0d;

    return (dAvg, dAbsDispersion);
  }
  #endregion // Processing
}
