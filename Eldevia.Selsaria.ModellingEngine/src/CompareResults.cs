using System;
using System.Collections.Generic;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Result analysis of the comparison between two models.
    /// </summary>
    /// 
    /// <remarks><note type="important">The property settings of this type cannot be persisted in the exemplary XML semantic model because the information it represents is metamodel specific, and the metamodel of this API version does not provide the specific constructs to store the representation of instances of this type.</note></remarks>
    public abstract class CompareResults
    {
        /// <summary>
        /// The compare time and identical flag are set once by the internal constructor; only
        /// internal code can later flip the flag through AreIdentical.
        /// </summary>
        protected DateTime m_dtCompareTime;
        protected bool m_bAreIdentical;
        protected Model m_mo1;
        protected Model m_mo2;

        /// <summary>
        /// The entries describing the results of the comparison.
        /// </summary>
        public abstract IEnumerable<CompareResultsEntry> ResultsEntries { get; }

        /// <summary>
        /// Both models are stored as passed; the result starts as not identical until a comparison
        /// sets AreIdentical, and the time stamp is local time.
        /// </summary>
        internal CompareResults(Model mo1, Model mo2)
        {
            m_mo1 = mo1;
            m_mo2 = mo2;
            m_dtCompareTime = DateTime.Now;
            m_bAreIdentical = false;
        }

        /// <summary>
        /// Time stamp of the comparison.
        /// </summary>
        public DateTime CompareTime
        {
            get { return m_dtCompareTime; }
        }

        /// <summary>
        /// <see langword="true" /> if the models are identical; otherwise, <see langword="false" />.
        /// </summary>
        public bool AreIdentical
        {
            get { return m_bAreIdentical; }
            // Internal setter so only the engine's comparison logic can declare the models
            // identical.
            internal set { m_bAreIdentical = value; }
        }

        /// <summary>
        /// The first model.
        /// </summary>
        public Model Model1
        {
            get { return m_mo1; }
        }

        /// <summary>
        /// The second model.
        /// </summary>
        public Model Model2
        {
            get { return m_mo2; }
        }
    }
}
