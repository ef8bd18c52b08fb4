/*
 * Builds a list of web files to turn into new corpus documents. Each entry is a RemoteFileInfo
 * pairing a URL with a local temporary file name, supplied by DlgGetNewDocumentUrl through
 * AddFile, which SetUp calls once so the dialog opens with one file or reports Cancel. The list
 * view is the only store of entries: Data_FilenamesAndUrls reads them, and removing an entry
 * deletes its temporary file. Options from the options button are kept in m_ndop. RefreshUI runs
 * after every list or selection change to keep the remove button and count label current.
 */
using DevExpress.XtraEditors;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.CorpusEngine;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using BetterEnums = Eldevia.LogosLink.CorpusEngine.BetterEnums;
using Control = System.Windows.Forms.Control;
using DataConversion = Eldevia.Basics.DataProcessing.DataConversion;
using Document = Eldevia.LogosLink.CorpusEngine.Document;
using File = System.IO.File;
using Path = System.IO.Path;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    internal partial class DlgNewDocumentsFromWeb : DlgNewDocumentsBase
    {
        #region Fields

        private readonly BetterImageList m_bimglsMain;
        private NewDocumentsOptions m_ndop;

        #endregion

        #region Initialization & Termination

        public DlgNewDocumentsFromWeb()
        {
            InitializeComponent();

            // Wraps the designer's image list so file-type images can be loaded now and DPI-scaled
            // in SetUp.
            m_bimglsMain = new BetterImageList(imglsMain, null);
            UiUtils.LoadImageList_FileManagement(m_bimglsMain);

            chFileName.Width = 360;
            chFileType.Width = 150;

            m_ndop = new NewDocumentsOptions();
        }

        internal override void SetUp(LoadedCorpus lcor, Folder foOwner)
        {
            base.SetUp(lcor, foOwner);

            // Each row's icon comes from the file kind of its temporary file, through
            // GetFileTypeImageKey.
            lvFiles.PrepareForEntities<RemoteFileInfo>(null, rfi => GetFileTypeImageKey(rfi));

            // Only the name part of the temporary path is shown, e.g. "tmp/report.txt" shows as
            // "report.txt".
            lvFiles.SetColumnDetails<RemoteFileInfo>(chFileName, rfi => Path.GetFileName(rfi.TempFilename), null, true, false);
            lvFiles.SetColumnDetails<RemoteFileInfo>(chUrl, rfi => rfi.Url, null, true, true);
            lvFiles.SetColumnDetails<RemoteFileInfo>(chFileType, rfi => GetFileTypeDescription(rfi), null, true, false);

            new DpiScaler(0, DeviceDpi).ScaleImageList(m_bimglsMain);

            // Runs before AddFile so the count label and remove button are set even if the first
            // add is cancelled.
            RefreshUI();

            // The list is still empty here, so AddFile can only fail by the URL dialog being
            // cancelled; the dialog then hides and reports Cancel to its caller.
            if (!AddFile())
            {
                Hide();
                DialogResult = DialogResult.Cancel;
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// Select is deferred, so the list is read when the caller enumerates, in list order.
        /// </summary>
        internal IEnumerable<(String FilenameLocal, String FilenameUrl)> Data_FilenamesAndUrls
        {
            get { return lvFiles.GetEntities<RemoteFileInfo>().Select(rfi => (rfi.TempFilename, rfi.Url)); }
        }

        internal NewDocumentsOptions Data_NewDocumentsOptions => m_ndop;

        /// <summary>
        /// The try encloses the whole loop, so an exception on one file skips the files after it,
        /// unlike tsbuRemoveFiles_Click, which catches per file.
        /// </summary>
        internal void DeleteTempFiles()
        {
            try
            {
                // We are not displaying a message if an error occurs while deleting the temporary files.
                //
                foreach (var rfi in lvFiles.GetEntities<RemoteFileInfo>())
                    File.Delete(rfi.TempFilename);
            }
            catch { }
        }

        #endregion

        #region Non-Hierarchical Methods

        private void RefreshUI()
        {
            Int32 iSelCount = GetSelectedFiles().Count();
            tsbuRemoveFiles.Enabled = iSelCount > 0;
            tslaCount.Text = DataConversion.Int32ToTextCount(lvFiles.Items.Count, "file", "files");
        }

        private static String GetFileTypeImageKey(RemoteFileInfo rfi)
        {
            String strRetval;
            // Only Text and Source kinds have an image key; any other kind throws while the list
            // renders the row, so this switch must match GetFileTypeDescription.
            switch (CorpusEngine.Corpus.GetDocumentFileKind(rfi.TempFilename))
            {
                case DocumentFileKind.Text:
                    strRetval = "File_Text";
                    break;
                case DocumentFileKind.Source:
                    strRetval = "File_Source";
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("document file kind", CorpusEngine.Corpus.GetDocumentFileKind(rfi.TempFilename));
            }
            return strRetval;
        }

        private static String GetFileTypeDescription(RemoteFileInfo rfi)
        {
            String strRetval;
            switch (CorpusEngine.Corpus.GetDocumentFileKind(rfi.TempFilename))
            {
                case DocumentFileKind.Text:
                    strRetval = "Text file";
                    break;
                case DocumentFileKind.Source:
                    // Adds the source-file kind's display text looked up from the file name,
                    // giving "Source file (" + that text + ")".
                    strRetval = String.Concat("Source file (", BetterEnums.SourceFileKindEnum.AllItems[Document.GetSourceFileKind(rfi.TempFilename)].Text, ")");
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("document file kind", CorpusEngine.Corpus.GetDocumentFileKind(rfi.TempFilename));
            }
            return strRetval;
        }

        private IEnumerable<RemoteFileInfo> GetSelectedFiles()
        {
            return lvFiles.GetSelectedEntities<RemoteFileInfo>();
        }

        private Boolean AddFile()
        {
            DlgGetNewDocumentUrl dlg = new();
            if (dlg.ShowDialog() != DialogResult.OK)
                return false;

            // URLs are compared ordinal and case-insensitive, so one differing only in letter case
            // counts as already listed and is not added; the method then returns false.
            if (lvFiles.GetEntities<RemoteFileInfo>().Any(rfi => rfi.Url.Equals(dlg.Data_RemoteFileInfo.Url, StringComparison.OrdinalIgnoreCase)))
                return false;

            lvFiles.AddEntity(dlg.Data_RemoteFileInfo);
            // Selecting the new entry makes it visible as the current row; RefreshUI then updates
            // the count.
            lvFiles.SetSelectedEntity(dlg.Data_RemoteFileInfo);

            RefreshUI();

            return true;
        }

        #region ValidateData

        protected override Boolean ValidateData()
        {
            if (!base.ValidateData())
                return false;

            if (!lvFiles.ValidateListView("Files", false, true))
                return false;

            return true;
        }

        #endregion

        #endregion

        #region Event Handlers

        private void tsbuAddFiles_Click(Object? sender, EventArgs e)
        {
            AddFile();
        }

        private void tsbuRemoveFiles_Click(Object? sender, EventArgs e)
        {
            // ToList takes a copy of the selection first, because removing entities changes the
            // selection being enumerated.
            foreach (RemoteFileInfo rfi in GetSelectedFiles().ToList())
            {
                // We are not displaying a message if an error occurs while deleting the temporary files.
                //
                try
                {
                    File.Delete(rfi.TempFilename);
                }
                catch { }

                // The entry is removed even when deleting its file failed.
                lvFiles.RemoveEntity(rfi);
            }
            RefreshUI();
        }

        private void tsbuOptions_Click(Object? sender, EventArgs e)
        {
            DlgGetNewDocumentsOptions dlg = new();
            // The options dialog starts from the current options; on cancel m_ndop keeps its old
            // value.
            dlg.SetUp(m_lcor, m_ndop);

            // If the user did NOT changed anything, NewDocumentsOptions will simply have the same values as before.
            //
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            m_ndop = dlg.Data_NewDocumentsOptions;
        }

        private void lvFiles_SelectedIndexChanged(Object? sender, EventArgs e)
        {
            RefreshUI();
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Being a record, two instances with the same Url and TempFilename compare equal.
        /// </summary>
        internal record RemoteFileInfo
        {
            public RemoteFileInfo(String strUrl, String strTempFilename)
            {
                Url = strUrl;
                TempFilename = strTempFilename;
            }

            public String Url { get; }

            public String TempFilename { get; }
        }

        #endregion
    }
}
