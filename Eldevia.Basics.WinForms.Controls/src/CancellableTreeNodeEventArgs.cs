namespace Eldevia.Basics.WinForms.Controls;

/// <summary>Provides data for the NodeExpanded event.</summary>
public class CancellableTreeNodeEventArgs : EventArgs
{
    /// <summary>Initializes a new instance of the <see cref="CancellableTreeNodeEventArgs" /> class.</summary>
    /// <param name="tnParam">The node associated with the args.</param>
    internal CancellableTreeNodeEventArgs(TreeNode tnParam)
    {
        TreeNode = tnParam;
        // Cancel starts false, so a handler that leaves it alone does not cancel. With several
        // handlers on the same args, a later one can overwrite an earlier one's choice.
        Cancel = false;
    }

    /// <summary>Gets the tree node associated with the args.</summary>
    public TreeNode TreeNode { get; }

    /// <summary>Gets or sets whether to cancel the event.</summary>
    public bool Cancel { get; set; }
}
