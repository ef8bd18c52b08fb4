namespace Eldevia.Basics.WinForms.Controls;

/// <summary>Provides data for several events.</summary>
public class TabPageEventArgs : EventArgs
{
    /// <summary>Initializes a new instance of the <see cref="TabPageEventArgs" /> class.</summary>
    /// <param name="tapc">The associated object.</param>
    internal TabPageEventArgs(BetterTabPageContent tapc)
    {
        // TabPageContent is init-only, so it can be replaced in an object initializer but not
        // afterwards.
        TabPageContent = tapc;
    }

    /// <summary>Gets the better tab page content associated with the event.</summary>
    public BetterTabPageContent TabPageContent { get; init; }
}
