using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionAdherence
{
    /// <summary>Utilised to analyse position adherences in an entire corpus</summary>
    public class PositionAdherenceAnalyser : CorpusAnalyser
    {
        /// <summary>Constructor</summary>
        /// <param name="cor"><see cref="Corpus"/>, over which the analysis is to be conducted</param>
        public PositionAdherenceAnalyser(Corpus cor)
         : base(cor)
        {
            // Each assignment runs CleanUpResults, so all result collections exist before Prepare
            // runs and before any Analyse call.
            Agent = null;
            ContentiousnessExponent = 3;
            Prepare();
        }

        private Agent m_ag;
        /// <summary>Agent, against who position adherence is to be measured</summary>
        public Agent Agent
        {
            get
            {
                return m_ag;
            }
            set
            {
                m_ag = value;
                // Changing the agent drops all earlier results, so results computed for a previous
                // agent are never shown.
                CleanUpResults();
            }
        }

        private double m_dContentiousnessExponent;
        /// <summary>Exponent used for analysing contentiousness</summary>
        public double ContentiousnessExponent
        {
            get
            {
                return m_dContentiousnessExponent;
            }
            set
            {
                m_dContentiousnessExponent = value;
                // Changing the exponent also drops the results, because Contentiousness is
                // computed with it when each record is built.
                CleanUpResults();
            }
        }
        /// <summary>Count of <see cref="ArgumentationModel"/>s, in the corpus</summary>
        public int ArgumentationModelCount { get; private set; }
        private Dictionary<Position, PositionAdherenceRecord> m_dicArgumentationModelPositionAdherenceResults;
        /// <summary>Results pertaining to position adherences, broken down by <see cref="Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence.PositionAdherenceAnalyser"/>, i.e., for arguments in the form of propositions</summary>
        public IReadOnlyDictionary<Position, PositionAdherenceRecord> ArgumentationModelPositionAdherenceResults
        {
            get
            {
                return m_dicArgumentationModelPositionAdherenceResults;
            }
        }
        private CrossTable<Agent, Position, PositionAdherenceRecord> m_xtArgumentationModelAgentPositionAdherenceResults;
        /// <summary>Results pertaining to position adherences by propositional argument makers</summary>
        public CrossTable<Agent, Position, PositionAdherenceRecord> ArgumentationModelAgentPositionAdherenceResults
        {
            get
            {
                return m_xtArgumentationModelAgentPositionAdherenceResults;
            }
        }
        /// <summary>Count of <see cref="AgencyModel"/>s, in the corpus</summary>
        public int AgencyModelCount { get; private set; }
        private Dictionary<Position, PositionAdherenceRecord> m_dicAgencyModelPositionAdherenceResults;
        /// <summary>Results pertaining to position adherences, broken down by <see cref="Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence.PositionAdherenceAnalyser"/>, i.e., for arguments in the form of responses</summary>
        public IReadOnlyDictionary<Position, PositionAdherenceRecord> AgencyModelPositionAdherenceResults
        {
            get
            {
                return m_dicAgencyModelPositionAdherenceResults;
            }
        }
        private CrossTable<Agent, Position, PositionAdherenceRecord> m_xtAgencyModelAgentPositionAdherenceResults;
        /// <summary>Results pertaining to position adherences by response part makers</summary>
        public CrossTable<Agent, Position, PositionAdherenceRecord> AgencyModelAgentPositionAdherenceResults
        {
            get
            {
                return m_xtAgencyModelAgentPositionAdherenceResults;
            }
        }
        private Dictionary<Position, PositionAdherenceRecord> m_dicAggregatedPositionAdherenceResults;
        /// <summary>Results pertaining to position adherences, aggregated over all <see cref="ArgumentationModel"/>s and <see cref="AgencyModel"/>s</summary>
        public IReadOnlyDictionary<Position, PositionAdherenceRecord> AggregatedPositionAdherenceResults
        {
            get
            {
                return m_dicAggregatedPositionAdherenceResults;
            }
        }
        private CrossTable<Agent, Position, PositionAdherenceRecord> m_xtAggregatedAgentPositionAdherenceResults;
        /// <summary>Results pertaining to position adherences by agents, aggregated over all <see cref="ArgumentationModel"/>s and <see cref="AgencyModel"/>s</summary>
        public CrossTable<Agent, Position, PositionAdherenceRecord> AggregatedAgentPositionAdherenceResults
        {
            get
            {
                return m_xtAggregatedAgentPositionAdherenceResults;
            }
        }

        /// <inheritdoc/>
        public override void Prepare()
        {
            base.Prepare();
            // The base preparation runs first. The reference context is then taken after it, and
            // Analyse checks it for null.
            ReferenceContext = GetReferenceContext();
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position adherence in <see cref="ArgumentationModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeArgumentationModelPositionAdherenceTable(int iDecimalDigits = 2)
        {
            return ComposePositionAdherenceTableImpl(m_dicArgumentationModelPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position degree adherence in <see cref="ArgumentationModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeArgumentationModelPositionDegreeAdherenceTable(int iDecimalDigits = 2)
        {
            return ComposePositionDegreeAdherenceTableImpl(m_dicArgumentationModelPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position adherence by agent in <see cref="ArgumentationModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeArgumentationModelPositionAdherenceByAgentTable(int iDecimalDigits = 2)
        {
            return ComposePositionAdherenceByAgentTableImpl(m_xtArgumentationModelAgentPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position degree adherence by agent in <see cref="ArgumentationModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeArgumentationModelPositionDegreeAdherenceByAgentTable(int iDecimalDigits = 2)
        {
            return ComposePositionDegreeAdherenceByTableTableImpl(m_xtArgumentationModelAgentPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position adherence in <see cref="AgencyModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeAgencyModelPositionAdherenceTable(int iDecimalDigits = 2)
        {
            return ComposePositionAdherenceTableImpl(m_dicAgencyModelPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position degree adherence in <see cref="AgencyModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeAgencyModelPositionDegreeAdherenceTable(int iDecimalDigits = 2)
        {
            return ComposePositionDegreeAdherenceTableImpl(m_dicAgencyModelPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position adherence by agent in <see cref="AgencyModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeAgencyModelPositionAdherenceByAgentTable(int iDecimalDigits = 2)
        {
            return ComposePositionAdherenceByAgentTableImpl(m_xtAgencyModelAgentPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position degree adherence by agent in <see cref="AgencyModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeAgencyModelPositionDegreeAdherenceByAgentTable(int iDecimalDigits = 2)
        {
            return ComposePositionDegreeAdherenceByTableTableImpl(m_xtAgencyModelAgentPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position adherence in all <see cref="ArgumentationModel"/>s and <see cref="AgencyModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeAggregatedPositionAdherenceTable(int iDecimalDigits = 2)
        {
            return ComposePositionAdherenceTableImpl(m_dicAggregatedPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position degree adherence in all <see cref="ArgumentationModel"/>s and <see cref="AgencyModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeAggregatedPositionDegreeAdherenceTable(int iDecimalDigits = 2)
        {
            return ComposePositionDegreeAdherenceTableImpl(m_dicAggregatedPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position adherence by agent in all <see cref="ArgumentationModel"/>s and <see cref="AgencyModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeAggregatedPositionAdherenceByAgentTable(int iDecimalDigits = 2)
        {
            return ComposePositionAdherenceByAgentTableImpl(m_xtAggregatedAgentPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position degree adherence by agent in all <see cref="ArgumentationModel"/>s and <see cref="AgencyModel"/>s</summary>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        public string ComposeAggregatedPositionDegreeAdherenceByAgentTable(int iDecimalDigits = 2)
        {
            return ComposePositionDegreeAdherenceByTableTableImpl(m_xtAggregatedAgentPositionAdherenceResults, iDecimalDigits);
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position adherence</summary>
        /// <param name="dicData">Base data</param>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        private static string ComposePositionAdherenceTableImpl(Dictionary<Position, PositionAdherenceRecord> dicData, int iDecimalDigits)
        {
            var ttb = new TextTableBuilder("\t");
            ttb.AddColumns(["Position Key",
                            "Position Identifier",
                            "Position Statement"]);
            ttb.AddColumns(["Support Adherences",
                            "Opposition Adherences",
                            "Overall Adherences"]);
            ttb.AddColumns(["Relative Support",
                            "Relative Opposition",
                            "Relative Adherence",
                            "Contentiousness"]);
            // Rows are sorted by position Id, so the output order does not depend on dictionary
            // insertion order.
            foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();
                ttb.AddRowItems([kvp.Key.Key,
                                 kvp.Key.Identifier,
                                 kvp.Key.Statement]);
                ttb.AddRowItems([DataConversion.DoubleToText(kvp.Value.SupportAdherence, iDecimalDigits),
                                 DataConversion.DoubleToText(kvp.Value.OppositionAdherence, iDecimalDigits),
                                 DataConversion.DoubleToText(kvp.Value.OverallAdherence, iDecimalDigits)]);
                ttb.AddRowItems([DataConversion.DoubleToText(kvp.Value.RelativeSupport, iDecimalDigits),
                                 DataConversion.DoubleToText(kvp.Value.RelativeOpposition, iDecimalDigits),
                                 DataConversion.DoubleToText(kvp.Value.RelativeOverall, iDecimalDigits),
                                 DataConversion.DoubleToText(kvp.Value.Contentiousness, iDecimalDigits)]);
                ttb.EndRow();
            }

            return ttb.Text;
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position degree adherence</summary>
        /// <param name="dicData">Base data</param>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        private static string ComposePositionDegreeAdherenceTableImpl(Dictionary<Position, PositionAdherenceRecord> dicData, int iDecimalDigits)
        {
            var ttb = new TextTableBuilder("\t");
            ttb.AddColumns(["Position Key",
                            "Position Identifier",
                            "Position Statement",
                            "Degree"]);
            ttb.AddColumns(["Adherence Count",
                            "Adherence Relative"]);
            foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.Id))
            {
                // Rows are written one per degree key in AdherenceCount. AdherenceRelative must
                // have the same keys, or the indexer throws.
                foreach (var kvpAdhCount in kvp.Value.AdherenceCount)
                {
                    ttb.BeginRow();
                    ttb.AddRowItems([kvp.Key.Key,
                                     kvp.Key.Identifier,
                                     kvp.Key.Statement,
                                     BetterEnums.AdherenceDegreeEnum.AllItems[kvpAdhCount.Key].Text]);
                    ttb.AddRowItems([DataConversion.Int32ToTextCount(kvpAdhCount.Value),
                                     DataConversion.DoubleToText(kvp.Value.AdherenceRelative[kvpAdhCount.Key], iDecimalDigits)]);
                    ttb.EndRow();
                }
            }

            return ttb.Text;
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position adherence by agent</summary>
        /// <param name="xtData">Base data</param>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        private static string ComposePositionAdherenceByAgentTableImpl(CrossTable<Agent, Position, PositionAdherenceRecord> xtData, int iDecimalDigits)
        {
            var ttb = new TextTableBuilder("\t");
            ttb.AddColumns(["Agent Key",
                            "Agent Identifier",
                            "Agent Full Name"]);
            ttb.AddColumns(["Position Key",
                            "Position Identifier",
                            "Position Statement"]);
            ttb.AddColumns(["Support Adherences",
                            "Opposition Adherences",
                            "Overall Adherences"]);
            ttb.AddColumns(["Relative Support",
                            "Relative Opposition",
                            "Relative Adherence",
                            "Contentiousness"]);
            // Agents and then positions are sorted by Id, so the tab-separated output is stable
            // between runs.
            foreach (var kvpAgent in xtData.Rows.OrderBy(kvp => kvp.Key.Id))
            {
                foreach (var kvpPosition in kvpAgent.Value.OrderBy(kvp => kvp.Key.Id))
                {
                    ttb.BeginRow();
                    ttb.AddRowItems([kvpAgent.Key.Key,
                                     kvpAgent.Key.Identifier,
                                     kvpAgent.Key.FullName]);
                    ttb.AddRowItems([kvpPosition.Key.Key,
                                     kvpPosition.Key.Identifier,
                                     kvpPosition.Key.Statement]);
                    ttb.AddRowItems([DataConversion.DoubleToText(kvpPosition.Value.SupportAdherence, iDecimalDigits),
                                     DataConversion.DoubleToText(kvpPosition.Value.OppositionAdherence, iDecimalDigits),
                                     DataConversion.DoubleToText(kvpPosition.Value.OverallAdherence, iDecimalDigits)]);
                    ttb.AddRowItems([DataConversion.DoubleToText(kvpPosition.Value.RelativeSupport, iDecimalDigits),
                                     DataConversion.DoubleToText(kvpPosition.Value.RelativeOpposition, iDecimalDigits),
                                     DataConversion.DoubleToText(kvpPosition.Value.RelativeOverall, iDecimalDigits),
                                     DataConversion.DoubleToText(kvpPosition.Value.Contentiousness, iDecimalDigits)]);
                    ttb.EndRow();
                }
            }

            return ttb.Text;
        }

        /// <summary>Composes a text table containing all counts and relative numbers pertaining to position degree adherence by agent</summary>
        /// <param name="xtData">Base data</param>
        /// <param name="iDecimalDigits">Number of decimal digits used for rendering</param>
        /// <returns>Suitable text</returns>
        private static string ComposePositionDegreeAdherenceByTableTableImpl(CrossTable<Agent, Position, PositionAdherenceRecord> xtData, int iDecimalDigits)
        {
            var ttb = new TextTableBuilder("\t");
            ttb.AddColumns(["Agent Key",
                            "Agent Identifier",
                            "Agent Full Name"]);
            ttb.AddColumns(["Position Key",
                            "Position Identifier",
                            "Position Statement",
                            "Degree"]);
            ttb.AddColumns(["Adherence Count",
                            "Adherence Relative"]);
            foreach (var kvpAgent in xtData.Rows.OrderBy(kvp => kvp.Key.Id))
            {   
                foreach (var kvpPosition in kvpAgent.Value.OrderBy(kvp => kvp.Key.Id))
                {
                    // There is one row per agent, position and degree. An agent with 4 positions
                    // and 5 degrees gives 20 rows.
                    foreach (var kvpAdhCount in kvpPosition.Value.AdherenceCount)
                    {
                        ttb.BeginRow();
                        ttb.AddRowItems([kvpAgent.Key.Key,
                                            kvpAgent.Key.Identifier,
                                            kvpAgent.Key.FullName]);
                        ttb.AddRowItems([kvpPosition.Key.Key,
                                        kvpPosition.Key.Identifier,
                                        kvpPosition.Key.Statement,
                                        BetterEnums.AdherenceDegreeEnum.AllItems[kvpAdhCount.Key].Text]);
                        ttb.AddRowItems([DataConversion.Int32ToTextCount(kvpAdhCount.Value),
                                            DataConversion.DoubleToText(kvpPosition.Value.AdherenceRelative[kvpAdhCount.Key], iDecimalDigits)]);
                        ttb.EndRow();
                    }
                }
            }

            return ttb.Text;
        }

        /// <inheritdoc/>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();
            // Counts and collections are reset to empty rather than null, so the table methods
            // return header-only text before any analysis.
            ArgumentationModelCount = 0;
            m_dicArgumentationModelPositionAdherenceResults = [];
            m_xtArgumentationModelAgentPositionAdherenceResults = new CrossTable<Agent, Position, PositionAdherenceRecord>();
            AgencyModelCount = 0;
            m_dicAgencyModelPositionAdherenceResults = [];
            m_xtAgencyModelAgentPositionAdherenceResults = new CrossTable<Agent, Position, PositionAdherenceRecord>();
            m_dicAggregatedPositionAdherenceResults = [];
            m_xtAggregatedAgentPositionAdherenceResults = new CrossTable<Agent, Position, PositionAdherenceRecord>();
        }

        /// <inheritdoc/>
        protected override bool Analyse()
        {
            // ReferenceContext is set in Prepare. If it is null, there are no reference positions
            // or agents to iterate, so the analysis stops with a message.
            if (ReferenceContext == null)
            {
                FailMessage = "A reference context for the active documents could not be determined, so the analytics cannot be carried out.";
                return false;
            }

            // Only documents that have a model file and whose loaded model has an embedded context
            // take part. Documents without one are left out silently rather than failing the run.
            var lstArgumentationModels = Dataset.ActiveDocuments.Where(doc => doc.ArgumentationModelFile != null).Select(doc => doc.GetArgumentationModel()).Where(arm => arm.EmbeddedContext != null).ToList();
            var lstAgencyModels = Dataset.ActiveDocuments.Where(doc => doc.AgencyModelFile != null).Select(doc => doc.GetAgencyModel()).Where(aym => aym.EmbeddedContext != null).ToList();
            // The analysis can go on with only one kind of model. It stops only when both lists
            // are empty, which also keeps the later denominators above zero.
            if (lstArgumentationModels.Count == 0 && lstAgencyModels.Count == 0)
            {
                FailMessage = "There are no argumentation or agency models with an embedded context in the corpus, so the analytics cannot be carried out.";
                return false;
            }

            // The total is one step per argumentation model and one per agency model, plus three
            // summary steps. AnalyseDatasets advances iSoFar per dataset through the ref
            // parameter, and each block below adds one step. For example, 3 argumentation models
            // and 2 agency models give 3 + 1 + 2 + 1 + 1 = 8.
            StartProgressReporting(lstArgumentationModels.Count + 1 + lstAgencyModels.Count + 1 + 1);
            var iSoFar = 0;

            ArgumentationModelCount = lstArgumentationModels.Count;
            // Each per-model analyser gets this corpus analyser's Agent and
            // ContentiousnessExponent, so its per-model records use the same settings as the
            // summed records built here.
            var dicArgumentationModelAnalysers = AnalyseDatasets(lstArgumentationModels, arm => new Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence.PositionAdherenceAnalyser(arm) 
                                                                                                                                {
                                                                                                                                    Speaker = null,
                                                                                                                                    Agent = Agent,
                                                                                                                                    ContentiousnessExponent = ContentiousnessExponent
                                                                                                                                }, ref iSoFar);
            // A null result means the per-model analysis did not complete. Analyse then returns
            // false and leaves the results already gathered as they are.
            if (dicArgumentationModelAnalysers == null)
            {
                return false;
            }

            foreach (var pos in ReferenceContext.Positions)
            {
                // Records whose RelativeOverall is NaN are left out, so they add no counts to the
                // sum. Matching is by Identifier because each model carries its own Position
                // objects.
                var parPos = dicArgumentationModelAnalysers.Values.SelectMany(ana => ana.PositionAdherenceResults.Where(kvp => kvp.Key.Identifier == pos.Identifier).Select(kvp => kvp.Value)).Where(par => !double.IsNaN(par.RelativeOverall));
                // The owner count is the total number of propositions over all analysed models,
                // not only those that mention this position. For example, models with 40 and 60
                // propositions give 100 for every position.
                var parSumPos = new PositionAdherenceRecord(dicArgumentationModelAnalysers.Values.Sum(ana => ana.Dataset.Propositions.Count),
                                                            ContentiousnessExponent,
                                                            parPos.Select(par => par.AdherenceCount).AggregateDictionaries((a, b) => a + b)); ;
                m_dicArgumentationModelPositionAdherenceResults.Add(pos, parSumPos);

                var dicAgents = new Dictionary<Agent, PositionAdherenceRecord>();
                foreach (var ana in dicArgumentationModelAnalysers.Values)
                {
                    // Positions in each model's embedded context are separate objects from those
                    // in ReferenceContext, so they are matched by Identifier rather than by
                    // reference. When a model has no column for this position, FirstOrDefault
                    // returns a default pair whose Value is null, and the check below skips that
                    // model.
                    var kvpFirst = ana.PositionAdherenceResultsByAgent.Columns.FirstOrDefault(kvp => kvp.Key.Identifier == pos.Identifier);
                    var dicAgentsForPosition = kvpFirst.Value;
                    if (dicAgentsForPosition == null)
                    {
                        continue;
                    }
                    // Dictionary.Add throws on a duplicate key, so an Agent object must appear for
                    // this position in at most one model analyser. Agents are merged by Identifier
                    // only in the loop below, not here.
                    dicAgentsForPosition.ForEach(kvp => dicAgents.Add(kvp.Key, kvp.Value));
                }

                foreach (var ag in ReferenceContext.Agents)
                {
                    // Agents from different models are distinct objects that share an Identifier,
                    // so their records are gathered by Identifier and summed. For example, an
                    // agent with records of 5 and 7 propositions in two models gets a sum of 12.
                    var parAgent = dicAgents.Where(kvp => kvp.Key.Identifier == ag.Identifier).Select(kvp => kvp.Value);
                    parAgent = parAgent.Where(par => !double.IsNaN(par.RelativeOverall));
                    // Every reference agent gets an entry for every reference position, even when
                    // no record matches and the sum is 0. The aggregation step below relies on
                    // this when it indexes by agent.
                    var parSumAgent = new PositionAdherenceRecord(parAgent.Sum(par => par.PropositionCount),
                                                                  ContentiousnessExponent,
                                                                  parAgent.Select(par => par.AdherenceCount).AggregateDictionaries((a, b) => a + b));
                    m_xtArgumentationModelAgentPositionAdherenceResults.Add(ag, pos, parSumAgent);
                }
            }

            ReportProgress(++iSoFar);

            AgencyModelCount = lstAgencyModels.Count;
            var dicAgencyModelAnalysers = AnalyseDatasets(lstAgencyModels, aym => new Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence.PositionAdherenceAnalyser(aym) 
                                                                                                                                {
                                                                                                                                    Speaker = null,
                                                                                                                                    Agent = Agent,
                                                                                                                                    ContentiousnessExponent = ContentiousnessExponent
                                                                                                                                }, ref iSoFar);
            if (dicAgencyModelAnalysers == null)
            {
                return false;
            }

            foreach (var pos in ReferenceContext.Positions)
            {
                var parPos = dicAgencyModelAnalysers.Values.SelectMany(ana => ana.PositionAdherenceResults.Where(kvp => kvp.Key.Identifier == pos.Identifier).Select(kvp => kvp.Value)).Where(par => !double.IsNaN(par.RelativeOverall));
                // The owner count for agency models is the sum, over all analysers, of the value
                // computed from each analyser's Responses.
                var parSumPos = new PositionAdherenceRecord(dicAgencyModelAnalysers.Values.Sum(ana => ana.Dataset.Responses.SelectMany(re => re.ResponseParts).Count()),
                                                            ContentiousnessExponent,
                                                            parPos.Select(par => par.AdherenceCount).AggregateDictionaries((a, b) => a + b));
                m_dicAgencyModelPositionAdherenceResults.Add(pos, parSumPos);

                var dicAgents = new Dictionary<Agent, PositionAdherenceRecord>();
                foreach (var ana in dicAgencyModelAnalysers.Values)
                {
                    var dicAgentsForPosition = ana.PositionAdherenceResultsByAgent.Columns.FirstOrDefault(kvp => kvp.Key.Identifier == pos.Identifier).Value;
                    if (dicAgentsForPosition == null)
                    {
                        continue;
                    }
                    // This has the same rule as the argumentation block: Dictionary.Add throws if
                    // one Agent object appears for this position in more than one analyser.
                    dicAgentsForPosition.ForEach(kvp => dicAgents.Add(kvp.Key, kvp.Value));
                }

                foreach (var ag in ReferenceContext.Agents)
                {
                    var parAgent = dicAgents.Where(kvp => kvp.Key.Identifier == ag.Identifier).Select(kvp => kvp.Value);
                    parAgent = parAgent.Where(par => !double.IsNaN(par.RelativeOverall));
                    // Per-agent owner counts come from ResponsePartCount here, while the
                    // argumentation block uses PropositionCount.
                    var parSumAgent = new PositionAdherenceRecord(parAgent.Sum(par => par.ResponsePartCount),
                                                                  ContentiousnessExponent,
                                                                  parAgent.Select(par => par.AdherenceCount).AggregateDictionaries((a, b) => a + b));
                    m_xtAgencyModelAgentPositionAdherenceResults.Add(ag, pos, parSumAgent);
                }
            }

            ReportProgress(++iSoFar);

            // The denominator cannot be zero, because Analyse has already returned when both lists
            // are empty. For example, 3 argumentation and 1 agency model give factors of 0.75 and
            // 0.25, and the two factors always add up to 1.
            double dModelsFactorA = (double)lstArgumentationModels.Count / (double)(lstArgumentationModels.Count + lstAgencyModels.Count);
            double dModelsFactorAy = (double)lstAgencyModels.Count / (double)(lstArgumentationModels.Count + lstAgencyModels.Count);
            var lstStages = new List<(Dictionary<Position, PositionAdherenceRecord> Result, double ModelsFactor)>
            {
                (m_dicArgumentationModelPositionAdherenceResults, dModelsFactorA),
                (m_dicAgencyModelPositionAdherenceResults, dModelsFactorAy)
            };
            foreach (var pos in ReferenceContext.Positions)
            {
                // Both stage dictionaries contain every reference position, because both blocks
                // above add one entry per position. This means the indexing in the next line
                // cannot miss a key.
                var iAggregatedSum = lstStages.Select(tu => tu.Result).AggregatedRecordSum(pos, par => par.OwnerCount);
                // Degree counts from both model kinds are added key by key. For example, a degree
                // counted 4 times in argumentation models and 2 times in agency models gives 6.
                var dicAggregatedAdherenceCount = lstStages.Select(tu => tu.Result[pos].AdherenceCount).AggregateDictionaries((a, b) => a + b);
                m_dicAggregatedPositionAdherenceResults.Add(pos, new PositionAdherenceRecord(iAggregatedSum, ContentiousnessExponent, dicAggregatedAdherenceCount));

                var lstAgentStages = new List<(IReadOnlyDictionary<Agent, PositionAdherenceRecord> Result, double ModelsFactor)> 
                {
                    (m_xtArgumentationModelAgentPositionAdherenceResults.SliceColumn(pos), dModelsFactorA),
                    (m_xtAgencyModelAgentPositionAdherenceResults.SliceColumn(pos), dModelsFactorAy)
                };
                foreach (var ag in ReferenceContext.Agents)
                {
                    // Both column slices hold every reference agent for this position, because
                    // both blocks above add one record for every agent and position pair.
                    // Result[ag] therefore finds every agent.
                    var iAggregatedSumAgent = lstAgentStages.Select(tu => tu.Result).AggregatedRecordSum(ag, par => par.OwnerCount);
                    var dicAggregatedAdherenceCountAgent = lstAgentStages.Select(tu => tu.Result[ag].AdherenceCount).AggregateDictionaries((a, b) => a + b);
                    m_xtAggregatedAgentPositionAdherenceResults.Add(ag, pos, new PositionAdherenceRecord(iAggregatedSumAgent, ContentiousnessExponent, dicAggregatedAdherenceCountAgent));
                }
            }
            ReportProgress(++iSoFar);

            EndProgressReporting();
            return true;
        }
    }
}
