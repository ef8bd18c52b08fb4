using DevExpress.XtraCharts.Heatmap;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	partial class PageAnalyserCoOccurrenceLinkedAgents
	{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.FlowLayoutPanel flpMain;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedAgentsFolders;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedAgentsLabels;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedAgentsTopics;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedAgentsLinkedThemes;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedAgentsLinkedAgents;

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
      hmLinkedAgentsFolders = new HeatmapControl();
      hmLinkedAgentsLabels = new HeatmapControl();
      hmLinkedAgentsTopics = new HeatmapControl();
      hmLinkedAgentsLinkedThemes = new HeatmapControl();
      hmLinkedAgentsLinkedAgents = new HeatmapControl();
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
      flpMain.Controls.Add(hmLinkedAgentsFolders);
      flpMain.Controls.Add(hmLinkedAgentsLabels);
      flpMain.Controls.Add(hmLinkedAgentsTopics);
      flpMain.Controls.Add(hmLinkedAgentsLinkedThemes);
      flpMain.Controls.Add(hmLinkedAgentsLinkedAgents);
      flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
      flpMain.Location = new System.Drawing.Point(0, 0);
      flpMain.Name = "flpMain";
      flpMain.Size = new System.Drawing.Size(538, 515);
      flpMain.TabIndex = 1;
      // 
      // hmLinkedAgentsFolders
      // 
      hmLinkedAgentsFolders.AxisX.Title.Text = "Folders";
      hmLinkedAgentsFolders.AxisY.Title.Text = "Linked agents";
      hmLinkedAgentsFolders.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsFolders.Legend.LegendID = -1;
      hmLinkedAgentsFolders.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsFolders.Location = new System.Drawing.Point(3, 3);
      hmLinkedAgentsFolders.Name = "hmLinkedAgentsFolders";
      hmLinkedAgentsFolders.Size = new System.Drawing.Size(200, 200);
      hmLinkedAgentsFolders.TabIndex = 0;
      heatmapTitle1.Alignment = System.Drawing.StringAlignment.Near;
      heatmapTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      heatmapTitle1.Text = "Linked Agents/Folders";
      hmLinkedAgentsFolders.Titles.Add(heatmapTitle1);
      hmLinkedAgentsFolders.ToolTipEnabled = true;
      hmLinkedAgentsFolders.ToolTipTextPattern = "Linked agent: {Y}\nFolder: {X}\nCo-occurrences: {V}";
      // 
      // hmLinkedAgentsLabels
      // 
      hmLinkedAgentsLabels.AxisX.Title.Text = "Labels";
      hmLinkedAgentsLabels.AxisY.Title.Text = "Linked agents";
      hmLinkedAgentsLabels.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsLabels.Legend.LegendID = -1;
      hmLinkedAgentsLabels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsLabels.Location = new System.Drawing.Point(209, 3);
      hmLinkedAgentsLabels.Name = "hmLinkedAgentsLabels";
      hmLinkedAgentsLabels.Size = new System.Drawing.Size(200, 200);
      hmLinkedAgentsLabels.TabIndex = 1;
      heatmapTitle2.Alignment = System.Drawing.StringAlignment.Near;
      heatmapTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      heatmapTitle2.Text = "Linked Agents/Labels";
      hmLinkedAgentsLabels.Titles.Add(heatmapTitle2);
      hmLinkedAgentsLabels.ToolTipEnabled = true;
      hmLinkedAgentsLabels.ToolTipTextPattern = "Linked agent: {Y}\nLabel: {X}\nCo-occurrences: {V}";
      // 
      // hmLinkedAgentsTopics
      // 
      hmLinkedAgentsTopics.AxisX.Title.Text = "Topics";
      hmLinkedAgentsTopics.AxisY.Title.Text = "Linked agents";
      hmLinkedAgentsTopics.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsTopics.Legend.LegendID = -1;
      hmLinkedAgentsTopics.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsTopics.Location = new System.Drawing.Point(3, 209);
      hmLinkedAgentsTopics.Name = "hmLinkedAgentsTopics";
      hmLinkedAgentsTopics.Size = new System.Drawing.Size(200, 200);
      hmLinkedAgentsTopics.TabIndex = 2;
      heatmapTitle3.Alignment = System.Drawing.StringAlignment.Near;
      heatmapTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      heatmapTitle3.Text = "Linked Agents/Topics";
      hmLinkedAgentsTopics.Titles.Add(heatmapTitle3);
      hmLinkedAgentsTopics.ToolTipEnabled = true;
      hmLinkedAgentsTopics.ToolTipTextPattern = "Linked agent: {Y}\nTopic: {X}\nCo-occurrences: {V}";
      // 
      // hmLinkedAgentsLinkedThemes
      // 
      hmLinkedAgentsLinkedThemes.AxisX.Title.Text = "Linked themes";
      hmLinkedAgentsLinkedThemes.AxisY.Title.Text = "Linked agents";
      hmLinkedAgentsLinkedThemes.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsLinkedThemes.Legend.LegendID = -1;
      hmLinkedAgentsLinkedThemes.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsLinkedThemes.Location = new System.Drawing.Point(209, 209);
      hmLinkedAgentsLinkedThemes.Name = "hmLinkedAgentsLinkedThemes";
      hmLinkedAgentsLinkedThemes.Size = new System.Drawing.Size(200, 200);
      hmLinkedAgentsLinkedThemes.TabIndex = 4;
      heatmapTitle4.Alignment = System.Drawing.StringAlignment.Near;
      heatmapTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      heatmapTitle4.Text = "Linked Agents/Linked Themes";
      hmLinkedAgentsLinkedThemes.Titles.Add(heatmapTitle4);
      hmLinkedAgentsLinkedThemes.ToolTipEnabled = true;
      hmLinkedAgentsLinkedThemes.ToolTipTextPattern = "Linked agent: {Y}\nLinked theme: {X}\nCo-occurrences: {V}";
      // 
      // hmLinkedAgentsLinkedAgents
      // 
      hmLinkedAgentsLinkedAgents.AxisX.Title.Text = "Linked agents";
      hmLinkedAgentsLinkedAgents.AxisY.Title.Text = "Linked agents";
      hmLinkedAgentsLinkedAgents.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsLinkedAgents.Legend.LegendID = -1;
      hmLinkedAgentsLinkedAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
      hmLinkedAgentsLinkedAgents.Location = new System.Drawing.Point(3, 415);
      hmLinkedAgentsLinkedAgents.Name = "hmLinkedAgentsLinkedAgents";
      hmLinkedAgentsLinkedAgents.Size = new System.Drawing.Size(200, 200);
      hmLinkedAgentsLinkedAgents.TabIndex = 5;
      heatmapTitle5.Alignment = System.Drawing.StringAlignment.Near;
      heatmapTitle5.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      heatmapTitle5.Text = "Linked Agents/Linked Agents";
      hmLinkedAgentsLinkedAgents.Titles.Add(heatmapTitle5);
      hmLinkedAgentsLinkedAgents.ToolTipEnabled = true;
      hmLinkedAgentsLinkedAgents.ToolTipTextPattern = "Linked agent: {Y}\nLinked agent: {X}\nCo-occurrences: {V}";
      // 
      // PageAnalyserCoOccurrenceLinkedAgents
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Name = "PageAnalyserCoOccurrenceLinkedAgents";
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
  }
}
