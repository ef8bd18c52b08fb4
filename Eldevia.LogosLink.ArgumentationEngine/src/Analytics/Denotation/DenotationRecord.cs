namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Denotation {
    /// <summary>
    /// Denotation record, i.e., answer to the question of how many denotations are there and how many
    /// locutions refer thereto.
    /// </summary>
    public record DenotationRecord {
        /// <summary>
        /// Constructor for a denotation record.
        /// </summary>
        /// <param name="iDenotationCount">Number of denotations.</param>
        /// <param name="iLocutionCount">Number of locutions referencing a denotation.</param>
        internal DenotationRecord(int iDenotationCount, int iLocutionCount) {
            DenotationCount= iDenotationCount;
            LocutionCount= iLocutionCount;
        }

        /// <summary>
        /// The sequence is enumerated twice, once per Sum. An empty sequence yields a record of 0
        /// denotations and 0 locutions. Enumerable.Sum on int throws OverflowException when a total
        /// exceeds int range.
        /// </summary>
        internal static DenotationRecord Aggregate(IEnumerable<DenotationRecord> drs) {
            return new DenotationRecord(drs.Sum(dr => dr.DenotationCount), drs.Sum(dr => dr.LocutionCount));
        }

        internal static DenotationRecord Aggregate(DenotationRecord dr1, DenotationRecord dr2) {
            return new DenotationRecord(dr1.DenotationCount+dr2.DenotationCount, dr1.LocutionCount+dr2.LocutionCount);
        }

        /// <summary>
        /// Adds one record to the totals of a sequence. With an empty sequence the result carries
        /// the same counts as dr.
        /// </summary>
        internal static DenotationRecord Aggregate(DenotationRecord dr, IEnumerable<DenotationRecord> drs) {
            return Aggregate(dr, Aggregate(drs));
        }

        /// <summary>
        /// Number of denotations.
        /// </summary>
        public int DenotationCount { get; internal set; }

        /// <summary>
        /// Number of locutions referencing a denotation.
        /// </summary>
        public int LocutionCount { get; internal set; }

        /// <summary>
        /// Only the denotation count is tested, since no locution can be counted without a denotation.
        /// </summary>
        public bool IsZero => DenotationCount == 0;
    }
}
