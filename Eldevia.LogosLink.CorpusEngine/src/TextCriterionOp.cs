using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a comparison operation for text-based search criteria.
/// </summary>
public enum TextCriterionOp : byte {
    /// <summary>
    /// Value equals the specified text.
    /// </summary>
    [BetterEnumItemInfo(Text = "Equals")]
    Equals = 1,
    /// <summary>
    /// Value does not equal the specified text.
    /// </summary>
    [BetterEnumItemInfo(Text = "Not Equals")]
    NotEquals,
    /// <summary>
    /// Value is greater than the specified text.
    /// </summary>
    [BetterEnumItemInfo(Text = "Greater Than")]
    GreaterThan,
    /// <summary>
    /// Value is greater than or equal to the specified text.
    /// </summary>
    [BetterEnumItemInfo(Text = "Greater Than or Equals")]
    GreaterThanOrEquals,
    /// <summary>
    /// Value is less than the specified text.
    /// </summary>
    [BetterEnumItemInfo(Text = "Less Than")]
    LessThan,
    /// <summary>
    /// Value is less than or equal to the specified text.
    /// </summary>
    [BetterEnumItemInfo(Text = "Less Than or Equals")]
    LessThanOrEquals,
    /// <summary>
    /// Value starts with the specified text.
    /// </summary>
    [BetterEnumItemInfo(Text = "Starts With")]
    StartsWith,
    /// <summary>
    /// Value ends with the specified text.
    /// </summary>
    [BetterEnumItemInfo(Text = "Ends With")]
    EndsWith,
    /// <summary>
    /// Value contains the specified text.
    /// </summary>
    [BetterEnumItemInfo(Text = "Contains")]
    Contains,
    /// <summary>
    /// Value matches the specified regular expression.
    /// </summary>
    [BetterEnumItemInfo(Text = "Matches")]
    Matches,
    /// <summary>
    /// Value is not specified (null or empty).
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Blank")]
    IsBlank,
    /// <summary>
    /// Value is specified.
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Not Blank")]
    IsNotBlank,
}
