namespace Eldevia.LogosLink.CorpusEngine.Analytics.Readability
{
    /// <summary>
    /// Represents a record of readability metrics.
    /// </summary>
    /// <param name="WordCount">The number of words a text contains.</param>
    /// <param name="NonStopWordCount">The number of non-stopwords a text contains.</param>
    /// <param name="WordTypeTokenRatio">The type-token ratio of the words a text contains. Also known as the Torode readability metric.</param>
    /// <param name="NonStopWordTypeTokenRatio">The type-token ratio of the non-stopwords a text contains. Also known as the Chotlos readability metric.</param>
    public record UniversalReadabilityRecord : ReadabilityRecord
    {
        /// <summary>
        /// Internal constructor, so only this assembly creates instances; nothing checks that
        /// ratios match the counts, e.g. zero words.
        /// </summary>
        internal UniversalReadabilityRecord(int iWordCount, int iNonStopWordCount, double dWordTypeTokenRatio, double dNonStopWordTypeTokenRatio) : base(iWordCount, iNonStopWordCount)
        {
            this.WordTypeTokenRatio = dWordTypeTokenRatio;
            this.NonStopWordTypeTokenRatio = dNonStopWordTypeTokenRatio;
        }

        /// <summary>
        /// Stored as given; record equality compares these doubles exactly, so NaN never equals NaN
        /// and tiny rounding differences make records unequal.
        /// </summary>
        public double WordTypeTokenRatio { get; }

        public double NonStopWordTypeTokenRatio { get; }
    }
}
