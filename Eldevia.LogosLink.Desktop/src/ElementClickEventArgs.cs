using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries a clicked element and the point, in the raising control's coordinates, that was clicked.
/// </summary>
internal class ElementClickEventArgs : EventArgs
{
    internal ElementClickEventArgs(Element e, Point pt)
    {
        Element = e;
        Point = pt;
    }

    internal Element Element { get; }

    internal Point Point { get; }
}
