namespace Eldevia.LogosLink.Desktop
{
    /// <summary>
    /// Window to inspect and edit ontologies.
    /// </summary>
    internal partial class WndOntology
        : WndDataset
    {
        #region Selection locus

        /// <summary>
        /// Identifies which component currently owns the logical selection state.
        /// </summary>
        private enum SelectionLocus : byte
        {
            /// <summary>
            /// No component currently claims authority over the selection state.
            /// </summary>
            Unknown = 0,

            /// <summary>
            /// The tree view governs the current selection state.
            /// </summary>
            Tree = 1,

            /// <summary>
            /// The list view governs the current selection state.
            /// </summary>
            List = 2,

            /// <summary>
            /// The text page view governs the current selection state.
            /// </summary>
            Page = 3,

            /// <summary>
            /// The type relationship diagram governs the current selection state.
            /// </summary>
            TypeDiagram = 4,

            /// <summary>
            /// The instance relationship diagram governs the current selection state.
            /// </summary>
            InstanceDiagram = 5
        }

        #endregion
    }
}
