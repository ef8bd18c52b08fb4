/*
 * Shows a single import action that brings a package into the loaded corpus. The constructor wraps
 * the designer image list and registers its icon, and SetUp stores the corpus and shows that icon
 * on the button. The click collects the file name and options in a dialog, runs the import as a
 * long operation with progress sent to the dataset window, and marks the dataset dirty and redraws
 * it only when the import succeeds.
 */
using System;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    internal partial class PageCorpusImport : PageDatasetImport
    {
        #region Instance data

        /// <summary>
        /// Set by SetUp; LoadedDataset returns it, and the import dialog is set up with it as well.
        /// </summary>
        private LoadedCorpus m_lcor;

        // Web icons
        private readonly BetterImageList m_bimglsMain;

        #endregion

        public PageCorpusImport() {
            InitializeComponent();

            // Handle web icons
            m_bimglsMain = new(imglsMain);
            m_bimglsMain.AddImage("CorpusPackaged32", Resources.CorpusPackaged32);
        }

        #region Internal methods

        internal void SetUp(LoadedCorpus lcor) {
            m_lcor = lcor;

            base.SetUp();

            // Set images on controls
            buPackage.ImageKey = "CorpusPackaged32";
        }

        #endregion

        #region Internal properties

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

        internal override void ProcessDpiScaling(DpiScaler dpisc) {
            base.ProcessDpiScaling(dpisc);

            // Scale image list images
            dpisc.ScaleImageList(m_bimglsMain);
        }

        #endregion

        #region Event handlers

        private void buPackage_Click(object sender, EventArgs e) {
            RaiseOperationTriggered();

            // Get the corpus object
            var cor = (Eldevia.LogosLink.CorpusEngine.Corpus)LoadedDataset.Dataset;

            // Initialize a data-gathering dialog and show it
            var dlg = new DlgImportPackage();
            // The dialog receives the loaded corpus before it is shown, so it can use it while
            // gathering options.
            dlg.SetUp(m_lcor);
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }

            // Do it
            LoadedDataset.DatasetWindow.BeginLongOperation("Importing corpus package...");
            try {
                var cp = new CorpusPackager();
                cp.Progress += (_, e) => {
                    LoadedDataset.DatasetWindow.ShowProgress(e.Progress);
                };
                cp.ProgressDone += (_, _) => {
                    LoadedDataset.DatasetWindow.ShowProgressDone();
                };
                // Imports into the open corpus object itself, using the file name and options
                // collected by the dialog.
                cp.ImportPackage(dlg.Data_PackageFilename, cor, dlg.Data_ImportPackageOptions);
            }
            catch (Exception ex) {
                CommonDialogs.ShowDlgException(dlg.Text, "The package could not be imported.", ex);
                // Returning from catch still runs finally, so the long operation ends, but the
                // dirty flag and the redraw below are skipped after a failed import.
                return;
            }
            finally {
                LoadedDataset.DatasetWindow.EndLongOperation();
            }

            // Reached only after a successful import. The dataset is flagged as changed and its
            // window redraws to show the imported content.
            LoadedDataset.IsDirty = true;
            LoadedDataset.DatasetWindow.ShowData();
        }

        #endregion
    }
}
