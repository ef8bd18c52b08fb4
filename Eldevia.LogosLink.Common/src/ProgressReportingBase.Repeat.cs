using Eldevia.Basics.DataProcessing;
using System;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Supports sending <see cref="Progress">progress reporting</see>events.
	/// </summary>
	public abstract class ProgressReportingBase
	{
		/// <summary>
		/// Occurs when the progress is changed.
		/// </summary>
		public event ProgressEventHandler Progress;

		/// <summary>
		/// Occurs when the progress is done.
		/// </summary>
		public event EventHandler ProgressDone;

		/// <summary>
		/// Gets the progress reporter in use.
		/// </summary>
		public ProgressReporter ProgressReporter { get; private set; }

		/// <summary>
		/// Triggers starting progress reporting in the current context.
		/// </summary>
		/// <param name="iCount">The number of runs before the operation will be complete.</param>
		protected void StartProgressReporting(int iCount)
		{
			// With nothing to do no reporter is created, and ReportProgress then does nothing.
			if(iCount == 0)
			{
				return;
			}
			ProgressReporter = new ProgressReporter(0, iCount)
			{
				ReportInterval = 1
			};
			// Events are forwarded with this object as sender, so subscribers see the reporting
			// operation rather than the reporter.
			ProgressReporter.Progress += (_, e) => Progress?.Invoke(this, e);
		}

		/// <summary>
		/// Triggers progress reporting in the current context.
		/// </summary>
		/// <param name="iIndex">The index of the current iteration.</param>
		protected void ReportProgress(int iIndex)
		{
			if(ProgressReporter == null)
			{
				return;
			}
			ProgressReporter.CurrentValue = iIndex;
		}

		/// <summary>
		/// Triggers ending progress reporting in the current context.
		/// </summary>
		protected void EndProgressReporting()
		{
			// Raised even if reporting never started, so listeners can always rely on one done
			// signal.
			ProgressDone?.Invoke(this, EventArgs.Empty);
			ProgressReporter = null;
		}
	}
}
