/*
 * Readability result for Catalan text, carrying only the text and word counts held by the base
 * record.
 */
namespace Eldevia.LogosLink.Common.Analytics.Readability
{
    public record CatalanReadabilityRecord : ReadabilityRecord
    {
        internal CatalanReadabilityRecord(TextContent txcon, int iWordCount, int iNonStopWordCount)
            : base(txcon, iWordCount, iNonStopWordCount)
        {
        }
    }
}
