/*
 * Catalan readability result holding only the text and base word counts, with no extra indices.
 */
namespace Eldevia.LogosLink.Common.Analytics.Readability
{
  public record CatalanReadabilityRecord : ReadabilityRecord
  {
    internal CatalanReadabilityRecord(TextContent txcon, int iWordCount, int iNonStopWordCount) :
      base(txcon, iWordCount, iNonStopWordCount) 
    { }
  }
}
