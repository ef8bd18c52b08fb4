namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ContextCoverage {
    /// <summary>
    /// Record of coverage, i.e., total count, cover count, and coverage ratio.
    /// </summary>
    public record CoverageRecord {
        /// <summary>
        /// Constructor for a coverage record.
        /// </summary>
        /// <param name="iTotalCount">Total item count, i.e., the number of target items.</param>
        /// <param name="iCoverCount">Cover count, that is, the number of target items actually covered.</param>
        internal CoverageRecord(int iTotalCount, int iCoverCount) {
            TotalCount= iTotalCount;
            CoverCount= iCoverCount;
        }

        /// <summary>
        /// Total item count, i.e., the number of target items.
        /// </summary>
        public int TotalCount { get; }

        /// <summary>
        /// Cover count, that is, the number of target items actually covered.
        /// </summary>
        public int CoverCount { get; }

        /// <summary>
        /// The coverage measure is a decimal in the range [0;1], equal to cover count divided by total count.
        /// </summary>
        public double Coverage {
            // The conversion to double avoids integer division, so 3 of 4 gives 0.75 and not 0. A
            // total of 0 gives NaN. The [0;1] range holds only while the cover count does not
            // exceed the total, which the constructor does not check.
            get { return Convert.ToDouble(CoverCount)/TotalCount; }
        }
    }
}
