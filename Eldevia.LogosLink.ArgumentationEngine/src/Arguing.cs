/*
 * Models an arguing act tied to a transition, whose content is an inference held by the owning
 * model. Generic code reaches that inference through AbstractContent, and text search extends the
 * base match to the display text of the arguing type.
 */
using System;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ArgumentationEngine;

public class Arguing : TransitionAnchoredIllocutionaryForce
{
    /// <summary>
    /// Content is set through its setter, so construction applies the same validation as a later
    /// assignment.
    /// </summary>
    internal Arguing(ArgumentationModel amOwner, Int32 iId, Transition traAnchor, Inference infContent) :
        base(amOwner, iId, traAnchor) => Content = infContent;

    public ArguingType Type
    {
        get;
        set
        {
            PropertyValidator.ValidatePropertyEnum(nameof (Type), value, true);

            field = value;
        }
    }

    public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Arguing;
    public override String TypePrefix => "AR";

    public Inference Content
    {
        get;
        set
        {
            // Validation runs before the assignment, so if it throws, the previous inference stays
            // in place.
            Validation.ValidatePropertyItem(nameof (Content), value, false, Owner.Inferences);

            field = value;
        }
    }

    public override ArgumentationElement AbstractContent => Content;

    /// <summary>
    /// The base match is checked first and short-circuits the type lookup; the type text is
    /// compared case-insensitively.
    /// </summary>
    public override Boolean MatchesText(String strText, Boolean bIncludeAllProperties, Boolean bIncludeRelatedItems) =>
        base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
        ArguingTypeEnum.AllItems[Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase);
}
