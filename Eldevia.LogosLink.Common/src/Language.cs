/*
 * Lists supported languages as a uint enum with explicit, non-consecutive values and Unknown at 0;
 * a member appended without a value would get 19970, one above Spanish.
 */
namespace Eldevia.LogosLink.Common;

using Eldevia.Basics.DataTypes;

public enum Language : uint
{
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown = 0,

    [BetterEnumItemInfo(Text = "Asturian")]
    Asturian = 1652,

    [BetterEnumItemInfo(Text = "Catalan")]
    Catalan = 3124,

    [BetterEnumItemInfo(Text = "English")]
    English = 5575,

    [BetterEnumItemInfo(Text = "Galician")]
    Galician = 7559,

    [BetterEnumItemInfo(Text = "Spanish")]
    Spanish = 19969,
}
