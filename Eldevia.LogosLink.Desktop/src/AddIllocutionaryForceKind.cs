/*
 * Kind of illocutionary force that can be added, each with display text. The values fall in two
 * bands, 1–6 and 101–104.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Desktop;

internal enum AddIllocutionaryForceKind
{
    [BetterEnumItemInfo(Text = "Asserting")]
    Asserting = 1,
    [BetterEnumItemInfo(Text = "Questioning")]
    Questioning = 2,
    [BetterEnumItemInfo(Text = "Challenging")]
    Challenging = 3,
    [BetterEnumItemInfo(Text = "Popular Conceding")]
    PopularConceding = 4,
    [BetterEnumItemInfo(Text = "Directing")]
    Directing = 5,
    [BetterEnumItemInfo(Text = "Declaring")]
    Declaring = 6,
    /// <summary>
    /// _Boundary is 100, so it lies between the two bands and a comparison with it tells them
    /// apart. Unlike the other members, it has no display text.
    /// </summary>
    _Boundary = 100,
    [BetterEnumItemInfo(Text = "Arguing")]
    Arguing = 101,
    [BetterEnumItemInfo(Text = "Agreeing")]
    Agreeing = 102,
    [BetterEnumItemInfo(Text = "Disagreeing")]
    Disagreeing = 103,
    [BetterEnumItemInfo(Text = "Restating")]
    Restating = 104,
}
