using System.Diagnostics.CodeAnalysis;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// Efficiently compare two identified elements not by comparing all their properties, but only by contrasting
/// their identifiers.
/// </summary>
/// <typeparam name="T">
/// The type of the elements to compare.
/// </typeparam>
public class IdentifiedElementComparer<T> : IEqualityComparer<T> where T : IdentifiedElement
{
  /// <summary>
  /// Determine whether two elements equal one another.
  /// </summary>
  /// <param name="x">
  /// The first element to compare; may be <c>null</c>.
  /// </param>
  /// <param name="y">
  /// The second element to compare; may be <c>null</c>.
  /// </param>
  /// <returns>
  /// <c>true</c> if the identifiers of <paramref name="x"/> and <paramref name="y"/> are equal or both null;
  /// otherwise, <c>false</c>.
  /// </returns>
  public bool Equals(T? x, T? y) => ((IdentifiedElement?)x)?.Identifier == ((IdentifiedElement?)y)?.Identifier;

  /// <summary>
  /// Return the hash code of a specified element.
  /// </summary>
  /// <param name="obj">
  /// The element; may not be <c>null</c>.
  /// </param>
  /// <returns>
  /// The hash-code of the identifier of the element.
  /// </returns>
  public int GetHashCode([DisallowNull] T obj) => obj.Identifier.GetHashCode();
}
