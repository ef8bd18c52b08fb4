using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies parse mode of names.
/// </summary>
public enum FullNameParseMode : byte {
    /// <summary>
    /// Default mode.
    /// </summary>
    [BetterEnumItemInfo(Text = "Default")]
    Default = 0,
    /// <summary>
    /// Assuming multiple given names.
    /// </summary>
    [BetterEnumItemInfo(Text = "Favour Multiple Given Names")]
    FavourMultipleGivenNames = 1,
    /// <summary>
    /// Assuming multiple family names.
    /// </summary>
    [BetterEnumItemInfo(Text = "Favour Multiple Family Names")]
    FavourMultipleFamilyNames = 2,
}
