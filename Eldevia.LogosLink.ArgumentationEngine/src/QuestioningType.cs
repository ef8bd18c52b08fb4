/*
 * Distinguishes pure from assertive questioning as a byte code, with Unknown as zero and therefore
 * the default.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

public enum QuestioningType : byte
{
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0x00,
    [BetterEnumItemInfo(Text = nameof(Pure))]
    Pure = 0x01,
    [BetterEnumItemInfo(Text = nameof(Assertive))]
    Assertive = 0x02
}
