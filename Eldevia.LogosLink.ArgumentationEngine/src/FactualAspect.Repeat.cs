using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
///   Enlists factual aspects.
/// </summary>
public enum FactualAspect : byte
{
    //  Open list.
    /// <remarks>
    ///   Range [0x00, 0x09].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0x00,

    //  Closed list.

    /// <remarks>
    ///   Range: [0xa0, 0xaf].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Static))]
    Static = 0xa0,
    /// <remarks>
    ///   Range: [0xa4, 0xa7].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Existence))]
    Existence = 0xa4,
    /// <remarks>
    ///   Range: [0xa8, 0xab].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Identity))]
    Identity = 0xa8,
    /// <remarks>
    ///   Range: [0xac, 0xaf].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Predication))]
    Predication = 0xac,
    /// <remarks>
    ///   Range: [0xad, 0xad].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Attribution))]
    Attribution = 0xad,
    /// <remarks>
    ///   Range: [0xae, 0xaf].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Relation))]
    Relation = 0xae,
    /// <remarks>
    ///   Range: [0xb0, 0xb3].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Classification))]
    Classification = 0xb0,
    /// <remarks>
    ///   Range: [0xb4, 0xb7].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Subsumption))]
    Subsumption = 0xb4,

    /// <remarks>
    ///   Range: [0xc0, 0xcf].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Dynamic))]
    Dynamic = 0xc0,
    /// <remarks>
    ///   Range: [0xc4, 0xc7].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Activity))]
    Activity = 0xc4,
    /// <remarks>
    ///   Range: [0xc8, 0xcb].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Telic))]
    Telic = 0xc8,
    /// <remarks>
    ///   Range: [0xc9].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Accomplishment))]
    Accomplishment = 0xc9,
    /// <remarks>
    ///   Range: [0xca].
    /// </remarks>
    [BetterEnumItemInfo(Text = nameof(Achievement))]
    Achievement = 0xca
}
