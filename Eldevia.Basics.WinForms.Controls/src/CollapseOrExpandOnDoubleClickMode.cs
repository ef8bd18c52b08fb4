namespace Eldevia.Basics.WinForms.Controls {

    /// <summary>
    /// Enumerates the kinds of collapse or expand by double click.
    /// </summary>
    public enum CollapseOrExpandOnDoubleClickMode {

        /// <summary>
        /// Collapse and expand TreeView level by whole nodes tree.
        /// </summary>
        All,

        /// <summary>
        /// Collapse and expand TreeView level where is branches.
        /// </summary>
        OnlyFolders,

        /// <summary>
        /// Collapse and expand TreeView level only for some TreeNodes.
        /// </summary>
        Some,

        /// <summary>
        /// No collapse or expand.
        /// </summary>
        None

    }

}
