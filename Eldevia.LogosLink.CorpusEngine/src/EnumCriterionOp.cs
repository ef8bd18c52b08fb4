using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a comparison operation for enum-based search criteria.
/// </summary>
public enum EnumCriterionOp : byte {
    /// <summary>
    /// Value equals the specified enum value.
    /// </summary>
    [BetterEnumItemInfo(Text = "Equals")]
    Equals = 1,
    /// <summary>
    /// Value does not equal the specified enum value.
    /// </summary>
    [BetterEnumItemInfo(Text = "Not Equals")]
    NotEquals,
    /// <summary>
    /// Value is not specified (null or default).
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Blank")]
    IsBlank,
    /// <summary>
    /// Value is specified.
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Not Blank")]
    IsNotBlank,
}
