/*
 * Extends the embedded-options dialog with seven check boxes, one per
 * PropagateDependentDatasetOptions flag. SetUp copies each flag into its box, and Data_Options
 * builds a new options object from the boxes' current states.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	using System.Windows.Forms;

	using Eldevia.LogosLink.CorpusEngine;
	using Eldevia.LogosLink.Common;

	/// <summary>
	/// Represents a dialog box for choosing the options of propagating dependent datasets.
	/// </summary>
	internal partial class DlgGetPropagateDependentDatasetOptions : DlgGetEmbeddedOptions
	{
		#region Constructors

		public DlgGetPropagateDependentDatasetOptions()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		internal void SetUp(LoadedCorpus lcor, string strMessage, DatasetKind dskEmbedded, PropagateDependentDatasetOptions pddop)
		{
			// Passes the corpus, message, dataset kind and the "Propagate" text on to the base
			// dialog before the check boxes are filled in.
			base.SetUp(lcor, strMessage, dskEmbedded, "Propagate");

			chkIncludeCorpusDatasets.Checked = pddop.IncludeCorpusDatasets;
			chkIncludeTopicDatasets.Checked = pddop.IncludeTopicDatasets;
			chkIncludeDocumentDatasets.Checked = pddop.IncludeDocumentDatasets;
			chkRecurseDatasets.Checked = pddop.RecurseDatasets;
			chkRecurseTopics.Checked = pddop.RecurseTopics;
			chkCreateDatasets.Checked = pddop.CreateDatasets;
			chkDeleteElements.Checked = pddop.DeleteElements;

			// On a corpus that cannot be written, document datasets are forced off and the box is
			// locked, so Data_Options reports false there whatever pddop held.
			if (!lcor.CanWrite)
			{
				chkIncludeDocumentDatasets.Checked = false;
				chkIncludeDocumentDatasets.Enabled = false;
			}
		}

		internal PropagateDependentDatasetOptions Data_Options
		{
			// A new object is built on every read, so changes to the boxes made afterwards do not
			// alter an object already returned.
			get { return new() { IncludeCorpusDatasets = chkIncludeCorpusDatasets.Checked, IncludeTopicDatasets = chkIncludeTopicDatasets.Checked, IncludeDocumentDatasets = chkIncludeDocumentDatasets.Checked, RecurseDatasets = chkRecurseDatasets.Checked, RecurseTopics = chkRecurseTopics.Checked, CreateDatasets = chkCreateDatasets.Checked, DeleteElements = chkDeleteElements.Checked }; }
		}

		#endregion
	}
}
