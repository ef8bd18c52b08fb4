using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries a changed element and how much of the window must be refreshed for it.
/// </summary>
internal class ElementChangeEventArgs : EventArgs
{
    /// <summary>
    /// The levels that the windows' UpdateElementAfterChange handle: nothing, the element's own
    /// node and page, or the whole window.
    /// </summary>
    internal enum ChangeUpdateLevel
    {
        None,
        Element,
        All
    }

    internal ElementChangeEventArgs(Element e, ChangeUpdateLevel chul)
    {
        Element = e;
        Level = chul;
    }

    internal Element Element { get; }

    internal ChangeUpdateLevel Level { get; }
}
