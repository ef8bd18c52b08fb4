namespace Eldevia.LogosLink.Common;

/// <summary>
/// An exception that indicates a violation of the semantics of the LogosLink data model.
/// </summary>
public class SemanticsException : Exception
{
  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="strMessage">The message for the exception.</param>
  public SemanticsException(string strMessage)
  : base(strMessage)
  { }

  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  public SemanticsException(string strMessage, Exception exInner)
  : base(strMessage, exInner)
  { }
}
