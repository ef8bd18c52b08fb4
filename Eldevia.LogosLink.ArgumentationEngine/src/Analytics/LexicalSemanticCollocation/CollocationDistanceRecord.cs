/*
 * Holds the distance statistics for one concept's collocations with a focus word: how many were
 * found and the smallest, largest and average absolute distance in words. The analyser fills each
 * record once through the internal constructor, and the values are then read through read-only
 * properties.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.LexicalSemanticCollocation
{

    /// <summary>
    /// Record equality compares the four private fields, so two records with the same count and
    /// distances are equal.
    /// </summary>
    public record CollocationDistanceRecord
    {
        private readonly int m_iCollocationCount;
        private readonly int m_iMinimumDistance;
        private readonly int m_iMaximumDistance;
        private readonly double m_dAverageDistance;


        /// <summary>
        /// The analyser passes distances as absolute word counts, so 0 means a concept's text
        /// overlaps the focus word itself.
        /// </summary>
        internal CollocationDistanceRecord(int iCollocationCount, int iMinimumDistance,
                int iMaximumDistance, double dAverageDistance)
        {
            m_iCollocationCount = iCollocationCount;
            m_iMinimumDistance = iMinimumDistance;
            m_iMaximumDistance = iMaximumDistance;
            m_dAverageDistance = dAverageDistance;
        }


        public int CollocationCount
        {
            get { return m_iCollocationCount; }
        }


        public int MinimumDistance
        {
            get { return m_iMinimumDistance; }
        }


        public int MaximumDistance
        {
            get { return m_iMaximumDistance; }
        }


        public double AverageDistance
        {
            get { return m_dAverageDistance; }
        }

    }  //  end of record CollocationDistanceRecord

}  //  end of namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.LexicalSemanticCollocation
