/*
 * Holds four read-only double values, one per grouping named in the accessors, fixed at
 * construction and exposed through get-only properties.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence
{
    public record HeterogeneityRecord
    {
        #region Construction
        /// <summary>
        /// Internal, so only code in this assembly can create instances; each argument is stored
        /// unchanged, with no range or NaN check.
        /// </summary>
        internal HeterogeneityRecord(double dWithFolders, double dWithLabels, double dWithTopics, double dWithAuthors)
        {
            withFolders = dWithFolders;
            withLabels = dWithLabels;
            withTopics = dWithTopics;
            withAuthors = dWithAuthors;
        }
        #endregion Construction
        #region Properties
        public double WithFolders
        {
            get { return withFolders; }
        }

        public double WithLabels
        {
            get { return withLabels; }
        }

        public double WithTopics
        {
            get { return withTopics; }
        }

        public double WithAuthors
        {
            get { return withAuthors; }
        }
        #endregion Properties

        #region Fields
        /// <summary>
        /// Set only by the constructor; record equality compares all four fields, so two records
        /// holding identical values are equal.
        /// </summary>
        readonly private double withFolders;
        readonly private double withLabels;
        readonly private double withTopics;
        readonly private double withAuthors;
        #endregion Fields
    }
}
