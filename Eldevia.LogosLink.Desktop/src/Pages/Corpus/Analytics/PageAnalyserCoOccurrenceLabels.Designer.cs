namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    partial class PageAnalyserCoOccurrenceLabels
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.hmLabelsFolders = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            this.hmLabelsLabels = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            this.hmLabelsTopics = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            this.hmLabelsAuthors = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            this.hmLabelsLinkedThemes = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            this.hmLabelsLinkedAgents = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.flpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add(this.flpMain);
            // 
            // flpMain
            // 
            this.flpMain.AutoScroll = true;
            this.flpMain.Controls.Add(this.hmLabelsFolders);
            this.flpMain.Controls.Add(this.hmLabelsLabels);
            this.flpMain.Controls.Add(this.hmLabelsTopics);
            this.flpMain.Controls.Add(this.hmLabelsAuthors);
            this.flpMain.Controls.Add(this.hmLabelsLinkedThemes);
            this.flpMain.Controls.Add(this.hmLabelsLinkedAgents);
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(538, 515);
            this.flpMain.TabIndex = 0;
            // 
            // hmLabelsFolders
            // 
            this.hmLabelsFolders.AxisX.Title.Text = "Folders";
            this.hmLabelsFolders.AxisY.Title.Text = "Labels";
            this.hmLabelsFolders.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsFolders.Legend.LegendID = -1;
            this.hmLabelsFolders.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsFolders.Location = new System.Drawing.Point(3, 3);
            this.hmLabelsFolders.Name = "hmLabelsFolders";
            this.hmLabelsFolders.Size = new System.Drawing.Size(200, 200);
            this.hmLabelsFolders.TabIndex = 0;
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle1 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            heatmapTitle1.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle1.Text = "Labels/Folders";
            this.hmLabelsFolders.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] {
            heatmapTitle1});
            this.hmLabelsFolders.ToolTipEnabled = true;
            this.hmLabelsFolders.ToolTipTextPattern = "Label: {Y}\nFolder: {X}\nCo-occurrences: {V}";
            // 
            // hmLabelsLabels
            // 
            this.hmLabelsLabels.AxisX.Title.Text = "Labels";
            this.hmLabelsLabels.AxisY.Title.Text = "Labels";
            this.hmLabelsLabels.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsLabels.Legend.LegendID = -1;
            this.hmLabelsLabels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsLabels.Location = new System.Drawing.Point(209, 3);
            this.hmLabelsLabels.Name = "hmLabelsLabels";
            this.hmLabelsLabels.Size = new System.Drawing.Size(200, 200);
            this.hmLabelsLabels.TabIndex = 1;
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle2 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            heatmapTitle2.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle2.Text = "Labels/Labels";
            this.hmLabelsLabels.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] {
            heatmapTitle2});
            this.hmLabelsLabels.ToolTipEnabled = true;
            this.hmLabelsLabels.ToolTipTextPattern = "Label: {Y}\nLabel: {X}\nCo-occurrences: {V}";
            // 
            // hmLabelsTopics
            // 
            this.hmLabelsTopics.AxisX.Title.Text = "Topics";
            this.hmLabelsTopics.AxisY.Title.Text = "Labels";
            this.hmLabelsTopics.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsTopics.Legend.LegendID = -1;
            this.hmLabelsTopics.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsTopics.Location = new System.Drawing.Point(3, 209);
            this.hmLabelsTopics.Name = "hmLabelsTopics";
            this.hmLabelsTopics.Size = new System.Drawing.Size(200, 200);
            this.hmLabelsTopics.TabIndex = 2;
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle3 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            heatmapTitle3.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle3.Text = "Labels/Topics";
            this.hmLabelsTopics.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] {
            heatmapTitle3});
            this.hmLabelsTopics.ToolTipEnabled = true;
            this.hmLabelsTopics.ToolTipTextPattern = "Label: {Y}\nTopic: {X}\nCo-occurrences: {V}";
            // 
            // hmLabelsAuthors
            // 
            this.hmLabelsAuthors.AxisX.Title.Text = "Authors";
            this.hmLabelsAuthors.AxisY.Title.Text = "Labels";
            this.hmLabelsAuthors.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsAuthors.Legend.LegendID = -1;
            this.hmLabelsAuthors.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsAuthors.Location = new System.Drawing.Point(209, 209);
            this.hmLabelsAuthors.Name = "hmLabelsAuthors";
            this.hmLabelsAuthors.Size = new System.Drawing.Size(200, 200);
            this.hmLabelsAuthors.TabIndex = 3;
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle4 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            heatmapTitle4.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle4.Text = "Labels/Authors";
            this.hmLabelsAuthors.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] {
            heatmapTitle4});
            this.hmLabelsAuthors.ToolTipEnabled = true;
            this.hmLabelsAuthors.ToolTipTextPattern = "Label: {Y}\nAuthor: {X}\nCo-occurrences: {V}";
            // 
            // hmLabelsLinkedThemes
            // 
            this.hmLabelsLinkedThemes.AxisX.Title.Text = "Linked themes";
            this.hmLabelsLinkedThemes.AxisY.Title.Text = "Labels";
            this.hmLabelsLinkedThemes.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsLinkedThemes.Legend.LegendID = -1;
            this.hmLabelsLinkedThemes.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsLinkedThemes.Location = new System.Drawing.Point(3, 415);
            this.hmLabelsLinkedThemes.Name = "hmLabelsLinkedThemes";
            this.hmLabelsLinkedThemes.Size = new System.Drawing.Size(200, 200);
            this.hmLabelsLinkedThemes.TabIndex = 4;
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle5 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            heatmapTitle5.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle5.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle5.Text = "Labels/Linked Themes";
            this.hmLabelsLinkedThemes.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] {
            heatmapTitle5});
            this.hmLabelsLinkedThemes.ToolTipEnabled = true;
            this.hmLabelsLinkedThemes.ToolTipTextPattern = "Label: {Y}\nLinked theme: {X}\nCo-occurrences: {V}";
            // 
            // hmLabelsLinkedAgents
            // 
            this.hmLabelsLinkedAgents.AxisX.Title.Text = "Linked agents";
            this.hmLabelsLinkedAgents.AxisY.Title.Text = "Labels";
            this.hmLabelsLinkedAgents.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsLinkedAgents.Legend.LegendID = -1;
            this.hmLabelsLinkedAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.hmLabelsLinkedAgents.Location = new System.Drawing.Point(209, 415);
            this.hmLabelsLinkedAgents.Name = "hmLabelsLinkedAgents";
            this.hmLabelsLinkedAgents.Size = new System.Drawing.Size(200, 200);
            this.hmLabelsLinkedAgents.TabIndex = 5;
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle6 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            heatmapTitle6.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle6.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle6.Text = "Labels/Linked Agents";
            this.hmLabelsLinkedAgents.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] {
            heatmapTitle6});
            this.hmLabelsLinkedAgents.ToolTipEnabled = true;
            this.hmLabelsLinkedAgents.ToolTipTextPattern = "Label: {Y}\nLinked agent: {X}\nCo-occurrences: {V}";
            // 
            // PageAnalyserCoOccurrenceLabels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PageAnalyserCoOccurrenceLabels";
            this.splMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.flpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLabelsFolders;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLabelsLabels;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLabelsTopics;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLabelsAuthors;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLabelsLinkedThemes;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLabelsLinkedAgents;
    }
}
