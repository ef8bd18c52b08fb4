/*
 * Holds three immutable double values, set once by an internal constructor so only code in the
 * same assembly can create instances, while any caller can read them through getter-only
 * properties.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.LikeMindedness
{
    public record LikeMindednessRecord
    {
        /// <summary>
        /// Arguments are stored in parameter order without range checks, so negative or NaN values
        /// pass through unchanged.
        /// </summary>
        internal LikeMindednessRecord(double dCommonAdherences, double dCommonAdherencesRelative, double dAgreementFactor)
        {
            this.commonAdherences = dCommonAdherences;
            this.commonAdherencesRelative = dCommonAdherencesRelative;
            this.agreementFactor = dAgreementFactor;
        }

        readonly double commonAdherences;
        public double CommonAdherences { get { return this.commonAdherences; } }

        readonly double commonAdherencesRelative;
        public double CommonAdherencesRelative { get { return this.commonAdherencesRelative; } }

        readonly double agreementFactor;
        public double AgreementFactor { get { return this.agreementFactor; } }
    }
}
