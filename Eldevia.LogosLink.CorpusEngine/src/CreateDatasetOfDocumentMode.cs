/*
 * Three byte-backed modes for creating a document dataset, either blank, copied or merged,
 * numbered 1 to 3 with display texts.
 */
using Eldevia.Basics.DataTypes;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum CreateDatasetOfDocumentMode : byte
    {
        [BetterEnumItemInfo(Text = "Blank")]                            Blank = 1,
        [BetterEnumItemInfo(Text = "Copy from Corpus")]                 CopyFromCorpus = 2,
        [BetterEnumItemInfo(Text = "Merge from Topics")]                MergeFromTopics = 3
    }
}
