/*
 * A dialog that collects the text and source files from which new corpus documents are created,
 * together with the options for creating them. SetUp binds the list view to full path strings,
 * with name, directory and type columns derived from each path, and then opens the file picker at
 * once. If the user cancels that picker, the dialog sets its result to Cancel. The toolbar adds or
 * removes paths and edits the options, and each add, remove or selection change ends in RefreshUI.
 * Callers read Data_Filenames and Data_NewDocumentsOptions once validation passes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;

using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	internal partial class DlgNewDocumentsFromFiles: DlgNewDocumentsBase
	{
		public DlgNewDocumentsFromFiles()
		{
			InitializeComponent();

			// The image list
			m_bimglsMain = new BetterImageList(imglsMain, null);
			UiUtils.LoadImageList_FileManagement(m_bimglsMain);

			// Columns
			chFileName.Width = 360;
			chFileType.Width = 150;

			// Wizard data
			m_ndop = new NewDocumentsOptions();
		}


		internal override void SetUp(LoadedCorpus lcor, Folder foOwner)
		{
			base.SetUp(lcor, foOwner);

			// Each list entity is the full path string, so that same string serves as the key for
			// removal, for the selection and for the duplicate check in AddFiles.
			lvFiles.PrepareForEntities<string>
			(
				null,
				new Func<string, string>((str) => GetFileTypeImageKey(str)),
				null, null, null
			);
			lvFiles.SetColumnDetails<string>(chFileName, (str) => Path.GetFileName(str), null, true, false);
			lvFiles.SetColumnDetails<string>(chDirectory, (str) => Path.GetDirectoryName(str), null, true, true);
			lvFiles.SetColumnDetails<string>(chFileType, (str) => GetFileTypeDescription(str), null, true, false);

			// The image list is scaled to the dialog's current DPI here, after the form exists,
			// because the constructor runs before DeviceDpi reflects the window.
			new DpiScaler(0, DeviceDpi).ScaleImageList(m_bimglsMain);

			RefreshUI();

			// Opening the picker is part of setup. A cancelled picker sets DialogResult to Cancel,
			// so a dialog opened with no files reports Cancel.
			if (!AddFiles())
			{
				Hide();
				DialogResult = DialogResult.Cancel;
				return;
			}
		}


		internal IEnumerable<string> Data_Filenames => lvFiles.GetEntities<string>();

		internal NewDocumentsOptions Data_NewDocumentsOptions => m_ndop;

		#region Private methods

		private void RefreshUI()
		{
			int iFileCount_Selected = GetSelectedFilenames().Count();

			tsbuRemoveFiles.Enabled = (iFileCount_Selected > 0);

			tslaCount.Text = DataConversion.Int32ToTextCount(lvFiles.Items.Count, "file", "files");
		}


		/// <summary>
		/// Only Text and Source kinds have an icon key. Any other kind throws, so only paths that
		/// pass the AddFiles filter should reach this method.
		/// </summary>
		private static string GetFileTypeImageKey(string strFilename)
		{
			DocumentFileKind dfk = CorpusEngine.Corpus.GetDocumentFileKind(strFilename);
			switch (dfk)
			{
				case DocumentFileKind.Text:
					return "File_Text";
				case DocumentFileKind.Source:
					return "File_Source";
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<DocumentFileKind>("document file kind", dfk);
			}
		}


		private static string GetFileTypeDescription(string strFilename)
		{
			DocumentFileKind dfk = CorpusEngine.Corpus.GetDocumentFileKind(strFilename);
			string strRes;
			switch (dfk)
			{
				case DocumentFileKind.Text:
					strRes = "Text file";
					break;
				case DocumentFileKind.Source:
					// A source file's label appends the display text of its source kind, which is
					// looked up from the same path.
					strRes = "Source file (" + BetterEnums.SourceFileKindEnum.AllItems[Document.GetSourceFileKind(strFilename)].Text + ")";
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<DocumentFileKind>("document file kind", dfk);
			}

			return strRes;
		}


		private IEnumerable<string> GetSelectedFilenames() => lvFiles.GetSelectedEntities<string>();


		private bool AddFiles()
		{
			BetterOpenFileDialog dlg = new BetterOpenFileDialog()
			{
				Title = "Select Files to Add",
				Multiselect = true,
			};
			// The first filter joins every supported extension. For example, an extension list {a,
			// b} becomes "*.a;*.b".
			dlg.AddFilterItem(string.Join(";", CorpusGlobals.SupportedTextAndSourceFileExtensions.Select((strExt) => $"*.{strExt}")), "All supported files");
			AddFileTypeFilter(DocumentFileKind.Text, default(SourceFileKind), CorpusGlobals.SupportedTextFileExtensions, dlg);
			AddFileTypeFilter(DocumentFileKind.Source, SourceFileKind.PDF, CorpusGlobals.SupportedSourceFileExtensions_PDF, dlg);
			AddFileTypeFilter(DocumentFileKind.Source, SourceFileKind.Document, CorpusGlobals.SupportedSourceFileExtensions_Document, dlg);
			AddFileTypeFilter(DocumentFileKind.Source, SourceFileKind.XML, CorpusGlobals.SupportedSourceFileExtensions_XML, dlg);
			AddFileTypeFilter(DocumentFileKind.Source, SourceFileKind.JSON, CorpusGlobals.SupportedSourceFileExtensions_JSON, dlg);
			AddFileTypeFilter(DocumentFileKind.Source, SourceFileKind.Image, CorpusGlobals.SupportedSourceFileExtensions_Image, dlg);
			AddFileTypeFilter(DocumentFileKind.Source, SourceFileKind.Audio, CorpusGlobals.SupportedSourceFileExtensions_Audio, dlg);
			AddFileTypeFilter(DocumentFileKind.Source, SourceFileKind.Video, CorpusGlobals.SupportedSourceFileExtensions_Video, dlg);
			if (!dlg.ShowDialog())
			{
				return false;
			}

			// Paths that are neither text nor source files are dropped. Except also removes paths
			// already in the list and repeats within the selection, so adding the same file twice
			// yields one row. The method still returns true when nothing new was added.
			IEnumerable<string> astrFilenames_Add = dlg.SelectedFileNames.Where((str) => CorpusEngine.Corpus.IsTextFileName(str) || CorpusEngine.Corpus.IsSourceFileName(str)).Except(lvFiles.GetEntities<string>());
			lvFiles.AddEntities(astrFilenames_Add);

			RefreshUI();
			return true;
		}


		/// <summary>
		/// The filter label comes from the type description of a dummy name built from the first
		/// extension, so an empty extension list makes ElementAt(0) throw.
		/// </summary>
		private static void AddFileTypeFilter(DocumentFileKind dfk, SourceFileKind sfk, IEnumerable<string> strsExts, BetterOpenFileDialog dlg)
		{
			string strFilter = string.Join(";", strsExts.Select((strExt) => $"*.{strExt}"));
			string strFilenameFirst = GetFileTypeDescription("*." + strsExts.ElementAt(0));

			switch (dfk)
			{
				case DocumentFileKind.Text:
					dlg.AddFilterItem(strFilter, $"{strFilenameFirst} file");
					break;
				case DocumentFileKind.Source:
					dlg.AddFilterItem(strFilter, $"{strFilenameFirst} file");
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<DocumentFileKind>("document file kind", dfk);
			}
		}


		#endregion

		#region Protected methods

		protected override bool ValidateData()
		{
			// The base checks run first, and the file list is checked only if they pass.
			if (base.ValidateData() == false)
			{
				return false;
			}

			if (lvFiles.ValidateListView("Files", false, true) == false)
			{
				return false;
			}

			return true;
		}

		#endregion

		#region Private methods: Event handler

		private void tsbuAddFiles_Click(object sender, EventArgs e)
		{
			AddFiles();
		}


		private void tsbuRemoveFiles_Click(object sender, EventArgs e)
		{
			// The selection is copied with ToList before removing entries, because removing items
			// while enumerating the live selection would change it mid-loop.
			GetSelectedFilenames().ToList().ForEach(str => lvFiles.RemoveEntity(str));
			RefreshUI();
		}


		private void tsbuOptions_Click(object sender, EventArgs e)
		{
			DlgGetNewDocumentsOptions dlg = new DlgGetNewDocumentsOptions();
			dlg.SetUp(m_lcor, m_ndop);
			// The stored options are replaced only on OK, so cancelling keeps the earlier options.
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			m_ndop = dlg.Data_NewDocumentsOptions;
		}


		private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshUI();
		}

		#endregion

		#region Private data members and constants

		private readonly BetterImageList m_bimglsMain;

		private NewDocumentsOptions m_ndop;

		#endregion
	}
}
