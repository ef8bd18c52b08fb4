/*
 * Edits the content of a Value facet on a facet properties page. SetUp stores the value before the
 * base setup runs, ShowData fills the text box before the base display, and validating the text
 * box writes Content back, keeping focus there when the write is rejected.
 */
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology;

internal partial class PageValueProperties : PageFacetProperties
{
	public PageValueProperties()
	{
		InitializeComponent();
		FocusOnShown = txContent;
		UiUtils.SetPrincipalTextColour(txContent);
	}

	#region Member access

	internal void SetUp(LoadedOntology lon, Value va)
	{
		// Stored first so Facet already returns this value when the base SetUp runs.
		Value = va;
		SetUp(lon, Eldevia.LogosLink.OntologyEngine.Ontology.GetSuggestedTermKinds(va.ElementKind), va);
	}

	internal Value Value { get; private set; }

	protected internal override Facet Facet => Value;

	protected internal override void RefreshSettings()
	{
		base.RefreshSettings();
		// Reapplied so the text colour follows changed settings.
		UiUtils.SetPrincipalTextColour(txContent);
	}

	protected internal override void ShowData()
	{
		txContent.Text = Value.Content;
		base.ShowData();
	}

	#endregion Member access
	#region GUI

	private void txContent_Validating(object sender, CancelEventArgs e)
	{
		// SetProperty returning false sets Cancel, which keeps focus in txContent.
		e.Cancel = !UiUtils.SetProperty(Value, nameof(Value.Content), txContent.Text, "Content", txContent, m_lon, RaiseElementChanged);
	}

	#endregion GUI
}
