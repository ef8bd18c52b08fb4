/*
 * Stores a total count and a covered count and derives Coverage as covered divided by total; a
 * zero total gives NaN.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ContextCoverage
{
	public record CoverageRecord
	{
		internal CoverageRecord(int iTotalCount, int iCoverCount)
		{
			TotalCount = iTotalCount;
			CoverCount = iCoverCount;
		}

		public int TotalCount { get; }
		public int CoverCount { get; }

		public double Coverage => System.Convert.ToDouble(CoverCount) / TotalCount;
	}
}
