using System;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness
{
    /// <summary>A record of the average aboutness of a like set.</summary>
    public record LikeAboutnessSetDispersionRecord
    {
        /// <summary>
        /// Both values are set once in the constructor and exposed read-only, so one instance
        /// always reports the same pair.
        /// </summary>
        private readonly Double _commonReferenceDispersion, _coreferenceFactorDispersion;

        /// <summary>Initializes a new instance of the <see cref="LikeAboutnessSetDispersionRecord"/> class.</summary>
        /// <param name="dCommonReferenceDispersion">Number of defined common reference nouns relative to the number of all reference nouns in the set.</param>
        /// <param name="dCoreferenceFactorDispersion">Measures the dispersion of the common reference values in the set. The formula prevents the dispersion from evaluating as zero, or totaling above 1.</param>
        internal LikeAboutnessSetDispersionRecord(Double dCommonReferenceDispersion, Double dCoreferenceFactorDispersion)
        {
            // Nothing here enforces the stated range of the dispersion values; any Double,
            // including zero, NaN or values above 1, is stored as passed.
            _commonReferenceDispersion = dCommonReferenceDispersion;
            // This value is stored as given; any division by it happens outside this record.
            _coreferenceFactorDispersion = dCoreferenceFactorDispersion;
        }

        /// <summary>Gets the number of defined common reference nouns relative to the number of all reference nouns in the set.</summary>
        public Double CommonReferenceDispersion => _commonReferenceDispersion;

        /// <summary>Gets the factor by which the <see cref="LikeAboutnessRecord.CommonReferenceRelative"/> is divided if such a record is defined to serve for the common-reference association.</summary>
        public Double CoreferenceFactorDispersion => _coreferenceFactorDispersion;
    }
}
