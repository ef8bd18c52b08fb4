namespace Eldevia.Basics.WinForms.Controls;

/// <summary>Provides data for the BetterTabPage.PageEntering and BetterTabPage.PageLeaving events.</summary>
public class CancelTabPageEventArgs : TabPageEventArgs
{
    /// <summary>Initializes a new instance of the <see cref="CancelTabPageEventArgs" /> class.</summary>
    /// <param name="tapc">The associated object.</param>
    internal CancelTabPageEventArgs(BetterTabPageContent tapc) : base(tapc)
    {
        // Cancel starts false, so the page change goes ahead unless some handler sets it. A later
        // handler can undo an earlier one's setting.
        Cancel = false;
    }

    /// <summary>Gets or sets whether to cancel the event.</summary>
    public bool Cancel { get; set; }
}
