using System;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Element not found exception.
    /// </summary>
    /// 
    /// <remarks>This exception occurs when a call to the internal modelling engine API would cause the lookup of an element that does not exist in the respective collection. For example, calling <see cref="Package.DeletePackageContainment(String)"/> with an argument that is not the name of a child of the package on which the method is called.</remarks>
    public class ElementNotFoundException : ModellingEngineException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ElementNotFoundException"/> class.
        /// </summary>
        /// <param name="strMessage">The exception message text.</param>
        public ElementNotFoundException(string strMessage) : base(strMessage) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementNotFoundException"/> class.
        /// </summary>
        /// <param name="strMessage">The exception message text.</param>
        /// <param name="exInner">The inner exception.</param>
        public ElementNotFoundException(string strMessage, Exception exInner) : base(strMessage, exInner) {}
    }
}
