using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries the elements that an event is about.
/// </summary>
internal class ElementsEventArgs : EventArgs
{
    internal ElementsEventArgs(IEnumerable<Element> es)
    {
        Elements = es;
    }

    internal IEnumerable<Element> Elements { get; }
}
