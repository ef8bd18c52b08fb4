/*
 * Maps a value range linearly onto a progress range and raises Progress once the mapped progress
 * has risen by at least ReportInterval since the last report. Setting CurrentValue clamps it into
 * the value range, recomputes CurrentProgress and may report. Finish jumps to the maximum and
 * always reports.
 */
using System;
using System.Linq;

namespace Eldevia.Basics.DataProcessing;

public delegate void ProgressEventHandler(ProgressReporter pr, ProgressEventArgs pea);

public class ProgressReporter
{
    public event ProgressEventHandler? Progress;

    private decimal m_decCurrentValue;
    private decimal m_decM;
    private decimal m_decB;
    private decimal m_decLastReportedProgress;

    public ProgressReporter(decimal decMaximumValue) : this(decimal.Zero, decMaximumValue)
    {
    }
    public ProgressReporter(decimal decMinimumValue, decimal decMaximumValue) : this(decMinimumValue, decMaximumValue, decimal.Zero, 100)
    {
    }
    /// <summary>
    /// Both ranges must be strictly increasing; equal bounds are rejected too, which keeps the
    /// slope's divisor non-zero.
    /// </summary>
    public ProgressReporter(decimal decMinimumValue, decimal decMaximumValue, decimal decMinimumProgress, decimal decMaximumProgress)
    {
        if (decMinimumValue >= decMaximumValue)
        {
            throw new ArgumentException($"The minimum value must be less than or equal to the maximum value.");
        }
        else if (decMinimumProgress >= decMaximumProgress)
        {
            throw new ArgumentException($"The minimum progress value must be less than or equal to the maximum progress value.");
        }

        MinimumValue = decMinimumValue;
        MaximumValue = decMaximumValue;
        // This assignment runs through ProcessNewCurrentValue before the slope exists, so
        // CurrentProgress and the report marker are overwritten below.
        CurrentValue = MinimumValue;
        MinimumProgress = decMinimumProgress;
        MaximumProgress = decMaximumProgress;
        CurrentProgress = MinimumProgress;
        ReportInterval = decimal.One;

        CalculateConversionParameters();

        // The lowest decimal makes the first update after construction report, whatever its
        // progress.
        m_decLastReportedProgress = decimal.MinValue;
    }

    public decimal MinimumValue { get; }
    public decimal MaximumValue { get; }
    public decimal CurrentValue
    {
        get
        {
            return m_decCurrentValue;
        }
        set
        {
            ProcessNewCurrentValue(value, false);
        }
    }

    public decimal MinimumProgress { get; }
    public decimal MaximumProgress { get; }
    public decimal CurrentProgress { get; private set; }

    public decimal ReportInterval { get; set; }

    public void Finish()
    {
        ProcessNewCurrentValue(MaximumValue, true);
    }

    private void CalculateConversionParameters()
    {
        // Example: values 0..200 mapped onto progress 0..100 give slope 0.5 and intercept 0, so
        // value 50 maps to 25.
        m_decM = (MaximumProgress - MinimumProgress) / (MaximumValue - MinimumValue);
        m_decB = MinimumProgress - m_decM * MinimumValue;
    }
    private void ProcessNewCurrentValue(decimal decValue, bool bForceReport)
    {
        decValue = Math.Min(decValue, MaximumValue);
        decValue = Math.Max(decValue, MinimumValue);
        m_decCurrentValue = decValue;
        CurrentProgress = CalculateProgressFromValue(CurrentValue);

        // Progress that falls, or rises by less than ReportInterval above the last report, raises
        // no event.
        if (bForceReport || CurrentProgress >= m_decLastReportedProgress + ReportInterval)
        {
            m_decLastReportedProgress = CurrentProgress;

            RaiseProgress();
        }
    }
    private decimal CalculateProgressFromValue(decimal decValue)
    {
        return (m_decM * decValue) + m_decB;
    }
    private void RaiseProgress()
    {
        ProgressEventArgs pea = new(CurrentValue, CurrentProgress);

        Progress?.Invoke(this, pea);
    }
}
