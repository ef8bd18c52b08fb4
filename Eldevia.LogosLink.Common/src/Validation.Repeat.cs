using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// Provides methods to validate values for data types in the library data model.
/// </summary>
public static class Validation
{
  /// <summary>
  /// Checks if the specified property value is a non-deleted Item that is in a specified item set.
  /// </summary>
  /// <typeparam name="T">The type of the item.</typeparam>
  /// <param name="strName">The name of the property.</param>
  /// <param name="itValue">The specified value of the property.</param>
  /// <param name="bAllowNull">Whether null values are allowed.</param>
  /// <param name="itsMustBeIn">The items of which the item value must be a member;
  /// if null, the check for membership is skipped.</param>
  /// <exception cref="DataValidationException">
  /// <para>- When <paramref name="itValue"/> is a deleted element.</para>
  /// <para>- When <paramref name="itValue"/> is not among <paramref name="itsMustBeIn"/>.</para>
  /// </exception>
  public static void ValidatePropertyItem<T>(string strName, T? itValue, bool bAllowNull, IEnumerable<T>? itsMustBeIn)
  where T : Item
  {
    // When itValue is null, both checks below do nothing, so only this call decides whether null
    // passes.
    PropertyValidator.ValidatePropertyObject(strName, itValue, bAllowNull);

    // Only an Element has a deleted state; other Item types skip this check.
    if (itValue is Element el && el.IsDeleted)
      throw new DataValidationException($"The provided {strName} '{itValue}' has been deleted.");

    // Membership uses Contains with the default equality of T. A null itsMustBeIn skips this
    // check.
    if (itValue is not null && itsMustBeIn is not null && !itsMustBeIn.Contains(itValue))
      throw new DataValidationException($"The provided {strName} '{itValue}' cannot be used here.");
  }

  /// <summary>
  /// Checks if the items in the specified collection are non-deleted Items that are in a specified item set.
  /// </summary>
  /// <typeparam name="T">The type of the item.</typeparam>
  /// <param name="strName">The name of the property.</param>
  /// <param name="itsValues">The item values to validated.</param>
  /// <param name="itsMustBeIn">The items of which the item value must be a member;
  /// if null, the check for membership is skipped.</param>
  /// <exception cref="DataValidationException">
  /// <para>- When <paramref name="itsValues"/> contains a deleted element.</para>
  /// <para>- When <paramref name="itsValues"/> contains an item that is not among <paramref name="itsMustBeIn"/>.</para>
  /// </exception>
  public static void ValidatePropertyItems<T>(string strName, IEnumerable<T> itsValues, IEnumerable<T>? itsMustBeIn)
  where T : Item
  {
    // The suffix makes messages name a single entry rather than the whole collection, e.g. "Tags
    // item" for strName "Tags".
    string strName2 = strName + " item";
    // Entries may never be null. An empty sequence passes without any check.
    foreach (var itValue in itsValues)
      ValidatePropertyItem(strName2, itValue, false, itsMustBeIn);
  }

  /// <summary>
  /// Checks if the specified value is valid for a property of type <see cref="TextRange"/>.
  /// </summary>
  /// <param name="strName">The name of the property.</param>
  /// <param name="trValue">The value of the property.</param>
  /// <param name="bAllowEmpty">Whether empty character ranges are allowed.</param>
  /// <param name="txcon">The text to check the bounds of the range against; or null to not check this.</param>
  /// <exception cref="DataValidationException">
  /// <para>- When <paramref name="trValue"/> is empty and <paramref name="bAllowEmpty"/> is false.</para>
  /// <para>- When <paramref name="txcon"/> is not null and <paramref name="trValue"/> exceeds the
  /// bounds of <see cref="TextContent.Text"/>.</para>
  /// </exception>
  public static void ValidatePropertyTextRange(string strName, TextRange trValue, bool bAllowEmpty, TextContent? txcon = null)
  {
    // The emptiness rule must come first, because the bounds check always accepts an empty range.
    if (trValue.IsEmpty && !bAllowEmpty)
      throw new DataValidationException(
        $"The {strName} cannot be empty.");

    if (txcon is not null && !txcon.IsRangeInBounds(trValue))
      throw new DataValidationException(
      $"The provided {strName} is out of bounds.");
  }

  /// <summary>
  /// Checks if the specified value is valid for a property of type <see cref="TextRange"/>.
  /// </summary>
  /// <param name="strName">The name of the property.</param>
  /// <param name="trValue">The value of the property.</param>
  /// <param name="bAllowEmpty">Whether empty character ranges are allowed.</param>
  /// <param name="str">The string to check the bounds of the range against; or null to not check this.</param>
  /// <exception cref="DataValidationException">
  /// <para>- When <paramref name="trValue"/> is empty and <paramref name="bAllowEmpty"/> is false.</para>
  /// <para>- When <paramref name="str"/> is not null and <paramref name="trValue"/> exceeds the bounds of <paramref name="str"/>.</para>
  /// </exception>
  public static void ValidatePropertyTextRange(string strName, TextRange trValue, bool bAllowEmpty, string? str = null)
  {
    if (trValue.IsEmpty && !bAllowEmpty)
      throw new DataValidationException(
        $"The {strName} cannot be empty.");

    // The rules are the same as in the TextContent overload, checked against a raw string.
    if (str is not null && !str.IsRangeInBounds(trValue))
      throw new DataValidationException(
        $"The provided {strName} is out of bounds.");
  }

  /// <summary>
  /// Checks if the specified value satisfies the semantics for a LogosLink <see cref="TextContent"/>.
  /// </summary>
  /// <param name="strName">The name of the property to use in any exception messages.</param>
  /// <param name="txconValue">The value to check.</param>
  /// <param name="bAllowEmpty">Whether an empty text content is allowed.</param>
  /// <exception cref="DataValidationException">When <paramref name="txconValue"/> is empty and <paramref name="bAllowEmpty"/> is false.</exception>
  public static void ValidatePropertyTextContent(string strName, TextContent txconValue, bool bAllowEmpty)
  {
    // Only emptiness is checked; the language is not validated.
    if (txconValue.IsEmpty && !bAllowEmpty)
      throw new DataValidationException(
        $"The {strName} cannot be empty.");
  }


  /// <summary>
  /// Checks if the specified value satisfies the semantics for a LogosLink <see cref="OptionItem"/>.
  /// </summary>
  /// <param name="strName">The name of the property to use in any exception messages.</param>
  /// <param name="opi">The value to check.</param>
  /// <param name="bAllowNull">Whether a null value is allowed.</param>
  /// <param name="opl">The option list that must contain <paramref name="opi"/>.</param>
  /// <exception cref="DataValidationException">When <paramref name="opi"/> does not satisfy the semantics.</exception>
  public static void ValidatePropertyOptionItem(string strName, OptionItem? opi, bool bAllowNull, OptionList opl)
  {
    // A null value passes only when bAllowNull is true, and then the option list is never
    // consulted.
    if (opi is null)
    {
      if (!bAllowNull)
        throw new DataValidationException($"The value of {strName} cannot be null.");
      else
        return;
    }

    // Membership is tested by the item's Id, not by the OptionItem instance.
    if (!opl.Items.Contains(opi.Id))
      throw new DataValidationException($"The value of {strName} must be an item in the {opl.Name} option list.");
  }
}
