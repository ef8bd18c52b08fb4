using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// Represent an element that may be uniquely identified within its dataset, as opposed to just within its dataset
/// element set.
/// </summary>
public abstract class IdentifiedElement : Element
{
  /// <summary>
  /// Assigned through the Identifier setter in the constructor so that a new identifier is
  /// validated before it is stored.
  /// </summary>
  private string m_strIdentifier;

  /// <summary>
  /// Create an identified element with specified property values.
  /// </summary>
  /// <param name="dsOwner">
  /// The dataset to which the element belongs; may not be already disposed or <c>null</c>.
  /// </param>
  /// <param name="iId">
  /// The identifier of the element that is unique within the element collection of its type owned by the
  /// dataset.
  /// </param>
  /// <param name="strIdentifier">
  /// The identifier of the element that is unique within the dataset.
  /// </param>
  /// <exception cref="ObjectDisposedException">
  /// Dataset <paramref name="dsOwner"/> is already disposed.
  /// </exception>
  /// <exception cref="ArgumentOutOfRangeException">
  /// <paramref name="iId"/> is smaller than zero.
  /// </exception>
  /// <exception cref="ArgumentException">
  /// <paramref name="iId"/> is identical to the identifier of an existing element within dataset
  /// <paramref name="dsOwner"/>; or the value of a parameter is blank, whether <c>null</c> or only white-space
  /// characters; or the length of the value of a parameter is outside its admissible range.
  /// </exception>
  protected IdentifiedElement(Dataset dsOwner, int iId, string strIdentifier) : base(dsOwner, iId) =>
    m_strIdentifier = Identifier = strIdentifier;

  /// <summary>
  /// Return a text representation for this element.
  /// </summary>
  /// <returns>
  /// The element identifier enclosed within parentheses, preceded by a space, appended to value of the method
  /// inherited from class <see cref="Element"/>.
  /// </returns>
  public override string ToString() => base.ToString() + " (" + Identifier + ")";

  /// <summary>
  /// The identifier of the element that is unique within the dataset.
  /// </summary>
  public string Identifier
  {
    // Returns the identifier that last passed validation.
    get => m_strIdentifier;
    set
    {
      // Uniqueness is checked against all dataset identifiers except the current one, so
      // reassigning the same value passes. The value must have between 1 and IdentifierMaxLength
      // characters. During construction the current identifier is still null, so no existing
      // identifier is excluded.
      PropertyValidator.ValidatePropertyStringUnique("Identifier", value, 1, Globals.IdentifierMaxLength,
        /*absExcludedValues*/ Owner.AllIdentifiers.Where(str => str != Identifier));
      // Stored only after validation, which throws on failure and leaves the old identifier in
      // place.
      m_strIdentifier = value;
    }
  }

  /// <summary>
  /// Determine whether the element matches specified text, either among all its non-nullable properties
  /// including among possibly all related items, including subordinate items, if requested, or only specifically
  /// among its identifier.
  /// </summary>
  /// <param name="strText">
  /// The text that must be among the text of any of the non-nullable text properties of the element;
  /// may not be <c>null</c> but may be empty, in which case <c>true</c> is returned if and only if
  /// <paramref name="bIncludeAllProperties"/> is <c>true</c>.
  /// </param>
  /// <param name="bIncludeAllProperties">
  /// <c>true</c> if text among non-nullable properties of driver types (see the remarks of type
  /// <see cref="Item"/>) is to be included, whether among subordinate items of the element or related items
  /// that are also driver items; otherwise, only among non-nullable element properties.
  /// </param>
  /// <param name="bIncludeRelatedItems">
  /// <c>true</c> if text among non-nullable properties of driver types (see the remarks of type
  /// <see cref="Item"/>) is to be included, whether among subordinate items of the element or related items
  /// that are also driver items; otherwise, only among non-nullable non-item element properties.
  /// </param>
  /// <returns>
  /// <c>true</c> if the string is among the element identifier or, if <paramref name="bIncludeAllProperties"/> is
  /// <c>true</c>, one of the string of one of the non-null properties of the element and, if
  /// <paramref name="bIncludeRelatedItems"/> is <c>true</c>, one of the properties of related items;
  /// otherwise, <c>false</c>.
  /// </returns>
  public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems) =>
    base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
      Identifier.Contains(strText, StringComparison.OrdinalIgnoreCase);
}
