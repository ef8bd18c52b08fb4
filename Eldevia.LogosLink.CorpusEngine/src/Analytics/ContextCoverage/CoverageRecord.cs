/*
 * Records how many items out of a total are covered and derives the covered fraction. The
 * Aggregate overloads pool records of this type, or of the ontology, argumentation and agency
 * engines, into one record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.ContextCoverage
{
    public record CoverageRecord
    {
        private readonly int m_iTotalCount;

        private readonly int m_iCoverCount;

        internal CoverageRecord(int iTotalCount,
                                 int iCoverCount)
        {
            this.m_iTotalCount = iTotalCount;
            this.m_iCoverCount = iCoverCount;
        }

        /// <summary>
        /// Sums both counts, so coverage is weighted by size: 1 of 2 plus 3 of 10 gives 4 of 12,
        /// about 0.33, not the 0.4 mean of the ratios; an empty input gives 0 of 0, and
        /// Enumerable.Sum throws OverflowException past the int range.
        /// </summary>
        internal static CoverageRecord Aggregate(params CoverageRecord[] crs)
        { return new CoverageRecord(iTotalCount: crs.Sum(cr => cr.TotalCount),
                                    iCoverCount: crs.Sum(cr => cr.CoverCount)); }
        internal static CoverageRecord Aggregate(IEnumerable<OntologyEngine.Analytics.ContextCoverage.CoverageRecord> crs)
        { return new CoverageRecord(iTotalCount: crs.Sum(cr => cr.TotalCount),
                                    iCoverCount: crs.Sum(cr => cr.CoverCount)); }
        internal static CoverageRecord Aggregate(IEnumerable<ArgumentationEngine.Analytics.ContextCoverage.CoverageRecord> crs)
        { return new CoverageRecord(iTotalCount: crs.Sum(cr => cr.TotalCount),
                                    iCoverCount: crs.Sum(cr => cr.CoverCount)); }
        internal static CoverageRecord Aggregate(IEnumerable<AgencyEngine.Analytics.ContextCoverage.CoverageRecord> crs)
        { return new CoverageRecord(iTotalCount: crs.Sum(cr => cr.TotalCount),
                                    iCoverCount: crs.Sum(cr => cr.CoverCount)); }

        public int TotalCount
        { get { return this.m_iTotalCount; } }

        public int CoverCount
        { get { return this.m_iCoverCount; } }

        /// <summary>
        /// Converting to double avoids integer division, so 3 of 4 yields 0.75; a TotalCount of
        /// zero does not throw but yields NaN or infinity.
        /// </summary>
        public double Coverage
        { get { return Convert.ToDouble(CoverCount) / TotalCount; } }
    }
}
