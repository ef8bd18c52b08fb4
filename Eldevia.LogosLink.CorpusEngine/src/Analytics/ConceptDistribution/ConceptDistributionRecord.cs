using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.ConceptDistribution;

/// <summary>
/// Encapsulates the record of a single <seealso cref="Concept"/>'s distribution in a discourse.
/// </summary>
public record ConceptDistributionRecord
    {
    /// <summary>
    /// Insertion order is kept and points are never removed. Every derived property recomputes from
    /// this list on each read. Shares divide by the point count, so a point with several agents
    /// counts once per agent: with 4 points where one has 2 agents, agent shares sum to 1.25.
    /// Reading role frequencies requires every point's role to be set.
    /// </summary>
    private readonly List<ConceptDistributionPointRecord> m_cdprs;

    /// <summary>
    /// Only this assembly can create records and add points. Callers outside it get a read-only
    /// view.
    /// </summary>
    internal ConceptDistributionRecord() =>
        m_cdprs = new List<ConceptDistributionPointRecord>();

    /// <summary>
    /// Gets the <seealso cref="ConceptDistributionPointRecord"/>s in the record.
    /// </summary>
    public IReadOnlyList<ConceptDistributionPointRecord> Points => m_cdprs;

    /// <summary>
    /// Gets the earliest <seealso cref="ConceptDistributionPointRecord"/>.
    /// </summary>
    public ConceptDistributionPointRecord EarliestPoint =>
        Points.MinBy(cdpr => cdpr.DiscourseLocation);

    /// <summary>
    /// Gets the latest <seealso cref="ConceptDistributionPointRecord"/>.
    /// </summary>
    public ConceptDistributionPointRecord LatestPoint =>
        Points.MaxBy(cdpr => cdpr.DiscourseLocation);

    /// <summary>
    /// Gets a <seealso cref="IReadOnlyDictionary{TKey, TValue}"/> of the frequency of <seealso cref="Agent"/>s in the distribution.
    /// </summary>
    public IReadOnlyDictionary<Agent, (int frequencyCount, double ratio)> AgentFrequencies =>
        Points.SelectMany(cdpr => cdpr.Agents).
                        GroupBy(ag => ag).
                        ToDictionary(grp => grp.Key,
                                     grp => (grp.Count(), (double)grp.Count() / Points.Count));

    /// <summary>
    /// Gets a <seealso cref="IReadOnlyDictionary{TKey, TValue}"/> of the frequency of <seealso cref="ArgumentationRole"/>s in the distribution.
    /// </summary>
    public IReadOnlyDictionary<ArgumentationRole, (int frequencyCount, double ratio)> ArgumentationRoleFrequencies =>
        Points.Select(cdpr => cdpr.ArgumentationRole!.Value).
                        GroupBy(ar => ar).
                        ToDictionary(grp => grp.Key,
                                     grp => (grp.Count(), (double)grp.Count() / Points.Count));

    /// <summary>
    /// Adds a <seealso cref="ConceptDistributionPointRecord"/> to the record.
    /// </summary>
    internal void AddPoint(ConceptDistributionPointRecord cdpr) =>
        m_cdprs.Add(cdpr);
    }
