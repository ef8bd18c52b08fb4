using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptDistribution
{
    /// <summary>Concept distribution analysis records for a certain <see cref="Concept"/>.</summary>
    public record ConceptDistributionRecord
    {
        /// <summary>
        /// Points are kept in the order added. The analyser adds them in locution order, and
        /// PointRanges depends on that order ascending by LocutionIndex.
        /// </summary>
        private readonly List<ConceptDistributionPointRecord> m_cdprs;

        #region Constructor and Properties

            /// <summary>Initialises a new instance of the ConceptDistributionRecord class.</summary>
            internal ConceptDistributionRecord()
            {
                // A record may stay empty. Then EarliestPoint and LatestPoint return null through
                // MinBy and MaxBy, and the frequency dictionaries are empty, so their division by
                // Points.Count never runs with zero.
                m_cdprs = new List<ConceptDistributionPointRecord>();
            }

            /// <summary>The individual distribution analysis points.</summary>
            public IReadOnlyList<ConceptDistributionPointRecord> Points => m_cdprs;

            /// <summary>The distribution analysis point corresponding to the earliest locution.</summary>
            public ConceptDistributionPointRecord EarliestPoint => Points.MinBy(cdpr => cdpr.LocutionIndex);

            /// <summary>The distribution analysis point corresponding to the latest locution.</summary>
            public ConceptDistributionPointRecord LatestPoint => Points.MaxBy(cdpr => cdpr.LocutionIndex);

            /// <summary>The distribution analysis points organised into the successive enumerator ranges in which they occur if they occur in contiguous ranges (as pairs, so
            /// that if the range in question contains only one point, both points make up the value).</summary>
            public IReadOnlyList<(ConceptDistributionPointRecord PointRangeFirst, ConceptDistributionPointRecord PointRangeLast)> PointRanges
            {
                // This is recomputed on every read. Consecutive points whose indices rise by
                // exactly one share a range, e.g. indices 3, 4, 5, 9 give (3, 5) and (9, 9).
                get
                {
                    List<(ConceptDistributionPointRecord PointRangeFirst, ConceptDistributionPointRecord PointRangeLast)> lstPointRanges = new List<(ConceptDistributionPointRecord PointRangeFirst, ConceptDistributionPointRecord PointRangeLast)>();
                    if(Points.Count == 0)
                        return lstPointRanges;

                    ConceptDistributionPointRecord cdprCurRangeFirst = Points[0],
                                                   cdprCurRangeLast = Points[0];
                    for(int i = 1; i < Points.Count; i++)
                    {
                        ConceptDistributionPointRecord cdpr = Points[i];
                        // Only the step from the last point in the current range counts. Any other
                        // gap, or a repeated index, starts a new range.
                        if(cdpr.LocutionIndex == cdprCurRangeLast.LocutionIndex + 1)
                            cdprCurRangeLast = cdpr;
                        else
                        {
                            lstPointRanges.Add((cdprCurRangeFirst, cdprCurRangeLast));
                            cdprCurRangeFirst = cdprCurRangeLast = cdpr;
                        }
                    }
                    // The range still open after the loop is never added inside it, so it is added
                    // here.
                    lstPointRanges.Add((cdprCurRangeFirst, cdprCurRangeLast));

                    return lstPointRanges;
                }
            }

            /// <summary>The speakers referenced across the distribution analysis points together with their count (in the first item within the tuple) and their presence
            /// as a proportion in the range <c>]0, 1]</c> (in the second item within the tuple).</summary>
            public IReadOnlyDictionary<Speaker, (int Count, double Presence)> SpeakerFrequencies => Points.GroupBy(cdpr => cdpr.Speaker, sp => sp)
                                                                                                          .ToDictionary(grp => grp.Key, grp => (grp.Count(), (double)grp.Count() / Points.Count));

            /// <summary>The <see cref="ContextEngine.Agent"/> referenced across the distribution analysis points together with their count (in the first item within the
            /// tuple) and their presence as a proportion in the range <c>]0, 1]</c> (in the second item within the tuple).</summary>
            public IReadOnlyDictionary<Agent, (int Count, double Presence)> AgentFrequencies => Points.SelectMany(cdpr => cdpr.Agents)
                                                                                                       .GroupBy(ag => ag, ag => ag)
                                                                                                       .ToDictionary(grp => grp.Key, grp => (grp.Count(), (double)grp.Count() / Points.Count));

            /// <summary>The <see cref="ArgumentationRole"/> values referenced across the distribution analysis points together with their count (in the first item
            /// within the tuple) and their presence as a proportion in the range <c>]0, 1]</c> (in the second item within the tuple).</summary>
            /// <remarks>As opposed to the other properties, zero is a possible key in the returned dictionary.</remarks>
            public IReadOnlyDictionary<ArgumentationRole, (int Count, double Presence)> ArgumentationRoleFrequencies => Points.Select(cdpr => cdpr.ArgumentationRole ?? (ArgumentationRole)0)
                                                                                                                                .GroupBy(ar => ar, ar => ar)
                                                                                                                                .ToDictionary(grp => grp.Key,
                                                                                                                                              grp => (grp.Count(), (double)grp.Count() / Points.Count));

        #endregion

        #region Methods

            /// <summary>Adds a distribution analysis point to the record.</summary>
            internal void AddPoint(ConceptDistributionPointRecord cdpr)
            {
                // Presence is each count divided by the number of points, e.g. an agent on 3 of 4
                // points has 0.75. A point can list several agents, so agent presences may sum to
                // more than 1.
                m_cdprs.Add(cdpr);
            }

        #endregion
    }
}
