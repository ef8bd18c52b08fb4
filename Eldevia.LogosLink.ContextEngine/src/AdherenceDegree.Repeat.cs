using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ContextEngine;

/// <summary>
/// Provides numeric measures for the adherence degree of a value for a proposition or theme (support or opposition).
/// </summary>
public enum AdherenceDegree : sbyte
{
    /// <summary>
    /// Strong opposition
    /// </summary>
    [BetterEnumItemInfo(Text="Strong Opposition")]
    StrongOpposition = -2,
    /// <summary>
    /// Moderate opposition
    /// </summary>
    [BetterEnumItemInfo(Text="Moderate Opposition")]
    ModerateOpposition = -1,
    /// <summary>
    /// Neutrality
    /// </summary>
    [BetterEnumItemInfo(Text="Neutrality")]
    Neutrality = 0,
    /// <summary>
    /// Moderate support
    /// </summary>
    [BetterEnumItemInfo(Text="Moderate Support")]
    ModerateSupport = 1,
    /// <summary>
    /// Strong support
    /// </summary>
    [BetterEnumItemInfo(Text="Strong Support")]
    StrongSupport = 2
}
