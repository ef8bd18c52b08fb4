using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies numeric properties that can be targeted in search criteria.
/// </summary>
public enum IntegerCriterionProperty : byte {
    /// <summary>
    /// Number of labels with which the document has been labelled.
    /// </summary>
    [BetterEnumItemInfo(Text = "Label Count")]
    LabelCount = 1,
    /// <summary>
    /// Number of topics with which the document has been categorised.
    /// </summary>
    [BetterEnumItemInfo(Text = "Topic Count")]
    TopicCount,
    /// <summary>
    /// Number of authors of the source.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Count")]
    AuthorCount,
}
