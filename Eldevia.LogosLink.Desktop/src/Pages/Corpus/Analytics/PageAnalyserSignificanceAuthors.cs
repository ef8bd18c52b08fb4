/*
 * Builds the page that shows the author results of an element significance analysis on a loaded
 * corpus and exports them. SetUp binds the page through the base class and registers seven export
 * commands: three data tables and four charts. ShowData lets the base class refresh first. Only
 * after the analysis has finished successfully does it fill the element, document and TF·IDF views
 * from the analyser's author properties.
 */
using Eldevia.LogosLink.CorpusEngine;
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal class PageAnalyserSignificanceAuthors : PageAnalyserSignificance
    {
        /// <summary>
        /// Hides the base Analyser behind a cast to ElementSignificanceAnalyser. A null base value
        /// stays null, but an analyser of any other type makes every access throw
        /// InvalidCastException.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser)base.Analyser;
        #region === INSTANTIATION ===========================
        /// <summary>
        /// Standard constructor
        /// </summary>
        public PageAnalyserSignificanceAuthors() { InitializeComponent(); }

        #endregion
        #region === SET UP ==================================

        internal override void SetUp(LoadedCorpus lcor)
        {
            SetUp<Eldevia.LogosLink.CorpusEngine.Author>(lcor, "Author Significance Analytics");
            // Each lambda reads Analyser only when its command is chosen, so an export reflects
            // the analysis at that moment. The "Author" prefix passed to every export matches this
            // page's element type.
            this.AddExportCommand("Author Significance Data", null, () => ExportElementData("Author", Analyser.ComposeAuthorSignificancesTable(2)));
            this.AddExportCommand("Author Document Salience Data", null, () => ExportDocumentData("Author", Analyser.ComposeDocumentSaliencesForAuthorsTable(2)));
            this.AddExportCommand("Author TF·IDF Data", null, () => ExportTFIDFData("Author", Analyser.ComposeAuthorFrequenciesTable(2)));
            // The separator splits the three data exports above from the four chart exports below.
            this.AddExportSeparator();
            this.AddExportCommand("Author Significance Chart", null, () => ExportElementsChart("Author"));
            this.AddExportCommand("Author Document Salience Chart", null, () => ExportDocumentsChart("Author"));
            this.AddExportCommand("Author TF Chart", null, () => ExportTFChart("Author"));
            this.AddExportCommand("Author TF·IDF Chart", null, () => ExportTFIDFChart("Author"));
        }
        #endregion
        #region === USER INTERFACE ==========================
        protected internal override void ShowData()
        {
            base.ShowData();
            // Results are drawn only for FinishedSuccess; with no analyser or any other status,
            // the page keeps what base.ShowData left.
            if (Analyser is not null && Analyser.Status == Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess)
            {
                ShowResults_ElementsCorpus<Author>(Analyser.AuthorSignificances, Analyser.AverageAuthorSignificance);
                ShowResults_Documents(Analyser.DocumentSaliencesForAuthors, Analyser.AverageDocumentSalienceForAuthors);
                ShowResults_TFIDFCorpus<Author>(Analyser.AuthorFrequencies);
            }
        }
        #endregion

        #region === DISPOSAL ================================

        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true, and the base class then
            // releases its own resources.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

        #region === COMPONENT DESIGNER ======================

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
