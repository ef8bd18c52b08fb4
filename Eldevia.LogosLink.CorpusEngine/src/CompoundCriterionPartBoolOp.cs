/*
 * The two byte-backed boolean joins, And and Or, with display texts.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum CompoundCriterionPartBoolOp : byte
    {
        [BetterEnumItemInfo(Text = "And")] And = 1,
        [BetterEnumItemInfo(Text = "Or")]  Or = 2
    }
}
