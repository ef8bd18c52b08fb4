using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents an illocutionary force anchored to a locution, of the “challenging” type.
/// </summary>
public class Challenging : LocutionAnchoredIllocutionaryForce
{
  /// <summary>
  /// This adds no state of its own. The anchor locution and the content proposition are handled by
  /// the base class.
  /// </summary>
  internal Challenging(ArgumentationModel amOwner, int iId, Locution locAnchor, Proposition propContent)
    : base(amOwner, iId, locAnchor, propContent)
  {
  }

  /// <inheritdoc />
  public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Challenging;

  /// <inheritdoc />
  public override string TypePrefix => "CH";
}
