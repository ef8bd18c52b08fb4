using System;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.ContextCoverage
{
    // Specifications of a coverage record:
    public record CoverageRecord
    //   Represents the result of the application of a context coverage analytics to agency models with respect to a specific (sub)set of agency model elements
    //   or context elements by recording the total (instance) count of this (sub)set in the element count of an agency model and the count of these elements
    //   that are covered by the context elements and over allowing to derive the coverage as the ratio of the coverage count and the total count.
    {
        /// <summary>
        /// As this is a record, equality compares these fields, so two records with equal counts
        /// are equal.
        /// </summary>
        private readonly int m_iTotalCount;    // Field for backing the TotalCount property
        private readonly int m_iCoverCount;    // Field for backing the CoverCount property

        // Constructors:

        internal CoverageRecord(int iTotalCount, int iCoverCount)
        //   Initializes this coverage record according to the total count iTotalCount and the cover count iCoverCount.
        {
            // The values are stored as given. Coverage stays within [0, 1] only while 0 ≤
            // iCoverCount ≤ iTotalCount, which holds for the subset counts the analyser passes.
            m_iTotalCount = iTotalCount;
            m_iCoverCount = iCoverCount;
        } //Constructor

        // Other properties:

        public int TotalCount
        //   Gets the overall total of the set of elements to be cover by context elements, regardless of whether they in fact have been covered or not.
        {
            get
            {
                return m_iTotalCount;
            }
        } //TotalCount

        public int CoverCount
        //   Gets the count of elements of the set of elements to be covered by context elements that actually have been covered by context elements.
        {
            get
            {
                return m_iCoverCount;
            }
        } //CoverCount

        public double Coverage
        //   Gets the coverage of the set of elements to be covered by context elements as a value in the range of [0, 1] that is calculated as the ratio
        //   of the cover count and the total count.
        {
            get
            {
                // Converting first forces floating-point division; integer division would turn 3/4
                // into 0 instead of 0.75. A total count of 0 yields NaN, or positive infinity when
                // the cover count is positive.
                return Convert.ToDouble(CoverCount) / TotalCount;
            }
        } //Coverage
    } //CoverageRecord
} //namespace Eldevia.LogosLink.AgencyEngine.Analytics.ContextCoverage
