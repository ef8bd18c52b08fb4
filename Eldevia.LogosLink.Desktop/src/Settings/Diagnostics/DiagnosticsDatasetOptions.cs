/*
 * Holds three dataset diagnostics switches. Each starts off for a new instance, and as a record it
 * compares by their values.
 */
namespace Eldevia.LogosLink.Desktop.Settings.Diagnostics;

internal record DiagnosticsDatasetOptions : DiagnosticsOptions
{
    public DiagnosticsDatasetOptions() : base()
    {
        ReportCorpusPackaging = false;
        ReportPropagate = false;
        ReportCaching = false;
    }

    public bool ReportCorpusPackaging { get; set; }

    public bool ReportPropagate { get; set; }

    public bool ReportCaching { get; set; }
}
