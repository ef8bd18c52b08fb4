/*
 * Five byte-backed modes for creating a topic dataset, numbered 1 to 5: start blank, copy from the
 * corpus or the parent topic, or merge from sub-topics or documents, each with display text.
 */
using Eldevia.Basics.DataTypes;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine
{
    public enum CreateDatasetOfTopicMode : byte
    {
        [BetterEnumItemInfo(Text = "Blank")]                    Blank = 1,
        [BetterEnumItemInfo(Text = "Copy from Corpus")]         CopyFromCorpus = 2,
        [BetterEnumItemInfo(Text = "Copy from Parent Topic")]   CopyFromParentTopic = 3,
        [BetterEnumItemInfo(Text = "Merge from Sub-Topìcs")]    MergeFromSubTopics = 4,
        [BetterEnumItemInfo(Text = "Merge from Documents")]     MergeFromDocuments = 5
    }
}
