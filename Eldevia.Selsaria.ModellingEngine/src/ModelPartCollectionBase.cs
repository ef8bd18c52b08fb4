using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine;

/// <summary>
/// Parts are stored under their Key, compared ignoring case; lookups by Id scan every value, so
/// they cost time in proportion to Count.
/// </summary>
public abstract class ModelPartCollectionBase<T> : IEnumerable<T> where T : ModelPart
{
  protected Dictionary<string, T> m_dic;

  public ModelPartCollectionBase()
  {
    // Keys hold a Guid and a number, so ignoring case lets a Guid written in either case find the
    // same part.
    m_dic = new(StringComparer.InvariantCultureIgnoreCase);
  }

  /// <summary>
  /// <para>Gets the number of parts in the collection.</para>
  /// </summary>
  public int Count => m_dic.Count;

  /// <summary>
  /// <para>Gets a part with the specified key, or throws an exception if it doesn't exist.</para>
  /// </summary>
  /// <param name="strKey">The key of the part to find.</param>
  /// <exception cref="System.Collections.Generic.KeyNotFoundException">Thrown if the collection doesn't contain a part with the specified key.</exception>
  public T this[string strKey] => m_dic[strKey];

  /// <summary>
  /// <para>Gets a part with the specified key, or <see langword="null"/> if it doesn't exist and <paramref name="bNullIfAbsent"/> is <see langword="true"/>,
  /// or throws an exception if it doesn't exist and <paramref name="bNullIfAbsent"/> is <see langword="false"/>.</para>
  /// </summary>
  /// <param name="strKey">The key of the part to find.</param>
  /// <param name="bNullIfAbsent">Specifies whether to return <see langword="null"/> if not found or throw an exception if not found.</param>
  /// <exception cref="System.Collections.Generic.KeyNotFoundException">Thrown if the collection doesn't contain a part with the specified key and <paramref name="bNullIfAbsent"/> is <see langword="false"/>.</exception>
  public T this[string strKey, bool bNullIfAbsent] {
    // With bNullIfAbsent, a null key gives null instead of the ArgumentNullException the
    // dictionary would throw.
    get {
      if (!bNullIfAbsent)
        return this[strKey];
      else
        return strKey != null && Contains(strKey) ? this[strKey] : null;
    }
  }

  /// <summary>
  /// <para>Gets a part with the specified identifier, or throws an exception if it's not found.</para>
  /// </summary>
  /// <param name="iId">The identifier of the part to get.</param>
  /// <exception cref="System.InvalidOperationException">Thrown if the collection doesn't contain a part with the specified identifier.</exception>
  public T this[int iId] => m_dic.Values.First(item => item.Id == iId);

  /// <summary>
  /// <para>Gets a part with the specified identifier, or <see langword="null"/> if it doesn't exist and <paramref name="bNullIfAbsent"/> is <see langword="true"/>,
  /// or throws an exception if it doesn't exist and <paramref name="bNullIfAbsent"/> is <see langword="false"/>.</para>
  /// </summary>
  /// <param name="iId">The identifier of the part to find.</param>
  /// <param name="bNullIfAbsent">Specifies whether to return <see langword="null"/> if not found or throw an exception if not found.</param>
  /// <exception cref="System.InvalidOperationException">Thrown if the collection doesn't contain a part with the specified identifier and <paramref name="bNullIfAbsent"/> is <see langword="false"/>.</exception>
  public T this[int iId, bool bNullIfAbsent] {
    get {
      // FirstOrDefault gives null for reference types T when nothing matches.
      return bNullIfAbsent ? m_dic.Values.FirstOrDefault(item => item.Id == iId) : this[iId];
    }
  }

  /// <summary>
  /// <para>Gets the object at the specified index.</para>
  /// </summary>
  /// <param name="iIndex">Index of the element to get.</param>
  public T ElementAt(int iIndex) => m_dic.ElementAt(iIndex).Value;

  /// <summary>
  /// <para>Checks whether the collection contains a part with the specified key.</para>
  /// </summary>
  /// <param name="strKey">The key to search in the collection.</param>
  /// <returns>True if an element with the specified key is found, false otherwise.</returns>
  public bool Contains(string strKey) => m_dic.Keys.Contains(strKey);

  /// <summary>
  /// Throws ArgumentException if a part with the same key, ignoring case, is already present.
  /// </summary>
  internal void Add(T item) => m_dic.Add(item.Key, item);

  internal void Add(IEnumerable<T> items) {
    // Parts added before a duplicate key stay in the collection when the loop throws.
    foreach (var item in items) Add(item);
  }

  /// <summary>
  /// Removing a missing key does nothing.
  /// </summary>
  internal void Remove(string strKey) => m_dic.Remove(strKey);

  internal void Clear() => m_dic.Clear();

  internal T Find(string strOwnerModelGuid, int iId)
  {
    string strKey = ModelPart.MakeKey(strOwnerModelGuid, iId);
    // Throws KeyNotFoundException when no part has this key.
    return this[strKey];
  }

  // IEnumerable<T> members
  
  IEnumerator<T> IEnumerable<T>.GetEnumerator() => m_dic.Values.GetEnumerator();
  IEnumerator IEnumerable.GetEnumerator() => m_dic.Values.GetEnumerator();
}
