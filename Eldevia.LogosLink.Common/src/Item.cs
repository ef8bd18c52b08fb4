using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// Represent an element within a dataset that exhibits specific common features all project LogosLink
/// elements share but all identified and plain elements do not, in particular an immutable and unique
/// identity though possibly not reference identity and some useful default methods related to it.
/// </summary>
/// <remarks>
/// Intuitively, items are both identified elements and non-identified elements. Conceptually, however, they are
/// neither, though similar to both, so classes <see cref="IdentifiedElement"/> and <see cref="Element"/> are not
/// related to class <see cref="Item"/> at all. Finally, elements that are not items are either named or not, and,
/// correspondingly, project items are either of a driver type, meaning they are at the root of containment
/// within a dataset, or not. That leaves four different type of items:
/// <list type="number">
/// <item><description>Driver items, which are not identified elements but named elements</description></item>
/// <item><description>Subordinate items, which are neither named nor identified elements</description></item>
/// <item>
/// <description>Driver identified item, which are not named elements but identified elements</description>
/// </item>
/// <item>
/// <description>Subordinate identified items, which are neither named nor identified elements</description>
/// </item>
/// </list>
/// </remarks>
public abstract class Item(Dataset dsOwner, int iId) : IComparable<Item>
{
  /// <summary>
  /// Get a text representation for this item.
  /// </summary>
  /// <returns>
  /// The name of the derived item type concatenated by its identifier and with its simple text appended,
  /// separated by spaces.
  /// </returns>
  public override string ToString() => $"{GetType().Name} [{Id}] {SimpleText}";

  /// <summary>
  /// Get a hash code for this item based upon its owning dataset and identifier within the latter.
  /// </summary>
  /// <returns>
  /// A hash code based upon the owning dataset and identifier of this item.
  /// </returns>
  public override int GetHashCode() => ((17 * 23) + Owner.Guid.GetHashCode()) * 23 + Id.GetHashCode();

  /// <summary>
  /// Determine whether this item is the same that has been passed.
  /// </summary>
  /// <param name="obj">
  /// The object to determine equality with; may be <c>null</c>.
  /// </param>
  /// <returns>
  /// <c>true</c> if <paramref name="obj"/> is an item of the same type, belonging to the same dataset, and with
  /// the same identifier; otherwise, <c>false</c>.
  /// </returns>
  public override bool Equals(object? obj) => Equals(obj as Item);

  /// <summary>
  /// Determine whether this item is the same that has been passed.
  /// </summary>
  /// <param name="it">
  /// The item to determine equality with; may be <c>null</c>.
  /// </param>
  /// <returns>
  /// <c>true</c> if <paramref name="it"/> is an item of the same type, belonging to the same dataset, and with
  /// the same identifier; otherwise, <c>false</c>.
  /// </returns>
  public bool Equals(Item? it)
  {
    // Null is never equal; the static == operator handles the case where both sides are null.
    if (it is null) return false;
    // The exact runtime type must match, so a derived item with the same owner and Id is not equal
    // to its base-typed counterpart.
    if (it.GetType() != GetType()) return false;
    // Equality is by owner and Id only, matching GetHashCode, which hashes the owner's Guid and
    // the Id.
    return Owner == it.Owner && Id == it.Id;
  }

  /// <summary>
  /// Compare two items for the same reference or the same type, belonging to the same dataset, and with the same
  /// identifier; if either object is <c>null</c> but not both, return <c>false</c>.
  /// </summary>
  /// <param name="it1">
  /// The first item; may be <c>null</c>.
  /// </param>
  /// <param name="it2">
  /// The second item; may be <c>null</c>.
  /// </param>
  /// <returns>
  /// <c>true</c> if both <paramref name="it1"/> and <paramref name="it2"/> are <c>null</c> or they are the
  /// same object by reference or they are items of the same type, belonging to the same dataset, and with the
  /// same identifier; if either object is <c>null</c> but not both, <c>false</c>.
  /// </returns>
  public static bool operator == (Item? it1, Item? it2)
  {
    // Checked before calling Equals so that comparing two null items does not dereference null.
    if (it1 is null && it2 is null) return true;
    if (it1 is null || it2 is null) return false;
    // This calls Equals(Item), and so applies the same type, owner and Id rules.
    return it1.Equals(it2); // note that Equals(object) is also implemented
  }

  /// <summary>
  /// Determine whether <paramref name="it1"/> is not the same item than <paramref name="it2"/>.
  /// </summary>
  /// <param name="it1">
  /// The first item; may be <c>null</c>.
  /// </param>
  /// <param name="it2">
  /// The second item; may be <c>null</c>.
  /// </param>
  /// <returns>
  /// <c>true</c> if neither both <paramref name="it1"/> and <paramref name="it2"/> are <c>null</c> nor they
  /// are the same object by reference nor they are items of the same type, belonging to the same dataset, and
  /// with the same identifier; if either object is <c>null</c> but not both, <c>false</c>.
  /// </returns>
  public static bool operator != (Item? it1, Item? it2) => !(it1 == it2);

  /// <summary>
  /// Get the short text to refer to this item.
  /// </summary>
  /// <remarks>
  /// The implementation of this property should return the name of the item for a named item and the identifier of
  /// the item for an identified item that is not also identified. Implementations for item classes should call this
  /// property recursively on the items the class contains.
  /// </remarks>
  public abstract string SimpleText { get; }

  /// <summary>
  /// Get the identifier of the element that is unique within its dataset element set.
  /// </summary>
  public int Id { get; } = iId;

  /// <summary>
  /// Get the dataset possibly directly but ultimately indirectly owning the item.
  /// </summary>
  public virtual Dataset Owner { get; } = dsOwner;

  /// <summary>
  /// Determine whether the item matches specified text.
  /// </summary>
  /// <param name="strText">
  /// The text that must be among any string properties of the item; may not be <c>null</c> but may be the
  /// empty string.
  /// </param>
  /// <param name="bIncludeAllProperties">
  /// <c>true</c> if text among non-nullable properties of driver types (see the remarks of class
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
  /// <remarks>
  /// The lack of generics of this method is intentional, although implementations may ignore
  /// a property that is not a <c>string</c>, <c>bool</c>, <c>int</c>, or <c>Enum</c>.
  /// </remarks>
  public virtual bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
  {
    // Element identifier must be checked in overrides.
    return Id.ToString().Contains(strText, StringComparison.OrdinalIgnoreCase);
  }

  /// <summary>
  /// Merge items of a specified enumeration into this one if they are among another enumeration.
  /// </summary>
  /// <typeparam name="T">
  /// The common type of the items of both enumerations.
  /// </typeparam>
  /// <param name="itsSources">
  /// The enumeration of the items to be merged into this one; may be empty but may not be <c>null</c>,
  /// contain <c>null</c>, or contain this item.
  /// </param>
  /// <param name="itsMustBeIn">
  /// The enumeration that the items of <paramref name="itsSources"/> must be among for merging into this one;
  /// may be empty but may not be <c>null</c> or contain <c>null</c>.
  /// </param>
  protected void MergeItems<T>(IEnumerable<T> itsSources, IEnumerable<T> itsMustBeIn) where T : Item
  {
    // Validation comes first so that invalid sources are rejected before any event is raised or
    // any state changes.
    Validation.ValidatePropertyItems("itsSources", itsSources, itsMustBeIn);
    // Merging an item into itself is rejected; equality here is item equality, so a different
    // instance of the same type, owner and Id also counts.
    if (itsSources.Contains(this))
      throw new SemanticsException("You cannot merge an item into itself.");
    Exception? exception = ValidateMerge(itsSources);
    if (exception is not null) throw exception;
    // Handlers may cancel the merge; in that case nothing has been changed.
    if (!Owner.RaiseItemsMerging(itsSources, this)) return; // event cancelled
    // Delete events are suppressed for the sources while the merge runs. If MergeItemsImpl throws,
    // they stay in the suppressed list, because there is no finally block.
    Owner.ItemsWithSuppressedDeleteEvents.AddRange(itsSources);
    MergeItemsImpl(itsSources);
    // Sources are removed from the suppression list one by one before Merged is raised.
    itsSources.ForEach(it => Owner.ItemsWithSuppressedDeleteEvents.Remove(it));
    Owner.RaiseItemsMerged(itsSources, this);
  }

  /// <summary>
  /// Validate merging items of a specified enumeration into this one.
  /// </summary>
  /// <typeparam name="T">
  /// The common type of the items of enumeration <paramref name="itsSources"/>.
  /// </typeparam>
  /// <param name="itsSources">
  /// The enumeration of the items to be merged into this one; may be empty but may not be <c>null</c>,
  /// contain <c>null</c>, or contain this item.
  /// </param>
  /// <returns>
  /// <c>null</c> if the validation passes; otherwise, an instance of one of the exception types
  /// <c>ObjectDisposedException</c>, <c>ArgumentException</c>, <c>ArgumentNullException</c>,
  /// <c>ArgumentOutOfRangeException</c>, or <c>SemanticsException</c>, to be thrown.
  /// </returns>
  /// <remarks>
  /// This method is intended to be implemented copying the code below (the one in derived types of type
  /// <c>Item</c> is different only in the specific part).
  /// <code>
  /// protected override Exception? ValidateMerge&lt;T&gt;(IEnumerable&lt;T&gt; itsSources)
  /// {
  ///   Type type = GetType();
  ///   if (type != typeof(Item))
  ///   {
  ///     IEnumerable&lt;T&gt; itMismatches = itsSources.Where(it => it != null && it.GetType() != type);
  ///     if (itMismatches.Any())
  ///       return new SemanticsException($"You can only merge items of type {type.Name} and not {type.Name}.");
  ///   }
  ///   return base.ValidateMerge(itsSources);
  /// }
  /// </code>
  /// </remarks>
  protected virtual Exception? ValidateMerge<T>(IEnumerable<T> itsSources) where T : Item => null;

  /// <summary>
  /// Actually merge the items of a specified enumeration into this one.
  /// </summary>
  /// <typeparam name="T">
  /// The common type of the items of enumeration <paramref name="itsSources"/>.
  /// </typeparam>
  /// <param name="itsSources">
  /// The enumeration of the items to be merged into this one; may be empty but may not be <c>null</c>,
  /// contain <c>null</c>, or contain this item.
  /// </param>
  /// <remarks>
  /// This method assumes event <c>StaleItems</c> is held back, so implementations must not raise it.
  /// All values of <c>itsSources</c> are assumed valid, so implementations must not re-assert it.
  /// </remarks>
  protected virtual void MergeItemsImpl<T>(IEnumerable<T> itsSources) where T: Item { }

  /// <summary>
  /// Determine the ordinal order of this item relative to another.
  /// </summary>
  /// <param name="itOther">
  /// The other item with which to compare this one; may be <c>null</c>.
  /// </param>
  /// <returns>
  /// Negative, zero, or positive, depending on whether <paramref name="itOther"/> is greater than this item,
  /// the same as this item, lesser than this item, or <c>null</c>, respectively.
  /// </returns>
  public int CompareTo(Item? itOther)
  {
    // Null sorts before any item, so every non-null item compares greater than null.
    if (itOther is null) return 1;
    // Ordering is by Id only, so items from different datasets or of different types with the same
    // Id compare as 0, although they are not equal.
    return Id.CompareTo(itOther.Id);
  }
}
