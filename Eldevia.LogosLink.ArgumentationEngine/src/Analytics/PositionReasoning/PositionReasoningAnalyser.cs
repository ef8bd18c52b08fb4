/*
 * Builds, for each position in an argumentation model, a tree showing which propositions back it
 * and how they are reasoned for. Roots are propositions that adhere to the position. Children are
 * the premises of each proposition's incoming inferences and the sources of its incoming
 * conflicts, followed recursively. Propositions can be narrowed to one speaker and/or one agent
 * first, and cogencies come from running an ArgumentationStructureAnalyser on the same model.
 * Changing either filter discards earlier results. ComposePositionReasoningTable flattens the
 * trees into tab-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionReasoning
{
    public class PositionReasoningAnalyser : DatasetAnalyser<ArgumentationModel>
    {
        private Speaker m_sp;
        private Agent m_ag;
        private Dictionary<Position, Tree<PositionReasoningRecord>> m_dicPositionReasoningResults;

        public PositionReasoningAnalyser(ArgumentationModel arm) : base(arm)
        {
            // Assigning through the properties runs CleanUpResults, so the results dictionary
            // exists before Prepare is called.
            Speaker = null;
            Agent = null;

            Prepare();
        }

        public Speaker Speaker
        {
            get { return m_sp; }
            set
            {
                m_sp = value;
                CleanUpResults();
            }
        }

        public Agent Agent
        {
            get { return m_ag; }
            set
            {
                m_ag = value;
                CleanUpResults();
            }
        }

        /// <summary>
        /// Empty until an analysis succeeds; a new instance replaces it whenever Speaker or Agent
        /// changes.
        /// </summary>
        public IReadOnlyDictionary<Position, Tree<PositionReasoningRecord>> PositionReasoningResults { get { return m_dicPositionReasoningResults; } }

        public string ComposePositionReasoningTable(int iDecimalDigits = 2)
        {
            // Root rows fill the position columns and leave Relation Key blank, because primary
            // records carry no relation. Child rows do the reverse.
            var ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
            ttb.AddColumns("Relationship");
            ttb.AddColumns("Relation Key");
            ttb.AddColumns("Proposition Key", "Proposition Content", "Proposition Cogency", "Proposition Relative Cogency");
            
            foreach(var kvp in PositionReasoningResults)
            {
                foreach(var treno in kvp.Value.RootNodes)
                {
                    ttb.BeginRow();
                    ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
                    ttb.AddRowItems(treno.Content.Relationship);
                    ttb.AddRowItems(string.Empty);
                    // Cogency is always printed with one decimal, and only the relative cogency
                    // uses iDecimalDigits.
                    ttb.AddRowItems(treno.Content.Proposition.Key, treno.Content.Proposition.Content,
                        DataConversion.DoubleToText(treno.Content.Cogency, 1), DataConversion.DoubleToText(treno.Content.RelativeCogency, iDecimalDigits));
                    ttb.EndRow();

                    ComposePositionAdherenceTable_AddRecordRows(ttb, treno.Children, iDecimalDigits);
                }
            }

            return ttb.Text;
        }

        /// <summary>
        /// Writes rows depth-first in pre-order, so each record row is directly followed by the
        /// rows of its own subtree. The cast holds because every non-root node is added by
        /// BuildRecordsTree_Secondary as a SecondaryPositionReasoningRecord.
        /// </summary>
        private static void ComposePositionAdherenceTable_AddRecordRows(TextTableBuilder ttb, IReadOnlyList<TreeNode<PositionReasoningRecord>> trenos, int iDecimalDigits)
        {
            foreach (TreeNode<PositionReasoningRecord> treno in trenos)
            {
                var prrSec = (SecondaryPositionReasoningRecord)treno.Content;
                ttb.BeginRow();
                ttb.AddRowItems(string.Empty, string.Empty, string.Empty);
                ttb.AddRowItems(treno.Content.Relationship);
                ttb.AddRowItems(prrSec.ArgumentationRelation.Key);

                ttb.AddRowItems(treno.Content.Proposition.Key, treno.Content.Proposition.Content,
                        DataConversion.DoubleToText(treno.Content.Cogency, 1), DataConversion.DoubleToText(treno.Content.RelativeCogency, iDecimalDigits));
                ttb.EndRow();
                ComposePositionAdherenceTable_AddRecordRows(ttb, treno.Children, iDecimalDigits);
            }
        }

        protected override void CleanUpResults()
        {
            base.CleanUpResults();
            m_dicPositionReasoningResults = new Dictionary<Position, Tree<PositionReasoningRecord>>();
        }

        protected override bool Analyse()
        {
            // Without an embedded context the analysis fails before any progress reporting starts.
            if(Dataset.EmbeddedContext == null)
            {
                FailMessage = "The argumentation model has no embedded context, so the analytics cannot be carried out.";
                return false;
            }

            IEnumerable<Proposition> propositions = Dataset.Propositions;
            if (Speaker != null)
            {
                // When both filters are set they combine, so a proposition must match the speaker
                // and also be linked to the agent.
                propositions = propositions.Where(prop => prop.Speaker == Speaker);
            }
            if (Agent != null)
            {
                // Agents match by Identifier rather than by reference.
                propositions = propositions.Where(prop => prop.Speaker.LinkedAgents.Any(ag => ag.Identifier == Agent.Identifier));
            }

            // Materialised once so the filters are not re-run. The resulting list also bounds
            // which premises and conflict sources the trees may include.
            List<Proposition> liProps = propositions.ToList();

            // One step for the structure analysis plus one per proposition; for example, 4
            // propositions give 5 steps.
            StartProgressReporting(1 + liProps.Count);
            int iProgressCounter = 0;

            var ars = new ArgumentationStructureAnalyser(Dataset);
            ars.Run();
            // Cogencies are computed over the whole model, not only the filtered propositions.
            var dicCogencies = ars.PropositionArgumentationStructureResults.ToDictionary(kvp => kvp.Key,
                kvp => (kvp.Value.Cogency, kvp.Value.RelativeCogency));
            // A dependency loop leaves the propositions on it and after it without a cogency.
            if (liProps.Any(prop => !dicCogencies.ContainsKey(prop)))
            {
                // Passes on the structure analyser's explanation for the missing cogencies.
                FailMessage = ars.FailMessage;
                return false;
            }
            ReportProgress(++iProgressCounter);

            foreach(Proposition prop in liProps)
            {
                foreach(Adherence ad in prop.LinkedPositionAdherences)
                {
                    // One tree per position, shared by every filtered proposition that adheres to
                    // it.
                    if(!m_dicPositionReasoningResults.TryGetValue(ad.Position, out Tree<PositionReasoningRecord> treno))
                    {
                        treno = new Tree<PositionReasoningRecord>();
                        m_dicPositionReasoningResults.Add(ad.Position, treno);
                    }

                    // Each adherence yields its own subtree that is merged in as further roots. A
                    // proposition reached along several paths therefore appears once per path.
                    Tree<PositionReasoningRecord> trenoNew = BuildRecordsTree(liProps, dicCogencies, ad, prop);
                    treno.AddNodesFromTree(trenoNew);
                }

                ReportProgress(++iProgressCounter);
            }

            EndProgressReporting();

            return true;
        }

        private static Tree<PositionReasoningRecord> BuildRecordsTree(List<Proposition> props, Dictionary<Proposition, (double Cogency, double RelativeCogency)> dicCogencies, Adherence ad, Proposition prop)
        {
            var treno = new Tree<PositionReasoningRecord>();
            TreeNode<PositionReasoningRecord> tn = treno.AddNode(
                new PrimaryPositionReasoningRecord(prop, dicCogencies[prop].Cogency, dicCogencies[prop].RelativeCogency, ad.Degree));

            BuildRecordsTree_Secondary(props, dicCogencies, prop, tn);

            return treno;
        }

        /// <summary>
        /// Only propositions in props are followed, so a premise or conflict source outside the
        /// filter cuts that branch off. Every proposition in props has a cogency because of the
        /// check in Analyse, so the dictionary lookups here cannot miss.
        /// </summary>
        private static void BuildRecordsTree_Secondary(List<Proposition> props, Dictionary<Proposition, (double Cogency, double RelativeCogency)> dicCogencies, Proposition prop, TreeNode<PositionReasoningRecord> trenoParent)
        {
            foreach (Inference inf in prop.IncomingInferences)
            {
                foreach (Proposition propPrem in inf.Premises.Where(props.Contains))
                {
                    TreeNode<PositionReasoningRecord> tn = trenoParent.AddNode(
                                               new SecondaryPositionReasoningRecord(propPrem, dicCogencies[propPrem].Cogency, dicCogencies[propPrem].RelativeCogency, inf));

                    BuildRecordsTree_Secondary(props, dicCogencies, propPrem, tn);
                }
            }
            // Conflicts are handled after inferences, so under each node inference children come
            // before conflict children.
            foreach (Conflict conf in prop.IncomingConflicts)
            {
                if (props.Contains(conf.Source))
                {
                    TreeNode<PositionReasoningRecord> tn = trenoParent.AddNode(
                                               new SecondaryPositionReasoningRecord(conf.Source, dicCogencies[conf.Source].Cogency, dicCogencies[conf.Source].RelativeCogency, conf));

                    BuildRecordsTree_Secondary(props, dicCogencies, conf.Source, tn);
                }
            }
        }
    }
}
