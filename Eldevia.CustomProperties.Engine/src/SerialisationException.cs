/*
 * A CustomPropertiesException subtype carrying a message and, optionally, an inner exception.
 */
namespace Eldevia.CustomProperties.Engine;

public class SerialisationException : CustomPropertiesException
{
	public SerialisationException(string strMessage)
		: base(strMessage)
	{
	}

	public SerialisationException(string strMessage, Exception exInner)
		: base(strMessage, exInner)
	{
	}
}
