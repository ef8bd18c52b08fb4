using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents an illocutionary force anchored to a locution, of the “asserting” type.
/// </summary>
public class Asserting : LocutionAnchoredIllocutionaryForce
{
  /// <summary>
  /// The anchor locution and the content proposition are handled by the base class. Type and the
  /// flags below start at their default values.
  /// </summary>
  internal Asserting(ArgumentationModel amOwner, int iId, Locution locAnchor, Proposition propContent)
    : base(amOwner, iId, locAnchor, propContent)
  {
  }

  /// <summary>
  /// Gets or sets the type this illocutionary force.
  /// </summary>
  public AssertingType Type
  {
    get => _atType;
    set
    {
      PropertyValidator.ValidatePropertyEnum(nameof(Type), value, true);
      _atType = value;
    }
  }

  /// <summary>
  /// Gets or sets a value indicating whether this illocutionary force is ironic.
  /// </summary>
  public bool IsIronic { get; set; }

  /// <summary>
  /// Gets or sets a value indicating whether this illocutionary force is metaphorical.
  /// </summary>
  public bool IsMetaphorical { get; set; }

  /// <inheritdoc />
  public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Asserting;

  /// <inheritdoc />
  public override string TypePrefix => "AS";

  /// <inheritdoc />
  public override bool MatchesText(string strText, bool bIncludeAllProperties = false, bool bIncludeRelatedItems = false)
  {
    // Matches on the display text of the asserting type as well, ignoring case.
    return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
           || BetterEnums.AssertingTypeEnum.AllItems[Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase);
  }

  /// <summary>
  /// This holds the enum's default value until Type is assigned, because the constructor does not
  /// set it.
  /// </summary>
  private AssertingType _atType;
}
