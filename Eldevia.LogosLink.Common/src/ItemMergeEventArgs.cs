using System.Collections.Generic;

namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// Contains data for item merge events.
  /// </summary>
  public class ItemMergeEventArgs : ItemEventArgs
  {
    // Constructors
    internal ItemMergeEventArgs(IEnumerable<Item> itsSources, Item itTarget) : base(itTarget)
    {
      SourceItems = itsSources;
    }
    // Public properties
    public IEnumerable<Item> SourceItems { get; }
    /// <summary>
    /// TargetItem is the same object as Item. SourceItems holds the given sequence reference.
    /// </summary>
    public Item TargetItem => base.Item;
  }
}
