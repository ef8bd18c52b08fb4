using System;

namespace Eldevia.Basics.DataProcessing
{

  /// <summary>
  /// Progress event arguments.
  /// </summary>
  public class ProgressEventArgs : EventArgs
  {
    /// <summary>
    /// Default constructor for progress event arguments.
    /// </summary>
    /// <param name="decValue">Value currently associated to progress.</param> 
    /// <param name="decProgress">Progress percentage (in 100).</param>
    public ProgressEventArgs(decimal decValue, decimal decProgress)
    {
      // Both values are stored as given. Progress is not clamped to 0–100, and neither value is
      // checked against the other.
      Value = decValue;
      Progress = decProgress;
    }


    /// <summary>
    /// Value currently associated to progress.
    /// </summary>
    public decimal Value { get; }


    /// <summary>
    /// Progress percentage (in 100).
    /// </summary>
    public decimal Progress { get; }
  }


  /// <summary>
  /// Progress event handler.
  /// </summary>
  /// <param name="sender">Sender of the event.</param>
  /// <param name="e">Progress event arguments.</param>
  public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

}
