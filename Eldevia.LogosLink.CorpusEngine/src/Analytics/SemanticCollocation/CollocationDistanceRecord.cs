/*
 * Holds one immutable summary of collocation distances: a count plus minimum, maximum and average
 * distance, set once by the constructor and read through getter-only properties.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.SemanticCollocation;

/// <summary>
/// Being a record, equality compares all four backing fields, so two summaries with identical
/// values are equal.
/// </summary>
public record CollocationDistanceRecord
{
    private readonly int collocationCount;
    private readonly int minimumDistance;
    private readonly int maximumDistance;
    private readonly double averageDistance;

    /// <summary>
    /// Internal, so only this assembly can build one; arguments are stored exactly as passed.
    /// </summary>
    internal CollocationDistanceRecord(int iCollocationCount, int iMinimumDistance, int iMaximumDistance, double dAverageDistance)
    {
        collocationCount = iCollocationCount;
        minimumDistance = iMinimumDistance;
        maximumDistance = iMaximumDistance;
        averageDistance = dAverageDistance;
    }

    public int CollocationCount { get => collocationCount; } //collocation counts
    public int MinimumDistance { get => minimumDistance; } //min dist
    public int MaximumDistance { get => maximumDistance; }  // max distance 
    public double AverageDistance { get => averageDistance; } // av distance
}
