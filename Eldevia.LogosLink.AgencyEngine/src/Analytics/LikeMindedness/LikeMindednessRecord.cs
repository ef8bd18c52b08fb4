namespace Eldevia.LogosLink.AgencyEngine.Analytics.LikeMindedness
    {
    /// <summary>
    /// The <b>LikeMindednessRecord</b> is a record for the Like-Mindedness of two speakers.
    /// </summary>
    public record LikeMindednessRecord
        {
        /// <summary>
        /// A new instance of the record is created, with the parameter values provided for its properties.
        /// </summary>
        /// <param name="dCommonAdherences">Real number: The number of common position adherences.</param>
        /// <param name="dCommonAdherencesRelative">Real number: The relative number of common position
        /// adherences, if both speakers have the same number of adherences.</param>
        /// <param name="dAgreementFactor">Real number: The agreement factor, if both speakers adhere
        /// to the same set of positions.</param>
        internal LikeMindednessRecord(double dCommonAdherences, double dCommonAdherencesRelative, double dAgreementFactor)
            {
            // Values are stored as given; the record checks no range and computes nothing from its
            // inputs.
            CommonAdherences = dCommonAdherences;
            // Only meaningful when both speakers have the same number of adherences, as the
            // parameter notes say; the record does not check that condition.
            CommonAdherencesRelative = dCommonAdherencesRelative;
            // Only meaningful when both speakers adhere to the same set of positions; nothing here
            // enforces it.
            AgreementFactor = dAgreementFactor;
            }
        /// <summary>
        /// Real number: The number of common position adherences.
        /// </summary>
        public double CommonAdherences
            { get; }
        /// <summary>
        /// Real number: The relative number of common position  adherences, if the number of adherences
        /// of the two speakers is equal.
        /// </summary>
        public double CommonAdherencesRelative
            { get; }
        /// <summary>
        /// Real number: The agreement factor, if the two speakers adhere to the same
        /// set of positions.
        /// </summary>
        public double AgreementFactor
            { get; }
        }
    }
