using System;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Evolution;

/// <summary>
/// Represents count and use information about a time point.
/// </summary>
/// <remarks>
/// Instances of this class are immutable.
/// </remarks>
public record CountAndUseRecord: IEquatable<CountAndUseRecord>
{
	private readonly int m_iCount;
	private readonly int m_iUses;
	private readonly int m_iNewCount;
	private readonly int m_iNewUses;
	private CountAndUseRecord m_curPrevious;

	/// <summary>
	/// The previous record is the one for the preceding time point; accumulated figures walk this
	/// chain back to the first record, whose previous is null and counts as 0.
	/// </summary>
	internal CountAndUseRecord(int iCount, int iUses, int iNewCount, int iNewUses, CountAndUseRecord curPrevious)
	{
		m_curPrevious = curPrevious;

		m_iCount = iCount;
		m_iUses = iUses;
		m_iNewCount = iNewCount;
		m_iNewUses = iNewUses;
	}

	/// <summary>
	/// Gets the count.
	/// </summary>
	public int Count => m_iCount;

	/// <summary>
	/// Gets the number of uses.
	/// </summary>
	public int Uses => m_iUses;

	/// <summary>
	/// Gets the number of new elements.
	/// </summary>
	public int NewCount => m_iNewCount;

	/// <summary>
	/// Gets the number of new uses.
	/// </summary>
	public int NewUses => m_iNewUses;

	/// <summary>
	/// Gets the accumulated count up to this point.
	/// </summary>
	public int AccumulatedCount => (m_curPrevious?.AccumulatedCount ?? 0) + NewCount;

	/// <summary>
	/// Gets the accumulated number of uses up to this point.
	/// </summary>
	public int AccumulatedUses => (m_curPrevious?.AccumulatedUses ?? 0) + Uses;
}
