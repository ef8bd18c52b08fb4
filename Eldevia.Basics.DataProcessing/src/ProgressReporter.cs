namespace Eldevia.Basics.DataProcessing;

/// <summary>
/// Provides a class for Reporting progress of an algorithm.
/// </summary>
public class ProgressReporter
{
	/// <summary>
	/// Initializes a new instance of the ProgressReporter class.
	/// </summary>
	/// <param name="decMaximumValue">The maximum value.</param>
	public ProgressReporter(decimal decMaximumValue) : this(0, decMaximumValue) { }

	/// <summary>
	/// Initializes a new instance of the ProgressReporter class.
	/// </summary>
	/// <param name="decMinimumValue">The minimum value.</param>
	/// <param name="decMaximumValue">The maximum value.</param>
	public ProgressReporter(decimal decMinimumValue, decimal decMaximumValue) : this(decMinimumValue, decMaximumValue, 0, 100) { }

	/// <summary>
	/// Initializes a new instance of the ProgressReporter class.
	/// </summary>
	/// <param name="decMinimumValue">The minimum value.</param>
	/// <param name="decMaximumValue">The maximum value.</param>
	/// <param name="decMinimumProgress">The progress value that is represented by the minimum value.</param>
	/// <param name="decMaximumProgress">The progress value that is represented by the maximum value.</param>
	public ProgressReporter(decimal decMinimumValue, decimal decMaximumValue, decimal decMinimumProgress, decimal decMaximumProgress)
	{
		// The bounds must be strictly increasing; equal bounds are rejected, and would make the
		// slope a division by zero.
		if (decMinimumValue >= decMaximumValue)
			throw new ArgumentException("The minimum value must be less than or equal to the maximum value.");
		if (decMinimumProgress >= decMaximumProgress)
			throw new ArgumentException("The minimum progress value must be less than or equal to the maximum progress value.");

		this.MinimumValue = decMinimumValue;
		this.MaximumValue = decMaximumValue;
		this.CurrentValue = this.MinimumValue;
		this.MinimumProgress = decMinimumProgress;
		this.MaximumProgress = decMaximumProgress;
		this.CurrentProgress = this.MinimumProgress;
		// By default an event is raised each time progress climbs at least one unit past the last
		// report.
		this.ReportInterval = decimal.One;
		this.CalculateConversionParameters();

		// Starting at decimal.MinValue makes the first value set always raise an event.
		this.m_decLastReportedProgress = decimal.MinValue;
	}

	/// <summary>
	/// Occurs when progress is updated.
	/// </summary>
	public event ProgressEventHandler? Progress;

	/// <summary>
	/// Gets the minimum value.
	/// </summary>
	public decimal MinimumValue { get; }

	/// <summary>
	/// Gets the maximum value.
	/// </summary>
	public decimal MaximumValue { get; }

	/// <summary>
	/// Gets or sets the current value.
	/// </summary>
	/// <returns>The current progress value.</returns>
	public decimal CurrentValue
	{
		get => this.m_decCurrentValue;
		// Every assignment is clamped into range and may raise Progress.
		set => this.ProcessNewCurrentValue(value, false);
	}

	/// <summary>
	/// Gets the progress value that is represented by the minimum value.
	/// </summary>
	public decimal MinimumProgress { get; }

	/// <summary>
	/// Gets the progress value that is represented by the maximum value.
	/// </summary>
	public decimal MaximumProgress { get; }

	/// <summary>
	/// Gets the current progress.
	/// </summary>
	public decimal CurrentProgress { get; private set; }

	/// <summary>
	/// Gets or sets the progress reporting interval.
	/// </summary>
	public decimal ReportInterval { get; set; }

	/// <summary>
	/// Force reporting the maximum progress, regardless the time since last report.
	/// </summary>
	public void Finish() => this.ProcessNewCurrentValue(this.MaximumValue, true);

	private void CalculateConversionParameters()
	{
		// Linear map from value to progress. Example: values 0..200 onto 0..100 give slope 0.5, so
		// value 50 reports 25.
		this.m_decM = (this.MaximumProgress - this.MinimumProgress) / (this.MaximumValue - this.MinimumValue);
		this.m_decB = this.MinimumProgress - (this.m_decM * this.MinimumValue);
	}

	private void ProcessNewCurrentValue(decimal decValue, bool bForceReport)
	{
		// Out-of-range values are clamped rather than rejected, so progress never leaves the
		// range.
		decValue = Math.Min(decValue, this.MaximumValue);
		decValue = Math.Max(decValue, this.MinimumValue);

		this.m_decCurrentValue = decValue;
		this.CurrentProgress = this.CalculateProgressFromValue(this.CurrentValue);

		if (bForceReport ||
			(this.CurrentProgress >= this.m_decLastReportedProgress + this.ReportInterval))
		{
			// The baseline is the actual progress, not a whole step, so report points follow the
			// values really set.
			this.m_decLastReportedProgress = this.CurrentProgress;
			this.RaiseProgress();
		}
	}

	private decimal CalculateProgressFromValue(decimal decValue) => (this.m_decM * decValue) + this.m_decB;

	private void RaiseProgress()
	{
		ProgressEventArgs e = new(this.CurrentValue, this.CurrentProgress);
		// Handlers run in the caller's thread, inside the setter.
		this.Progress?.Invoke(this, e);
	}

	private decimal m_decCurrentValue, m_decM, m_decB, m_decLastReportedProgress;
}
