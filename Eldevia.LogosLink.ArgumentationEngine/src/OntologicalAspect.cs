using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
///   Enlists ontological aspects.
/// </summary>
public enum OntologicalAspect : ushort
{
    /// <summary>
    /// Zero lies below every declared range, so it never matches any of them.
    /// </summary>
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0x0000,

    /// <remarks>
    ///   Range: [0x1400, 0x1bff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Logically Impossible")]
    LogicallyImpossible = 0x1400,
    /// <remarks>
    ///   Range: [0x1800, 0x1bff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Logically Possible")]
    LogicallyPossible = 0x1800,
    /// <remarks>
    ///   Range: [0x1900, 0x1bff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Logically Necessary")]
    LogicallyNecessary = 0x1900,
    /// <remarks>
    ///   Range: [0x1a00, 0x1bff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Logically Contingent")]
    LogicallyContingent = 0x1a00,

    /// <remarks>
    ///   Range: [0x1a40, 0x1bff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Naturally Impossible")]
    NaturallyImpossible = 0x1a40,
    /// <remarks>
    ///   Range: [0x1a80, 0x1bff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Naturally Possible")]
    NaturallyPossible = 0x1a80,
    /// <remarks>
    ///   Range: [0x1a90, 0x1bff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Naturally Necessary")]
    NaturallyNecessary = 0x1a90,
    /// <remarks>
    ///   Range: [0x1aa0, 0x1bff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Naturally Contingent")]
    NaturallyContingent = 0x1aa0,

    /// <remarks>
    ///   Range: [0x1aa4, 0x1aff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Socially Impossible")]
    SociallyImpossible = 0x1aa4,
    /// <remarks>
    ///   Range: [0x1aa8, 0x1aff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Socially Possible")]
    SociallyPossible = 0x1aa8,
    /// <remarks>
    ///   Range: [0x1aa9, 0x1aff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Socially Necessary")]
    SociallyNecessary = 0x1aa9,
    /// <remarks>
    ///   Range: [0x1aaa, 0x1aff].
    /// </remarks>
    [BetterEnumItemInfo(Text = "Socially Contingent")]
    SociallyContingent = 0x1aaa
}
