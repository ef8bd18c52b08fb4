using System;

namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// Represents an exception that can occur when semantic operations are not possible.
  /// </summary>
  public class SemanticsException : Exception
  {
    /// <summary>
    /// Constructs a new SemanticsException instance.
    /// </summary>
    /// <param name="strMessage">The exception message.</param>
    public SemanticsException(string strMessage) : base(strMessage)
    {
    }

    /// <summary>
    /// Constructs a new SemanticsException instance.
    /// </summary>
    /// <param name="strMessage">The exception message.</param>
    /// <param name="exInner">The inner exception.</param>
    public SemanticsException(string strMessage, Exception exInner) : base(strMessage, exInner)
    {
    }
  }
}
