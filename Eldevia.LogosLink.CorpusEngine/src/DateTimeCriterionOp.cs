using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a comparison operation for date/time-based search criteria.
/// </summary>
public enum DateTimeCriterionOp : byte {
    /// <summary>
    /// Value equals the specified date (ignoring time component).
    /// </summary>
    [BetterEnumItemInfo(Text = "On")]
    On = 1,
    /// <summary>
    /// Value does not equal the specified date (ignoring time component).
    /// </summary>
    [BetterEnumItemInfo(Text = "Not On")]
    NotOn,
    /// <summary>
    /// Value is after the specified date.
    /// </summary>
    [BetterEnumItemInfo(Text = "After")]
    After,
    /// <summary>
    /// Value is after or equal to the specified date.
    /// </summary>
    [BetterEnumItemInfo(Text = "After or On")]
    AfterOrOn,
    /// <summary>
    /// Value is before the specified date.
    /// </summary>
    [BetterEnumItemInfo(Text = "Before")]
    Before,
    /// <summary>
    /// Value is before or equal to the specified date.
    /// </summary>
    [BetterEnumItemInfo(Text = "Before or On")]
    BeforeOrOn,
    /// <summary>
    /// Value is not specified (e.g., null or default).
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Blank")]
    IsBlank,
    /// <summary>
    /// Value is specified.
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Not Blank")]
    IsNotBlank,
}
