/*
 * Names transition kinds (adding, alternating, contrasting, embedding, reporting and turn-taking)
 * as byte codes 1 to 6, with Unknown at zero.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

public enum TransitionType : byte
{
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0,
    [BetterEnumItemInfo(Text = nameof(Adding))]
    Adding = 1,
    [BetterEnumItemInfo(Text = nameof(Alternating))]
    Alternating = 2,
    [BetterEnumItemInfo(Text = nameof(Contrasting))]
    Contrasting = 3,
    [BetterEnumItemInfo(Text = nameof(Embedding))]
    Embedding = 4,
    [BetterEnumItemInfo(Text = nameof(Reporting))]
    Reporting = 5,
    /// <summary>
    /// The hyphen exists only in the display label, since the identifier is TurnTaking.
    /// </summary>
    [BetterEnumItemInfo(Text = "Turn-Taking")]
    TurnTaking = 6
}
