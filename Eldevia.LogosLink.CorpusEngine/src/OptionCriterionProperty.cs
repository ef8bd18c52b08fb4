using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies option-based properties that can be targeted in search criteria.
/// </summary>
public enum OptionCriterionProperty : byte {
    /// <summary>
    /// Kind of document.
    /// </summary>
    [BetterEnumItemInfo(Text = "Kind")]
    Kind = 1,
    /// <summary>
    /// Gender of the document's author.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Gender")]
    AuthorGender,
    /// <summary>
    /// Country of the document's author, if person.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Country")]
    AuthorCountry,
}
