/*
 * Hosts a NewDocumentsOptionsEditor in an OK/Cancel dialog. SetUp hands the corpus and starting
 * options to the editor, and Data_NewDocumentsOptions reads the edited options back from it.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	using System;
	using System.Windows.Forms;

	public partial class DlgGetNewDocumentsOptions : Form
	{
		public DlgGetNewDocumentsOptions()
		{
			InitializeComponent();
		}

		internal void SetUp(LoadedCorpus lcor, Eldevia.LogosLink.CorpusEngine.NewDocumentsOptions ndop)
		{
			csopaedMain.SetUp(lcor, ndop);
		}

		internal Eldevia.LogosLink.CorpusEngine.NewDocumentsOptions Data_NewDocumentsOptions
		{
			get { return csopaedMain.Data_NewDocumentsOptions; }
		}

		private void buOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
	}
}
