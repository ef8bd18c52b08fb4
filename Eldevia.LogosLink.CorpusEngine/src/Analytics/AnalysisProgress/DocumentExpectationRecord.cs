/*
 * Immutable record holding a document's word count and its expected time for each of three
 * analysis stages, plus their total; only code in the same assembly can construct it.
 */
using System;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.AnalysisProgress
{
    public record DocumentExpectationRecord
    {
        internal DocumentExpectationRecord(int iWordCount, TimeSpan tsExpectedTimeForOntology, TimeSpan tsExpectedTimeForArgumentation, TimeSpan tsExpectedTimeForAgency)
        {
          WordCount = iWordCount;

          ExpectedTimeForOntology = tsExpectedTimeForOntology;
          ExpectedTimeForArgumentation = tsExpectedTimeForArgumentation;
          ExpectedTimeForAgency = tsExpectedTimeForAgency;
        }

        public int WordCount
        {
          get;
        }

        public TimeSpan ExpectedTimeForOntology
        {
          get;
        }
        public TimeSpan ExpectedTimeForArgumentation
        {
          get;
        }
        public TimeSpan ExpectedTimeForAgency
        {
          get;
        }
        /// <summary>
        /// Computed on each read as the sum of the three stage times, so 10 + 20 + 30 minutes gives
        /// one hour; nothing is stored, so it always agrees with them.
        /// </summary>
        public TimeSpan ExpectedTimeTotal
        {
          get
          {
            return (ExpectedTimeForOntology + ExpectedTimeForArgumentation + ExpectedTimeForAgency);
          }
        }
    }
}
