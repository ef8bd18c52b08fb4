using System;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Evolution;

/// <summary>
/// Represents count information about a time point.
/// </summary>
/// <remarks>
/// Instances of this class are immutable.
/// </remarks>
public record CountRecord: IEquatable<CountRecord>
{
	private readonly int m_iCount;
	private CountRecord m_crPrevious;

	/// <summary>
	/// crPrevious links to the record of the preceding time point, or null for the first one. With
	/// counts 3, 0 and 2, the accumulated counts are 3, 3 and 5.
	/// </summary>
	internal CountRecord(int iCount, CountRecord crPrevious)
	{
		m_crPrevious = crPrevious;

		// The accumulated count is recomputed on each read by walking the whole chain, so it is
		// never stored here.
		m_iCount = iCount;
	}

	/// <summary>
	/// Gets the count.
	/// </summary>
	public int Count => m_iCount;

	/// <summary>
	/// Gets the accumulated count up to this point.
	/// </summary>
	public int AccumulatedCount => (m_crPrevious?.AccumulatedCount ?? 0) + Count;
}
