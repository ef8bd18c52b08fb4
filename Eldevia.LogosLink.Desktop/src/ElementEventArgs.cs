using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries the element that an event is about.
/// </summary>
internal class ElementEventArgs : EventArgs
{
    internal ElementEventArgs(Element e)
    {
        Element = e;
    }

    internal Element Element { get; }
}
