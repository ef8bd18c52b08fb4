using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Common;

using System.Linq;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Centrality;

/// <summary>
/// Represents an analytical engine for computing degree centralities against argument models.
/// </summary>
public class CentralityAnalyser : DatasetAnalyser<ArgumentationModel>
{

  /// <summary>
  /// Null in either filter means no restriction on that side. When both are set, a proposition must
  /// satisfy both.
  /// </summary>
  private Speaker? m_sp;
  private Agent?   m_ag;

  /// <summary>
  /// These dictionaries hold the results of the last run. CleanUpResults replaces them, so a caller
  /// holding an old reference keeps the old results.
  /// </summary>
  private Dictionary<Proposition, PropositionCentralityRecord> m_dicPropositionCentralities;
  private Dictionary<Theme, ContextCentralityRecord> m_dicLinkedThemeCentralities;
  private Dictionary<Position, ContextCentralityRecord> m_dicLinkedPositionCentralities;

  /// <summary>
  /// Initializes a new instance of the <see cref="CentralityAnalyser"/> class.
  /// </summary>
  /// <param name="arm"><inheritdoc cref="_Dataset" path="/summary"/></param>
  public CentralityAnalyser(
    ArgumentationModel arm) : base(arm)
  {
    // Each setter calls CleanUpResults, which creates the result dictionaries. Running these two
    // assignments before Prepare means the dictionaries exist before any analysis and before any
    // getter can return null.
    Speaker = null;
    Agent = null;

    Prepare();
  } // end constructor

  /// <summary>
  /// Gets or sets the speaker that must be the speaker of the propositions.
  /// </summary>
  /// <remarks>
  /// If <see langword="null"/>, there is no such constraint.
  /// </remarks>
  public Speaker? Speaker
  {
    get
    {
      return m_sp;
    }

    set
    {
      // Changing the filter throws away earlier results, because they were computed for the
      // previous speaker.
      m_sp = value;

      CleanUpResults();
    } // end set
  } // end property Speaker

  /// <summary>
  /// Gets or sets the agent that must be involved in the speaker of the propositions.
  /// </summary>
  /// <remarks>
  /// If the <see cref="Speaker"/> is not <see langword="null"/>, this agent is also
  /// associated to that speaker.
  /// </remarks>
  public Agent? Agent
  {
    get
    {
      return m_ag;
    }

    set
    {
      // Same as for Speaker: results from another agent filter must not survive.
      m_ag = value;

      CleanUpResults();
    } // end set
  } // end property Agent

  /// <summary>
  /// Gets the result dictionary that associates each examined proposition to its centrality record.
  /// </summary>
  /// <value>
  /// A dictionary whose keys are the examined propositions,
  /// and whose values are the corresponding centrality records.
  /// </value>
  public IReadOnlyDictionary<Proposition, PropositionCentralityRecord> PropositionCentralities
  {
    get
    {
      return m_dicPropositionCentralities;
    } // end get
  } // end property PropositionCentralities

  /// <summary>
  /// Gets the result dictionary that associates each context theme that is linked
  /// to propositions to its centrality record.
  /// </summary>
  /// <value>
  /// <inheritdoc cref="_CentralityAnalyser.LinkedThemeCentralities" path="/value"/>
  /// </value>
  public IReadOnlyDictionary<Theme, ContextCentralityRecord> LinkedThemeCentralities
  {
    get
    {
      return m_dicLinkedThemeCentralities;
    } // end get
  } // end property LinkedThemeCentralities

  /// <summary>
  /// Gets the result dictionary that associates each context position that is linked
  /// to propositions to its centrality record.
  /// </summary>
  /// <value>
  /// A dictionary whose keys are context positions that are linked to propositions,
  /// and whose values are the corresponding centrality records.
  /// </value>
  public IReadOnlyDictionary<Position, ContextCentralityRecord> LinkedPositionCentralities
  {
    get
    {
      return m_dicLinkedPositionCentralities;
    } // end get
  } // end property LinkedPositionCentralities

  /// <summary>
  /// Composes a text table displaying the calculated propositional centralities.
  /// </summary>
  /// <param name="iDecimalDigits">The number of digits to be considered for the decimal part.</param>
  /// <returns>
  /// The text of the table.
  /// </returns>
  public string ComposePropositionCentralitiesTable(
    int iDecimalDigits = 2)
  {
    // Columns and row items are added in the same order and groups. Adding or moving a column
    // means changing the matching AddRowItems call too, or the values shift under the wrong
    // headers.
    Basics.DataProcessing.TextTableBuilder ttb = new("\t");
    ttb.AddColumns("Proposition Key", "Proposition Content", "Proposition Speaker");
    ttb.AddColumns("Incoming Inference Count", "Outgoing Inference Count");
    ttb.AddColumns("Incoming Conflict Count", "Outgoing Conflict Count");
    ttb.AddColumns("Incoming Rephrase Count", "Outgoing Rephrase Count");
    ttb.AddColumns("Inference Count", "Conflict Count", "Rephrase Count");
    ttb.AddColumns("Incoming Relation Count", "Outgoing Relation Count", "Total Relation Count");
    ttb.AddColumns("Incoming Inference Centrality", "Outgoing Inference Centrality");
    ttb.AddColumns("Incoming Conflict Centrality", "Outgoing Conflict Centrality");
    ttb.AddColumns("Incoming Rephrase Centrality", "Outgoing Rephrase Centrality");
    ttb.AddColumns("Inference Centrality", "Conflict Centrality", "Rephrase Centrality");
    ttb.AddColumns("Incoming Relation Centrality", "Outgoing Relation Centrality", "Overall Centrality");

    // Rows are sorted by Id, so the output order is stable whatever order the dictionary holds its
    // entries in.
    foreach (KeyValuePair<Proposition, PropositionCentralityRecord> kvp
             in m_dicPropositionCentralities.OrderBy((kvp) => kvp.Key.Id))
    {
      ttb.BeginRow();

      // Key, content and speaker key are written as given; a tab inside them ends up in the output
      // unchanged.
      ttb.AddRowItems(kvp.Key.Key, kvp.Key.Content, kvp.Key.Speaker.Key);
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.IncomingInferenceCount),
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.OutgoingInferenceCount));
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.IncomingConflictCount),
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.OutgoingConflictCount));
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.IncomingRephraseCount),
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.OutgoingRephraseCount));
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.InferenceCount),
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.ConflictCount),
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.RephraseCount));
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.IncomingRelationCount),
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.OutgoingRelationCount),
        Basics.DataProcessing.DataConversion.Int32ToTextCount(kvp.Value.TotalRelationCount));
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.IncomingInferenceCentrality, iDecimalDigits),
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OutgoingInferenceCentrality, iDecimalDigits));
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.IncomingConflictCentrality, iDecimalDigits),
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OutgoingConflictCentrality, iDecimalDigits));
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.IncomingRephraseCentrality, iDecimalDigits),
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OutgoingRephraseCentrality, iDecimalDigits));
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.InferenceCentrality, iDecimalDigits),
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.ConflictCentrality, iDecimalDigits),
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.RephraseCentrality, iDecimalDigits));
      ttb.AddRowItems(
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.IncomingRelationCentrality, iDecimalDigits),
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OutgoingRelationCentrality, iDecimalDigits),
        Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits));

      ttb.EndRow();
    } // end foreach

    return ttb.Text;
  } // end method ComposePropositionCentralitiesTable

  /// <summary>
  /// Composes a text table displaying the calculated linked theme centralities.
  /// </summary>
  /// <param name="iDecimalDigits">
  /// <inheritdoc cref="ComposePropositionCentralitiesTable" path="/param[@name='iDecimalDigits']"/>
  /// </param>
  /// <returns>
  /// The text of the table.
  /// </returns>
  /// <exception cref="ArgumentOutOfRangeException">
  /// <inheritdoc cref="Basics.DataProcessing.DataConversion.DoubleToText" path="/exception[@cref='System.ArgumentOutOfRangeException']"/>
  /// </exception>
  /// <exception cref="NullReferenceException">
  /// <inheritdoc cref="Basics.DataProcessing.DataConversion.DoubleToText" path="/exception[@cref='System.NullReferenceException']"/>
  /// </exception>
  /// <exception cref="ArgumentException">
  /// <inheritdoc cref="Basics.DataProcessing.DataConversion.DoubleToText" path="/exception[@cref='System.ArgumentException']"/>
  /// </exception>
  /// <exception cref="ObjectDisposedException">
  /// <inheritdoc cref="Basics.DataProcessing.DataConversion.DoubleToText" path="/exception[@cref='System.ObjectDisposedException']"/>
  /// </exception>
  public string ComposeLinkedThemeCentralitiesTable(
    int iDecimalDigits = 2)
  {
    Basics.DataProcessing.TextTableBuilder ttb = new("\t");
    ttb.AddColumns("Theme Key", "Theme Identifier", "Theme Full Name");
    ttb.AddColumns("Overall Centrality");

    // Every theme of the embedded context has an entry here, including themes no examined
    // proposition links to.
    foreach (KeyValuePair<Theme, ContextCentralityRecord> kvp
             in m_dicLinkedThemeCentralities.OrderBy((kvp) => kvp.Key.Id))
    {
      ttb.BeginRow();

      ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
      ttb.AddRowItems(Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits));

      ttb.EndRow();
    } // end foreach

    return ttb.Text;
  } // end method ComposeLinkedThemeCentralitiesTable

  /// <summary>
  /// Composes a text table displaying the calculated linked position centralities.
  /// </summary>
  /// <param name="iDecimalDigits">
  /// <inheritdoc cref="ComposePropositionCentralitiesTable" path="/param[@name='iDecimalDigits']"/>
  /// </param>
  /// <returns>
  /// The text of the table.
  /// </returns>
  /// <exception cref="ArgumentOutOfRangeException">
  /// <inheritdoc cref="ComposeLinkedThemeCentralitiesTable" path="/exception[@cref='System.ArgumentOutOfRangeException']"/>
  /// </exception>
  /// <exception cref="NullReferenceException">
  /// <inheritdoc cref="ComposeLinkedThemeCentralitiesTable" path="/exception[@cref='System.NullReferenceException']"/>
  /// </exception>
  /// <exception cref="ArgumentException">
  /// <inheritdoc cref="ComposeLinkedThemeCentralitiesTable" path="/exception[@cref='System.ArgumentException']"/>
  /// </exception>
  /// <exception cref="ObjectDisposedException">
  /// <inheritdoc cref="ComposeLinkedThemeCentralitiesTable" path="/exception[@cref='System.ObjectDisposedException']"/>
  /// </exception>
  public string ComposeLinkedPositionCentralitiesTable(
    int iDecimalDigits = 2)
  {
    Basics.DataProcessing.TextTableBuilder ttb = new("\t");
    ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
    ttb.AddColumns("Overall Centrality");

    foreach (KeyValuePair<Position, ContextCentralityRecord> kvp
             in m_dicLinkedPositionCentralities.OrderBy((kvp) => kvp.Key.Id))
    {
      ttb.BeginRow();

      ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
      ttb.AddRowItems(Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits));

      ttb.EndRow();
    } // end foreach

    return ttb.Text;
  } // end method ComposeLinkedPositionCentralitiesTable

  /// <summary>
  /// Cleans up the analysis results, resetting the centrality dictionaries.
  /// </summary>
  /// <remarks>
  /// <inheritdoc cref="Analyser.CleanUpResults" path="/remarks"/>
  /// </remarks>
  protected override void CleanUpResults()
  {
    base.CleanUpResults();

    // New instances rather than Clear, so dictionaries handed out earlier are left unchanged.
    m_dicPropositionCentralities = new Dictionary<Proposition, PropositionCentralityRecord>();
    m_dicLinkedThemeCentralities = new Dictionary<Theme, ContextCentralityRecord>();
    m_dicLinkedPositionCentralities = new Dictionary<Position, ContextCentralityRecord>();
  } // end method CleanUpResults

  /// <summary>
  /// Analyses the associated dataset.
  /// </summary>
  /// <returns>
  /// <inheritdoc/>
  /// </returns>
  protected override bool Analyse()
  {
    // This checks the whole model before filtering. A speaker or agent filter that matches nothing
    // still passes, and leaves the proposition results empty.
    if (Dataset.Propositions.Count == 0)
    {
      FailMessage = "The model contains no propositions, so the analytics cannot be carried out.";

      return false;
    } // end if

    IEnumerable<Proposition> ip = Dataset.Propositions;

    if (Speaker != null)
    {
      // The speaker must be the same object by ==, while the agent below is matched by Identifier.
      ip = ip.Where((prop) => (prop.Speaker == Speaker));
    } // end if

    if (Agent != null)
    {
      // A proposition is kept if any agent linked to its speaker has the filter agent's
      // Identifier.
      ip = ip.Where((prop) => prop.Speaker.LinkedAgents.Any((ag) => (ag.Identifier == Agent.Identifier)));
    } // end if

    // The filter is applied once here; from this point both the counting and the averaging use
    // this list.
    List<Proposition> lst_props = ip.ToList();

    // The total counts one step per examined proposition, plus one per theme and one per position
    // when an embedded context exists. Example: 10 propositions, 3 themes and 2 positions give 15,
    // which matches the ReportProgress calls below.
    StartProgressReporting(lst_props.Count +
                           ((Dataset.EmbeddedContext == null) ? 0 :
                            Dataset.EmbeddedContext.Themes.Count + Dataset.EmbeddedContext.Positions.Count));

    int progressCount = 0;

    foreach (Proposition prop in lst_props)
    {
      // The first argument is the size of the whole model, not of the filtered set, because the
      // relation counts include links to propositions outside the filter.
      PropositionCentralityRecord pcr =
        new(Dataset.Propositions.Count,
            prop.IncomingInferences.Count, prop.OutgoingInferences.Count,
            prop.IncomingConflicts.Count, prop.OutgoingConflicts.Count,
            prop.IncomingRephrases.Count, prop.OutgoingRephrases.Count);

      // Add throws on a duplicate key, so each proposition must appear only once in the list.
      m_dicPropositionCentralities.Add(prop, pcr);

      ReportProgress(++progressCount);
    } // end foreach

    if (Dataset.EmbeddedContext != null)
    {
      foreach (Theme th in Dataset.EmbeddedContext.Themes)
      {
        // Themes are matched by Identifier. Propositions with no linked theme are skipped through
        // ?. and count toward no theme.
        ContextCentralityRecord ccr =
          new(Basics.DataProcessing.MathOperations.AverageValues(
                m_dicPropositionCentralities
                  .Where((kvp) => kvp.Key.LinkedTheme?.Identifier == th.Identifier).Select((kvp) => kvp.Value),
                (pcr) => pcr.OverallCentrality));

        // Add throws if the context lists the same theme object twice.
        m_dicLinkedThemeCentralities.Add(th, ccr);

        ReportProgress(++progressCount);
      } // end foreach

      foreach (Position po in Dataset.EmbeddedContext.Positions)
      {
        ContextCentralityRecord ccr =
          new(Basics.DataProcessing.MathOperations.AverageValues(
                m_dicPropositionCentralities
                  .Where((kvp) => kvp.Key.LinkedPositionAdherences
                                     .Any((ad) => ad.Position.Identifier == po.Identifier)).Select((kvp) => kvp.Value),
                (pcr) => pcr.OverallCentrality));

        m_dicLinkedPositionCentralities.Add(po, ccr);

        ReportProgress(++progressCount);
      } // end foreach
    } // end if

    // Reached only on success; the early return above happens before progress reporting starts.
    EndProgressReporting();

    return true;
  } // end method Analyse

  /// <summary>
  /// Determines whether a proposition shall still be examined given the <see cref="Speaker"/>.
  /// </summary>
  /// <param name="prop">The proposition to be examined.</param>
  /// <returns>
  /// <see langword="true"/> : <inheritdoc cref="PropositionalCommunitiesAnalyser.FilterProposition(Proposition)" path="/returns[.//*[self::i or self::em]/text()='true']"/>
  /// <br/>
  /// <see langword="false"/> : <inheritdoc cref="PropositionalCommunitiesAnalyser.FilterProposition(Proposition)" path="/returns[.//*[self::i or self::em]/text()='false']"/>
  /// </returns>
  private bool FilterPropositionOnSpecifiedSpeaker(Proposition prop)
  {
    // Same == comparison that Analyse uses for the speaker filter.
    return prop.Speaker == Speaker;
  } // end method FilterPropositionOnSpecifiedSpeaker

  /// <summary>
  /// Determines whether a proposition shall still be examined given the <see cref="Agent"/>.
  /// </summary>
  /// <param name="prop">The proposition to be examined.</param>
  /// <returns>
  /// <see langword="true"/> : <inheritdoc cref="PropositionalCommunitiesAnalyser.FilterProposition(Proposition)" path="/returns[.//*[self::i or self::em]/text()='true']"/>
  /// <br/>
  /// <see langword="false"/> : <inheritdoc cref="PropositionalCommunitiesAnalyser.FilterProposition(Proposition)" path="/returns[.//*[self::i or self::em]/text()='false']"/>
  /// </returns>
  private bool FilterPropositionOnSpecifiedAgent(Proposition prop)
  {
    // Agent must be set before this is called; the ! removes the null check.
    return prop.Speaker.LinkedAgents.Any((ag) => (ag.Identifier == Agent!.Identifier));
  } // end method FilterPropositionOnSpecifiedAgent

} // end class CentralityAnalyser
