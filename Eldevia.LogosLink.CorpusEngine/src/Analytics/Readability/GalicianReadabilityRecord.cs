/*
 * Galician readability result: word and non-stop-word counts passed straight to the base record.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.Readability;

public record GalicianReadabilityRecord : ReadabilityRecord
{
    internal GalicianReadabilityRecord (int iWordCount, int iNonStopWordCount) : base(iWordCount, iNonStopWordCount)
    {
        return;
    }
}
