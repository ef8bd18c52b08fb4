/*
 * Exception type for problems with the underlying input stream, with an optional stream range and
 * inner exception. Each constructor passes its arguments to the matching StreamPositionException
 * constructor, which records the range or falls back to StreamRange.Empty.
 */
using System;

namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// Exception describing the issues with the underlying input stream.
	/// </summary>
	public class InputStreamException : StreamPositionException
	{
		public InputStreamException() : base()
		{
		}

		public InputStreamException(string strMessage) : base(strMessage)
		{
		}

		public InputStreamException(string strMessage, Exception exInner) : base(strMessage, exInner)
		{
		}

		public InputStreamException(string strMessage, StreamRange ran) : base(strMessage, ran)
		{
		}

		public InputStreamException(string strMessage, StreamRange ran, Exception exInner) : base(strMessage, ran,
			exInner)
		{
		}
	}
}
