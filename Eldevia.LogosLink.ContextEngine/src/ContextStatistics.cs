/*
 * Gathers summary figures over one Context. DoCollect reads counts, depths and adherence totals
 * from the dataset into privately set properties. The averages and hourly rates are computed from
 * those stored values each time they are read. The rates divide by TotalWorkedTime in hours, so
 * they depend on DoCollect having filled both values.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    public class ContextStatistics : SingleDatasetStatistics<Context>
    {
        #region Constructor

        public ContextStatistics(Context cx)
            : base(cx!)
        {
        }

        #endregion

        #region Public environment

        #region General

        public int AnalystCount { get; private set; }
        public TimeSpan TotalWorkedTime { get; private set; }

        #endregion

        #region Issues

        public int IssueCount { get; private set; }
        /// <summary>
        /// An int divided by the double TotalHours is floating-point division; with zero worked
        /// time the result is Infinity, or NaN when the count is also zero.
        /// </summary>
        public double RateIssuesPerHour => IssueCount / TotalWorkedTime.TotalHours;

        #endregion

        #region Themes

        public int ThemeCount { get; private set; }
        public int RootThemeCount { get; private set; }
        public int LeafThemeCount { get; private set; }
        public int MaximumThemeDepth { get; private set; }
        public double AverageThemeDepth { get; private set; }
        public double AverageSubThemesPerTheme { get; private set; }
        public double RateThemesPerHour => ThemeCount / TotalWorkedTime.TotalHours;

        #endregion

        #region Positions

        public int PositionCount { get; private set; }
        /// <summary>
        /// The double cast avoids integer division, so 7 positions over 2 themes gives 3.5, not 3.
        /// With no themes the quotient is Infinity or NaN.
        /// </summary>
        public double AveragePositionsPerTheme => (PositionCount)/(double)ThemeCount;
        public double RatePositionsPerHour => PositionCount / TotalWorkedTime.TotalHours;
        public int DomineeringPositionCount { get; private set; }
        public int ResistingPositionCount { get; private set; }
        public int SignificantlyAcquiescingPositionCount { get; private set; }
        /// <summary>
        /// AdherenceCount is summed over agents in DoCollect; the adherence methods record each
        /// adherence on both its agent and its position, so the same total serves per position.
        /// </summary>
        public double AverageAdherencesPerPosition => (AdherenceCount)/(double)PositionCount;

        #endregion

        #region Agents

        public int AgentCount { get; private set; }
        public int RootAgentCount { get; private set; }
        public int LeafAgentCount { get; private set; }
        public double AverageAgentsPerTheme => AgentCount / (double)ThemeCount;
        public int MaximumAgentDepth { get; private set; }
        public double AverageAgentDepth { get; private set; }
        public double AverageSubAgentsPerAgent { get; private set; }
        public double RateAgentsPerHour => AgentCount / TotalWorkedTime.TotalHours;
        public double AverageAdherencesPerAgent => AdherenceCount / (double)AgentCount;
            
        #endregion

        #region Adherences

        public int AdherenceCount { get; private set; }

        #endregion

        #region Context elements

        /// <summary>
        /// Adherences are not counted as context elements here and are left out of this sum.
        /// </summary>
        public int ContextElementCount => IssueCount + ThemeCount + PositionCount + AgentCount;
        public double RateContextElementsPerHour => ContextElementCount / TotalWorkedTime.TotalHours;

        #endregion

        #endregion

        #region Helper methods

        protected override void DoCollect()
        {
            // General

            AnalystCount = Dataset.EmbeddedTeam.Analysts.Count;
            TotalWorkedTime = Dataset.TotalWorkedTime;

            ContextElementCollection<Agent> ags = Dataset.Agents;

            // Issues

            IssueCount = Dataset.Issues.Count;

            // Themes
            ThemeCount = Dataset.Themes.Count;
            RootThemeCount = Dataset.RootThemes.Count;
            LeafThemeCount = Dataset.Themes.Count(th => th.SubThemes.Count == 0);
            // Max on an empty int sequence throws InvalidOperationException, so it is only taken
            // when themes exist; otherwise MaximumThemeDepth keeps its current value.
            if (ThemeCount > 0)
            {
                MaximumThemeDepth = Dataset.Themes.Max(th => th.Depth);
            }
            AverageThemeDepth = Dataset.Themes.AverageValues(th => th.Depth);
            AverageSubThemesPerTheme = Dataset.Themes.AverageValues(th => th.SubThemes.Count);

            // Positions
            PositionCount = Dataset.Positions.Count;
            // Only IsTrue counts; positions whose TriValue is false or indeterminate are left out
            // of all three counts.
            DomineeringPositionCount = Dataset.Positions.Count(po => po.IsDomineering.IsTrue);
            ResistingPositionCount = Dataset.Positions.Count(po => po.IsResisting.IsTrue);
            SignificantlyAcquiescingPositionCount = Dataset.Positions.Count(po => po.IsSignificantlyAcquiescing.IsTrue);

            // Agents

            AgentCount = ags.Count;
            RootAgentCount = ags.Count(ag => ag.IsRoot);
            // A leaf is an agent without sub-agents, so an agent with no parent and no children
            // counts both as a root and as a leaf.
            LeafAgentCount = ags.Count(ag => ag.SubAgents.Count == 0);
            AdherenceCount = ags.Sum(ag => ag.Adherences.Count);

            if (AgentCount > 0)
            {
                MaximumAgentDepth = ags.Max(ag => ag.Depth);
            }
            AverageAgentDepth = ags.AverageValues(ag => ag.Depth);
            AverageSubAgentsPerAgent = ags.AverageValues(ag => ag.SubAgents.Count);
        }

        #endregion
    }

}
