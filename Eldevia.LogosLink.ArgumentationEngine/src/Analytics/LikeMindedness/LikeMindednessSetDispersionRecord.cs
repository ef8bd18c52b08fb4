namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeMindedness
    {
    /// <summary>
    /// The <b>LikeMindednessSetDispersionRecord</b> is a record for the Like Mindedness Set Dispersion of a team of speakers.
    /// </summary>
    public record LikeMindednessSetDispersionRecord
        {
        /// <summary>
        /// A new instance of the record is created, with the parameter values provided for its properties.
        /// </summary>
        /// <param name="dCommonAdherencesDispersion">Real number: The number of common adherences dispersion.</param>
        /// <param name="dAgreementFactorDispersion">Real number: The agreement factor dispersion.</param>
        internal LikeMindednessSetDispersionRecord(double dCommonAdherencesDispersion, double dAgreementFactorDispersion)
            {
            // Values are stored unchanged; no range or sign is checked, so any derivation of the
            // dispersion lies with the caller.
            CommonAdherencesDispersion = dCommonAdherencesDispersion;
            // Kept independent of the common adherences dispersion; the two figures are not
            // combined here.
            AgreementFactorDispersion = dAgreementFactorDispersion;
            }
        /// <summary>
        /// Real number: The number of common adherences dispersion.
        /// </summary>
        public double CommonAdherencesDispersion
            { get; }
        /// <summary>
        /// Real number: The agreement factor dispersion.
        /// </summary>
        public double AgreementFactorDispersion
            { get; }
        }
    }
