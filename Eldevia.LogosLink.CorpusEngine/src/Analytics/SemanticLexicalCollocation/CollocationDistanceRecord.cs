/*
 * Holds four summary numbers for a collocation: a count, a minimum and a maximum distance, and an
 * average distance. They are set once through an internal constructor, so only code in this
 * assembly can create one, and every property is get-only.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.SemanticLexicalCollocation;

public record CollocationDistanceRecord
{
    internal CollocationDistanceRecord(int iCollocationCount, int iMinimumDistance, int iMaximumDistance, double dAverageDistance)
    {
        this.CollocationCount = iCollocationCount;
        this.MinimumDistance = iMinimumDistance;
        this.MaximumDistance = iMaximumDistance;
        this.AverageDistance = dAverageDistance;
    }

    public int CollocationCount
    {
        get;
    }

    public int MinimumDistance
    {
        get;
    }

    public int MaximumDistance
    {
        get;
    }

    public double AverageDistance
    {
        get;
    }
}
