using System;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Duplicate element exception.
    /// </summary>
    /// 
    /// <remarks>This exception occurs when a call to the internal modelling engine API would cause the creation of an ambiguous situation. For example, calling <see cref="Package.AddPackageContainment"/> with a <see cref="Package"/> argument that already is subordinate to <see cref="Package"/>.</remarks>
    public class DuplicateElementException : ModellingEngineException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DuplicateElementException"/> class.
        /// </summary>
        /// <param name="strMessage">The exception message text.</param>
        public DuplicateElementException(string strMessage) : base(strMessage) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="DuplicateElementException"/> class.
        /// </summary>
        /// <param name="strMessage">The exception message text.</param>
        /// <param name="exInner">The inner exception.</param>
        public DuplicateElementException(string strMessage, Exception exInner) : base(strMessage, exInner) { }
    }
}
