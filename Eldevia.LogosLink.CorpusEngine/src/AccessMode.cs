/*
 * Two byte-backed access levels, each tagged with a display text attribute.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum AccessMode : byte
    {
        [BetterEnumItemInfo(Text = "Read-Only")]   ReadOnly = 1,
        [BetterEnumItemInfo(Text = "Read/Write")]  ReadWrite = 2
    }
}
