/*
 * Exposes an ontology through the shared dataset provider contract.
 */
namespace Eldevia.LogosLink.OntologyEngine;

using Eldevia.LogosLink.Common;

public interface IOntologyProvider : IDatasetProvider
{
    public Ontology ProvidedOntology { get; }
}
