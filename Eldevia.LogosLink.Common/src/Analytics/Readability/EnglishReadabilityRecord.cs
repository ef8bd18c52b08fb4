/*
 * Readability result for English text that adds the Automated Readability Index and the
 * Coleman-Liau index to the base word counts.
 */
namespace Eldevia.LogosLink.Common.Analytics.Readability
{
  public record EnglishReadabilityRecord : ReadabilityRecord
  {
    internal EnglishReadabilityRecord(TextContent txcon, int iWordCount, int iNonStopWordCount, 
      double dAutomatedReadabilityIndex, double dColemanLiauIndex) : 
      base(txcon, iWordCount, iNonStopWordCount) 
    {
      AutomatedReadabilityIndex = dAutomatedReadabilityIndex;
      ColemanLiauIndex = dColemanLiauIndex;
    }

    public double AutomatedReadabilityIndex { get; }
    /// <summary>
    /// The interpretations are not stored; each read recomputes them from the index through
    /// ReadabilityAnalyser's grade-level mapping.
    /// </summary>
    public USGradeLevelInterpretation AutomatedReadabilityIndexInterpretation =>
      ReadabilityAnalyser.GetUSGradeLevelInterpretation(AutomatedReadabilityIndex);
    public double ColemanLiauIndex { get; }
    public USGradeLevelInterpretation ColemanLiauIndexInterpretation =>
      ReadabilityAnalyser.GetUSGradeLevelInterpretation(ColemanLiauIndex);
  }
}
