using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a comparison operation for document references in search criteria.
/// </summary>
public enum DocumentReferenceCriterionOp : byte {
    /// <summary>
    /// Search for documents that receive references from a specified document.
    /// </summary>
    [BetterEnumItemInfo(Text = "Has Incoming From")]
    HasIncomingFrom = 1,
    /// <summary>
    /// Search for documents that send references to a specified document.
    /// </summary>
    [BetterEnumItemInfo(Text = "Has Outgoing To")]
    HasOutgoingTo,
    /// <summary>
    /// Search for documents with no incoming references.
    /// </summary>
    [BetterEnumItemInfo(Text = "Has No Incoming")]
    HasNoIncoming,
    /// <summary>
    /// Search for documents with at least one incoming reference.
    /// </summary>
    [BetterEnumItemInfo(Text = "Has Some Incoming")]
    HasSomeIncoming,
    /// <summary>
    /// Search for documents with no outgoing references.
    /// </summary>
    [BetterEnumItemInfo(Text = "Has No Outgoing")]
    HasNoOutgoing,
    /// <summary>
    /// Search for documents with at least one outgoing reference.
    /// </summary>
    [BetterEnumItemInfo(Text = "Has Some Outgoing")]
    HasSomeOutgoing,
}
