/*
 * Builds the page that shows the label results of an element significance analysis on a loaded
 * corpus and exports them. SetUp binds the page through the base class under the Label type and
 * registers three table exports and four chart exports. ShowData first lets the base class
 * refresh. It then fills the element, document and TF·IDF views from the analyser's label
 * properties, but only if the analysis finished successfully.
 */
using Eldevia.LogosLink.CorpusEngine;
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal class PageAnalyserSignificanceLabels : PageAnalyserSignificance
    {
        /// <summary>
        /// The cast runs on every access and is not cached; a non-null analyser of another type
        /// throws InvalidCastException here.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.Significance.ElementSignificanceAnalyser)base.Analyser;
        #region === INSTANTIATION ===========================
        /// <summary>
        /// Standard constructor
        /// </summary>
        public PageAnalyserSignificanceLabels() { InitializeComponent(); }

        #endregion
        #region === SET UP ==================================

        internal override void SetUp(LoadedCorpus lcor)
        {
            // Label is fully qualified here and in ShowData so the name resolves to the
            // corpus-engine Label type.
            SetUp<Eldevia.LogosLink.CorpusEngine.Label>(lcor, "Label Significance Analytics");
            // The lambdas defer the compose calls until export time, so the analyser must be set
            // and finished by then; the "Label" prefix matches the page's element type.
            this.AddExportCommand("Label Significance Data", null, () => ExportElementData("Label", Analyser.ComposeLabelSignificancesTable(2)));
            this.AddExportCommand("Label Document Salience Data", null, () => ExportDocumentData("Label", Analyser.ComposeDocumentSaliencesForLabelsTable(2)));
            this.AddExportCommand("Label TF·IDF Data", null, () => ExportTFIDFData("Label", Analyser.ComposeLabelFrequenciesTable(2)));
            this.AddExportSeparator();
            this.AddExportCommand("Label Significance Chart", null, () => ExportElementsChart("Label"));
            this.AddExportCommand("Label Document Salience Chart", null, () => ExportDocumentsChart("Label"));
            this.AddExportCommand("Label TF Chart", null, () => ExportTFChart("Label"));
            this.AddExportCommand("Label TF·IDF Chart", null, () => ExportTFIDFChart("Label"));
        }
        #endregion
        #region === USER INTERFACE ==========================
        protected internal override void ShowData()
        {
            base.ShowData();
            // A null analyser or any status other than FinishedSuccess skips drawing, leaving the
            // views as base.ShowData set them.
            if (Analyser is not null && Analyser.Status == Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess)
            {
                ShowResults_ElementsCorpus<Eldevia.LogosLink.CorpusEngine.Label>(Analyser.LabelSignificances, Analyser.AverageLabelSignificance);
                ShowResults_Documents(Analyser.DocumentSaliencesForLabels, Analyser.AverageDocumentSalienceForLabels);
                ShowResults_TFIDFCorpus<Eldevia.LogosLink.CorpusEngine.Label>(Analyser.LabelFrequencies);
            }
        }
        #endregion

        #region === DISPOSAL ================================

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not when disposing is false.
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
