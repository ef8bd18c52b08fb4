/*
 * Shows five heatmaps of how authors co-occur with folders, labels, topics, other authors and
 * linked themes, plus a label heterogeneity summary, all read from the co-occurrence analyser that
 * the base page holds. The constructor builds the controls. SetUp then styles them, registers
 * twelve export commands and scales the chart size by DPI. ShowData fills the charts once analysis
 * has succeeded. Every step reads results through the typed Analyser property, and
 * MakeChartsLarger and MakeChartsSmaller act on the same five heatmaps so they stay uniform.
 */
using System;
using System.Drawing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    /// <summary>
    /// This page shows how often authors co-occur with folders, labels, topics, other authors and
    /// linked themes, plus label heterogeneity per author.
    /// </summary>
    internal class PageAnalyserCoOccurrenceAuthors : PageAnalyserCoOccurrence
    {
        /// <summary>
        /// Hides the base Analyser with a cast to the concrete analyser type. A null base value
        /// casts to null, which the guard in ShowData relies on. A base analyser of any other type
        /// makes each access throw InvalidCastException.
        /// </summary>
        private new Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser Analyser => (Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence.CoOccurrenceAnalyser)base.Analyser;
        #region Construction and Destruction

        public PageAnalyserCoOccurrenceAuthors()
        {
            // Creates the five heatmaps at 200x200 and adds them to flpMain, which fills
            // splMain.Panel1. SetUp depends on these fields already existing.
            InitializeComponent();
        }

        internal override void SetUp(LoadedCorpus lcor)
        {
            // Runs the base set-up with the page title before any chart styling or export
            // registration in this method.
            SetUp(lcor, "Author Co-Occurrence Analytics");

            //General UI styling and set up
            UiUtils.SetUp(hmAuthorsFolders, true);
            UiUtils.SetUp(hmAuthorsLabels, true);
            UiUtils.SetUp(hmAuthorsTopics, true);
            UiUtils.SetUp(hmAuthorsAuthors, true);
            UiUtils.SetUp(hmAuthorsLinkedThemes, true);

            //Setting up the export functionality
            AddExportCommand("Author/Folder Co-Occurrence Data", null, () => ExportCoOccurrenceData("Author-Folder", Analyser.ComposeFolderAuthorCoOccurrencesTable()));
            // Each lambda reads Analyser when its command is run, not at set-up, so exports use
            // the analysis results current at that time.
            AddExportCommand("Author/Label Co-Occurrence Data", null, () => ExportCoOccurrenceData("Author-Label", Analyser.ComposeLabelAuthorCoOccurrencesTable()));
            AddExportCommand("Author/Topic Co-Occurrence Data", null, () => ExportCoOccurrenceData("Author-Topic", Analyser.ComposeTopicAuthorCoOccurrencesTable()));
            AddExportCommand("Author/Author Co-Occurrence Data", null, () => ExportCoOccurrenceData("Author-Author", Analyser.ComposeAuthorAuthorCoOccurrencesTable()));
            AddExportCommand("Author/Linked Theme Co-Occurrence Data", null, () => ExportCoOccurrenceData("Author-Linked Theme", Analyser.ComposeAuthorLinkedThemeCoOccurrencesTable()));
            // Unlike the co-occurrence exports, this one composes its table with an argument of 2
            // and writes it through ExportHeterogeneityData under the "Author" name.
            AddExportCommand("Label Heterogeneity Data", null, () => ExportHeterogeneityData("Author", Analyser.ComposeLabelHeterogeneitiesTable(2)));
            // Separates the six data exports registered above from the six chart exports
            // registered below.
            AddExportSeparator();

            // Chart exports receive the heatmap control itself rather than a composed table, so
            // these lambdas do not touch Analyser.
            AddExportCommand("Author/Folder Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Author-Folder", hmAuthorsFolders));
            AddExportCommand("Author/Label Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Author-Label", hmAuthorsLabels));
            AddExportCommand("Author/Topic Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Author-Topic", hmAuthorsTopics));
            AddExportCommand("Author/Author Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Author-Author", hmAuthorsAuthors));
            AddExportCommand("Author/Linked Theme Co-Occurrence Chart", null, () => ExportCoOccurrenceChart("Author-Linked Theme", hmAuthorsLinkedThemes));
            // The heterogeneity chart export gets only the "Author" name; none of the five
            // heatmaps declared here is passed to it.
            AddExportCommand("Label Heterogeneity Chart", null, () => ExportHeterogeneityChart("Author"));

            //Set up of the DPI-dependent UI elements
            Eldevia.Basics.WinForms.DpiScaler ds = new(0, DeviceDpi);
            // km_szChart is multiplied by the DPI factor and then truncated by ToSize, not
            // rounded. For example, 333x333 at a factor of 1.5 gives 499.5x499.5, which becomes
            // 499x499.
            Size csz = new SizeF(km_szChart.Width * Convert.ToSingle(ds.TransformScaling), km_szChart.Height * Convert.ToSingle(ds.TransformScaling)).ToSize();

            // These sizes replace the designer's 200x200. This works only because the constructor
            // has already run InitializeComponent.
            hmAuthorsFolders.Size = csz;
            hmAuthorsLabels.Size = csz;
            hmAuthorsTopics.Size = csz;
            hmAuthorsAuthors.Size = csz;
            hmAuthorsLinkedThemes.Size = csz;
        }

        #endregion

        #region Show Data

        protected internal override void ShowData()
        {
            base.ShowData();

            // The heatmaps and the heterogeneity summary are filled only after a successful
            // analysis. In every other case, only what base.ShowData shows is displayed.
            if (Analyser == null || Analyser.Status != AnalyserStatus.FinishedSuccess)
                return;

            //The co-occurrence charts
            ShowResults_CoOccurrences(hmAuthorsFolders, Analyser.FolderAuthorCoOccurrences, true);
            ShowResults_CoOccurrences(hmAuthorsLabels, Analyser.LabelAuthorCoOccurrences, true);
            ShowResults_CoOccurrences(hmAuthorsTopics, Analyser.TopicAuthorCoOccurrences, true);
            // The last argument is true for the folder, label and topic charts and false for the
            // author and linked-theme charts. Keep that split when adding or reordering charts.
            ShowResults_CoOccurrences(hmAuthorsAuthors, Analyser.AuthorAuthorCoOccurrences, false);
            ShowResults_CoOccurrences(hmAuthorsLinkedThemes, Analyser.AuthorLinkedThemeCoOccurrences, false);

            //Heterogeneity charts and summary
            ShowResults_HeterogeneitiesCorpus(Analyser.AuthorHeterogeneities, Analyser.FolderAuthorHeterogeneity, Analyser.LabelAuthorHeterogeneity, Analyser.TopicAuthorHeterogeneity, Analyser.AuthorAuthorHeterogeneity);
        }

        #endregion

        #region Tool Manipulation

        protected override void MakeChartsLarger()
        {
            // All five heatmaps are resized together so they stay equal in the flow panel. Keep
            // this list and MakeChartsSmaller matching the charts sized in SetUp.
            UiUtils.MakeLarger(hmAuthorsFolders);
            UiUtils.MakeLarger(hmAuthorsLabels);
            UiUtils.MakeLarger(hmAuthorsTopics);
            UiUtils.MakeLarger(hmAuthorsAuthors);
            UiUtils.MakeLarger(hmAuthorsLinkedThemes);
        }

        /// <summary>
        /// Shrinks the same five heatmaps as MakeChartsLarger, in the same order. A chart left out
        /// of either list would fall out of step in size with the rest.
        /// </summary>
        protected override void MakeChartsSmaller()
        {
            UiUtils.MakeSmaller(hmAuthorsFolders);
            UiUtils.MakeSmaller(hmAuthorsLabels);
            UiUtils.MakeSmaller(hmAuthorsTopics);
            UiUtils.MakeSmaller(hmAuthorsAuthors);
            UiUtils.MakeSmaller(hmAuthorsLinkedThemes);
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flpMain;
        /// <summary>
        /// The heatmaps are added to flpMain in the order they are declared here, and a
        /// FlowLayoutPanel lays out its controls in collection order. That makes this their
        /// on-screen order as well: folders, labels, topics, authors, linked themes.
        /// </summary>
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAuthorsFolders;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAuthorsLabels;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAuthorsTopics;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAuthorsAuthors;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAuthorsLinkedThemes;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true, after this class's own container
            // has been released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.Heatmap.HeatmapTitle hmAuthorsFoldersTitle = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            DevExpress.XtraCharts.Heatmap.HeatmapTitle hmAuthorsLabelsTitle = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            DevExpress.XtraCharts.Heatmap.HeatmapTitle hmAuthorsTopicsTitle = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            DevExpress.XtraCharts.Heatmap.HeatmapTitle hmAuthorsAuthorsTitle = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            DevExpress.XtraCharts.Heatmap.HeatmapTitle hmAuthorsLinkedThemesTitle = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            flpMain = new System.Windows.Forms.FlowLayoutPanel();
            hmAuthorsFolders = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            hmAuthorsLabels = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            hmAuthorsTopics = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            hmAuthorsAuthors = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            hmAuthorsLinkedThemes = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            ((System.ComponentModel.ISupportInitialize)(splMain)).BeginInit();
            splMain.Panel1.SuspendLayout();
            splMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bmanMain)).BeginInit();
            paResults.SuspendLayout();
            flpMain.SuspendLayout();
            SuspendLayout();
            // splMain
            splMain.Panel1.Controls.Add(flpMain);
            // flpMain
            flpMain.AutoScroll = true;
            flpMain.Controls.Add(hmAuthorsFolders);
            flpMain.Controls.Add(hmAuthorsLabels);
            flpMain.Controls.Add(hmAuthorsTopics);
            flpMain.Controls.Add(hmAuthorsAuthors);
            flpMain.Controls.Add(hmAuthorsLinkedThemes);
            flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            flpMain.Location = new System.Drawing.Point(0, 0);
            flpMain.Name = "flpMain";
            flpMain.Size = new System.Drawing.Size(538, 515);
            flpMain.TabIndex = 1;
            // hmAuthorsFolders
            hmAuthorsFolders.AxisX.Title.Text = "Folders";
            hmAuthorsFolders.AxisY.Title.Text = "Authors";
            hmAuthorsFolders.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsFolders.Legend.LegendID = -1;
            hmAuthorsFolders.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsFolders.Location = new System.Drawing.Point(3, 3);
            hmAuthorsFolders.Name = "hmAuthorsFolders";
            hmAuthorsFolders.Size = new System.Drawing.Size(200, 200);
            hmAuthorsFolders.TabIndex = 0;
            hmAuthorsFoldersTitle.Alignment = System.Drawing.StringAlignment.Near;
            hmAuthorsFoldersTitle.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            hmAuthorsFoldersTitle.Text = "Authors/Folders";
            hmAuthorsFolders.Titles.Add(hmAuthorsFoldersTitle);
            hmAuthorsFolders.ToolTipEnabled = true;
            hmAuthorsFolders.ToolTipTextPattern = "Author: {Y}\nFolder: {X}\nCo-occurrences: {V}";
            // hmAuthorsLabels
            hmAuthorsLabels.AxisX.Title.Text = "Labels";
            hmAuthorsLabels.AxisY.Title.Text = "Authors";
            hmAuthorsLabels.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsLabels.Legend.LegendID = -1;
            hmAuthorsLabels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsLabels.Location = new System.Drawing.Point(209, 3);
            hmAuthorsLabels.Name = "hmAuthorsLabels";
            hmAuthorsLabels.Size = new System.Drawing.Size(200, 200);
            hmAuthorsLabels.TabIndex = 1;
            hmAuthorsLabelsTitle.Alignment = System.Drawing.StringAlignment.Near;
            hmAuthorsLabelsTitle.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            hmAuthorsLabelsTitle.Text = "Authors/Labels";
            hmAuthorsLabels.Titles.Add(hmAuthorsLabelsTitle);
            hmAuthorsLabels.ToolTipEnabled = true;
            hmAuthorsLabels.ToolTipTextPattern = "Author: {Y}\nLabel: {X}\nCo-occurrences: {V}";
            // hmAuthorsTopics
            hmAuthorsTopics.AxisX.Title.Text = "Topics";
            hmAuthorsTopics.AxisY.Title.Text = "Authors";
            hmAuthorsTopics.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsTopics.Legend.LegendID = -1;
            hmAuthorsTopics.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsTopics.Location = new System.Drawing.Point(3, 209);
            hmAuthorsTopics.Name = "hmAuthorsTopics";
            hmAuthorsTopics.Size = new System.Drawing.Size(200, 200);
            hmAuthorsTopics.TabIndex = 2;
            hmAuthorsTopicsTitle.Alignment = System.Drawing.StringAlignment.Near;
            hmAuthorsTopicsTitle.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            hmAuthorsTopicsTitle.Text = "Authors/Topics";
            hmAuthorsTopics.Titles.Add(hmAuthorsTopicsTitle);
            hmAuthorsTopics.ToolTipEnabled = true;
            hmAuthorsTopics.ToolTipTextPattern = "Author: {Y}\nTopic: {X}\nCo-occurrences: {V}";
            // hmAuthorsAuthors
            hmAuthorsAuthors.AxisX.Title.Text = "Authors";
            hmAuthorsAuthors.AxisY.Title.Text = "Authors";
            hmAuthorsAuthors.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsAuthors.Legend.LegendID = -1;
            hmAuthorsAuthors.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsAuthors.Location = new System.Drawing.Point(209, 209);
            hmAuthorsAuthors.Name = "hmAuthorsAuthors";
            hmAuthorsAuthors.Size = new System.Drawing.Size(200, 200);
            hmAuthorsAuthors.TabIndex = 3;
            hmAuthorsAuthorsTitle.Alignment = System.Drawing.StringAlignment.Near;
            hmAuthorsAuthorsTitle.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            hmAuthorsAuthorsTitle.Text = "Authors/Authors";
            hmAuthorsAuthors.Titles.Add(hmAuthorsAuthorsTitle);
            hmAuthorsAuthors.ToolTipEnabled = true;
            hmAuthorsAuthors.ToolTipTextPattern = "Author: {Y}\nAuthor: {X}\nCo-occurrences: {V}";
            // hmAuthorsLinkedThemes
            hmAuthorsLinkedThemes.AxisX.Title.Text = "Linked themes";
            hmAuthorsLinkedThemes.AxisY.Title.Text = "Authors";
            hmAuthorsLinkedThemes.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsLinkedThemes.Legend.LegendID = -1;
            hmAuthorsLinkedThemes.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmAuthorsLinkedThemes.Location = new System.Drawing.Point(3, 415);
            hmAuthorsLinkedThemes.Name = "hmAuthorsLinkedThemes";
            hmAuthorsLinkedThemes.Size = new System.Drawing.Size(200, 200);
            hmAuthorsLinkedThemes.TabIndex = 4;
            hmAuthorsLinkedThemesTitle.Alignment = System.Drawing.StringAlignment.Near;
            hmAuthorsLinkedThemesTitle.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            hmAuthorsLinkedThemesTitle.Text = "Authors/Linked Themes";
            hmAuthorsLinkedThemes.Titles.Add(hmAuthorsLinkedThemesTitle);
            hmAuthorsLinkedThemes.ToolTipEnabled = true;
            hmAuthorsLinkedThemes.ToolTipTextPattern = "Author: {Y}\nLinked theme: {X}\nCo-occurrences: {V}";
            // PageAnalyserCoOccurrenceAuthors
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PageAnalyserCoOccurrenceAuthors";
            splMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splMain)).EndInit();
            splMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bmanMain)).EndInit();
            paResults.ResumeLayout(false);
            flpMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #endregion
    }
}
