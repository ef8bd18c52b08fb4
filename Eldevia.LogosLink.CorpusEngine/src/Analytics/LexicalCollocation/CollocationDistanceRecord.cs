namespace Eldevia.LogosLink.CorpusEngine.Analytics.LexicalCollocation
{
    /// <summary>
    /// This structure holds information about the distances between a word and another word in the vicinity of it.
    /// </summary>
    public record CollocationDistanceRecord
    {
        /// <summary>
        /// Only this assembly can build a record; the analyser fills it by merging the per-document
        /// records for one word across the corpus.
        /// </summary>
        internal CollocationDistanceRecord(int iCollocationCount, int iMinimumDistance, int iMaximumDistance, double dAverageDistance)
        {
            this.CollocationCount = iCollocationCount;
            this.MinimumDistance = iMinimumDistance;
            this.MaximumDistance = iMaximumDistance;
            this.AverageDistance = dAverageDistance;
        }

        public int CollocationCount { get; }

        public int MinimumDistance { get; }

        public int MaximumDistance { get; }

        /// <summary>
        /// Weighted by each document's collocation count, not averaged per document.
        /// </summary>
        public double AverageDistance { get; }
    }
}
