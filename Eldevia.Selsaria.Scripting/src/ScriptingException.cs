using System;

namespace Eldevia.Selsaria.Scripting
{
    /// <summary>
    /// Implements a parsing and execution exception scripting-related object, that translate into a scripting compiling/run
    /// -time error.
    /// </summary>
    public class ScriptingException : Exception
    {
        public ScriptingException()
        {
        }

        public ScriptingException(string strMessage) : base(strMessage)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException when a host error is reported as a script
        /// error.
        /// </summary>
        public ScriptingException(string strMessage, Exception exInner) : base(strMessage, exInner)
        {
        }
    }
}
