namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    partial class PageAnalyserWordFrequency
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
			DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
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
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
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
			xyDiagram1.AxisX.Reverse = true;
			xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
			xyDiagram1.AxisY.Title.Text = "Count";
			xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
			xyDiagram1.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
			xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram1.EnableAxisXScrolling = true;
			xyDiagram1.EnableAxisXZooming = true;
			xyDiagram1.Rotated = true;
			secondaryAxisY1.AxisID = 0;
			secondaryAxisY1.Label.TextPattern = "{V:0.00%}";
			secondaryAxisY1.Logarithmic = true;
			secondaryAxisY1.Name = "Secondary AxisY 1";
			secondaryAxisY1.NumericScaleOptions.AutoGrid = false;
			secondaryAxisY1.NumericScaleOptions.GridSpacing = 0.1D;
			secondaryAxisY1.Tickmarks.MinorVisible = false;
			secondaryAxisY1.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
			secondaryAxisY1.Title.Text = "Frequency (log)";
			secondaryAxisY1.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
			secondaryAxisY1.VisibleInPanesSerializable = "-1";
			secondaryAxisY1.VisualRange.Auto = false;
			secondaryAxisY1.VisualRange.MaxValueSerializable = "1";
			secondaryAxisY1.VisualRange.MinValueSerializable = "0";
			secondaryAxisY1.WholeRange.Auto = false;
			secondaryAxisY1.WholeRange.AutoSideMargins = false;
			secondaryAxisY1.WholeRange.EndSideMargin = 0D;
			secondaryAxisY1.WholeRange.MaxValueSerializable = "1";
			secondaryAxisY1.WholeRange.MinValueSerializable = "0";
			secondaryAxisY1.WholeRange.StartSideMargin = 0D;
			xyDiagram1.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] {
            secondaryAxisY1});
			this.chaMain.Diagram = xyDiagram1;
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
			this.Controls.SetChildIndex(this.tsMain3, 0);
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
			this.pupSecondaryParameters.ResumeLayout(false);
			this.pupSecondaryParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
			this.paResults.ResumeLayout(false);
			this.tsMain3.ResumeLayout(false);
			this.tsMain3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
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

		private System.Windows.Forms.CheckBox chkIsCaseSensitive;
		private System.Windows.Forms.CheckBox chkIncludeCodes;
		private System.Windows.Forms.CheckBox chkIncludeNumbers;
		private System.Windows.Forms.ToolStrip tsMain3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox tscbMaxWords;
		private DevExpress.XtraCharts.ChartControl chaMain;
		private System.Windows.Forms.Label laWordClassCount;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label laWordCount;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel paDetails;
		private System.Windows.Forms.CheckBox chkIncludeUrls;
	}
}
