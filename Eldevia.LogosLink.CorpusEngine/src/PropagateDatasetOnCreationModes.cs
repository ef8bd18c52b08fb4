/*
 * Three byte-backed enums set where a corpus, a document or a topic takes its dataset from when it
 * is created, or that none is taken. Each starts at 1 with DoNotPropagate, so zero is undefined.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
  public enum PropagateDatasetOnCreationForCorpusMode : byte { 
    [BetterEnumItemInfo(Text = "Do Not Propagate")]
    DoNotPropagate = 1, 
    [BetterEnumItemInfo(Text = "Propagate from Corpus")]
    PropagateFromCorpus = 2 } //enum PropagateDatasetOnCreationForCorpusMode
  /// <summary>
  /// Only documents can take the dataset from their topics.
  /// </summary>
  public enum PropagateDatasetOnCreationForDocumentMode : byte { 
    [BetterEnumItemInfo(Text = "Do Not Propagate")]
    DoNotPropagate = 1, 
    [BetterEnumItemInfo(Text = "Propagate from Document")]
    PropagateFromDocument = 2, 
    [BetterEnumItemInfo(Text = "Propagate from Topics")]
    PropagateFromTopics = 3,
    [BetterEnumItemInfo(Text = "Propagate from Corpus")]
    PropagateFromCorpus = 4 } //enum PropagateDatasetOnCreationForDocumentMode
  /// <summary>
  /// Values 1 and 4 match the document enum, but 2 and 3 mean other sources here.
  /// </summary>
  public enum PropagateDatasetOnCreationForTopicMode : byte { 
    [BetterEnumItemInfo(Text = "Do Not Propagate")]
    DoNotPropagate = 1,
    [BetterEnumItemInfo(Text = "Propagate from Topic")]
    PropagateFromTopic = 2, 
    [BetterEnumItemInfo(Text = "Propagate from Parent Topic")]
    PropagateFromParentTopic = 3,
    [BetterEnumItemInfo(Text = "Propagate from Corpus")]
    PropagateFromCorpus = 4 } //enum PropagateDatasetOnCreationForTopicMode
} //namespace Eldevia.LogosLink.CorpusEngine
