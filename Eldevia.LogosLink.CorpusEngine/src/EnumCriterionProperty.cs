using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies enum-based properties that can be targeted in search criteria.
/// </summary>
public enum EnumCriterionProperty : byte {
    /// <summary>
    /// Language of the text in a document's text file or of the text generated from a document's source file(s).
    /// </summary>
    [BetterEnumItemInfo(Text = "Language")]
    Language = 1,
}
