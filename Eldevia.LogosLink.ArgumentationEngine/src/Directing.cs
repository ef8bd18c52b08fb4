using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents an illocutionary force anchored to a locution, of the “directing” type.
/// </summary>
public class Directing : LocutionAnchoredIllocutionaryForce
{
  /// <summary>
  /// This adds no state of its own. The anchor locution and the content proposition are handled by
  /// the base class.
  /// </summary>
  internal Directing(ArgumentationModel amOwner, int iId, Locution locAnchor, Proposition propContent)
    : base(amOwner, iId, locAnchor, propContent)
  {
  }

  /// <inheritdoc />
  public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Directing;

  /// <inheritdoc />
  public override string TypePrefix => "DI";
}
