/*
 * Holds one shared BetterEnumType instance for each enumeration the context engine uses, created
 * once as static read-only properties.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ContextEngine;

public static class BetterEnums
{
    /// <summary>
    /// ContextElementKind is the only one built with a non-null argument.
    /// </summary>
    public static BetterEnumType<ContextElementKind> ContextElementKindEnum { get; } = new([4, 4]);

    public static BetterEnumType<PositionMode> PositionModeEnum { get; } = new(null);
    public static BetterEnumType<PositionPrevalence> PositionPrevalenceEnum { get; } = new(null);
    public static BetterEnumType<PositionAcceptability> PositionAcceptabilityEnum { get; } = new(null);

    public static BetterEnumType<AdherenceDegree> AdherenceDegreeEnum { get; } = new(null);
}
