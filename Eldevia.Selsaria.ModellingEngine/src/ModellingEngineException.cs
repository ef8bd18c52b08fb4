/*
 * Exception type for the modelling engine; its three constructors pass their arguments straight to
 * System.Exception.
 */
using System;

namespace Eldevia.Selsaria.ModellingEngine
{
    public class ModellingEngineException : Exception
    {
        public ModellingEngineException() : base()
        {
            return;
        }

        public ModellingEngineException(string strMessage) : base(strMessage)
        {
            return;
        }

        public ModellingEngineException(string strMessage, Exception exInner) : base(strMessage, exInner)
        {
            return;
        }
    }
}
