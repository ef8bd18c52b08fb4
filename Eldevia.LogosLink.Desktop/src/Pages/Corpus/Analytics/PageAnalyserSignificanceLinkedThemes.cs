/*
 * Builds the page that shows significance results for themes linked from the context engine, using
 * the corpus engine's element significance analyser. SetUp binds the page under the Theme type. It
 * adds three data exports and four chart exports, all named with the "Linked Theme" prefix.
 * ShowData refreshes through the base class and, once the analysis has finished successfully,
 * fills the element, document and TF·IDF views through their Linked variants.
 */
using Eldevia.LogosLink.ContextEngine;
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal class PageAnalyserSignificanceLinkedThemes : PageAnalyserSignificance
    {
        /// <summary>
        /// The cast repeats on every access; a null base analyser gives null, and any other
        /// analyser type throws InvalidCastException.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser)base.Analyser;
        #region === INSTANTIATION ===========================
        /// <summary>
        /// Standard constructor
        /// </summary>
        public PageAnalyserSignificanceLinkedThemes() { InitializeComponent(); }

        #endregion
        #region === SET UP ==================================

        internal override void SetUp(LoadedCorpus lcor)
        {
            SetUp<Eldevia.LogosLink.ContextEngine.Theme>(lcor, "Linked Theme Significance Analytics");
            // Each table is composed inside the lambda, only when the user picks the command, and
            // each compose call receives the same argument, 2.
            this.AddExportCommand("Linked Theme Significance Data", null, () => ExportElementData("Linked Theme", Analyser.ComposeLinkedThemeSignificancesTable(2)));
            this.AddExportCommand("Linked Theme Document Salience Data", null, () => ExportDocumentData("Linked Theme", Analyser.ComposeDocumentSaliencesForLinkedThemesTable(2)));
            this.AddExportCommand("Linked Theme TF·IDF Data", null, () => ExportTFIDFData("Linked Theme", Analyser.ComposeLinkedThemeFrequenciesTable(2)));
            this.AddExportSeparator();
            this.AddExportCommand("Linked Theme Significance Chart", null, () => ExportElementsChart("Linked Theme"));
            this.AddExportCommand("Linked Theme Document Salience Chart", null, () => ExportDocumentsChart("Linked Theme"));
            this.AddExportCommand("Linked Theme TF Chart", null, () => ExportTFChart("Linked Theme"));
            this.AddExportCommand("Linked Theme TF·IDF Chart", null, () => ExportTFIDFChart("Linked Theme"));
        }
        #endregion
        #region === USER INTERFACE ==========================
        protected internal override void ShowData()
        {
            base.ShowData();
            // Nothing beyond the base refresh is shown unless an analyser exists and its status is
            // FinishedSuccess.
            if (Analyser is not null && Analyser.Status == Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess)
            {
                // Theme is a context-engine type, so the Linked views are used here and for TF·IDF
                // below.
                ShowResults_ElementsLinked<Theme>(Analyser.LinkedThemeSignificances, Analyser.AverageLinkedThemeSignificance);
                ShowResults_Documents(Analyser.DocumentSaliencesForLinkedThemes, Analyser.AverageDocumentSalienceForLinkedThemes);
                ShowResults_TFIDFLinked<Theme>(Analyser.LinkedThemeFrequencies);
            }
        }
        #endregion

        #region === DISPOSAL ================================

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true; base.Dispose always runs
            // afterwards.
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
