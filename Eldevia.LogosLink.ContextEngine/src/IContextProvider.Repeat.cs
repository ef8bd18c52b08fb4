using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine;

/// <summary>
/// Interface definition for a provider of an argumentative context.
/// </summary>
public interface IContextProvider : IDatasetProvider
{
    /// <summary>
    /// The provided argumentative context.
    /// </summary>
    Context ProvidedContext { get; }
}
