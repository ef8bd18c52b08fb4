using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries an element and the tab panel on which its page is to be shown.
/// </summary>
internal class ElementAndPanelEventArgs : EventArgs
{
    internal ElementAndPanelEventArgs(Element e, BetterTabControl.Panel epa)
    {
        Element = e;
        Panel = epa;
    }

    internal Element Element { get; }

    internal BetterTabControl.Panel Panel { get; }
}
