using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence;

/// <summary>
///     Instances of this class carry out the position adherence analytics on argumentation models.
/// </summary>
/// <remarks>
///     Position adherence reflects how identifiably positions are adhered to by an argumentation model (dataset).
///     In this context, 'adhered to' means identifiably present as an adherence of a proposition to a position.
///     And 'identifiably' means in a manner that can (in general) be verified uniquely does exist.
/// </remarks>
public class PositionAdherenceAnalyser : DatasetAnalyser<ArgumentationModel>
{
    #region Construction and counstruction-related properties and helper functions

    /// <summary>
    ///     Instantiates a new position adherence analyser on a specific dataset.
    /// </summary>
    /// <param name="arm">An ArgumentationModel instance containing the dataset on which the analysis is to be carried out.</param>
    public PositionAdherenceAnalyser(ArgumentationModel arm)
        : base(arm)
    {
        // Set the defaults.
        Speaker = null;
        Agent = null;
        ContentiousnessExponent = 3;

        // Initialise lookups.
        Prepare();
    }

    #endregion

    #region Analytics parameters

    private Speaker m_sp;
    private Agent m_ag;
    private double m_dContentiousnessExponent;

    /// <summary>
    /// An optional constraint on the speaker(s) whose propositions are to be considered in the analysis.
    /// </summary>
    public Speaker Speaker
    {
        get { return m_sp; }
        // Changing a parameter discards earlier results so that they never disagree with the
        // current settings.
        set { m_sp = value; CleanUpResults(); }
    }

    /// <summary>
    /// An optional constraint on the linked agent(s) of the speaker(s) whose propositions are to be considered in the analysis.
    /// </summary>
    public Agent Agent
    {
        get { return m_ag; }
        // This clears results for the same reason as the Speaker setter.
        set { m_ag = value; CleanUpResults(); }
    }
    
    /// <summary>
    /// The exponent applied to the square of element from the propost-anthithesis-synthesis triad and the overall product, when calculating contentiousness.
    /// </summary>
    public double ContentiousnessExponent
    {
        get { return m_dContentiousnessExponent; }
        // This clears results for the same reason as the Speaker setter.
        set { m_dContentiousnessExponent = value; CleanUpResults(); }
    }
    
    #endregion

    #region Analytics results (on position level)

    private Dictionary<Position, PositionAdherenceRecord> m_dicPositionAdherenceResults;
    private CrossTable<Agent, Position, PositionAdherenceRecord> m_xtPositionAdherenceResultsByAgent;

    /// <summary>
    /// The position adherence according to the chosen anaylsis parameters as a read-only dictionary.
    /// </summary>
    public IReadOnlyDictionary<Position, PositionAdherenceRecord> PositionAdherenceResults
    {
        get { return m_dicPositionAdherenceResults; }
    }
    
    /// <summary>
    /// The position adherence according to the chosen anaylsis parameters as a read-only cross-table.
    /// </summary>
    public CrossTable<Agent, Position, PositionAdherenceRecord> PositionAdherenceResultsByAgent
    {
        get { return m_xtPositionAdherenceResultsByAgent; }
    }

    /// <summary>
    /// Composes a table of the position adherence results.
    /// </summary>
    /// <param name='iDecimalDigits'>The number of decimal digits to use in floating point number text output.</param>
    /// <returns>Returns a string of tab-separated text with the composed table data reflecting the current position adherence analytics results.</returns>
    public string ComposePositionAdherenceTable(int iDecimalDigits = 2)
    {
        TextTableBuilder ttb = new TextTableBuilder("\t");
        ttb.AddColumns(["Position Key", "Position Identifier", "Position Statement"]);
        ttb.AddColumns(["Support Adherences", "Opposition Adherences", "Overall Adherences"]);
        ttb.AddColumns(["Relative Support", "Relative Opposition", "Relative Adherence", "Contentiousness"]);
        // Rows are sorted by position Id so the output order does not depend on dictionary
        // enumeration order.
        foreach (KeyValuePair<Position, PositionAdherenceRecord> kvp in
                 from kvp in PositionAdherenceResults orderby kvp.Key.Id select kvp)
        {
            ttb.BeginRow();
            ttb.AddRowItems(
            [
                kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement,
                kvp.Value.SupportAdherence.DoubleToText(iDecimalDigits),
                kvp.Value.OppositionAdherence.DoubleToText(iDecimalDigits),
                kvp.Value.OverallAdherence.DoubleToText(iDecimalDigits),
                kvp.Value.RelativeSupport.DoubleToText(iDecimalDigits),
                kvp.Value.RelativeOpposition.DoubleToText(iDecimalDigits),
                kvp.Value.RelativeOverall.DoubleToText(iDecimalDigits),
                kvp.Value.Contentiousness.DoubleToText(iDecimalDigits)
            ]);
            ttb.EndRow();
        }
        return ttb.Text;
    }
    
    /// <summary>
    /// Composes a table of the position and position degree adherence results.
    /// </summary>
    /// <param name='iDecimalDigits'>The number of decimal digits to use in floating point number text output.</param>
    /// <returns>Returns a string of tab-separated text with the composed table data reflecting the current position and position degree adherence analytics results.</returns>
    public string ComposePositionDegreeAdherenceTable(int iDecimalDigits = 2)
    {
        TextTableBuilder ttb = new TextTableBuilder("\t");
        ttb.AddColumns(["Position Key", "Position Identifier", "Position Statement", "Degree"]);
        ttb.AddColumns(["Adherence Count", "Adherence Relative"]);
        foreach (KeyValuePair<Position, PositionAdherenceRecord> kvp in
                 from kvp in PositionAdherenceResults orderby kvp.Key.Id select kvp)
        {
            // Only degrees that occurred for the position produce a row, and degrees that never
            // occurred are not listed with zero.
            foreach (KeyValuePair<Eldevia.LogosLink.ContextEngine.AdherenceDegree, int> kvpAD in kvp.Value.AdherenceCount)
            {
                ttb.BeginRow();
                ttb.AddRowItems(
                [
                    kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement,
                    Eldevia.LogosLink.ContextEngine.BetterEnums.AdherenceDegreeEnum.AllItems[kvpAD.Key].Text,
                    kvpAD.Value.Int32ToTextCount(),
                    kvp.Value.AdherenceRelative[kvpAD.Key].DoubleToText(iDecimalDigits)
                ]);
                ttb.EndRow();
            }
        }
        return ttb.Text;
    }

    /// <summary>
    /// Composes a table of the position adherence results by agent.
    /// </summary>
    /// <param name='iDecimalDigits'>The number of decimal digits to use in floating point number text output.</param>
    /// <returns>Returns a string of tab-separated text with the composed table data reflecting the current position adherence analytics results, indexed by agent.</returns>
    public string ComposePositionAdherenceByAgentTable(int iDecimalDigits = 2)
    {
        TextTableBuilder ttb = new TextTableBuilder("\t");
        ttb.AddColumns(["Agent Key", "Agent Identifier", "Agent Full Name"]);
        ttb.AddColumns(["Position Key", "Position Identifier", "Position Statement"]);
        ttb.AddColumns(["Support Adherences", "Opposition Adherences", "Overall Adherences"]);
        ttb.AddColumns(["Relative Support", "Relative Opposition", "Relative Adherence", "Contentiousness"]);
        foreach (KeyValuePair<Agent, IReadOnlyDictionary<Position, PositionAdherenceRecord>> kvp in
                 from kvp in PositionAdherenceResultsByAgent.Rows orderby kvp.Key.Id select kvp)
        {
            foreach (KeyValuePair<Position, PositionAdherenceRecord> kvpPAR in
                     from kvp in kvp.Value orderby kvp.Key.Id select kvp)
            {
                ttb.BeginRow();
                ttb.AddRowItems(
                [
                    kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName, 
                    kvpPAR.Key.Key, kvpPAR.Key.Identifier, kvpPAR.Key.Statement,
                    kvpPAR.Value.SupportAdherence.DoubleToText(iDecimalDigits),
                    kvpPAR.Value.OppositionAdherence.DoubleToText(iDecimalDigits),
                    kvpPAR.Value.OverallAdherence.DoubleToText(iDecimalDigits),
                    kvpPAR.Value.RelativeSupport.DoubleToText(iDecimalDigits),
                    kvpPAR.Value.RelativeOpposition.DoubleToText(iDecimalDigits),
                    kvpPAR.Value.RelativeOverall.DoubleToText(iDecimalDigits),
                    kvpPAR.Value.Contentiousness.DoubleToText(iDecimalDigits)
                ]);
                ttb.EndRow();
            }
        }
        return ttb.Text;
    }
    
    /// <summary>
    /// Composes a table of the position and position degree adherence results.
    /// </summary>
    /// <param name='iDecimalDigits'>The number of decimal digits to use in floating point number text output.</param>
    /// <returns>Returns a string of tab-separated text with the composed table data reflecting the current position and position degree adherence analytics results.</returns>
    public string ComposePositionDegreeAdherenceByAgentTable(int iDecimalDigits = 2)
    {
        TextTableBuilder ttb = new TextTableBuilder("\t");
        ttb.AddColumns(["Agent Key", "Agent Identifier", "Agent Full Name"]);
        ttb.AddColumns(["Position Key", "Position Identifier", "Position Statement", "Degree"]);
        ttb.AddColumns(["Adherence Count", "Adherence Relative"]);
        foreach (KeyValuePair<Agent, IReadOnlyDictionary<Position, PositionAdherenceRecord>> kvp in
                 from kvp in PositionAdherenceResultsByAgent.Rows orderby kvp.Key.Id select kvp)
        {
            foreach (KeyValuePair<Position, PositionAdherenceRecord> kvpPAR in
                     from kvp in kvp.Value orderby kvp.Key.Id select kvp)
            {
                foreach (KeyValuePair<Eldevia.LogosLink.ContextEngine.AdherenceDegree, int> kvpAD in kvpPAR.Value.AdherenceCount)
                {
                    ttb.BeginRow();
                    ttb.AddRowItems(
                    [
                        kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName,
                        kvpPAR.Key.Key, kvpPAR.Key.Identifier, kvpPAR.Key.Statement,
                        Eldevia.LogosLink.ContextEngine.BetterEnums.AdherenceDegreeEnum.AllItems[kvpAD.Key].Text,
                        kvpAD.Value.Int32ToTextCount(),
                        kvpPAR.Value.AdherenceRelative[kvpAD.Key].DoubleToText(iDecimalDigits)
                    ]);
                    ttb.EndRow();
                }
            }
        }
        return ttb.Text;
    }

    #endregion
    
    #region Private Functions

    /// <summary>
    /// Sets the position adherence results to empty items.
    /// </summary>
    protected override void CleanUpResults()
    {
        base.CleanUpResults();

        // New empty containers are created rather than cleared, so references handed out earlier
        // keep their old contents.
        m_dicPositionAdherenceResults = new Dictionary<Position, PositionAdherenceRecord>();
        m_xtPositionAdherenceResultsByAgent = new CrossTable<Agent, Position, PositionAdherenceRecord>();
    }

    /// <summary>
    /// Validates the currently set analysis parameters.
    /// </summary>
    /// <returns>Returns a flag value of true or false depending on whether the parameters were valid or not.</returns>
    protected override bool ValidateParameters()
    {
        // Zero is accepted. With a zero exponent Math.Pow gives 1 for every position, whatever the
        // support and opposition.
        if (ContentiousnessExponent < 0.0)
        {
            FailMessage = "The contentiousness exponent must be greater than zero.";
            return false;
        }
        return true;
    }

    /// <summary>
    /// Carries out the actual analytics.
    /// </summary>
    protected override bool Analyse()
    {
        #region First, check whether the dataset has an embedded context.

        // Without an embedded context the analysis stops before any results are filled in, so the
        // results stay empty.
        if (Dataset.EmbeddedContext == null)
        {
            FailMessage =
                "The argumentation model has no embedded context, so the analytics cannot be carried out.";
            return false;
        }

        #endregion
        
        #region Select propositions to consider based on Speaker and Agent.

        IEnumerable<Proposition> selected = Dataset.Propositions;

        // Filtering by speaker uses reference equality, so the Speaker must be the same instance
        // held by the dataset's propositions.
        if (Speaker != null)            // If the corresponding parameters have been set...
        {
            selected = from prop in selected where prop.Speaker == Speaker 
                select prop;                                    // ...then pre-process the propositions accordingly.
        }
        if (Agent != null)              // If the corresponding parameters have been set...
        {
            // Agents are matched by Identifier rather than by reference, so an Agent from another
            // model instance with the same identifier still selects propositions.
            selected = from prop in selected where (from ag in prop.Speaker.LinkedAgents 
                    where ag.Identifier == Agent.Identifier select ag).Any()
                    select prop;                                // ...then pre-process the propositions accordingly.
        }

        // The query is materialised once here because its count sets the progress total and is
        // also the denominator of every relative value below.
        List<Proposition> selectedProps = selected.ToList();
        // There is one progress step per selected proposition, plus one for building the per-agent
        // table and one for aggregating per position.
        StartProgressReporting(selectedProps.Count + 2);
        int iProgress = 0;

        #endregion

        #region Carry out the basic measurements.

        // This holds counts keyed by agent and position, then by degree. Only combinations that
        // actually occur get an entry, so degrees with no adherences are absent rather than zero.
        Dictionary<(Agent, Position), Dictionary<AdherenceDegree, int>> adhAgentCountTemp = new();

        foreach (Proposition prop in selectedProps)
        {
            foreach (Adherence adh in prop.LinkedPositionAdherences)
            {
                // A proposition is counted once for each agent linked to its speaker. A speaker
                // with two linked agents therefore adds the adherence to both agents, and twice to
                // the per-position totals.
                foreach (Agent ag in prop.Speaker.LinkedAgents)
                {
                    if (!adhAgentCountTemp.ContainsKey((ag, adh.Position)))
                    {
                        adhAgentCountTemp.Add((ag, adh.Position), new ());
                    }
                    // A missing degree starts from zero, so the first occurrence stores 1.
                    if (!adhAgentCountTemp[(ag, adh.Position)].TryGetValue(adh.Degree, out int iCount))
                    {
                        iCount = 0;
                    }
                    adhAgentCountTemp[(ag, adh.Position)][adh.Degree] = ++iCount;
                }
            }
            
            ReportProgress(++iProgress);
        }
        
        foreach (var kvpAgentPos in adhAgentCountTemp)
        {
            // Every record receives the full selected proposition count, not the agent's own
            // count, so relative values are shares of the whole selection.
            m_xtPositionAdherenceResultsByAgent.Add(kvpAgentPos.Key.Item1, kvpAgentPos.Key.Item2, 
                new PositionAdherenceRecord(selectedProps.Count, ContentiousnessExponent, kvpAgentPos.Value));
        }

        ReportProgress(++iProgress);
        
        // Per-position totals are derived from the per-agent table. The table must therefore be
        // complete before this loop, and a proposition whose speaker has no linked agents never
        // reaches either result.
        foreach (var kvpPos in m_xtPositionAdherenceResultsByAgent.Columns)
        {
            IEnumerable<IReadOnlyDictionary<AdherenceDegree, int>> adAdherenceCounts = kvpPos.Value.Values.Select(par => par.AdherenceCount);
            // Degree counts are summed across agents, e.g. 2 and 3 full adherences from two agents
            // give 5.
            m_dicPositionAdherenceResults.Add(kvpPos.Key, new PositionAdherenceRecord(selectedProps.Count, ContentiousnessExponent, 
                adAdherenceCounts.AggregateDictionaries((a, b) => a + b)));
        }
        
        ReportProgress(++iProgress);

        #endregion

        EndProgressReporting();
        
        return true;
    }

    #endregion
}
