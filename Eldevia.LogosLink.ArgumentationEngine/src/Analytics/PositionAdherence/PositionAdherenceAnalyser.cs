using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence;


/// <summary>
/// An object by means of which an agreement/antagonism analysis pertaining to a given argumentation model
/// can be carried out; this analysis considers the relations between speakers on the one hand, and
/// the agents as well as the position adherences that those speakers endorse on the other hand.
/// </summary>
public class PositionAdherenceAnalyser : DatasetAnalyser<ArgumentationModel>
{
    #region Constructor

    /// <summary>
    /// Initialises a new instance of the <see cref="PositionAdherenceAnalyser"/> class
    /// without a corresponding notification-dispatching instance.
    /// </summary>
    /// <param name="arm">
    /// The argumentation model to be analysed.
    /// </param>
    public PositionAdherenceAnalyser( ArgumentationModel arm ) : base( arm )
    {
        //
        // INITIALISE PARAMETERS
        Speaker = null;
        // Each assignment goes through a setter that runs CleanUpResults. That creates the result
        // containers and the calculator before Prepare. The calculator is rebuilt on each
        // assignment, so the last rebuild uses the exponent of 3 set below.
        Agent = null;
        Theme = null;
        ContentiousnessExponent = 3d;
        UseCogency = true;
        UseArgumentationLoad = true;
        WeightForSpeakerCount = true;
        //
        Prepare();
        //
    }

    #endregion


    #region Properties

    /// <summary>
    /// Gets the current speaker to be considered in the adherence computations.
    /// <br/>
    /// If <c>null</c>, all speakers are considered.
    /// </summary>
    public Speaker Speaker
    {
        get;
        set
        {
            field = value;
            // Any parameter change discards results so stale values are never read. The results
            // stay empty until the analysis runs again.
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets the current agent to be considered in the adherence computations.
    /// <br/>
    /// If <c>null</c>, all agents are considered.
    /// </summary>
    public Agent Agent
    {
        get;
        set
        {
            field = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets the current theme to be considered in the adherence computations.
    /// <br/>
    /// If <c>null</c>, all themes are considered.
    /// </summary>
    public Theme Theme
    {
        get;
        set
        {
            field = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets the exponent determining how much the overall contentiousness must be accentuated
    /// as positive and negative adherences become more similar in intensity, rather than divergent.
    /// <br/>
    /// The default value is 3.
    /// </summary>
    public double ContentiousnessExponent
    {
        get;
        set
        {
            field = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets a value indicating whether cogencies are taken into account when computing the intensities.
    /// <br/>
    /// If false, all cogencies (and therefore correction factors) are ignored, i.e. they implicitly are considered equal to 0.
    /// </summary>
    public bool UseCogency
    {
        get;
        set
        {
            field = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets a value indicating whether the argumentation load is taken into account when computing the intensities.
    /// <br/>
    /// If false, the argumentation load is ignored.
    /// </summary>
    public bool UseArgumentationLoad
    {
        get;
        set
        {
            field = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets a value indicating whether the contributions of speakers must be weighted for the (inverse) count
    /// of speakers endorsing the position adherence.
    /// </summary>
    public bool WeightForSpeakerCount
    {
        get;
        set
        {
            field = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets all position adherence analysis results.
    /// </summary>
    public IReadOnlyDictionary<Position, PositionAdherenceRecord> PositionAdherenceResults
    {
        // Returns the current dictionary. CleanUpResults replaces it with a new one, so a
        // reference taken earlier keeps the old results.
        get => m_dicPositionAdherenceResults;
    }

    /// <summary>
    /// Gets all position adherence analysis results by agent.
    /// </summary>
    public CrossTable<Agent, Position, PositionAdherenceRecord> PositionAdherenceResultsByAgent
    {
        get => m_xtPositionAdherenceResultsByAgent;
    }

    #endregion


    #region Methods

    /// <summary>
    /// Composes a table containing all position adherences and their relative intensities.
    /// </summary>
    /// <param name="iDecimalDigits">
    /// The number of decimal digits to be used.
    /// </param>
    /// <returns>
    /// The computed table.
    /// </returns>
    public string ComposePositionAdherenceTable( int iDecimalDigits = 2 )
    {
        TextTableBuilder ttbOutput = new( "\t" );
        //
        // COMPOSE HEADER
        ttbOutput.AddColumns( [ "Position Key", "Position Identifier", "Position Statement" ] );
        ttbOutput.AddColumns( [ "Support Intensity", "Opposition Intensity", "Overall Adherence Intensity" ] );
        ttbOutput.AddColumns( [ "Support Intensity Relative", "Opposition Intensity Relative", "Overall Adherence Intensity Relative", "Contentiousness", "Polarisation" ] );
        //
        foreach ( KeyValuePair<Position, PositionAdherenceRecord> kvp in PositionAdherenceResults.OrderBy( kvp => kvp.Key.Id ) )
        {
            ttbOutput.BeginRow();
            ttbOutput.AddRowItems( [ kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement ] );
            ttbOutput.AddRowItems( [ DataConversion.DoubleToText( kvp.Value.SupportIntensity, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.OppositionIntensity, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.OverallAdherenceIntensity, iDecimalDigits ) ] );
            ttbOutput.AddRowItems( [ DataConversion.DoubleToText( kvp.Value.SupportIntensityRelative, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.OppositionIntensityRelative, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.OverallAdherenceIntensityRelative, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.Contentiousness, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.Polarisation, iDecimalDigits ) ] );
            ttbOutput.EndRow();
        }
        //
        return ttbOutput.Text;
    }

    /// <summary>
    /// Composes a table containing all position degree adherences and their relative intensities.
    /// </summary>
    /// <param name="iDecimalDigits">
    /// The number of decimal digits to be used.
    /// </param>
    /// <returns>
    /// The computed table.
    /// </returns>
    public string ComposePositionDegreeAdherenceTable( int iDecimalDigits = 2 )
    {
        TextTableBuilder ttbOutput = new( "\t" );
        //
        // COMPOSE HEADER
        ttbOutput.AddColumns( [ "Position Key", "Position Identifier", "Position Statement", "Degree" ] );
        ttbOutput.AddColumns( [ "Adherence Intensity", "Adherence Intensity Relative" ] );
        ttbOutput.AddColumns( [ "Speaker Count" ] );
        //
        foreach ( KeyValuePair<Position, PositionAdherenceRecord> kvpPosition in PositionAdherenceResults.OrderBy( kvp => kvp.Key.Id ) )
        {
            foreach ( KeyValuePair<AdherenceDegree, double> kvpDegree in kvpPosition.Value.AdherenceIntensity )
            {
                ttbOutput.BeginRow();
                ttbOutput.AddRowItems( [ kvpPosition.Key.Key, kvpPosition.Key.Identifier, kvpPosition.Key.Statement, ContextEngine.BetterEnums.AdherenceDegreeEnum.AllItems[kvpDegree.Key].Text ] );
                ttbOutput.AddRowItems( [ DataConversion.DoubleToText( kvpDegree.Value, iDecimalDigits ), DataConversion.DoubleToText( kvpPosition.Value.AdherenceIntensityRelative[kvpDegree.Key], iDecimalDigits ) ] );
                // The degree keys of SpeakerCount come from the same speaker sets as the
                // intensities, so every degree listed here has a count.
                ttbOutput.AddRowItems( [ DataConversion.Int32ToText( PositionAdherenceResults[kvpPosition.Key].SpeakerCount[kvpDegree.Key] ) ] );
                ttbOutput.EndRow();
            }
        }
        //
        return ttbOutput.Text;
    }

    /// <summary>
    /// Composes a table containing all position adherences and their relative intensities,
    /// detailed for each agent.
    /// </summary>
    /// <param name="iDecimalDigits">
    /// The number of decimal digits to be used.
    /// </param>
    /// <returns>
    /// The computed table.
    /// </returns>
    public string ComposePositionAdherenceByAgentTable( int iDecimalDigits = 2 )
    {
        TextTableBuilder ttbOutput = new( "\t" );
        //
        // COMPOSE HEADER
        ttbOutput.AddColumns( [ "Agent Key", "Agent Identifier", "Agent Full Name" ] );
        ttbOutput.AddColumns( [ "Position Key", "Position Identifier", "Position Statement" ] );
        ttbOutput.AddColumns( [ "Support Intensity", "Opposition Intensity", "Overall Adherence Intensity" ] );
        ttbOutput.AddColumns( [ "Support Intensity Relative", "Opposition Intensity Relative", "Overall Adherence Intensity Relative", "Contentiousness", "Polarisation" ] );
        //
        foreach ( KeyValuePair<Agent, IReadOnlyDictionary<Position, PositionAdherenceRecord>> kvpAgent in PositionAdherenceResultsByAgent.Rows.OrderBy( kvp => kvp.Key.Id ) )
        {
            foreach ( KeyValuePair<Position, PositionAdherenceRecord> kvpPosition in kvpAgent.Value.OrderBy( kvp => kvp.Key.Id ) )
            {
                ttbOutput.BeginRow();
                ttbOutput.AddRowItems( [ kvpAgent.Key.Key, kvpAgent.Key.Identifier, kvpAgent.Key.FullName ] );
                ttbOutput.AddRowItems( [ kvpPosition.Key.Key, kvpPosition.Key.Identifier, kvpPosition.Key.Statement ] );
                ttbOutput.AddRowItems( [ DataConversion.DoubleToText( kvpPosition.Value.SupportIntensity, iDecimalDigits ), DataConversion.DoubleToText( kvpPosition.Value.OppositionIntensity, iDecimalDigits ), DataConversion.DoubleToText( kvpPosition.Value.OverallAdherenceIntensity, iDecimalDigits ) ] );
                ttbOutput.AddRowItems( [ DataConversion.DoubleToText( kvpPosition.Value.SupportIntensityRelative, iDecimalDigits ), DataConversion.DoubleToText( kvpPosition.Value.OppositionIntensityRelative, iDecimalDigits ), DataConversion.DoubleToText( kvpPosition.Value.OverallAdherenceIntensityRelative, iDecimalDigits ), DataConversion.DoubleToText( kvpPosition.Value.Contentiousness, iDecimalDigits ), DataConversion.DoubleToText( kvpPosition.Value.Polarisation, iDecimalDigits ) ] );
                ttbOutput.EndRow();
            }
        }
        //
        return ttbOutput.Text;
    }

    /// <summary>
    /// Composes a table containing all position degree adherences and their relative intensities,
    /// detailed for each agent.
    /// </summary>
    /// <param name="iDecimalDigits">
    /// The number of decimal digits to be used.
    /// </param>
    /// <returns>
    /// The computed table.
    /// </returns>
    public string ComposePositionDegreeAdherenceByAgentTable( int iDecimalDigits = 2 )
    {
        TextTableBuilder ttbOutput = new( "\t" );
        //
        // COMPOSE HEADER
        ttbOutput.AddColumns( [ "Agent Key", "Agent Identifier", "Agent Full Name" ] );
        ttbOutput.AddColumns( [ "Position Key", "Position Identifier", "Position Statement", "Degree" ] );
        ttbOutput.AddColumns( [ "Adherence Intensity", "Adherence Intensity Relative" ] );
        ttbOutput.AddColumns( [ "Speaker Count" ] );
        //
        foreach ( KeyValuePair<Agent, IReadOnlyDictionary<Position, PositionAdherenceRecord>> kvpAgent in PositionAdherenceResultsByAgent.Rows.OrderBy( kvp => kvp.Key.Id ) )
        {
            foreach ( KeyValuePair<Position, PositionAdherenceRecord> kvpPosition in kvpAgent.Value.OrderBy( kvp => kvp.Key.Id ) )
            {
                foreach ( KeyValuePair<AdherenceDegree, double> kvpDegree in kvpPosition.Value.AdherenceIntensity )
                {
                    ttbOutput.BeginRow();
                    ttbOutput.AddRowItems( [ kvpAgent.Key.Key, kvpAgent.Key.Identifier, kvpAgent.Key.FullName ] );
                    ttbOutput.AddRowItems( [ kvpPosition.Key.Key, kvpPosition.Key.Identifier, kvpPosition.Key.Statement, ContextEngine.BetterEnums.AdherenceDegreeEnum.AllItems[kvpDegree.Key].Text ] );
                    ttbOutput.AddRowItems( [ DataConversion.DoubleToText( kvpDegree.Value, iDecimalDigits ), DataConversion.DoubleToText( kvpPosition.Value.AdherenceIntensityRelative[kvpDegree.Key], iDecimalDigits ) ] );
                    ttbOutput.AddRowItems( [ DataConversion.Int32ToText( PositionAdherenceResultsByAgent[kvpAgent.Key, kvpPosition.Key].SpeakerCount[kvpDegree.Key] ) ] );
                    ttbOutput.EndRow();
                }
            }
        }
        //
        return ttbOutput.Text;
    }

    #endregion


    #region Code from Class Analyser

    /// <summary>
    /// Cleans up the analysis results.
    /// <br/>
    /// Before executing this method, make sure to have changed any analysis method.
    /// </summary>
    protected override void CleanUpResults()
    {
        base.CleanUpResults();
        //
        m_dicPositionAdherenceResults = [];
        m_xtPositionAdherenceResultsByAgent = new();
        //
        m_padc = new( ContentiousnessExponent );
        //
    }

    /// <summary>
    /// Validates the parameters needed for the analysis.
    /// </summary>
    /// <returns>
    /// <c>true</c> if all parameters are valid, otherwise <c>false</c>.
    /// </returns>
    protected override bool ValidateParameters()
    {
        // A zero exponent passes this check; only negative values fail.
        if ( ContentiousnessExponent < 0 )
        {
            FailMessage = $"The contentiousness exponent must be greater than zero.";
            return false;
        }
        //
        return true;
    }

    /// <summary>
    /// Carries out the analysis on the argumentation model provided.
    /// </summary>
    /// <returns>
    /// <c>true</c> if the analysis was successful, otherwise <c>false</c>.
    /// </returns>
    protected override bool Analyse()
    {
        // Checked before progress reporting starts, so this failure reports no steps.
        if ( Dataset.EmbeddedContext is null )
        {
            FailMessage = $"The argumentation model has no embedded context, so the analytics cannot be carried out.";
            return false;
        }
        //
        // PREPARE PROPOSITION DATA
        IEnumerable<Proposition> enumPropositions = Dataset.Propositions;
        if ( Speaker is not null )
        {
            // Compares speakers with ==, whereas the agent and theme filters compare Identifier.
            enumPropositions = enumPropositions.Where( prop => prop.Speaker == Speaker );
        }
        if ( Agent is not null )
        {
            // Matches the agent itself or any descendant, by Identifier rather than by reference.
            // The filter keeps or drops whole propositions. A kept proposition still contributes
            // to all of its speaker's linked agents below.
            enumPropositions = enumPropositions.Where( prop => prop.Speaker.LinkedAgents.Any( ag => ag.Identifier == Agent.Identifier || ag.GetAncestors().Any( agAncestor => agAncestor.Identifier == Agent.Identifier ) ) );
        }
        if ( Theme is not null )
        {
            // Matches positions owned by the theme or by any sub-theme. As with the other filters,
            // whole propositions are kept. Every adherence of a kept proposition is processed
            // below, whatever its theme.
            enumPropositions = enumPropositions.Where( prop => prop.LinkedPositionAdherences.Any( ad => ad.Position.OwnerTheme.Identifier == Theme.Identifier || ad.Position.OwnerTheme.GetAncestors().Any( thAncestor => thAncestor.Identifier == Theme.Identifier ) ) );
        }
        //
        List<Proposition> lisFilteredProps = [.. enumPropositions];
        //
        int iProgressCount = 0;
        // One step each for cogency and load, one per filtered proposition, and two for
        // aggregation. This must match the ReportProgress calls below.
        StartProgressReporting( 2 + lisFilteredProps.Count + 2 );
        //
        // COMPUTE COGENCY CORRECTION FACTOR
        Dictionary<Proposition, double>? dicCogencies = null;
        if ( UseCogency )
        {
            // Runs on the whole model, not on the filtered propositions, so a proposition's
            // cogency does not change with the speaker, agent or theme filters. The lookup in the
            // loop throws KeyNotFoundException if a filtered proposition has no entry.
            ArgumentationStructureAnalyser asa = new( Dataset );
            asa.Run();
            dicCogencies = asa.PropositionArgumentationStructureResults.ToDictionary( kvp => kvp.Key, kvp => kvp.Value.Cogency );
        }
        ReportProgress( ++iProgressCount );
        //
        // COMPUTE SUPPORT INDIRECTNESS
        Dictionary<Proposition, int>? dicArgumentationLoads = null;
        if ( UseArgumentationLoad )
        {
            dicArgumentationLoads = ComputeSupportCount();
        }
        ReportProgress( ++iProgressCount );
        //
        // PROCESS
        Dictionary<(Agent, Position), Dictionary<AdherenceDegree, double>> dicAdvancedResults = [];
        Dictionary<(Agent, Position, AdherenceDegree), HashSet<Speaker>> dicSpeakersOfAgentsAndPositionAdherences = [];
        foreach ( Proposition prop in lisFilteredProps )
        {
            // A neutral factor of 1 leaves the contribution unchanged when cogency is switched
            // off.
            double dCogencyCorrectionFactor = 1;
            if ( UseCogency )
            {
                dCogencyCorrectionFactor = ComputeCogencyCorrectionFactor( dicCogencies![prop] );
            }
            double dArgumentationLoadFactor = 1;
            // A null map means ComputeSupportCount met a cycle. Then the load is ignored for every
            // proposition, not only those on the cycle, and the factor stays 1.
            if ( UseArgumentationLoad && dicArgumentationLoads is not null )
            {
                dArgumentationLoadFactor = ComputeArgumentationLoadFactor( dicArgumentationLoads[prop] );
            }
            foreach ( Adherence ad in prop.LinkedPositionAdherences )
            {
                // Each proposition contributes in full to every agent linked to its speaker, so a
                // speaker with two agents counts twice. A speaker with no linked agents
                // contributes nothing.
                foreach ( Agent ag in prop.Speaker.LinkedAgents )
                {
                    dicSpeakersOfAgentsAndPositionAdherences.TryAdd( (ag, ad.Position, ad.Degree), [] );
                    // A HashSet, so a speaker with several propositions on the same agent,
                    // position and degree is counted once.
                    dicSpeakersOfAgentsAndPositionAdherences[(ag, ad.Position, ad.Degree)].Add( prop.Speaker );
                    //
                    if ( !dicAdvancedResults.ContainsKey( (ag, ad.Position) ) )
                    {
                        dicAdvancedResults.Add( (ag, ad.Position), [] );
                    }
                    if ( !dicAdvancedResults[(ag, ad.Position)].TryGetValue( ad.Degree, out double dDummy ) )
                    {
                        dDummy = 0;
                    }
                    // Adds this proposition's weight to the running total for the degree. Example:
                    // a cogency factor of 2 times a load factor of about 1.73 adds about 3.46.
                    double dFinalContribution = dDummy + (dCogencyCorrectionFactor*dArgumentationLoadFactor);
                    dicAdvancedResults[(ag, ad.Position)][ad.Degree] = dFinalContribution;
                }
            }
            //
            ReportProgress( ++iProgressCount );
        }
        // 
        // POST-PROCESS FOR SPEAKER COUNT
        if ( WeightForSpeakerCount )
        {
            // Divides each summed contribution by the number of distinct speakers behind that
            // agent, position and degree, turning a total into a per-speaker mean. Example: three
            // propositions with factor 1 from two speakers sum to 3 and become 1.5. The lookup
            // always finds a set, because both dictionaries are filled together in the loop above.
            dicAdvancedResults.ForEach( kvpAgentAndPosition => kvpAgentAndPosition.Value.ToList().ForEach( kvpDegree => kvpAgentAndPosition.Value[kvpDegree.Key] = kvpAgentAndPosition.Value[kvpDegree.Key] / dicSpeakersOfAgentsAndPositionAdherences[(kvpAgentAndPosition.Key.Item1, kvpAgentAndPosition.Key.Item2, kvpDegree.Key)].Count ) );
        }
        //
        // COMPUTE AGGREGATE RESULTS
        foreach ( KeyValuePair<(Agent, Position), Dictionary<AdherenceDegree, double>> kvp in dicAdvancedResults )
        {
            // The speaker counts for this record are the per-degree set sizes for this agent and
            // position only.
            m_xtPositionAdherenceResultsByAgent.Add( kvp.Key.Item1, kvp.Key.Item2, new PositionAdherenceRecord( lisFilteredProps.Count, kvp.Value, dicSpeakersOfAgentsAndPositionAdherences.Where( kvpFind => kvpFind.Key.Item1 == kvp.Key.Item1 && kvpFind.Key.Item2 == kvp.Key.Item2 ).ToDictionary( kvpConvert => kvpConvert.Key.Item3, kvpConvert => kvpConvert.Value.Count ), m_padc ) );
        }
        ReportProgress( ++iProgressCount );
        // Position totals add the per-agent values after speaker-count weighting, so they are sums
        // of per-agent means. Speaker counts are also summed across agents, so a speaker linked to
        // several agents is counted once per agent.
        foreach ( KeyValuePair<Position, IReadOnlyDictionary<Agent, PositionAdherenceRecord>> kvpColumn in m_xtPositionAdherenceResultsByAgent.Columns )
        {
            IEnumerable<IReadOnlyDictionary<AdherenceDegree, double>> enumDegreeAdherencesAcrossAgents = kvpColumn.Value.Values.Select( par => par.AdherenceIntensity );
            IEnumerable<IReadOnlyDictionary<AdherenceDegree, int>> enumDegreeAdherencesSpeakerCountsAcrossAgents = kvpColumn.Value.Values.Select( par => par.SpeakerCount );
            m_dicPositionAdherenceResults.Add( kvpColumn.Key, new PositionAdherenceRecord
            (
                lisFilteredProps.Count,
                enumDegreeAdherencesAcrossAgents.AggregateDictionaries( ( a, b ) => { return a + b; } ),
                enumDegreeAdherencesSpeakerCountsAcrossAgents.AggregateDictionaries( ( a, b ) => { return a + b; } ),
                m_padc
            ) );
        }
        ReportProgress( ++iProgressCount );
        //
        EndProgressReporting();
        return true;
    }

    #endregion


    #region Private Methods

    /// <summary>
    /// Computes the cogency-related correction factor to be employed for each proposition.
    /// </summary>
    /// <param name="dCogency">
    /// The cogency to be considered for calculating the correction factor.
    /// </param>
    /// <returns>
    /// Given a negative cogency, the correction factor is exp(dCogency/2); given a cogency of 0, it is 1;
    /// given a positive cogency, it is sqrt(1 + dCogency).
    /// </returns>
    private static double ComputeCogencyCorrectionFactor( double dCogency )
    {
        // The three arms meet at 1 when the cogency is 0. Negative values map into (0, 1) and
        // positive values above 1. Examples: a cogency of -2 gives exp(-1) ≈ 0.37, and a cogency
        // of 3 gives sqrt(4) = 2. NaN matches no comparison and falls to the throw.
        return dCogency switch
        {
            < 0 => Math.Exp( dCogency / km_dCogencyCorrectionFactor_A ),
            0 => 1,
            > 0 => Math.Sqrt( 1 + (dCogency / km_dCogencyCorrectionFactor_B) ),
            _ => throw new InvalidOperationException( $"Unexpected value for dCogency: {dCogency}" )
        };
    }

    /// <summary>
    /// Computes the support count for every proposition, i.e. the count of indirectly supports provided.
    /// </summary>
    /// <returns>
    /// The computed support counts.
    /// </returns>
    private Dictionary<Proposition, int>? ComputeSupportCount()
    {
        // Covers every proposition in the model, not only the filtered ones, so the loop can look
        // up any filtered proposition.
        Dictionary<Proposition, HashSet<Proposition>> dicSupporting = new( Dataset.Propositions.Count );
        //
        bool bComputedPropsInLastIteration;
        // Fixed-point pass. A proposition resolves once every same-speaker premise has resolved,
        // so repeated sweeps settle chains in any order. The loop stops on the first sweep that
        // adds nothing. Propositions on a support cycle never resolve, the count check below then
        // fails, and the method returns null.
        do
        {
            bComputedPropsInLastIteration = false;
            //
            foreach ( Proposition prop in Dataset.Propositions )
            {
                if ( !dicSupporting.ContainsKey( prop ) )
                {
                    if ( prop.IncomingInferences.Count == 0 )
                    {
                        dicSupporting.Add( prop, [] );
                        bComputedPropsInLastIteration = true;
                    }
                    else
                    {
                        // Only premises spoken by the same speaker count towards the load. A
                        // proposition whose premises all come from other speakers therefore
                        // resolves at once with an empty set, and never waits for those premises.
                        List<Proposition> lisSupporting = [.. prop.IncomingInferences.SelectMany( inf => inf.Premises ).Distinct().Where( propFind => propFind.Speaker == prop.Speaker )];
                        if ( !lisSupporting.Any( propFind => !dicSupporting.ContainsKey( propFind ) ) )
                        {
                            // The set unions direct premises with their own indirect supports, so
                            // a shared ancestor is counted once. Example: A is supported by B and
                            // C, and both are supported by D. A's set is {B, C, D}, giving a load
                            // of 3, not 4.
                            HashSet<Proposition> hashIndirect = [];
                            foreach ( Proposition propSupporting in lisSupporting )
                            {
                                hashIndirect.Add( propSupporting );
                                dicSupporting[propSupporting].ForEach( propIndirect => hashIndirect.Add( propIndirect ) );
                            }
                            dicSupporting.Add( prop, hashIndirect );
                            bComputedPropsInLastIteration = true;
                        }
                    }
                }
            }
            //
        }
        while ( bComputedPropsInLastIteration );
        //
        if ( dicSupporting.Count != Dataset.Propositions.Count )
        {
            // not all propositions' indirect supports could be computed: there exists at least one cycle
            return null;
        }
        //
        return dicSupporting.ToDictionary( kvp => kvp.Key, kvp => kvp.Value.Count );
    }

    /// <summary>
    /// Computes the argumentation-load-related correction factor to be employed for each proposition.
    /// </summary>
    /// <param name="iCount">
    /// The total count that argumentation load is constituted of.
    /// </param>
    /// <returns>
    /// Given a total support count of iCount supports, then the correction factor is sqrt(1 + iCount/1.5).
    /// </returns>
    private static double ComputeArgumentationLoadFactor( int iCount )
    {
        // The divisor is a double, so the division is not truncated. Examples: a count of 0 gives
        // 1, and a count of 3 gives sqrt(3) ≈ 1.73.
        return Math.Sqrt( 1 + (iCount / km_dArgumentationLoadFactor_B) );
    }

    #endregion


    #region Fields

    private Dictionary<Position, PositionAdherenceRecord> m_dicPositionAdherenceResults;
    private CrossTable<Agent, Position, PositionAdherenceRecord> m_xtPositionAdherenceResultsByAgent;

    private PositionAdherenceCalculator m_padc;

    private const double km_dCogencyCorrectionFactor_A = 2d;
    private const double km_dCogencyCorrectionFactor_B = 1d;
    private const double km_dArgumentationLoadFactor_B = 1.5d;

    #endregion


}
