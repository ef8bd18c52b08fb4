using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine;

/// <summary>
/// Represents any element that can be stored in the agency model data set.
/// </summary>
public abstract class AgencyModelElement: Element
{
  /// <summary>
  /// Initializes a new instance of the <see cref="AgencyModelElement"/> class.
  /// </summary>
  /// <param name="aymOwner"><see cref="Owner"/></param>
  /// <param name="iId">Identifier of the element.</param>
  private protected AgencyModelElement(AgencyModel aymOwner, int iId): base(aymOwner, iId) {}

  /// <summary>
  /// Gets the kind of this agency model element.
  /// </summary>
  public virtual AgencyModelElementKind ElementKind => AgencyModelElementKind.AgencyModelElement;

  /// <summary>
  /// Gets the agency model that owns this element.
  /// </summary>
  public new AgencyModel Owner => (AgencyModel)base.Owner;
}
