using System;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness
{
    /// <summary>A record of the average aboutness of a likeness set.</summary>
    public record LikeAboutnessRecord
    {
        /// <summary>
        /// The record holds only readonly fields set in the constructor, so the values never change
        /// after creation; with-expressions copy the fields as they stand.
        /// </summary>
        private readonly Int32 _commonReferenceCount;
        private readonly Double _commonReferenceRelative, _coreferenceFactor;

        /// <summary>Initializes a new instance of the <see cref="LikeAboutnessRecord"/> class.</summary>
        /// <param name="iCommonReferenceCount">Number of noun senses found common to all items in the likeness set.</param>
        /// <param name="dCommonReferenceRelative">Number of common noun senses relative to the number of senses of the smallest sense carrier in the set.</param>
        /// <param name="dCoreferenceFactor">Factor by which each unit in aboutness similarity is multiplied. Experiment with adjusting it to receive a satisfactory output.</param>
        internal LikeAboutnessRecord(Int32 iCommonReferenceCount, Double dCommonReferenceRelative, Double dCoreferenceFactor)
        {
            // The constructor stores its arguments unchecked, so a negative count or a relative
            // value above 1 passes through as given.
            _commonReferenceCount = iCommonReferenceCount;
            _commonReferenceRelative = dCommonReferenceRelative;
            // The factor is kept as passed and is not applied to the count or the relative value
            // in this record.
            _coreferenceFactor = dCoreferenceFactor;
        }

        /// <summary>Gets the number of noun senses found common to all items in the likeness set.</summary>
        public Int32 CommonReferenceCount => _commonReferenceCount;

        /// <summary>Gets the number of common noun senses relative to the number of senses of the smallest sense carrier in the set.</summary>
        public Double CommonReferenceRelative => _commonReferenceRelative;

        /// <summary>Gets the factor by which each unit in aboutness similarity is multiplied.</summary>
        public Double CoreferenceFactor => _coreferenceFactor;
    }
}
