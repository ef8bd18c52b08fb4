/*
 * Names the unit in which participation is measured (locutions, words or word-forming characters)
 * as a byte code, with Unknown at zero.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation;

public enum ParticipationUnitType : byte
{
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0,
    [BetterEnumItemInfo(Text = nameof(Locutions))]
    Locutions = 1,
    [BetterEnumItemInfo(Text = nameof(Words))]
    Words = 2,
    [BetterEnumItemInfo(Text = "Word-Forming Characters")]
    WordFormingCharacters = 3
}
