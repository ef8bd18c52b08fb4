namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    partial class PageAnalyserLexicalCollocation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView1 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserLexicalCollocation));
            this.nudMaxDistance = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.txFocusWord = new System.Windows.Forms.TextBox();
            this.chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            this.chkIncludeCodes = new System.Windows.Forms.CheckBox();
            this.chkIncludeNumbers = new System.Windows.Forms.CheckBox();
            this.chkCrossOverSentenceBoundaries = new System.Windows.Forms.CheckBox();
            this.paDetails = new System.Windows.Forms.Panel();
            this.chaMain = new DevExpress.XtraCharts.ChartControl();
            this.laCollocationCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.laFocusWordOccurrenceCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tsMain4 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
            this.chkIncludeUrls = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            this.pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDistance)).BeginInit();
            this.paDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).BeginInit();
            this.tsMain4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            this.pupSecondaryParameters.Controls.Add(this.chkIncludeUrls);
            this.pupSecondaryParameters.Controls.Add(this.chkIsCaseSensitive);
            this.pupSecondaryParameters.Controls.Add(this.chkIncludeCodes);
            this.pupSecondaryParameters.Controls.Add(this.chkIncludeNumbers);
            this.pupSecondaryParameters.Controls.Add(this.chkCrossOverSentenceBoundaries);
            this.pupSecondaryParameters.Size = new System.Drawing.Size(187, 116);
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.paDetails);
            this.paResults.Controls.SetChildIndex(this.paDetails, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            this.paMainParameters.Controls.Add(this.nudMaxDistance);
            this.paMainParameters.Controls.Add(this.label1);
            this.paMainParameters.Controls.Add(this.txFocusWord);
            // 
            // nudMaxDistance
            // 
            this.nudMaxDistance.Location = new System.Drawing.Point(255, 0);
            this.nudMaxDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMaxDistance.Name = "nudMaxDistance";
            this.nudMaxDistance.Size = new System.Drawing.Size(40, 23);
            this.nudMaxDistance.TabIndex = 2;
            this.nudMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMaxDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudMaxDistance.ValueChanged += new System.EventHandler(this.nudMaxDistance_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(169, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Max distance:";
            // 
            // txFocusWord
            // 
            this.txFocusWord.Location = new System.Drawing.Point(3, -1);
            this.txFocusWord.Name = "txFocusWord";
            this.txFocusWord.Size = new System.Drawing.Size(150, 23);
            this.txFocusWord.TabIndex = 0;
            this.txFocusWord.TextChanged += new System.EventHandler(this.txFocusWord_TextChanged);
            // 
            // chkIsCaseSensitive
            // 
            this.chkIsCaseSensitive.AutoSize = true;
            this.chkIsCaseSensitive.Location = new System.Drawing.Point(3, 95);
            this.chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            this.chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
            this.chkIsCaseSensitive.TabIndex = 4;
            this.chkIsCaseSensitive.Text = "Case sensitive";
            this.chkIsCaseSensitive.UseVisualStyleBackColor = true;
            this.chkIsCaseSensitive.CheckedChanged += new System.EventHandler(this.chkIsCaseSensitive_CheckedChanged);
            // 
            // chkIncludeCodes
            // 
            this.chkIncludeCodes.AutoSize = true;
            this.chkIncludeCodes.Location = new System.Drawing.Point(3, 49);
            this.chkIncludeCodes.Name = "chkIncludeCodes";
            this.chkIncludeCodes.Size = new System.Drawing.Size(92, 17);
            this.chkIncludeCodes.TabIndex = 2;
            this.chkIncludeCodes.TabStop = false;
            this.chkIncludeCodes.Text = "Include codes";
            this.chkIncludeCodes.UseVisualStyleBackColor = true;
            this.chkIncludeCodes.CheckedChanged += new System.EventHandler(this.chkIncludeCodes_CheckedChanged);
            // 
            // chkIncludeNumbers
            // 
            this.chkIncludeNumbers.AutoSize = true;
            this.chkIncludeNumbers.Location = new System.Drawing.Point(3, 26);
            this.chkIncludeNumbers.Name = "chkIncludeNumbers";
            this.chkIncludeNumbers.Size = new System.Drawing.Size(105, 17);
            this.chkIncludeNumbers.TabIndex = 1;
            this.chkIncludeNumbers.Text = "Include numbers";
            this.chkIncludeNumbers.UseVisualStyleBackColor = true;
            this.chkIncludeNumbers.CheckedChanged += new System.EventHandler(this.chkIncludeNumbers_CheckedChanged);
            // 
            // chkCrossOverSentenceBoundaries
            // 
            this.chkCrossOverSentenceBoundaries.AutoSize = true;
            this.chkCrossOverSentenceBoundaries.Location = new System.Drawing.Point(3, 3);
            this.chkCrossOverSentenceBoundaries.Name = "chkCrossOverSentenceBoundaries";
            this.chkCrossOverSentenceBoundaries.Size = new System.Drawing.Size(181, 17);
            this.chkCrossOverSentenceBoundaries.TabIndex = 0;
            this.chkCrossOverSentenceBoundaries.Text = "Cross over sentence boundaries";
            this.chkCrossOverSentenceBoundaries.UseVisualStyleBackColor = true;
            this.chkCrossOverSentenceBoundaries.CheckedChanged += new System.EventHandler(this.chkCrossOverSentenceBoundaries_CheckedChanged);
            // 
            // paDetails
            // 
            this.paDetails.Controls.Add(this.chaMain);
            this.paDetails.Controls.Add(this.laCollocationCount);
            this.paDetails.Controls.Add(this.label2);
            this.paDetails.Controls.Add(this.laFocusWordOccurrenceCount);
            this.paDetails.Controls.Add(this.label3);
            this.paDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paDetails.Location = new System.Drawing.Point(0, 0);
            this.paDetails.Name = "paDetails";
            this.paDetails.Size = new System.Drawing.Size(794, 515);
            this.paDetails.TabIndex = 6;
            // 
            // chaMain
            // 
            this.chaMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisX.WholeRange.EndSideMargin = 0.5D;
            xyDiagram1.AxisX.WholeRange.StartSideMargin = 0.5D;
            xyDiagram1.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            xyDiagram1.AxisY.Title.Text = "Distance";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.Rotated = true;
            this.chaMain.Diagram = xyDiagram1;
            this.chaMain.Legend.LegendID = -1;
            this.chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chaMain.Location = new System.Drawing.Point(0, 18);
            this.chaMain.Name = "chaMain";
            series1.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
            series1.Name = "MinMax";
            series1.SeriesID = 1;
            overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(204)))), ((int)(((byte)(228)))));
            series1.View = overlappedRangeBarSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series2.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
            series2.Name = "Average";
            series2.SeriesID = 0;
            bubbleSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
            series2.View = bubbleSeriesView1;
            this.chaMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.chaMain.SeriesTemplate.View = bubbleSeriesView2;
            this.chaMain.Size = new System.Drawing.Size(794, 497);
            this.chaMain.TabIndex = 5;
            // 
            // laCollocationCount
            // 
            this.laCollocationCount.AutoSize = true;
            this.laCollocationCount.Location = new System.Drawing.Point(340, 0);
            this.laCollocationCount.Name = "laCollocationCount";
            this.laCollocationCount.Size = new System.Drawing.Size(37, 15);
            this.laCollocationCount.TabIndex = 3;
            this.laCollocationCount.Text = "35027";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Focus word occurrence count:";
            // 
            // laFocusWordOccurrenceCount
            // 
            this.laFocusWordOccurrenceCount.AutoSize = true;
            this.laFocusWordOccurrenceCount.Location = new System.Drawing.Point(176, 0);
            this.laFocusWordOccurrenceCount.Name = "laFocusWordOccurrenceCount";
            this.laFocusWordOccurrenceCount.Size = new System.Drawing.Size(37, 15);
            this.laFocusWordOccurrenceCount.TabIndex = 1;
            this.laFocusWordOccurrenceCount.Text = "35027";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(229, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Collocation count:";
            // 
            // tsMain4
            // 
            this.tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsddbuSortBy});
            this.tsMain4.Location = new System.Drawing.Point(0, 75);
            this.tsMain4.Name = "tsMain4";
            this.tsMain4.Size = new System.Drawing.Size(800, 25);
            this.tsMain4.TabIndex = 7;
            this.tsMain4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsddbuSortBy
            // 
            this.tsddbuSortBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbuSortBy.Image = ((System.Drawing.Image)(resources.GetObject("tsddbuSortBy.Image")));
            this.tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbuSortBy.Name = "tsddbuSortBy";
            this.tsddbuSortBy.Size = new System.Drawing.Size(99, 22);
            this.tsddbuSortBy.Text = "(tsddbuSortBy)";
            // 
            // chkIncludeUrls
            // 
            this.chkIncludeUrls.AutoSize = true;
            this.chkIncludeUrls.Location = new System.Drawing.Point(3, 72);
            this.chkIncludeUrls.Name = "chkIncludeUrls";
            this.chkIncludeUrls.Size = new System.Drawing.Size(88, 17);
            this.chkIncludeUrls.TabIndex = 3;
            this.chkIncludeUrls.TabStop = false;
            this.chkIncludeUrls.Text = "Include URLs";
            this.chkIncludeUrls.UseVisualStyleBackColor = true;
            this.chkIncludeUrls.CheckedChanged += new System.EventHandler(this.chkIncludeUrls_CheckedChanged);
            // 
            // PageAnalyserLexicalCollocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain4);
            this.Name = "PageAnalyserLexicalCollocation";
            this.Controls.SetChildIndex(this.tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            this.pupSecondaryParameters.ResumeLayout(false);
            this.pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.paMainParameters.ResumeLayout(false);
            this.paMainParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDistance)).EndInit();
            this.paDetails.ResumeLayout(false);
            this.paDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaMain)).EndInit();
            this.tsMain4.ResumeLayout(false);
            this.tsMain4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown nudMaxDistance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txFocusWord;
        private System.Windows.Forms.CheckBox chkIsCaseSensitive;
        private System.Windows.Forms.CheckBox chkIncludeCodes;
        private System.Windows.Forms.CheckBox chkIncludeNumbers;
        private System.Windows.Forms.CheckBox chkCrossOverSentenceBoundaries;
        private System.Windows.Forms.Panel paDetails;
        private System.Windows.Forms.Label laCollocationCount;
        private DevExpress.XtraCharts.ChartControl chaMain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label laFocusWordOccurrenceCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStrip tsMain4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton tsddbuSortBy;
        private System.Windows.Forms.CheckBox chkIncludeUrls;
    }
}
