/*
 * Builds a corpus analytics page that lays out five folder heatmaps, for labels, topics, authors,
 * linked themes and linked agents, in a scrolling flow panel inside the inherited split container.
 * After construction, SetUp must run with the loaded corpus to apply chart setup, register the
 * data and chart export commands, and scale the charts to the screen DPI. ShowData then fills the
 * charts and the folder heterogeneity view from the analyser once it has finished successfully.
 * The resize commands act on all five heatmaps together, and results are read through the Analyser
 * property, a cast of the base analyser.
 */
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraCharts.Heatmap;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using System;
using System.Drawing;
using System.Windows.Forms;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    /// <summary>
    /// Shows folder co-occurrence heatmaps for labels, topics, authors, linked themes and linked
    /// agents, plus folder heterogeneity. Each chart has matching data and chart export commands.
    /// </summary>
    internal class PageAnalyserCoOccurrenceFolders : PageAnalyserCoOccurrence
    {
        /// <summary>
        /// Hides the base Analyser with a cast to the co-occurrence analyser, which makes the typed
        /// result properties and Compose methods reachable. A base analyser of any other type makes
        /// each access throw InvalidCastException.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser)base.Analyser;
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flpMain;
        /// <summary>
        /// The five heatmaps are added to flpMain in declaration order, which sets their order in
        /// the flow layout. Each one is sized in SetUp and filled in ShowData.
        /// </summary>
        private HeatmapControl hmFoldersLabels;
        private HeatmapControl hmFoldersTopics;
        private HeatmapControl hmFoldersAuthors;
        private HeatmapControl hmFoldersLinkedThemes;
        private HeatmapControl hmFoldersLinkedAgents;

        public PageAnalyserCoOccurrenceFolders()
        {
            // Only builds the controls. Sizes, shared chart setup and export commands wait for
            // SetUp.
            InitializeComponent();
        }

        internal override void SetUp(LoadedCorpus lcor)
        {
            // The base overload runs before any chart is touched and receives the page title.
            SetUp(lcor, "Folder Co-Occurrence Analytics");
            // Each heatmap gets the same shared setup with the same flag.
            UiUtils.SetUp(hmFoldersLabels, true);
            UiUtils.SetUp(hmFoldersTopics, true);
            UiUtils.SetUp(hmFoldersAuthors, true);
            UiUtils.SetUp(hmFoldersLinkedThemes, true);
            UiUtils.SetUp(hmFoldersLinkedAgents, true);
            // Each lambda composes its table only when the command runs, so the export reflects
            // the analyser's results at that moment, not at setup.
            AddExportCommand("Folder/Label Co-Occurrence Data",
                null,
                () => ExportCoOccurrenceData("Folder-Label", Analyser.ComposeFolderLabelCoOccurrencesTable()));
            AddExportCommand("Folder/Topic Co-Occurrence Data",
                null,
                () => ExportCoOccurrenceData("Folder-Topic", Analyser.ComposeFolderTopicCoOccurrencesTable()));
            AddExportCommand("Folder/Author Co-Occurrence Data",
                null,
                () => ExportCoOccurrenceData("Folder-Author", Analyser.ComposeFolderAuthorCoOccurrencesTable()));
            AddExportCommand("Folder/Linked Theme Co-Occurrence Data",
                null,
                () => ExportCoOccurrenceData("Folder-Linked Theme", Analyser.ComposeFolderLinkedThemeCoOccurrencesTable()));
            AddExportCommand("Folder/Linked Agent Co-Occurrence Data",
                null,
                () => ExportCoOccurrenceData("Folder-Linked Agent", Analyser.ComposeFolderLinkedAgentCoOccurrencesTable()));
            AddExportCommand("Folder Heterogeneity Data",
                null,
                () => ExportHeterogeneityData("Folder", Analyser.ComposeFolderHeterogeneitiesTable(2)));
            // The separator is registered between the six data commands and the six chart
            // commands, so the two groups appear apart.
            AddExportSeparator();

            AddExportCommand("Folder/Label Co-Occurrence Chart",
                null,
                () => ExportCoOccurrenceChart("Folder-Label", hmFoldersLabels));
            AddExportCommand("Folder/Topic Co-Occurrence Chart",
                null,
                () => ExportCoOccurrenceChart("Folder-Topic", hmFoldersTopics));
            AddExportCommand("Folder/Author Co-Occurrence Chart",
                null,
                () => ExportCoOccurrenceChart("Folder-Author", hmFoldersAuthors));
            AddExportCommand("Folder/Linked Theme Co-Occurrence Chart",
                null,
                () => ExportCoOccurrenceChart("Folder-Linked Theme", hmFoldersLinkedThemes));
            AddExportCommand("Folder/Linked Agent Co-Occurrence Chart",
                null,
                () => ExportCoOccurrenceChart("Folder-Linked Agent", hmFoldersLinkedAgents));
            // The heterogeneity chart export takes only the name prefix. No heatmap from this page
            // is passed.
            AddExportCommand("Folder Heterogeneity Chart",
                null,
                () => ExportHeterogeneityChart("Folder"));

            // Chart sizes
            var dpisc = new DpiScaler(0, DeviceDpi);
            // The shared chart size is scaled by the DPI factor for this control's DeviceDpi, so
            // the heatmaps keep their apparent size on high-DPI screens. With a factor of 1.5, a
            // 400×300 size becomes 600×450. This replaces the 200×200 sizes set in
            // InitializeComponent.
            var sz = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();
            // Size is a struct, so each heatmap receives its own copy of the scaled size. Later
            // resizing of one chart does not change the others.
            hmFoldersLabels.Size = sz;
            hmFoldersTopics.Size = sz;
            hmFoldersAuthors.Size = sz;
            hmFoldersLinkedThemes.Size = sz;
            hmFoldersLinkedAgents.Size = sz;
        }

        protected internal override void ShowData()
        {
            // The base page is refreshed first, even when there are no results to show here.
            base.ShowData();

            // Heatmaps are filled only when an analyser exists and has completed.
            if ((Analyser!=null) && (Analyser.Status==AnalyserStatus.FinishedSuccess))
            {
                // The type arguments give the row and column types. Folder matches the Y axis and
                // the second type the X axis, as the tooltip patterns show.
                ShowResults_CoOccurrences<Folder, Label>(hmFoldersLabels, Analyser.FolderLabelCoOccurrences, false);
                ShowResults_CoOccurrences<Folder, Topic>(hmFoldersTopics, Analyser.FolderTopicCoOccurrences, false);
                ShowResults_CoOccurrences<Folder, Author>(hmFoldersAuthors, Analyser.FolderAuthorCoOccurrences, false);
                ShowResults_CoOccurrences<Folder, Theme>(hmFoldersLinkedThemes, Analyser.FolderLinkedThemeCoOccurrences, false);
                ShowResults_CoOccurrences<Folder, Agent>(hmFoldersLinkedAgents, Analyser.FolderLinkedAgentCoOccurrences, false);
                // double.NaN fills the second value slot, and the folder label, topic and author
                // heterogeneities fill the ones after it. Linked themes and agents pass no
                // heterogeneity here.
                ShowResults_HeterogeneitiesCorpus<Folder>(Analyser.FolderHeterogeneities,
                    double.NaN,
                    Analyser.FolderLabelHeterogeneity,
                    Analyser.FolderTopicHeterogeneity,
                    Analyser.FolderAuthorHeterogeneity);
            }
        }

        /// <summary>
        /// All five heatmaps are resized together so the flow layout stays uniform. A new heatmap
        /// must be added here and in MakeChartsSmaller.
        /// </summary>
        protected override void MakeChartsLarger()
        {
            UiUtils.MakeLarger(hmFoldersLabels);
            UiUtils.MakeLarger(hmFoldersTopics);
            UiUtils.MakeLarger(hmFoldersAuthors);
            UiUtils.MakeLarger(hmFoldersLinkedThemes);
            UiUtils.MakeLarger(hmFoldersLinkedAgents);
        }

        /// <summary>
        /// Shrinks the same five heatmaps as MakeChartsLarger, so the flow layout stays uniform.
        /// </summary>
        protected override void MakeChartsSmaller()
        {
            UiUtils.MakeSmaller(hmFoldersLabels);
            UiUtils.MakeSmaller(hmFoldersTopics);
            UiUtils.MakeSmaller(hmFoldersAuthors);
            UiUtils.MakeSmaller(hmFoldersLinkedThemes);
            UiUtils.MakeSmaller(hmFoldersLinkedAgents);
        }

        protected override void Dispose(bool disposing)
        {
            // components can be null when no designer component was registered.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed whether or not disposing is true, so its cleanup runs on
            // both paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inherited controls are suspended here as well. Each BeginInit or SuspendLayout is paired
        /// with an EndInit or ResumeLayout at the end, so layout runs once after all charts are
        /// configured.
        /// </summary>
        private void InitializeComponent()
        {
            HeatmapTitle titleLabels = new HeatmapTitle();
            HeatmapTitle titleTopics = new HeatmapTitle();
            HeatmapTitle titleAuthors = new HeatmapTitle();
            HeatmapTitle titleLinkedThemes = new HeatmapTitle();
            HeatmapTitle titleLinkedAgents = new HeatmapTitle();
            flpMain = new FlowLayoutPanel();
            hmFoldersLabels = new HeatmapControl();
            hmFoldersTopics = new HeatmapControl();
            hmFoldersAuthors = new HeatmapControl();
            hmFoldersLinkedThemes = new HeatmapControl();
            hmFoldersLinkedAgents = new HeatmapControl();
            ((System.ComponentModel.ISupportInitialize)splMain).BeginInit();
            splMain.Panel1.SuspendLayout();
            splMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            flpMain.SuspendLayout();
            SuspendLayout();
            //
            // splMain.Panel1
            //
            splMain.Panel1.Controls.Add(flpMain);
            //
            // flpMain
            //
            flpMain.AutoScroll = true;
            flpMain.Controls.Add(hmFoldersLabels);
            flpMain.Controls.Add(hmFoldersTopics);
            flpMain.Controls.Add(hmFoldersAuthors);
            flpMain.Controls.Add(hmFoldersLinkedThemes);
            flpMain.Controls.Add(hmFoldersLinkedAgents);
            flpMain.Dock = DockStyle.Fill;
            flpMain.Location = new Point(0, 0);
            flpMain.Name = "flpMain";
            flpMain.Size = new Size(538, 515);
            flpMain.TabIndex = 1;
            //
            // hmFoldersLabels
            //
            hmFoldersLabels.AxisX.Title.Text = "Labels";
            hmFoldersLabels.AxisY.Title.Text = "Folders";
            hmFoldersLabels.Border.Visibility = DefaultBoolean.False;
            hmFoldersLabels.Legend.LegendID = -1;
            hmFoldersLabels.Legend.Visibility = DefaultBoolean.False;
            hmFoldersLabels.Location = new Point(3, 3);
            hmFoldersLabels.Name = "hmFoldersLabels";
            hmFoldersLabels.Size = new Size(200, 200);
            hmFoldersLabels.TabIndex = 1;
            titleLabels.Alignment = StringAlignment.Near;
            titleLabels.DXFont = new DXFont("Tahoma", 11F);
            titleLabels.Text = "Folders/Labels";
            hmFoldersLabels.Titles.Add(titleLabels);
            hmFoldersLabels.ToolTipEnabled = true;
            hmFoldersLabels.ToolTipTextPattern = "Folder: {Y}\nLabel: {X}\nCo-occurrences: {V}";
            //
            // hmFoldersTopics
            //
            hmFoldersTopics.AxisX.Title.Text = "Topics";
            hmFoldersTopics.AxisY.Title.Text = "Folders";
            hmFoldersTopics.Border.Visibility = DefaultBoolean.False;
            hmFoldersTopics.Legend.LegendID = -1;
            hmFoldersTopics.Legend.Visibility = DefaultBoolean.False;
            hmFoldersTopics.Location = new Point(209, 3);
            hmFoldersTopics.Name = "hmFoldersTopics";
            hmFoldersTopics.Size = new Size(200, 200);
            hmFoldersTopics.TabIndex = 2;
            titleTopics.Alignment = StringAlignment.Near;
            titleTopics.DXFont = new DXFont("Tahoma", 11F);
            titleTopics.Text = "Folders/Topics";
            hmFoldersTopics.Titles.Add(titleTopics);
            hmFoldersTopics.ToolTipEnabled = true;
            hmFoldersTopics.ToolTipTextPattern = "Folder: {Y}\nTopic: {X}\nCo-occurrences: {V}";
            //
            // hmFoldersAuthors
            //
            hmFoldersAuthors.AxisX.Title.Text = "Authors";
            hmFoldersAuthors.AxisY.Title.Text = "Folders";
            hmFoldersAuthors.Border.Visibility = DefaultBoolean.False;
            hmFoldersAuthors.Legend.LegendID = -1;
            hmFoldersAuthors.Legend.Visibility = DefaultBoolean.False;
            hmFoldersAuthors.Location = new Point(3, 209);
            hmFoldersAuthors.Name = "hmFoldersAuthors";
            hmFoldersAuthors.Size = new Size(200, 200);
            hmFoldersAuthors.TabIndex = 3;
            titleAuthors.Alignment = StringAlignment.Near;
            titleAuthors.DXFont = new DXFont("Tahoma", 11F);
            titleAuthors.Text = "Folders/Authors";
            hmFoldersAuthors.Titles.Add(titleAuthors);
            hmFoldersAuthors.ToolTipEnabled = true;
            hmFoldersAuthors.ToolTipTextPattern = "Folder: {Y}\nAuthor: {X}\nCo-occurrences: {V}";
            //
            // hmFoldersLinkedThemes
            //
            hmFoldersLinkedThemes.AxisX.Title.Text = "Linked themes";
            hmFoldersLinkedThemes.AxisY.Title.Text = "Folders";
            hmFoldersLinkedThemes.Border.Visibility = DefaultBoolean.False;
            hmFoldersLinkedThemes.Legend.LegendID = -1;
            hmFoldersLinkedThemes.Legend.Visibility = DefaultBoolean.False;
            hmFoldersLinkedThemes.Location = new Point(209, 209);
            hmFoldersLinkedThemes.Name = "hmFoldersLinkedThemes";
            hmFoldersLinkedThemes.Size = new Size(200, 200);
            hmFoldersLinkedThemes.TabIndex = 4;
            titleLinkedThemes.Alignment = StringAlignment.Near;
            titleLinkedThemes.DXFont = new DXFont("Tahoma", 11F);
            titleLinkedThemes.Text = "Folders/Linked Themes";
            hmFoldersLinkedThemes.Titles.Add(titleLinkedThemes);
            hmFoldersLinkedThemes.ToolTipEnabled = true;
            hmFoldersLinkedThemes.ToolTipTextPattern = "Folder: {Y}\nLinked theme: {X}\nCo-occurrences: {V}";
            //
            // hmFoldersLinkedAgents
            //
            hmFoldersLinkedAgents.AxisX.Title.Text = "Linked agents";
            hmFoldersLinkedAgents.AxisY.Title.Text = "Folders";
            hmFoldersLinkedAgents.Border.Visibility = DefaultBoolean.False;
            hmFoldersLinkedAgents.Legend.LegendID = -1;
            hmFoldersLinkedAgents.Legend.Visibility = DefaultBoolean.False;
            hmFoldersLinkedAgents.Location = new Point(3, 415);
            hmFoldersLinkedAgents.Name = "hmFoldersLinkedAgents";
            hmFoldersLinkedAgents.Size = new Size(200, 200);
            hmFoldersLinkedAgents.TabIndex = 5;
            titleLinkedAgents.Alignment = StringAlignment.Near;
            titleLinkedAgents.DXFont = new DXFont("Tahoma", 11F);
            titleLinkedAgents.Text = "Folders/Linked Agents";
            hmFoldersLinkedAgents.Titles.Add(titleLinkedAgents);
            hmFoldersLinkedAgents.ToolTipEnabled = true;
            hmFoldersLinkedAgents.ToolTipTextPattern = "Folder: {Y}\nLinked agent: {X}\nCo-occurrences: {V}";
            //
            // PageAnalyserCoOccurrenceFolders
            //
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "PageAnalyserCoOccurrenceFolders";
            splMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splMain).EndInit();
            splMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            flpMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
