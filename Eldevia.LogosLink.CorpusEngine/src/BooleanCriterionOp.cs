/*
 * Four byte-backed operators for boolean criteria, numbered 1 to 4 so that the default value 0 is
 * none of them; each has display text.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum BooleanCriterionOp : byte
    {
        [BetterEnumItemInfo(Text = "Equals")]       Equals = 1,
        [BetterEnumItemInfo(Text = "Not Equals")]   NotEquals = 2,
        [BetterEnumItemInfo(Text = "Is Blank")]     IsBlank = 3,
        [BetterEnumItemInfo(Text = "Is Not Blank")] IsNotBlank = 4
    }
}
