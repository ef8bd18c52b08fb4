/*
 * Readability result for Galician text, carrying only the text and word counts held by the base
 * record.
 */
namespace Eldevia.LogosLink.Common.Analytics.Readability
{
    public record GalicianReadabilityRecord : ReadabilityRecord
    {
        internal GalicianReadabilityRecord(TextContent txcon, int iWordCount, int iNonStopWordCount)
            : base(txcon, iWordCount, iNonStopWordCount)
        {
        }
    }
}
