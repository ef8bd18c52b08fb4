/*
 * Builds the page that shows the topic results of an element significance analysis on a loaded
 * corpus and exports them. SetUp binds the page through the base class as a Topic page and
 * registers table exports and chart exports. The export lambdas read the analyser only when a
 * command is chosen. ShowData refreshes through the base class, then fills the topic significance,
 * document salience and TF·IDF views, but only after a successful finish.
 */
using Eldevia.LogosLink.CorpusEngine;
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal class PageAnalyserSignificanceTopics : PageAnalyserSignificance
    {
        /// <summary>
        /// A null base Analyser stays null through this cast, and the null check in ShowData
        /// depends on that; another analyser type throws.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser)base.Analyser;
        #region === INSTANTIATION ===========================
        /// <summary>
        /// Standard constructor
        /// </summary>
        public PageAnalyserSignificanceTopics() { InitializeComponent(); }

        #endregion
        #region === SET UP ==================================

        internal override void SetUp(LoadedCorpus lcor)
        {
            SetUp<Eldevia.LogosLink.CorpusEngine.Topic>(lcor, "Topic Significance Analytics");
            this.AddExportCommand("Topic Significance Data", null, () => ExportElementData("Topic", Analyser.ComposeTopicSignificancesTable(2)));
            this.AddExportCommand("Topic Document Salience Data", null, () => ExportDocumentData("Topic", Analyser.ComposeDocumentSaliencesForTopicsTable(2)));
            this.AddExportCommand("Topic TF·IDF Data", null, () => ExportTFIDFData("Topic", Analyser.ComposeTopicFrequenciesTable(2)));
            this.AddExportSeparator();
            // The chart exports take only the "Topic" prefix and no table.
            this.AddExportCommand("Topic Significance Chart", null, () => ExportElementsChart("Topic"));
            this.AddExportCommand("Topic Document Salience Chart", null, () => ExportDocumentsChart("Topic"));
            this.AddExportCommand("Topic TF Chart", null, () => ExportTFChart("Topic"));
            this.AddExportCommand("Topic TF·IDF Chart", null, () => ExportTFIDFChart("Topic"));
        }
        #endregion
        #region === USER INTERFACE ==========================
        protected internal override void ShowData()
        {
            base.ShowData();
            // Any status other than FinishedSuccess, or a missing analyser, leaves the result
            // views as base.ShowData left them.
            if (Analyser is not null && Analyser.Status == Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess)
            {
                ShowResults_ElementsCorpus<Topic>(Analyser.TopicSignificances, Analyser.AverageTopicSignificance);
                ShowResults_Documents(Analyser.DocumentSaliencesForTopics, Analyser.AverageDocumentSalienceForTopics);
                ShowResults_TFIDFCorpus<Topic>(Analyser.TopicFrequencies);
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
        /// Creates the container released in Dispose and makes the page scale with its font.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
