/*
 * Holds the distance summary for one pair of concepts: collocation count and minimum, maximum and
 * average distance, set once by the internal constructor. Because it is a record, two instances
 * compare equal when all four fields match.
 */
namespace Eldevia.LogosLink.OntologyEngine.Analytics.SemanticCollocation;

public record CollocationDistanceRecord
{
	int _nCollocationCount;
	int _nMinimumDistance;
	int _nMaximumDistance;
	double _dAvgDist;

	internal CollocationDistanceRecord(int iCollocationCount, int iMinimumDistance, int iMaximumDistance, double dAverageDistance)
	{
		_nCollocationCount = iCollocationCount;
		_nMinimumDistance = iMinimumDistance;
		_nMaximumDistance = iMaximumDistance;
		_dAvgDist = dAverageDistance;
	}

	public int CollocationCount => _nCollocationCount;
	public int MinimumDistance => _nMinimumDistance;
	public int MaximumDistance => _nMaximumDistance;
	public double AverageDistance => _dAvgDist;
}
