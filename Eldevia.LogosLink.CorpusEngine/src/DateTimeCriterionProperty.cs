using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies date-based properties that can be targeted in search criteria.
/// </summary>
public enum DateTimeCriterionProperty : byte {
    /// <summary>
    /// Date when the document was added to the corpus.
    /// </summary>
    [BetterEnumItemInfo(Text = "Inclusion Date")]
    InclusionDate = 1,
    /// <summary>
    /// Date of publication of the source.
    /// </summary>
    [BetterEnumItemInfo(Text = "Publication Date")]
    PublicationDate,
    /// <summary>
    /// Date of birth of the author.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Date of Birth")]
    AuthorDateOfBirth,
}
