namespace Eldevia.LogosLink.Common;

/// <summary>
/// Represent a collection of items that all extend a specified item type.
/// </summary>
/// <typeparam name="T">
/// The general type that all the items of the collection must be a subtype of.
/// </typeparam>
public class ItemCollection<T> : IReadOnlyList<T>
  where T : Item
{
  /// <summary>
  /// Keyed by Id, so each Id appears at most once, and lookup, Contains and Remove by Id are
  /// constant-time.
  /// </summary>
  private readonly Dictionary<int, T> m_dic;

  /// <summary>
  /// Create an empty element collection with an initial capacity of zero.
  /// </summary>
  public ItemCollection() : this(0) { }

  /// <summary>
  /// Create an empty element collection with specified initial capacity.
  /// </summary>
  /// <param name="iCapacity">
  /// The initial number of elements the collection may eventually contain; may be at least zero.
  /// </param>
  public ItemCollection(int iCapacity)
  {
    // A capacity of zero uses the parameterless constructor; a negative capacity makes the
    // Dictionary constructor throw.
    if (iCapacity == 0) m_dic = new();
    else m_dic = new(iCapacity);
  }

  /// <summary>
  /// Create an element collection with the elements of a specified enumerable.
  /// </summary>
  /// <param name="its">
  /// The enumerable whose items are to be the items held in the collection to create; may not be
  /// <c>null</c>.
  /// </param>
  public ItemCollection(IEnumerable<T> its) : this(its.Count()) => Add(its);

  /// <summary>
  /// Return a text representation for this item collection.
  /// </summary>
  /// <returns>
  /// A list of the identifiers of the items of the collection, separated by comas and a space.
  /// </returns>
  public override string ToString() => string.Join(", ", m_dic.Values.Select(it => it.Id.ToString()));

  /// <summary>
  /// Get the number of elements actually contained in the element collection.
  /// </summary>
  public int Count => m_dic.Count;

  /// <summary>
  /// Get the first element in the collection whose identifier equals a specified one.
  /// </summary>
  /// <param name="iId">
  /// The identifier of the element to get; may not be lesser than 0.
  /// </param>
  /// <returns>
  /// The first element in the collection whose identifier equals a specified one; may be <c>null</c>.
  /// </returns>
  public T this[int iId] => m_dic[iId];

  /// <summary>
  /// Get the element at a specified position in the enumeration order of the collection.
  /// </summary>
  /// <param name="index">
  /// The zero-based position of the element to get; must be lesser than <see cref="Count"/>.
  /// </param>
  /// <returns>
  /// The element at position <paramref name="index"/>.
  /// </returns>
  T IReadOnlyList<T>.this[int index] => this.ElementAt(index);

  /// <summary>
  /// Determine whether the collection contains at least one element whose identifier matches a specified
  /// identifier.
  /// </summary>
  /// <param name="iId">
  /// The identifier of the element to be looked up.
  /// </param>
  /// <returns>
  /// <c>true</c> if the collection contains at least one element whose identifier matches the one specified;
  /// otherwise, <c>false</c>.
  /// </returns>
  public bool Contains(int iId) => m_dic.ContainsKey(iId);

  /// <summary>
  /// Determine whether the collection contains at least one element whose identifier matches a specified
  /// identifier.
  /// </summary>
  /// <param name="e">
  /// The identifier of the element to be looked up; may not be <c>null</c>.
  /// </param>
  /// <returns>
  /// <c>true</c> if the collection contains at least one element whose identifier matches the one specified;
  /// otherwise, <c>false</c>.
  /// </returns>
  public bool Contains(T e) => m_dic.ContainsKey(e.Id);

  /// <summary>
  /// Return the value associated with a specified key if the latter exists; otherwise, that is if it does not,
  /// return <c>null</c>.
  /// </summary>
  /// <param name="iId">
  /// The identifier of the element to get; may not be lesser than 0.
  /// </param>
  /// <returns>
  /// The value associated with key <paramref name="iId"/> if it exists; <c>null</c> if the latter is not
  /// the one of any element of the collection.
  /// </returns>
  public T? GetOrDefault(int iId) => m_dic.GetValueOrDefault(iId);

  /// <summary>
  /// Add a specified element to the collection.
  /// </summary>
  /// <param name="e">
  /// The element to add; may not be <c>null</c> and may not have an element identifier already in the
  /// collection.
  /// </param>
  protected internal virtual void Add(T e) => m_dic.Add(e.Id, e);

  /// <summary>
  /// Add all elements of a specified enumeration to the collection.
  /// </summary>
  /// <param name="es">
  /// The elements to add; may not be <c>null</c> or contain <c>null</c>; and none of its elements may have
  /// an element identifier already in the collection or any other or be a duplicate of another one belonging to
  /// the same enumeration.
  /// </param>
  protected internal virtual void Add(IEnumerable<T> es)
  {
    // Items are added one by one through the virtual Add; a duplicate Id throws ArgumentException
    // after the earlier items have already been added.
    foreach (T e in es) Add(e);
  }

  /// <summary>
  /// Remove from the collection the element matching a specified identifier.
  /// </summary>
  /// <param name="iId">
  /// The identifier of the element to remove from the collection; may not be lesser than 0.
  /// </param>
  protected internal virtual void Remove(int iId) => m_dic.Remove(iId);

  /// <summary>
  /// Remove a specified element from the collection.
  /// </summary>
  /// <param name="e">
  /// The element to remove from the collection; may not be <c>null</c>.
  /// </param>
  protected internal virtual void Remove(T e) => m_dic.Remove(e.Id);

  /// <summary>
  /// Remove all elements from the collection.
  /// </summary>
  protected internal virtual void Clear() => m_dic.Clear();

  /// <summary>
  /// Returns an enumerator that iterates through the element collection.
  /// </summary>
  /// <returns>
  /// An enumerator for the element collection.
  /// </returns>
  public virtual IEnumerator<T> GetEnumerator() => m_dic.Values.GetEnumerator();

  /// <summary>
  /// Returns an enumerator that iterates through the element collection.
  /// </summary>
  /// <returns>
  /// An enumerator for the element collection.
  /// </returns>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}
