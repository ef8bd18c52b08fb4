/*
 * Languages the text tools recognise, stored as uint with fixed explicit values. The collocation
 * analyser refuses text whose language is Unknown (zero).
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Common;

public enum Language : uint
{
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown = 0,

    [BetterEnumItemInfo(Text = "Catalan")]
    Catalan = 3124,

    [BetterEnumItemInfo(Text = "English")]
    English = 5575,

    [BetterEnumItemInfo(Text = "Galician")]
    Galician = 7559,

    [BetterEnumItemInfo(Text = "Spanish")]
    Spanish = 19969
}
