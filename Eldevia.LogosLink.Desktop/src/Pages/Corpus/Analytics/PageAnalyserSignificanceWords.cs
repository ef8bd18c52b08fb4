/*
 * Configures a WordSignificanceAnalyser from this page's option controls and, once an analysis has
 * finished successfully, shows its results on four tabs: a word list with an IDF and average
 * TF·IDF bar chart, a document list with a salience bar chart, and TF and TF·IDF heatmaps. SetUp
 * must run before ShowData or any option handler, because it binds the list columns and creates
 * m_ana, which the handlers write into directly. ShowData rebuilds every view from the analyser's
 * result collections, and ConvertCrossTableToArrays turns the word-frequency cross table into the
 * key lists and matrices both heatmaps share. A selection on the Documents tab enables the
 * navigate button, which raises navigation requests for those documents.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Significance;
using Eldevia.LogosLink.Desktop.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    /// <summary>
    /// Controls that InitializeComponent fills but this class does not declare, such as paResults,
    /// paMainParameters, pupSecondaryParameters and bmanMain, are inherited from
    /// PageAnalyserCorpus.
    /// </summary>
    internal class PageAnalyserSignificanceWords : PageAnalyserCorpus
    {
        /// <summary>
        /// Wraps imglsMain so that the corpus images can be loaded into it and DPI scaling can
        /// rescale them. lvDocuments uses imglsMain for its small and large images.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;

        /// <summary>
        /// Stays null until SetUp runs. The Analyser property returns it, so ShowData returns early
        /// before then.
        /// </summary>
        private WordSignificanceAnalyser m_ana;

        /// <summary>
        /// Owns imglsMain, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapWords;
        private System.Windows.Forms.TabPage tapDocuments;
        private System.Windows.Forms.TabPage tapTF;
        private System.Windows.Forms.TabPage tapTFIDF;
        private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splWords;
        private Eldevia.Basics.WinForms.Controls.BetterListView lvWords;
        private System.Windows.Forms.ColumnHeader chWordText;
        private System.Windows.Forms.ColumnHeader chWordIDF;
        private System.Windows.Forms.ColumnHeader chWordAverageTFIDF;
        private System.Windows.Forms.ImageList imglsMain;
        private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splDocuments;
        private Eldevia.Basics.WinForms.Controls.BetterListView lvDocuments;
        private System.Windows.Forms.ColumnHeader chDocumentKey;
        private System.Windows.Forms.ColumnHeader chDocumentTitle;
        private System.Windows.Forms.ColumnHeader chDocumentSalience;
        private DevExpress.XtraCharts.ChartControl chaWords;
        private DevExpress.XtraCharts.ChartControl chaDocuments;
        private System.Windows.Forms.ColumnHeader chDocumentSourceId;
        private System.Windows.Forms.ToolStrip tsMain4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuNav;
        private System.Windows.Forms.CheckBox chkIncludeCodes;
        private System.Windows.Forms.CheckBox chkIncludeNumbers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudMaxWordCount;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmTF;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmTFIDF;
        private System.Windows.Forms.CheckBox chkIncludeUrls;

        public PageAnalyserSignificanceWords()
            {
            // Every statement below touches controls created here, so this call must come first.
            InitializeComponent();

            // These widths are set after InitializeComponent, so they override the designer
            // values.
            chWordIDF.Width = 75;
            chWordAverageTFIDF.Width = 75;

            chDocumentKey.Width = UiUtils.ColumnWidth_Key;
            chDocumentSourceId.Width = 105;
            chDocumentSalience.Width = 90;

            // The wrapper is built before LoadImageList_Corpus fills it, and it is the object
            // later handed to the DPI scaler.
            m_bimglsMain = new BetterImageList(imglsMain);
            UiUtils.LoadImageList_Corpus(m_bimglsMain);

            // The designer hides this tool strip; its items are shown through the page's merged
            // tool strip.
            MergeToolStrip(tsMain4);

            // lvWords is on the first tab, which the designer selects by default.
            FocusOnShown = lvWords;
            }

        internal override void SetUp(LoadedCorpus lcor)
            {
            // The base setup runs first, and the rest of this method reads m_lcor.
            SetUp(lcor, "Word Significance Analytics", false, false);

            // Both heatmaps get the same shared setup before any data is assigned in ShowData.
            UiUtils.SetUp(hmTF, true);
            UiUtils.SetUp(hmTFIDF, true);

            // Each export delegate reads m_ana or its chart only when the command is invoked, so
            // it exports whatever ShowData last displayed.
            AddExportCommand("Word Significance Data", null, ExportWordSignificanceData);
            AddExportCommand("Word Document Salience Data", null, ExportDocumentData);
            AddExportCommand("Word TF·IDF Data", null, ExportTFIDFData);
            AddExportSeparator();
            AddExportCommand("Word Significance Chart", null, ExportWordSignificanceChart);
            AddExportCommand("Word Document Salience Chart", null, ExportDocumentsChart);
            AddExportCommand("Word TF Chart", null, ExportTFChart);
            AddExportCommand("Word TF·IDF Chart", null, ExportTFIDFChart);

            // Unlike lvDocuments, this list gets no key or type selector, so its rows carry only
            // the word and its SignificanceRecord.
            lvWords.PrepareForEntities<KeyValuePair<string, SignificanceRecord>>(
                null,
                null,
                null,
                null,
                null
                );
            // With no second selector, the word column sorts by its own text.
            lvWords.SetColumnDetails<KeyValuePair<string, SignificanceRecord>>(chWordText, kvp => kvp.Key);
            // The first selector gives the 4-decimal display text and the second the unrounded
            // value to sort by.
            lvWords.SetColumnDetails<KeyValuePair<string, SignificanceRecord>>(chWordIDF, kvp => DataConversion.DoubleToText(kvp.Value.IDF, 4), kvp => kvp.Value.IDF);
            lvWords.SetColumnDetails<KeyValuePair<string, SignificanceRecord>>(chWordAverageTFIDF, kvp => DataConversion.DoubleToText(kvp.Value.AverageTFIDF, 4), kvp => kvp.Value.AverageTFIDF);

            // Rows are keyed by the document's Key and typed as "Document".
            lvDocuments.PrepareForEntities<KeyValuePair<Document, double>>(
                kvp => kvp.Key.Key,
                _ => "Document",
                null,
                null,
                null
                );
            // The key column displays Key but sorts by Id, so keys are ordered by document id
            // rather than alphabetically.
            lvDocuments.SetColumnDetails<KeyValuePair<Document, double>>(chDocumentKey, kvp => kvp.Key.Key, kvp => kvp.Key.Id);
            // The source id column is shown only when the corpus window option asks for it.
            lvDocuments.SetColumnDetails<KeyValuePair<Document, double>>(chDocumentSourceId, kvp => kvp.Key.SourceId, bIsVisible: m_lcor.CorpusWindow.Options.ShowSourceIds);
            lvDocuments.SetColumnDetails<KeyValuePair<Document, double>>(chDocumentTitle, kvp => kvp.Key.Title);
            // The chart's Y range is fixed to 0–1 and shown as a percentage, so salience is
            // treated as a fraction, e.g. 0.4567 shown as 45.67%.
            lvDocuments.SetColumnDetails<KeyValuePair<Document, double>>(chDocumentSalience, kvp => DataConversion.DoubleToTextPercent(kvp.Value, 2), kvp => kvp.Value);

            // The analyser is bound to the loaded corpus once here, and its current option values
            // are then copied into the controls.
            m_ana = new WordSignificanceAnalyser(m_lcor.Corpus);
            // Setting these controls raises their changed handlers, which write back to m_ana and
            // call RefreshUI, so m_ana must be assigned first. The value must lie within 1–10000,
            // or NumericUpDown throws.
            nudMaxWordCount.Value = m_ana.MaxWordCount;
            chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
            chkIncludeCodes.Checked = m_ana.IncludeCodes;
            chkIncludeUrls.Checked = m_ana.IncludeUrls;
            }

        protected override string GetBaseImageName()
            => "Significance";

        /// <summary>
        /// Exposes m_ana to the base page and to the status check in ShowData.
        /// </summary>
        protected override Analyser Analyser
            => m_ana;

        /// <summary>
        /// For example: "Include numbers; Exclude codes; Include URLs".
        /// </summary>
        protected override string GetSecondaryParametersText()
            => string.Join("; ",
                chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
                chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
                chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs"
                );

        /// <summary>
        /// The base refresh runs first, then the page-specific state of the navigate button is set.
        /// </summary>
        internal protected override void RefreshUI()
            {
            base.RefreshUI();

            // This call throws if the selected tab has no case in GetSelectedElements, so it also
            // guards tab changes.
            var sels = GetSelectedElements();

            // The navigate button is enabled only when the Documents tab has selected rows.
            tsbuNav.Enabled = sels.Any();
            }

        internal override void ProcessDpiScaling(DpiScaler dpisc)
            {
            // The base page scales its own controls before this page scales the ones it owns.
            base.ProcessDpiScaling(dpisc);

            // The wrapper is scaled rather than imglsMain directly, so the images loaded in the
            // constructor are reloaded at the new size.
            dpisc.ScaleImageList(m_bimglsMain);

            // Only the image list and list views are scaled here; the charts and heatmaps are not
            // scaled by this method.
            dpisc.ScaleListView(lvWords);
            dpisc.ScaleListView(lvDocuments);
            }

        internal protected override void ShowData()
            {
            // The base display runs even when the early return below skips all of this page's
            // views.
            base.ShowData();
            // Without a completed analysis, nothing is cleared, and the lists and charts keep
            // their earlier content.
            if (Analyser == null || Analyser.Status != LogosLink.Common.AnalyserStatus.FinishedSuccess)
                {
                return;
                }

            // Words.
            lvWords.BeginUpdate();
            // The list is cleared before the new entities are added, and the Begin/EndUpdate pair
            // keeps it from repainting per row.
            lvWords.ClearEntities();
            // Words are added in the order m_ana.WordSignificances yields them, with no sorting
            // here, while documents below are sorted by SortCorpusElements.
            lvWords.AddEntities(m_ana.WordSignificances);
            lvWords.EndUpdate();

            // Constant lines on both the primary and secondary Y axes are cleared on every
            // refresh; otherwise each ShowData would stack another set of average lines.
            UiUtils.ResetZoomAndScroll(chaWords);
            ((XYDiagram)chaWords.Diagram).AxisY.ConstantLines.Clear();
            ((XYDiagram)chaWords.Diagram).SecondaryAxesY[0].ConstantLines.Clear();

            // - Series.
            Series seIDF = chaWords.Series["IDF"];
            // These names must match the series names set in the designer, "IDF" and "Average
            // TF·IDF".
            Series seAverageTFIDF = chaWords.Series["Average TF·IDF"];

            seIDF.Points.Clear();
            seAverageTFIDF.Points.Clear();

            // - Data.
            foreach (var kvp in m_ana.WordSignificances)
                {
                // Both series use the word as their qualitative argument, so each word gets a pair
                // of side-by-side bars. The diagram is rotated with a reversed X axis, so the bars
                // read top to bottom in the order they are added.
                seIDF.Points.AddPoint(kvp.Key, kvp.Value.IDF);
                seAverageTFIDF.Points.AddPoint(kvp.Key, kvp.Value.AverageTFIDF);
                }

            // Each average line goes on its own series' Y axis, so the IDF average sits on the
            // primary axis and the average TF·IDF on the secondary axis, which is fixed to 0–1.
            AddWordsConstantLine(seIDF, "Average IDF", m_ana.AverageWordSignificance.IDF);
            AddWordsConstantLine(seAverageTFIDF, "Average Average TF·IDF", m_ana.AverageWordSignificance.AverageTFIDF);

            // Documents.
            var objsDocuments = m_lcor.SortCorpusElements(m_ana.DocumentSaliences.Keys).Cast<Document>()
                                                     .Select(doc => new KeyValuePair<Document, double>(doc, m_ana.DocumentSaliences[doc]))
                                                     .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            // objsDocuments maps each document to its salience after sorting by
            // SortCorpusElements, and both this list and the chart loop below enumerate that same
            // dictionary.
            lvDocuments.BeginUpdate();
            lvDocuments.ClearEntities();
            lvDocuments.AddEntities(objsDocuments);
            lvDocuments.EndUpdate();

            // This chart has only a primary Y axis, so clearing that axis's constant lines is
            // enough to keep a single average line.
            UiUtils.ResetZoomAndScroll(chaDocuments);
            ((XYDiagram)chaDocuments.Diagram).AxisY.ConstantLines.Clear();

            // The name must match the designer's "Salience" series.
            Series se = chaDocuments.Series["Salience"];
            se.Points.Clear();
            foreach (var kvp in objsDocuments)
                {
                // Points use the display text as a qualitative argument, the same labels the
                // heatmaps use for documents.
                string strArgument = m_lcor.CorpusElementToDisplay(kvp.Key);
                se.Points.AddPoint(strArgument, kvp.Value);
                }
            // The line sits on the same fixed 0–1 axis, so an average of 0.25 is drawn at the 25%
            // mark.
            AddDocumentsConstantLine(se, "Average Salience", m_ana.AverageDocumentSalience);

            // TF & TF·IDF.
            hmTF.ResetZoom();
            // Zoom is reset before the new adapters are assigned, so old zoom state is not applied
            // to a different grid.
            hmTFIDF.ResetZoom();

            // Both heatmaps share one set of row and column keys, so their cells line up position
            // for position.
            var (rkeys, ckeys, dMatrixTF, dMatrixTFIDF) = ConvertCrossTableToArrays(m_ana.WordFrequencies);
            // The TF·IDF adapter below differs from this one only in Values.
            var adapterTF = new HeatmapMatrixAdapter
                {
                XArguments = rkeys,
                YArguments = ckeys,
                Values = dMatrixTF
                };
            var adapterTFIDF = new HeatmapMatrixAdapter
                {
                XArguments = rkeys,
                YArguments = ckeys,
                Values = dMatrixTFIDF
                };
            // Assigning new adapters replaces the previous grids in full, so no separate clear
            // step is needed for the heatmaps.
            hmTF.DataAdapter = adapterTF;
            hmTFIDF.DataAdapter = adapterTFIDF;
            }

        /// <summary>
        /// The series view's AxisY is the primary axis for IDF and the secondary axis for average
        /// TF·IDF, because the designer gives the average TF·IDF view the secondary axis name. This
        /// is how each average line lands on its own series' scale.
        /// </summary>
        private void AddWordsConstantLine(Series se, string strName, double dValue)
            {
            // The line takes the palette colour at the series' index, so it matches its bars only
            // while series order and palette order agree.
            ConstantLine cl = new ConstantLine(strName, dValue)
                {
                ShowInLegend = false,
                Color = chaWords.PaletteRepository[chaWords.PaletteName][chaWords.Series.IndexOf(se)].Color
                };
            // Line titles use the system InfoText colour instead of the line's palette colour.
            cl.Title.TextColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.InfoText);

            ((BarSeriesView)se.View).AxisY.ConstantLines.Add(cl);
            }

        /// <summary>
        /// Works like AddWordsConstantLine, except that it reads palette and series from
        /// chaDocuments, whose single series takes the first palette entry.
        /// </summary>
        private void AddDocumentsConstantLine(Series se, string strName, double dValue)
            {
            ConstantLine cl = new ConstantLine(strName, dValue)
                {
                ShowInLegend = false,
                Color = chaDocuments.PaletteRepository[chaDocuments.PaletteName][chaDocuments.Series.IndexOf(se)].Color
                };
            cl.Title.TextColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.InfoText);

            ((BarSeriesView)se.View).AxisY.ConstantLines.Add(cl);
            }

        private (IReadOnlyList<string> RowKeys, IReadOnlyList<string> ColumnKeys, double[,] MatrixTF, double[,] MatrixTFIDF) ConvertCrossTableToArrays(CrossTable<Document, string, FrequencyRecord> xtData)
            {
            // Documents are sorted once and this one list drives both the axis labels and the
            // matrix fill loop, so label k always belongs to matrix column k.
            var rkeys = m_lcor.SortCorpusElements(xtData.RowKeys).Cast<Document>().ToList();
            // The display labels are built in rkeys order, so outRKeys[k] labels the documents in
            // matrix column k.
            List<string> li1 = new List<string>();
            li1.AddRange(
                from doc in rkeys
                select m_lcor.CorpusElementToDisplay(doc)
                );
            IReadOnlyList<string> outRKeys = li1.AsReadOnly();
            List<string> li2 = new List<string>();
            // Words keep the cross table's ColumnKeys order unchanged, so the heatmap's word axis
            // follows that order, not the word list's order.
            li2.AddRange(xtData.ColumnKeys);
            IReadOnlyList<string> outCKeys = li2.AsReadOnly();
            // The first index is the word's position in ColumnKeys and the second is the
            // document's position in the sorted rkeys, so the matrices are [words, documents]
            // while XArguments holds documents and YArguments holds words.
            double[,] dMatrixTF = new double[xtData.ColumnCount, xtData.RowCount];
            double[,] dMatrixTFIDF = new double[xtData.ColumnCount, xtData.RowCount];
            // i counts words and j counts documents. For example, 3 words and 2 documents give 3×2
            // matrices, and [1, 0] holds the second word in the first sorted document.
            int i = 0;
            foreach (var word in xtData.ColumnKeys)
                {
                int j = 0;
                foreach (var doc in rkeys)
                    {
                    // The cross table is indexed as [row, column], that is [document, word]. An
                    // empty table gives zero-sized matrices and empty key lists.
                    var freq = xtData[doc, word];
                    // Values are rounded to 4 decimals to match the N4 label and tooltip patterns,
                    // e.g. 0.123456 becomes 0.1235.
                    dMatrixTF[i, j] = Math.Round(freq.TF, 4);
                    dMatrixTFIDF[i, j] = Math.Round(freq.TFIDF, 4);
                    j++;
                    }
                i++;
                }

            return (outRKeys, outCKeys, dMatrixTF, dMatrixTFIDF);
            }

        private IEnumerable<Element> GetSelectedElements()
            {
            // Only the Documents tab yields a selection. A tab with no case here, or no selected
            // tab at all, throws, so any new tab needs its own case.
            return tabMain.SelectedTab?.Name switch
                {
                nameof(tapWords) => Array.Empty<Document>(),
                nameof(tapDocuments) => from kvp in lvDocuments.GetSelectedEntities<KeyValuePair<Document, double>>() select kvp.Key,
                nameof(tapTF) => Array.Empty<Document>(),
                nameof(tapTFIDF) => Array.Empty<Document>(),
                _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name),
                };
            }

        /// <summary>
        /// Each data export composes its table from m_ana at the time of the click and passes it to
        /// ServiceFacade with a title for the save step.
        /// </summary>
        protected void ExportWordSignificanceData()
            {
            string strData = m_ana.ComposeWordSignificancesTable();
            ServiceFacade.ExportSaveText(m_lcor, "Word Significance Data", strData);
            }

        protected void ExportDocumentData()
            {
            string strData = m_ana.ComposeDocumentSaliencesTable();
            ServiceFacade.ExportSaveText(m_lcor, "Word Document Salience Data", strData);
            }

        protected void ExportTFIDFData()
            {
            string strData = m_ana.ComposeWordFrequenciesTable();
            // The title passed here, "Word TF and TF·IDF Data", differs from the menu text "Word
            // TF·IDF Data".
            ServiceFacade.ExportSaveText(m_lcor, "Word TF and TF·IDF Data", strData);
            }

        /// <summary>
        /// Chart exports pass the live control, so any current zoom or scroll state is what gets
        /// exported.
        /// </summary>
        protected void ExportWordSignificanceChart()
            {
            ServiceFacade.ExportSaveChart(m_lcor, "Word Significance", chaWords);
            }

        protected void ExportDocumentsChart()
            {
            ServiceFacade.ExportSaveChart(m_lcor, "Word Document Salience", chaDocuments);
            }

        /// <summary>
        /// The heatmap controls are exported through the same ExportSaveChart call as the bar
        /// charts.
        /// </summary>
        protected void ExportTFChart()
            {
            ServiceFacade.ExportSaveChart(m_lcor, "Word TF", hmTF);
            }

        protected void ExportTFIDFChart()
            {
            ServiceFacade.ExportSaveChart(m_lcor, "Word TF·IDF", hmTFIDF);
            }

        private void tsbuNav_Click(Object sender, EventArgs e)
            {
            // GetSelectedElements yields only Documents, so the throw below is reached only if a
            // new element kind is added there.
            foreach (var el in GetSelectedElements())
                {
                // Each selected document raises its own navigation request, so a multi-row
                // selection triggers one request per row.
                if (el is Document doc)
                    {
                    // Document.
                    RaiseNavRequested(doc, Panel);
                    continue;
                    }
                throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", e);
                }
            }

        private void nudMaxWordCount_ValueChanged(Object sender, EventArgs e)
            {
            // The control's range is 1–10000, so the conversion always fits an int and is never
            // zero.
            m_ana.MaxWordCount = Convert.ToInt32(nudMaxWordCount.Value);
            // Changing an option only updates the analyser and UI state. The displayed results
            // stay as they are until ShowData runs again.
            RefreshUI();
            }

        private void chkIncludeNumbers_CheckedChanged(Object sender, EventArgs e)
            {
            // The handlers only store the option and refresh the UI; ShowData reads results only
            // from a completed analysis.
            m_ana.IncludeNumbers = chkIncludeNumbers.Checked;
            RefreshUI();
            }

        /// <summary>
        /// Follows the same store-then-refresh pattern as the numbers option.
        /// </summary>
        private void chkIncludeCodes_CheckedChanged(Object sender, EventArgs e)
            {
            m_ana.IncludeCodes = chkIncludeCodes.Checked;
            RefreshUI();
            }

        /// <summary>
        /// The URLs option is stored into m_ana the same way as the other two check boxes.
        /// </summary>
        private void chkIncludeUrls_CheckedChanged(object sender, EventArgs e)
            {
            m_ana.IncludeUrls = chkIncludeUrls.Checked;
            RefreshUI();
            }

        /// <summary>
        /// The selection GetSelectedElements reports depends on the active tab, so switching tabs
        /// must re-evaluate the navigate button.
        /// </summary>
        private void tabMain_SelectedIndexChanged(Object sender, EventArgs e)
            {
            RefreshUI();
            }

        private void lvDocuments_DoubleClick(Object sender, EventArgs e)
            {
            // Double-click reuses the navigate button, and PerformClick does nothing while the
            // button is disabled, so double-clicking with no selection has no effect.
            tsbuNav.PerformClick();
            }

        /// <summary>
        /// Adding or removing selected rows turns the navigate button on or off through RefreshUI.
        /// </summary>
        private void lvDocuments_SelectedIndexChanged(Object sender, EventArgs e)
            {
            RefreshUI();
            }

        /// <summary>
        /// Disposing components also disposes imglsMain, which was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            if (disposing && components != null)
                {
                components.Dispose();
                }
            // The base class disposes the controls and state it owns.
            base.Dispose(disposing);
            }

        /// <summary>
        /// Builds the four tabs, the two bar charts with rotated diagrams, the heatmaps with
        /// white-to-blue range colouring and N4 labels, and the option controls. Event handlers are
        /// attached after initial values are set, so those designer values raise no handlers before
        /// m_ana exists.
        /// </summary>
        private void InitializeComponent()
            {
            components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY1 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider heatmapRangeColorProvider1 = new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider();
            DevExpress.XtraCharts.Heatmap.HeatmapRangeStop heatmapRangeStop1 = new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
            DevExpress.XtraCharts.Heatmap.HeatmapRangeStop heatmapRangeStop2 = new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
            DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider heatmapRangeColorProvider2 = new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider();
            DevExpress.XtraCharts.Heatmap.HeatmapRangeStop heatmapRangeStop3 = new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
            DevExpress.XtraCharts.Heatmap.HeatmapRangeStop heatmapRangeStop4 = new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
            tabMain = new System.Windows.Forms.TabControl();
            tapWords = new System.Windows.Forms.TabPage();
            splWords = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            lvWords = new Eldevia.Basics.WinForms.Controls.BetterListView();
            chWordText = new System.Windows.Forms.ColumnHeader();
            chWordIDF = new System.Windows.Forms.ColumnHeader();
            chWordAverageTFIDF = new System.Windows.Forms.ColumnHeader();
            chaWords = new DevExpress.XtraCharts.ChartControl();
            tapDocuments = new System.Windows.Forms.TabPage();
            splDocuments = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            lvDocuments = new Eldevia.Basics.WinForms.Controls.BetterListView();
            chDocumentKey = new System.Windows.Forms.ColumnHeader();
            chDocumentSourceId = new System.Windows.Forms.ColumnHeader();
            chDocumentTitle = new System.Windows.Forms.ColumnHeader();
            chDocumentSalience = new System.Windows.Forms.ColumnHeader();
            imglsMain = new System.Windows.Forms.ImageList(components);
            chaDocuments = new DevExpress.XtraCharts.ChartControl();
            tapTF = new System.Windows.Forms.TabPage();
            hmTF = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            tapTFIDF = new System.Windows.Forms.TabPage();
            hmTFIDF = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            tsMain4 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbuNav = new System.Windows.Forms.ToolStripButton();
            chkIncludeNumbers = new System.Windows.Forms.CheckBox();
            chkIncludeCodes = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            nudMaxWordCount = new System.Windows.Forms.NumericUpDown();
            chkIncludeUrls = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            tabMain.SuspendLayout();
            tapWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splWords).BeginInit();
            splWords.Panel1.SuspendLayout();
            splWords.Panel2.SuspendLayout();
            splWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaWords).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryAxisY1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView1).BeginInit();
            tapDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splDocuments).BeginInit();
            splDocuments.Panel1.SuspendLayout();
            splDocuments.Panel2.SuspendLayout();
            splDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaDocuments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series3).BeginInit();
            tapTF.SuspendLayout();
            tapTFIDF.SuspendLayout();
            tsMain4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudMaxWordCount).BeginInit();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(chkIncludeUrls);
            pupSecondaryParameters.Controls.Add(chkIncludeCodes);
            pupSecondaryParameters.Controls.Add(chkIncludeNumbers);
            pupSecondaryParameters.Size = new System.Drawing.Size(112, 71);
            // 
            // paResults
            // 
            paResults.Controls.Add(tabMain);
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            paMainParameters.Controls.Add(nudMaxWordCount);
            paMainParameters.Controls.Add(label1);
            // 
            // tabMain
            // 
            tabMain.Controls.Add(tapWords);
            tabMain.Controls.Add(tapDocuments);
            tabMain.Controls.Add(tapTF);
            tabMain.Controls.Add(tapTFIDF);
            tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain.Location = new System.Drawing.Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new System.Drawing.Size(794, 515);
            tabMain.TabIndex = 0;
            tabMain.SelectedIndexChanged += new System.EventHandler(tabMain_SelectedIndexChanged);
            // 
            // tapWords
            // 
            tapWords.Controls.Add(splWords);
            tapWords.Location = new System.Drawing.Point(4, 24);
            tapWords.Name = "tapWords";
            tapWords.Padding = new System.Windows.Forms.Padding(3);
            tapWords.Size = new System.Drawing.Size(786, 487);
            tapWords.TabIndex = 0;
            tapWords.Text = "Words";
            tapWords.UseVisualStyleBackColor = true;
            // 
            // splWords
            // 
            splWords.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            splWords.Dock = System.Windows.Forms.DockStyle.Fill;
            splWords.Location = new System.Drawing.Point(3, 3);
            splWords.Name = "splWords";
            splWords.Panel1.Controls.Add(lvWords);
            splWords.Panel2.Controls.Add(chaWords);
            splWords.Size = new System.Drawing.Size(780, 481);
            splWords.SplitterDistance = 390;
            splWords.TabIndex = 0;
            // 
            // lvWords
            // 
            lvWords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chWordText, chWordIDF, chWordAverageTFIDF });
            lvWords.Dock = System.Windows.Forms.DockStyle.Fill;
            lvWords.FullRowSelect = true;
            lvWords.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvWords.Location = new System.Drawing.Point(0, 0);
            lvWords.Name = "lvWords";
            lvWords.Size = new System.Drawing.Size(390, 481);
            lvWords.TabIndex = 0;
            lvWords.UseCompatibleStateImageBehavior = false;
            lvWords.View = System.Windows.Forms.View.Details;
            // 
            // chWordText
            // 
            chWordText.Text = "Word";
            // 
            // chWordIDF
            // 
            chWordIDF.Text = "IDF";
            chWordIDF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chWordAverageTFIDF
            // 
            chWordAverageTFIDF.Text = "Avg TF·IDF";
            chWordAverageTFIDF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chaWords
            // 
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.TextPattern = "{V:N2}";
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram1.AxisY.Title.Text = "IDF";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.Rotated = true;
            secondaryAxisY1.AxisID = 0;
            secondaryAxisY1.Label.TextPattern = "{V:N4}";
            secondaryAxisY1.Name = "Secondary AxisY 1";
            secondaryAxisY1.Tickmarks.MinorVisible = false;
            secondaryAxisY1.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            secondaryAxisY1.Title.Text = "Average TF·IDF";
            secondaryAxisY1.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY1.VisibleInPanesSerializable = "-1";
            secondaryAxisY1.VisualRange.Auto = false;
            secondaryAxisY1.VisualRange.MaxValueSerializable = "1";
            secondaryAxisY1.VisualRange.MinValueSerializable = "0";
            xyDiagram1.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] { secondaryAxisY1 });
            chaWords.Diagram = xyDiagram1;
            chaWords.Dock = System.Windows.Forms.DockStyle.Fill;
            chaWords.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            chaWords.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            chaWords.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chaWords.Legend.LegendID = -1;
            chaWords.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            chaWords.Location = new System.Drawing.Point(0, 0);
            chaWords.Name = "chaWords";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series1.CrosshairLabelPattern = "{S} : {V:N4}";
            series1.Name = "IDF";
            series1.SeriesID = 0;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series2.CrosshairLabelPattern = "{S} : {V:N4}";
            series2.Name = "Average TF·IDF";
            series2.SeriesID = 0;
            sideBySideBarSeriesView1.AxisYName = "Secondary AxisY 1";
            series2.View = sideBySideBarSeriesView1;
            chaWords.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1, series2 };
            chaWords.Size = new System.Drawing.Size(386, 481);
            chaWords.TabIndex = 5;
            // 
            // tapDocuments
            // 
            tapDocuments.Controls.Add(splDocuments);
            tapDocuments.Location = new System.Drawing.Point(4, 24);
            tapDocuments.Name = "tapDocuments";
            tapDocuments.Padding = new System.Windows.Forms.Padding(3);
            tapDocuments.Size = new System.Drawing.Size(786, 487);
            tapDocuments.TabIndex = 1;
            tapDocuments.Text = "Documents";
            tapDocuments.UseVisualStyleBackColor = true;
            // 
            // splDocuments
            // 
            splDocuments.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            splDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            splDocuments.Location = new System.Drawing.Point(3, 3);
            splDocuments.Name = "splDocuments";
            splDocuments.Panel1.Controls.Add(lvDocuments);
            splDocuments.Panel2.Controls.Add(chaDocuments);
            splDocuments.Size = new System.Drawing.Size(780, 481);
            splDocuments.SplitterDistance = 390;
            splDocuments.TabIndex = 0;
            // 
            // lvDocuments
            // 
            lvDocuments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chDocumentKey, chDocumentSourceId, chDocumentTitle, chDocumentSalience });
            lvDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            lvDocuments.FullRowSelect = true;
            lvDocuments.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvDocuments.LargeImageList = imglsMain;
            lvDocuments.Location = new System.Drawing.Point(0, 0);
            lvDocuments.Name = "lvDocuments";
            lvDocuments.Size = new System.Drawing.Size(390, 481);
            lvDocuments.SmallImageList = imglsMain;
            lvDocuments.TabIndex = 0;
            lvDocuments.UseCompatibleStateImageBehavior = false;
            lvDocuments.View = System.Windows.Forms.View.Details;
            lvDocuments.SelectedIndexChanged += new System.EventHandler(lvDocuments_SelectedIndexChanged);
            lvDocuments.DoubleClick += new System.EventHandler(lvDocuments_DoubleClick);
            // 
            // chDocumentKey
            // 
            chDocumentKey.Text = "Key";
            // 
            // chDocumentSourceId
            // 
            chDocumentSourceId.Text = "Source id";
            // 
            // chDocumentTitle
            // 
            chDocumentTitle.Text = "Title";
            // 
            // chDocumentSalience
            // 
            chDocumentSalience.Text = "Salience";
            chDocumentSalience.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // chaDocuments
            // 
            xyDiagram2.AxisX.Reverse = true;
            xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Label.TextPattern = "{V:0%}";
            xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram2.AxisY.Title.Text = "Salience";
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.WholeRange.Auto = false;
            xyDiagram2.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisY.WholeRange.EndSideMargin = 0D;
            xyDiagram2.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram2.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram2.AxisY.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisUnit;
            xyDiagram2.AxisY.WholeRange.StartSideMargin = 0D;
            xyDiagram2.Rotated = true;
            chaDocuments.Diagram = xyDiagram2;
            chaDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            chaDocuments.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            chaDocuments.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            chaDocuments.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chaDocuments.Legend.LegendID = -1;
            chaDocuments.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaDocuments.Location = new System.Drawing.Point(0, 0);
            chaDocuments.Name = "chaDocuments";
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series3.CrosshairLabelPattern = "{A} : {V:0.00%}";
            series3.Name = "Salience";
            series3.SeriesID = 0;
            chaDocuments.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series3 };
            chaDocuments.Size = new System.Drawing.Size(386, 481);
            chaDocuments.TabIndex = 6;
            // 
            // tapTF
            // 
            tapTF.Controls.Add(hmTF);
            tapTF.Location = new System.Drawing.Point(4, 24);
            tapTF.Name = "tapTF";
            tapTF.Padding = new System.Windows.Forms.Padding(3);
            tapTF.Size = new System.Drawing.Size(786, 487);
            tapTF.TabIndex = 2;
            tapTF.Text = "TF";
            tapTF.UseVisualStyleBackColor = true;
            // 
            // hmTF
            // 
            hmTF.AxisX.Title.Text = "Documents";
            hmTF.AxisY.Title.Text = "Words";
            hmTF.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            heatmapRangeColorProvider1.ApproximateColors = true;
            heatmapRangeColorProvider1.PaletteName = "Heatmap";
            heatmapRangeStop1.Type = DevExpress.XtraCharts.Heatmap.HeatmapRangeStopType.Percentage;
            heatmapRangeStop1.Value = 0D;
            heatmapRangeStop2.Type = DevExpress.XtraCharts.Heatmap.HeatmapRangeStopType.Percentage;
            heatmapRangeStop2.Value = 1D;
            heatmapRangeColorProvider1.RangeStops.Add(heatmapRangeStop1);
            heatmapRangeColorProvider1.RangeStops.Add(heatmapRangeStop2);
            hmTF.ColorProvider = heatmapRangeColorProvider1;
            hmTF.Dock = System.Windows.Forms.DockStyle.Fill;
            hmTF.EnableAxisXScrolling = true;
            hmTF.EnableAxisXZooming = true;
            hmTF.EnableAxisYScrolling = true;
            hmTF.EnableAxisYZooming = true;
            hmTF.Label.Pattern = "{V:N4}";
            hmTF.Legend.LegendID = -1;
            hmTF.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmTF.Location = new System.Drawing.Point(3, 3);
            hmTF.Name = "hmTF";
            hmTF.PaletteRepository.Add("Heatmap", new DevExpress.XtraCharts.Palette("Heatmap", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] { new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.White, System.Drawing.Color.White), new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(0, 128, 255), System.Drawing.Color.FromArgb(0, 128, 255)) }));
            hmTF.Size = new System.Drawing.Size(780, 481);
            hmTF.TabIndex = 0;
            hmTF.ToolTipEnabled = true;
            hmTF.ToolTipTextPattern = "Word: {Y}\nDocument: {X}\nTF: {V:N4}";
            // 
            // tapTFIDF
            // 
            tapTFIDF.Controls.Add(hmTFIDF);
            tapTFIDF.Location = new System.Drawing.Point(4, 24);
            tapTFIDF.Name = "tapTFIDF";
            tapTFIDF.Padding = new System.Windows.Forms.Padding(3);
            tapTFIDF.Size = new System.Drawing.Size(786, 487);
            tapTFIDF.TabIndex = 3;
            tapTFIDF.Text = "TF·IDF";
            tapTFIDF.UseVisualStyleBackColor = true;
            // 
            // hmTFIDF
            // 
            hmTFIDF.AxisX.Title.Text = "Documents";
            hmTFIDF.AxisY.Title.Text = "Words";
            heatmapRangeColorProvider2.ApproximateColors = true;
            heatmapRangeColorProvider2.PaletteName = "Heatmap";
            heatmapRangeStop3.Type = DevExpress.XtraCharts.Heatmap.HeatmapRangeStopType.Percentage;
            heatmapRangeStop3.Value = 0D;
            heatmapRangeStop4.Type = DevExpress.XtraCharts.Heatmap.HeatmapRangeStopType.Percentage;
            heatmapRangeStop4.Value = 1D;
            heatmapRangeColorProvider2.RangeStops.Add(heatmapRangeStop3);
            heatmapRangeColorProvider2.RangeStops.Add(heatmapRangeStop4);
            hmTFIDF.ColorProvider = heatmapRangeColorProvider2;
            hmTFIDF.Dock = System.Windows.Forms.DockStyle.Fill;
            hmTFIDF.EnableAxisXScrolling = true;
            hmTFIDF.EnableAxisXZooming = true;
            hmTFIDF.EnableAxisYScrolling = true;
            hmTFIDF.EnableAxisYZooming = true;
            hmTFIDF.Label.Pattern = "{V:N4}";
            hmTFIDF.Legend.LegendID = -1;
            hmTFIDF.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmTFIDF.Location = new System.Drawing.Point(3, 3);
            hmTFIDF.Name = "hmTFIDF";
            hmTFIDF.PaletteRepository.Add("Heatmap", new DevExpress.XtraCharts.Palette("Heatmap", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] { new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.White, System.Drawing.Color.White), new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(0, 128, 255), System.Drawing.Color.FromArgb(0, 128, 255)) }));
            hmTFIDF.Size = new System.Drawing.Size(780, 481);
            hmTFIDF.TabIndex = 5;
            hmTFIDF.ToolTipEnabled = true;
            hmTFIDF.ToolTipTextPattern = "Word: {Y}\nDocument: {X}\nTF·IDF: {V:N4}";
            // 
            // tsMain4
            // 
            tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsbuNav });
            tsMain4.Location = new System.Drawing.Point(0, 288);
            tsMain4.Name = "tsMain4";
            tsMain4.Size = new System.Drawing.Size(800, 25);
            tsMain4.TabIndex = 14;
            tsMain4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuNav
            // 
            tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuNav.Image = Resources.GoTo;
            tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuNav.Name = "tsbuNav";
            tsbuNav.Size = new System.Drawing.Size(23, 22);
            tsbuNav.ToolTipText = "Navigate to the selected element";
            tsbuNav.Click += new System.EventHandler(tsbuNav_Click);
            // 
            // chkIncludeNumbers
            // 
            chkIncludeNumbers.AutoSize = true;
            chkIncludeNumbers.Location = new System.Drawing.Point(3, 3);
            chkIncludeNumbers.Name = "chkIncludeNumbers";
            chkIncludeNumbers.Size = new System.Drawing.Size(105, 17);
            chkIncludeNumbers.TabIndex = 0;
            chkIncludeNumbers.Text = "Include numbers";
            chkIncludeNumbers.UseVisualStyleBackColor = true;
            chkIncludeNumbers.CheckedChanged += new System.EventHandler(chkIncludeNumbers_CheckedChanged);
            // 
            // chkIncludeCodes
            // 
            chkIncludeCodes.AutoSize = true;
            chkIncludeCodes.Location = new System.Drawing.Point(3, 26);
            chkIncludeCodes.Name = "chkIncludeCodes";
            chkIncludeCodes.Size = new System.Drawing.Size(92, 17);
            chkIncludeCodes.TabIndex = 1;
            chkIncludeCodes.Text = "Include codes";
            chkIncludeCodes.UseVisualStyleBackColor = true;
            chkIncludeCodes.CheckedChanged += new System.EventHandler(chkIncludeCodes_CheckedChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(96, 15);
            label1.TabIndex = 0;
            label1.Text = "Max word count:";
            // 
            // nudMaxWordCount
            // 
            nudMaxWordCount.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            nudMaxWordCount.Location = new System.Drawing.Point(110, 0);
            nudMaxWordCount.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            nudMaxWordCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMaxWordCount.Name = "nudMaxWordCount";
            nudMaxWordCount.Size = new System.Drawing.Size(55, 23);
            nudMaxWordCount.TabIndex = 2;
            nudMaxWordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudMaxWordCount.Value = new decimal(new int[] { 50, 0, 0, 0 });
            nudMaxWordCount.ValueChanged += new System.EventHandler(nudMaxWordCount_ValueChanged);
            // 
            // chkIncludeUrls
            // 
            chkIncludeUrls.AutoSize = true;
            chkIncludeUrls.Location = new System.Drawing.Point(3, 49);
            chkIncludeUrls.Name = "chkIncludeUrls";
            chkIncludeUrls.Size = new System.Drawing.Size(88, 17);
            chkIncludeUrls.TabIndex = 2;
            chkIncludeUrls.TabStop = false;
            chkIncludeUrls.Text = "Include URLs";
            chkIncludeUrls.UseVisualStyleBackColor = true;
            chkIncludeUrls.CheckedChanged += new System.EventHandler(chkIncludeUrls_CheckedChanged);
            // 
            // PageAnalyserSignificanceWords
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain4);
            Name = "PageAnalyserSignificanceWords";
            Controls.SetChildIndex(tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            paMainParameters.ResumeLayout(false);
            paMainParameters.PerformLayout();
            tabMain.ResumeLayout(false);
            tapWords.ResumeLayout(false);
            splWords.Panel1.ResumeLayout(false);
            splWords.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splWords).EndInit();
            splWords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)secondaryAxisY1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series1).EndInit();
            ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series2).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaWords).EndInit();
            tapDocuments.ResumeLayout(false);
            splDocuments.Panel1.ResumeLayout(false);
            splDocuments.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splDocuments).EndInit();
            splDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
            ((System.ComponentModel.ISupportInitialize)series3).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaDocuments).EndInit();
            tapTF.ResumeLayout(false);
            tapTFIDF.ResumeLayout(false);
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudMaxWordCount).EndInit();
            ResumeLayout(false);
            PerformLayout();
            }
        }
}
