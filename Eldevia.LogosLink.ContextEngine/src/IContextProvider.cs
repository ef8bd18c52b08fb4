using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    /// <summary>
    /// Provides properties and methods that provide a context dataset and associated operations.
    /// </summary>
    public interface IContextProvider: IDatasetProvider
    {
        #region Public properties -

        /// <summary>
        /// Gets the <see cref="Context"/> the feature acts upon.
        /// </summary>
        public Context? ProvidedContext { get; }

        #endregion // Public properties
    }
}
