/*
 * Four byte-backed collection operators numbered 1 to 4, each with display text, so the default
 * value 0 matches none.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum CollectionCriterionOp : byte
    {
        [BetterEnumItemInfo(Text = "Is In")]     IsIn = 1,
        [BetterEnumItemInfo(Text = "Is Not In")] IsNotIn = 2,
        [BetterEnumItemInfo(Text = "Is In None")] IsInNone = 3,
        [BetterEnumItemInfo(Text = "Is In Any")] IsInAny = 4
    }
}
