/*
 * Builds counts, averages and hourly rates over a set of Context datasets. DoCollect walks the
 * inherited Datasets, flattens each context's issues, themes, positions and agents, counts
 * elements distinct by Identifier so an element shared by several contexts counts once, and stores
 * the results in the privately set properties. The ratio properties are computed on every read
 * from those stored values, so they reflect whatever DoCollect last stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.ContextEngine;

public class AggregateContextStatistics : AggregateDatasetStatistics<Context>
{
    public AggregateContextStatistics(IEnumerable<Context> cxs) : base(cxs)
    {
    }

    public int ContextCount { get; private set; }

    public TimeSpan TotalWorkedTime { get; private set; }

    public double AverageAnalystsPerContext { get; private set; }

    public TimeSpan AverageWorkedTimePerContext { get; private set; }

    public int IssueCount { get; private set; }

    /// <summary>
    /// The casts make these double divisions, so a zero ContextCount, ThemeCount, AgentCount,
    /// PositionCount or worked time yields Infinity or NaN instead of throwing.
    /// </summary>
    public double AverageIssuesPerContext => IssueCount / (double)ContextCount;

    public double RateIssuesPerHour => IssueCount / TotalWorkedTime.TotalHours;

    public int ThemeCount { get; private set; }

    public double AverageThemesPerContext => ThemeCount / (double)ContextCount;

    public int RootThemeCount { get; private set; }

    public int LeafThemeCount { get; private set; }

    public int MaximumThemeDepth { get; private set; }

    public double AverageThemeDepth { get; private set; }

    public double AverageSubThemesPerTheme { get; private set; }

    public double RateThemesPerHour => ThemeCount / TotalWorkedTime.TotalHours;

    public int PositionCount { get; private set; }

    public double AveragePositionsPerContext => PositionCount / (double)ContextCount;

    public double AveragePositionsPerTheme => PositionCount / (double)ThemeCount;

    public double RatePositionsPerHour => PositionCount / TotalWorkedTime.TotalHours;

    public int DomineeringPositionCount { get; private set; }

    public int ResistingPositionCount { get; private set; }

    public int SignificantlyAcquiescingPositionCount { get; private set; }

    public double AverageAdherencesPerPosition => AdherenceCount / (double)PositionCount;

    public int AgentCount { get; private set; }

    public double AverageAgentsPerContext => AgentCount / (double)ContextCount;

    public int RootAgentCount { get; private set; }

    public int LeafAgentCount { get; private set; }

    public double AverageAgentsPerTheme => AgentCount / (double)ThemeCount;

    public int MaximumAgentDepth { get; private set; }

    public double AverageAgentDepth { get; private set; }

    public double AverageSubAgentsPerAgent { get; private set; }

    public double RateAgentsPerHour => AgentCount / TotalWorkedTime.TotalHours;

    public double AverageAdherencesPerAgent => AdherenceCount / (double)AgentCount;

    public int AdherenceCount { get; private set; }

    public double AverageAdherencesPerContext => AdherenceCount / (double)ContextCount;

    public int ContextElementCount => ThemeCount + PositionCount + AgentCount;

    public double AverageContextElementsPerContext => ContextElementCount / (double)ContextCount;

    public double RateContextElementsPerHour => ContextElementCount / TotalWorkedTime.TotalHours;

    protected override void DoCollect()
    {
        // Global statistics
        ContextCount = Datasets.Count();

        // Enumerable.Average throws InvalidOperationException on an empty sequence, so collecting
        // over no contexts fails here.
        AverageAnalystsPerContext = Datasets.Average(ds => ds.EmbeddedTeam.Analysts.Count);

        TotalWorkedTime = TimeSpan.FromTicks(Datasets.Sum(ds => ds.EmbeddedTeam.TotalWorkedTime.Ticks));
        // The division is in double and Convert.ToInt64 rounds half to even: 10 ticks over 4
        // contexts gives 2.5, stored as 2 ticks.
        AverageWorkedTimePerContext = TimeSpan.FromTicks(Convert.ToInt64(TotalWorkedTime.Ticks / (double)ContextCount));

        // These lists keep duplicates across contexts; counts below deduplicate them, but the
        // maxima and averages further down use every occurrence.
        List<Theme> ths = Datasets.SelectMany(cx => cx.Themes).ToList();
        List<Position> pos = Datasets.SelectMany(cx => cx.Positions).ToList();
        List<Agent> ags = Datasets.SelectMany(cx => cx.Agents).ToList();

        IssueCount = Datasets.SelectMany(cx => cx.Issues).DistinctBy(iss => iss.Identifier).Count();

        ThemeCount = ths.DistinctBy(th => th.Identifier).Count();
        RootThemeCount = Datasets.SelectMany(cx => cx.RootThemes).DistinctBy(th => th.Identifier).Count();
        // The leaf filter runs before DistinctBy, so an identifier counts as a leaf if any of its
        // occurrences has no sub-themes.
        LeafThemeCount = ths.Where(th => th.SubThemes.Count == 0).DistinctBy(th => th.Identifier).Count();

        PositionCount = pos.DistinctBy(po => po.Identifier).Count();
        DomineeringPositionCount = pos.Where(po => po.IsDomineering.IsTrue).DistinctBy(po => po.Identifier).Count();
        ResistingPositionCount = pos.Where(po => po.IsResisting.IsTrue).DistinctBy(po => po.Identifier).Count();
        SignificantlyAcquiescingPositionCount = pos.Where(po => po.IsSignificantlyAcquiescing.IsTrue).DistinctBy(po => po.Identifier).Count();

        AgentCount = ags.DistinctBy(ag => ag.Identifier).Count();
        RootAgentCount = ags.Where(ag => ag.IsRoot).DistinctBy(ag => ag.Identifier).Count();
        LeafAgentCount = ags.Where(ag => ag.SubAgents.Count == 0).DistinctBy(ag => ag.Identifier).Count();

        // Not deduplicated: an agent appearing in two contexts contributes its adherences twice.
        AdherenceCount = ags.Sum(ag => ag.Adherences.Count);

        // Max throws on an empty sequence, hence the guard; with no themes the property keeps its
        // previous value, initially 0.
        if (ThemeCount > 0)
            MaximumThemeDepth = ths.Max(th => th.Depth);
        AverageThemeDepth = MathOperations.AverageValues(ths, th => th.Depth);
        AverageSubThemesPerTheme = MathOperations.AverageValues(ths, th => th.SubThemes.Count);

        if (AgentCount > 0)
            MaximumAgentDepth = ags.Max(ag => ag.Depth);
        AverageAgentDepth = MathOperations.AverageValues(ags, ag => ag.Depth);
        AverageSubAgentsPerAgent = MathOperations.AverageValues(ags, ag => ag.SubAgents.Count);
    }
}
