namespace Eldevia.LogosLink.Common;

/// <summary>
/// An analyser capable of analysing a specific dataset. Safe to class-cast to a DatasetAnalyser of the respective dataset type.
/// </summary>
public abstract class Analyser : ProgressReportingBase
{
/// <summary>
/// Initializes a new instance of the <see cref="Analyser"/> class.
/// </summary>
public Analyser ()
{
Status = AnalyserStatus.NotStarted;
FailMessage = string.Empty;

// Sets the initial state through the virtual cleanup, so an override runs before the subclass
// constructor body has initialized its own fields.
CleanUpResults();
}

/// <summary>
/// The status of the analyser.
/// </summary>
public AnalyserStatus Status
{
get;
private set;
}

/// <summary>
/// A message stating the cause of the analysis failure, if this is the case.
/// </summary>
public string FailMessage
{
get;
protected set;
}

/// <summary>
/// The time the analysis was carried out.
/// </summary>
public DateTime? AnalysisTime
{
get;
private set;
}

/// <summary>
/// Prepares the analyser for a fresh analysis. Also deletes all results of previous analyses.
/// </summary>
public virtual void Prepare ()
{
CleanUpResults();
FailMessage = string.Empty;
}

/// <summary>
/// Carries out the analysis with the specified parameters.
/// </summary>
public void Run ()
{
// Prepare calls CleanUpResults, which resets Status to NotStarted, so an earlier outcome never
// survives into a new run.
Prepare(); // also ensures that the outputs are sensibly initialized
if (!ValidateParameters())
{
// A validation failure leaves AnalysisTime untouched, so it may still hold the start time of an
// earlier run.
Status = AnalyserStatus.FinishedFail;
return;
}

// Cleared again after validation because ValidateParameters may have set a message while it still
// returned true.
FailMessage = string.Empty;

Status = AnalyserStatus.Running;
// Stamped before Analyse runs, so this is the start time and not the finish time.
AnalysisTime = DateTime.UtcNow; // start of analysis
bool bSuccess = Analyse();

// Status stays Running while Analyse executes; if Analyse throws, it remains Running.
Status = bSuccess ? AnalyserStatus.FinishedSuccess : AnalyserStatus.FinishedFail;
}

/// <summary>
/// Attempts to analyse the dataset, returning true if the analysis was successful and false otherwise.
/// </summary>
/// <returns>
/// True if the analysis was successful and false otherwise.
/// </returns>
protected abstract bool Analyse ();

/// <summary>
/// Ensures that the analyser is in the specified state.
/// </summary>
/// <param name="anasta">
/// The expected status.
/// </param>
/// <exception cref="InvalidOperationException">
/// The analyser is not in the specified state.
/// </exception>
protected void RequireState (AnalyserStatus anasta)
{
if (Status != anasta)
throw new InvalidOperationException("The operation cannot be performed in the current state of the analyser.");
}

/// <summary>
/// Cleans up the analysis outputs, ensuring that they are all initialized properly. Also ensures that the analyser is in the <see cref="AnalyserStatus.NotStarted"/> state.
/// </summary>
protected virtual void CleanUpResults ()
{
// Overrides must call this base so the status reset still happens.
Status = AnalyserStatus.NotStarted;
}

/// <summary>
/// Checks that the provided analysis parameters are valid and adequate.
/// </summary>
/// <returns>
/// True if the parameters are valid and adequate and false otherwise.
/// </returns>
protected virtual bool ValidateParameters ()
{
return true;
}
}
