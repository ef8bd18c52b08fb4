namespace Eldevia.LogosLink.CorpusEngine.Analytics.Readability;

/// <summary>
/// Holds only the base counts; no Asturian-specific index is computed. Only this assembly can
/// construct it.
/// </summary>
public record AsturianReadabilityRecord : ReadabilityRecord
{
    internal AsturianReadabilityRecord (int iWordCount, int iNonStopWordCount) : base(iWordCount, iNonStopWordCount)
    {
        return;
    }
}
