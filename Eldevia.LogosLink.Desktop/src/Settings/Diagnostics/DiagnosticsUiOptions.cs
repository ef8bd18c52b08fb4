namespace Eldevia.LogosLink.Desktop.Settings.Diagnostics;

/// <summary>
/// A record that holds the settings for the Diagnostics UI
/// </summary>
internal record DiagnosticsUiOptions : DiagnosticsOptions
{
    /// <summary>
    /// Should the environment be reported?
    /// </summary>
    public bool ReportEnvironment { get; set; }
    /// <summary>
    /// Should the window location and size be reported?
    /// </summary>
    public bool ReportWindowLocationAndSize { get; set; }
    /// <summary>
    /// Should data be shown?
    /// </summary>
    public bool ReportShowData { get; set; }
}
