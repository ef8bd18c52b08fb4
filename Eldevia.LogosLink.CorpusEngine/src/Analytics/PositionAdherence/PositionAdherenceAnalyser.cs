using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence;
using Eldevia.LogosLink.ContextEngine;
using static Eldevia.LogosLink.ContextEngine.BetterEnums;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence;
using ArgumentationPositionAdherenceAnalyser = Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence.PositionAdherenceAnalyser;
using ArgumentationPositionAdherenceRecord = Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence.PositionAdherenceRecord;
using AgencyPositionAdherenceAnalyser = Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence.PositionAdherenceAnalyser;
using AgencyPositionAdherenceRecord = Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence.PositionAdherenceRecord;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionAdherence
{
    #region public class PositionAdherenceAnalyser

    /// <summary>
    /// The PositionAdherenceAnalyser computes the position adherence for each position
    /// contained in the reference context. Both argumentation and agency models are
    /// considered provided they come equipped with an embedded context that uses a definitive
    /// notion of position degree adherence.
    /// </summary>
    public class PositionAdherenceAnalyser : CorpusAnalyser
    {
        #region Properties

        private Agent m_agent;
        /// <summary>
        /// Gets or sets the agent-specific filter used.
        /// </summary>
        public Agent Agent {
          get { return m_agent; }
          // Every filter and option setter calls CleanUpResults, so any change, even to the same
          // value, discards all computed results.
          set { m_agent = value; this.CleanUpResults(); }
        }

        /// <summary>
        /// Gets or sets the theme-specific filter used.
        /// </summary>
        private Theme m_theme;
        public Theme Theme
        {
          get { return m_theme; }
          set { m_theme = value; this.CleanUpResults(); }
        }

        /// <summary>
        /// Gets or sets the exponent used for determining the level of contentiousness.
        /// </summary>
        /// <value>The exponent that determines the level of contentiousness.</value>
        private double m_dContentiousnessExponent;
        public double ContentiousnessExponent {
          get { return m_dContentiousnessExponent; }
          // The setter also rebuilds the position adherence calculator through CleanUpResults, so
          // the calculator always uses the current exponent. The tables reset to empty until the
          // analysis runs again.
          set { m_dContentiousnessExponent = value; this.CleanUpResults(); }
        }

        /// <summary>
        /// Returns true if the cogency is used as a multiplicative factor when weighing the
        /// propositions, false otherwise.
        /// </summary>
        private bool m_bUseCogency;
        public bool UseCogency
        {
          get { return m_bUseCogency; }
          set { m_bUseCogency = value; this.CleanUpResults(); }
        }

        /// <summary>
        /// Returns true if the argumentation load is used as a factor when weighing the
        /// propositions, false otherwise.
        /// </summary>
        private bool m_bUseArgumentationLoad;
        public bool UseArgumentationLoad
        {
          get { return m_bUseArgumentationLoad; }
          set { m_bUseArgumentationLoad = value; this.CleanUpResults(); }
        }

        /// <summary>
        /// Returns true if the weight for the speaker count is considered, false otherwise.
        /// </summary>
        private bool m_bWeightForSpeakerCount;
        public bool WeightForSpeakerCount {
          get { return m_bWeightForSpeakerCount; }
          set { m_bWeightForSpeakerCount = value; this.CleanUpResults(); }
        }

        /// <summary>
        /// Gets the number of argumentation models that were analysed.
        /// </summary>
        /// <value>The number of argumentation models analysed.</value>
        public int ArgumentationModelCount { get; private set; }

        /// <summary>
        /// CleanUpResults replaces this dictionary with a new instance rather than clearing it, so
        /// a reference obtained from the property before a reset keeps pointing at the old results.
        /// </summary>
        private Dictionary<Position, PositionAdherenceRecord> m_dicArgumentationModelPositionAdherenceResults;
        public IReadOnlyDictionary<Position, PositionAdherenceRecord> ArgumentationModelPositionAdherenceResults
        {
          get { return m_dicArgumentationModelPositionAdherenceResults; }
        }

        private CrossTable<Agent, Position, PositionAdherenceRecord> m_xtArgumentationModelAgentPositionAdherenceResults;
        public CrossTable<Agent, Position, PositionAdherenceRecord> ArgumentationModelAgentPositionAdherenceResults
        {
          get { return m_xtArgumentationModelAgentPositionAdherenceResults; }
        }

        /// <summary>
        /// Gets the number of agency models that were analysed.
        /// </summary>
        /// <value>The number of agency models analysed.</value>
        public int AgencyModelCount { get; private set; }

        private Dictionary<Position, PositionAdherenceRecord> m_dicAgencyModelPositionAdherenceResults;
        public IReadOnlyDictionary<Position, PositionAdherenceRecord> AgencyModelPositionAdherenceResults
        {
          get { return m_dicAgencyModelPositionAdherenceResults; }
        }

        private CrossTable<Agent, Position, PositionAdherenceRecord> m_xtAgencyModelAgentPositionAdherenceResults;
        public CrossTable<Agent, Position, PositionAdherenceRecord> AgencyModelAgentPositionAdherenceResults
        {
          get { return m_xtAgencyModelAgentPositionAdherenceResults; }
        }

        private Dictionary<Position, PositionAdherenceRecord> m_dicAggregatedPositionAdherenceResults;
        /// <summary>
        /// Gets the aggregated position adherence results of argumentation and agency models merged
        /// as a column slice of the table AggregatedAgentPositionAdherenceResults.
        /// </summary>
        public IReadOnlyDictionary<Position, PositionAdherenceRecord> AggregatedPositionAdherenceResults
        {
          get { return m_dicAggregatedPositionAdherenceResults; }
        }

        private CrossTable<Agent, Position, PositionAdherenceRecord> m_xtAggregatedAgentPositionAdherenceResults;
        /// <summary>
        /// Gets the aggregated position adherence results of argumentation and agency models merged
        /// into a common table.
        /// </summary>
        public CrossTable<Agent, Position, PositionAdherenceRecord> AggregatedAgentPositionAdherenceResults
        {
          get { return m_xtAggregatedAgentPositionAdherenceResults; }
        }
        #endregion

        #region (private) Fields

        // Stores a position adherence calculator
        private PositionAdherenceCalculator m_padc;

        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new position adherence analyser for the given corpus.
        /// </summary>
        public PositionAdherenceAnalyser(Corpus cor)
          : base(cor)
        {
          // Each assignment here triggers CleanUpResults, which also creates the result containers
          // and the calculator, so none of these fields is null after construction. The reset made
          // by the exponent assignment is the one that gives the calculator the exponent 3.0,
          // replacing the one built with the default 0.0.
          this.Agent = null;
          this.Theme = null;
          this.ContentiousnessExponent = 3.0;
          this.UseCogency = true;
          this.UseArgumentationLoad = true;
          this.WeightForSpeakerCount = true;

          // Prepare runs after the options are set. The reference context it stores may be null,
          // which Analyse checks before doing any work.
          this.Prepare();
        }

        /// <summary>
        /// Prepares all analyses, retrieving base data from the active document and
        /// setting internal computation parameters.
        /// </summary>
        public override void Prepare()
        {
          // Forward the processing to the super method.
          base.Prepare();

          // Retrieve the reference context via the dataset, if possible and store it within the analyser.
          this.ReferenceContext = this.Dataset.GetReferenceContext();
        }
        #endregion

        #region Composing a position adherence table

        /// <summary>
        /// These methods read the current result fields directly. After a reset and before the next
        /// analysis they produce a table with the headers and no data rows.
        /// </summary>
        public string ComposeArgumentationModelPositionAdherenceTable(int iDecimalDigits = 2)
        {
          return ComposePositionAdherenceTableImpl(this.m_dicArgumentationModelPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeArgumentationModelPositionDegreeAdherenceTable(int iDecimalDigits = 2)
        {
          return ComposePositionDegreeAdherenceTableImpl(m_dicArgumentationModelPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeArgumentationModelPositionAdherenceByAgentTable(int iDecimalDigits = 2)
        {
          return ComposePositionAdherenceByAgentTableImpl(this.m_xtArgumentationModelAgentPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeArgumentationModelPositionDegreeAdherenceByAgentTable(int iDecimalDigits = 2)
        {
          return ComposePositionDegreeAdherenceByTableTableImpl(m_xtArgumentationModelAgentPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeAgencyModelPositionAdherenceTable(int iDecimalDigits = 2)
        {
          return ComposePositionAdherenceTableImpl(this.m_dicAgencyModelPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeAgencyModelPositionDegreeAdherenceTable(int iDecimalDigits = 2)
        {
          return ComposePositionDegreeAdherenceTableImpl(m_dicAgencyModelPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeAgencyModelPositionAdherenceByAgentTable(int iDecimalDigits = 2)
        {
          return ComposePositionAdherenceByAgentTableImpl(this.m_xtAgencyModelAgentPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeAgencyModelPositionDegreeAdherenceByAgentTable(int iDecimalDigits = 2)
        {
          return ComposePositionDegreeAdherenceByTableTableImpl(m_xtAgencyModelAgentPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeAggregatedPositionAdherenceTable(int iDecimalDigits = 2)
        {
          return ComposePositionAdherenceTableImpl(m_dicAggregatedPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeAggregatedPositionDegreeAdherenceTable(int iDecimalDigits = 2)
        {
          return ComposePositionDegreeAdherenceTableImpl(m_dicAggregatedPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeAggregatedPositionAdherenceByAgentTable(int iDecimalDigits = 2)
        {
          return ComposePositionAdherenceByAgentTableImpl(this.m_xtAggregatedAgentPositionAdherenceResults, iDecimalDigits);
        }

        public string ComposeAggregatedPositionDegreeAdherenceByAgentTable(int iDecimalDigits = 2)
        {
          return ComposePositionDegreeAdherenceByTableTableImpl(m_xtAggregatedAgentPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>
        /// Composes a position adherence table.
        /// </summary>
        /// <returns>A tab-delimited table.</returns>
        /// <param name="iDecimalDigits">The precision of the output format.</param>
        private static string ComposePositionAdherenceTableImpl(Dictionary<Position, PositionAdherenceRecord> dicData, int iDecimalDigits)
        {
          var builder = new TextTableBuilder("\t");

          builder.AddColumns("Position Key", "Position Identifier", "Position Statement");
          builder.AddColumns("Support Intensity", "Opposition Intensity", "Overall Adherence Intensity");
          builder.AddColumns("Support Intensity Relative", "Opposition Intensity Relative",
            "Overall Adherence Intensity Relative", "Contentiousness", "Polarisation");

          // Dictionary enumeration order is not defined, so rows are sorted by position Id to give
          // repeatable output.
          foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.Id))
          {
            builder.BeginRow();
            builder.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
            builder.AddRowItems(DataConversion.DoubleToText(kvp.Value.SupportIntensity, iDecimalDigits),
                                DataConversion.DoubleToText(kvp.Value.OppositionIntensity, iDecimalDigits),
                                DataConversion.DoubleToText(kvp.Value.OverallAdherenceIntensity, iDecimalDigits));
            builder.AddRowItems(DataConversion.DoubleToText(kvp.Value.SupportIntensityRelative, iDecimalDigits),
                                DataConversion.DoubleToText(kvp.Value.OppositionIntensityRelative, iDecimalDigits),
                                DataConversion.DoubleToText(kvp.Value.OverallAdherenceIntensityRelative, iDecimalDigits),
                                DataConversion.DoubleToText(kvp.Value.Contentiousness, iDecimalDigits), 
                                DataConversion.DoubleToText(kvp.Value.Polarisation, iDecimalDigits));
            builder.EndRow();
          }

          return builder.Text;
        }

        /// <summary>
        /// Composes a position degree adherence table.
        /// </summary>
        /// <returns>A tab-delimited table.</returns>
        /// <param name="iDecimalDigits">The precision of the output format.</param>
        private static string ComposePositionDegreeAdherenceTableImpl(Dictionary<Position, PositionAdherenceRecord> dicData, int iDecimalDigits)
        {
          var builder = new TextTableBuilder("\t");

          builder.AddColumns("Position Key", "Position Identifier", "Position Statement", "Degree");
          builder.AddColumns("Adherence Intensity", "Adherence Intensity Relative");
          builder.AddColumns("Speaker Count");

          foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.Id))
          {
            // One row is written per degree present in AdherenceIntensity.
            // AdherenceIntensityRelative and SpeakerCount are indexed by the same key, so all
            // three dictionaries must share their degree keys, or the indexer throws
            // KeyNotFoundException.
            foreach (var kvpDegree in kvp.Value.AdherenceIntensity)
            {
              builder.BeginRow();
              builder.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement, AdherenceDegreeEnum.AllItems[kvpDegree.Key].Text);
              builder.AddRowItems(DataConversion.DoubleToText(kvpDegree.Value, iDecimalDigits),
                                  DataConversion.DoubleToText(kvp.Value.AdherenceIntensityRelative[kvpDegree.Key], iDecimalDigits));
              builder.AddRowItems(DataConversion.Int32ToText(dicData[kvp.Key].SpeakerCount[kvpDegree.Key]));
              builder.EndRow();
            }
          }

          return builder.Text;
        }

        /// <summary>
        /// Composes a position adherence by agent table.
        /// </summary>
        /// <returns>A tab-delimited table.</returns>
        /// <param name="iDecimalDigits">The precision of the output format.</param>
        private static string ComposePositionAdherenceByAgentTableImpl(CrossTable<Agent, Position, PositionAdherenceRecord> xtData, int iDecimalDigits)
        {
          var builder = new TextTableBuilder("\t");

          builder.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
          builder.AddColumns("Position Key", "Position Identifier", "Position Statement");
          builder.AddColumns("Support Intensity", "Opposition Intensity", "Overall Adherence Intensity");
          builder.AddColumns("Support Intensity Relative", "Opposition Intensity Relative",
            "Overall Adherence Intensity Relative", "Contentiousness", "Polarisation");

          // Rows are sorted by agent Id and, within an agent, by position Id, so output is stable
          // across runs.
          foreach (var kvpAgent in xtData.Rows.OrderBy(kvp => kvp.Key.Id))
          {
            foreach (var kvpPosition in kvpAgent.Value.OrderBy(kvp => kvp.Key.Id))
            {
              builder.BeginRow();
              builder.AddRowItems(kvpAgent.Key.Key, kvpAgent.Key.Identifier, kvpAgent.Key.FullName);
              builder.AddRowItems(kvpPosition.Key.Key, kvpPosition.Key.Identifier, kvpPosition.Key.Statement);
              builder.AddRowItems(DataConversion.DoubleToText(kvpPosition.Value.SupportIntensity, iDecimalDigits),
                                  DataConversion.DoubleToText(kvpPosition.Value.OppositionIntensity, iDecimalDigits),
                                  DataConversion.DoubleToText(kvpPosition.Value.OverallAdherenceIntensity, iDecimalDigits));
              builder.AddRowItems(DataConversion.DoubleToText(kvpPosition.Value.SupportIntensityRelative, iDecimalDigits),
                                  DataConversion.DoubleToText(kvpPosition.Value.OppositionIntensityRelative, iDecimalDigits),
                                  DataConversion.DoubleToText(kvpPosition.Value.OverallAdherenceIntensityRelative, iDecimalDigits),
                                  DataConversion.DoubleToText(kvpPosition.Value.Contentiousness, iDecimalDigits), 
                                  DataConversion.DoubleToText(kvpPosition.Value.Polarisation, iDecimalDigits));
              builder.EndRow();
            }
          }

          return builder.Text;
        }

        /// <summary>
        /// Composes a position degree adherence by agent table.
        /// </summary>
        /// <returns>A tab-delimited table.</returns>
        /// <param name="iDecimalDigits">The precision of the output format.</param>
        private static string ComposePositionDegreeAdherenceByTableTableImpl(CrossTable<Agent, Position, PositionAdherenceRecord> xtData, int iDecimalDigits)
        {
          var builder = new TextTableBuilder("\t");

          builder.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
          builder.AddColumns("Position Key", "Position Identifier", "Position Statement", "Degree");
          builder.AddColumns("Adherence Intensity", "Adherence Intensity Relative");
          builder.AddColumns("Speaker Count");

          foreach (var kvpAgent in xtData.Rows.OrderBy(kvp => kvp.Key.Id))
          {
            foreach (var kvpPosition in kvpAgent.Value.OrderBy(kvp => kvp.Key.Id))
            {
              // The same shared-key rule applies here. A missing degree in
              // AdherenceIntensityRelative or SpeakerCount throws.
              foreach (var kvpDegree in kvpPosition.Value.AdherenceIntensity)
              {
                builder.BeginRow();
                builder.AddRowItems(kvpAgent.Key.Key, kvpAgent.Key.Identifier, kvpAgent.Key.FullName);
                builder.AddRowItems(kvpPosition.Key.Key, kvpPosition.Key.Identifier, kvpPosition.Key.Statement, AdherenceDegreeEnum.AllItems[kvpDegree.Key].Text);
                builder.AddRowItems(DataConversion.DoubleToText(kvpDegree.Value, iDecimalDigits),
                                    DataConversion.DoubleToText(kvpPosition.Value.AdherenceIntensityRelative[kvpDegree.Key], iDecimalDigits));
                builder.AddRowItems(DataConversion.Int32ToText(xtData[kvpAgent.Key, kvpPosition.Key].SpeakerCount[kvpDegree.Key]));
                builder.EndRow();
              }
            }
          }

          return builder.Text;
        }

        #endregion

        #region Performing the Analytics

        /// <summary>
        /// Will be called automatically when setting an agent, theme, contentiousness exponent, use cogency,
        /// argumentation load, or speaker count weighting parameter. Refreshes this analyser so that changing
        /// the filter option leads to a recomputation of the results.
        /// </summary>
        protected override void CleanUpResults()
        {
          // Invoke the overridden method.
          base.CleanUpResults();

          // Invalidate all results.
          this.ArgumentationModelCount = 0;
          this.m_dicArgumentationModelPositionAdherenceResults = new Dictionary<Position, PositionAdherenceRecord>();
          this.m_xtArgumentationModelAgentPositionAdherenceResults = new CrossTable<Agent, Position, PositionAdherenceRecord>();

          this.AgencyModelCount = 0;
          this.m_dicAgencyModelPositionAdherenceResults = new Dictionary<Position, PositionAdherenceRecord>();
          this.m_xtAgencyModelAgentPositionAdherenceResults = new CrossTable<Agent, Position, PositionAdherenceRecord>();

          this.m_dicAggregatedPositionAdherenceResults = new Dictionary<Position, PositionAdherenceRecord>();
          this.m_xtAggregatedAgentPositionAdherenceResults = new CrossTable<Agent, Position, PositionAdherenceRecord>();

          // Instantiate the position adherence calculator.
          this.m_padc = new PositionAdherenceCalculator(this.ContentiousnessExponent);
        }

        /// <summary>
        /// Performs the analyses and assignes the position adherence results of argumentation and agency
        /// models. Also the aggregated position adherence results are computed.
        /// </summary>
        /// <returns><c>true</c>, if the analysis could be performed successfully, <c>false</c> otherwise.</returns>
        protected override bool Analyse()
        {
          // First check whether there is a reference context.
          if (this.ReferenceContext == null)
          {
            // Insert an error message and return false.
            this.FailMessage = "A reference context for the active documents could not be determined, so the analytics cannot be carried out.";
            return false;
          }

          // Collect the datasets, restricting the analysis to argumentation and agency models with an embedded context.
          var dicArgumentationModels = this.CollectArgumentationModels(arm => arm.EmbeddedContext != null);
          var dicAgencyModels = this.CollectAgencyModels(aym => aym.EmbeddedContext != null);
          if (dicArgumentationModels.Count == 0 && dicAgencyModels.Count == 0)
          {
            // Insert an error message and return false.
            this.FailMessage = "There are no argumentation or agency models with an embedded context in the corpus, so the analytics cannot be carried out.";
            return false;
          }

          // Start the progress reporting.
          this.StartProgressReporting(dicArgumentationModels.Count + 1 + (dicAgencyModels.Count + 1) + 1);

          // The counter is passed by ref to both AnalyseDatasets calls and then incremented after
          // each merge, so the agency steps continue where the argumentation steps stopped.
          int iProgress = 0;

          // Compute the position adherence analyses on all the argumentation models.
          this.ArgumentationModelCount = dicArgumentationModels.Count;
          var dicPositionArgumentationModelAdherences = 
            this.AnalyseDatasets(
              dicArgumentationModels.Keys.ToList(), 
              arm =>
              new ArgumentationPositionAdherenceAnalyser(arm){Speaker= null, Agent = Agent, Theme = Theme, ContentiousnessExponent = this.ContentiousnessExponent,
            UseCogency = this.UseCogency, UseArgumentationLoad = this.UseArgumentationLoad,
            WeightForSpeakerCount = this.WeightForSpeakerCount }, 
              ref iProgress);
          if (dicPositionArgumentationModelAdherences == null)
          {
            // Simply return false, the error message has already been issued.
            return false;
          }

          // Each model is analysed against its own embedded context, so its results are keyed by
          // different Position objects. Matching on Identifier is what lines them up with the
          // positions of the reference context.
          foreach (var po in this.ReferenceContext.Positions)
          {
            // Merge the position adherence for the argumentation models.
            var edc = 
              dicPositionArgumentationModelAdherences.Values.SelectMany(
                ana => ana.PositionAdherenceResults.Where(kvp => kvp.Key.Identifier == po.Identifier)
                                                   .Select(kvp => kvp.Value))
                                           .Where(par => !double.IsNaN(par.OverallAdherenceIntensityRelative));
            // The owner count is the total number of propositions in all analysed argumentation
            // models, independent of which of them touch this position or pass the NaN filter.
            var par = new PositionAdherenceRecord(dicPositionArgumentationModelAdherences.Values.Select(ana => ana.Dataset.Propositions.Count).Sum(),
                                                  edc.Select(par => par.AdherenceIntensity).AggregateDictionaries((a, b) => a + b), 
                                                  edc.Select(par => par.SpeakerCount).AggregateDictionaries((a, b) => a + b), 
                                                  m_padc);
            this.m_dicArgumentationModelPositionAdherenceResults.Add(po, par);

            // Merge the agent-specific position adherence for the argumentation models.
            var dicAgents = new Dictionary<Agent, ArgumentationPositionAdherenceRecord>();
            foreach (var ana in dicPositionArgumentationModelAdherences.Values)
            {
              // When no column matches, FirstOrDefault yields a default key/value pair whose Value
              // is null, which the following check relies on.
              var ext = ana.PositionAdherenceResultsByAgent.Columns.FirstOrDefault(kvp => kvp.Key.Identifier == po.Identifier).Value;
              if (ext != null)
              {
                // Dictionary.Add throws on a repeated key, so each Agent object may appear in at
                // most one analysed model's column for this position. Agents from different models
                // are only merged below, by Identifier.
                ext.ForEach(
                  kvp =>
                  dicAgents.Add(kvp.Key, kvp.Value));
              }
            }
            foreach (var ag in this.ReferenceContext.Agents)
            {
              var paa = dicAgents.Where(kvp => kvp.Key.Identifier == ag.Identifier)
                                 .Select(kvp => kvp.Value);
              paa = paa.Where(par => !double.IsNaN(par.OverallAdherenceIntensityRelative));
              // Unlike the position-level record, the owner count here is the sum of
              // PropositionCount over the records that survived the NaN filter.
              var par1 = new PositionAdherenceRecord(paa.Sum(par => par.PropositionCount),
                                                    paa.Select(par => par.AdherenceIntensity).AggregateDictionaries((a, b) => a + b),
                                                    paa.Select(par => par.SpeakerCount).AggregateDictionaries((a, b) => a + b),
                                                    m_padc);
              // A cell is added for every reference agent and position pair, even when no record
              // contributes. The per-agent lookups during the final aggregation depend on that.
              this.m_xtArgumentationModelAgentPositionAdherenceResults.Add(ag, po, par1);
            }
          }

          // Adjust position adherence by number of speakers.
          if (this.WeightForSpeakerCount)
          {
            // Only the agent table is divided here. The per-position dictionary keeps its summed
            // intensities. Each degree's intensity becomes a per-speaker value, e.g. 6.0 from 3
            // speakers gives 2.0. A speaker count of 0 gives infinity, or NaN when the intensity
            // is also 0.
            this.m_xtArgumentationModelAgentPositionAdherenceResults.ForEach(kvpAgentPosition => 
              {
                kvpAgentPosition.Value.AdherenceIntensity.ToList().ForEach(kvpDegree =>
                  {
                    // The value is written through m_dicAdherenceIntensity while a copy of
                    // AdherenceIntensity is being enumerated. This overwrites existing keys only
                    // and never adds or removes any.
                    this.m_xtArgumentationModelAgentPositionAdherenceResults
                      [kvpAgentPosition.Key.Item1, kvpAgentPosition.Key.Item2].m_dicAdherenceIntensity[kvpDegree.Key]
                      /= this.m_xtArgumentationModelAgentPositionAdherenceResults
                      [kvpAgentPosition.Key.Item1, kvpAgentPosition.Key.Item2].SpeakerCount[kvpDegree.Key];
                  });
              });
          }

          // Report progress.
          this.ReportProgress(++iProgress);

          // Compute the position adherence analyses on all the agency models.
          this.AgencyModelCount = dicAgencyModels.Count;
          var dicPositionAgencyModelPositionAdherences = 
            this.AnalyseDatasets(
              dicAgencyModels.Keys.ToList(), 
              aym =>
              new AgencyPositionAdherenceAnalyser(aym){Speaker = null, Agent = Agent, Theme = Theme,
                ContentiousnessExponent = ContentiousnessExponent, WeightForSpeakerCount = WeightForSpeakerCount }, 
              ref iProgress);
          if (dicPositionAgencyModelPositionAdherences == null)
          {
            // Simply return false, the error message has already been issued.
            return false;
          }
          foreach (var po in this.ReferenceContext.Positions)
          {
            // Merge the position adherence for the agency models.
            var edc = 
              dicPositionAgencyModelPositionAdherences.Values.SelectMany(
                ana => ana.PositionAdherenceResults.Where(kvp => kvp.Key.Identifier == po.Identifier)
                                                   .Select(kvp => kvp.Value))
                                           .Where(par => !double.IsNaN(par.OverallAdherenceIntensityRelative));
            // SelectMany flattens the responses into their parts, so this counts response parts.
            // For example, 4 responses with 10 parts in total contribute 10.
            var par = new PositionAdherenceRecord(dicPositionAgencyModelPositionAdherences.Values.Select(ana => ana.Dataset.Responses.SelectMany(re => re.ResponseParts).Count()).Sum(),
                                                 edc.Select(par => par.AdherenceIntensity).AggregateDictionaries((a, b) => a + b), 
                                                 edc.Select(par => par.SpeakerCount).AggregateDictionaries((a, b) => a + b), 
                                                  m_padc);
            this.m_dicAgencyModelPositionAdherenceResults.Add(po, par);

            // Merge the agent-specific position adherence for the agency models.
            var dicAgents = new Dictionary<Agent, AgencyPositionAdherenceRecord>();
            foreach (var ana in dicPositionAgencyModelPositionAdherences.Values)
            {
              // As above, a missing column gives a null Value, and Add below throws if the same
              // Agent object appears twice.
              var ext = ana.PositionAdherenceResultsByAgent.Columns.FirstOrDefault(kvp => kvp.Key.Identifier == po.Identifier).Value;
              if (ext != null)
              {
                ext.ForEach(
                  kvp =>
                  dicAgents.Add(kvp.Key, kvp.Value));
              }
            }
            foreach (var ag in this.ReferenceContext.Agents)
            {
              var paa = dicAgents.Where(kvp => kvp.Key.Identifier == ag.Identifier).Select(kvp => kvp.Value);
              paa = paa.Where(par => !double.IsNaN(par.OverallAdherenceIntensityRelative));
              // The owner count here is the sum of ResponsePartCount over the records that
              // survived the NaN filter.
              var par1 = new PositionAdherenceRecord(paa.Sum(par => par.ResponsePartCount),
                                                    paa.Select(par => par.AdherenceIntensity).AggregateDictionaries((a, b) => a + b),
                                                    paa.Select(par => par.SpeakerCount).AggregateDictionaries((a, b) => a + b),
                                                    m_padc);
              this.m_xtAgencyModelAgentPositionAdherenceResults.Add(ag, po, par1);
            }
          }

          // Adjust position adherence by number of speakers.
          if (this.WeightForSpeakerCount)
          {
            // The same per-speaker division is applied to the agency agent table, with the same
            // result on a zero speaker count.
            this.m_xtAgencyModelAgentPositionAdherenceResults.ForEach(kvpAgentPosition => 
              {
                kvpAgentPosition.Value.AdherenceIntensity.ToList().ForEach(kvpDegree =>
                  {
                    this.m_xtAgencyModelAgentPositionAdherenceResults
                      [kvpAgentPosition.Key.Item1, kvpAgentPosition.Key.Item2].m_dicAdherenceIntensity[kvpDegree.Key]
                      /= this.m_xtAgencyModelAgentPositionAdherenceResults
                      [kvpAgentPosition.Key.Item1, kvpAgentPosition.Key.Item2].SpeakerCount[kvpDegree.Key];
                  });
              });
          }

          // Report progress.
          this.ReportProgress(++iProgress);

          // Add a record for each position in the reference context, where
          // the contributions of argumentation and agency models are weighted by
          // their respective corpus size to compute the correct weighting of support
          // and opposition to a position.
          var dFactorArgumentation = (double)dicArgumentationModels.Count / (dicArgumentationModels.Count + dicAgencyModels.Count);
          var dFactorAgency = (double)dicAgencyModels.Count / (dicArgumentationModels.Count + dicAgencyModels.Count);
          var lstDics = new List<Tuple<Dictionary<Position, PositionAdherenceRecord>, double>>
                          {
                            new Tuple<Dictionary<Position,PositionAdherenceRecord>, double>(this.m_dicArgumentationModelPositionAdherenceResults, dFactorArgumentation),
                            new Tuple<Dictionary<Position,PositionAdherenceRecord>, double>(this.m_dicAgencyModelPositionAdherenceResults, dFactorAgency),
                          };
          foreach (var po in this.ReferenceContext.Positions)
          {
            var nOwnerCount = 
              Common.Extensions.AggregatedRecordSum(lstDics.Select(tu => tu.Item1), po, par => par.OwnerCount);
            var dicAdherenceIntensityByDegree = 
              lstDics.Select(tu => tu.Item1[po].AdherenceIntensity).AggregateDictionaries((a, b) => a + b);
            var dicSpeakerCountByDegree = 
              lstDics.Select(tu => tu.Item1[po].SpeakerCount).AggregateDictionaries((a, b) => a + b);
            this.m_dicAggregatedPositionAdherenceResults.Add(po,
              new PositionAdherenceRecord(nOwnerCount, dicAdherenceIntensityByDegree, dicSpeakerCountByDegree, this.m_padc));

            // SliceColumn gives the agent-to-record map for this position from each agent table.
            // Because every agent and position pair was added above, the [ag] lookups below always
            // find a record.
            var lstAgentDics = new List<Tuple<IReadOnlyDictionary<Agent, PositionAdherenceRecord>, double>> 
              { 
                new Tuple<IReadOnlyDictionary<Agent, PositionAdherenceRecord>,double>(this.m_xtArgumentationModelAgentPositionAdherenceResults.SliceColumn(po), dFactorArgumentation),
                new Tuple<IReadOnlyDictionary<Agent, PositionAdherenceRecord>,double>(this.m_xtAgencyModelAgentPositionAdherenceResults.SliceColumn(po), dFactorAgency),
              };
            foreach (var ag in this.ReferenceContext.Agents)
            {
              nOwnerCount = Common.Extensions.AggregatedRecordSum(lstAgentDics.Select(tu => tu.Item1), ag, par => par.OwnerCount);
              // Degree intensities and speaker counts from both model kinds are summed key by key.
              // For the agent tables these are the per-speaker values when speaker count weighting
              // is on.
              dicAdherenceIntensityByDegree = lstAgentDics.Select(tu => tu.Item1[ag].AdherenceIntensity).AggregateDictionaries((a, b) => a + b);
              dicSpeakerCountByDegree = lstAgentDics.Select(tu => tu.Item1[ag].SpeakerCount).AggregateDictionaries((a, b) => a + b);
              this.m_xtAggregatedAgentPositionAdherenceResults.Add(ag, po,
                new PositionAdherenceRecord(nOwnerCount, dicAdherenceIntensityByDegree, dicSpeakerCountByDegree, this.m_padc));
            }
          }

          // Report progress.
          this.ReportProgress(++iProgress);

          // End the progress reporting.
          this.EndProgressReporting();

          // Return true.
          return true;
        }
        #endregion
      }

  #endregion
}
