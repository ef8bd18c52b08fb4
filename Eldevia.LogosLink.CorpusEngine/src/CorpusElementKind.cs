/*
 * Element kinds backed by uint rather than byte, numbered in one unbroken run from 16 to 22, each
 * with singular and plural display texts.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum CorpusElementKind : uint
    {
        /// <summary>
        /// CorpusElement takes 16 and the specific kinds follow it consecutively from 17, so values
        /// below 16 name no member.
        /// </summary>
        [BetterEnumItemInfo(Text = "Corpus Element", TextPlural = "Corpus Elements")]   CorpusElement = 16,

        [BetterEnumItemInfo(Text = "Folder", TextPlural = "Folders")]                   Folder = 17,
        [BetterEnumItemInfo(Text = "Label", TextPlural = "Labels")]                     Label = 18,
        [BetterEnumItemInfo(Text = "Topic", TextPlural = "Topics")]                     Topic = 19,
        [BetterEnumItemInfo(Text = "Author", TextPlural = "Authors")]                   Author = 20,
        [BetterEnumItemInfo(Text = "Document", TextPlural = "Documents")]               Document = 21,
        [BetterEnumItemInfo(Text = "Document Reference", TextPlural = "Document References")]    DocumentReference = 22
    }
}
