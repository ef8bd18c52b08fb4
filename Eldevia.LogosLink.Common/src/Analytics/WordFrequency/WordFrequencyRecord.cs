/*
 * Holds one entry's occurrence count and frequency; the internal constructor limits creation to
 * this assembly.
 */
namespace Eldevia.LogosLink.Common.Analytics.WordFrequency
{
  public record WordFrequencyRecord
  {
    internal WordFrequencyRecord(int iCount, double dFrequency)
    {
      Count = iCount;
      Frequency = dFrequency;
    }

    public int Count { get; }
    public double Frequency { get; }
  }
}
