/*
 * Groups the logging, dataset, UI and diagramming diagnostics option sets. The constructor gives
 * each group a fresh default instance, so a new settings object starts with no null group.
 */
using Eldevia.Basics.Infrastructure;

namespace Eldevia.LogosLink.Desktop.Settings.Diagnostics;

internal record DiagnosticsSettings
{
    public DiagnosticsSettings()
    {
        LoggingOptions = new LoggingOptions();
        DatasetOptions = new DiagnosticsDatasetOptions();
        UiOptions = new DiagnosticsUiOptions();
        DiagrammingOptions = new DiagnosticsDiagrammingOptions();
    }

    public LoggingOptions LoggingOptions { get; set; }

    public DiagnosticsDatasetOptions DatasetOptions { get; set; }

    public DiagnosticsUiOptions UiOptions { get; set; }

    public DiagnosticsDiagrammingOptions DiagrammingOptions { get; set; }
}
