/*
 * Offers the new-entity dialog as an atom dialog; SetUp passes lon, caType and strName unchanged
 * to the base set-up.
 */
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    internal partial class DlgNewAtom : DlgNewEntity
    {
        public DlgNewAtom()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedOntology lon, Category? caType, string? strName)
        {
            base.SetUp(lon, caType, strName);
        }
    }
}
