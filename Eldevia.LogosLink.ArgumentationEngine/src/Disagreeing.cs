using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents an illocutionary force anchored to a transition, of the “disagreeing” type.
/// </summary>
public class Disagreeing : TransitionAnchoredIllocutionaryForce
{
  internal Disagreeing(ArgumentationModel amOwner, int iId, Transition traAnchor, Conflict cflContent)
    : base(amOwner, iId, traAnchor)
  {
    // The conflict must already belong to the owner's Conflicts, or validation rejects it.
    Content = cflContent;
  }

  /// <summary>
  /// Gets or sets the type this illocutionary force.
  /// </summary>
  public DisagreeingType Type
  {
    get => _dtType;
    set
    {
      // The type starts at the enum's default value until it is assigned here, because the
      // constructor does not set it.
      PropertyValidator.ValidatePropertyEnum(nameof(Type), value, true);
      _dtType = value;
    }
  }

  /// <inheritdoc />
  public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Disagreeing;

  /// <inheritdoc />
  public override string TypePrefix => "DA";

  /// <summary>
  /// Gets or sets the conflict contained by this illocutionary force.
  /// </summary>
  public Conflict Content
  {
    get => _cflContent;
    set
    {
      Validation.ValidatePropertyItem(nameof(Content), value, false, Owner.Conflicts);
      _cflContent = value;
    }
  }
  
  /// <inheritdoc />
  public override ArgumentationElement AbstractContent => Content;

  /// <inheritdoc />
  public override bool MatchesText(string strText, bool bIncludeAllProperties = false, bool bIncludeRelatedItems = false)
  {
    // Matches on the display text of the disagreeing type as well, ignoring case.
    return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
           || BetterEnums.DisagreeingTypeEnum.AllItems[Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase);
  }

  private DisagreeingType _dtType;
  private Conflict _cflContent;
}
