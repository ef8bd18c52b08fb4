namespace Eldevia.LogosLink.OntologyEngine.Analytics.Centrality;

using Eldevia.LogosLink.ContextEngine;

/// <summary>
/// A record containing the various ontology centrality measures of a context.
/// </summary>
public record ContextCentralityRecord
{
    // C O N S T R U C T O R

    internal ContextCentralityRecord(double dOverallCentrality)
    {
        mc_dOverallCentrality = dOverallCentrality;
    }

    // P R O P E R T I E S

    public double OverallCentrality {  get { return mc_dOverallCentrality; } }
    /// <summary>
    /// Record equality compares this private field, so two records with the same overall centrality
    /// are equal.
    /// </summary>
    private readonly double mc_dOverallCentrality;
}
