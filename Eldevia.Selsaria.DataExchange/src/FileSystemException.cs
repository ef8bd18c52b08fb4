using System;

namespace Eldevia.Selsaria.DataExchange
{
    // --------------------------------------------------------- CLASS ---------
    /// <summary>
    /// Represents an exception that occurred while a data exchange job opened its file.
    /// </summary>
    public class FileSystemException : Exception
    {
        internal FileSystemException(string strMessage) : base(strMessage) { }
        internal FileSystemException(string strMessage, Exception excInner) : base(strMessage, excInner) { }
    }
}
