using System;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents an exception that occurred during file system activities that are required by the engine.
/// </summary>
public class FileSystemException : Exception
{
    internal FileSystemException(string strMessage) : base(strMessage) { }
    /// <summary>
    /// The inner exception carries the original IO error. Both constructors are internal, so only
    /// the engine raises this.
    /// </summary>
    internal FileSystemException(string strMessage, Exception exInner) : base(strMessage, exInner) { }   
}
