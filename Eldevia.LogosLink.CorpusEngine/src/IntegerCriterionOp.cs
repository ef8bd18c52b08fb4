using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a comparison operation for integer-based search criteria.
/// </summary>
public enum IntegerCriterionOp : byte {
    /// <summary>
    /// Value equals the specified integer.
    /// </summary>
    [BetterEnumItemInfo(Text = "Equals")]
    Equals = 1,
    /// <summary>
    /// Value does not equal the specified integer.
    /// </summary>
    [BetterEnumItemInfo(Text = "Not Equals")]
    NotEquals,
    /// <summary>
    /// Value is greater than the specified integer.
    /// </summary>
    [BetterEnumItemInfo(Text = "Greater Than")]
    GreaterThan,
    /// <summary>
    /// Value is greater than or equal to the specified integer.
    /// </summary>
    [BetterEnumItemInfo(Text = "Greater Than or Equals")]
    GreaterThanOrEquals,
    /// <summary>
    /// Value is less than the specified integer.
    /// </summary>
    [BetterEnumItemInfo(Text = "Less Than")]
    LessThan,
    /// <summary>
    /// Value is less than or equal to the specified integer.
    /// </summary>
    [BetterEnumItemInfo(Text = "Less Than or Equals")]
    LessThanOrEquals,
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
