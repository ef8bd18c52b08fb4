/*
 * Age bands for a US grade-level readability result, each with a display label supplied through
 * BetterEnumItemInfo.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Common.Analytics.Readability;

public enum USGradeLevelInterpretation
{
    /// <summary>
    /// Zero is Unknown, so an unset value maps to no age band.
    /// </summary>
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown = 0,

    [BetterEnumItemInfo(Text = "Ages 5-6")]
    Age5_6 = 1,

    [BetterEnumItemInfo(Text = "Ages 6-7")]
    Age6_7 = 2,

    [BetterEnumItemInfo(Text = "Ages 7-9")]
    Age7_9 = 3,

    [BetterEnumItemInfo(Text = "Ages 9-10")]
    Age9_10 = 4,

    [BetterEnumItemInfo(Text = "Ages 10-11")]
    Age10_11 = 5,

    [BetterEnumItemInfo(Text = "Ages 11-12")]
    Age11_12 = 6,

    [BetterEnumItemInfo(Text = "Ages 12-13")]
    Age12_13 = 7,

    [BetterEnumItemInfo(Text = "Ages 13-14")]
    Age13_14 = 8,

    [BetterEnumItemInfo(Text = "Ages 14-15")]
    Age14_15 = 9,

    [BetterEnumItemInfo(Text = "Ages 15-16")]
    Age15_16 = 10,

    [BetterEnumItemInfo(Text = "Ages 16-17")]
    Age16_17 = 11,

    [BetterEnumItemInfo(Text = "Ages 17-18")]
    Age17_18 = 12,

    /// <summary>
    /// Most bands before this one cover one or two years; the last two are wider, covering 18 to 24
    /// and then 25 upward.
    /// </summary>
    [BetterEnumItemInfo(Text = "Ages 18-24")]
    Age18_24 = 13,

    [BetterEnumItemInfo(Text = "Ages 25 and Above")]
    Age25AndAbove = 14
}
