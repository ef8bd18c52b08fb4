using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine;

/// <summary>
/// Represents a collection of instances of class <see cref="ContextElement"/> or a derived class.
/// </summary>
/// <typeparam name="T"> The type of context element that is contained in the collection. </typeparam>
public class ContextElementCollection<T> : IdentifiedElementCollection<T> where T : ContextElement
{
  #region Internal constructors

  /// <summary>
  /// Internal constructors: only this assembly creates these collections.
  /// </summary>
  internal ContextElementCollection() : base()
  {
  }

  internal ContextElementCollection(int iCapacity) : base(iCapacity)
  {
  }

  internal ContextElementCollection(IEnumerable<T> es) : base(es)
  {
  }

  #endregion

  #region Internal methods

  /// <summary>
  /// These redeclare the base mutators with new and forward to them unchanged; they are reachable
  /// only within this assembly.
  /// </summary>
  internal new void Add(T e) => base.Add(e);

  internal new void Add(IEnumerable<T> es) => base.Add(es);

  internal new void Remove(int iId) => base.Remove(iId);

  internal new void Remove(T e) => base.Remove(e);

  internal new void Clear() => base.Clear();

  #endregion
}
