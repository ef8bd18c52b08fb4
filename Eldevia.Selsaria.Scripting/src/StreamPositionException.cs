/*
 * Base exception that carries the StreamRange where a scripting problem occurred. Constructors
 * without a range store StreamRange.Empty, so Range is never left undefined. Callers can check
 * Range.IsEmpty to tell whether a location was supplied.
 */
using System;

namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// Exception describing the issues with a position in the stream.
	/// </summary>
	public abstract class StreamPositionException : ScriptingException
	{
		public StreamPositionException()
		{
			this.Range = StreamRange.Empty;
		}

		public StreamPositionException(string strMessage) : base(strMessage)
		{
			this.Range = StreamRange.Empty;
		}

		public StreamPositionException(string strMessage, Exception exInner) : base(strMessage, exInner)
		{
			this.Range = StreamRange.Empty;
		}

		public StreamPositionException(string strMessage, StreamRange ran) : base(strMessage)
		{
			this.Range = ran;
		}

		public StreamPositionException(string strMessage, StreamRange ran, Exception exInner) : base(strMessage, exInner)
		{
			this.Range = ran;
		}

		public StreamRange Range { get; }
	}
}
