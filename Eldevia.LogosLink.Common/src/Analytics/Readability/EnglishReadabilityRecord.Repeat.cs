/*
 * Readability result for English text that adds two grade-level scores, the Automated Readability
 * Index and the Coleman-Liau index, to the base word counts.
 */
namespace Eldevia.LogosLink.Common.Analytics.Readability
{
    public record EnglishReadabilityRecord : ReadabilityRecord
    {
        internal EnglishReadabilityRecord
        (
            TextContent txcon,
            int iWordCount,
            int iNonStopWordCount,
            double dAutomatedReadabilityIndex,
            double dColemanLiauIndex
         )
            : base(txcon, iWordCount, iNonStopWordCount)
        {
            this.AutomatedReadabilityIndex = dAutomatedReadabilityIndex;
            this.ColemanLiauIndex = dColemanLiauIndex;
        }

        public double AutomatedReadabilityIndex { get; }

        /// <summary>
        /// The interpretation is computed on each read from the stored score, so it always matches
        /// the index and nothing is cached.
        /// </summary>
        public USGradeLevelInterpretation AutomatedReadabilityIndexInterpretation => ReadabilityAnalyser.GetUSGradeLevelInterpretation(AutomatedReadabilityIndex);

        public double ColemanLiauIndex { get; }

        public USGradeLevelInterpretation ColemanLiauIndexInterpretation => ReadabilityAnalyser.GetUSGradeLevelInterpretation(ColemanLiauIndex);
    }
}
