/*
 * Carries three boolean switches that select which ontology parts get pruned.
 */
namespace Eldevia.LogosLink.OntologyEngine
{
    public record OntologyPruneOptions
    {
        /// <summary>
        /// All three switches start true, so callers opt out by clearing flags.
        /// </summary>
        public OntologyPruneOptions()
        {
            PruneCategories = true;
            PruneProperties = true;
            PruneAssociations = true;
        }
        public bool PruneCategories { get; set; }
        public bool PruneProperties { get; set; }
        public bool PruneAssociations { get; set; }
    }
}
