using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine;

/// <summary>
/// Represents any element in a <see cref="Context"/>, and could be subject to a dependency.
/// </summary>
public abstract class ContextElement : IdentifiedElement
{
  #region Protected constructors

  /// <summary>
  /// Private protected: only derived classes within this assembly can call it, so no element kind
  /// can be defined outside it.
  /// </summary>
  private protected ContextElement(Context cxOwner, int iId, string strIdentifier) : base(cxOwner, iId, strIdentifier)
  {
  }

  #endregion

  #region Public properties

  /// <inheritdoc/>
  public virtual ContextElementKind ElementKind => ContextElementKind.ContextElement;

  /// <summary>
  /// Gets the key used to sort this context element according to dependencies.
  /// </summary>
  public virtual string DependencySortKey => null!;

  /// <inheritdoc cref="IdentifiedElement.Owner"/>
  public new Context Owner => (Context)base.Owner;

  #endregion
}
