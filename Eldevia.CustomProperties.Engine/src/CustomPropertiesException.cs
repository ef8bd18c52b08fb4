/*
 * Exception type for the custom properties engine, carrying a message and optionally an inner
 * exception.
 */
namespace Eldevia.CustomProperties.Engine
{
    public class CustomPropertiesException : Exception
    {
        public CustomPropertiesException(string strMessage) : base(strMessage)
        {
        }

        public CustomPropertiesException(string strMessage, Exception exInner) : base(strMessage, exInner)
        {
        }
    }
}
