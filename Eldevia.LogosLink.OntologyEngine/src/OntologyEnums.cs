/*
 * Declares enumerations for abstraction operations, ontology element kinds and term list kinds.
 * Each item carries display text through BetterEnumItemInfo, and element kinds also carry a plural
 * text.
 */
namespace Eldevia.LogosLink.OntologyEngine;

using Eldevia.Basics.DataTypes;


/// <summary>
/// Backed by a byte, with None as zero, so a default AbstractionOperation value reads as None.
/// </summary>
public enum AbstractionOperation : byte
{
    [BetterEnumItemInfo(Text = "None")] None = 0,
    [BetterEnumItemInfo(Text = "Value Of")] ValueOf = 1,
    [BetterEnumItemInfo(Text = "Reference Of")] ReferenceOf = 2,
    [BetterEnumItemInfo(Text = "Property Of")] PropertyOf = 3,
    [BetterEnumItemInfo(Text = "Connection Of")] ConnectionOf = 4,
    [BetterEnumItemInfo(Text = "Instance Of")] InstanceOf = 5,
    [BetterEnumItemInfo(Text = "Descendant From")] DescendantFrom = 6,
    [BetterEnumItemInfo(Text = "Link Involving")] LinkInvolving = 7,
    [BetterEnumItemInfo(Text = "Association Involving")] AssociationInvolving = 8
}

/// <summary>
/// Values nest by hexadecimal digit. 0x1000 is the general element and 0x1100 is concepts. The next
/// digit picks a family, such as entity 0x1110 or facet 0x1120, and the last digit picks a member
/// of that family, such as atom 0x1111. Denotation 0x1200 sits beside concepts under the general
/// element.
/// </summary>
public enum OntologyElementKind : uint
{
    [BetterEnumItemInfo(Text = "Ontology Element", TextPlural = "Ontology Elements")] OntologyElement = 0x1000,

    [BetterEnumItemInfo(Text = "Concept", TextPlural = "Concepts")] Concept = 0x1100,

    [BetterEnumItemInfo(Text = "Entity", TextPlural = "Entities")] Entity = 0x1110,
    [BetterEnumItemInfo(Text = "Atom", TextPlural = "Atoms")] Atom = 0x1111,
    [BetterEnumItemInfo(Text = "Category", TextPlural = "Categories")] Category = 0x1112,

    [BetterEnumItemInfo(Text = "Facet", TextPlural = "Facets")] Facet = 0x1120,
    [BetterEnumItemInfo(Text = "Value", TextPlural = "Values")] Value = 0x1121,
    [BetterEnumItemInfo(Text = "Reference", TextPlural = "References")] Reference = 0x1122,

    [BetterEnumItemInfo(Text = "Feature", TextPlural = "Features")] Feature = 0x1130,
    [BetterEnumItemInfo(Text = "Property", TextPlural = "Properties")] Property = 0x1131,
    [BetterEnumItemInfo(Text = "Connection", TextPlural = "Connections")] Connection = 0x1132,

    [BetterEnumItemInfo(Text = "Link", TextPlural = "Links")] Link = 0x1140,
    [BetterEnumItemInfo(Text = "Association", TextPlural = "Associations")] Association = 0x1150,

    [BetterEnumItemInfo(Text = "Denotation", TextPlural = "Denotations")] Denotation = 0x1200
}

/// <summary>
/// Numbering starts at 1, so a default TermListKind value of zero matches no named item.
/// </summary>
public enum TermListKind : byte
{
    [BetterEnumItemInfo(Text = "Atom Nouns")] AtomNouns = 1,
    [BetterEnumItemInfo(Text = "Category Nouns")] CategoryNouns = 2,
    [BetterEnumItemInfo(Text = "Adjectives")] Adjectives = 3,
    [BetterEnumItemInfo(Text = "Verbs")] Verbs = 4
}
