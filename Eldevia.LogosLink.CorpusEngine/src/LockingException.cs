using System;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// The exception that is thrown when a locking error occurs.
/// </summary>
public class LockingException : Exception
{
    /// <summary>
    /// Initializes a new instance of the Eldevia.LogosLink.CorpusEngine.LockingException class.
    /// </summary>
    internal LockingException(string strMessage) : base(strMessage)
    {
    }

    /// <summary>
    /// Initializes a new instance of the Eldevia.LogosLink.CorpusEngine.LockingException class with an inner exception.
    /// </summary>
    internal LockingException(string strMessage, Exception? exInner) : base(strMessage, exInner)
    {
    }
}
