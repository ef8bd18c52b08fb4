/*
 * Immutable record pairing the effort actually spent on a document with its words-per-hour rate
 * and with absolute and relative differences in time and rate. The caller computes every value and
 * passes it in, and the internal constructor only stores them.
 */
using System;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.AnalysisProgress
{
    public record DoneDocumentRecord
    {
        internal DoneDocumentRecord(EffortRecord effrDone, double dRateWordsPerHour, TimeSpan tsTimeDifference, double dTimeDifferenceRelative, double dRateWordsPerHourDifference, double dRateWordsPerHourDifferenceRelative)
        {
          DoneEffort = effrDone;

          RateWordsPerHour = dRateWordsPerHour;

          TimeDifference = tsTimeDifference;
          TimeDifferenceRelative = dTimeDifferenceRelative;
          RateWordsPerHourDifference = dRateWordsPerHourDifference;
          RateWordsPerHourDifferenceRelative = dRateWordsPerHourDifferenceRelative;
        }

        public EffortRecord DoneEffort
        {
          get;
        }

        public double RateWordsPerHour
        {
          get;
        }

        /// <summary>
        /// Stored exactly as given; the constructor does not check that the difference values agree
        /// with DoneEffort or the rate.
        /// </summary>
        public TimeSpan TimeDifference
        {
          get;
        }
        public double TimeDifferenceRelative
        {
          get;
        }
        public double RateWordsPerHourDifference
        {
          get;
        }
        public double RateWordsPerHourDifferenceRelative
        {
          get;
        }
    }
}
