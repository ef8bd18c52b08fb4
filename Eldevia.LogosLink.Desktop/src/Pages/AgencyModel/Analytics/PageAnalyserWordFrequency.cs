/*
 * Shows how often each word occurs in the model's text content, as a chart of the most common
 * words with word and word-class totals above it. SetUp builds the analyser from the text content,
 * copies its four filter options onto the check boxes and fills the Max words list. Each check box
 * handler writes its option back to the analyser and calls RefreshUI, while ShowData redraws the
 * labels and chart from the analyser's results once the status is FinishedSuccess. Max words only
 * trims what is drawn, and the two exports save the analyser's table or the current chart.
 */
using System.ComponentModel;
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common.Analytics.WordFrequency;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics
   {

   internal class PageAnalyserWordFrequency  : PageAnalyserAgencyModel
      {

      /// <summary>
      /// Created in SetUp, and every handler and ShowData dereference it, so none of them may run
      /// before SetUp.
      /// </summary>
      WordFrequencyAnalyser   m_ana;

      public PageAnalyserWordFrequency()
         {
         InitializeComponent();
         MergeToolStrip(tsMain3);
         }

      internal override void SetUp(LoadedAgencyModel laym)
         {
         base.SetUp(laym,"Word Frequency Analytics",false, false);

         // The export helpers are passed as method groups and run only when the user picks the
         // command.
         AddExportCommand("Frequencies Data",null,ExportFrequenciesData);
         AddExportSeparator();
         AddExportCommand("Frequencies Chart", null, ExportFrequenciesChart);

      // Analyser

         m_ana = new WordFrequencyAnalyser(m_laym.AgencyModel.TextContent);
         // m_ana must exist first: a Checked value that differs from the designer's fires a
         // handler that writes back to m_ana.
         chkIncludeNumbers.Checked    = m_ana.IncludeNumbers;
         chkIncludeCodes.Checked      = m_ana.IncludeCodes;
         chkIncludeUrls.Checked       = m_ana.IncludeUrls;
         chkIsCaseSensitive.Checked   = m_ana.IsCaseSentitive;

      // GUI
                                      tscbMaxWords.Items.AddRange([10,20,50,100,200,500,"all"]);
                                      // Items hold boxed ints, so the int 20 matches by value.
                                      // Selecting it fires SelectedIndexChanged, and ShowData
                                      // returns early until the analysis is done.
                                      tscbMaxWords.SelectedItem = 20;
                                      // Clears the designer's "123,456" placeholders until results
                                      // arrive.
                                      laWordCount.Text = string.Empty;
                                      laWordClassCount.Text = string.Empty;
         }

      /// <summary>
      /// Returns m_ana, which stays null until SetUp has run.
      /// </summary>
      protected override Common.Analyser Analyser
         {
         get {
             return m_ana;
             }
         }

      /// <summary>
      /// Describes the current filter state; with every box ticked except codes it gives "Include
      /// numbers; Exclude codes; Include URLs; Case sensitive".
      /// </summary>
      protected override string GetSecondaryParametersText()
         {
         // The order follows the check boxes from top to bottom.
         string[]  parts = [
                           chkIncludeNumbers.Checked ? "Include numbers":"Exclude numbers",
                           chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
                           chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
                           chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive"
                           
                           ];
         return string.Join("; ",parts);
         }

      protected internal override void ShowData()
         {
         // Before a successful run there are no results, so the labels keep their cleared text and
         // the chart keeps its points.
         if(m_ana.Status != Common.AnalyserStatus.FinishedSuccess)
            return;

      // Max words
         int maxWords  = tscbMaxWords.SelectedItem is int number ? number : int.MaxValue;

         // Both labels are set before the empty-result return below, so they update even when the
         // chart is left empty.
         laWordCount.Text = DataConversion.Int32ToTextCount(m_ana.WordCount);
         laWordClassCount.Text = DataConversion.Int32ToTextCount(m_ana.WordClassCount);

          // Reset zoom and scroll.
          UiUtils.ResetZoomAndScroll(chaMain);

      // Series

         Series countSeries = chaMain.Series["Count"], frequencySeries = chaMain.Series["Frequency"];
         // Clear before the empty check, so an empty result leaves no points from the last run.
         countSeries.Points.Clear();
         frequencySeries.Points.Clear();
         if(m_ana.WordCount == 0)
            return;

         // "all" is not an int, so it maps to int.MaxValue and Take keeps every word. Ties in
         // count keep the analyser's order, since OrderByDescending is stable.
         foreach(var item in m_ana.Frequencies.OrderByDescending(kvp => kvp.Value.Count).Take(maxWords))
            {
            // Each word is a qualitative argument, so it gets its own category on the chart's word
            // axis.
            countSeries.Points.Add(new SeriesPoint(item.Key, item.Value.Count));
            // Frequency uses the secondary axis, which is fixed to 0–1 and shown as a percentage,
            // so it is a share. For example, 5 of 200 words is 0.025, shown as 2.50%.
            frequencySeries.Points.Add(new SeriesPoint(item.Key, item.Value.Frequency));
            }
         
         }

      /// <summary>
      /// Saves the analyser's table of all frequencies as text through the shared export service.
      /// </summary>
      private void ExportFrequenciesData()
         {
         // The table is built by the analyser and is not limited by Max words.
         string   text = m_ana.ComposeFrequenciesTable();

         ServiceFacade.ExportSaveText(m_laym,"Word Frequencies",text);

         }

      /// <summary>
      /// Saves the chart as currently drawn, so unlike the data export it holds only the words kept
      /// by Max words.
      /// </summary>
      private void ExportFrequenciesChart()
         {
         ServiceFacade.ExportSaveChart(m_laym,"Word Frequencies",chaMain);
         }

      /// <summary>
      /// Redraws from the existing results without running the analysis again.
      /// </summary>
      private void tscbMaxWords_SelectedIndexChanged(object sender, EventArgs e)
         {
         ShowData();
         }

      private void chkIncludeNumbers_CheckedChanged(object sender, EventArgs e)
         {
         // Set the option on the analyser before RefreshUI so the refresh uses it.
         m_ana.IncludeNumbers = chkIncludeNumbers.Checked;
         RefreshUI();
         }

      /// <summary>
      /// Same pattern as the numbers option: store the flag on the analyser, then refresh.
      /// </summary>
      private void chkIncludeCodes_CheckedChanged(object sender, EventArgs e)
         {
         m_ana.IncludeCodes = chkIncludeCodes.Checked;
         RefreshUI();
         }

      private void chkIncludeUrls_CheckedChanged(object sender, EventArgs e)
         {
         m_ana.IncludeUrls = chkIncludeUrls.Checked;
         RefreshUI();
         }

      private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e)
         {
         m_ana.IsCaseSentitive = chkIsCaseSensitive.Checked;
         RefreshUI();
         }

      /// <summary>
      /// Disposes the designer container when disposing and it exists, then lets the base class
      /// release the rest.
      /// </summary>
      protected override void Dispose(bool disposing)
        {
        if(disposing && (components != null))
           {
            components.Dispose();
            }
        base.Dispose(disposing);
        }

    
#region Component Designer generated code
        
        /// <summary>
        /// Adds the check boxes to the base class's secondary-parameters popup, the Max words strip
        /// and the chart. The diagram is rotated, so words run along the vertical side. The
        /// frequency line sits on a logarithmic secondary axis fixed to 0 to 1 with percentage
        /// labels. The series names set here must stay "Count" and "Frequency", since ShowData
        /// looks them up by name.
        /// </summary>
        private void InitializeComponent()
            {
            DevExpress.XtraCharts.XYDiagram xyDiagram = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY1 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            this.chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            this.chkIncludeCodes = new System.Windows.Forms.CheckBox();
            this.chkIncludeNumbers = new System.Windows.Forms.CheckBox();
            this.tsMain3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbMaxWords = new System.Windows.Forms.ToolStripComboBox();
            this.chaMain = new DevExpress.XtraCharts.ChartControl();
            this.laWordClassCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.laWordCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.paDetails = new System.Windows.Forms.Panel();
            this.chkIncludeUrls = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            this.pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.tsMain3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            this.paDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            this.pupSecondaryParameters.Controls.Add(this.chkIncludeUrls);
            this.pupSecondaryParameters.Controls.Add(this.chkIsCaseSensitive);
            this.pupSecondaryParameters.Controls.Add(this.chkIncludeCodes);
            this.pupSecondaryParameters.Controls.Add(this.chkIncludeNumbers);
            this.pupSecondaryParameters.Size = new System.Drawing.Size(113, 94);
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.paDetails);
            this.paResults.Controls.SetChildIndex(this.paDetails, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // chkIsCaseSensitive
            // 
            this.chkIsCaseSensitive.AutoSize = true;
            this.chkIsCaseSensitive.Location = new System.Drawing.Point(3, 72);
            this.chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            this.chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
            this.chkIsCaseSensitive.TabIndex = 3;
            this.chkIsCaseSensitive.Text = "Case sensitive";
            this.chkIsCaseSensitive.UseVisualStyleBackColor = true;
            this.chkIsCaseSensitive.CheckedChanged += new System.EventHandler(this.chkIsCaseSensitive_CheckedChanged);
            // 
            // chkIncludeCodes
            // 
            this.chkIncludeCodes.AutoSize = true;
            this.chkIncludeCodes.Location = new System.Drawing.Point(3, 26);
            this.chkIncludeCodes.Name = "chkIncludeCodes";
            this.chkIncludeCodes.Size = new System.Drawing.Size(92, 17);
            this.chkIncludeCodes.TabIndex = 1;
            this.chkIncludeCodes.TabStop = false;
            this.chkIncludeCodes.Text = "Include codes";
            this.chkIncludeCodes.UseVisualStyleBackColor = true;
            this.chkIncludeCodes.CheckedChanged += new System.EventHandler(this.chkIncludeCodes_CheckedChanged);
            // 
            // chkIncludeNumbers
            // 
            this.chkIncludeNumbers.AutoSize = true;
            this.chkIncludeNumbers.Location = new System.Drawing.Point(3, 3);
            this.chkIncludeNumbers.Name = "chkIncludeNumbers";
            this.chkIncludeNumbers.Size = new System.Drawing.Size(105, 17);
            this.chkIncludeNumbers.TabIndex = 0;
            this.chkIncludeNumbers.Text = "Include numbers";
            this.chkIncludeNumbers.UseVisualStyleBackColor = true;
            this.chkIncludeNumbers.CheckedChanged += new System.EventHandler(this.chkIncludeNumbers_CheckedChanged);
            // 
            // tsMain3
            // 
            this.tsMain3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tscbMaxWords});
            this.tsMain3.Location = new System.Drawing.Point(0, 50);
            this.tsMain3.Name = "tsMain3";
            this.tsMain3.Size = new System.Drawing.Size(800, 25);
            this.tsMain3.TabIndex = 7;
            this.tsMain3.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(67, 22);
            this.toolStripLabel1.Text = "Max words:";
            // 
            // tscbMaxWords
            // 
            this.tscbMaxWords.AutoSize = false;
            this.tscbMaxWords.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbMaxWords.Name = "tscbMaxWords";
            this.tscbMaxWords.Size = new System.Drawing.Size(50, 25);
            this.tscbMaxWords.SelectedIndexChanged += new System.EventHandler(this.tscbMaxWords_SelectedIndexChanged);
            // 
            // chaMain
            // 
            this.chaMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            xyDiagram.AxisX.Reverse = true;
            xyDiagram.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram.AxisY.Title.Text = "Count";
            xyDiagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram.EnableAxisXScrolling = true;
            xyDiagram.EnableAxisXZooming = true;
            xyDiagram.Rotated = true;
            secondaryAxisY1.AxisID = 0;
            secondaryAxisY1.AxisY.Label.TextPattern = "{V:0.00%}";
            secondaryAxisY1.AxisY.Logarithmic = true;
            secondaryAxisY1.Name = "Secondary AxisY 1";
            secondaryAxisY1.AxisY.NumericScaleOptions.AutoGrid = false;
            secondaryAxisY1.AxisY.NumericScaleOptions.GridSpacing = 0.1D;
            secondaryAxisY1.AxisY.Tickmarks.MinorVisible = false;
            secondaryAxisY1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            secondaryAxisY1.AxisY.Title.Text = "Frequency (log)";
            secondaryAxisY1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY1.AxisY.VisibleInPanesSerializable = "-1";
            secondaryAxisY1.AxisY.VisualRange.Auto = false;
            secondaryAxisY1.AxisY.VisualRange.MaxValueSerializable = "1";
            secondaryAxisY1.AxisY.VisualRange.MinValueSerializable = "0";
            secondaryAxisY1.AxisY.WholeRange.Auto = false;
            secondaryAxisY1.AxisY.WholeRange.AutoSideMargins = false;
            secondaryAxisY1.AxisY.WholeRange.EndSideMargin = 0D;
            secondaryAxisY1.AxisY.WholeRange.MaxValueSerializable = "1";
            secondaryAxisY1.AxisY.WholeRange.MinValueSerializable = "0";
            secondaryAxisY1.AxisY.WholeRange.StartSideMargin = 0D;
            xyDiagram.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] {
            secondaryAxisY1});
            this.chaMain.Diagram = xyDiagram;
            this.chaMain.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Center;
            this.chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaMain.Location = new System.Drawing.Point(0, 18);
            this.chaMain.Name = "chaMain";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series1.Name = "Count";
            series1.SeriesID = 0;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series2.CrosshairLabelPattern = "{S} : {V:0.00%}";
            series2.Name = "Frequency";
            series2.SeriesID = 1;
            lineSeriesView1.AxisYName = "Secondary AxisY 1";
            series2.View = lineSeriesView1;
            this.chaMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.chaMain.Size = new System.Drawing.Size(794, 497);
            this.chaMain.TabIndex = 4;
            // 
            // laWordClassCount
            // 
            this.laWordClassCount.AutoSize = true;
            this.laWordClassCount.Location = new System.Drawing.Point(275, 0);
            this.laWordClassCount.Name = "laWordClassCount";
            this.laWordClassCount.Size = new System.Drawing.Size(46, 15);
            this.laWordClassCount.TabIndex = 3;
            this.laWordClassCount.Text = "123,456";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Word count:";
            // 
            // laWordCount
            // 
            this.laWordCount.AutoSize = true;
            this.laWordCount.Location = new System.Drawing.Point(82, 0);
            this.laWordCount.Name = "laWordCount";
            this.laWordCount.Size = new System.Drawing.Size(46, 15);
            this.laWordCount.TabIndex = 1;
            this.laWordCount.Text = "123,456";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(164, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Word class count:";
            // 
            // paDetails
            // 
            this.paDetails.Controls.Add(this.laWordClassCount);
            this.paDetails.Controls.Add(this.chaMain);
            this.paDetails.Controls.Add(this.label2);
            this.paDetails.Controls.Add(this.laWordCount);
            this.paDetails.Controls.Add(this.label3);
            this.paDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paDetails.Location = new System.Drawing.Point(0, 0);
            this.paDetails.Name = "paDetails";
            this.paDetails.Size = new System.Drawing.Size(794, 515);
            this.paDetails.TabIndex = 8;
            // 
            // chkIncludeUrls
            // 
            this.chkIncludeUrls.AutoSize = true;
            this.chkIncludeUrls.Location = new System.Drawing.Point(3, 49);
            this.chkIncludeUrls.Name = "chkIncludeUrls";
            this.chkIncludeUrls.Size = new System.Drawing.Size(88, 17);
            this.chkIncludeUrls.TabIndex = 2;
            this.chkIncludeUrls.TabStop = false;
            this.chkIncludeUrls.Text = "Include URLs";
            this.chkIncludeUrls.UseVisualStyleBackColor = true;
            this.chkIncludeUrls.CheckedChanged += new System.EventHandler(this.chkIncludeUrls_CheckedChanged);
            // 
            // PageAnalyserWordFrequency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain3);
            this.Name = "PageAnalyserWordFrequency";
            this.Controls.SetChildIndex(this.tsMain3,0);
            
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            this.pupSecondaryParameters.ResumeLayout(false);
            this.pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.tsMain3.ResumeLayout(false);
            this.tsMain3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaMain)).EndInit();
            this.paDetails.ResumeLayout(false);
            this.paDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }
#endregion

   private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox chkIsCaseSensitive;
    private System.Windows.Forms.CheckBox chkIncludeCodes;
    private System.Windows.Forms.CheckBox chkIncludeNumbers;
    private System.Windows.Forms.ToolStrip tsMain3;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    /// <summary>
    /// Holds boxed ints plus the string "all", so ShowData must test the item's type before reading
    /// a limit.
    /// </summary>
    private System.Windows.Forms.ToolStripComboBox tscbMaxWords;
    private ChartControl chaMain;
    private System.Windows.Forms.Label laWordClassCount;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label laWordCount;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Panel paDetails;
    private System.Windows.Forms.CheckBox chkIncludeUrls;
    }

   }
