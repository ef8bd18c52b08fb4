/*
 * Holds two immutable double values, set once by an internal constructor and read through
 * getter-only properties; as a record, two instances compare equal when both stored values match.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.LikeMindedness
{
    public record LikeMindednessSetDispersionRecord
    {
        /// <summary>
        /// No validation is done, so each value is kept exactly as passed.
        /// </summary>
        internal LikeMindednessSetDispersionRecord(double dCommonAdherencesDispersion, double dAgreementFactorDispersion)
        {
            this.commonAdherencesDispersion = dCommonAdherencesDispersion;
            this.agreementFactorDispersion = dAgreementFactorDispersion;
        }

        readonly double commonAdherencesDispersion;
        public double CommonAdherencesDispersion { get { return this.commonAdherencesDispersion; } }

        readonly double agreementFactorDispersion;
        public double AgreementFactorDispersion { get { return this.agreementFactorDispersion; } }
    }
}
