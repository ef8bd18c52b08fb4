/*
 * Shows two export actions for a loaded corpus: a single-file package and the text contents of its
 * documents. The constructor wraps the designer image list and registers the icons, and SetUp
 * stores the corpus and assigns those icons to the buttons by key. SetUp must come before any
 * click, because LoadedDataset returns the stored corpus. Each action reads the corpus from
 * LoadedDataset.Dataset, asks for a destination, then runs an exporter between BeginLongOperation
 * and EndLongOperation, passing its progress events to the dataset window and showing any
 * exception in a dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.DataExchange;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    internal partial class PageCorpusExport : PageDatasetExport
    {
        #region Instance data

        /// <summary>
        /// Null until SetUp assigns it; LoadedDataset returns it, so the click handlers depend on
        /// SetUp having run.
        /// </summary>
        private LoadedCorpus m_lcor;

        // Web icons
        private readonly BetterImageList m_bimglsMain;

        #endregion

        public PageCorpusExport() {
            InitializeComponent();

            // Handle web icons
            m_bimglsMain = new(imglsMain);
            // The keys registered here must match the ImageKey strings set in SetUp. Going through
            // the wrapper lets ProcessDpiScaling rescale these icons.
            m_bimglsMain.AddImage("CorpusPackaged32", Resources.CorpusPackaged32);
            m_bimglsMain.AddImage("ExportText32", Resources.ExportText32);
        }

        #region Internal methods

        internal void SetUp(LoadedCorpus lcor) {
            m_lcor = lcor;

            base.SetUp();

            // Set images on controls
            buPackage.ImageKey = "CorpusPackaged32";
            buDocumentContents.ImageKey = "ExportText32";
        }

        #endregion

        #region Internal properties

        /// <summary>
        /// Tells the shared export page that this page deals with corpus datasets.
        /// </summary>
        internal override DatasetKind DatasetKind {
            get {
                return DatasetKind.Corpus;
            }
        }

        #endregion

        #region Protected properties

        protected override LoadedDataset LoadedDataset {
            get {
                return m_lcor;
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// The base page scales first, then the wrapped image list, so the 32-pixel icons follow
        /// the display DPI.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc) {
            base.ProcessDpiScaling(dpisc);

            // Scale image list images
            dpisc.ScaleImageList(m_bimglsMain);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The cast assumes the dataset held by the loaded corpus is a Corpus. The suggested file
        /// name comes from Path.ChangeExtension, which treats the last dot as the start of an
        /// extension, so a cleaned name ending in "v1.2" becomes "v1.llp", not "v1.2.llp".
        /// </summary>
        private void buPackage_Click(object sender, EventArgs e) {
            RaiseOperationTriggered();

            // Get the corpus object
            Eldevia.LogosLink.CorpusEngine.Corpus cor = (Eldevia.LogosLink.CorpusEngine.Corpus)LoadedDataset.Dataset;

            // Initialize a SaveFileDialog object
            var sfd = new BetterSaveFileDialog
            {
                Title = "Export Package",
                DefaultExt = "llp",
                InitialFileName = Path.ChangeExtension(DataConversion.RemovePathChars(cor.Name, ""), "llp"),
                InitialDirectory = ServiceFacade.AppSettings.Settings.DefaultDirectory.ForImportExport
            };
            sfd.AddFilterItem("*llp", "Corpus Packages");

            // Cancelling returns before BeginLongOperation, so no long operation is left open.
            if (!sfd.ShowDialog()) {
                return;
            }

            // Do it
            LoadedDataset.DatasetWindow.BeginLongOperation("Exporting corpus package...");
            // EndLongOperation sits in finally, so the window leaves its long-operation state
            // whether the export succeeds or throws. A failure is shown under the save dialog's
            // title and not rethrown.
            try {
                var cp = new CorpusPackager();
                // Both handlers are attached before ExportPackage starts, so the window receives
                // progress from the start through completion.
                cp.Progress += (_, e) => {
                    LoadedDataset.DatasetWindow.ShowProgress(e.Progress);
                };
                cp.ProgressDone += (_, _) => {
                    LoadedDataset.DatasetWindow.ShowProgressDone();
                };
                cp.ExportPackage(cor, sfd.SelectedFileName);
            }
            catch (Exception ex) {
                CommonDialogs.ShowDlgException(sfd.Title, "The package could not be exported.", ex);
            }
            finally {
                LoadedDataset.DatasetWindow.EndLongOperation();
            }
        }

        /// <summary>
        /// The options dialog chooses between one combined file and one file per document; the
        /// file-title source is only passed on in the multiple-file case.
        /// </summary>
        private void buDocumentContents_Click(object sender, EventArgs e) {
            RaiseOperationTriggered();

            // Get the corpus object
            Eldevia.LogosLink.CorpusEngine.Corpus cor = (Eldevia.LogosLink.CorpusEngine.Corpus)LoadedDataset.Dataset;

            // Initialize settings on data-gathering dialog and then show it
            var dlg = new DlgGetDocumentContentsExportOptions();
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }

            if (dlg.Data_SingleFile) {
                ExportDocumentContents_Single(cor);
            }
            else {
                ExportDocumentContents_Multiple(cor, dlg.Data_FileTitleSource);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Asks for one target file, named after the corpus with a txt extension, then writes all
        /// contents there.
        /// </summary>
        private void ExportDocumentContents_Single(Eldevia.LogosLink.CorpusEngine.Corpus cor) {
            // Initialize a SaveFileDialog object
            var sfd = new BetterSaveFileDialog
            {
                Title = "Export Document Contents as Single File",
                DefaultExt = "txt",
                InitialFileName = Path.ChangeExtension(DataConversion.RemovePathChars(cor.Name, ""), "txt"),
                InitialDirectory = ServiceFacade.AppSettings.Settings.DefaultDirectory.ForImportExport
            };
            sfd.AddFilterItem("*.txt", "Text Files");

            if (!sfd.ShowDialog()) {
                return;
            }

            // Do it
            LoadedDataset.DatasetWindow.BeginLongOperation("Exporting document contents...");
            try {
                // FileTitleSource is left at its default here, because one file needs no
                // per-document titles.
                var dxo = new DocumentContentsExportOptions
                {
                    SingleFile = true
                };
                var de = new DocumentContentsExporter(cor);
                de.Progress += (_, e) => {
                    LoadedDataset.DatasetWindow.ShowProgress(e.Progress);
                };
                de.ProgressDone += (_, _) => {
                    LoadedDataset.DatasetWindow.ShowProgressDone();
                };
                // The same Export call takes a file path here and a folder path in
                // ExportDocumentContents_Multiple; SingleFile in the options tells the exporter
                // which one it receives.
                de.Export(sfd.SelectedFileName, dxo);
            }
            catch (Exception ex) {
                CommonDialogs.ShowDlgException(sfd.Title, "The doucment contents could not be exported.", ex);
            }
            finally {
                LoadedDataset.DatasetWindow.EndLongOperation();
            }
        }

        /// <summary>
        /// Asks for a target folder, starting from the default import/export directory, and exports
        /// one file per document, titled according to dxfts.
        /// </summary>
        private void ExportDocumentContents_Multiple(Eldevia.LogosLink.CorpusEngine.Corpus cor, DocumentExportFileTitleSource dxfts) {
            // Initialize a FolderBrowserDialog object
            var fbd = new FolderBrowserDialog
            {
                Description = "Export Document Contents as Multiple Files",
                SelectedPath = ServiceFacade.AppSettings.Settings.DefaultDirectory.ForImportExport
            };

            // Cancelling leaves nothing to clean up, since the long operation has not started.
            if (fbd.ShowDialog() != DialogResult.OK) {
                return;
            }

            // Do it
            LoadedDataset.DatasetWindow.BeginLongOperation("Exporting document contents...");
            try {
                var dxo = new DocumentContentsExportOptions
                {
                    SingleFile = false,
                    FileTitleSource = dxfts
                };
                var de = new DocumentContentsExporter(cor);
                de.Progress += (_, e) => {
                    LoadedDataset.DatasetWindow.ShowProgress(e.Progress);
                };
                de.ProgressDone += (_, _) => {
                    LoadedDataset.DatasetWindow.ShowProgressDone();
                };
                de.Export(fbd.SelectedPath, dxo);
            }
            catch (Exception ex) {
                // The error dialog uses the folder dialog's Description as its title, matching the
                // way the single-file path uses sfd.Title.
                CommonDialogs.ShowDlgException(fbd.Description, "The doucment contents could not be exported.", ex);
            }
            finally {
                LoadedDataset.DatasetWindow.EndLongOperation();
            }
        }

        #endregion
    }
}
