using Eldevia.LogosLink.Common.Analytics.Readability;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Readability
{
    /// <summary>
    /// Represents a record of Spanish-specific readability metrics.
    /// </summary>
    /// <param name="WordCount">The number of words a text contains.</param>
    /// <param name="NonStopWordCount">The number of non-stopwords a text contains.</param>
    /// <param name="MuReadability">Mu readability metric.</param>
    /// <param name="PoliniUnderstandability">Polini understandability metric.</param>
    public record SpanishReadabilityRecord : ReadabilityRecord
    {
        /// <summary>
        /// Scores are stored unchanged; equality and printing include both Spanish scores alongside
        /// the inherited counts.
        /// </summary>
        internal SpanishReadabilityRecord(int iWordCount, int iNonStopWordCount, double dMuReadability, double dPoliniUnderstandability) : base(iWordCount, iNonStopWordCount) 
        {
            this.MuReadability = dMuReadability;
            this.PoliniUnderstandability = dPoliniUnderstandability;
        }

        public double MuReadability { get; }

        /// <summary>
        /// Computed on every read rather than stored, so it is left out of record equality and
        /// always follows MuReadability.
        /// </summary>
        public MuReadabilityInterpretation MuReadabilityInterpretation => Common.Analytics.Readability.ReadabilityAnalyser.GetMuReadabilityInterpretation(MuReadability);
        
        public double PoliniUnderstandability { get; }
    }
}
