/*
 * Gives a collection of corpus items internal add, remove and clear methods that forward unchanged
 * to ItemCollection.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a collection of corpus items.
/// </summary>
public class CorpusItemCollection<T>: ItemCollection<T> where T: CorpusItem
{
internal void Add(T it) => base.Add(it);
internal void Add(IEnumerable<T> its) => base.Add(its);
internal void Remove(int iId) => base.Remove(iId);
internal void Remove(T it) => base.Remove(it);
internal void Clear() => base.Clear();
}
