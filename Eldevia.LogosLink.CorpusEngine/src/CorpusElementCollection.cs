/*
 * Wraps ElementCollection for corpus elements: each internal add, remove and clear method forwards
 * unchanged to the base class, so these changes are made from inside this assembly.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a collection of corpus elements.
/// </summary>
public class CorpusElementCollection<T>: ElementCollection<T> where T: CorpusElement
{
internal void Add(T e) => base.Add(e);
internal void Add(IEnumerable<T> es) => base.Add(es);
internal void Remove(int iId) => base.Remove(iId);
internal void Remove(T e) => base.Remove(e);
internal void Clear() => base.Clear();

#region -> Constructors

/// <summary>
/// Every constructor is internal, so only this assembly can create such collections.
/// </summary>
internal CorpusElementCollection() {}
internal CorpusElementCollection(int iCapacity): base(iCapacity) {}
internal CorpusElementCollection(IEnumerable<T> es): base(es) {}

#endregion
}
