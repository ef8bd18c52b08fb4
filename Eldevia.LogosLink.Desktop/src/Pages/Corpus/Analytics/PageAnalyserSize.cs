/*
 * Shows corpus size statistics as seven charts. The statistics are document, sentence, word,
 * non-stop word, character, word-forming character and storage byte counts. The charts group them
 * by folder, label, topic, author and collection, plus linked theme and agent when the analyser
 * has a reference context. SetUp registers the export menu commands, scales the charts for the
 * display DPI, creates the SizeAnalyser and fills the two depth selectors. ShowData reads the
 * analyser's per-element size records and hands each chart to ShowResults_ByX, which rebuilds its
 * series. Depth changes and the value-label toggle both re-run ShowData, so every redraw rebuilds
 * all charts from the analyser's stored results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Size;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.Basics.Infrastructure;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal partial class PageAnalyserSize : PageAnalyserCorpus
    {
        /// <summary>
        /// Created in SetUp from the loaded corpus and exposed to the base page through the
        /// Analyser property; ShowData reads its result dictionaries and the data exporters call
        /// its Compose methods.
        /// </summary>
        private SizeAnalyser m_ana;
        /// <summary>
        /// Chart size before DPI scaling; it is static and never modified, so every page starts
        /// from the same base size.
        /// </summary>
        private static Size km_szChart = new Size(600, 500);

        /// <summary>
        /// The designer builds the charts and toolbar controls first, then tsMain4 is merged into
        /// the page's tool strip.
        /// </summary>
        public PageAnalyserSize()
        {
            InitializeComponent();

            MergeToolStrip(tsMain4);

        } // PageAnalyserSize
        #region Overriden members
        /// <summary>
        /// Runs before any ShowData call, since it creates m_ana and the depth selector items that
        /// ShowData reads.
        /// </summary>
        internal override void SetUp(LoadedCorpus lcor)
        {
            // The two flags are passed to the base set-up; the matching MakeChartsLarger,
            // MakeChartsSmaller and ToggleChartValues overrides are defined further down.
            SetUp(lcor, strTitle: $"Size Analytics", bAllowChartResize: true, bAllowChartToggleValues: true);

            // Collects only the theme and agent exporters (data and chart, four items in total),
            // so they can be hidden together when there is no reference context.
            List<ToolStripMenuItem> lTabularExporters = new(4);

            AddExportCommand("Size by Folder Data", img: null,
                             ac: ExportSizeByFolderData);
            AddExportCommand("Size by Label Data", img: null,
                             ac: ExportSizeByLabelData);
            AddExportCommand("Size by Topic Data", img: null,
                             ac: ExportSizeByTopicData);
            AddExportCommand("Size by Author Data", img: null,
                             ac: ExportSizeByAuthorData);
            AddExportCommand("Size by Collection Data", img: null,
                             ac: ExportSizeByCollectionData);
            lTabularExporters.Add(AddExportCommand("Size by Theme Data", img: null,
                                                   ac: ExportSizeByThemeData));
            lTabularExporters.Add(AddExportCommand("Size by Agent Data", img: null,
                                                   ac: ExportSizeByAgentData));

            // Splits the menu into the tabular data exports above and the chart image exports
            // below.
            AddExportSeparator();

            AddExportCommand("Size by Folder Chart", img: null,
                             ac: ExportSizeByFolderChart);
            AddExportCommand("Size by Label Chart", img: null,
                             ac: ExportSizeByLabelChart);
            AddExportCommand("Size by Topic Chart", img: null,
                             ac: ExportSizeByTopicChart);
            AddExportCommand("Size by Author Chart", img: null,
                             ac: ExportSizeByAuthorChart);
            AddExportCommand("Size by Collection Chart", img: null,
                             ac: ExportSizeByCollectionChart);
            lTabularExporters.Add(AddExportCommand("Size by Theme Chart", img: null,
                                                   ac: ExportSizeByThemeChart));
            lTabularExporters.Add(AddExportCommand("Size by Agent Chart", img: null,
                                                   ac: ExportSizeByAgentChart));


            // Gestion du facteur d'échelle.
            DpiScaler dpisc = new DpiScaler(0, DeviceDpi);
            // Scales width and height by the DPI factor, then truncates to whole pixels; a factor
            // of 1.25 turns 600x500 into 750x625.
            Size szChart = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();

            // All seven charts get the same scaled size, including the theme and agent charts that
            // may be hidden later.
            chaByFolder.Size = szChart;
            chaByLabel.Size = szChart;
            chaByTopic.Size = szChart;
            chaByAuthor.Size = szChart;
            chaByCollection.Size = szChart;
            chaByTheme.Size = szChart;
            chaByAgent.Size = szChart;

            // m_lcor is read here, after the base SetUp call that received lcor.
            m_ana = new SizeAnalyser(cor: m_lcor.Corpus);

            // Offers every depth from 0 to the deepest folder's depth, as boxed ints; a deepest
            // depth of 3 gives the items 0, 1, 2, 3.
            tscbFolderMaxDepth.Items.AddRange(Enumerable.Cast<object>(Enumerable.Range(0, 1 + Enumerable.Max(lcor.Corpus.AllFolders, fo => fo.Depth))).ToArray());
            // Defaults to depth 1 when the corpus has folders below the top level, otherwise to 0,
            // the only item.
            if (tscbFolderMaxDepth.Items.Count >= 2)
                tscbFolderMaxDepth.SelectedIndex = 1;
            else
                tscbFolderMaxDepth.SelectedIndex = 0;

            // With no topics the topic selector stays empty, so its SelectedItem is null in
            // ShowData.
            if (lcor.Corpus.AllTopics.Count > 0)
            {
                // Same depth range as for folders, but the default selection is depth 0.
                tscbTopicMaxDepth.Items.AddRange(Enumerable.Cast<object>(Enumerable.Range(0, 1 + Enumerable.Max(lcor.Corpus.AllTopics, to => to.Depth))).ToArray());
                tscbTopicMaxDepth.SelectedIndex = 0;
            } // If
                        
            // Without a reference context there are no theme or agent results, so their exporters
            // are hidden.
            if (m_ana.ReferenceContext == null)
            {
                lTabularExporters.ForEach(tsmi => tsmi.Visible = false);
            } // If

            // The theme and agent charts are shown only when a reference context exists, matching
            // the guard in ShowData.
            chaByTheme.Visible = chaByAgent.Visible = m_ana.ReferenceContext != null;

        } // SetUp

        /// <summary>
        /// Base image name for this page, handed to the base class.
        /// </summary>
        protected override string GetBaseImageName() => "CorpusSize";

        /// <summary>
        /// Lets the base page reach the size analyser, whose Status gates ShowData.
        /// </summary>
        protected override Analyser Analyser => m_ana;

        /// <summary>
        /// Returns after the base call unless the analysis finished successfully, leaving the
        /// charts as they were. Folders and topics are filtered to depth at most the selected
        /// maximum. An element exactly at that depth charts the second component of its size tuple;
        /// shallower elements chart the first. With a maximum of 1, a depth-0 folder uses Item1 and
        /// a depth-1 folder uses Item2. Other groupings chart one SizeRecord per element.
        /// </summary>
        protected internal override void ShowData()
        {
            base.ShowData();

            if (Analyser.Status != AnalyserStatus.FinishedSuccess)
                return;

            // The folder selector always holds a selection after SetUp, so the unboxing cast has a
            // value.
            int iFolderMaxDepth = (int) tscbFolderMaxDepth.SelectedItem;
            // Nullable because the topic selector may be empty; a null maximum makes the lifted
            // comparison to.Depth <= null false for every topic, so the topic chart ends up with
            // no points.
            Int32? oTopicMaxDepth = (Int32?) tscbTopicMaxDepth.SelectedItem;

            // By Folder
            ShowResults_ByX<Folder>(cha: chaByFolder,
                            its: m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveFolders.Where(fo => fo.Depth <= iFolderMaxDepth)).Cast<Folder>(),
                            funcGetSizeData: (fo => fo.Depth == iFolderMaxDepth? m_ana.SizesByFolder[fo].Item2: m_ana.SizesByFolder[fo].Item1),
                            funcGetLabel: m_lcor.CorpusElementToDisplay);

            // By Label
            ShowResults_ByX<CorpusEngine.Label>(cha: chaByLabel, 
                            its: m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveLabels).Cast<CorpusEngine.Label>(), 
                            funcGetSizeData: (la => m_ana.SizesByLabel[la]), 
                            funcGetLabel: m_lcor.CorpusElementToDisplay);

            // By Topic
            ShowResults_ByX<Topic>(cha: chaByTopic, 
                            its: m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveTopics.Where(to => to.Depth <= oTopicMaxDepth)).Cast<Topic>(), 
                            funcGetSizeData: (to => to.Depth == oTopicMaxDepth ? m_ana.SizesByTopic[to].Item2 : m_ana.SizesByTopic[to].Item1), 
                            funcGetLabel: m_lcor.CorpusElementToDisplay);

            // By Author
            ShowResults_ByX<Author>(cha: chaByAuthor, 
                            its: m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveAuthors).Cast<Author>(), 
                            funcGetSizeData: (la => m_ana.SizesByAuthor[la]), 
                            funcGetLabel: m_lcor.CorpusElementToDisplay);

            // By Collection
            ShowResults_ByX(cha: chaByCollection, 
                            its: m_lcor.Corpus.Collections.OrderBy(col => col.Name),
                            funcGetSizeData: (col => m_ana.SizesByCollection[col]), 
                            funcGetLabel: UiUtils.CollectionToDisplay);

            // By Linked Theme
            if (m_ana.ReferenceContext != null)
            {
                // Themes and agents are sorted by the default context's view-by setting. Their
                // labels include the context and, depending on settings, identifiers.
                ShowResults_ByX(cha: chaByTheme,
                                its: UiUtils.SortThemes(ths: m_ana.ReferenceContext.Themes,
                                                        cxvby: ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy),
                                funcGetSizeData: (th => m_ana.SizesByLinkedTheme[th]),
                                funcGetLabel: th => UiUtils.ThemeToDisplay(th: th,
                                                                                           bShowIdentifiers: ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
                                                                                           bShowContext: true));

                // By Linked Agent
                ShowResults_ByX(cha: chaByAgent,
                                its: UiUtils.SortAgents(ags: m_ana.ReferenceContext.Agents,
                                                        cxvby: ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy),
                                funcGetSizeData: (ag => m_ana.SizesByLinkedAgent[ag]),
                                funcGetLabel: ag => UiUtils.AgentToDisplay(ag: ag,
                                                                             bShowIdentifiers: ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
                                                                             bShowContext: true));
            } // If
        } // ShowData

        /// <summary>
        /// Rebuilds one chart's seven fixed series, looked up by name, from the given elements.
        /// Each element adds one point to each series, using its display label as the argument and
        /// the matching SizeRecord count as the value. Points are added in enumeration order, so
        /// the caller's sorting sets the axis order.
        /// </summary>
        private void ShowResults_ByX<T>(ChartControl cha, IEnumerable<T> its, Func<T, SizeRecord> funcGetSizeData, Func<T, String> funcGetLabel) where T: Item
        {
            // Label visibility follows the toggle button on each call, which is why toggling
            // values only needs to redraw.
            cha.Series.ForEach(se => ((SeriesBase) se).LabelsVisibility = tsbuChartToggleValues.Checked? DefaultBoolean.True: DefaultBoolean.False);

            DevExpress.XtraCharts.Series serDocCount = cha.Series["Document Count"],
                                         serSentCount = cha.Series["Sentence Count"],
                                         serWordCount = cha.Series["Word Count"],
                                         serNSWordCount = cha.Series["Non-Stop Word Count"],
                                         serCharCount = cha.Series["Character Count"],
                                         serWFCharCount = cha.Series["Word-Forming Character Count"],
                                         serByteCount = cha.Series["Storage Byte Count"];

            // ShowData runs again on every depth change and toggle, so old points are cleared
            // first; otherwise each redraw would append a duplicate set.
            serDocCount.Points.Clear();
            serSentCount.Points.Clear();
            serWordCount.Points.Clear();
            serNSWordCount.Points.Clear();
            serCharCount.Points.Clear();
            serWFCharCount.Points.Clear();
            serByteCount.Points.Clear();

            // An empty element sequence leaves every series with no points.
            foreach (T it in its)
            {
                // Each element's record comes from the caller's lookup into the analyser's
                // dictionaries.
                SizeRecord sr = funcGetSizeData(it);
                String stLabel = funcGetLabel(it);

                serDocCount.Points.AddPoint(stLabel, sr.DocumentCount);
                serSentCount.Points.AddPoint(stLabel, sr.SentenceCount);
                serWordCount.Points.AddPoint(stLabel, sr.WordCount);
                serNSWordCount.Points.AddPoint(stLabel, sr.NSWordCount);
                serCharCount.Points.AddPoint(stLabel, sr.CharacterCount);
                serWFCharCount.Points.AddPoint(stLabel, sr.WordFormingCharacterCount);
                serByteCount.Points.AddPoint(stLabel, sr.StorageByteCount);
            } // foreach
        } // ShowResults_ByX

        /// <summary>
        /// Enlarges all seven charts, including any hidden theme and agent charts.
        /// </summary>
        protected override void MakeChartsLarger()
        {
            UiUtils.MakeLarger(chaByFolder);
            UiUtils.MakeLarger(chaByLabel);
            UiUtils.MakeLarger(chaByTopic);
            UiUtils.MakeLarger(chaByAuthor);
            UiUtils.MakeLarger(chaByCollection);
            UiUtils.MakeLarger(chaByTheme);
            UiUtils.MakeLarger(chaByAgent);
        } // MakeChartsLarger

        /// <summary>
        /// Shrinks all seven charts, hidden ones included, mirroring MakeChartsLarger.
        /// </summary>
        protected override void MakeChartsSmaller()
        {
            UiUtils.MakeSmaller(chaByFolder);
            UiUtils.MakeSmaller(chaByLabel);
            UiUtils.MakeSmaller(chaByTopic);
            UiUtils.MakeSmaller(chaByAuthor);
            UiUtils.MakeSmaller(chaByCollection);
            UiUtils.MakeSmaller(chaByTheme);
            UiUtils.MakeSmaller(chaByAgent);
        } // MakeChartsSmaller

        /// <summary>
        /// Redrawing is enough, because ShowResults_ByX reapplies label visibility from the toggle
        /// button.
        /// </summary>
        protected override void ToggleChartValues() => ShowData();


        #endregion Overriden members
        #region Exporting methods
        /// <summary>
        /// Composes the folder table text from the analyser and saves it; no depth is passed, so
        /// the export does not depend on the folder depth selector.
        /// </summary>
        private void ExportSizeByFolderData()
        {
            String stPayload = m_ana.ComposeSizesByFolderTable();

            ServiceFacade.ExportSaveText(lds: m_lcor,
                                         strTitle: "Corpus Size by Folder",
                                         strText: stPayload);
        } // ExportSizeByFolderData

        /// <summary>
        /// Saves the analyser's label table text under a fixed title.
        /// </summary>
        private void ExportSizeByLabelData()
        {
            String stPayload = m_ana.ComposeSizesByLabelTable();

            ServiceFacade.ExportSaveText(lds: m_lcor,
                                         strTitle: "Corpus Size by Label",
                                         strText: stPayload);
        } // ExportSizeByLabelData

        /// <summary>
        /// Like the folder export, it passes no topic depth to the analyser.
        /// </summary>
        private void ExportSizeByTopicData()
        {
            String stPayload = m_ana.ComposeSizesByTopicTable();

            ServiceFacade.ExportSaveText(lds: m_lcor,
                                         strTitle: "Corpus Size by Topic",
                                         strText: stPayload);
        } // ExportSizeByTopicData

        /// <summary>
        /// Saves the analyser's author table text under a fixed title.
        /// </summary>
        private void ExportSizeByAuthorData()
        {
            String stPayload = m_ana.ComposeSizesByAuthorTable();

            ServiceFacade.ExportSaveText(lds: m_lcor,
                                         strTitle: "Corpus Size by Author",
                                         strText: stPayload);
        } // ExportSizeByAuthorData

        /// <summary>
        /// Saves the analyser's collection table text under a fixed title.
        /// </summary>
        private void ExportSizeByCollectionData()
        {
            String stPayload = m_ana.ComposeSizesByCollectionTable();

            ServiceFacade.ExportSaveText(lds: m_lcor,
                                         strTitle: "Corpus Size by Collection",
                                         strText: stPayload);
        } // ExportSizeByCollectionData

        /// <summary>
        /// Only reachable when a reference context exists, because SetUp hides this command
        /// otherwise.
        /// </summary>
        private void ExportSizeByThemeData()
        {
            String stPayload = m_ana.ComposeSizesByThemeTable();

            ServiceFacade.ExportSaveText(lds: m_lcor,
                                         strTitle: "Corpus Size by Theme",
                                         strText: stPayload);
        } // ExportSizeByThemeData

        /// <summary>
        /// Hidden together with the theme export when there is no reference context.
        /// </summary>
        private void ExportSizeByAgentData()
        {
            String stPayload = m_ana.ComposeSizesByAgentTable();

            ServiceFacade.ExportSaveText(lds: m_lcor,
                                         strTitle: "Corpus Size by Agent",
                                         strText: stPayload);
        } // ExportSizeByAgentData

        /// <summary>
        /// Saves the chart as currently drawn, so the image reflects the selected folder depth and
        /// the value-label setting.
        /// </summary>
        private void ExportSizeByFolderChart() => ServiceFacade.ExportSaveChart(lds: m_lcor,
                                                                                strTitle: "Corpus Size by Folder",
                                                                                cha: chaByFolder);

        /// <summary>
        /// Saves the label chart as it is currently drawn.
        /// </summary>
        private void ExportSizeByLabelChart() => ServiceFacade.ExportSaveChart(lds: m_lcor,
                                                                               strTitle: "Corpus Size by Label",
                                                                               cha: chaByLabel);

        /// <summary>
        /// The image reflects the topic depth selection; with an empty topic selector the chart has
        /// no points.
        /// </summary>
        private void ExportSizeByTopicChart() => ServiceFacade.ExportSaveChart(lds: m_lcor,
                                                                               strTitle: "Corpus Size by Topic",
                                                                               cha: chaByTopic);

        /// <summary>
        /// Saves the author chart as it is currently drawn.
        /// </summary>
        private void ExportSizeByAuthorChart() => ServiceFacade.ExportSaveChart(lds: m_lcor,
                                                                                strTitle: "Corpus Size by Author",
                                                                                cha: chaByAuthor);

        /// <summary>
        /// Saves the collection chart, whose points are ordered by collection name.
        /// </summary>
        private void ExportSizeByCollectionChart() => ServiceFacade.ExportSaveChart(lds: m_lcor,
                                                                                    strTitle: "Corpus Size by Collection",
                                                                                    cha: chaByCollection);

        /// <summary>
        /// Visible only with a reference context, like the theme chart itself.
        /// </summary>
        private void ExportSizeByThemeChart() => ServiceFacade.ExportSaveChart(lds: m_lcor,
                                                                               strTitle: "Corpus Size by Theme",
                                                                               cha: chaByTheme);

        /// <summary>
        /// Visible only with a reference context, like the agent chart itself.
        /// </summary>
        private void ExportSizeByAgentChart() => ServiceFacade.ExportSaveChart(lds: m_lcor,
                                                                               strTitle: "Corpus Size by Agent",
                                                                               cha: chaByAgent);
        #endregion Exporting methods
        #region Control events
        /// <summary>
        /// Redraws every chart, not only the folder chart, because ShowData rebuilds them all.
        /// </summary>
        private void tscbFolderMaxDepth_SelectedIndexChanged(object sender, EventArgs e) => ShowData();

        /// <summary>
        /// Also rebuilds all charts; this handler only fires when topics exist and the selector has
        /// items.
        /// </summary>
        private void tscbTopicMaxDepth_SelectedIndexChanged(object sender, EventArgs e) => ShowData();
        #endregion Control events
    } // PageAnalyserSize
} // Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
