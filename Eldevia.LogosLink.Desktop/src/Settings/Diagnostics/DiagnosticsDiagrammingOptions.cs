/*
 * Holds three diagramming diagnostics switches. Each starts off, so nothing extra is shown or
 * reported until one is set.
 */
namespace Eldevia.LogosLink.Desktop.Settings.Diagnostics;

internal record DiagnosticsDiagrammingOptions : DiagnosticsOptions
{
    public DiagnosticsDiagrammingOptions() : base()
    {
        ShowContainerStructure = false;
        ShowReferenceMarkers = false;
        ReportLayout = false;
    }

    public bool ShowContainerStructure { get; set; }

    public bool ShowReferenceMarkers { get; set; }

    public bool ReportLayout { get; set; }
}
