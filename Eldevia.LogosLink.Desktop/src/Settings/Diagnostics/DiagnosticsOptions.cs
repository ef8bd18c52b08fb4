/*
 * Empty abstract base record for the dataset and diagramming diagnostics options.
 */
namespace Eldevia.LogosLink.Desktop.Settings.Diagnostics;

internal abstract record DiagnosticsOptions
{
    public DiagnosticsOptions()
    {
    }
}
