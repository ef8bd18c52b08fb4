/*
 * Constant logging tags, grouped by the prefixes Dataset, UI and Diagramming.
 */
namespace Eldevia.LogosLink.Desktop;

internal static class LoggingTags
{
	/// <summary>
	/// Each value is its own name through nameof, so renaming a constant also changes its tag text.
	/// </summary>
	internal const string Dataset_ReportCorpusPackaging = nameof(Dataset_ReportCorpusPackaging);
	internal const string Dataset_ReportPropagate = nameof(Dataset_ReportPropagate);
	internal const string Dataset_ReportCaching = nameof(Dataset_ReportCaching);
	internal const string UI_ReportShowData = nameof(UI_ReportShowData);
	internal const string UI_ReportEnvironment = nameof(UI_ReportEnvironment);
	internal const string Diagramming_ReportLayout = nameof(Diagramming_ReportLayout);
}
