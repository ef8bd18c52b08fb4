/*
 * Holds the statistics for one word found near the focus concept: how many times it was found, and
 * the smallest, largest and mean word distance. The values are set once by the internal
 * constructor and are read-only after that.
 */
#nullable enable

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticCollocation;

public record CollocationDistanceRecord
{
  /// <summary>
  /// The analyser passes absolute distances, so each distance is at least 1.
  /// </summary>
  internal CollocationDistanceRecord(
    int iCollocationCount,
    int iMinimumDistance,
    int iMaximumDistance,
    double dAverageDistance)
  {
    m_iCollocationCount = iCollocationCount;
    m_iMinimumDistance = iMinimumDistance;
    m_iMaximumDistance = iMaximumDistance;
    m_dAverageDistance = dAverageDistance;
  }

  public int CollocationCount
  {
    get { return m_iCollocationCount; }
  }
  private readonly int m_iCollocationCount;

  public int MinimumDistance
  {
    get { return m_iMinimumDistance; }
  }
  private readonly int m_iMinimumDistance;

  public int MaximumDistance
  {
    get { return m_iMaximumDistance; }
  }
  private readonly int m_iMaximumDistance;

  public double AverageDistance
  {
    get { return m_dAverageDistance; }
  }
  private readonly double m_dAverageDistance;
}
