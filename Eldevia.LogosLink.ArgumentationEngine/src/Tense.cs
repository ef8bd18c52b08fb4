/*
 * Stores tense as a byte code (past, present or future), with Unknown at zero.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

public enum Tense : byte
{
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0,
    [BetterEnumItemInfo(Text = nameof(Past))]
    Past = 1,
    [BetterEnumItemInfo(Text = nameof(Present))]
    Present = 2,
    [BetterEnumItemInfo(Text = nameof(Future))]
    Future = 3,
    /// <summary>
    /// Atemporal, code 4, covers content placed outside any time.
    /// </summary>
    [BetterEnumItemInfo(Text = nameof(Atemporal))]
    Atemporal = 4
}
