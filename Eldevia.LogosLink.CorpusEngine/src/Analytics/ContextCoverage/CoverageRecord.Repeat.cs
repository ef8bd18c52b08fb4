/*
 * Counts how many items a context has in all and how many of them are covered, and gives the
 * covered fraction. Aggregate overloads sum both counts over this corpus-level type or the
 * matching record types from the ontology, argumentation and agency engines, giving a single
 * combined record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using oe = Eldevia.LogosLink.OntologyEngine;
using ag = Eldevia.LogosLink.ArgumentationEngine;
using anja = Eldevia.LogosLink.AgencyEngine.Analytics;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.ContextCoverage
{
    public record CoverageRecord
    {
        internal CoverageRecord(int iTotalCount, int iCoverCount)
        {
            TotalCount = iTotalCount;
            CoverCount = iCoverCount;
        }
        public int TotalCount { get; }
        public int CoverCount { get; }
        /// <summary>
        /// The count is converted to double so the division is not integer division, giving 3/4 =
        /// 0.75 rather than 0. A TotalCount of zero gives NaN (0/0) or positive infinity.
        /// </summary>
        public double Coverage => Convert.ToDouble(CoverCount) / TotalCount;
        /// <summary>
        /// Sums each count separately, so (10,4) and (5,1) give (15,5) with Coverage 0.333. No
        /// records gives (0,0), and an int sum past int.MaxValue throws OverflowException.
        /// </summary>
        internal static CoverageRecord Aggregate(params CoverageRecord[] crs)
        {
            return new
                (
                    crs.Sum(cr => cr.TotalCount),
                    crs.Sum(cr => cr.CoverCount)
                );
        }
        internal static CoverageRecord Aggregate(IEnumerable<oe.Analytics.ContextCoverage.CoverageRecord> crs)
        {
            return new
                (
                    crs.Sum(cr => cr.TotalCount),
                    crs.Sum(cr => cr.CoverCount)
                );
        }
        internal static CoverageRecord Aggregate(IEnumerable<ag.Analytics.ContextCoverage.CoverageRecord> crs)
        {
            return new
                (
                    crs.Sum(cr => cr.TotalCount),
                    crs.Sum(cr => cr.CoverCount)
                );
        }
        internal static CoverageRecord Aggregate(IEnumerable<anja.ContextCoverage.CoverageRecord> crs)
        {
            return new
                (
                    crs.Sum(cr => cr.TotalCount),
                    crs.Sum(cr => cr.CoverCount)
                );
        }
    }
}
