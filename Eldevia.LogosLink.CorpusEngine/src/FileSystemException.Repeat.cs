/*
 * Signals a failed directory operation. It carries the underlying exception as InnerException, and
 * only the engine can raise it.
 */
using System;

namespace Eldevia.LogosLink.CorpusEngine
{
	public class FileSystemException : Exception
	{
		internal FileSystemException ( string strMessage ) : base(strMessage)
		{

		}

		internal FileSystemException ( string strMessage, Exception exInner ) : base(strMessage, exInner)
		{

		}

	}
}
