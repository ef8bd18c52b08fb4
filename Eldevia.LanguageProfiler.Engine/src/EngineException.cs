/*
 * Engine exception types. FormatException marks malformed profile data and derives from
 * EngineException, so a single handler catches both. Inside this namespace, the name resolves to
 * this type rather than System.FormatException.
 */
using System;


namespace Eldevia.LanguageProfiler.Engine
{
    
    public class EngineException : Exception
    {
        // Constructors
        internal EngineException(string strMessage)
            : base (strMessage) {}
        internal EngineException(string strMessage, Exception exInner)
            : base (strMessage, exInner) {}
    }

    public class FormatException : EngineException
    {
        // Constructors
        internal FormatException(string strMessage)
            : base (strMessage) {}
        internal FormatException(string strMessage, Exception exInner)
            : base (strMessage, exInner) {}
    }
}
