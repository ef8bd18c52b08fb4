using System;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.LexicalSemanticCollocation
{
    /// <summary>A record of the lexico-semantic closeness of sets of sentences.</summary>
    public record CollocationDistanceRecord
    {
        /// <summary>
        /// Record equality compares these private fields, so two instances with the same count and
        /// distances are equal.
        /// </summary>
        private readonly Int32 _collocationCount, _minimumDistance, _maximumDistance;
        private readonly Double _averageDistance;

        /// <summary>Initializes a new instance of the <see cref="CollocationDistanceRecord"/> class.</summary>
        /// <param name="iCollocationCount">Number of senses of nouns in the sentences of the sets that have been attested at sentential distance as co-occurring with the given one.</param>
        /// <param name="iMinimumDistance">The shortest sentential distance the senses of the nouns co-occur at.</param>
        /// <param name="iMaximumDistance">The farthest sentential distance the senses of the nouns co-occur at.</param>
        /// <param name="dAverageDistance">The averaged sentential distance the senses of the nouns co-occur at.</param>
        internal CollocationDistanceRecord(Int32 iCollocationCount, Int32 iMinimumDistance, Int32 iMaximumDistance, Double dAverageDistance)
        {
            // The arguments are stored unchecked: the constructor does not require the minimum to
            // be at most the maximum, or the average to lie between them.
            _collocationCount = iCollocationCount;
            _minimumDistance = iMinimumDistance;
            _maximumDistance = iMaximumDistance;
            // The average is a Double because averaging integer distances can give a fraction, for
            // example distances 1 and 2 average to 1.5, while the minimum and maximum stay whole
            // sentence counts.
            _averageDistance = dAverageDistance;
        }

        /// <summary>Gets the number of senses of nouns in the sentences of the sets that have been attested at sentential distance as co-occurring with the given one.</summary>
        public Int32 CollocationCount => _collocationCount;

        /// <summary>Gets the shortest sentential distance the senses of the nouns co-occur at.</summary>
        public Int32 MinimumDistance => _minimumDistance;

        /// <summary>Gets the farthest sentential distance the senses of the nouns co-occur at.</summary>
        public Int32 MaximumDistance => _maximumDistance;

        /// <summary>Gets the averaged sentential distance the senses of the nouns co-occur at.</summary>
        public Double AverageDistance => _averageDistance;
    }
}
