/*
 * Three byte-backed modes for creating a corpus dataset, either blank or merged from one of two
 * sources, each with display text.
 */
using Eldevia.Basics.DataTypes;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum CreateDatasetOfCorpusMode : byte
    {
        [BetterEnumItemInfo(Text = "Blank")]                    Blank = 1,
        [BetterEnumItemInfo(Text = "Merge from Root Topics")]   MergeFromRootTopics = 2,
        [BetterEnumItemInfo(Text = "Merge from Documents")]     MergeFromDocuments = 3,
    }
}
