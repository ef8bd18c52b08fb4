/*
 * Defines two ordered scales, one of text difficulty and one of reader age bands, each starting
 * with Unknown at 0 and giving every member a text label.
 */
namespace Eldevia.LogosLink.Common.Analytics.Readability;

using Eldevia.Basics.DataTypes;

/// <summary>
/// Values are implicit, 0 to 7 in declared order, so easier text gets the lower value, and
/// inserting or moving a member renumbers every member after it.
/// </summary>
public enum MuReadabilityInterpretation
{
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown,

    [BetterEnumItemInfo(Text = "Very Easy")]
    VeryEasy,

    [BetterEnumItemInfo(Text = "Easy")]
    Easy,

    [BetterEnumItemInfo(Text = "Somewhat Easy")]
    SomewhatEasy,

    [BetterEnumItemInfo(Text = "Medium")]
    Medium,

    [BetterEnumItemInfo(Text = "Somewhat Difficult")]
    SomewhatDifficult,

    [BetterEnumItemInfo(Text = "Difficult")]
    Difficult,

    [BetterEnumItemInfo(Text = "Very Difficult")]
    VeryDifficult
}

/// <summary>
/// Values run implicitly from 0 to 14; most bands are one year wide, but Age7_9, Age18_24 and the
/// open-ended last band are wider.
/// </summary>
public enum USGradeLevelInterpretation
{
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown,

    [BetterEnumItemInfo(Text = "Ages 5-6")]
    Age5_6,

    [BetterEnumItemInfo(Text = "Ages 6-7")]
    Age6_7,

    [BetterEnumItemInfo(Text = "Ages 7-9")]
    Age7_9,

    [BetterEnumItemInfo(Text = "Ages 9-10")]
    Age9_10,

    [BetterEnumItemInfo(Text = "Ages 10-11")]
    Age10_11,

    [BetterEnumItemInfo(Text = "Ages 11-12")]
    Age11_12,

    [BetterEnumItemInfo(Text = "Ages 12-13")]
    Age12_13,

    [BetterEnumItemInfo(Text = "Ages 13-14")]
    Age13_14,

    [BetterEnumItemInfo(Text = "Ages 14-15")]
    Age14_15,

    [BetterEnumItemInfo(Text = "Ages 15-16")]
    Age15_16,

    [BetterEnumItemInfo(Text = "Ages 16-17")]
    Age16_17,

    [BetterEnumItemInfo(Text = "Ages 17-18")]
    Age17_18,

    [BetterEnumItemInfo(Text = "Ages 18-24")]
    Age18_24,

    [BetterEnumItemInfo(Text = "Ages 25 and Above")]
    Age25AndAbove
}
