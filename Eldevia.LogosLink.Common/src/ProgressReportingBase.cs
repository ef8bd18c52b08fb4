/*
 * Gives derived classes a three-step progress protocol: StartProgressReporting(count),
 * ReportProgress(index) for each item, then EndProgressReporting. Events from the inner reporter
 * are re-raised with the derived object as sender.
 */
using System;
using Eldevia.Basics.DataProcessing;
namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// A base class for types that use my own Progress system.
  /// </summary>
  public abstract class ProgressReportingBase
  {
    // Events
    public event ProgressEventHandler Progress;
    public event EventHandler ProgressDone;
    // Properties
    public ProgressReporter ProgressReporter
    {
      get;
      private set;
    }
    // Protected methods
    protected void StartProgressReporting(int iCount)
    {
      // With a zero count no reporter is created, so ReportProgress does nothing until the next
      // start.
      if (iCount == 0)
      {
        return;
      }
      ProgressReporter = new ProgressReporter(0, iCount) {
        ReportInterval = 1
      };
      ProgressReporter.Progress += delegate(object _, ProgressEventArgs e) {
        Progress?.Invoke(this, e);
        return;
      };
    }

    protected void ReportProgress(int iIndex)
    {
      if (ProgressReporter == null)
      {
        return;
      }
      ProgressReporter.CurrentValue = iIndex;
    }

    protected void EndProgressReporting()
    {
      ProgressDone?.Invoke(this, EventArgs.Empty);
      // EndProgressReporting raises ProgressDone even when start was skipped; clearing the
      // reporter turns later ReportProgress calls into no-ops.
      ProgressReporter = null;
    }
  }
}
