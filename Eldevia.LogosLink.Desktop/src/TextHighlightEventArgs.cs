using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries the text ranges to highlight. Empty asks for no highlight.
/// </summary>
internal class TextHighlightEventArgs : EventArgs
{
    internal static new readonly TextHighlightEventArgs Empty = new(Array.Empty<TextRange>());

    internal TextHighlightEventArgs(IEnumerable<TextRange> trs)
    {
        Ranges = trs;
    }

    internal IEnumerable<TextRange> Ranges { get; }
}
