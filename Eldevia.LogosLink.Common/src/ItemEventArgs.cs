using System;

namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// Contains data for item events.
  /// </summary>    
  public class ItemEventArgs : EventArgs
  {
    // Constructors
    internal ItemEventArgs(Item it)
    {
      // The constructor is internal, so only this library can create item event data.
      Item = it;
    }
    // Public properties
    public Item Item { get; }
  }
}
