namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>
    /// Gets the name, description, language and text of a new ontology.
    /// </summary>
    internal class DlgNewOntology : DlgNewDataset
    {
        public DlgNewOntology() : base(true)
        {
            Text = "New Ontology";
        }
    }
}
