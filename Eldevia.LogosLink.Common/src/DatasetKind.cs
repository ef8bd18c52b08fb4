/*
 * Lists dataset kinds as byte values, each with a singular and a plural text label except Unknown,
 * which has only a singular one.
 */
namespace Eldevia.LogosLink.Common;

using Eldevia.Basics.DataTypes;

/// <summary>
/// The explicit values 0 to 7 stay the same if members are reordered; a new member must fit in a
/// byte, at most 255.
/// </summary>
public enum DatasetKind : byte
{
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown = 0,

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
    Corpus = 7,
}
