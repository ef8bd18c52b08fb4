using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies reference-based properties that can be targeted in search criteria.
/// </summary>
public enum ReferenceCriterionProperty : byte {
    /// <summary>
    /// Document's folder.
    /// </summary>
    [BetterEnumItemInfo(Text = "Folder")]
    Folder = 1,
    /// <summary>
    /// Document's labels.
    /// </summary>
    [BetterEnumItemInfo(Text = "Labels")]
    Labels,
    /// <summary>
    /// Document's topics.
    /// </summary>
    [BetterEnumItemInfo(Text = "Topics")]
    Topics,
    /// <summary>
    /// Document's authors.
    /// </summary>
    [BetterEnumItemInfo(Text = "Authors")]
    Authors,
}
