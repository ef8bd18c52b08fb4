/*
 * Shows how linked themes co-occur with folders, labels, authors, other linked themes and linked
 * agents as five heatmaps, plus heterogeneity results, all taken from a co-occurrence analyser
 * held by the base page. The constructor builds the controls through InitializeComponent, which
 * must run before SetUp or ShowData touch the heatmap fields. SetUp titles the page, registers
 * data and chart export commands and sizes the charts for the display DPI. ShowData draws results
 * only after the analyser has finished successfully. The larger and smaller overrides resize all
 * five heatmaps together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    partial class PageAnalyserCoOccurrenceLinkedThemes : PageAnalyserCoOccurrence
    {
        /// <summary>
        /// Hides the base property with a typed view; the direct cast throws if the base analyser
        /// is some other type, while a null analyser stays null.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser)base.Analyser;
        public PageAnalyserCoOccurrenceLinkedThemes()
        {
            InitializeComponent();
        }

        #region PageCorpusAnalyser overridden methods

        internal override void SetUp(LoadedCorpus lcor)
        {
            // Calls the base overload that takes the page title.
            SetUp(lcor, "Linked Theme Co-Occurrence Analytics");
            UiUtils.SetUp(hmLinkedThemesFolders, true);
            UiUtils.SetUp(hmLinkedThemesLabels, true);
            UiUtils.SetUp(hmLinkedThemesAuthors, true);
            UiUtils.SetUp(hmLinkedThemesLinkedThemes, true);
            UiUtils.SetUp(hmLinkedThemesLinkedAgents, true);
            // Each lambda composes its table only when the command is invoked, so exports reflect
            // the analyser's state at that time rather than at setup.
            this.AddExportCommand("Linked Theme/Folder Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Linked Theme-Folder", Analyser.ComposeFolderLinkedThemeCoOccurrencesTable()));
            this.AddExportCommand("Linked Theme/Label Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Linked Theme-Label", Analyser.ComposeLabelLinkedThemeCoOccurrencesTable()));
            this.AddExportCommand("Linked Theme/Author Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Linked Theme-Author", Analyser.ComposeAuthorLinkedThemeCoOccurrencesTable()));
            this.AddExportCommand("Linked Theme/Linked Theme Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Linked Theme-Linked Theme", Analyser.ComposeLinkedThemeLinkedThemeCoOccurrencesTable()));
            this.AddExportCommand("Linked Theme/Linked Agent Co-Occurrence Data", null, () => this.ExportCoOccurrenceData("Linked Theme-Linked Agent", Analyser.ComposeLinkedThemeLinkedAgentCoOccurrencesTable()));
            this.AddExportCommand("Linked Theme Heterogeneity Data", null, () => this.ExportHeterogeneityData("Linked Theme", Analyser.ComposeLinkedThemeHeterogeneitiesTable(2)));
            // Separates the data exports above from the chart exports below.
            this.AddExportSeparator();
            // Chart exports pass the heatmap control itself, so they capture whatever ShowData
            // last drew into it.
            this.AddExportCommand("Linked Theme/Folder Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Linked Theme-Folder", hmLinkedThemesFolders));
            this.AddExportCommand("Linked Theme/Label Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Linked Theme-Label", hmLinkedThemesLabels));
            this.AddExportCommand("Linked Theme/Author Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Linked Theme-Author", hmLinkedThemesAuthors));
            this.AddExportCommand("Linked Theme/Linked Theme Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Linked Theme-Linked Theme", hmLinkedThemesLinkedThemes));
            this.AddExportCommand("Linked Theme/Linked Agent Co-Occurrence Chart", null, () => this.ExportCoOccurrenceChart("Linked Theme-Linked Agent", hmLinkedThemesLinkedAgents));
            this.AddExportCommand("Linked Theme Heterogeneity Chart", null, () => this.ExportHeterogeneityChart("Linked Theme"));
            // Replaces the fixed 200 by 200 designer size with a DPI-scaled one.
            DpiScaler dpisc = new DpiScaler(0, this.DeviceDpi);
            // Scales the base chart size by the DPI factor and truncates to whole pixels, so a 400
            // by 400 base at a factor of 1.5 gives 600 by 600.
            Size szChart = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();
            hmLinkedThemesFolders.Size = szChart;
            hmLinkedThemesLabels.Size = szChart;
            hmLinkedThemesAuthors.Size = szChart;
            hmLinkedThemesLinkedThemes.Size = szChart;
            hmLinkedThemesLinkedAgents.Size = szChart;
        }

        protected internal override void ShowData()
        {
            // Runs the base display first, before the heatmaps are filled.
            base.ShowData();
            // Without a successful finish the heatmaps are left as they are.
            if (this.Analyser != null && this.Analyser.Status == Common.AnalyserStatus.FinishedSuccess)
            {
                // The third argument is true for the folder, label and author maps and false for
                // the linked theme and linked agent maps.
                this.ShowResults_CoOccurrences(hmLinkedThemesFolders, this.Analyser.FolderLinkedThemeCoOccurrences, true);
                this.ShowResults_CoOccurrences(hmLinkedThemesLabels, this.Analyser.LabelLinkedThemeCoOccurrences, true);
                this.ShowResults_CoOccurrences(hmLinkedThemesAuthors, this.Analyser.AuthorLinkedThemeCoOccurrences, true);
                this.ShowResults_CoOccurrences(hmLinkedThemesLinkedThemes, this.Analyser.LinkedThemeLinkedThemeCoOccurrences, false);
                this.ShowResults_CoOccurrences(hmLinkedThemesLinkedAgents, this.Analyser.LinkedThemeLinkedAgentCoOccurrences, false);
                // The fourth heterogeneity value is passed as NaN rather than taken from the
                // analyser.
                this.ShowResults_HeterogeneitiesLinked(this.Analyser.LinkedThemeHeterogeneities, this.Analyser.FolderLinkedThemeHeterogeneity, this.Analyser.LabelLinkedThemeHeterogeneity, double.NaN, this.Analyser.AuthorLinkedThemeHeterogeneity);
            }
        }

        /// <summary>
        /// Enlarges each of the five heatmaps in the same way.
        /// </summary>
        protected override void MakeChartsLarger()
        {
            UiUtils.MakeLarger(hmLinkedThemesFolders);
            UiUtils.MakeLarger(hmLinkedThemesLabels);
            UiUtils.MakeLarger(hmLinkedThemesAuthors);
            UiUtils.MakeLarger(hmLinkedThemesLinkedThemes);
            UiUtils.MakeLarger(hmLinkedThemesLinkedAgents);
        }

        /// <summary>
        /// Shrinks each of the five heatmaps in the same way.
        /// </summary>
        protected override void MakeChartsSmaller()
        {
            UiUtils.MakeSmaller(hmLinkedThemesFolders);
            UiUtils.MakeSmaller(hmLinkedThemesLabels);
            UiUtils.MakeSmaller(hmLinkedThemesAuthors);
            UiUtils.MakeSmaller(hmLinkedThemesLinkedThemes);
            UiUtils.MakeSmaller(hmLinkedThemesLinkedAgents);
        }

        #endregion
    }
}
