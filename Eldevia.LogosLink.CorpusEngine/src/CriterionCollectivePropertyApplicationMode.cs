/*
 * Byte-backed choice between Any and All for applying a criterion over a collective property.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum CriterionCollectivePropertyApplicationMode : byte
    {
        [BetterEnumItemInfo(Text = "Any")]  Any = 1,
        [BetterEnumItemInfo(Text = "All")]  All = 2
    }
}
