/*
 * Builds the page that shows significance results for agents linked from the context engine, using
 * the corpus engine's element significance analyser. SetUp binds the page under the Agent type and
 * registers three data exports and four chart exports, all labelled "Linked Agent". ShowData runs
 * the base refresh first. Once the analysis has finished successfully, it fills the element,
 * document and TF·IDF views. Agents use the Linked views rather than the Corpus ones.
 */
using Eldevia.LogosLink.ContextEngine;
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal class PageAnalyserSignificanceLinkedAgents : PageAnalyserSignificance
    {
        /// <summary>
        /// Casts the base analyser on each access; null stays null, while an analyser of another
        /// type throws.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser)base.Analyser;
        #region === INSTANTIATION ===========================
        /// <summary>
        /// Standard constructor
        /// </summary>
        public PageAnalyserSignificanceLinkedAgents() { InitializeComponent(); }

        #endregion
        #region === SET UP ==================================

        internal override void SetUp(LoadedCorpus lcor)
        {
            SetUp<Eldevia.LogosLink.ContextEngine.Agent>(lcor, "Linked Agent Significance Analytics");
            // The compose calls run only when a command is chosen, so each export reads the
            // analyser's state at that time.
            this.AddExportCommand("Linked Agent Significance Data", null, () => ExportElementData("Linked Agent", Analyser.ComposeLinkedAgentSignificancesTable(2)));
            this.AddExportCommand("Linked Agent Document Salience Data", null, () => ExportDocumentData("Linked Agent", Analyser.ComposeDocumentSaliencesForLinkedAgentsTable(2)));
            this.AddExportCommand("Linked Agent TF·IDF Data", null, () => ExportTFIDFData("Linked Agent", Analyser.ComposeLinkedAgentFrequenciesTable(2)));
            // Divides the three data exports from the four chart exports.
            this.AddExportSeparator();
            this.AddExportCommand("Linked Agent Significance Chart", null, () => ExportElementsChart("Linked Agent"));
            this.AddExportCommand("Linked Agent Document Salience Chart", null, () => ExportDocumentsChart("Linked Agent"));
            this.AddExportCommand("Linked Agent TF Chart", null, () => ExportTFChart("Linked Agent"));
            this.AddExportCommand("Linked Agent TF·IDF Chart", null, () => ExportTFIDFChart("Linked Agent"));
        }
        #endregion
        #region === USER INTERFACE ==========================
        protected internal override void ShowData()
        {
            base.ShowData();
            if (Analyser is not null && Analyser.Status == Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess)
            {
                // Agent comes from the context engine, so the Linked variants of the element and
                // TF·IDF views are used, unlike the Corpus variants on the Author, Folder, Label
                // and Topic pages; the document salience view is shared.
                ShowResults_ElementsLinked<Agent>(Analyser.LinkedAgentSignificances, Analyser.AverageLinkedAgentSignificance);
                ShowResults_Documents(Analyser.DocumentSaliencesForLinkedAgents, Analyser.AverageDocumentSalienceForLinkedAgents);
                ShowResults_TFIDFLinked<Agent>(Analyser.LinkedAgentFrequencies);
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
        /// Creates the container that Dispose releases when disposing is true, and scales the page
        /// by font.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
