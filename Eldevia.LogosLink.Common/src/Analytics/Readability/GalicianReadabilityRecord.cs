/*
 * Galician readability result holding only the text and base word counts, with no extra indices.
 */
namespace Eldevia.LogosLink.Common.Analytics.Readability
{
  public record GalicianReadabilityRecord : ReadabilityRecord
  {
    internal GalicianReadabilityRecord(TextContent txcon, int iWordCount, int iNonStopWordCount) :
      base(txcon, iWordCount, iNonStopWordCount) 
    { }
  }
}
