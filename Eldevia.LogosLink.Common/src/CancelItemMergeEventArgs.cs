using System.Collections.Generic;

namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// A cancellable version of ItemMergeEventArgs.
  /// </summary>
  public class CancelItemMergeEventArgs : CancelItemEventArgs
  {
    // Constructors
    internal CancelItemMergeEventArgs(IEnumerable<Item> itsSources, Item itTarget) : base(itTarget)
    {
      // This derives from CancelItemEventArgs, not ItemMergeEventArgs, so it cannot be handled as
      // ItemMergeEventArgs.
      SourceItems = itsSources;
    }
    // Public properties
    public IEnumerable<Item> SourceItems { get; }
    public Item TargetItem => base.Item;
  }
}
