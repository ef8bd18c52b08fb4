using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a corpus item.
/// </summary>
public abstract class CorpusItem: Item
{
/// <summary>
/// Gets the owner of the item.
/// </summary>
public new Corpus Owner => (Corpus)base.Owner;

/// <summary>
/// Being private protected, this constructor can only be used by derived classes in this assembly.
/// </summary>
private protected CorpusItem(Corpus corOwner, int iId): base(corOwner, iId)
{
}
}
