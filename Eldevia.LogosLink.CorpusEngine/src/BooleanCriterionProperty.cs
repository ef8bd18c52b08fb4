/*
 * A single byte-backed boolean property, Discard, with its display text.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum BooleanCriterionProperty : byte
    {
        [BetterEnumItemInfo(Text = "Discard")] Discard = 1
    }
}
