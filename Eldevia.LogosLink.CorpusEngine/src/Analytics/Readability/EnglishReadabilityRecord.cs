/*
 * English readability result that adds the Automated Readability Index and Coleman-Liau Index to
 * the word counts held by the base record. Both scores are fixed at construction, and only code in
 * this assembly can build one, since the constructor is internal.
 */
using Eldevia.LogosLink.Common.Analytics.Readability;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Readability;

public record EnglishReadabilityRecord : ReadabilityRecord
{
    private readonly double automatedReadabilityIndex;
    private readonly double colemanLiauIndex;

    internal EnglishReadabilityRecord (int iWordCount, int iNonStopWordCount, double dAutomatedReadabilityIndex, double dColemanLiauIndex) : base(iWordCount, iNonStopWordCount)
    {
        automatedReadabilityIndex = dAutomatedReadabilityIndex;
        colemanLiauIndex = dColemanLiauIndex;
        return;
    }
    public double AutomatedReadabilityIndex => automatedReadabilityIndex;
    /// <summary>
    /// Recomputed from the stored score on every read, as is the Coleman-Liau interpretation below;
    /// nothing is cached.
    /// </summary>
    public USGradeLevelInterpretation AutomatedReadabilityIndexInterpretation => Common.Analytics.Readability.ReadabilityAnalyser.GetUSGradeLevelInterpretation (AutomatedReadabilityIndex);
    public double ColemanLiauIndex => colemanLiauIndex;
    public USGradeLevelInterpretation ColemanLiauIndexInterpretation => Common.Analytics.Readability.ReadabilityAnalyser.GetUSGradeLevelInterpretation (ColemanLiauIndex);
}
