/*
 * Four byte-backed collection kinds, numbered 1 to 4 and each given display text, so the default
 * value 0 names none.
 */
using Eldevia.Basics.DataTypes;
using System;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum CollectionKind : byte
    {
        [BetterEnumItemInfo(Text = "Manual")]   Manual = 1,
        [BetterEnumItemInfo(Text = "Smart")]    Smart = 2,
        [BetterEnumItemInfo(Text = "Random")]   Random = 3,
        [BetterEnumItemInfo(Text = "Volatile")] Volatile = 4
    }
}
