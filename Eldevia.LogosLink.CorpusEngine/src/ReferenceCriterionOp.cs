using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a comparison operation for references-based search criteria.
/// </summary>
public enum ReferenceCriterionOp : byte {
    /// <summary>
    /// Value includes the specified reference.
    /// </summary>
    [BetterEnumItemInfo(Text = "Includes")]
    Includes = 1,
    /// <summary>
    /// Value includes the specified reference or any of its descendants.
    /// </summary>
    [BetterEnumItemInfo(Text = "Includes or Descendants")]
    IncludesOrDescendants,
    /// <summary>
    /// Value does not include the specified reference.
    /// </summary>
    [BetterEnumItemInfo(Text = "Not Includes")]
    NotIncludes,
    /// <summary>
    /// Value does not include the specified reference or any of its descendants.
    /// </summary>
    [BetterEnumItemInfo(Text = "Not Includes or Descendants")]
    NotIncludesOrDescendants,
    /// <summary>
    /// Value does not include any reference.
    /// </summary>
    [BetterEnumItemInfo(Text = "Has None")]
    HasNone,
    /// <summary>
    /// Value includes at least one reference.
    /// </summary>
    [BetterEnumItemInfo(Text = "Has Some")]
    HasSome,
}
