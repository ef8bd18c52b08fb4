/*
 * Holds an immutable start and length for a locution; End is computed rather than stored, so start
 * 10 with length 5 gives 15.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation
{
    public record LocutionDetails
    {
        public int Start => m_iStart;
        public int End => Start + Length;
        public int Length => m_iLength;

        internal LocutionDetails(int iStart, int iLength)
        {
            m_iStart = iStart;
            m_iLength = iLength;
        }

        private readonly int m_iStart;
        private readonly int m_iLength;
    }
}
