using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ContextEngine;

/// <summary>
/// Kinds of context elements of an argumentative context.
/// </summary>
public enum ContextElementKind : uint
{
    /// <summary>
    /// All context elements in general.
    /// </summary>
    [BetterEnumItemInfo(Text = "Context Element", TextPlural = "Context Elements")]
    ContextElement = 16,
    /// <summary>
    /// Issue
    /// </summary>
    [BetterEnumItemInfo(Text = "Issue", TextPlural = "Issues")]
    Issue = 17,
    /// <summary>
    /// Theme
    /// </summary>
    [BetterEnumItemInfo(Text = "Theme", TextPlural = "Themes")]
    Theme = 18,
    /// <summary>
    /// Position
    /// </summary>
    [BetterEnumItemInfo(Text = "Position", TextPlural = "Positions")]
    Position = 19,
    /// <summary>
    /// Agent
    /// </summary>
    [BetterEnumItemInfo(Text = "Agent", TextPlural = "Agents")]
    Agent = 20
}
