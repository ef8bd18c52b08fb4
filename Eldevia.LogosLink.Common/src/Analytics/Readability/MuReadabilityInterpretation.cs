/*
 * Reader-facing difficulty bands for a readability score, each carrying a display label through
 * BetterEnumItemInfo.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Common.Analytics.Readability;

public enum MuReadabilityInterpretation
{
    /// <summary>
    /// Zero is Unknown, so a default-initialised value means no band was assigned.
    /// </summary>
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown = 0,

    [BetterEnumItemInfo(Text = "Very Easy")]
    VeryEasy = 1,

    [BetterEnumItemInfo(Text = "Easy")]
    Easy = 2,

    [BetterEnumItemInfo(Text = "Somewhat Easy")]
    SomewhatEasy = 3,

    [BetterEnumItemInfo(Text = "Medium")]
    Medium = 4,

    [BetterEnumItemInfo(Text = "Somewhat Difficult")]
    SomewhatDifficult = 5,

    [BetterEnumItemInfo(Text = "Difficult")]
    Difficult = 6,

    [BetterEnumItemInfo(Text = "Very Difficult")]
    VeryDifficult = 7
}
