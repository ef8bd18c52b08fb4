/*
 * Immutable line and column location in the script stream. Lines and columns start at 1, and (0,0)
 * marks the absence of a position. Advance, GoBack and NewLine each return a new value and leave
 * the current one unchanged.
 */
using System;

namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// Structure describing a location in the script stream as a line and a column.
	/// </summary>
	public struct StreamPosition
	{
		internal StreamPosition(int iLine, int iColumn)
		{
			this.Line = iLine;
			this.Column = iColumn;
		}

		public static StreamPosition Empty => new StreamPosition(0, 0);

		internal static StreamPosition Initial => new StreamPosition(1, 1);

		public override string ToString()
		{
			return string.Format("(L {0} C {1})", this.Line, this.Column);
		}

		public int Column { get; }

		public int Line { get; }

		public bool IsEmpty => this.Line == 0 && this.Column == 0;

		internal StreamPosition Advance()
		{
			return Advance(1);
		}

		/// <summary>
		/// This moves only the column and never changes the line. For example, (2,5).Advance(3)
		/// gives (2,8).
		/// </summary>
		internal StreamPosition Advance(int iLength)
		{
			if (iLength < 0)
			{
				throw new ArgumentOutOfRangeException("iLength", "Greater or equal than zero value was expected.");
			}

			return new StreamPosition(this.Line, this.Column + iLength);
		}

		internal StreamPosition GoBack()
		{
			return GoBack(1);
		}

		internal StreamPosition GoBack(int iLength)
		{
			if (iLength < 0)
			{
				throw new ArgumentOutOfRangeException("iLength", "Greater or equal than zero value was expected.");
			}

			// This check allows Column to reach 0. For example, (4,3).GoBack(3) returns (4,0)
			// rather than throwing.
			if (this.Column - iLength < 0)
			{
				throw new ArgumentOutOfRangeException("iLength", "Can't go back beyond the start of line.");
			}

			return new StreamPosition(this.Line, this.Column - iLength);
		}

		/// <summary>
		/// The column resets to 1, not 0, to match Initial.
		/// </summary>
		internal StreamPosition NewLine()
		{
			return new StreamPosition(this.Line + 1, 1);
		}
	}
}
