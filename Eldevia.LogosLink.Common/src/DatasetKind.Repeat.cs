/*
 * Byte-backed kinds of dataset, each with singular and plural display labels through
 * BetterEnumItemInfo.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Common;

public enum DatasetKind : byte
{
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown = 0,

    /// <summary>
    /// TextPlural gives the plural label, which can be irregular, for example "Corpora" for Corpus.
    /// </summary>
    [BetterEnumItemInfo(Text = "Team", TextPlural = "Teams")]
    Team = 1,

    [BetterEnumItemInfo(Text = "Context", TextPlural = "Contexts")]
    Context = 2,

    [BetterEnumItemInfo(Text = "Ontology", TextPlural = "Ontologies")]
    Ontology = 3,

    [BetterEnumItemInfo(Text = "Argumentation Model", TextPlural = "Argumentation Models")]
    ArgumentationModel = 4,

    [BetterEnumItemInfo(Text = "Question Set", TextPlural = "Question Sets")]
    QuestionSet = 5,

    [BetterEnumItemInfo(Text = "Agency Model", TextPlural = "Agency Models")]
    AgencyModel = 6,

    [BetterEnumItemInfo(Text = "Corpus", TextPlural = "Corpora")]
    Corpus = 7
}
