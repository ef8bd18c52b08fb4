namespace Eldevia.Basics.WinForms.Controls {

    /// <summary>
    /// Enumerates the kinds of path box.
    /// </summary>
    public enum PathBoxMode {

        /// <summary>
        /// A file chooser is needed.
        /// </summary>
        File = 1,

        /// <summary>
        /// A directory chooser is needed.
        /// </summary>
        Directory = 2

    }

}
