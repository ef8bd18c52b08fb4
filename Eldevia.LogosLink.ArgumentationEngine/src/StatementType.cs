/*
 * Marks a statement as fact or value, stored as a byte, with Unknown as zero.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

public enum StatementType : byte
{
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0,
    [BetterEnumItemInfo(Text = nameof(Fact))]
    Fact = 1,
    [BetterEnumItemInfo(Text = nameof(Value))]
    Value = 2
}
