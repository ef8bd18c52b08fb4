using System;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine
{
	// ========================================

	/// <summary>
	/// This exception gets thrown when an error happened while locking and unlocking corpuses.
	/// </summary>
	public class LockingException : Exception
	{			
		/// <summary>
		/// Both constructors are internal, so only this assembly creates locking exceptions.
		/// </summary>
		internal LockingException(string strMessage) : base(strMessage) { }
		internal LockingException(string strMessage, Exception exInner) : base(strMessage, exInner) { }
	}
}
