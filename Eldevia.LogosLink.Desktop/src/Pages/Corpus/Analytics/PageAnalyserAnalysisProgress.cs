/*
 * Shows how far ontology, argumentation and agency analysis have got for a loaded corpus, using
 * one AnalysisProgressAnalyser kept in m_ana. The constructor builds the controls and fixes column
 * widths. SetUp registers exports and the cell selectors of the six list views, and creates m_ana
 * last. ShowData, which needs SetUp to have run, copies the analyser's done and pending
 * dictionaries into the lists, summary tables and two-ring charts once the analyser has finished.
 * Selection, double-click and tab-change handlers all lead to RefreshUI or the navigation button,
 * which both depend on GetSelectedDocuments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.AnalysisProgress;
using DevExpress.Charts.Native;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    /// <summary>
    /// Analysis progress page with one tab per area: ontology, argumentation and agency. Each tab
    /// has pending and done document lists, a summary table and a nested doughnut chart of document
    /// and word counts.
    /// </summary>
    internal class PageAnalyserAnalysisProgress : PageAnalyserCorpus
    {
        /// <summary>
        /// Wraps imglsMain. Image loading and DPI scaling both go through this wrapper.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        /// <summary>
        /// Null until SetUp. The done-column lambdas read this field each time a row is drawn.
        /// </summary>
        private AnalysisProgressAnalyser m_ana;

        /// <summary>
        /// Runs before SetUp, so nothing here may touch m_ana or m_lcor. It only shapes controls
        /// and loads images.
        /// </summary>
        public PageAnalyserAnalysisProgress()
        {
            // Must come first, because every column header, list and image list used below is a
            // null field until this call creates it.
            InitializeComponent();

            // Column Widths: Much nicer
            this.chOntologyPendingDocumentKey.Width = UiUtils.ColumnWidth_Key;
            // The title columns get no width here and keep the width they have after
            // InitializeComponent. Counts, rates and deviations get 75 pixels, while times and the
            // relative percentages get 90.
            this.chOntologyPendingWordCount.Width = 75;
            this.chOntologyPendingExpectedTime.Width = 90;

            // The done list repeats the pending widths for its first columns and adds the measured
            // time, deviation and rate columns with the same 75/90 split.
            this.chOntologyDoneDocumentKey.Width = UiUtils.ColumnWidth_Key;
            this.chOntologyDoneWordCount.Width = 75;
            this.chOntologyDoneTime.Width = 90;
            this.chOntologyDoneExpectedTime.Width = 90;
            this.chOntologyDoneTimeDev.Width = 75;
            this.chOntologyDoneTimeDevRel.Width = 90;
            this.chOntologyDoneWordsPerHour.Width = 75;
            this.chOntologyDoneWordsPerHourDev.Width = 75;
            this.chOntologyDoneWordsPerHourDevRel.Width = 90;

            // Argumentation uses the same widths as ontology. Keep the three areas in step when
            // changing one of them.
            this.chArgumentationPendingDocumentKey.Width = UiUtils.ColumnWidth_Key;
            this.chArgumentationPendingWordCount.Width = 75;
            this.chArgumentationPendingExpectedTime.Width = 90;

            this.chArgumentationDoneDocumentKey.Width = UiUtils.ColumnWidth_Key;
            this.chArgumentationDoneWordCount.Width = 75;
            this.chArgumentationDoneTime.Width = 90;
            this.chArgumentationDoneExpectedTime.Width = 90;
            this.chArgumentationDoneTimeDev.Width = 75;
            this.chArgumentationDoneTimeDevRel.Width = 90;
            this.chArgumentationDoneWordsPerHour.Width = 75;
            this.chArgumentationDoneWordsPerHourDev.Width = 75;
            this.chArgumentationDoneWordsPerHourDevRel.Width = 90;

            // Agency uses the same widths again, so all three tabs look alike when the user
            // switches between them.
            this.chAgencyPendingDocumentKey.Width = UiUtils.ColumnWidth_Key;
            this.chAgencyPendingWordCount.Width = 75;
            this.chAgencyPendingExpectedTime.Width = 90;

            this.chAgencyDoneDocumentKey.Width = UiUtils.ColumnWidth_Key;
            this.chAgencyDoneWordCount.Width = 75;
            this.chAgencyDoneTime.Width = 90;
            this.chAgencyDoneExpectedTime.Width = 90;
            this.chAgencyDoneTimeDev.Width = 75;
            this.chAgencyDoneTimeDevRel.Width = 90;
            this.chAgencyDoneWordsPerHour.Width = 75;
            this.chAgencyDoneWordsPerHourDev.Width = 75;
            this.chAgencyDoneWordsPerHourDevRel.Width = 90;

            // Others
            m_bimglsMain = new BetterImageList(imglsMain);
            // The lists already point at imglsMain from InitializeComponent, so images loaded now
            // through the wrapper still reach all six lists.
            UiUtils.LoadImageList_Corpus(m_bimglsMain);
            // tsMain4 is hidden in the designer, so its navigation button is seen only where this
            // merge places it.
            MergeToolStrip(tsMain4);
        }

        #region Methods

        /// <summary>
        /// Sets up the export commands, list columns, summary tables and the analyser for the
        /// loaded corpus. It must run before ShowData, because ShowData and the done columns read
        /// m_ana.
        /// </summary>
        internal override void SetUp(LoadedCorpus lcor)
        {
            // The lcor parameter is used only in this call. Everything after it, including the
            // analyser created at the end, reads the corpus through m_lcor.
            SetUp(lcor, "Analysis Progress Analytics", false, true);
            // Export commands appear in the order they are added. The separators split the full
            // expectations table, the per-list tables and the charts into groups.
            AddExportCommand("All Document Expectations Data", null, this.ExportDocumentExpectationsData);
            // Every export handler below reads m_ana when its command is chosen, not now, so
            // registering them before m_ana exists is fine.
            AddExportSeparator();
            // Each area has a pending and a done export, added in the same ontology,
            // argumentation, agency order as the tabs.
            AddExportCommand("Ontology Pending Data", null, this.ExportOntologyPendingData);
            AddExportCommand("Ontology Done Data", null, this.ExportOntologyDoneData);
            AddExportCommand("Argumentation Pending Data", null, this.ExportArgumentationPendingData);
            AddExportCommand("Argumentation Done Data", null, this.ExportArgumentationDoneData);
            AddExportCommand("Agency Pending Data", null, this.ExportAgencyPendingData);
            AddExportCommand("Agency Done Data", null, this.ExportAgencyDoneData);
            AddExportSeparator();
            // The chart exports hand over the chart controls themselves, not data built from
            // m_ana.
            AddExportCommand("Ontology Chart", null, this.ExportOntologyChart);
            AddExportCommand("Argumentation Chart", null, this.ExportArgumentationChart);
            AddExportCommand("Agency Chart", null, this.ExportAgencyChart);

            // Each row is a pair of document and record. The first selector gives the row the
            // document's Key.
            this.lvOntologyPending.PrepareForEntities<KeyValuePair<Document, DocumentExpectationRecord>>(kvp => ((Element)kvp.Key).Key, _ => "Document");
            // The first selector gives the shown text and the second the raw value: the key is
            // shown, while Id is the value.
            this.lvOntologyPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chOntologyPendingDocumentKey, kvp => ((Element)kvp.Key).Key, kvp => ((Item)kvp.Key).Id);
            // The title column gets no raw-value selector (null), unlike the key, count and time
            // columns, and takes two extra flags that no other column gets.
            this.lvOntologyPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chOntologyPendingDocumentTitle, kvp => kvp.Key.Title, null, true, true);
            // The word count is shown through Int32ToTextCount, while the raw value stays the
            // plain int from the expectation record.
            this.lvOntologyPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chOntologyPendingWordCount, kvp => DataConversion.Int32ToTextCount(kvp.Value.WordCount), kvp => kvp.Value.WordCount);
            // The shown text is rounded to whole seconds, while the raw value keeps the unrounded
            // TimeSpan.
            this.lvOntologyPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chOntologyPendingExpectedTime, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(kvp.Value.ExpectedTimeForOntology)), kvp => kvp.Value.ExpectedTimeForOntology);

            // Done rows pair the document with a DoneDocumentRecord instead of the expectation
            // record. Their word count and time therefore come from DoneEffort.
            this.lvOntologyDone.PrepareForEntities<KeyValuePair<Document, DoneDocumentRecord>>(kvp => ((Element)kvp.Key).Key, _ => "Document");
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneDocumentKey, kvp => ((Element)kvp.Key).Key, kvp => ((Item)kvp.Key).Id);
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneDocumentTitle, kvp => kvp.Key.Title, null, true, true);
            // This is the word count stored with the finished work (DoneEffort), not the one in
            // DocumentExpectations.
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneWordCount, kvp => DataConversion.Int32ToTextCount(kvp.Value.DoneEffort.WordCount), kvp => kvp.Value.DoneEffort.WordCount);
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneTime, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(kvp.Value.DoneEffort.Time)), kvp => kvp.Value.DoneEffort.Time);
            // Expected time is not in the done record, so it is looked up in
            // m_ana.DocumentExpectations each time a row is drawn. The lambda reads the field at
            // that moment, not when it is registered, so registering it before m_ana is assigned
            // at the end of SetUp works. It assumes every done document also has an entry in
            // DocumentExpectations.
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneExpectedTime, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(m_ana.DocumentExpectations[kvp.Key].ExpectedTimeForOntology)), kvp => m_ana.DocumentExpectations[kvp.Key].ExpectedTimeForOntology);
            // The deviation is rounded to whole seconds like the other time columns, and its raw
            // value stays unrounded.
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneTimeDev, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(kvp.Value.TimeDifference)), kvp => kvp.Value.TimeDifference);
            // Relative deviations are shown as percentages with two decimals and rates with none.
            // The raw values stay unformatted.
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneTimeDevRel, kvp => DataConversion.DoubleToTextPercent(kvp.Value.TimeDifferenceRelative, 2), kvp => kvp.Value.TimeDifferenceRelative);
            // The rate, its deviation and the relative deviations all come straight from the done
            // record. The page computes none of them itself.
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneWordsPerHour, kvp => DataConversion.DoubleToText(kvp.Value.RateWordsPerHour, 0), kvp => kvp.Value.RateWordsPerHour);
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneWordsPerHourDev, kvp => DataConversion.DoubleToText(kvp.Value.RateWordsPerHourDifference, 0), kvp => kvp.Value.RateWordsPerHourDifference);
            this.lvOntologyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chOntologyDoneWordsPerHourDevRel, kvp => DataConversion.DoubleToTextPercent(kvp.Value.RateWordsPerHourDifferenceRelative, 2), kvp => kvp.Value.RateWordsPerHourDifferenceRelative);

            // The argumentation pending list matches the ontology pending list, except that it
            // reads ExpectedTimeForArgumentation.
            this.lvArgumentationPending.PrepareForEntities<KeyValuePair<Document, DocumentExpectationRecord>>(kvp => ((Element)kvp.Key).Key, _ => "Document");
            this.lvArgumentationPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chArgumentationPendingDocumentKey, kvp => ((Element)kvp.Key).Key, kvp => ((Item)kvp.Key).Id);
            this.lvArgumentationPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chArgumentationPendingDocumentTitle, kvp => kvp.Key.Title, null, true, true);
            this.lvArgumentationPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chArgumentationPendingWordCount, kvp => DataConversion.Int32ToTextCount(kvp.Value.WordCount), kvp => kvp.Value.WordCount);
            // Only this property name differs between the three pending lists. Each area keeps its
            // own expected time per document.
            this.lvArgumentationPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chArgumentationPendingExpectedTime, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(kvp.Value.ExpectedTimeForArgumentation)), kvp => kvp.Value.ExpectedTimeForArgumentation);

            // The argumentation done list follows the ontology done list column for column.
            this.lvArgumentationDone.PrepareForEntities<KeyValuePair<Document, DoneDocumentRecord>>(kvp => ((Element)kvp.Key).Key, _ => "Document");
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneDocumentKey, kvp => ((Element)kvp.Key).Key, kvp => ((Item)kvp.Key).Id);
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneDocumentTitle, kvp => kvp.Key.Title, null, true, true);
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneWordCount, kvp => DataConversion.Int32ToTextCount(kvp.Value.DoneEffort.WordCount), kvp => kvp.Value.DoneEffort.WordCount);
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneTime, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(kvp.Value.DoneEffort.Time)), kvp => kvp.Value.DoneEffort.Time);
            // As in the ontology list, this reads m_ana when the row is drawn and needs every done
            // document to have an entry in DocumentExpectations.
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneExpectedTime, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(m_ana.DocumentExpectations[kvp.Key].ExpectedTimeForArgumentation)), kvp => m_ana.DocumentExpectations[kvp.Key].ExpectedTimeForArgumentation);
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneTimeDev, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(kvp.Value.TimeDifference)), kvp => kvp.Value.TimeDifference);
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneTimeDevRel, kvp => DataConversion.DoubleToTextPercent(kvp.Value.TimeDifferenceRelative, 2), kvp => kvp.Value.TimeDifferenceRelative);
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneWordsPerHour, kvp => DataConversion.DoubleToText(kvp.Value.RateWordsPerHour, 0), kvp => kvp.Value.RateWordsPerHour);
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneWordsPerHourDev, kvp => DataConversion.DoubleToText(kvp.Value.RateWordsPerHourDifference, 0), kvp => kvp.Value.RateWordsPerHourDifference);
            this.lvArgumentationDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chArgumentationDoneWordsPerHourDevRel, kvp => DataConversion.DoubleToTextPercent(kvp.Value.RateWordsPerHourDifferenceRelative, 2), kvp => kvp.Value.RateWordsPerHourDifferenceRelative);

            // The agency pending list follows the same pattern, reading ExpectedTimeForAgency.
            this.lvAgencyPending.PrepareForEntities<KeyValuePair<Document, DocumentExpectationRecord>>(kvp => ((Element)kvp.Key).Key, _ => "Document");
            this.lvAgencyPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chAgencyPendingDocumentKey, kvp => ((Element)kvp.Key).Key, kvp => ((Item)kvp.Key).Id);
            this.lvAgencyPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chAgencyPendingDocumentTitle, kvp => kvp.Key.Title, null, true, true);
            this.lvAgencyPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chAgencyPendingWordCount, kvp => DataConversion.Int32ToTextCount(kvp.Value.WordCount), kvp => kvp.Value.WordCount);
            this.lvAgencyPending.SetColumnDetails<KeyValuePair<Document, DocumentExpectationRecord>>(this.chAgencyPendingExpectedTime, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(kvp.Value.ExpectedTimeForAgency)), kvp => kvp.Value.ExpectedTimeForAgency);

            // The agency done list follows the same pattern, and its expected-time column reads
            // ExpectedTimeForAgency from m_ana.
            this.lvAgencyDone.PrepareForEntities<KeyValuePair<Document, DoneDocumentRecord>>(kvp => ((Element)kvp.Key).Key, _ => "Document");
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneDocumentKey, kvp => ((Element)kvp.Key).Key, kvp => ((Item)kvp.Key).Id);
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneDocumentTitle, kvp => kvp.Key.Title, null, true, true);
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneWordCount, kvp => DataConversion.Int32ToTextCount(kvp.Value.DoneEffort.WordCount), kvp => kvp.Value.DoneEffort.WordCount);
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneTime, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(kvp.Value.DoneEffort.Time)), kvp => kvp.Value.DoneEffort.Time);
            // As in the ontology list, this reads m_ana when the row is drawn and needs every done
            // document to have an entry in DocumentExpectations.
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneExpectedTime, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(m_ana.DocumentExpectations[kvp.Key].ExpectedTimeForAgency)), kvp => m_ana.DocumentExpectations[kvp.Key].ExpectedTimeForAgency);
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneTimeDev, kvp => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(kvp.Value.TimeDifference)), kvp => kvp.Value.TimeDifference);
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneTimeDevRel, kvp => DataConversion.DoubleToTextPercent(kvp.Value.TimeDifferenceRelative, 2), kvp => kvp.Value.TimeDifferenceRelative);
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneWordsPerHour, kvp => DataConversion.DoubleToText(kvp.Value.RateWordsPerHour, 0), kvp => kvp.Value.RateWordsPerHour);
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneWordsPerHourDev, kvp => DataConversion.DoubleToText(kvp.Value.RateWordsPerHourDifference, 0), kvp => kvp.Value.RateWordsPerHourDifference);
            this.lvAgencyDone.SetColumnDetails<KeyValuePair<Document, DoneDocumentRecord>>(this.chAgencyDoneWordsPerHourDevRel, kvp => DataConversion.DoubleToTextPercent(kvp.Value.RateWordsPerHourDifferenceRelative, 2), kvp => kvp.Value.RateWordsPerHourDifferenceRelative);

            // The summary tables are only prepared here. ShowData passes them their numbers
            // through SetValues.
            this.aptOntology.SetUp();
            this.aptArgumentation.SetUp();
            this.aptAgency.SetUp();

            // Created last, after the column lambdas that read m_ana. Those run only when rows are
            // filled in ShowData, by which time this is set. Until this line, Analyser returns
            // null.
            m_ana = new AnalysisProgressAnalyser(m_lcor.Corpus);
        }

        /// <summary>
        /// Hands m_ana to the base page. It is null before SetUp.
        /// </summary>
        protected override Analyser Analyser => m_ana;

        /// <summary>
        /// Called by each list's SelectedIndexChanged handler and by the tab change, so the
        /// navigation button tracks both the focused list and the current tab.
        /// </summary>
        protected internal override void RefreshUI()
        {
            // The base page refreshes its own controls first. After that, only the navigation
            // button's state is decided here.
            base.RefreshUI();
            // The result is a lazy Select over the list's selection, and Any below enumerates at
            // most one element of it.
            IEnumerable<Document> docs = this.GetSelectedDocuments();
            // The navigation button is enabled only while the focused list on the current tab has
            // a selection.
            this.tsbuNav.Enabled = docs.Any();
        }

        /// <summary>
        /// Only the shared image list and the six list views are passed to the scaler here. The
        /// charts and summary tables are not.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            // All six lists display this one image list, so scaling it once covers every list.
            dpisc.ScaleImageList(m_bimglsMain);
            dpisc.ScaleListView(this.lvOntologyPending);
            dpisc.ScaleListView(this.lvOntologyDone);
            dpisc.ScaleListView(this.lvArgumentationPending);
            dpisc.ScaleListView(this.lvArgumentationDone);
            dpisc.ScaleListView(this.lvAgencyPending);
            dpisc.ScaleListView(this.lvAgencyDone);
        }

        /// <summary>
        /// Refills all three tabs at once, not only the visible one.
        /// </summary>
        protected internal override void ShowData()
        {
            // The base page runs its part first. Everything after it reads m_ana, which SetUp
            // creates.
            base.ShowData();
            // Until the analyser has finished, the lists, tables and charts keep whatever they
            // showed before.
            if (m_ana.Status != AnalyserStatus.FinishedSuccess)
                return;

            // Passes the done, pending and total document counts. The total is
            // DocumentExpectations.Count for all three areas.
            this.aptOntology.SetValues(m_ana.OntologyDoneDocuments.Count, m_ana.OntologyPendingDocumentExpectations.Count, m_ana.DocumentExpectations.Count, m_ana.OntologyAnalysisEffort);
            // The Select is lazy, so the record lookups run only when AddEntities enumerates it,
            // inside the BeginUpdate/EndUpdate pair below.
            var ontPendingDocExps = m_lcor.SortCorpusElements(m_ana.OntologyPendingDocumentExpectations.Keys).Cast<Document>().Select(doc => new KeyValuePair<Document, DocumentExpectationRecord>(doc, m_ana.OntologyPendingDocumentExpectations[doc]));
            // Rows appear in the order SortCorpusElements returns, not in dictionary order. Cast
            // is needed because the sort hands back corpus elements, and the lambda looks each
            // record up again in the same dictionary.
            var ontDoneDocs = m_lcor.SortCorpusElements(m_ana.OntologyDoneDocuments.Keys).Cast<Document>().Select(doc => new KeyValuePair<Document, DoneDocumentRecord>(doc, m_ana.OntologyDoneDocuments[doc]));
            // BeginUpdate/EndUpdate keeps the list from repainting between the clear and the
            // refill.
            this.lvOntologyPending.BeginUpdate();
            // Clearing first means a repeated ShowData, as each chart toggle causes, replaces the
            // rows instead of appending a second copy.
            this.lvOntologyPending.ClearEntities();
            this.lvOntologyPending.AddEntities(ontPendingDocExps);
            this.lvOntologyPending.EndUpdate();
            // The done list is cleared and refilled the same way, separately from the pending
            // list.
            this.lvOntologyDone.BeginUpdate();
            this.lvOntologyDone.ClearEntities();
            this.lvOntologyDone.AddEntities(ontDoneDocs);
            this.lvOntologyDone.EndUpdate();
            // Value labels follow the toggle button's checked state. This is applied again on
            // every ShowData, since ToggleChartValues only calls ShowData.
            chaOntology.Series.Cast<DevExpress.XtraCharts.Series>().ForEach(se => se.LabelsVisibility = this.tsbuChartToggleValues.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False);
            // Series are looked up by name, so these strings must match the series Names set in
            // InitializeComponent. Clearing first keeps repeated calls, such as each chart toggle,
            // from adding points on top of old ones.
            chaOntology.Series["Document Count"].Points.Clear();
            chaOntology.Series["Word Count"].Points.Clear();
            // Both series get Done before Pending, so the two rings share one argument order. The
            // legend lists only Document Count's arguments, since Word Count has ShowInLegend
            // turned off.
            chaOntology.Series["Document Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Done", m_ana.OntologyDoneDocuments.Count));
            // With 3 done and 9 pending documents, the document ring splits 25% to 75%, and the
            // legend shows the two arguments Done and Pending.
            chaOntology.Series["Document Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Pending", m_ana.OntologyPendingDocumentExpectations.Count));
            // The tooltip shows each point's share of its own ring. For example, 30 done words
            // against 90 pending reads "30 (25.00%)".
            chaOntology.Series["Word Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Done", m_ana.OntologyAnalysisEffort.DoneEffort.WordCount));
            // The word ring can differ from the document ring. For example, 3 long done documents
            // with 900 words against 9 pending with 300 words split 75% to 25% by words.
            chaOntology.Series["Word Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Pending", m_ana.OntologyAnalysisEffort.PendingEffort.WordCount));

            // Argumentation repeats the ontology steps with its own dictionaries and effort. The
            // total passed as the third argument is still DocumentExpectations.Count.
            this.aptArgumentation.SetValues(m_ana.ArgumentationDoneDocuments.Count, m_ana.ArgumentationPendingDocumentExpectations.Count, m_ana.DocumentExpectations.Count, m_ana.ArgumentationAnalysisEffort);
            var argPendingDocExps = m_lcor.SortCorpusElements(m_ana.ArgumentationPendingDocumentExpectations.Keys).Cast<Document>().Select(doc => new KeyValuePair<Document, DocumentExpectationRecord>(doc, m_ana.ArgumentationPendingDocumentExpectations[doc]));
            var argDoneDocs = m_lcor.SortCorpusElements(m_ana.ArgumentationDoneDocuments.Keys).Cast<Document>().Select(doc => new KeyValuePair<Document, DoneDocumentRecord>(doc, m_ana.ArgumentationDoneDocuments[doc]));
            // These lists are cleared and refilled exactly as for ontology, each within its own
            // BeginUpdate/EndUpdate.
            this.lvArgumentationPending.BeginUpdate();
            this.lvArgumentationPending.ClearEntities();
            this.lvArgumentationPending.AddEntities(argPendingDocExps);
            this.lvArgumentationPending.EndUpdate();
            this.lvArgumentationDone.BeginUpdate();
            this.lvArgumentationDone.ClearEntities();
            this.lvArgumentationDone.AddEntities(argDoneDocs);
            this.lvArgumentationDone.EndUpdate();
            // Label visibility is set from the same toggle for every chart, so all three tabs
            // agree.
            chaArgumentation.Series.Cast<DevExpress.XtraCharts.Series>().ForEach(se => se.LabelsVisibility = this.tsbuChartToggleValues.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False);
            // The same series names as in the ontology chart are looked up here and must match
            // this chart's series Names.
            chaArgumentation.Series["Document Count"].Points.Clear();
            chaArgumentation.Series["Word Count"].Points.Clear();
            chaArgumentation.Series["Document Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Done", m_ana.ArgumentationDoneDocuments.Count));
            chaArgumentation.Series["Document Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Pending", m_ana.ArgumentationPendingDocumentExpectations.Count));
            chaArgumentation.Series["Word Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Done", m_ana.ArgumentationAnalysisEffort.DoneEffort.WordCount));
            chaArgumentation.Series["Word Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Pending", m_ana.ArgumentationAnalysisEffort.PendingEffort.WordCount));

            // Agency repeats the same sequence with its own dictionaries and effort record.
            this.aptAgency.SetValues(m_ana.AgencyDoneDocuments.Count, m_ana.AgencyPendingDocumentExpectations.Count, m_ana.DocumentExpectations.Count, m_ana.AgencyAnalysisEffort);
            var agPendingDocExps = m_lcor.SortCorpusElements(m_ana.AgencyPendingDocumentExpectations.Keys).Cast<Document>().Select(doc => new KeyValuePair<Document, DocumentExpectationRecord>(doc, m_ana.AgencyPendingDocumentExpectations[doc]));
            var agDoneDocs = m_lcor.SortCorpusElements(m_ana.AgencyDoneDocuments.Keys).Cast<Document>().Select(doc => new KeyValuePair<Document, DoneDocumentRecord>(doc, m_ana.AgencyDoneDocuments[doc]));
            this.lvAgencyPending.BeginUpdate();
            this.lvAgencyPending.ClearEntities();
            this.lvAgencyPending.AddEntities(agPendingDocExps);
            this.lvAgencyPending.EndUpdate();
            this.lvAgencyDone.BeginUpdate();
            this.lvAgencyDone.ClearEntities();
            this.lvAgencyDone.AddEntities(agDoneDocs);
            this.lvAgencyDone.EndUpdate();
            // As with the other charts, the points are cleared before Done and then Pending are
            // added to each ring.
            chaAgency.Series.Cast<DevExpress.XtraCharts.Series>().ForEach(se => se.LabelsVisibility = this.tsbuChartToggleValues.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False);
            chaAgency.Series["Document Count"].Points.Clear();
            chaAgency.Series["Word Count"].Points.Clear();
            chaAgency.Series["Document Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Done", m_ana.AgencyDoneDocuments.Count));
            chaAgency.Series["Document Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Pending", m_ana.AgencyPendingDocumentExpectations.Count));
            chaAgency.Series["Word Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Done", m_ana.AgencyAnalysisEffort.DoneEffort.WordCount));
            chaAgency.Series["Word Count"].Points.Add(new DevExpress.XtraCharts.SeriesPoint("Pending", m_ana.AgencyAnalysisEffort.PendingEffort.WordCount));
        }

        /// <summary>
        /// Rebuilds the whole page, lists included, to apply the label visibility that ShowData
        /// reads from the toggle button.
        /// </summary>
        protected override void ToggleChartValues()
            => this.ShowData();

        /// <summary>
        /// Returns the documents selected in the focused list of the current tab. The result is
        /// never null.
        /// </summary>
        private IEnumerable<Document> GetSelectedDocuments()
        {
            // Compares the tab's Name with nameof of its field, so each tab's designer Name must
            // equal its field name. Renaming only one of them sends the switch to the default
            // branch, which throws.
            switch (this.tabMain.SelectedTab?.Name)
            {
                // The case labels are compile-time strings from nameof, so renaming a field
                // through refactoring also changes the label. The designer Name string does not
                // follow automatically.
                case nameof(this.tapOntology):
                    // Only the list holding keyboard focus counts. A selection left in the other
                    // list of the same tab is ignored, and if neither list is focused the result
                    // is empty.
                    if (this.lvOntologyPending.Focused)
                        return this.lvOntologyPending.GetSelectedEntities<KeyValuePair<Document, DocumentExpectationRecord>>().Select(kvp => kvp.Key);

                    // At most one control holds focus at a time, so at most one of these two
                    // checks can match.
                    if (this.lvOntologyDone.Focused)
                        return this.lvOntologyDone.GetSelectedEntities<KeyValuePair<Document, DoneDocumentRecord>>().Select(kvp => kvp.Key);

                    // An empty result disables the navigation button in RefreshUI and makes a
                    // navigation click do nothing.
                    return [];

                // Argumentation follows the ontology rule: only the focused list counts.
                case nameof(this.tapArgumentation):
                    if (this.lvArgumentationPending.Focused)
                        return this.lvArgumentationPending.GetSelectedEntities<KeyValuePair<Document, DocumentExpectationRecord>>().Select(kvp => kvp.Key);

                    if (this.lvArgumentationDone.Focused)
                        return this.lvArgumentationDone.GetSelectedEntities<KeyValuePair<Document, DoneDocumentRecord>>().Select(kvp => kvp.Key);

                    return [];

                // Agency follows the same rule.
                case nameof(this.tapAgency):
                    if (this.lvAgencyPending.Focused)
                        return this.lvAgencyPending.GetSelectedEntities<KeyValuePair<Document, DocumentExpectationRecord>>().Select(kvp => kvp.Key);

                    if (this.lvAgencyDone.Focused)
                        return this.lvAgencyDone.GetSelectedEntities<KeyValuePair<Document, DoneDocumentRecord>>().Select(kvp => kvp.Key);

                    return [];
                // Also reached when no tab is selected, since a null name matches no case.
                default:
                    // Concatenating a null name adds nothing, so with no tab selected the message
                    // ends right after the colon.
                    throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + this.tabMain.SelectedTab?.Name);
            }
        }

        // Exports

        private void ExportDocumentExpectationsData()
        {
            // Covers every document in DocumentExpectations, not one area. The text is composed
            // when the command runs and is then passed with its title to ServiceFacade.
            string text = m_ana.ComposeDocumentExpectationsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Analysis Progress, Document Expectations Data", text);
        }

        private void ExportOntologyPendingData()
        {
            // The pending export gets its text from the analyser's own compose method, not from
            // the list view, so the list's order and formatting do not carry over.
            string text = m_ana.ComposePendingDocumentsOntologyTable();
            ServiceFacade.ExportSaveText(m_lcor, "Analysis Progress, Ontology Pending Data", text);
        }

        private void ExportOntologyDoneData()
        {
            // The done-table compose methods all take 2, the same figure the done lists use for
            // their relative-percentage decimals. The pending ones take no argument.
            string text = m_ana.ComposeDoneDocumentsOntologyTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Analysis Progress, Ontology Done Data", text);
        }

        private void ExportArgumentationPendingData()
        {
            // Same pattern as the ontology export, with the argumentation table and title.
            string text = m_ana.ComposePendingDocumentsArgumentationTable();
            ServiceFacade.ExportSaveText(m_lcor, "Analysis Progress, Argumentation Pending Data", text);
        }

        private void ExportArgumentationDoneData()
        {
            // Same as the ontology done export, also passing 2.
            string text = m_ana.ComposeDoneDocumentsArgumentationTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Analysis Progress, Argumentation Done Data", text);
        }

        private void ExportAgencyPendingData()
        {
            // Same pattern with the agency pending table.
            string text = m_ana.ComposePendingDocumentsAgencyTable();
            ServiceFacade.ExportSaveText(m_lcor, "Analysis Progress, Agency Pending Data", text);
        }

        private void ExportAgencyDoneData()
        {
            // Same as the other done exports, also passing 2.
            string text = m_ana.ComposeDoneDocumentsAgencyTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Analysis Progress, Agency Done Data", text);
        }

        /// <summary>
        /// The chart goes out as it currently stands, including the value-label setting last
        /// applied by ShowData.
        /// </summary>
        private void ExportOntologyChart()
            => ServiceFacade.ExportSaveChart(m_lcor, "Analysis Progress, Ontology", this.chaOntology);

        private void ExportArgumentationChart()
            => ServiceFacade.ExportSaveChart(m_lcor, "Analysis Progress, Argumentation", this.chaArgumentation);

        private void ExportAgencyChart()
            => ServiceFacade.ExportSaveChart(m_lcor, "Analysis Progress, Agency", this.chaAgency);

        // Event handlers

        private void paOntologySummary_Resize(object sender, EventArgs e)
        {
            // The summary table takes the full width at the top, and the chart fills the height
            // below its Top. With a client height of 204 and a Top of 109, the chart gets 95.
            this.aptOntology.Width = this.paOntologySummary.ClientSize.Width;
            // The chart matches the table's full width, and its left edge stays at 0 from the
            // designer.
            this.chaOntology.Width = this.paOntologySummary.ClientSize.Width;
            this.chaOntology.Height = this.paOntologySummary.ClientSize.Height - this.chaOntology.Top;
        }

        private void paOntologyPending_Resize(object sender, EventArgs e)
        {
            // The list sits below the heading label at Top 18 and fills the remaining height. A
            // client height of 204 gives 186.
            this.lvOntologyPending.Width = this.paOntologyPending.ClientSize.Width;
            // Only width and height change. The list's Top of 18 stays fixed, leaving room for the
            // "Pending" label.
            this.lvOntologyPending.Height = this.paOntologyPending.ClientSize.Height - this.lvOntologyPending.Top;
        }

        private void paOntologyDone_Resize(object sender, EventArgs e)
        {
            // Same rule for the done list. With a client height of 273, the list gets 255.
            this.lvOntologyDone.Width = this.paOntologyDone.ClientSize.Width;
            this.lvOntologyDone.Height = this.paOntologyDone.ClientSize.Height - this.lvOntologyDone.Top;
        }

        private void paArgumentationSummary_Resize(object sender, EventArgs e)
        {
            // This handler is wired to Resize, while the ontology panels use SizeChanged. Both
            // fire whenever the panel's size changes.
            this.aptArgumentation.Width = this.paArgumentationSummary.ClientSize.Width;
            this.chaArgumentation.Width = this.paArgumentationSummary.ClientSize.Width;
            this.chaArgumentation.Height = this.paArgumentationSummary.ClientSize.Height - this.chaArgumentation.Top;
        }

        private void paArgumentationPending_Resize(object sender, EventArgs e)
        {
            // Fills the argumentation pending panel below its heading, like the ontology one.
            this.lvArgumentationPending.Width = this.paArgumentationPending.ClientSize.Width;
            this.lvArgumentationPending.Height = this.paArgumentationPending.ClientSize.Height - this.lvArgumentationPending.Top;
        }

        private void paArgumentationDone_Resize(object sender, EventArgs e)
        {
            // Fills the argumentation done panel below its heading.
            this.lvArgumentationDone.Width = this.paArgumentationDone.ClientSize.Width;
            this.lvArgumentationDone.Height = this.paArgumentationDone.ClientSize.Height - this.lvArgumentationDone.Top;
        }

        private void paAgencySummary_Resize(object sender, EventArgs e)
        {
            // Sizes the agency table and chart in the same way as the other summary panels.
            this.aptAgency.Width = this.paAgencySummary.ClientSize.Width;
            this.chaAgency.Width = this.paAgencySummary.ClientSize.Width;
            this.chaAgency.Height = this.paAgencySummary.ClientSize.Height - this.chaAgency.Top;
        }

        private void paAgencyPending_Resize(object sender, EventArgs e)
        {
            // Fills the agency pending panel below its heading.
            this.lvAgencyPending.Width = this.paAgencyPending.ClientSize.Width;
            this.lvAgencyPending.Height = this.paAgencyPending.ClientSize.Height - this.lvAgencyPending.Top;
        }

        private void paAgencyDone_Resize(object sender, EventArgs e)
        {
            // Fills the agency done panel below its heading.
            this.lvAgencyDone.Width = this.paAgencyDone.ClientSize.Width;
            this.lvAgencyDone.Height = this.paAgencyDone.ClientSize.Height - this.lvAgencyDone.Top;
        }

        /// <summary>
        /// Raises one navigation request for each selected document.
        /// </summary>
        private void tsbuNav_Click(object sender, EventArgs e)
            => this.GetSelectedDocuments().ForEach(doc => this.RaiseNavRequested(doc, this.Panel));

        #endregion

        #region Component Designer

        /// <summary>
        /// Which documents count as selected depends on the tab, so the navigation button state is
        /// recomputed when the tab changes.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
            => this.RefreshUI();

        /// <summary>
        /// Goes through the toolbar button so a double-click takes the same path as a click.
        /// PerformClick raises Click only while the button is enabled, so a double-click with
        /// nothing selected navigates nowhere.
        /// </summary>
        private void lvOntologyPending_DoubleClick(object sender, EventArgs e)
            => this.tsbuNav.PerformClick();

        /// <summary>
        /// A new selection changes whether the navigation button is enabled.
        /// </summary>
        private void lvOntologyPending_SelectedIndexChanged(object sender, EventArgs e)
            => this.RefreshUI();

        /// <summary>
        /// Like the pending list, a double-click goes through the toolbar button, so it does
        /// nothing while the button is disabled.
        /// </summary>
        private void lvOntologyDone_DoubleClick(object sender, EventArgs e)
            => this.tsbuNav.PerformClick();

        /// <summary>
        /// The done list's selection also decides the button state, but only while this list has
        /// focus.
        /// </summary>
        private void lvOntologyDone_SelectedIndexChanged(object sender, EventArgs e)
            => this.RefreshUI();

        /// <summary>
        /// Routes the argumentation double-click through the same navigation click.
        /// </summary>
        private void lvArgumentationPending_DoubleClick(object sender, EventArgs e)
            => this.tsbuNav.PerformClick();

        /// <summary>
        /// Rechecks the button after an argumentation pending selection change.
        /// </summary>
        private void lvArgumentationPending_SelectedIndexChanged(object sender, EventArgs e)
            => this.RefreshUI();

        /// <summary>
        /// Routes the argumentation done double-click through the navigation button.
        /// </summary>
        private void lvArgumentationDone_DoubleClick(object sender, EventArgs e)
            => this.tsbuNav.PerformClick();

        /// <summary>
        /// Rechecks the button after an argumentation done selection change.
        /// </summary>
        private void lvArgumentationDone_SelectedIndexChanged(object sender, EventArgs e)
            => this.RefreshUI();

        /// <summary>
        /// Routes the agency double-click through the navigation button.
        /// </summary>
        private void lvAgencyPending_DoubleClick(object sender, EventArgs e)
            => this.tsbuNav.PerformClick();

        /// <summary>
        /// Rechecks the button after an agency pending selection change.
        /// </summary>
        private void lvAgencyPending_SelectedIndexChanged(object sender, EventArgs e)
            => this.RefreshUI();

        /// <summary>
        /// Routes the agency done double-click through the navigation button.
        /// </summary>
        private void lvAgencyDone_DoubleClick(object sender, EventArgs e)
            => this.tsbuNav.PerformClick();

        /// <summary>
        /// Rechecks the button after an agency done selection change.
        /// </summary>
        private void lvAgencyDone_SelectedIndexChanged(object sender, EventArgs e)
            => this.RefreshUI();

        /// <summary>
        /// components owns imglsMain, which was created with it. Child controls are disposed by the
        /// base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases, so the base page always gets to release its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab Names and chart series Names set here are matched as strings by
        /// GetSelectedDocuments and ShowData. Keep them in step when editing in the designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.NestedDoughnutSeriesLabel nestedDoughnutSeriesLabel1 = new DevExpress.XtraCharts.NestedDoughnutSeriesLabel();
            DevExpress.XtraCharts.NestedDoughnutSeriesView nestedDoughnutSeriesView1 = new DevExpress.XtraCharts.NestedDoughnutSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.NestedDoughnutSeriesLabel nestedDoughnutSeriesLabel2 = new DevExpress.XtraCharts.NestedDoughnutSeriesLabel();
            DevExpress.XtraCharts.NestedDoughnutSeriesView nestedDoughnutSeriesView2 = new DevExpress.XtraCharts.NestedDoughnutSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.NestedDoughnutSeriesLabel nestedDoughnutSeriesLabel3 = new DevExpress.XtraCharts.NestedDoughnutSeriesLabel();
            DevExpress.XtraCharts.NestedDoughnutSeriesView nestedDoughnutSeriesView3 = new DevExpress.XtraCharts.NestedDoughnutSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.NestedDoughnutSeriesLabel nestedDoughnutSeriesLabel4 = new DevExpress.XtraCharts.NestedDoughnutSeriesLabel();
            DevExpress.XtraCharts.NestedDoughnutSeriesView nestedDoughnutSeriesView4 = new DevExpress.XtraCharts.NestedDoughnutSeriesView();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.NestedDoughnutSeriesLabel nestedDoughnutSeriesLabel5 = new DevExpress.XtraCharts.NestedDoughnutSeriesLabel();
            DevExpress.XtraCharts.NestedDoughnutSeriesView nestedDoughnutSeriesView5 = new DevExpress.XtraCharts.NestedDoughnutSeriesView();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.NestedDoughnutSeriesLabel nestedDoughnutSeriesLabel6 = new DevExpress.XtraCharts.NestedDoughnutSeriesLabel();
            DevExpress.XtraCharts.NestedDoughnutSeriesView nestedDoughnutSeriesView6 = new DevExpress.XtraCharts.NestedDoughnutSeriesView();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tapOntology = new System.Windows.Forms.TabPage();
            this.splOntology = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.splOntologyTop = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.paOntologyPending = new System.Windows.Forms.Panel();
            this.lvOntologyPending = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chOntologyPendingDocumentKey = new System.Windows.Forms.ColumnHeader();
            this.chOntologyPendingDocumentTitle = new System.Windows.Forms.ColumnHeader();
            this.chOntologyPendingWordCount = new System.Windows.Forms.ColumnHeader();
            this.chOntologyPendingExpectedTime = new System.Windows.Forms.ColumnHeader();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.paOntologySummary = new System.Windows.Forms.Panel();
            this.chaOntology = new DevExpress.XtraCharts.ChartControl();
            this.aptOntology = new AnalysisProgressTable();
            this.paOntologyDone = new System.Windows.Forms.Panel();
            this.lvOntologyDone = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chOntologyDoneDocumentKey = new System.Windows.Forms.ColumnHeader();
            this.chOntologyDoneDocumentTitle = new System.Windows.Forms.ColumnHeader();
            this.chOntologyDoneWordCount = new System.Windows.Forms.ColumnHeader();
            this.chOntologyDoneTime = new System.Windows.Forms.ColumnHeader();
            this.chOntologyDoneExpectedTime = new System.Windows.Forms.ColumnHeader();
            this.chOntologyDoneTimeDev = new System.Windows.Forms.ColumnHeader();
            this.chOntologyDoneTimeDevRel = new System.Windows.Forms.ColumnHeader();
            this.chOntologyDoneWordsPerHour = new System.Windows.Forms.ColumnHeader();
            this.chOntologyDoneWordsPerHourDev = new System.Windows.Forms.ColumnHeader();
            this.chOntologyDoneWordsPerHourDevRel = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.tapArgumentation = new System.Windows.Forms.TabPage();
            this.splArgumentation = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.splArgumentationTop = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.paArgumentationPending = new System.Windows.Forms.Panel();
            this.lvArgumentationPending = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chArgumentationPendingDocumentKey = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationPendingDocumentTitle = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationPendingWordCount = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationPendingExpectedTime = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.paArgumentationSummary = new System.Windows.Forms.Panel();
            this.chaArgumentation = new DevExpress.XtraCharts.ChartControl();
            this.aptArgumentation = new AnalysisProgressTable();
            this.paArgumentationDone = new System.Windows.Forms.Panel();
            this.lvArgumentationDone = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chArgumentationDoneDocumentKey = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationDoneDocumentTitle = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationDoneWordCount = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationDoneTime = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationDoneExpectedTime = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationDoneTimeDev = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationDoneTimeDevRel = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationDoneWordsPerHour = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationDoneWordsPerHourDev = new System.Windows.Forms.ColumnHeader();
            this.chArgumentationDoneWordsPerHourDevRel = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.tapAgency = new System.Windows.Forms.TabPage();
            this.splAgency = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.splAgencyTop = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.paAgencyPending = new System.Windows.Forms.Panel();
            this.lvAgencyPending = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chAgencyPendingDocumentKey = new System.Windows.Forms.ColumnHeader();
            this.chAgencyPendingDocumentTitle = new System.Windows.Forms.ColumnHeader();
            this.chAgencyPendingWordCount = new System.Windows.Forms.ColumnHeader();
            this.chAgencyPendingExpectedTime = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.paAgencySummary = new System.Windows.Forms.Panel();
            this.chaAgency = new DevExpress.XtraCharts.ChartControl();
            this.aptAgency = new AnalysisProgressTable();
            this.paAgencyDone = new System.Windows.Forms.Panel();
            this.lvAgencyDone = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chAgencyDoneDocumentKey = new System.Windows.Forms.ColumnHeader();
            this.chAgencyDoneDocumentTitle = new System.Windows.Forms.ColumnHeader();
            this.chAgencyDoneWordCount = new System.Windows.Forms.ColumnHeader();
            this.chAgencyDoneTime = new System.Windows.Forms.ColumnHeader();
            this.chAgencyDoneExpectedTime = new System.Windows.Forms.ColumnHeader();
            this.chAgencyDoneTimeDev = new System.Windows.Forms.ColumnHeader();
            this.chAgencyDoneTimeDevRel = new System.Windows.Forms.ColumnHeader();
            this.chAgencyDoneWordsPerHour = new System.Windows.Forms.ColumnHeader();
            this.chAgencyDoneWordsPerHourDev = new System.Windows.Forms.ColumnHeader();
            this.chAgencyDoneWordsPerHourDevRel = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.tsMain4 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuNav = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tapOntology.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splOntology)).BeginInit();
            this.splOntology.Panel1.SuspendLayout();
            this.splOntology.Panel2.SuspendLayout();
            this.splOntology.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splOntologyTop)).BeginInit();
            this.splOntologyTop.Panel1.SuspendLayout();
            this.splOntologyTop.Panel2.SuspendLayout();
            this.splOntologyTop.SuspendLayout();
            this.paOntologyPending.SuspendLayout();
            this.paOntologySummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaOntology)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView2)).BeginInit();
            this.paOntologyDone.SuspendLayout();
            this.tapArgumentation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splArgumentation)).BeginInit();
            this.splArgumentation.Panel1.SuspendLayout();
            this.splArgumentation.Panel2.SuspendLayout();
            this.splArgumentation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splArgumentationTop)).BeginInit();
            this.splArgumentationTop.Panel1.SuspendLayout();
            this.splArgumentationTop.Panel2.SuspendLayout();
            this.splArgumentationTop.SuspendLayout();
            this.paArgumentationPending.SuspendLayout();
            this.paArgumentationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaArgumentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView4)).BeginInit();
            this.paArgumentationDone.SuspendLayout();
            this.tapAgency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splAgency)).BeginInit();
            this.splAgency.Panel1.SuspendLayout();
            this.splAgency.Panel2.SuspendLayout();
            this.splAgency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splAgencyTop)).BeginInit();
            this.splAgencyTop.Panel1.SuspendLayout();
            this.splAgencyTop.Panel2.SuspendLayout();
            this.splAgencyTop.SuspendLayout();
            this.paAgencyPending.SuspendLayout();
            this.paAgencySummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaAgency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView6)).BeginInit();
            this.paAgencyDone.SuspendLayout();
            this.tsMain4.SuspendLayout();
            this.SuspendLayout();
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.tabMain);
            this.paResults.Controls.SetChildIndex(this.tabMain, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tapOntology);
            this.tabMain.Controls.Add(this.tapArgumentation);
            this.tabMain.Controls.Add(this.tapAgency);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(794, 515);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tapOntology
            // 
            this.tapOntology.Controls.Add(this.splOntology);
            this.tapOntology.Location = new System.Drawing.Point(4, 24);
            this.tapOntology.Name = "tapOntology";
            this.tapOntology.Padding = new System.Windows.Forms.Padding(3);
            this.tapOntology.Size = new System.Drawing.Size(786, 487);
            this.tapOntology.TabIndex = 0;
            this.tapOntology.Text = "Ontology analysis";
            this.tapOntology.UseVisualStyleBackColor = true;
            // 
            // splOntology
            // 
            this.splOntology.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splOntology.Location = new System.Drawing.Point(3, 3);
            this.splOntology.Name = "splOntology";
            this.splOntology.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splOntology.Panel1.Controls.Add(this.splOntologyTop);
            this.splOntology.Panel2.Controls.Add(this.paOntologyDone);
            this.splOntology.Size = new System.Drawing.Size(780, 481);
            this.splOntology.SplitterDistance = 204;
            this.splOntology.TabIndex = 1;
            // 
            // splOntologyTop
            // 
            this.splOntologyTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splOntologyTop.Location = new System.Drawing.Point(0, 0);
            this.splOntologyTop.Name = "splOntologyTop";
            this.splOntologyTop.Panel1.Controls.Add(this.paOntologyPending);
            this.splOntologyTop.Panel2.Controls.Add(this.paOntologySummary);
            this.splOntologyTop.Size = new System.Drawing.Size(780, 204);
            this.splOntologyTop.SplitterDistance = 410;
            this.splOntologyTop.TabIndex = 0;
            // 
            // paOntologyPending
            // 
            this.paOntologyPending.Controls.Add(this.lvOntologyPending);
            this.paOntologyPending.Controls.Add(this.label5);
            this.paOntologyPending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paOntologyPending.Location = new System.Drawing.Point(0, 0);
            this.paOntologyPending.Name = "paOntologyPending";
            this.paOntologyPending.Size = new System.Drawing.Size(410, 204);
            this.paOntologyPending.TabIndex = 0;
            this.paOntologyPending.SizeChanged += new System.EventHandler(this.paOntologyPending_Resize);
            // 
            // lvOntologyPending
            // 
            this.lvOntologyPending.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chOntologyPendingDocumentKey,
            this.chOntologyPendingDocumentTitle,
            this.chOntologyPendingWordCount,
            this.chOntologyPendingExpectedTime});
            this.lvOntologyPending.FullRowSelect = true;
            this.lvOntologyPending.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvOntologyPending.LargeImageList = this.imglsMain;
            this.lvOntologyPending.Location = new System.Drawing.Point(0, 18);
            this.lvOntologyPending.Name = "lvOntologyPending";
            this.lvOntologyPending.Size = new System.Drawing.Size(371, 166);
            this.lvOntologyPending.SmallImageList = this.imglsMain;
            this.lvOntologyPending.TabIndex = 1;
            this.lvOntologyPending.UseCompatibleStateImageBehavior = false;
            this.lvOntologyPending.View = System.Windows.Forms.View.Details;
            this.lvOntologyPending.SelectedIndexChanged += new System.EventHandler(this.lvOntologyPending_SelectedIndexChanged);
            this.lvOntologyPending.DoubleClick += new System.EventHandler(this.lvOntologyPending_DoubleClick);
            // 
            // chOntologyPendingDocumentKey
            // 
            this.chOntologyPendingDocumentKey.Text = "Key";
            // 
            // chOntologyPendingDocumentTitle
            // 
            this.chOntologyPendingDocumentTitle.Text = "Title";
            // 
            // chOntologyPendingWordCount
            // 
            this.chOntologyPendingWordCount.Text = "Words";
            this.chOntologyPendingWordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chOntologyPendingExpectedTime
            // 
            this.chOntologyPendingExpectedTime.Text = "Expected time";
            this.chOntologyPendingExpectedTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Pending";
            // 
            // paOntologySummary
            // 
            this.paOntologySummary.Controls.Add(this.chaOntology);
            this.paOntologySummary.Controls.Add(this.aptOntology);
            this.paOntologySummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paOntologySummary.Location = new System.Drawing.Point(0, 0);
            this.paOntologySummary.Name = "paOntologySummary";
            this.paOntologySummary.Size = new System.Drawing.Size(366, 204);
            this.paOntologySummary.TabIndex = 4;
            this.paOntologySummary.SizeChanged += new System.EventHandler(this.paOntologySummary_Resize);
            // 
            // chaOntology
            // 
            this.chaOntology.Legend.LegendID = -1;
            this.chaOntology.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaOntology.Location = new System.Drawing.Point(0, 109);
            this.chaOntology.Name = "chaOntology";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            nestedDoughnutSeriesLabel1.TextPattern = "{V:N0}";
            series1.Label = nestedDoughnutSeriesLabel1;
            series1.LegendTextPattern = "{A}";
            series1.Name = "Document Count";
            series1.SeriesID = 0;
            series1.ToolTipPointPattern = "{S}\n{A} : {V:N0} ({VP:0.00%})";
            nestedDoughnutSeriesView1.Rotation = -90;
            nestedDoughnutSeriesView1.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            series1.View = nestedDoughnutSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            nestedDoughnutSeriesLabel2.TextPattern = "{V:N0}";
            series2.Label = nestedDoughnutSeriesLabel2;
            series2.Name = "Word Count";
            series2.SeriesID = 0;
            series2.ShowInLegend = false;
            series2.ToolTipPointPattern = "{S}\n{A} : {V:N0} ({VP:0.00%})";
            nestedDoughnutSeriesView2.Rotation = -90;
            nestedDoughnutSeriesView2.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            series2.View = nestedDoughnutSeriesView2;
            this.chaOntology.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.chaOntology.Size = new System.Drawing.Size(287, 100);
            this.chaOntology.TabIndex = 1;
            this.chaOntology.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            // 
            // aptOntology
            // 
            this.aptOntology.Location = new System.Drawing.Point(0, 0);
            this.aptOntology.Name = "aptOntology";
            this.aptOntology.Size = new System.Drawing.Size(287, 103);
            this.aptOntology.TabIndex = 0;
            // 
            // paOntologyDone
            // 
            this.paOntologyDone.Controls.Add(this.lvOntologyDone);
            this.paOntologyDone.Controls.Add(this.label6);
            this.paOntologyDone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paOntologyDone.Location = new System.Drawing.Point(0, 0);
            this.paOntologyDone.Name = "paOntologyDone";
            this.paOntologyDone.Size = new System.Drawing.Size(780, 273);
            this.paOntologyDone.TabIndex = 0;
            this.paOntologyDone.SizeChanged += new System.EventHandler(this.paOntologyDone_Resize);
            // 
            // lvOntologyDone
            // 
            this.lvOntologyDone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chOntologyDoneDocumentKey,
            this.chOntologyDoneDocumentTitle,
            this.chOntologyDoneWordCount,
            this.chOntologyDoneTime,
            this.chOntologyDoneExpectedTime,
            this.chOntologyDoneTimeDev,
            this.chOntologyDoneTimeDevRel,
            this.chOntologyDoneWordsPerHour,
            this.chOntologyDoneWordsPerHourDev,
            this.chOntologyDoneWordsPerHourDevRel});
            this.lvOntologyDone.FullRowSelect = true;
            this.lvOntologyDone.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvOntologyDone.LargeImageList = this.imglsMain;
            this.lvOntologyDone.Location = new System.Drawing.Point(0, 18);
            this.lvOntologyDone.Name = "lvOntologyDone";
            this.lvOntologyDone.Size = new System.Drawing.Size(740, 220);
            this.lvOntologyDone.SmallImageList = this.imglsMain;
            this.lvOntologyDone.TabIndex = 1;
            this.lvOntologyDone.UseCompatibleStateImageBehavior = false;
            this.lvOntologyDone.View = System.Windows.Forms.View.Details;
            this.lvOntologyDone.SelectedIndexChanged += new System.EventHandler(this.lvOntologyDone_SelectedIndexChanged);
            this.lvOntologyDone.DoubleClick += new System.EventHandler(this.lvOntologyDone_DoubleClick);
            // 
            // chOntologyDoneDocumentKey
            // 
            this.chOntologyDoneDocumentKey.Text = "Key";
            // 
            // chOntologyDoneDocumentTitle
            // 
            this.chOntologyDoneDocumentTitle.Text = "Title";
            // 
            // chOntologyDoneWordCount
            // 
            this.chOntologyDoneWordCount.Text = "Words";
            this.chOntologyDoneWordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chOntologyDoneTime
            // 
            this.chOntologyDoneTime.Text = "Time";
            this.chOntologyDoneTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chOntologyDoneExpectedTime
            // 
            this.chOntologyDoneExpectedTime.Text = "Expected time";
            this.chOntologyDoneExpectedTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chOntologyDoneTimeDev
            // 
            this.chOntologyDoneTimeDev.Text = "Deviation";
            this.chOntologyDoneTimeDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chOntologyDoneTimeDevRel
            // 
            this.chOntologyDoneTimeDevRel.Text = "Relative";
            this.chOntologyDoneTimeDevRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chOntologyDoneWordsPerHour
            // 
            this.chOntologyDoneWordsPerHour.Text = "Words/hour";
            this.chOntologyDoneWordsPerHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chOntologyDoneWordsPerHourDev
            // 
            this.chOntologyDoneWordsPerHourDev.Text = "Deviation";
            this.chOntologyDoneWordsPerHourDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chOntologyDoneWordsPerHourDevRel
            // 
            this.chOntologyDoneWordsPerHourDevRel.Text = "Relative";
            this.chOntologyDoneWordsPerHourDevRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "Done";
            // 
            // tapArgumentation
            // 
            this.tapArgumentation.Controls.Add(this.splArgumentation);
            this.tapArgumentation.Location = new System.Drawing.Point(4, 24);
            this.tapArgumentation.Name = "tapArgumentation";
            this.tapArgumentation.Padding = new System.Windows.Forms.Padding(3);
            this.tapArgumentation.Size = new System.Drawing.Size(786, 487);
            this.tapArgumentation.TabIndex = 1;
            this.tapArgumentation.Text = "Argumentation analysis";
            this.tapArgumentation.UseVisualStyleBackColor = true;
            // 
            // splArgumentation
            // 
            this.splArgumentation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splArgumentation.Location = new System.Drawing.Point(3, 3);
            this.splArgumentation.Name = "splArgumentation";
            this.splArgumentation.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splArgumentation.Panel1.Controls.Add(this.splArgumentationTop);
            this.splArgumentation.Panel2.Controls.Add(this.paArgumentationDone);
            this.splArgumentation.Size = new System.Drawing.Size(780, 481);
            this.splArgumentation.SplitterDistance = 204;
            this.splArgumentation.TabIndex = 0;
            // 
            // splArgumentationTop
            // 
            this.splArgumentationTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splArgumentationTop.Location = new System.Drawing.Point(0, 0);
            this.splArgumentationTop.Name = "splArgumentationTop";
            this.splArgumentationTop.Panel1.Controls.Add(this.paArgumentationPending);
            this.splArgumentationTop.Panel2.Controls.Add(this.paArgumentationSummary);
            this.splArgumentationTop.Size = new System.Drawing.Size(780, 204);
            this.splArgumentationTop.SplitterDistance = 410;
            this.splArgumentationTop.TabIndex = 0;
            // 
            // paArgumentationPending
            // 
            this.paArgumentationPending.Controls.Add(this.lvArgumentationPending);
            this.paArgumentationPending.Controls.Add(this.label1);
            this.paArgumentationPending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paArgumentationPending.Location = new System.Drawing.Point(0, 0);
            this.paArgumentationPending.Name = "paArgumentationPending";
            this.paArgumentationPending.Size = new System.Drawing.Size(410, 204);
            this.paArgumentationPending.TabIndex = 0;
            this.paArgumentationPending.Resize += new System.EventHandler(this.paArgumentationPending_Resize);
            // 
            // lvArgumentationPending
            // 
            this.lvArgumentationPending.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chArgumentationPendingDocumentKey,
            this.chArgumentationPendingDocumentTitle,
            this.chArgumentationPendingWordCount,
            this.chArgumentationPendingExpectedTime});
            this.lvArgumentationPending.FullRowSelect = true;
            this.lvArgumentationPending.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvArgumentationPending.LargeImageList = this.imglsMain;
            this.lvArgumentationPending.Location = new System.Drawing.Point(0, 18);
            this.lvArgumentationPending.Name = "lvArgumentationPending";
            this.lvArgumentationPending.Size = new System.Drawing.Size(371, 166);
            this.lvArgumentationPending.SmallImageList = this.imglsMain;
            this.lvArgumentationPending.TabIndex = 1;
            this.lvArgumentationPending.UseCompatibleStateImageBehavior = false;
            this.lvArgumentationPending.View = System.Windows.Forms.View.Details;
            this.lvArgumentationPending.SelectedIndexChanged += new System.EventHandler(this.lvArgumentationPending_SelectedIndexChanged);
            this.lvArgumentationPending.DoubleClick += new System.EventHandler(this.lvArgumentationPending_DoubleClick);
            // 
            // chArgumentationPendingDocumentKey
            // 
            this.chArgumentationPendingDocumentKey.Text = "Key";
            // 
            // chArgumentationPendingDocumentTitle
            // 
            this.chArgumentationPendingDocumentTitle.Text = "Title";
            // 
            // chArgumentationPendingWordCount
            // 
            this.chArgumentationPendingWordCount.Text = "Words";
            this.chArgumentationPendingWordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chArgumentationPendingExpectedTime
            // 
            this.chArgumentationPendingExpectedTime.Text = "Expected time";
            this.chArgumentationPendingExpectedTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pending";
            // 
            // paArgumentationSummary
            // 
            this.paArgumentationSummary.Controls.Add(this.chaArgumentation);
            this.paArgumentationSummary.Controls.Add(this.aptArgumentation);
            this.paArgumentationSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paArgumentationSummary.Location = new System.Drawing.Point(0, 0);
            this.paArgumentationSummary.Name = "paArgumentationSummary";
            this.paArgumentationSummary.Size = new System.Drawing.Size(366, 204);
            this.paArgumentationSummary.TabIndex = 4;
            this.paArgumentationSummary.Resize += new System.EventHandler(this.paArgumentationSummary_Resize);
            // 
            // chaArgumentation
            // 
            this.chaArgumentation.Legend.LegendID = -1;
            this.chaArgumentation.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaArgumentation.Location = new System.Drawing.Point(0, 109);
            this.chaArgumentation.Name = "chaArgumentation";
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            nestedDoughnutSeriesLabel3.TextPattern = "{V:N0}";
            series3.Label = nestedDoughnutSeriesLabel3;
            series3.LegendTextPattern = "{A}";
            series3.Name = "Document Count";
            series3.SeriesID = 0;
            series3.ToolTipPointPattern = "{S}\n{A} : {V:N0} ({VP:0.00%})";
            nestedDoughnutSeriesView3.Rotation = -90;
            nestedDoughnutSeriesView3.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            series3.View = nestedDoughnutSeriesView3;
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            nestedDoughnutSeriesLabel4.TextPattern = "{V:N0}";
            series4.Label = nestedDoughnutSeriesLabel4;
            series4.Name = "Word Count";
            series4.SeriesID = 0;
            series4.ShowInLegend = false;
            series4.ToolTipPointPattern = "{S}\n{A} : {V:N0} ({VP:0.00%})";
            nestedDoughnutSeriesView4.Rotation = -90;
            nestedDoughnutSeriesView4.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            series4.View = nestedDoughnutSeriesView4;
            this.chaArgumentation.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3,
        series4};
            this.chaArgumentation.Size = new System.Drawing.Size(287, 100);
            this.chaArgumentation.TabIndex = 1;
            this.chaArgumentation.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            // 
            // aptArgumentation
            // 
            this.aptArgumentation.Location = new System.Drawing.Point(0, 0);
            this.aptArgumentation.Name = "aptArgumentation";
            this.aptArgumentation.Size = new System.Drawing.Size(287, 103);
            this.aptArgumentation.TabIndex = 0;
            // 
            // paArgumentationDone
            // 
            this.paArgumentationDone.Controls.Add(this.lvArgumentationDone);
            this.paArgumentationDone.Controls.Add(this.label2);
            this.paArgumentationDone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paArgumentationDone.Location = new System.Drawing.Point(0, 0);
            this.paArgumentationDone.Name = "paArgumentationDone";
            this.paArgumentationDone.Size = new System.Drawing.Size(780, 273);
            this.paArgumentationDone.TabIndex = 0;
            this.paArgumentationDone.Resize += new System.EventHandler(this.paArgumentationDone_Resize);
            // 
            // lvArgumentationDone
            // 
            this.lvArgumentationDone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chArgumentationDoneDocumentKey,
            this.chArgumentationDoneDocumentTitle,
            this.chArgumentationDoneWordCount,
            this.chArgumentationDoneTime,
            this.chArgumentationDoneExpectedTime,
            this.chArgumentationDoneTimeDev,
            this.chArgumentationDoneTimeDevRel,
            this.chArgumentationDoneWordsPerHour,
            this.chArgumentationDoneWordsPerHourDev,
            this.chArgumentationDoneWordsPerHourDevRel});
            this.lvArgumentationDone.FullRowSelect = true;
            this.lvArgumentationDone.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvArgumentationDone.LargeImageList = this.imglsMain;
            this.lvArgumentationDone.Location = new System.Drawing.Point(0, 18);
            this.lvArgumentationDone.Name = "lvArgumentationDone";
            this.lvArgumentationDone.Size = new System.Drawing.Size(740, 220);
            this.lvArgumentationDone.SmallImageList = this.imglsMain;
            this.lvArgumentationDone.TabIndex = 1;
            this.lvArgumentationDone.UseCompatibleStateImageBehavior = false;
            this.lvArgumentationDone.View = System.Windows.Forms.View.Details;
            this.lvArgumentationDone.SelectedIndexChanged += new System.EventHandler(this.lvArgumentationDone_SelectedIndexChanged);
            this.lvArgumentationDone.DoubleClick += new System.EventHandler(this.lvArgumentationDone_DoubleClick);
            // 
            // chArgumentationDoneDocumentKey
            // 
            this.chArgumentationDoneDocumentKey.Text = "Key";
            // 
            // chArgumentationDoneDocumentTitle
            // 
            this.chArgumentationDoneDocumentTitle.Text = "Title";
            // 
            // chArgumentationDoneWordCount
            // 
            this.chArgumentationDoneWordCount.Text = "Words";
            this.chArgumentationDoneWordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chArgumentationDoneTime
            // 
            this.chArgumentationDoneTime.Text = "Time";
            this.chArgumentationDoneTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chArgumentationDoneExpectedTime
            // 
            this.chArgumentationDoneExpectedTime.Text = "Expected time";
            this.chArgumentationDoneExpectedTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chArgumentationDoneTimeDev
            // 
            this.chArgumentationDoneTimeDev.Text = "Deviation";
            this.chArgumentationDoneTimeDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chArgumentationDoneTimeDevRel
            // 
            this.chArgumentationDoneTimeDevRel.Text = "Relative";
            this.chArgumentationDoneTimeDevRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chArgumentationDoneWordsPerHour
            // 
            this.chArgumentationDoneWordsPerHour.Text = "Words/hour";
            this.chArgumentationDoneWordsPerHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chArgumentationDoneWordsPerHourDev
            // 
            this.chArgumentationDoneWordsPerHourDev.Text = "Deviation";
            this.chArgumentationDoneWordsPerHourDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chArgumentationDoneWordsPerHourDevRel
            // 
            this.chArgumentationDoneWordsPerHourDevRel.Text = "Relative";
            this.chArgumentationDoneWordsPerHourDevRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Done";
            // 
            // tapAgency
            // 
            this.tapAgency.Controls.Add(this.splAgency);
            this.tapAgency.Location = new System.Drawing.Point(4, 24);
            this.tapAgency.Name = "tapAgency";
            this.tapAgency.Padding = new System.Windows.Forms.Padding(3);
            this.tapAgency.Size = new System.Drawing.Size(786, 487);
            this.tapAgency.TabIndex = 2;
            this.tapAgency.Text = "Agency analysis";
            this.tapAgency.UseVisualStyleBackColor = true;
            // 
            // splAgency
            // 
            this.splAgency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splAgency.Location = new System.Drawing.Point(3, 3);
            this.splAgency.Name = "splAgency";
            this.splAgency.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splAgency.Panel1.Controls.Add(this.splAgencyTop);
            this.splAgency.Panel2.Controls.Add(this.paAgencyDone);
            this.splAgency.Size = new System.Drawing.Size(780, 481);
            this.splAgency.SplitterDistance = 204;
            this.splAgency.TabIndex = 1;
            // 
            // splAgencyTop
            // 
            this.splAgencyTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splAgencyTop.Location = new System.Drawing.Point(0, 0);
            this.splAgencyTop.Name = "splAgencyTop";
            this.splAgencyTop.Panel1.Controls.Add(this.paAgencyPending);
            this.splAgencyTop.Panel2.Controls.Add(this.paAgencySummary);
            this.splAgencyTop.Size = new System.Drawing.Size(780, 204);
            this.splAgencyTop.SplitterDistance = 410;
            this.splAgencyTop.TabIndex = 0;
            // 
            // paAgencyPending
            // 
            this.paAgencyPending.Controls.Add(this.lvAgencyPending);
            this.paAgencyPending.Controls.Add(this.label3);
            this.paAgencyPending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paAgencyPending.Location = new System.Drawing.Point(0, 0);
            this.paAgencyPending.Name = "paAgencyPending";
            this.paAgencyPending.Size = new System.Drawing.Size(410, 204);
            this.paAgencyPending.TabIndex = 0;
            this.paAgencyPending.Resize += new System.EventHandler(this.paAgencyPending_Resize);
            // 
            // lvAgencyPending
            // 
            this.lvAgencyPending.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAgencyPendingDocumentKey,
            this.chAgencyPendingDocumentTitle,
            this.chAgencyPendingWordCount,
            this.chAgencyPendingExpectedTime});
            this.lvAgencyPending.FullRowSelect = true;
            this.lvAgencyPending.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAgencyPending.LargeImageList = this.imglsMain;
            this.lvAgencyPending.Location = new System.Drawing.Point(0, 18);
            this.lvAgencyPending.Name = "lvAgencyPending";
            this.lvAgencyPending.Size = new System.Drawing.Size(371, 166);
            this.lvAgencyPending.SmallImageList = this.imglsMain;
            this.lvAgencyPending.TabIndex = 1;
            this.lvAgencyPending.UseCompatibleStateImageBehavior = false;
            this.lvAgencyPending.View = System.Windows.Forms.View.Details;
            this.lvAgencyPending.SelectedIndexChanged += new System.EventHandler(this.lvAgencyPending_SelectedIndexChanged);
            this.lvAgencyPending.DoubleClick += new System.EventHandler(this.lvAgencyPending_DoubleClick);
            // 
            // chAgencyPendingDocumentKey
            // 
            this.chAgencyPendingDocumentKey.Text = "Key";
            // 
            // chAgencyPendingDocumentTitle
            // 
            this.chAgencyPendingDocumentTitle.Text = "Title";
            // 
            // chAgencyPendingWordCount
            // 
            this.chAgencyPendingWordCount.Text = "Words";
            this.chAgencyPendingWordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAgencyPendingExpectedTime
            // 
            this.chAgencyPendingExpectedTime.Text = "Expected time";
            this.chAgencyPendingExpectedTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Pending";
            // 
            // paAgencySummary
            // 
            this.paAgencySummary.Controls.Add(this.chaAgency);
            this.paAgencySummary.Controls.Add(this.aptAgency);
            this.paAgencySummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paAgencySummary.Location = new System.Drawing.Point(0, 0);
            this.paAgencySummary.Name = "paAgencySummary";
            this.paAgencySummary.Size = new System.Drawing.Size(366, 204);
            this.paAgencySummary.TabIndex = 4;
            this.paAgencySummary.Resize += new System.EventHandler(this.paAgencySummary_Resize);
            // 
            // chaAgency
            // 
            this.chaAgency.Legend.LegendID = -1;
            this.chaAgency.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaAgency.Location = new System.Drawing.Point(0, 109);
            this.chaAgency.Name = "chaAgency";
            series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            nestedDoughnutSeriesLabel5.TextPattern = "{V:N0}";
            series5.Label = nestedDoughnutSeriesLabel5;
            series5.LegendTextPattern = "{A}";
            series5.Name = "Document Count";
            series5.SeriesID = 0;
            series5.ToolTipPointPattern = "{S}\n{A} : {V:N0} ({VP:0.00%})";
            nestedDoughnutSeriesView5.Rotation = -90;
            nestedDoughnutSeriesView5.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            series5.View = nestedDoughnutSeriesView5;
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            nestedDoughnutSeriesLabel6.TextPattern = "{V:N0}";
            series6.Label = nestedDoughnutSeriesLabel6;
            series6.Name = "Word Count";
            series6.SeriesID = 0;
            series6.ShowInLegend = false;
            series6.ToolTipPointPattern = "{S}\n{A} : {V:N0} ({VP:0.00%})";
            nestedDoughnutSeriesView6.Rotation = -90;
            nestedDoughnutSeriesView6.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            series6.View = nestedDoughnutSeriesView6;
            this.chaAgency.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5,
        series6};
            this.chaAgency.Size = new System.Drawing.Size(287, 100);
            this.chaAgency.TabIndex = 1;
            this.chaAgency.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            // 
            // aptAgency
            // 
            this.aptAgency.Location = new System.Drawing.Point(0, 0);
            this.aptAgency.Name = "aptAgency";
            this.aptAgency.Size = new System.Drawing.Size(287, 103);
            this.aptAgency.TabIndex = 0;
            // 
            // paAgencyDone
            // 
            this.paAgencyDone.Controls.Add(this.lvAgencyDone);
            this.paAgencyDone.Controls.Add(this.label4);
            this.paAgencyDone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paAgencyDone.Location = new System.Drawing.Point(0, 0);
            this.paAgencyDone.Name = "paAgencyDone";
            this.paAgencyDone.Size = new System.Drawing.Size(780, 273);
            this.paAgencyDone.TabIndex = 0;
            this.paAgencyDone.Resize += new System.EventHandler(this.paAgencyDone_Resize);
            // 
            // lvAgencyDone
            // 
            this.lvAgencyDone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAgencyDoneDocumentKey,
            this.chAgencyDoneDocumentTitle,
            this.chAgencyDoneWordCount,
            this.chAgencyDoneTime,
            this.chAgencyDoneExpectedTime,
            this.chAgencyDoneTimeDev,
            this.chAgencyDoneTimeDevRel,
            this.chAgencyDoneWordsPerHour,
            this.chAgencyDoneWordsPerHourDev,
            this.chAgencyDoneWordsPerHourDevRel});
            this.lvAgencyDone.FullRowSelect = true;
            this.lvAgencyDone.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAgencyDone.LargeImageList = this.imglsMain;
            this.lvAgencyDone.Location = new System.Drawing.Point(0, 18);
            this.lvAgencyDone.Name = "lvAgencyDone";
            this.lvAgencyDone.Size = new System.Drawing.Size(740, 220);
            this.lvAgencyDone.SmallImageList = this.imglsMain;
            this.lvAgencyDone.TabIndex = 1;
            this.lvAgencyDone.UseCompatibleStateImageBehavior = false;
            this.lvAgencyDone.View = System.Windows.Forms.View.Details;
            this.lvAgencyDone.SelectedIndexChanged += new System.EventHandler(this.lvAgencyDone_SelectedIndexChanged);
            this.lvAgencyDone.DoubleClick += new System.EventHandler(this.lvAgencyDone_DoubleClick);
            // 
            // chAgencyDoneDocumentKey
            // 
            this.chAgencyDoneDocumentKey.Text = "Key";
            // 
            // chAgencyDoneDocumentTitle
            // 
            this.chAgencyDoneDocumentTitle.Text = "Title";
            // 
            // chAgencyDoneWordCount
            // 
            this.chAgencyDoneWordCount.Text = "Words";
            this.chAgencyDoneWordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAgencyDoneTime
            // 
            this.chAgencyDoneTime.Text = "Time";
            this.chAgencyDoneTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAgencyDoneExpectedTime
            // 
            this.chAgencyDoneExpectedTime.Text = "Expected time";
            this.chAgencyDoneExpectedTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAgencyDoneTimeDev
            // 
            this.chAgencyDoneTimeDev.Text = "Deviation";
            this.chAgencyDoneTimeDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAgencyDoneTimeDevRel
            // 
            this.chAgencyDoneTimeDevRel.Text = "Relative";
            this.chAgencyDoneTimeDevRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAgencyDoneWordsPerHour
            // 
            this.chAgencyDoneWordsPerHour.Text = "Words/hour";
            this.chAgencyDoneWordsPerHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAgencyDoneWordsPerHourDev
            // 
            this.chAgencyDoneWordsPerHourDev.Text = "Deviation";
            this.chAgencyDoneWordsPerHourDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAgencyDoneWordsPerHourDevRel
            // 
            this.chAgencyDoneWordsPerHourDevRel.Text = "Relative";
            this.chAgencyDoneWordsPerHourDevRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Done";
            // 
            // tsMain4
            // 
            this.tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbuNav});
            this.tsMain4.Location = new System.Drawing.Point(0, 288);
            this.tsMain4.Name = "tsMain4";
            this.tsMain4.Size = new System.Drawing.Size(800, 25);
            this.tsMain4.TabIndex = 14;
            this.tsMain4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuNav
            // 
            this.tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuNav.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
            this.tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuNav.Name = "tsbuNav";
            this.tsbuNav.Size = new System.Drawing.Size(23, 22);
            this.tsbuNav.ToolTipText = "Navigate to the selected element";
            this.tsbuNav.Click += new System.EventHandler(this.tsbuNav_Click);
            // 
            // PageAnalyserAnalysisProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain4);
            this.Name = "PageAnalyserAnalysisProgress";
            this.Controls.SetChildIndex(this.tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tapOntology.ResumeLayout(false);
            this.splOntology.Panel1.ResumeLayout(false);
            this.splOntology.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splOntology)).EndInit();
            this.splOntology.ResumeLayout(false);
            this.splOntologyTop.Panel1.ResumeLayout(false);
            this.splOntologyTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splOntologyTop)).EndInit();
            this.splOntologyTop.ResumeLayout(false);
            this.paOntologyPending.ResumeLayout(false);
            this.paOntologyPending.PerformLayout();
            this.paOntologySummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaOntology)).EndInit();
            this.paOntologyDone.ResumeLayout(false);
            this.paOntologyDone.PerformLayout();
            this.tapArgumentation.ResumeLayout(false);
            this.splArgumentation.Panel1.ResumeLayout(false);
            this.splArgumentation.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splArgumentation)).EndInit();
            this.splArgumentation.ResumeLayout(false);
            this.splArgumentationTop.Panel1.ResumeLayout(false);
            this.splArgumentationTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splArgumentationTop)).EndInit();
            this.splArgumentationTop.ResumeLayout(false);
            this.paArgumentationPending.ResumeLayout(false);
            this.paArgumentationPending.PerformLayout();
            this.paArgumentationSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaArgumentation)).EndInit();
            this.paArgumentationDone.ResumeLayout(false);
            this.paArgumentationDone.PerformLayout();
            this.tapAgency.ResumeLayout(false);
            this.splAgency.Panel1.ResumeLayout(false);
            this.splAgency.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splAgency)).EndInit();
            this.splAgency.ResumeLayout(false);
            this.splAgencyTop.Panel1.ResumeLayout(false);
            this.splAgencyTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splAgencyTop)).EndInit();
            this.splAgencyTop.ResumeLayout(false);
            this.paAgencyPending.ResumeLayout(false);
            this.paAgencyPending.PerformLayout();
            this.paAgencySummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nestedDoughnutSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaAgency)).EndInit();
            this.paAgencyDone.ResumeLayout(false);
            this.paAgencyDone.PerformLayout();
            this.tsMain4.ResumeLayout(false);
            this.tsMain4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the non-control components; imglsMain is created into it and disposed with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its SelectedTab Name is what GetSelectedDocuments switches on, and changing tabs calls
        /// RefreshUI through SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        /// <summary>
        /// The designer sets this tab's Name to "tapOntology", which must stay equal to the field
        /// name for GetSelectedDocuments to find it.
        /// </summary>
        private System.Windows.Forms.TabPage tapOntology;
        /// <summary>
        /// Its Name must equal the field name, as for the ontology tab.
        /// </summary>
        private System.Windows.Forms.TabPage tapArgumentation;
        /// <summary>
        /// Its Name must equal the field name, as for the ontology tab.
        /// </summary>
        private System.Windows.Forms.TabPage tapAgency;
        /// <summary>
        /// A horizontal split with the pending list and summary on top and the done list below,
        /// starting with 204 pixels for the top.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splArgumentation;
        private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splArgumentationTop;
        private System.Windows.Forms.Panel paArgumentationPending;
        private System.Windows.Forms.Panel paArgumentationDone;
        /// <summary>
        /// The bold "Pending" heading at the top of the panel. The list below starts at Top 18 to
        /// clear it.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Rows are KeyValuePair of Document and DocumentExpectationRecord, as set up by
        /// PrepareForEntities in SetUp.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterListView lvArgumentationPending;
        /// <summary>
        /// Rows are KeyValuePair of Document and DoneDocumentRecord. GetSelectedDocuments must use
        /// the same pair type.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterListView lvArgumentationDone;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Receives done, pending and total counts plus the effort record in ShowData, and its
        /// width follows the summary panel.
        /// </summary>
        private AnalysisProgressTable aptArgumentation;
        /// <summary>
        /// Holds the "Document Count" and "Word Count" series that ShowData looks up by name.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chaArgumentation;
        /// <summary>
        /// Shared by all six lists as both small and large image list. It is filled and scaled
        /// through m_bimglsMain.
        /// </summary>
        private System.Windows.Forms.ImageList imglsMain;
        private System.Windows.Forms.ColumnHeader chArgumentationPendingDocumentKey;
        private System.Windows.Forms.ColumnHeader chArgumentationPendingDocumentTitle;
        private System.Windows.Forms.ColumnHeader chArgumentationPendingWordCount;
        private System.Windows.Forms.ColumnHeader chArgumentationPendingExpectedTime;
        private System.Windows.Forms.ColumnHeader chArgumentationDoneDocumentKey;
        private System.Windows.Forms.ColumnHeader chArgumentationDoneDocumentTitle;
        private System.Windows.Forms.ColumnHeader chArgumentationDoneWordCount;
        private System.Windows.Forms.ColumnHeader chArgumentationDoneTime;
        /// <summary>
        /// Its values come from m_ana.DocumentExpectations, not from the row's own record.
        /// </summary>
        private System.Windows.Forms.ColumnHeader chArgumentationDoneExpectedTime;
        private System.Windows.Forms.ColumnHeader chArgumentationDoneTimeDev;
        private System.Windows.Forms.ColumnHeader chArgumentationDoneTimeDevRel;
        private System.Windows.Forms.ColumnHeader chArgumentationDoneWordsPerHour;
        private System.Windows.Forms.ColumnHeader chArgumentationDoneWordsPerHourDev;
        private System.Windows.Forms.ColumnHeader chArgumentationDoneWordsPerHourDevRel;
        /// <summary>
        /// The summary panel's resize handler stretches the table and chart to its client size.
        /// </summary>
        private System.Windows.Forms.Panel paArgumentationSummary;
        /// <summary>
        /// Hidden in the designer. Its separator and navigation button reach the page through
        /// MergeToolStrip in the constructor.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsMain4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Enabled by RefreshUI only when GetSelectedDocuments returns something, and clicked by
        /// the list double-click handlers too.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbuNav;
        private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splAgency;
        private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splAgencyTop;
        private System.Windows.Forms.Panel paAgencyPending;
        /// <summary>
        /// Filled in ShowData from AgencyPendingDocumentExpectations, in the order given by
        /// SortCorpusElements.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterListView lvAgencyPending;
        private System.Windows.Forms.ColumnHeader chAgencyPendingDocumentKey;
        private System.Windows.Forms.ColumnHeader chAgencyPendingDocumentTitle;
        private System.Windows.Forms.ColumnHeader chAgencyPendingWordCount;
        private System.Windows.Forms.ColumnHeader chAgencyPendingExpectedTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel paAgencySummary;
        /// <summary>
        /// Set up like the other charts: the word ring has ShowInLegend turned off, so the legend
        /// shows only document arguments.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chaAgency;
        private AnalysisProgressTable aptAgency;
        private System.Windows.Forms.Panel paAgencyDone;
        /// <summary>
        /// Filled from AgencyDoneDocuments, and its expected-time column reads
        /// DocumentExpectations.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterListView lvAgencyDone;
        private System.Windows.Forms.ColumnHeader chAgencyDoneDocumentKey;
        private System.Windows.Forms.ColumnHeader chAgencyDoneDocumentTitle;
        private System.Windows.Forms.ColumnHeader chAgencyDoneWordCount;
        private System.Windows.Forms.ColumnHeader chAgencyDoneTime;
        private System.Windows.Forms.ColumnHeader chAgencyDoneExpectedTime;
        private System.Windows.Forms.ColumnHeader chAgencyDoneTimeDev;
        private System.Windows.Forms.ColumnHeader chAgencyDoneTimeDevRel;
        private System.Windows.Forms.ColumnHeader chAgencyDoneWordsPerHour;
        private System.Windows.Forms.ColumnHeader chAgencyDoneWordsPerHourDev;
        private System.Windows.Forms.ColumnHeader chAgencyDoneWordsPerHourDevRel;
        private System.Windows.Forms.Label label4;
        private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splOntology;
        private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splOntologyTop;
        private System.Windows.Forms.Panel paOntologyPending;
        /// <summary>
        /// Filled from OntologyPendingDocumentExpectations, and its Resize handler keeps it filling
        /// the panel.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterListView lvOntologyPending;
        private System.Windows.Forms.ColumnHeader chOntologyPendingDocumentKey;
        private System.Windows.Forms.ColumnHeader chOntologyPendingDocumentTitle;
        private System.Windows.Forms.ColumnHeader chOntologyPendingWordCount;
        private System.Windows.Forms.ColumnHeader chOntologyPendingExpectedTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel paOntologySummary;
        /// <summary>
        /// Both series use Rotation -90 and a clockwise sweep, so Done and Pending start at the
        /// same angle on both rings.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chaOntology;
        private AnalysisProgressTable aptOntology;
        private System.Windows.Forms.Panel paOntologyDone;
        /// <summary>
        /// Filled from OntologyDoneDocuments, and a double-click navigates through tsbuNav.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterListView lvOntologyDone;
        private System.Windows.Forms.ColumnHeader chOntologyDoneDocumentKey;
        private System.Windows.Forms.ColumnHeader chOntologyDoneDocumentTitle;
        private System.Windows.Forms.ColumnHeader chOntologyDoneWordCount;
        private System.Windows.Forms.ColumnHeader chOntologyDoneTime;
        private System.Windows.Forms.ColumnHeader chOntologyDoneExpectedTime;
        private System.Windows.Forms.ColumnHeader chOntologyDoneTimeDev;
        private System.Windows.Forms.ColumnHeader chOntologyDoneTimeDevRel;
        private System.Windows.Forms.ColumnHeader chOntologyDoneWordsPerHour;
        private System.Windows.Forms.ColumnHeader chOntologyDoneWordsPerHourDev;
        private System.Windows.Forms.ColumnHeader chOntologyDoneWordsPerHourDevRel;
        private System.Windows.Forms.Label label6;

        #endregion
    }
}
