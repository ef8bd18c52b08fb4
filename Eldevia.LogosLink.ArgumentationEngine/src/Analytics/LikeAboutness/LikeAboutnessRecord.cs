/*
 * Two immutable result records for like-aboutness analysis. LikeAboutnessRecord holds a count of
 * common references, its relative value and a coreference factor. LikeAboutnessSetDispersionRecord
 * holds how widely those two measures spread across a set. Both are filled only through internal
 * constructors and read through read-only properties.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness
{

    /// <summary>
    /// Record equality compares the three private fields.
    /// </summary>
    public record LikeAboutnessRecord
    {
        private readonly int m_iCommonReferenceCount;
        private readonly double m_dCommonReferenceRelative;
        private readonly double m_dCoreferenceFactor;


        /// <summary>
        /// Values are stored as given, with no range checks.
        /// </summary>
        internal LikeAboutnessRecord(int iCommonReferenceCount,
                double dCommonReferenceRelative, double dCoreferenceFactor)
        {
            m_iCommonReferenceCount = iCommonReferenceCount;
            m_dCommonReferenceRelative = dCommonReferenceRelative;
            m_dCoreferenceFactor = dCoreferenceFactor;
        }


        public int CommonReferenceCount
        {
            get { return m_iCommonReferenceCount; }
        }


        public double CommonReferenceRelative
        {
            get { return m_dCommonReferenceRelative; }
        }


        public double CoreferenceFactor
        {
            get { return m_dCoreferenceFactor; }
        }

    }  //  end of record LikeAboutnessRecord


    /// <summary>
    /// Carries spread values only and no set size.
    /// </summary>
    public record LikeAboutnessSetDispersionRecord
    {
        private readonly double m_dCommonReferenceDispersion;
        private readonly double m_dCoreferenceFactorDispersion;


        /// <summary>
        /// Both dispersions are stored unchanged.
        /// </summary>
        internal LikeAboutnessSetDispersionRecord(double dCommonReferenceDispersion,
                double dCoreferenceFactorDispersion)
        {
            m_dCommonReferenceDispersion = dCommonReferenceDispersion;
            m_dCoreferenceFactorDispersion = dCoreferenceFactorDispersion;
        }


        public double CommonReferenceDispersion
        {
            get { return m_dCommonReferenceDispersion; }
        }


        public double CoreferenceFactorDispersion
        {
            get { return m_dCoreferenceFactorDispersion; }
        }

    }  //  end of record LikeAboutnessSetDispersionRecord

}  //  end of namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness
