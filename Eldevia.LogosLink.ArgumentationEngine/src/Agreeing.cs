/*
 * Models an agreeing act tied to a transition, whose content must be a rephrase from the owning
 * model. The element-kind, prefix and abstract-content overrides expose it to generic model code,
 * and text search also checks the display text of its agreeing type.
 */
using System;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ArgumentationEngine;

public class Agreeing : TransitionAnchoredIllocutionaryForce
{
    /// <summary>
    /// The base constructor runs before Content is assigned, and that assignment goes through the
    /// validating setter.
    /// </summary>
    internal Agreeing(ArgumentationModel amOwner, Int32 iId, Transition traAnchor, Rephrase rphContent) :
        base(amOwner, iId, traAnchor) => Content = rphContent;

    public AgreeingType Type
    {
        get;
        set
        {
            PropertyValidator.ValidatePropertyEnum(nameof (Type), value, true);

            field = value;
        }
    }

    public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Agreeing;
    public override String TypePrefix => "AG";

    public Rephrase Content
    {
        get;
        set
        {
            Validation.ValidatePropertyItem(nameof (Content), value, false, Owner.Rephrases);

            field = value;
        }
    }

    public override ArgumentationElement AbstractContent => Content;

    /// <summary>
    /// Type is never set by the constructor, so until it is assigned the lookup uses the enum's
    /// default value.
    /// </summary>
    public override Boolean MatchesText(String strText, Boolean bIncludeAllProperties, Boolean bIncludeRelatedItems) =>
        base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
        AgreeingTypeEnum.AllItems[Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase);
}
