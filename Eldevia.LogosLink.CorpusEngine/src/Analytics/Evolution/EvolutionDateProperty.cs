using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Evolution;

/// <summary>
/// Identifies the date used for evolution analytics.
/// </summary>
public enum EvolutionDateProperty : byte {
    /// <summary>
    /// Unknown or unspecified date property.
    /// </summary>
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown,
    /// <summary>
    /// Date the source was published.
    /// </summary>
    [BetterEnumItemInfo(Text = "Publication Date")]
    PublicationDate,
    /// <summary>
    /// Date the document was included in the corpus.
    /// </summary>
    [BetterEnumItemInfo(Text = "Inclusion Date")]
    InclusionDate,
}
