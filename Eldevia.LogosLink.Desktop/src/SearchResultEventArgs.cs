using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;

// Kept out of the root namespace: there it would hide the search box's own SearchResultEventArgs
// from every quick-find handler of the Desktop.
namespace Eldevia.LogosLink.Desktop.Pages.Corpus;

/// <summary>
/// Carries a document search hit to open: the document, the property it was found in and the range
/// of the hit.
/// </summary>
internal class SearchResultEventArgs : EventArgs
{
    internal SearchResultEventArgs(Document doc, DocumentSearchProperties dsp, TextRange tr)
    {
        Element = doc;
        Property = dsp;
        Range = tr;
    }

    internal Document Element { get; }

    internal DocumentSearchProperties Property { get; }

    internal TextRange Range { get; }
}
