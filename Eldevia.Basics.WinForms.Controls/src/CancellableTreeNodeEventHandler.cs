namespace Eldevia.Basics.WinForms.Controls {
    #region Using directives
    #endregion Using directives

    #region TreeNode event void delegate

    /// <summary>
    /// Represents the method that will handle cancelable TreeView TreeNode event.
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Cancellable TreeNode event information</param>
    public delegate void CancellableTreeNodeEventHandler(
        object? sender, CancellableTreeNodeEventArgs e);

    #endregion TreeNode event void delegate
}
