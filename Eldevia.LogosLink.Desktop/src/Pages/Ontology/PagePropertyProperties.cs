/*
 * Provides a properties page for an ontology Property, passed to the generic feature page with the
 * term kinds suggested for its element kind.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
  {
  internal partial class PagePropertyProperties : PageFeatureProperties
    {
    public PagePropertyProperties()
      {
      InitializeComponent();
      }

    internal void SetUp(
      LoadedOntology lon,
      Property py)
      {
      // Property is assigned before base.SetUp, so the Feature override already returns py while
      // the base set-up runs.
      Property = py;

      base.SetUp(
        lon,
        OntologyEngine.Ontology.GetSuggestedTermKinds(py.ElementKind),
        py);
      }

    internal Property Property { get; private set; }

    internal override protected OntologyEngine.Feature Feature => Property;
    }
  }
