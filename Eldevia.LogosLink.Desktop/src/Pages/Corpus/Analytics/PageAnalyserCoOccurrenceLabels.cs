/*
 * Drives the label co-occurrence analytics page, which shows six heatmaps pairing labels with
 * folders, labels, topics, authors, linked themes and linked agents. SetUp must run once after
 * construction: it titles the page, formats the heatmaps, registers data and chart export
 * commands, and sizes the charts for the screen DPI. ShowData then fills the heatmaps and
 * heterogeneity results from the analyser held by the base class, but only after a successful run.
 * The size overrides rescale all six heatmaps together.
 */
using System;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal partial class PageAnalyserCoOccurrenceLabels : PageAnalyserCoOccurrence
    {
        /// <summary>
        /// Hides the base Analyser with a cast so the label-specific Compose methods and result
        /// properties are reachable; a null base value stays null, and another analyser type would
        /// throw InvalidCastException on first access.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser)base.Analyser;
        public PageAnalyserCoOccurrenceLabels()
        {
            this.InitializeComponent();
        }

        internal override void SetUp(LoadedCorpus lcor)
        {
            // Initialise MDI page.
            base.SetUp(lcor, "Label Co-Occurrence Analytics");

            // Format heatmaps.
            UiUtils.SetUp(this.hmLabelsFolders, true);
            UiUtils.SetUp(this.hmLabelsLabels, true);
            UiUtils.SetUp(this.hmLabelsTopics, true);
            UiUtils.SetUp(this.hmLabelsAuthors, true);
            UiUtils.SetUp(this.hmLabelsLinkedThemes, true);
            UiUtils.SetUp(this.hmLabelsLinkedAgents, true);

            // Add export commands.
            this.AddExportCommand("Label/Folder Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Label-Folder", this.Analyser.ComposeFolderLabelCoOccurrencesTable()));
            // Each export lambda runs only when its command is chosen, so the table is composed
            // from the analyser's results at that moment, not at setup.
            this.AddExportCommand("Label/Label Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Label-Label", this.Analyser.ComposeLabelLabelCoOccurrencesTable()));
            this.AddExportCommand("Label/Topic Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Label-Topic", this.Analyser.ComposeLabelTopicCoOccurrencesTable()));
            this.AddExportCommand("Label/Author Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Label-Author", this.Analyser.ComposeLabelAuthorCoOccurrencesTable()));
            this.AddExportCommand("Label/Linked Theme Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Label-Linked Theme", this.Analyser.ComposeLabelLinkedThemeCoOccurrencesTable()));
            this.AddExportCommand("Label/Linked Agent Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Label-Linked Agent", this.Analyser.ComposeLabelLinkedAgentCoOccurrencesTable()));
            // The heterogeneity table is composed with the argument 2 as given.
            this.AddExportCommand("Label Heterogeneity Data", null, () => this.ExportHeterogeneityData("Label", this.Analyser.ComposeLabelHeterogeneitiesTable(2)));
            // The separator splits the data exports above from the chart exports below, which
            // export the heatmap controls as currently drawn.
            this.AddExportSeparator();
            this.AddExportCommand("Label/Folder Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Label-Folder", this.hmLabelsFolders));
            this.AddExportCommand("Label/Label Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Label-Label", this.hmLabelsLabels));
            this.AddExportCommand("Label/Topic Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Label-Topic", this.hmLabelsTopics));
            this.AddExportCommand("Label/Author Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Label-Author", this.hmLabelsAuthors));
            this.AddExportCommand("Label/Linked Theme Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Label-Linked Theme", this.hmLabelsLinkedThemes));
            this.AddExportCommand("Label/Linked Agent Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Label-Linked Agent", this.hmLabelsLinkedAgents));
            this.AddExportCommand("Label Heterogeneity Chart", null, () => this.ExportHeterogeneityChart("Label"));

            // Set default chart size.
            var dpi_scaler = new Basics.WinForms.DpiScaler(0, base.DeviceDpi);
            // Scales the base chart size by the DPI factor; SizeF.ToSize truncates, so a 333-pixel
            // side at a factor of 1.25 gives 416.25 and becomes 416.
            var sizeChart = new SizeF(km_szChart.Width * Convert.ToSingle(dpi_scaler.TransformScaling), km_szChart.Height * Convert.ToSingle(dpi_scaler.TransformScaling)).ToSize();
            // Overrides the 200 by 200 size set by InitializeComponent, so all six heatmaps share
            // the scaled size.
            this.hmLabelsFolders.Size = sizeChart;
            this.hmLabelsLabels.Size = sizeChart;
            this.hmLabelsTopics.Size = sizeChart;
            this.hmLabelsAuthors.Size = sizeChart;
            this.hmLabelsLinkedThemes.Size = sizeChart;
            this.hmLabelsLinkedAgents.Size = sizeChart;
        }

        protected internal override void ShowData()
        {
            base.ShowData();
            // base.ShowData always runs first; the heatmaps are left untouched when there is no
            // analyser or its run has not finished successfully.
            if (this.Analyser == null || this.Analyser.Status != AnalyserStatus.FinishedSuccess)
                return;

            // Show results.
            this.ShowResults_CoOccurrences<CorpusEngine.Folder, CorpusEngine.Label>(this.hmLabelsFolders, this.Analyser.FolderLabelCoOccurrences, true);
            // Only the folder pairing, typed Folder then Label, passes true; the other five are
            // typed Label first and pass false.
            this.ShowResults_CoOccurrences<CorpusEngine.Label, CorpusEngine.Label>(this.hmLabelsLabels, this.Analyser.LabelLabelCoOccurrences, false);
            this.ShowResults_CoOccurrences<CorpusEngine.Label, CorpusEngine.Topic>(this.hmLabelsTopics, this.Analyser.LabelTopicCoOccurrences, false);
            this.ShowResults_CoOccurrences<CorpusEngine.Label, CorpusEngine.Author>(this.hmLabelsAuthors, this.Analyser.LabelAuthorCoOccurrences, false);
            this.ShowResults_CoOccurrences<CorpusEngine.Label, ContextEngine.Theme>(this.hmLabelsLinkedThemes, this.Analyser.LabelLinkedThemeCoOccurrences, false);
            this.ShowResults_CoOccurrences<CorpusEngine.Label, ContextEngine.Agent>(this.hmLabelsLinkedAgents, this.Analyser.LabelLinkedAgentCoOccurrences, false);
            // The heterogeneity display receives the per-label heterogeneities plus the folder,
            // label, topic and author heterogeneity values.
            this.ShowResults_HeterogeneitiesCorpus<CorpusEngine.Label>(
                this.Analyser.LabelHeterogeneities,
                this.Analyser.FolderLabelHeterogeneity,
                this.Analyser.LabelLabelHeterogeneity,
                this.Analyser.LabelTopicHeterogeneity,
                this.Analyser.LabelAuthorHeterogeneity);
        }

        protected override void MakeChartsLarger()
        {
            // Each heatmap is enlarged separately by the same helper, so all six grow in step.
            UiUtils.MakeLarger(this.hmLabelsFolders);
            UiUtils.MakeLarger(this.hmLabelsLabels);
            UiUtils.MakeLarger(this.hmLabelsTopics);
            UiUtils.MakeLarger(this.hmLabelsAuthors);
            UiUtils.MakeLarger(this.hmLabelsLinkedThemes);
            UiUtils.MakeLarger(this.hmLabelsLinkedAgents);
        }

        protected override void MakeChartsSmaller()
        {
            // Mirrors MakeChartsLarger so the six heatmaps shrink together and keep equal sizes.
            UiUtils.MakeSmaller(this.hmLabelsFolders);
            UiUtils.MakeSmaller(this.hmLabelsLabels);
            UiUtils.MakeSmaller(this.hmLabelsTopics);
            UiUtils.MakeSmaller(this.hmLabelsAuthors);
            UiUtils.MakeSmaller(this.hmLabelsLinkedThemes);
            UiUtils.MakeSmaller(this.hmLabelsLinkedAgents);
        }
    }
}
