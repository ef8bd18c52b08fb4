namespace Eldevia.LogosLink.CorpusEngine.Analytics.Readability
{
    /// <summary>
    /// Represents a record of readability metrics.
    /// </summary>
    /// <param name="WordCount">The number of words a text contains.</param>
    /// <param name="NonStopWordCount">The number of non-stopwords a text contains.</param>
    public abstract record ReadabilityRecord
    {
        /// <summary>
        /// Internal constructor, so only this assembly creates records; values are stored as given,
        /// with no range or consistency check.
        /// </summary>
        internal ReadabilityRecord(int iWordCount, int iNonStopWordCount)
        {
            this.WordCount = iWordCount;
            this.NonStopWordCount = iNonStopWordCount;
        }

        public int WordCount { get; }

        public int NonStopWordCount { get; }
    }
}
