namespace Eldevia.LogosLink.CorpusEngine.Analytics.WordFrequency
{   /// <summary>
    /// A record containing the total and relative frequencies of a word class.
    /// </summary>
    public record WordFrequencyRecord
    {
    /// <summary>
    /// Record constructor.
    /// </summary>
    /// <param name="iCount">Total frequency.</param>
    /// <param name="dFrequency">Relative frequency.</param>
    internal WordFrequencyRecord(int iCount, double dFrequency)
    {
      Count = iCount;
      Frequency = dFrequency;
    }

    /// <summary>
    /// Get the total frequency.
    /// </summary>
    public int Count { get; }

    /// <summary>
    /// Get the relative frequency.
    /// </summary>
    public double Frequency { get; }
  }
}
