namespace Eldevia.LogosLink.Common.Analytics.LexicalCollocation;

/// <summary>
/// Record type wrapping the results of the distance measurement between collocated members of collocation pairs.
/// </summary>
public record CollocationDistanceRecord
{
    private readonly int m_iCollocationCount;
    private readonly int m_iMinimumDistance;
    private readonly int m_iMaximumDistance;
    private readonly double m_dAverageDistance;

    /// <summary>
    /// Internal constructor restricting the creation of objects of this type to the assembly housing the 
    /// <see cref="Analytics"/> parent object class.
    /// </summary>
    /// <param name="iCollocationCount">
    /// The number of collocations measured.
    /// </param>
    /// <param name="iMinimumDistance">
    /// Minimum distance found between collocations.
    /// </param>
    /// <param name="iMaximumDistance">
    /// Maximum distance found between collocations.
    /// </param>
    /// <param name="dAverageDistance">
    /// Average distance found between collocations.
    /// </param>
    internal CollocationDistanceRecord(int iCollocationCount, int iMinimumDistance, int iMaximumDistance, double dAverageDistance)
    {
        // Values are stored as given: nothing checks that minimum ≤ average ≤ maximum or that the
        // count is positive.
        m_iCollocationCount = iCollocationCount;
        m_iMinimumDistance = iMinimumDistance; 
        m_iMaximumDistance = iMaximumDistance;
        m_dAverageDistance = dAverageDistance;
    }

    /// <summary>
    /// The number of collocations measured.
    /// </summary>
    public int CollocationCount
    {
        get { return m_iCollocationCount; }
    }

    /// <summary>
    /// Minimum distance found between collocations.
    /// </summary>
    /// <remarks>
    /// Usually can be from 1 onwards, unless there is overlapping between the collocation pairs.
    /// </remarks>
    public int MinimumDistance
    {
        // Overlapping pairs can bring this below 1, so callers should not assume a positive value.
        get { return m_iMinimumDistance; }
    }

    /// <summary>
    /// Maximum distance found between collocations.
    /// </summary>
    public int MaximumDistance
    {
        get { return m_iMaximumDistance; }
    }

    /// <summary>
    /// Average distance found between collocations.
    /// </summary>
    public double AverageDistance
    {
        get { return m_dAverageDistance; }
    }
}
