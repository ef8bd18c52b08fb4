/*
 * Provides a facet page for a Reference, with three navigable fields for its target entity,
 * inverse and owner link. SetUp records the Reference before the base set-up so the Facet override
 * returns it. ShowData fills the three fields before the base data. Each field's NavRequested
 * passes its element and Panel to RaiseNavRequested.
 */
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
  {
  internal partial class PageReferenceProperties : PageFacetProperties
    {
    public PageReferenceProperties()
      {
      InitializeComponent();

      FocusOnShown = dnTarget;

      // The principal text colour is set here and set again in RefreshSettings, so a settings
      // change also updates dnTarget.
      UiUtils.SetPrincipalTextColour(dnTarget);
      }

    internal void SetUp(
      LoadedOntology lon,
      Reference rf)
      {
      Reference = rf;

      base.SetUp(
        lon,
        OntologyEngine.Ontology.GetSuggestedTermKinds(rf.ElementKind),
        rf);
      }

    internal Reference Reference { get; private set; }

    internal override protected Facet Facet => Reference;

    internal override protected void RefreshSettings()
      {
      base.RefreshSettings();

      UiUtils.SetPrincipalTextColour(dnTarget);
      }

    internal override protected void ShowData()
      {
      // m_lon comes from the base page and OntologyElementToDisplay turns each element into
      // display text.
      dnTarget.Text = m_lon.OntologyElementToDisplay(Reference.TargetEntity);
      dnInverse.Text = m_lon.OntologyElementToDisplay(Reference.Inverse);
      dnLink.Text = m_lon.OntologyElementToDisplay(Reference.OwnerLink);

      base.ShowData();
      }

    void dnTarget_NavRequested(
      object sender,
      EventArgs e)
      {
      // All three handlers read Reference when clicked, so they follow whatever SetUp set last.
      RaiseNavRequested(Reference.TargetEntity, Panel);
      }

    void dnInverse_NavRequested(
      object sender,
      EventArgs e)
      {
      RaiseNavRequested(Reference.Inverse, Panel);
      }

    void dnLink_NavRequested(
      object sender,
      EventArgs e)
      {
      RaiseNavRequested(Reference.OwnerLink, Panel);
      }
    }
  }
