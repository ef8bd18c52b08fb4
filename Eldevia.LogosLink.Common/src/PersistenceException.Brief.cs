namespace Eldevia.LogosLink.Common;

/// <summary>Represents an exception during parsing or dataset loading.</summary>
public class PersistenceException: Exception
{
	/// <summary>
	/// Thrown for malformed or inconsistent dataset files.
	/// </summary>
	public PersistenceException(string strMessage): base(strMessage)
	{ }

	public PersistenceException(string strMessage, Exception exInner): base(strMessage, exInner)
	{ }
}
