#nullable disable
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    partial class PageAnalyserCoOccurrenceLinkedThemes
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle1 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle2 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle3 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle4 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle5 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
            flpMain = new System.Windows.Forms.FlowLayoutPanel();
            hmLinkedThemesFolders = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            hmLinkedThemesLabels = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            hmLinkedThemesAuthors = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            hmLinkedThemesLinkedThemes = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            hmLinkedThemesLinkedAgents = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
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
            flpMain.Controls.Add(hmLinkedThemesFolders);
            flpMain.Controls.Add(hmLinkedThemesLabels);
            flpMain.Controls.Add(hmLinkedThemesAuthors);
            flpMain.Controls.Add(hmLinkedThemesLinkedThemes);
            flpMain.Controls.Add(hmLinkedThemesLinkedAgents);
            flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            flpMain.Location = new System.Drawing.Point(0, 0);
            flpMain.Name = "flpMain";
            flpMain.Size = new System.Drawing.Size(538, 515);
            flpMain.TabIndex = 1;
            // 
            // hmLinkedThemesFolders
            // 
            hmLinkedThemesFolders.AxisX.Title.Text = "Folders";
            hmLinkedThemesFolders.AxisY.Title.Text = "Linked themes";
            hmLinkedThemesFolders.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesFolders.Legend.LegendID = -1;
            hmLinkedThemesFolders.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesFolders.Location = new System.Drawing.Point(3, 3);
            hmLinkedThemesFolders.Name = "hmLinkedThemesFolders";
            hmLinkedThemesFolders.Size = new System.Drawing.Size(200, 200);
            hmLinkedThemesFolders.TabIndex = 0;
            heatmapTitle1.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle1.Text = "Linked Themes/Folders";
            hmLinkedThemesFolders.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] { heatmapTitle1 });
            hmLinkedThemesFolders.ToolTipEnabled = true;
            hmLinkedThemesFolders.ToolTipTextPattern = "Linked theme: {Y}\nFolder: {X}\nCo-occurrences: {V}";
            // 
            // hmLinkedThemesLabels
            // 
            hmLinkedThemesLabels.AxisX.Title.Text = "Labels";
            hmLinkedThemesLabels.AxisY.Title.Text = "Linked themes";
            hmLinkedThemesLabels.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesLabels.Legend.LegendID = -1;
            hmLinkedThemesLabels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesLabels.Location = new System.Drawing.Point(209, 3);
            hmLinkedThemesLabels.Name = "hmLinkedThemesLabels";
            hmLinkedThemesLabels.Size = new System.Drawing.Size(200, 200);
            hmLinkedThemesLabels.TabIndex = 1;
            heatmapTitle2.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle2.Text = "Linked Themes/Labels";
            hmLinkedThemesLabels.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] { heatmapTitle2 });
            hmLinkedThemesLabels.ToolTipEnabled = true;
            hmLinkedThemesLabels.ToolTipTextPattern = "Linked theme: {Y}\nLabel: {X}\nCo-occurrences: {V}";
            // 
            // hmLinkedThemesAuthors
            // 
            hmLinkedThemesAuthors.AxisX.Title.Text = "Authors";
            hmLinkedThemesAuthors.AxisY.Title.Text = "Linked themes";
            hmLinkedThemesAuthors.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesAuthors.Legend.LegendID = -1;
            hmLinkedThemesAuthors.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesAuthors.Location = new System.Drawing.Point(3, 209);
            hmLinkedThemesAuthors.Name = "hmLinkedThemesAuthors";
            hmLinkedThemesAuthors.Size = new System.Drawing.Size(200, 200);
            hmLinkedThemesAuthors.TabIndex = 3;
            heatmapTitle3.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle3.Text = "Linked Themes/Authors";
            hmLinkedThemesAuthors.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] { heatmapTitle3 });
            hmLinkedThemesAuthors.ToolTipEnabled = true;
            hmLinkedThemesAuthors.ToolTipTextPattern = "Linked theme: {Y}\nAuthor: {X}\nCo-occurrences: {V}";
            // 
            // hmLinkedThemesLinkedThemes
            // 
            hmLinkedThemesLinkedThemes.AxisX.Title.Text = "Linked themes";
            hmLinkedThemesLinkedThemes.AxisY.Title.Text = "Linked themes";
            hmLinkedThemesLinkedThemes.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesLinkedThemes.Legend.LegendID = -1;
            hmLinkedThemesLinkedThemes.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesLinkedThemes.Location = new System.Drawing.Point(209, 209);
            hmLinkedThemesLinkedThemes.Name = "hmLinkedThemesLinkedThemes";
            hmLinkedThemesLinkedThemes.Size = new System.Drawing.Size(200, 200);
            hmLinkedThemesLinkedThemes.TabIndex = 4;
            heatmapTitle4.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle4.Text = "Linked Themes/Linked Themes";
            hmLinkedThemesLinkedThemes.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] { heatmapTitle4 });
            hmLinkedThemesLinkedThemes.ToolTipEnabled = true;
            hmLinkedThemesLinkedThemes.ToolTipTextPattern = "Linked theme: {Y}\nLinked theme: {X}\nCo-occurrences: {V}";
            // 
            // hmLinkedThemesLinkedAgents
            // 
            hmLinkedThemesLinkedAgents.AxisX.Title.Text = "Linked agents";
            hmLinkedThemesLinkedAgents.AxisY.Title.Text = "Linked themes";
            hmLinkedThemesLinkedAgents.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesLinkedAgents.Legend.LegendID = -1;
            hmLinkedThemesLinkedAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            hmLinkedThemesLinkedAgents.Location = new System.Drawing.Point(3, 415);
            hmLinkedThemesLinkedAgents.Name = "hmLinkedThemesLinkedAgents";
            hmLinkedThemesLinkedAgents.Size = new System.Drawing.Size(200, 200);
            hmLinkedThemesLinkedAgents.TabIndex = 5;
            heatmapTitle5.Alignment = System.Drawing.StringAlignment.Near;
            heatmapTitle5.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            heatmapTitle5.Text = "Linked Themes/Linked Agents";
            hmLinkedThemesLinkedAgents.Titles.AddRange(new DevExpress.XtraCharts.Heatmap.HeatmapTitle[] { heatmapTitle5 });
            hmLinkedThemesLinkedAgents.ToolTipEnabled = true;
            hmLinkedThemesLinkedAgents.ToolTipTextPattern = "Linked theme: {Y}\nLinked agent: {X}\nCo-occurrences: {V}";
            // 
            // PageAnalyserCoOccurrenceLinkedThemes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PageAnalyserCoOccurrenceLinkedThemes";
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

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedThemesFolders;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedThemesLabels;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedThemesAuthors;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedThemesLinkedThemes;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedThemesLinkedAgents;
    }
}
