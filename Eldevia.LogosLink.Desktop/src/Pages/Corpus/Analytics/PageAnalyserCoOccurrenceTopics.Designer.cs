namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

using System.Windows.Forms;

using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;
    
partial class PageAnalyserCoOccurrenceTopics
    {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose (bool disposing)
        {
        if (disposing && (this.components != null))
            {
            this.components.Dispose ();
            } // if
        base.Dispose (disposing);
        } // method
    
    private void InitializeComponent ()
        {
        flpMain = new System.Windows.Forms.FlowLayoutPanel ();
        hmTopicsFolders = new DevExpress.XtraCharts.Heatmap.HeatmapControl ();
        hmTopicsLabels = new DevExpress.XtraCharts.Heatmap.HeatmapControl ();
        hmTopicsTopics = new DevExpress.XtraCharts.Heatmap.HeatmapControl ();
        hmTopicsAuthors = new DevExpress.XtraCharts.Heatmap.HeatmapControl ();
        hmTopicsLinkedAgents = new DevExpress.XtraCharts.Heatmap.HeatmapControl ();
        ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
        this.splMain.Panel1.SuspendLayout();
        this.splMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
        this.paResults.SuspendLayout();
        flpMain.SuspendLayout();
        this.SuspendLayout();
        //
        // splMain.Panel1
        //
        this.splMain.Panel1.Controls.Add (flpMain);
        //
        // flpMain
        //
        flpMain.AutoScroll = true;
        flpMain.Controls.Add (hmTopicsFolders);
        flpMain.Controls.Add (hmTopicsLabels);
        flpMain.Controls.Add (hmTopicsTopics);
        flpMain.Controls.Add (hmTopicsAuthors);
        flpMain.Controls.Add (hmTopicsLinkedAgents);
        flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        flpMain.Location = new System.Drawing.Point (0, 0);
        flpMain.Name = "flpMain";
        flpMain.Size = new System.Drawing.Size (538, 515);
        flpMain.TabIndex = 1;
        //
        // hmTopicsFolders
        //
        hmTopicsFolders.AxisX.Title.Text = "Folders";
        hmTopicsFolders.AxisY.Title.Text = "Topics";
        hmTopicsFolders.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsFolders.Legend.LegendID = -1;
        hmTopicsFolders.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsFolders.Location = new System.Drawing.Point (3, 3);
        hmTopicsFolders.Name = "hmTopicsFolders";
        hmTopicsFolders.Size = new System.Drawing.Size (200, 200);
        hmTopicsFolders.TabIndex = 0;
        HeatmapTitle hmtFolders = new ();
        hmtFolders.Alignment = System.Drawing.StringAlignment.Near;
        hmtFolders.DXFont = new DevExpress.Drawing.DXFont ("Tahoma", 11F);
        hmtFolders.Text = "Topics/Folders";
        hmTopicsFolders.Titles.Add (hmtFolders);
        hmTopicsFolders.ToolTipEnabled = true;
        hmTopicsFolders.ToolTipTextPattern = "Topic: {Y}\nFolder: {X}\nCo-occurrences: {V}";
        //
        // hmTopicsLabels
        //
        hmTopicsLabels.AxisX.Title.Text = "Labels";
        hmTopicsLabels.AxisY.Title.Text = "Topics";
        hmTopicsLabels.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsLabels.Legend.LegendID = -1;
        hmTopicsLabels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsLabels.Location = new System.Drawing.Point (209, 3);
        hmTopicsLabels.Name = "hmTopicsLabels";
        hmTopicsLabels.Size = new System.Drawing.Size (200, 200);
        hmTopicsLabels.TabIndex = 1;
        HeatmapTitle hmtLabels = new ();
        hmtLabels.Alignment = System.Drawing.StringAlignment.Near;
        hmtLabels.DXFont = new DevExpress.Drawing.DXFont ("Tahoma", 11F);
        hmtLabels.Text = "Topics/Labels";
        hmTopicsLabels.Titles.Add (hmtLabels);
        hmTopicsLabels.ToolTipEnabled = true;
        hmTopicsLabels.ToolTipTextPattern = "Topic: {Y}\nLabel: {X}\nCo-occurrences: {V}";
        //
        // hmTopicsTopics
        //
        hmTopicsTopics.AxisX.Title.Text = "Topics";
        hmTopicsTopics.AxisY.Title.Text = "Topics";
        hmTopicsTopics.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsTopics.Legend.LegendID = -1;
        hmTopicsTopics.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsTopics.Location = new System.Drawing.Point (3, 209);
        hmTopicsTopics.Name = "hmTopicsTopics";
        hmTopicsTopics.Size = new System.Drawing.Size (200, 200);
        hmTopicsTopics.TabIndex = 2;
        HeatmapTitle hmtTopics = new ();
        hmtTopics.Alignment = System.Drawing.StringAlignment.Near;
        hmtTopics.DXFont = new DevExpress.Drawing.DXFont ("Tahoma", 11F);
        hmtTopics.Text = "Topics/Topics";
        hmTopicsTopics.Titles.Add (hmtTopics);
        hmTopicsTopics.ToolTipEnabled = true;
        hmTopicsTopics.ToolTipTextPattern = "Topic: {Y}\nTopic: {X}\nCo-occurrences: {V}";
        //
        // hmTopicsAuthors
        //
        hmTopicsAuthors.AxisX.Title.Text = "Authors";
        hmTopicsAuthors.AxisY.Title.Text = "Topics";
        hmTopicsAuthors.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsAuthors.Legend.LegendID = -1;
        hmTopicsAuthors.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsAuthors.Location = new System.Drawing.Point (209, 209);
        hmTopicsAuthors.Name = "hmTopicsAuthors";
        hmTopicsAuthors.Size = new System.Drawing.Size (200, 200);
        hmTopicsAuthors.TabIndex = 3;
        HeatmapTitle hmtAuthors = new ();
        hmtAuthors.Alignment = System.Drawing.StringAlignment.Near;
        hmtAuthors.DXFont = new DevExpress.Drawing.DXFont ("Tahoma", 11F);
        hmtAuthors.Text = "Topics/Authors";
        hmTopicsAuthors.Titles.Add (hmtAuthors);
        hmTopicsAuthors.ToolTipEnabled = true;
        hmTopicsAuthors.ToolTipTextPattern = "Topic: {Y}\nAuthor: {X}\nCo-occurrences: {V}";
        //
        // hmTopicsLinkedAgents
        //
        hmTopicsLinkedAgents.AxisX.Title.Text = "Linked agents";
        hmTopicsLinkedAgents.AxisY.Title.Text = "Topics";
        hmTopicsLinkedAgents.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsLinkedAgents.Legend.LegendID = -1;
        hmTopicsLinkedAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        hmTopicsLinkedAgents.Location = new System.Drawing.Point (3, 415);
        hmTopicsLinkedAgents.Name = "hmTopicsLinkedAgents";
        hmTopicsLinkedAgents.Size = new System.Drawing.Size (200, 200);
        hmTopicsLinkedAgents.TabIndex = 5;
        HeatmapTitle hmt32 = new ();
        hmt32.Alignment = System.Drawing.StringAlignment.Near;
        hmt32.DXFont = new DevExpress.Drawing.DXFont ("Tahoma", 11F);
        hmt32.Text = "Topics/Linked Agents";
        hmTopicsLinkedAgents.Titles.Add (hmt32);
        hmTopicsLinkedAgents.ToolTipEnabled = true;
        hmTopicsLinkedAgents.ToolTipTextPattern = "Topic: {Y}\nLinked agent: {X}\nCo-occurrences: {V}";
        //
        // PageAnalyserCoOccurrenceTopics
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF (7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "PageAnalyserCoOccurrenceTopics";
        this.splMain.Panel1.ResumeLayout (false);
        ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
        this.splMain.ResumeLayout (false);
        ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
        this.paResults.ResumeLayout (false);
        flpMain.ResumeLayout (false);
        this.ResumeLayout (false);
        this.PerformLayout ();
        } // method

    private System.Windows.Forms.FlowLayoutPanel flpMain;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmTopicsFolders;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmTopicsLabels;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmTopicsTopics;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmTopicsAuthors;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmTopicsLinkedAgents;
    } // class
