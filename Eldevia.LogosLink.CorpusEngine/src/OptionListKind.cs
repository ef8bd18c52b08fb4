using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Identifies the kind of option list used in options-based custom properties.
/// </summary>
public enum OptionListKind : byte {
    /// <summary>
    /// List of countries.
    /// </summary>
    [BetterEnumItemInfo(Text = "Countries")]
    Countries = 1,
    /// <summary>
    /// List of document kinds.
    /// </summary>
    [BetterEnumItemInfo(Text = "Document Kinds")]
    DocumentKinds,
    /// <summary>
    /// List of document reference kinds.
    /// </summary>
    [BetterEnumItemInfo(Text = "Document Reference Kinds")]
    DocumentReferenceKinds,
    /// <summary>
    /// List of genders.
    /// </summary>
    [BetterEnumItemInfo(Text = "Genders")]
    Genders,
}
