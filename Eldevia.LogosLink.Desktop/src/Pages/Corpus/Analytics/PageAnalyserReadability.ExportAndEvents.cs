/*
 * Exports the readability tables and charts, and lets the user jump from the documents selected in
 * the active tab's list. GetSelectedDocuments picks the list view that belongs to the selected tab
 * and takes the Document key from each selected key/value entry. RefreshUI uses that selection to
 * enable or disable the navigation button. Every tab switch and list selection change calls
 * RefreshUI, so the button follows the current selection. Double-clicks reuse the button's click
 * path, and each export passes the corpus field m_lcor and a fixed title to ServiceFacade.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Readability;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics {
    internal partial class PageAnalyserReadability : PageAnalyserCorpus {
        #region Private methods
        /// <summary>
        /// Draws a horizontal reference line at dValue on the Y axis of an XY chart, in the same
        /// palette color as series se. The color is found by the series' index in the chart's
        /// active palette. The cast means the chart's diagram must be an XYDiagram, or the cast
        /// throws InvalidCastException.
        /// </summary>
        private static void AddConstantLine(ChartControl cha, Series se, string strName, double dValue) {
            ConstantLine cl = new ConstantLine(strName, dValue) {
               ShowInLegend = false,
               Color = cha.PaletteRepository[cha.PaletteName][cha.Series.IndexOf(se)].Color
            };
            // The label text uses the system InfoText color rather than the series color.
            cl.Title.TextColor = Color.FromKnownColor(KnownColor.InfoText);
            ((XYDiagram)cha.Diagram).AxisY.ConstantLines.Add(cl);
        }
        private IEnumerable<Document> GetSelectedDocuments() {
            IEnumerable<Document?> arrDocuments;
            // Dispatches on the tab's Name string, so each case must match the designer name of
            // its tab page. If no tab is selected, the name is null and falls to the default
            // branch, which throws.
            switch (tabMain.SelectedTab?.Name) {
                case "tapUniversal" :
                    arrDocuments = lvUniversal.GetSelectedEntities<KeyValuePair<Document, UniversalReadabilityRecord>>().Select(kvp => kvp.Key);
                    break;
                case "tapAsturian":
                    arrDocuments = lvAsturian.GetSelectedEntities<KeyValuePair<Document, AsturianReadabilityRecord>>().Select(kvp => kvp.Key);
                    break;
                case "tapCatalan" :
                    arrDocuments = lvCatalan.GetSelectedEntities<KeyValuePair<Document, CatalanReadabilityRecord>>().Select(kvp => kvp.Key);
                    break;
                case "tapEnglish" :
                    arrDocuments = lvEnglish.GetSelectedEntities<KeyValuePair<Document, EnglishReadabilityRecord>>().Select(kvp => kvp.Key);
                    break;
                case "tapGalician":
                    arrDocuments = lvGalician.GetSelectedEntities<KeyValuePair<Document, GalicianReadabilityRecord>>().Select(kvp => kvp.Key);
                    break;
                case "tapSpanish" :
                    arrDocuments = lvSpanish.GetSelectedEntities<KeyValuePair<Document, SpanishReadabilityRecord>>().Select(kvp => kvp.Key);
                    break;
                default: throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name);
            }
            // Entries whose key is null are dropped, which justifies the non-null return type. The
            // result is lazy, so it reads the list's current selection each time it is enumerated.
            return arrDocuments.Where(doc => doc is not null)!;
        }
        protected internal override void RefreshUI() {
            base.RefreshUI();
            IEnumerable<Document> arrSelectedDocuments = GetSelectedDocuments();
            // Any stops at the first non-null document, so an empty selection or one with only
            // null keys disables navigation.
            tsbuNav.Enabled = arrSelectedDocuments.Any();
        }
        #endregion
        #region Event handlers
        #region Export and report
        private void ExportUniversalData() {
            // The Universal, English and Spanish composers are passed 2; the Asturian, Catalan and
            // Galician composers take no argument.
            string strText = m_ana.ComposeUniversalReadabilityTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Universal Readability", strText);
        }
        private void ExportAsturianData() {
            string strText = m_ana.ComposeAsturianReadabilityTable();
            ServiceFacade.ExportSaveText(m_lcor, "Asturian Readability", strText);
        }
        private void ExportCatalanData() {
            string strText = m_ana.ComposeCatalanReadabilityTable();
            ServiceFacade.ExportSaveText(m_lcor, "Catalan Readability", strText);
        }
        private void ExportEnglishData() {
            string strText = m_ana.ComposeEnglishReadabilityTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "English Readability", strText);
        }
        private void ExportGalicianData() {
            string strText = m_ana.ComposeGalicianReadabilityTable();
            ServiceFacade.ExportSaveText(m_lcor, "Galician Readability", strText);
        }
        private void ExportSpanishData() {
            string strText = m_ana.ComposeSpanishReadabilityTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Spanish Readability", strText);
        }
        /// <summary>
        /// Chart exports exist only for the Universal, English and Spanish tabs, each with a
        /// by-document chart and a histogram.
        /// </summary>
        private void ExportUniversalDocumentChart() {
            ServiceFacade.ExportSaveChart(m_lcor, "Universal Readability by Document", chaUniversalByDocument);
        }
        private void ExportUniversalHistogramChart() {
            ServiceFacade.ExportSaveChart(m_lcor, "Universal Readability Histogram", chaUniversalHistogram);
        }
        private void ExportEnglishDocumentChart() {
            ServiceFacade.ExportSaveChart(m_lcor, "English Readability by Document", chaEnglishByDocument);
        }
        private void ExportEnglishHistogramChart() {
            ServiceFacade.ExportSaveChart(m_lcor, "English Readability Histogram", chaEnglishHistogram);
        }
        private void ExportSpanishDocumentChart() {
            ServiceFacade.ExportSaveChart(m_lcor, "Spanish Readability by Document", chaSpanishByDocument);
        }
        private void ExportSpanishHistogramChart() {
            ServiceFacade.ExportSaveChart(m_lcor, "Spanish Readability Histogram", chaSpanishHistogram);
        }
        #endregion
        private void tsbuNav_Click(object sender, EventArgs e) {
            // Raises one navigation request per selected document, each with this page's panel, so
            // a multi-selection opens several targets.
            GetSelectedDocuments().ForEach(doc => RaiseNavRequested(doc, this.Panel));
        }
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e) {
            // The selected tab decides which list GetSelectedDocuments reads, so the button state
            // must be recomputed after a switch.
            RefreshUI();
        }
        private void lvUniversal_DoubleClick(object sender, EventArgs e) {
            // Double-clicking goes through the navigation button, so it and a button click share
            // one navigation path.
            tsbuNav.PerformClick();
        }
        private void lvUniversal_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshUI();
        }
        private void lvAsturian_DoubleClick(object sender, EventArgs e) {
            tsbuNav.PerformClick();
        }
        private void lvAsturian_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshUI();
        }
        private void lvCatalan_DoubleClick(object sender, EventArgs e) {
            tsbuNav.PerformClick();
        }
        private void lvCatalan_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshUI();
        }
        private void lvEnglish_DoubleClick(object sender, EventArgs e) {
            tsbuNav.PerformClick();
        }
        private void lvEnglish_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshUI();
        }
        private void lvGalician_DoubleClick(object sender, EventArgs e) {
            tsbuNav.PerformClick();
        }
        private void lvGalician_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshUI();
        }
        private void lvSpanish_DoubleClick(object sender, EventArgs e) {
            tsbuNav.PerformClick();
        }
        private void lvSpanish_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshUI();
        }
        #endregion
        /// <summary>
        /// Designer-created components are released only when disposing is true, that is, on an
        /// explicit Dispose. The base class then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
