/*
 * Four byte-backed operators for collection custom property criteria, numbered 1 to 4 with display
 * texts, which leaves 0 undefined.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum CollectionCustomPropertyCriterionOp : byte
    {
        [BetterEnumItemInfo(Text = "Includes")]      Includes = 1,
        [BetterEnumItemInfo(Text = "Not Includes")]  NotIncludes = 2,
        [BetterEnumItemInfo(Text = "Has None")]      HasNone = 3,
        [BetterEnumItemInfo(Text = "Has Some")]      HasSome = 4
    }
}
