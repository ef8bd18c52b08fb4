/*
 * Exception type that only passes a message, and optionally an inner exception, to Exception.
 */
using System;

namespace Eldevia.LogosLink2VersionConvert.Legacy
{
  class SerializationException : Exception
  {
    public SerializationException(string strMessage)
      : base(strMessage)
    {
    }

    /// <summary>
    /// Keeps the causing exception as InnerException, so its details and stack trace stay
    /// available.
    /// </summary>
    public SerializationException(string strMessage, Exception exInner)
      : base(strMessage, exInner)
    {
    }
  }
}
