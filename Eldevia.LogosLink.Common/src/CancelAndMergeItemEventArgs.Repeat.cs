namespace Eldevia.LogosLink.Common;

/// <summary>
/// Provides event data for an event related to an item that fired before a persistence action.
/// </summary>
public class CancelItemEventArgs : ItemEventArgs
{
  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="it">The item in question.</param>
  internal CancelItemEventArgs(Item it)
  : base(it)
  {
    // Actions go ahead unless a handler sets this, so a handler that does nothing never blocks the
    // action.
    Cancel = false;
  }

  /// <summary>
  /// Whether to cancel the action in question.
  /// </summary>
  public bool Cancel { get; set; }
}


/// <summary>
/// Provides event data for an event related to merging diffent items of the same type.
/// </summary>
public class ItemMergeEventArgs : ItemEventArgs
{
  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="itsSources">The items being merged.</param>
  /// <param name="itTarget">The resultant item.</param>
  internal ItemMergeEventArgs(IEnumerable<Item> itsSources, Item itTarget)
  : base(itTarget)
  {
    // The target goes to the base as Item, so TargetItem and Item are the same object. The
    // sequence is stored as passed, so a lazy sequence is enumerated again on every read.
    SourceItems = itsSources;
  }

  /// <summary>
  /// The items being merged.
  /// </summary>
  public IEnumerable<Item> SourceItems { get; }

  /// <summary>
  /// The resulting item.
  /// </summary>
  public Item TargetItem
  {
    get { return Item; }
  }
}


/// <summary>
/// Provides event data for an event related to different items of the same type before a persistence action.
/// </summary>
public class CancelItemMergeEventArgs : CancelItemEventArgs
{
  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="itsSources">The items being merged.</param>
  /// <param name="itTarget">The resultant item.</param>
  internal CancelItemMergeEventArgs(IEnumerable<Item> itsSources, Item itTarget)
  : base(itTarget)
  {
    // This class derives from CancelItemEventArgs, not from ItemMergeEventArgs, so code that
    // handles both merge events must test for each type separately.
    SourceItems = itsSources;
  }

  /// <summary>
  /// The items being merged.
  /// </summary>
  public IEnumerable<Item> SourceItems { get; }

  /// <summary>
  /// The resulting item.
  /// </summary>
  public Item TargetItem
  {
    get { return Item; }
  }
}
