namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics;

partial class PageAnalyserSemanticLexicalCollocation
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
        if( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PageAnalyserSemanticLexicalCollocation ) );
        DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
        DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView1 = new DevExpress.XtraCharts.BubbleSeriesView();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
        this.chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
        this.chkIncludeCodes = new System.Windows.Forms.CheckBox();
        this.chkIncludeNumbers = new System.Windows.Forms.CheckBox();
        this.chkCrossOverSentenceBoundaries = new System.Windows.Forms.CheckBox();
        this.nudMaxDistance = new System.Windows.Forms.NumericUpDown();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.conpkFocus = new Eldevia.LogosLink.Desktop.Controls.ConceptPicker();
        this.paDetails = new System.Windows.Forms.Panel();
        this.tsMain4 = new System.Windows.Forms.ToolStrip();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
        this.tsmuSortByWord = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.tsmuSortByCount = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmuSortByMinimum = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmuSortByAverage = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmuSortByMaximum = new System.Windows.Forms.ToolStripMenuItem();
        this.chaMain = new DevExpress.XtraCharts.ChartControl();
        this.laCollocationCount = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.laFocusConceptOccurrenceCount = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.chkIncludeUrls = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)( this.pupSecondaryParameters )).BeginInit();
        this.pupSecondaryParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)( this.bmanMain )).BeginInit();
        this.paResults.SuspendLayout();
        this.paMainParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)( this.nudMaxDistance )).BeginInit();
        this.paDetails.SuspendLayout();
        this.tsMain4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)( this.chaMain )).BeginInit();
        ((System.ComponentModel.ISupportInitialize)( xyDiagram1 )).BeginInit();
        ((System.ComponentModel.ISupportInitialize)( series1 )).BeginInit();
        ((System.ComponentModel.ISupportInitialize)( overlappedRangeBarSeriesView1 )).BeginInit();
        ((System.ComponentModel.ISupportInitialize)( series2 )).BeginInit();
        ((System.ComponentModel.ISupportInitialize)( bubbleSeriesView1 )).BeginInit();
        ((System.ComponentModel.ISupportInitialize)( bubbleSeriesView2 )).BeginInit();
        this.SuspendLayout();
        // 
        // pupSecondaryParameters
        // 
        this.pupSecondaryParameters.Controls.Add( this.chkIncludeUrls );
        this.pupSecondaryParameters.Controls.Add( this.chkIsCaseSensitive );
        this.pupSecondaryParameters.Controls.Add( this.chkIncludeCodes );
        this.pupSecondaryParameters.Controls.Add( this.chkIncludeNumbers );
        this.pupSecondaryParameters.Controls.Add( this.chkCrossOverSentenceBoundaries );
        this.pupSecondaryParameters.Size = new System.Drawing.Size( 187, 117 );
        // 
        // paResults
        // 
        this.paResults.Controls.Add( this.paDetails );
        this.paResults.Controls.SetChildIndex( this.paDetails, 0 );
        this.paResults.Controls.SetChildIndex( this.pupSecondaryParameters, 0 );
        // 
        // paMainParameters
        // 
        this.paMainParameters.Controls.Add( this.conpkFocus );
        this.paMainParameters.Controls.Add( this.nudMaxDistance );
        this.paMainParameters.Controls.Add( this.label2 );
        this.paMainParameters.Controls.Add( this.label1 );
        // 
        // chkIsCaseSensitive
        // 
        this.chkIsCaseSensitive.AutoSize = true;
        this.chkIsCaseSensitive.Location = new System.Drawing.Point( 3, 95 );
        this.chkIsCaseSensitive.Name = "chkIsCaseSensitive";
        this.chkIsCaseSensitive.Size = new System.Drawing.Size( 95, 17 );
        this.chkIsCaseSensitive.TabIndex = 4;
        this.chkIsCaseSensitive.Text = "Case sensitive";
        this.chkIsCaseSensitive.UseVisualStyleBackColor = true;
        this.chkIsCaseSensitive.CheckedChanged += new System.EventHandler( this.chkIsCaseSensitive_CheckedChanged );
        // 
        // chkIncludeCodes
        // 
        this.chkIncludeCodes.AutoSize = true;
        this.chkIncludeCodes.Location = new System.Drawing.Point( 3, 49 );
        this.chkIncludeCodes.Name = "chkIncludeCodes";
        this.chkIncludeCodes.Size = new System.Drawing.Size( 92, 17 );
        this.chkIncludeCodes.TabIndex = 2;
        this.chkIncludeCodes.TabStop = false;
        this.chkIncludeCodes.Text = "Include codes";
        this.chkIncludeCodes.UseVisualStyleBackColor = true;
        this.chkIncludeCodes.CheckedChanged += new System.EventHandler( this.chkIncludeCodes_CheckedChanged );
        // 
        // chkIncludeNumbers
        // 
        this.chkIncludeNumbers.AutoSize = true;
        this.chkIncludeNumbers.Location = new System.Drawing.Point( 3, 26 );
        this.chkIncludeNumbers.Name = "chkIncludeNumbers";
        this.chkIncludeNumbers.Size = new System.Drawing.Size( 105, 17 );
        this.chkIncludeNumbers.TabIndex = 1;
        this.chkIncludeNumbers.Text = "Include numbers";
        this.chkIncludeNumbers.UseVisualStyleBackColor = true;
        this.chkIncludeNumbers.CheckedChanged += new System.EventHandler( this.chkIncludeNumbers_CheckedChanged );
        // 
        // chkCrossOverSentenceBoundaries
        // 
        this.chkCrossOverSentenceBoundaries.AutoSize = true;
        this.chkCrossOverSentenceBoundaries.Location = new System.Drawing.Point( 3, 3 );
        this.chkCrossOverSentenceBoundaries.Name = "chkCrossOverSentenceBoundaries";
        this.chkCrossOverSentenceBoundaries.Size = new System.Drawing.Size( 181, 17 );
        this.chkCrossOverSentenceBoundaries.TabIndex = 0;
        this.chkCrossOverSentenceBoundaries.Text = "Cross over sentence boundaries";
        this.chkCrossOverSentenceBoundaries.UseVisualStyleBackColor = true;
        this.chkCrossOverSentenceBoundaries.CheckedChanged += new System.EventHandler( this.chkCrossOverSentenceBoundaries_CheckedChanged );
        // 
        // nudMaxDistance
        // 
        this.nudMaxDistance.Location = new System.Drawing.Point( 353, 0 );
        this.nudMaxDistance.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
        this.nudMaxDistance.Name = "nudMaxDistance";
        this.nudMaxDistance.Size = new System.Drawing.Size( 40, 23 );
        this.nudMaxDistance.TabIndex = 3;
        this.nudMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.nudMaxDistance.Value = new decimal( new int[] { 5, 0, 0, 0 } );
        this.nudMaxDistance.ValueChanged += new System.EventHandler( this.nudMaxDistance_ValueChanged );
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point( 267, 3 );
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size( 79, 15 );
        this.label1.TabIndex = 2;
        this.label1.Text = "Max distance:";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point( 3, 3 );
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size( 41, 15 );
        this.label2.TabIndex = 0;
        this.label2.Text = "Focus:";
        // 
        // conpkFocus
        // 
        this.conpkFocus.Location = new System.Drawing.Point( 50, 0 );
        this.conpkFocus.Name = "conpkFocus";
        this.conpkFocus.Size = new System.Drawing.Size( 201, 23 );
        this.conpkFocus.TabIndex = 1;
        // 
        // paDetails
        // 
        this.paDetails.Controls.Add( this.tsMain4 );
        this.paDetails.Controls.Add( this.chaMain );
        this.paDetails.Controls.Add( this.laCollocationCount );
        this.paDetails.Controls.Add( this.label3 );
        this.paDetails.Controls.Add( this.laFocusConceptOccurrenceCount );
        this.paDetails.Controls.Add( this.label4 );
        this.paDetails.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paDetails.Location = new System.Drawing.Point( 0, 0 );
        this.paDetails.Name = "paDetails";
        this.paDetails.Size = new System.Drawing.Size( 794, 515 );
        this.paDetails.TabIndex = 6;
        // 
        // tsMain4
        // 
        this.tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tsMain4.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsddbuSortBy } );
        this.tsMain4.Location = new System.Drawing.Point( 0, 0 );
        this.tsMain4.Name = "tsMain4";
        this.tsMain4.Size = new System.Drawing.Size( 794, 25 );
        this.tsMain4.TabIndex = 12;
        this.tsMain4.Visible = false;
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
        // 
        // tsddbuSortBy
        // 
        this.tsddbuSortBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.tsddbuSortBy.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsmuSortByWord,
            this.toolStripSeparator2,
            this.tsmuSortByCount,
            this.tsmuSortByMinimum,
            this.tsmuSortByAverage,
            this.tsmuSortByMaximum } );
        this.tsddbuSortBy.Image = ((System.Drawing.Image)( resources.GetObject( "tsddbuSortBy.Image" ) ));
        this.tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsddbuSortBy.Name = "tsddbuSortBy";
        this.tsddbuSortBy.Size = new System.Drawing.Size( 99, 22 );
        this.tsddbuSortBy.Text = "(tsddbuSortBy)";
        // 
        // tsmuSortByWord
        // 
        this.tsmuSortByWord.Name = "tsmuSortByWord";
        this.tsmuSortByWord.Size = new System.Drawing.Size( 176, 22 );
        this.tsmuSortByWord.Text = "Word";
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size( 173, 6 );
        // 
        // tsmuSortByCount
        // 
        this.tsmuSortByCount.Name = "tsmuSortByCount";
        this.tsmuSortByCount.Size = new System.Drawing.Size( 176, 22 );
        this.tsmuSortByCount.Text = "Count";
        // 
        // tsmuSortByMinimum
        // 
        this.tsmuSortByMinimum.Name = "tsmuSortByMinimum";
        this.tsmuSortByMinimum.Size = new System.Drawing.Size( 176, 22 );
        this.tsmuSortByMinimum.Text = "Minimum Distance";
        // 
        // tsmuSortByAverage
        // 
        this.tsmuSortByAverage.Name = "tsmuSortByAverage";
        this.tsmuSortByAverage.Size = new System.Drawing.Size( 176, 22 );
        this.tsmuSortByAverage.Text = "Average Distance";
        // 
        // tsmuSortByMaximum
        // 
        this.tsmuSortByMaximum.Name = "tsmuSortByMaximum";
        this.tsmuSortByMaximum.Size = new System.Drawing.Size( 176, 22 );
        this.tsmuSortByMaximum.Text = "Maximum Distance";
        // 
        // chaMain
        // 
        this.chaMain.Anchor = ((System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ));
        xyDiagram1.AxisX.Reverse = true;
        xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
        xyDiagram1.AxisX.WholeRange.EndSideMargin = 0.5D;
        xyDiagram1.AxisX.WholeRange.StartSideMargin = 0.5D;
        xyDiagram1.AxisY.NumericScaleOptions.AutoGrid = false;
        xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont( "Tahoma", 11F );
        xyDiagram1.AxisY.Title.Text = "Distance";
        xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram1.EnableAxisXScrolling = true;
        xyDiagram1.EnableAxisXZooming = true;
        xyDiagram1.Rotated = true;
        this.chaMain.Diagram = xyDiagram1;
        this.chaMain.Legend.LegendID = -1;
        this.chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        this.chaMain.Location = new System.Drawing.Point( 0, 18 );
        this.chaMain.Name = "chaMain";
        series1.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
        series1.Name = "MinMax";
        series1.SeriesID = 1;
        overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb( 184, 204, 228 );
        series1.View = overlappedRangeBarSeriesView1;
        series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series2.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
        series2.Name = "Average";
        series2.SeriesID = 0;
        bubbleSeriesView1.Color = System.Drawing.Color.FromArgb( 126, 192, 80, 77 );
        series2.View = bubbleSeriesView1;
        this.chaMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2 };
        this.chaMain.SeriesTemplate.View = bubbleSeriesView2;
        this.chaMain.Size = new System.Drawing.Size( 794, 497 );
        this.chaMain.TabIndex = 11;
        // 
        // laCollocationCount
        // 
        this.laCollocationCount.AutoSize = true;
        this.laCollocationCount.Location = new System.Drawing.Point( 356, 0 );
        this.laCollocationCount.Name = "laCollocationCount";
        this.laCollocationCount.Size = new System.Drawing.Size( 37, 15 );
        this.laCollocationCount.TabIndex = 3;
        this.laCollocationCount.Text = "35027";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point( 3, 0 );
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size( 183, 15 );
        this.label3.TabIndex = 0;
        this.label3.Text = "Focus concept occurrence count:";
        // 
        // laFocusConceptOccurrenceCount
        // 
        this.laFocusConceptOccurrenceCount.AutoSize = true;
        this.laFocusConceptOccurrenceCount.Location = new System.Drawing.Point( 192, 0 );
        this.laFocusConceptOccurrenceCount.Name = "laFocusConceptOccurrenceCount";
        this.laFocusConceptOccurrenceCount.Size = new System.Drawing.Size( 37, 15 );
        this.laFocusConceptOccurrenceCount.TabIndex = 1;
        this.laFocusConceptOccurrenceCount.Text = "35027";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point( 245, 0 );
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size( 105, 15 );
        this.label4.TabIndex = 2;
        this.label4.Text = "Collocation count:";
        // 
        // chkIncludeUrls
        // 
        this.chkIncludeUrls.AutoSize = true;
        this.chkIncludeUrls.Location = new System.Drawing.Point( 3, 72 );
        this.chkIncludeUrls.Name = "chkIncludeUrls";
        this.chkIncludeUrls.Size = new System.Drawing.Size( 88, 17 );
        this.chkIncludeUrls.TabIndex = 3;
        this.chkIncludeUrls.TabStop = false;
        this.chkIncludeUrls.Text = "Include URLs";
        this.chkIncludeUrls.UseVisualStyleBackColor = true;
        this.chkIncludeUrls.CheckedChanged += new System.EventHandler( this.chkIncludeUrls_CheckedChanged );
        // 
        // PageAnalyserSemanticLexicalCollocation
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "PageAnalyserSemanticLexicalCollocation";
        ((System.ComponentModel.ISupportInitialize)( this.pupSecondaryParameters )).EndInit();
        this.pupSecondaryParameters.ResumeLayout( false );
        this.pupSecondaryParameters.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)( this.bmanMain )).EndInit();
        this.paResults.ResumeLayout( false );
        this.paMainParameters.ResumeLayout( false );
        this.paMainParameters.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)( this.nudMaxDistance )).EndInit();
        this.paDetails.ResumeLayout( false );
        this.paDetails.PerformLayout();
        this.tsMain4.ResumeLayout( false );
        this.tsMain4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)( xyDiagram1 )).EndInit();
        ((System.ComponentModel.ISupportInitialize)( overlappedRangeBarSeriesView1 )).EndInit();
        ((System.ComponentModel.ISupportInitialize)( series1 )).EndInit();
        ((System.ComponentModel.ISupportInitialize)( bubbleSeriesView1 )).EndInit();
        ((System.ComponentModel.ISupportInitialize)( series2 )).EndInit();
        ((System.ComponentModel.ISupportInitialize)( bubbleSeriesView2 )).EndInit();
        ((System.ComponentModel.ISupportInitialize)( this.chaMain )).EndInit();
        this.ResumeLayout( false );
        this.PerformLayout();
    }

    private System.Windows.Forms.CheckBox chkIsCaseSensitive;
    private System.Windows.Forms.CheckBox chkIncludeCodes;
    private System.Windows.Forms.CheckBox chkIncludeNumbers;
    private System.Windows.Forms.CheckBox chkCrossOverSentenceBoundaries;
    private System.Windows.Forms.NumericUpDown nudMaxDistance;
    private System.Windows.Forms.Label label1;
    private Eldevia.LogosLink.Desktop.Controls.ConceptPicker conpkFocus;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Panel paDetails;
    private System.Windows.Forms.Label laCollocationCount;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label laFocusConceptOccurrenceCount;
    private System.Windows.Forms.Label label4;
    private DevExpress.XtraCharts.ChartControl chaMain;
    private System.Windows.Forms.ToolStrip tsMain4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripDropDownButton tsddbuSortBy;
    private System.Windows.Forms.ToolStripMenuItem tsmuSortByWord;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem tsmuSortByCount;
    private System.Windows.Forms.ToolStripMenuItem tsmuSortByMinimum;
    private System.Windows.Forms.ToolStripMenuItem tsmuSortByAverage;
    private System.Windows.Forms.ToolStripMenuItem tsmuSortByMaximum;
    private System.Windows.Forms.CheckBox chkIncludeUrls;
}
