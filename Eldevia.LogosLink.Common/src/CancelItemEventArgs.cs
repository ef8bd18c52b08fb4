namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// A cancellable version of ItemEventArgs.
  /// </summary>
  public class CancelItemEventArgs : ItemEventArgs
  {
    // Constructors
    internal CancelItemEventArgs(Item it) : base(it)
    {
      // Handlers set Cancel to true to veto the action. It starts false.
      Cancel = false;
    }
    // Public properties
    public bool Cancel { get; set; }
  }
}
