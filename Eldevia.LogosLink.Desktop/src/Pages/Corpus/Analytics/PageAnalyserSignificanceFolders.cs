/*
 * Builds the page that shows the folder results of an element significance analysis on a loaded
 * corpus and offers them for export. SetUp binds the page to the corpus as a Folder page, then
 * adds data exports and chart exports, separated by a divider. ShowData refreshes through the base
 * class and then fills the folder significance, document salience and TF·IDF views. It does that
 * only once the analyser reports a successful finish.
 */
using Eldevia.LogosLink.CorpusEngine;
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal class PageAnalyserSignificanceFolders : PageAnalyserSignificance
    {
        /// <summary>
        /// A null base Analyser passes through the cast as null, which the check in ShowData relies
        /// on; a base analyser of another type throws on access.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser)base.Analyser;
        #region === INSTANTIATION ===========================
        /// <summary>
        /// Standard constructor
        /// </summary>
        public PageAnalyserSignificanceFolders() { InitializeComponent(); }

        #endregion
        #region === SET UP ==================================

        internal override void SetUp(LoadedCorpus lcor)
        {
            SetUp<Eldevia.LogosLink.CorpusEngine.Folder>(lcor, "Folder Significance Analytics");

            // The compose calls sit inside lambdas, so no table is built until the user picks the
            // command; each call receives the same argument, 2.
            this.AddExportCommand("Folder Significance Data", null, () => ExportElementData("Folder", Analyser.ComposeFolderSignificancesTable(2)));
            this.AddExportCommand("Folder Document Salience Data", null, () => ExportDocumentData("Folder", Analyser.ComposeDocumentSaliencesForFoldersTable(2)));
            this.AddExportCommand("Folder TF·IDF Data", null, () => ExportTFIDFData("Folder", Analyser.ComposeFolderFrequenciesTable(2)));
            this.AddExportSeparator();
            this.AddExportCommand("Folder Significance Chart", null, () => ExportElementsChart("Folder"));
            this.AddExportCommand("Folder Document Salience Chart", null, () => ExportDocumentsChart("Folder"));
            this.AddExportCommand("Folder TF Chart", null, () => ExportTFChart("Folder"));
            this.AddExportCommand("Folder TF·IDF Chart", null, () => ExportTFIDFChart("Folder"));
        }
        #endregion
        #region === USER INTERFACE ==========================
        protected internal override void ShowData()
        {
            base.ShowData();
            // Any status other than FinishedSuccess, or no analyser at all, leaves the three
            // result views untouched.
            if (Analyser is not null && Analyser.Status == Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess)
            {
                ShowResults_ElementsCorpus<Folder>(Analyser.FolderSignificances, Analyser.AverageFolderSignificance);
                ShowResults_Documents(Analyser.DocumentSaliencesForFolders, Analyser.AverageDocumentSalienceForFolders);
                ShowResults_TFIDFCorpus<Folder>(Analyser.FolderFrequencies);
            }
        }
        #endregion

        #region === DISPOSAL ================================

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

        #region === COMPONENT DESIGNER ======================

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the container that Dispose releases and sets the page to scale with its font.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
