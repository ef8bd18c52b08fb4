namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics;

partial class PageAnalyserLexicalCollocation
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
        DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView1 = new DevExpress.XtraCharts.BubbleSeriesView();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserLexicalCollocation));
        txFocusWord = new System.Windows.Forms.TextBox();
        label1 = new System.Windows.Forms.Label();
        nudMaxDistance = new System.Windows.Forms.NumericUpDown();
        chkCrossOverSentenceBoundaries = new System.Windows.Forms.CheckBox();
        chkIncludeNumbers = new System.Windows.Forms.CheckBox();
        chkIncludeCodes = new System.Windows.Forms.CheckBox();
        chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
        label2 = new System.Windows.Forms.Label();
        laFocusWordOccurrenceCount = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        laCollocationCount = new System.Windows.Forms.Label();
        paDetails = new System.Windows.Forms.Panel();
        chaMain = new DevExpress.XtraCharts.ChartControl();
        tsMain4 = new System.Windows.Forms.ToolStrip();
        toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
        chkIncludeUrls = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
        pupSecondaryParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
        paResults.SuspendLayout();
        paMainParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)nudMaxDistance).BeginInit();
        paDetails.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chaMain).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).BeginInit();
        tsMain4.SuspendLayout();
        SuspendLayout();
        // 
        // pupSecondaryParameters
        // 
        pupSecondaryParameters.Controls.Add(chkIncludeUrls);
        pupSecondaryParameters.Controls.Add(chkIsCaseSensitive);
        pupSecondaryParameters.Controls.Add(chkIncludeCodes);
        pupSecondaryParameters.Controls.Add(chkIncludeNumbers);
        pupSecondaryParameters.Controls.Add(chkCrossOverSentenceBoundaries);
        pupSecondaryParameters.Size = new System.Drawing.Size(190, 118);
        // 
        // paResults
        // 
        paResults.Controls.Add(paDetails);
        paResults.Controls.SetChildIndex(paDetails, 0);
        paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
        // 
        // paMainParameters
        // 
        paMainParameters.Controls.Add(nudMaxDistance);
        paMainParameters.Controls.Add(label1);
        paMainParameters.Controls.Add(txFocusWord);
        // 
        // txFocusWord
        // 
        txFocusWord.Location = new System.Drawing.Point(3, 0);
        txFocusWord.Name = "txFocusWord";
        txFocusWord.Size = new System.Drawing.Size(150, 23);
        txFocusWord.TabIndex = 0;
        txFocusWord.TextChanged += txFocusWord_TextChanged;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(169, 3);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(79, 15);
        label1.TabIndex = 1;
        label1.Text = "Max distance:";
        // 
        // nudMaxDistance
        // 
        nudMaxDistance.Location = new System.Drawing.Point(255, 0);
        nudMaxDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        nudMaxDistance.Name = "nudMaxDistance";
        nudMaxDistance.Size = new System.Drawing.Size(40, 23);
        nudMaxDistance.TabIndex = 2;
        nudMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        nudMaxDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
        nudMaxDistance.ValueChanged += nudMaxDistance_ValueChanged;
        // 
        // chkCrossOverSentenceBoundaries
        // 
        chkCrossOverSentenceBoundaries.AutoSize = true;
        chkCrossOverSentenceBoundaries.Location = new System.Drawing.Point(3, 3);
        chkCrossOverSentenceBoundaries.Name = "chkCrossOverSentenceBoundaries";
        chkCrossOverSentenceBoundaries.Size = new System.Drawing.Size(181, 17);
        chkCrossOverSentenceBoundaries.TabIndex = 0;
        chkCrossOverSentenceBoundaries.Text = "Cross over sentence boundaries";
        chkCrossOverSentenceBoundaries.UseVisualStyleBackColor = true;
        chkCrossOverSentenceBoundaries.CheckedChanged += chkCrossOverSentenceBoundaries_CheckedChanged;
        // 
        // chkIncludeNumbers
        // 
        chkIncludeNumbers.AutoSize = true;
        chkIncludeNumbers.Location = new System.Drawing.Point(3, 26);
        chkIncludeNumbers.Name = "chkIncludeNumbers";
        chkIncludeNumbers.Size = new System.Drawing.Size(105, 17);
        chkIncludeNumbers.TabIndex = 1;
        chkIncludeNumbers.Text = "Include numbers";
        chkIncludeNumbers.UseVisualStyleBackColor = true;
        chkIncludeNumbers.CheckedChanged += chkIncludeNumbers_CheckedChanged;
        // 
        // chkIncludeCodes
        // 
        chkIncludeCodes.AutoSize = true;
        chkIncludeCodes.Location = new System.Drawing.Point(3, 49);
        chkIncludeCodes.Name = "chkIncludeCodes";
        chkIncludeCodes.Size = new System.Drawing.Size(92, 17);
        chkIncludeCodes.TabIndex = 2;
        chkIncludeCodes.TabStop = false;
        chkIncludeCodes.Text = "Include codes";
        chkIncludeCodes.UseVisualStyleBackColor = true;
        chkIncludeCodes.CheckedChanged += chkIncludeCodes_CheckedChanged;
        // 
        // chkIsCaseSensitive
        // 
        chkIsCaseSensitive.AutoSize = true;
        chkIsCaseSensitive.Location = new System.Drawing.Point(3, 95);
        chkIsCaseSensitive.Name = "chkIsCaseSensitive";
        chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
        chkIsCaseSensitive.TabIndex = 4;
        chkIsCaseSensitive.Text = "Case sensitive";
        chkIsCaseSensitive.UseVisualStyleBackColor = true;
        chkIsCaseSensitive.CheckedChanged += chkIsCaseSensitive_CheckedChanged;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(3, 0);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(167, 15);
        label2.TabIndex = 0;
        label2.Text = "Focus word occurrence count:";
        // 
        // laFocusWordOccurrenceCount
        // 
        laFocusWordOccurrenceCount.AutoSize = true;
        laFocusWordOccurrenceCount.Location = new System.Drawing.Point(176, 0);
        laFocusWordOccurrenceCount.Name = "laFocusWordOccurrenceCount";
        laFocusWordOccurrenceCount.Size = new System.Drawing.Size(37, 15);
        laFocusWordOccurrenceCount.TabIndex = 1;
        laFocusWordOccurrenceCount.Text = "35027";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(229, 0);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(105, 15);
        label3.TabIndex = 2;
        label3.Text = "Collocation count:";
        // 
        // laCollocationCount
        // 
        laCollocationCount.AutoSize = true;
        laCollocationCount.Location = new System.Drawing.Point(340, 0);
        laCollocationCount.Name = "laCollocationCount";
        laCollocationCount.Size = new System.Drawing.Size(37, 15);
        laCollocationCount.TabIndex = 3;
        laCollocationCount.Text = "35027";
        // 
        // paDetails
        // 
        paDetails.Controls.Add(laCollocationCount);
        paDetails.Controls.Add(label2);
        paDetails.Controls.Add(laFocusWordOccurrenceCount);
        paDetails.Controls.Add(label3);
        paDetails.Controls.Add(chaMain);
        paDetails.Dock = System.Windows.Forms.DockStyle.Fill;
        paDetails.Location = new System.Drawing.Point(0, 0);
        paDetails.Name = "paDetails";
        paDetails.Size = new System.Drawing.Size(794, 515);
        paDetails.TabIndex = 5;
        // 
        // chaMain
        // 
        chaMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
        chaMain.Diagram = xyDiagram1;
        chaMain.Legend.LegendID = -1;
        chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        chaMain.Location = new System.Drawing.Point(0, 18);
        chaMain.Name = "chaMain";
        series1.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
        series1.Name = "MinMax";
        series1.SeriesID = 1;
        overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb(184, 204, 228);
        series1.View = overlappedRangeBarSeriesView1;
        series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series2.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
        series2.Name = "Average";
        series2.SeriesID = 0;
        bubbleSeriesView1.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
        series2.View = bubbleSeriesView1;
        chaMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1, series2 };
        chaMain.SeriesTemplate.View = bubbleSeriesView2;
        chaMain.Size = new System.Drawing.Size(794, 497);
        chaMain.TabIndex = 11;
        // 
        // tsMain4
        // 
        tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsddbuSortBy });
        tsMain4.Location = new System.Drawing.Point(0, 50);
        tsMain4.Name = "tsMain4";
        tsMain4.Size = new System.Drawing.Size(800, 25);
        tsMain4.TabIndex = 10;
        tsMain4.Visible = false;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // tsddbuSortBy
        // 
        tsddbuSortBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        tsddbuSortBy.Image = (System.Drawing.Image)resources.GetObject("tsddbuSortBy.Image");
        tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
        tsddbuSortBy.Name = "tsddbuSortBy";
        tsddbuSortBy.Size = new System.Drawing.Size(99, 22);
        tsddbuSortBy.Text = "(tsddbuSortBy)";
        // 
        // chkIncludeUrls
        // 
        chkIncludeUrls.AutoSize = true;
        chkIncludeUrls.Location = new System.Drawing.Point(3, 72);
        chkIncludeUrls.Name = "chkIncludeUrls";
        chkIncludeUrls.Size = new System.Drawing.Size(88, 17);
        chkIncludeUrls.TabIndex = 3;
        chkIncludeUrls.TabStop = false;
        chkIncludeUrls.Text = "Include URLs";
        chkIncludeUrls.UseVisualStyleBackColor = true;
        chkIncludeUrls.CheckedChanged += chkIncludeUrls_CheckedChanged;
        // 
        // PageAnalyserLexicalCollocation
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tsMain4);
        Name = "PageAnalyserLexicalCollocation";
        Controls.SetChildIndex(tsMain4, 0);
        ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
        pupSecondaryParameters.ResumeLayout(false);
        pupSecondaryParameters.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
        paResults.ResumeLayout(false);
        paMainParameters.ResumeLayout(false);
        paMainParameters.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)nudMaxDistance).EndInit();
        paDetails.ResumeLayout(false);
        paDetails.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
        ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)series1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)series2).EndInit();
        ((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).EndInit();
        ((System.ComponentModel.ISupportInitialize)chaMain).EndInit();
        tsMain4.ResumeLayout(false);
        tsMain4.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox txFocusWord;
    private System.Windows.Forms.NumericUpDown nudMaxDistance;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox chkCrossOverSentenceBoundaries;
    private System.Windows.Forms.CheckBox chkIsCaseSensitive;
    private System.Windows.Forms.CheckBox chkIncludeCodes;
    private System.Windows.Forms.CheckBox chkIncludeNumbers;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label laCollocationCount;
    private System.Windows.Forms.Label laFocusWordOccurrenceCount;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Panel paDetails;
    private DevExpress.XtraCharts.ChartControl chaMain;
    private System.Windows.Forms.ToolStrip tsMain4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripDropDownButton tsddbuSortBy;
    private System.Windows.Forms.CheckBox chkIncludeUrls;
}
