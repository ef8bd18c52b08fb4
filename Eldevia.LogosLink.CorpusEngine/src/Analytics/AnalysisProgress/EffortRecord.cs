/*
 * Immutable record of a word count and the time spent on it, constructible only within this
 * assembly.
 */
using System;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.AnalysisProgress
{
    public record EffortRecord
    {
        internal EffortRecord(int iWordCount, TimeSpan tsTime)
        {
            WordCount = iWordCount;
            Time = tsTime;
        }

        public int WordCount
        {
            get;
        }
        public TimeSpan Time
        {
            get;
        }
    }
}
