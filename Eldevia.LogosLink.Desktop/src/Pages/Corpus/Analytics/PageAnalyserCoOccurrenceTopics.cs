/*
 * Fills a topic co-occurrence page with five heatmaps that cross topics with folders, labels,
 * other topics, authors and linked agents. SetUp runs the shared page setup and prepares each
 * heatmap. It then registers export commands for each table and chart, plus label heterogeneity,
 * and sizes the charts for the display DPI. ShowData later fills the heatmaps from the analyser,
 * but only once its status is FinishedSuccess. The larger and smaller commands resize all five
 * heatmaps together.
 */
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

using System;
using System.Windows.Forms;
using DevExpress.XtraCharts;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop;

using DevExpress.XtraCharts.Heatmap;

internal partial class PageAnalyserCoOccurrenceTopics : PageAnalyserCoOccurrence
    {
    /// <summary>
    /// Hides the base Analyser behind a cast to CoOccurrenceAnalyser, so any use here throws
    /// InvalidCastException if the page holds another analyser type. A null base value stays null,
    /// which ShowData checks for.
    /// </summary>
    private new Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser)base.Analyser;
    public PageAnalyserCoOccurrenceTopics()
        {
        InitializeComponent();
        } // ctor
    
    internal override void SetUp (LoadedCorpus lcor)
        {
        SetUp (lcor, "Topic Co-Occurrence Analytics");
        // Each heatmap gets the same UiUtils setup with the same flag, so a new heatmap needs this
        // call as well as the size, export, show and resize lines below.
        UiUtils.SetUp (this.hmTopicsFolders, true);
        UiUtils.SetUp (this.hmTopicsLabels, true);
        UiUtils.SetUp (this.hmTopicsTopics, true);
        UiUtils.SetUp (this.hmTopicsAuthors, true);
        UiUtils.SetUp (this.hmTopicsLinkedAgents, true);
        //
        AddExportCommand ("Topic/Folder Co-Occurrence Data", null, () => ExportCoOccurrenceData ("Topic-Folder", this.Analyser.ComposeFolderTopicCoOccurrencesTable ()));
        // These lambdas read the analyser only when the command runs, so each table is composed
        // from the results present at export time, not at setup.
        AddExportCommand ("Topic/Label Co-Occurrence Data", null, () => ExportCoOccurrenceData ("Topic-Label", this.Analyser.ComposeLabelTopicCoOccurrencesTable ()));
        AddExportCommand ("Topic/Topic Co-Occurrence Data", null, () => ExportCoOccurrenceData ("Topic-Topic", this.Analyser.ComposeTopicTopicCoOccurrencesTable ()));
        AddExportCommand ("Topic/Author Co-Occurrence Data", null, () => ExportCoOccurrenceData ("Topic-Author", this.Analyser.ComposeTopicAuthorCoOccurrencesTable ()));
        AddExportCommand ("Topic/Linked Agent Co-Occurrence Data", null, () => ExportCoOccurrenceData ("Topic-Linked Agent", this.Analyser.ComposeTopicLinkedAgentCoOccurrencesTable ()));
        //
        AddExportCommand ("Label Heterogeneity Data", null, () => ExportHeterogeneityData ("Label", this.Analyser.ComposeLabelHeterogeneitiesTable (2)));
        //
        AddExportSeparator ();
        // Chart exports pass the heatmap control itself, so they export whatever ShowData last
        // drew into it.
        AddExportCommand ("Topic/Folder Co-Occurrence Chart", null, () => ExportCoOccurrenceChart ("Topic-Folder", this.hmTopicsFolders));
        AddExportCommand ("Topic/Label Co-Occurrence Chart", null, () => ExportCoOccurrenceChart ("Topic-Label", this.hmTopicsLabels));
        AddExportCommand ("Topic/Topic Co-Occurrence Chart", null, () => ExportCoOccurrenceChart ("Topic-Topic", this.hmTopicsTopics));
        AddExportCommand ("Topic/Author Co-Occurrence Chart", null, () => ExportCoOccurrenceChart ("Topic-Author", this.hmTopicsAuthors));
        AddExportCommand ("Topic/Linked Agent Co-Occurrence Chart", null, () => ExportCoOccurrenceChart ("Topic-Linked Agent", this.hmTopicsLinkedAgents));
        //
        AddExportCommand ("Label Heterogeneity Chart", null, () => ExportHeterogeneityChart ("Label"));
        //
        Eldevia.Basics.WinForms.DpiScaler ds = new (0/*Transform is applied on WinForms objects*/, DeviceDpi);
        // Scales the base chart size by the DPI factor; for example, a 400×300 base at a scaling
        // of 1.5 gives 600×450, and ToSize truncates any fraction. All five heatmaps share this
        // one size, which replaces the 200×200 they start with.
        System.Drawing.Size size = new SizeF(km_szChart.Width * System.Convert.ToSingle (ds.TransformScaling), km_szChart.Height * System.Convert.ToSingle (ds.TransformScaling)).ToSize();
        this.hmTopicsFolders.Size = size;
        this.hmTopicsLabels.Size = size;
        this.hmTopicsTopics.Size = size;
        this.hmTopicsAuthors.Size = size;
        this.hmTopicsLinkedAgents.Size = size;
        } // method
    
    protected internal override void ShowData ()
        {
        base.ShowData ();
        // Base data is shown first; the heatmaps are filled only when an analyser exists and has
        // finished successfully, so a failed or running analysis leaves them as they were.
        if (this.Analyser is not null && this.Analyser.Status == AnalyserStatus.FinishedSuccess)
            {
            ShowResults_CoOccurrences (this.hmTopicsFolders, this.Analyser.FolderTopicCoOccurrences, true);
            ShowResults_CoOccurrences (this.hmTopicsLabels, this.Analyser.LabelTopicCoOccurrences, true);
            ShowResults_CoOccurrences (this.hmTopicsTopics, this.Analyser.TopicTopicCoOccurrences, false);
            ShowResults_CoOccurrences (this.hmTopicsAuthors, this.Analyser.TopicAuthorCoOccurrences, false);
            ShowResults_CoOccurrences (this.hmTopicsLinkedAgents, this.Analyser.TopicLinkedAgentCoOccurrences, false);
            //
            ShowResults_HeterogeneitiesCorpus (this.Analyser.TopicHeterogeneities, this.Analyser.FolderTopicHeterogeneity, this.Analyser.LabelTopicHeterogeneity, this.Analyser.TopicTopicHeterogeneity, this.Analyser.TopicAuthorHeterogeneity);
            }
        } // method
    
    protected override void MakeChartsLarger ()
        {
        UiUtils.MakeLarger (this.hmTopicsFolders);
        UiUtils.MakeLarger (this.hmTopicsLabels);
        UiUtils.MakeLarger (this.hmTopicsTopics);
        UiUtils.MakeLarger (this.hmTopicsAuthors);
        UiUtils.MakeLarger (this.hmTopicsLinkedAgents);
        } // method

    protected override void MakeChartsSmaller ()
        {
        UiUtils.MakeSmaller (this.hmTopicsFolders);
        UiUtils.MakeSmaller (this.hmTopicsLabels);
        UiUtils.MakeSmaller (this.hmTopicsTopics);
        UiUtils.MakeSmaller (this.hmTopicsAuthors);
        UiUtils.MakeSmaller (this.hmTopicsLinkedAgents);
        } // method
    } // class
