namespace Eldevia.LogosLink.Common;

/// <summary>
/// Represent a collection of elements that all extend a specified element type.
/// </summary>
/// <typeparam name="T">
/// The general type that all the elements of the collection must be a subtype of.
/// </typeparam>
public class IdentifiedElementCollection<T> : ElementCollection<T> where T : IdentifiedElement
{
  /// <summary>
  /// Create an empty element collection with an initial capacity of zero.
  /// </summary>
  public IdentifiedElementCollection() { }

  /// <summary>
  /// Create an empty element collection with specified initial capacity.
  /// </summary>
  /// <param name="iCapacity">
  /// The number of elements the collection may eventually contain; may be at least zero.
  /// </param>
  public IdentifiedElementCollection(int iCapacity) : base(iCapacity) { }

  /// <summary>
  /// Create an element collection with the elements of a specified enumerable.
  /// </summary>
  /// <param name="es">
  /// The enumerable whose elements are the elements to be held in the collection to create; may not be
  /// <c>null</c>.
  /// </param>
  public IdentifiedElementCollection(IEnumerable<T> es) : base(es) { }

  /// <summary>
  /// Get the first element in the collection whose identifier equals a specified one.
  /// </summary>
  /// <param name="strIdentifier">
  /// The identifier of the element to get; may not be <c>null</c> or empty, or whitespace characters only.
  /// </param>
  /// <returns>
  /// The first element in the collection whose identifier equals a specified one; may be <c>null</c>.
  /// </returns>
  /// <exception cref="InvalidOperationException">
  /// The collection contains no element whose identifier equals the one specified.
  /// </exception>
  public T this[string strIdentifier] => this.First(e => e.Identifier == strIdentifier);

  /// <summary>
  /// Determine whether the collection contains at least one element whose identifier matches a specified
  /// identifier.
  /// </summary>
  /// <param name="strIdentifier">
  /// The identifier of the element to be looked up; may not be <c>null</c> or empty, or whitespace characters only.
  /// </param>
  /// <returns>
  /// <c>true</c> if the collection contains at least one element whose identifier matches the one specified;
  /// otherwise, <c>false</c>.
  /// </returns>
  public bool ContainsIdentifier(string strIdentifier) => this.Any(e => e.Identifier == strIdentifier);
}
