using System.Collections.Generic;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine;

/// <summary>
/// Represents a read-only collection of <see cref="AgencyModelElement"/> instances that can be accessed by a unique id or by a given
/// position in the collection.
/// </summary>
/// <typeparam name="T">Type of the agency model elements stored in this collection.</typeparam>
public class AgencyModelElementCollection<T>: ElementCollection<T>
  where T: AgencyModelElement
{
  /// <summary>
  /// The constructors are internal, so only this assembly creates these collections.
  /// </summary>
  internal AgencyModelElementCollection() { }
  internal AgencyModelElementCollection(int iCapacity): base(iCapacity) {}
  internal AgencyModelElementCollection(IEnumerable<T> es): base(es) {}

  /// <summary>
  /// The mutators are redeclared as internal so that this assembly can fill and empty collections
  /// that the class presents as read-only.
  /// </summary>
  internal new void Add(T e) => base.Add(e);
  internal new void Add(IEnumerable<T> es) => base.Add(es);
  internal new void Remove(int iId) => base.Remove(iId);
  internal new void Remove(T e) => base.Remove(e);
  internal new void Clear() => base.Clear();
}
