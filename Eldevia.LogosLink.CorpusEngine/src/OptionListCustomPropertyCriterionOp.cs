using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies a comparison operation for custom option list-based criteria.
/// </summary>
public enum OptionListCustomPropertyCriterionOp : byte {
    /// <summary>
    /// Option list item equals the specified option list item.
    /// </summary>
    [BetterEnumItemInfo(Text = "Equals")]
    Equals = 1,
    /// <summary>
    /// Option list item does not equal the specified option list item.
    /// </summary>
    [BetterEnumItemInfo(Text = "Not Equals")]
    NotEquals,
    /// <summary>
    /// Option list item is not specified.
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Blank")]
    IsBlank,
    /// <summary>
    /// Option list item is specified.
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Not Blank")]
    IsNotBlank,
}
