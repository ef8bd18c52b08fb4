/*
 * Immutable summary of distances between collocations: a count together with the minimum, maximum
 * and average distance, exposed through read-only properties.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticLexicalCollocation
{
    public record CollocationDistanceRecord
    {
        private readonly int m_iCollocationCount;
        private readonly int m_iMinimumDistance;
        private readonly int m_iMaximumDistance;
        private readonly double m_dAverageDistance;

        /// <summary>
        /// The constructor is internal, so only this assembly builds instances, and the values are
        /// stored as given without any checks; record equality compares these four fields.
        /// </summary>
        internal CollocationDistanceRecord(int iCollocationCount, int iMinimumDistance, int iMaximumDistance, double dAverageDistance)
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
    }
}
