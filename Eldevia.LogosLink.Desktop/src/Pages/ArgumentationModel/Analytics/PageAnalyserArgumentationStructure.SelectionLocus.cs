using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics;

/// <summary>
/// Structural analytics page for the argumentation model.
/// </summary>
internal partial class PageAnalyserArgumentationStructure : PageAnalyserArgumentationModel {
    /// <summary>
    /// Identifies the set of analysed propositions that is currently focused.
    /// </summary>
    private enum SelectionLocus {
        /// <summary>
        /// Listed first so it is the default value, which a field of this type holds until
        /// assigned.
        /// </summary>
        Unknown,
        AllPropositions,
        UnsupportedPropositions,
        KeyFoundationPropositions,
        FinalThesisPropositions,
        /// <summary>
        /// Diagram marks the diagram view rather than a set of propositions.
        /// </summary>
        Diagram
    }
}
