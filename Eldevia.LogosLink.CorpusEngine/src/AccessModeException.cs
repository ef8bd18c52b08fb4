using System;

namespace Eldevia.LogosLink.CorpusEngine
{
    /// <summary>Exception raised when an operation is not allowed in the current access mode.</summary>
    public class AccessModeException : Exception
    {
        internal AccessModeException(string strMessage) : base(strMessage)
        {
        }

        /// <summary>
        /// Internal, so only this assembly can raise it. Callers outside can catch it but never
        /// construct it.
        /// </summary>
        internal AccessModeException(string strMessage, Exception exInner) : base(strMessage, exInner)
        {
        }
    }
}
