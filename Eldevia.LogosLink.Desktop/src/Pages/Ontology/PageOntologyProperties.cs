/*
 * Provides a properties page for an ontology dataset that shows its base URL and a dataset context
 * viewer. SetUp stores the LoadedOntology, and ShowData fills both controls from it. Edits to the
 * base URL are written back on Validating through UiUtils.SetProperty. If the viewer requests
 * navigation, the page closes the backstage and opens the chosen dataset in an embedded window.
 */
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
  {
  internal partial class PageOntologyProperties : PageDatasetProperties
    {
    LoadedOntology m_lon;

    public PageOntologyProperties()
      {
      InitializeComponent();

      dsctxvMain.LabelWidth = LabelWidth;
      dsctxvMain.BoxHeight = BoxHeight;
      // The handler reads m_lon when the event fires, so SetUp must have run before any navigation
      // request.
      dsctxvMain.DatasetNavRequested +=
        (_, e) =>
          {
          m_lon.DatasetWindow.CloseBackstage();
          // e.Element?.Id passes null when no element was chosen.
          ServiceFacade.OpenEmbeddedDatasetWindow(e.Dataset, e.Element?.Id);
          };
      }

    internal void SetUp(LoadedOntology lon)
      {
      m_lon = lon;

      SetUp();
      }

    internal override DatasetKind DatasetKind => DatasetKind.Ontology;

    protected override LoadedDataset LoadedDataset => m_lon;

    protected override void ShowData()
      {
      base.ShowData();

      utxBaseUrl.Text = m_lon.Ontology.BaseUrl;
      dsctxvMain.SetUp(m_lon);
      AdjustStructurePanel(dsctxvMain);
      }

    void utxBaseUrl_Validating(
      object sender,
      CancelEventArgs e)
      {
      // A false result from SetProperty sets Cancel, which keeps focus in the URL box until a
      // value is accepted.
      e.Cancel =
        !UiUtils.SetProperty(
          m_lon.Ontology,
          nameof(m_lon.Ontology.BaseUrl),
          utxBaseUrl.Text,
          "Base URL",
          utxBaseUrl,
          LoadedDataset);
      }

    void dpivProvider_DatasetLocated(
      object sender,
      DatasetLocationEventArgs e)
      {
      ServiceFacade.OpenDatasetWindow(e.DatasetFilename, e.ElementId, false);
      }
    }
  }
