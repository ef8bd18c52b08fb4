/*
 * Immutable span of the script stream, stored as start and end StreamPositions.
 */
namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// Structure describing a range spanning a part of script stream.
	/// </summary>
	public struct StreamRange
	{
		internal StreamRange(StreamPosition posStart, StreamPosition posEnd)
		{
			this.Start = posStart;
			this.End = posEnd;
		}

		/// <summary>
		/// The end is on the same line as the start. For example, start (2,5) with length 3 gives
		/// end (2,8). A negative length makes Advance throw ArgumentOutOfRangeException.
		/// </summary>
		internal StreamRange(StreamPosition posStart, int iLength)
		{
			this.Start = posStart;
			this.End = posStart.Advance(iLength);
		}

		internal StreamRange(StreamPosition posPoint)
		{
			this.Start = this.End = posPoint;
		}

		public static StreamRange Empty => new StreamRange(StreamPosition.Empty, StreamPosition.Empty);

		public override string ToString()
		{
			return string.Format("(S {0} E {1})", this.Start, this.End);
		}

		public StreamPosition Start { get; }

		public StreamPosition End { get; }

		/// <summary>
		/// Both ends must be (0,0), so a range with only one end set is not empty.
		/// </summary>
		public bool IsEmpty => this.Start.IsEmpty && this.End.IsEmpty;
	}
}
