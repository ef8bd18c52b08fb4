namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    partial class PageAnalyserLexicalSemanticCollocation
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
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView1 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView2 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView3 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView4 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView3 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView5 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView6 = new DevExpress.XtraCharts.BubbleSeriesView();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserLexicalSemanticCollocation));
            chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            chkCrossOverSentenceBoundaries = new System.Windows.Forms.CheckBox();
            itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            tabMain = new System.Windows.Forms.TabControl();
            tapOntologies = new System.Windows.Forms.TabPage();
            paOntologies = new System.Windows.Forms.Panel();
            laOntologiesCollocationCount = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            laOntologiesFocusWordOccurrenceCount = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            chaOntologies = new DevExpress.XtraCharts.ChartControl();
            label4 = new System.Windows.Forms.Label();
            laOntologyCount = new System.Windows.Forms.Label();
            tapArgumentationModels = new System.Windows.Forms.TabPage();
            paArgumentationModels = new System.Windows.Forms.Panel();
            laArgumentationModelsCollocationCount = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            laArgumentationModelsFocusWordOccurrenceCount = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            chaArgumentationModels = new DevExpress.XtraCharts.ChartControl();
            label3 = new System.Windows.Forms.Label();
            laArgumentationModelCount = new System.Windows.Forms.Label();
            tapAggregated = new System.Windows.Forms.TabPage();
            paAggregated = new System.Windows.Forms.Panel();
            laAggregatedCollocationCount = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            laAggregatedFocusWordOccurrenceCount = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            chaAggregated = new DevExpress.XtraCharts.ChartControl();
            tsMain4 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
            tsmuSortByWord = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsmuSortByCount = new System.Windows.Forms.ToolStripMenuItem();
            tsmuSortByMinimum = new System.Windows.Forms.ToolStripMenuItem();
            tsmuSortByAverage = new System.Windows.Forms.ToolStripMenuItem();
            tsmuSortByMaximum = new System.Windows.Forms.ToolStripMenuItem();
            nudMaxDistance = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            txFocusWord = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
            tabMain.SuspendLayout();
            tapOntologies.SuspendLayout();
            paOntologies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaOntologies).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).BeginInit();
            tapArgumentationModels.SuspendLayout();
            paArgumentationModels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaArgumentationModels).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView4).BeginInit();
            tapAggregated.SuspendLayout();
            paAggregated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaAggregated).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView6).BeginInit();
            tsMain4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudMaxDistance).BeginInit();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(itpkAgent);
            pupSecondaryParameters.Controls.Add(chkIsCaseSensitive);
            pupSecondaryParameters.Controls.Add(chkCrossOverSentenceBoundaries);
            pupSecondaryParameters.Size = new System.Drawing.Size(185, 73);
            // 
            // paResults
            // 
            paResults.Controls.Add(tabMain);
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            paMainParameters.Controls.Add(nudMaxDistance);
            paMainParameters.Controls.Add(label1);
            paMainParameters.Controls.Add(txFocusWord);
            // 
            // chkIsCaseSensitive
            // 
            chkIsCaseSensitive.AutoSize = true;
            chkIsCaseSensitive.Location = new System.Drawing.Point(3, 52);
            chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
            chkIsCaseSensitive.TabIndex = 2;
            chkIsCaseSensitive.Text = "Case sensitive";
            chkIsCaseSensitive.UseVisualStyleBackColor = true;
            chkIsCaseSensitive.CheckedChanged += chkIsCaseSensitive_CheckedChanged;
            // 
            // chkCrossOverSentenceBoundaries
            // 
            chkCrossOverSentenceBoundaries.AutoSize = true;
            chkCrossOverSentenceBoundaries.Location = new System.Drawing.Point(3, 29);
            chkCrossOverSentenceBoundaries.Name = "chkCrossOverSentenceBoundaries";
            chkCrossOverSentenceBoundaries.Size = new System.Drawing.Size(181, 17);
            chkCrossOverSentenceBoundaries.TabIndex = 1;
            chkCrossOverSentenceBoundaries.Text = "Cross over sentence boundaries";
            chkCrossOverSentenceBoundaries.UseVisualStyleBackColor = true;
            chkCrossOverSentenceBoundaries.CheckedChanged += chkCrossOverSentenceBoundaries_CheckedChanged;
            // 
            // itpkAgent
            // 
            itpkAgent.Location = new System.Drawing.Point(3, 3);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown) });
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            itpkAgent.Size = new System.Drawing.Size(150, 20);
            itpkAgent.TabIndex = 0;
            itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
            // 
            // tabMain
            // 
            tabMain.Controls.Add(tapOntologies);
            tabMain.Controls.Add(tapArgumentationModels);
            tabMain.Controls.Add(tapAggregated);
            tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain.Location = new System.Drawing.Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new System.Drawing.Size(794, 515);
            tabMain.TabIndex = 0;
            // 
            // tapOntologies
            // 
            tapOntologies.Controls.Add(paOntologies);
            tapOntologies.Location = new System.Drawing.Point(4, 24);
            tapOntologies.Name = "tapOntologies";
            tapOntologies.Padding = new System.Windows.Forms.Padding(3);
            tapOntologies.Size = new System.Drawing.Size(786, 487);
            tapOntologies.TabIndex = 0;
            tapOntologies.Text = "Ontologies";
            tapOntologies.UseVisualStyleBackColor = true;
            // 
            // paOntologies
            // 
            paOntologies.Controls.Add(laOntologiesCollocationCount);
            paOntologies.Controls.Add(label5);
            paOntologies.Controls.Add(laOntologiesFocusWordOccurrenceCount);
            paOntologies.Controls.Add(label6);
            paOntologies.Controls.Add(chaOntologies);
            paOntologies.Controls.Add(label4);
            paOntologies.Controls.Add(laOntologyCount);
            paOntologies.Dock = System.Windows.Forms.DockStyle.Fill;
            paOntologies.Location = new System.Drawing.Point(3, 3);
            paOntologies.Name = "paOntologies";
            paOntologies.Size = new System.Drawing.Size(780, 481);
            paOntologies.TabIndex = 0;
            // 
            // laOntologiesCollocationCount
            // 
            laOntologiesCollocationCount.AutoSize = true;
            laOntologiesCollocationCount.Location = new System.Drawing.Point(340, 0);
            laOntologiesCollocationCount.Name = "laOntologiesCollocationCount";
            laOntologiesCollocationCount.Size = new System.Drawing.Size(37, 15);
            laOntologiesCollocationCount.TabIndex = 3;
            laOntologiesCollocationCount.Text = "35027";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(167, 15);
            label5.TabIndex = 0;
            label5.Text = "Focus word occurrence count:";
            // 
            // laOntologiesFocusWordOccurrenceCount
            // 
            laOntologiesFocusWordOccurrenceCount.AutoSize = true;
            laOntologiesFocusWordOccurrenceCount.Location = new System.Drawing.Point(176, 0);
            laOntologiesFocusWordOccurrenceCount.Name = "laOntologiesFocusWordOccurrenceCount";
            laOntologiesFocusWordOccurrenceCount.Size = new System.Drawing.Size(37, 15);
            laOntologiesFocusWordOccurrenceCount.TabIndex = 1;
            laOntologiesFocusWordOccurrenceCount.Text = "35027";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(229, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(105, 15);
            label6.TabIndex = 2;
            label6.Text = "Collocation count:";
            // 
            // chaOntologies
            // 
            chaOntologies.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            chaOntologies.Diagram = xyDiagram1;
            chaOntologies.Legend.LegendID = -1;
            chaOntologies.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaOntologies.Location = new System.Drawing.Point(0, 18);
            chaOntologies.Name = "chaOntologies";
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
            chaOntologies.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1, series2 };
            chaOntologies.SeriesTemplate.View = bubbleSeriesView2;
            chaOntologies.Size = new System.Drawing.Size(780, 463);
            chaOntologies.TabIndex = 6;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(393, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(43, 15);
            label4.TabIndex = 4;
            label4.Text = "Count:";
            // 
            // laOntologyCount
            // 
            laOntologyCount.AutoSize = true;
            laOntologyCount.Location = new System.Drawing.Point(442, 0);
            laOntologyCount.Name = "laOntologyCount";
            laOntologyCount.Size = new System.Drawing.Size(57, 15);
            laOntologyCount.TabIndex = 5;
            laOntologyCount.Text = "(laCount)";
            // 
            // tapArgumentationModels
            // 
            tapArgumentationModels.Controls.Add(paArgumentationModels);
            tapArgumentationModels.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModels.Name = "tapArgumentationModels";
            tapArgumentationModels.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModels.Size = new System.Drawing.Size(786, 487);
            tapArgumentationModels.TabIndex = 1;
            tapArgumentationModels.Text = "Argumentation models";
            tapArgumentationModels.UseVisualStyleBackColor = true;
            // 
            // paArgumentationModels
            // 
            paArgumentationModels.Controls.Add(laArgumentationModelsCollocationCount);
            paArgumentationModels.Controls.Add(label8);
            paArgumentationModels.Controls.Add(laArgumentationModelsFocusWordOccurrenceCount);
            paArgumentationModels.Controls.Add(label10);
            paArgumentationModels.Controls.Add(chaArgumentationModels);
            paArgumentationModels.Controls.Add(label3);
            paArgumentationModels.Controls.Add(laArgumentationModelCount);
            paArgumentationModels.Dock = System.Windows.Forms.DockStyle.Fill;
            paArgumentationModels.Location = new System.Drawing.Point(3, 3);
            paArgumentationModels.Name = "paArgumentationModels";
            paArgumentationModels.Size = new System.Drawing.Size(780, 481);
            paArgumentationModels.TabIndex = 0;
            // 
            // laArgumentationModelsCollocationCount
            // 
            laArgumentationModelsCollocationCount.AutoSize = true;
            laArgumentationModelsCollocationCount.Location = new System.Drawing.Point(340, 0);
            laArgumentationModelsCollocationCount.Name = "laArgumentationModelsCollocationCount";
            laArgumentationModelsCollocationCount.Size = new System.Drawing.Size(37, 15);
            laArgumentationModelsCollocationCount.TabIndex = 3;
            laArgumentationModelsCollocationCount.Text = "35027";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(3, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(167, 15);
            label8.TabIndex = 0;
            label8.Text = "Focus word occurrence count:";
            // 
            // laArgumentationModelsFocusWordOccurrenceCount
            // 
            laArgumentationModelsFocusWordOccurrenceCount.AutoSize = true;
            laArgumentationModelsFocusWordOccurrenceCount.Location = new System.Drawing.Point(176, 0);
            laArgumentationModelsFocusWordOccurrenceCount.Name = "laArgumentationModelsFocusWordOccurrenceCount";
            laArgumentationModelsFocusWordOccurrenceCount.Size = new System.Drawing.Size(37, 15);
            laArgumentationModelsFocusWordOccurrenceCount.TabIndex = 1;
            laArgumentationModelsFocusWordOccurrenceCount.Text = "35027";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(229, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(105, 15);
            label10.TabIndex = 2;
            label10.Text = "Collocation count:";
            // 
            // chaArgumentationModels
            // 
            chaArgumentationModels.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            xyDiagram2.AxisX.Reverse = true;
            xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisX.WholeRange.EndSideMargin = 0.5D;
            xyDiagram2.AxisX.WholeRange.StartSideMargin = 0.5D;
            xyDiagram2.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram2.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            xyDiagram2.AxisY.Title.Text = "Distance";
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.EnableAxisXScrolling = true;
            xyDiagram2.EnableAxisXZooming = true;
            xyDiagram2.Rotated = true;
            chaArgumentationModels.Diagram = xyDiagram2;
            chaArgumentationModels.Legend.LegendID = -1;
            chaArgumentationModels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaArgumentationModels.Location = new System.Drawing.Point(0, 18);
            chaArgumentationModels.Name = "chaArgumentationModels";
            series3.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
            series3.Name = "MinMax";
            series3.SeriesID = 1;
            overlappedRangeBarSeriesView2.Color = System.Drawing.Color.FromArgb(184, 204, 228);
            series3.View = overlappedRangeBarSeriesView2;
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series4.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
            series4.Name = "Average";
            series4.SeriesID = 0;
            bubbleSeriesView3.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
            series4.View = bubbleSeriesView3;
            chaArgumentationModels.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series3, series4 };
            chaArgumentationModels.SeriesTemplate.View = bubbleSeriesView4;
            chaArgumentationModels.Size = new System.Drawing.Size(780, 463);
            chaArgumentationModels.TabIndex = 6;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(393, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(43, 15);
            label3.TabIndex = 4;
            label3.Text = "Count:";
            // 
            // laArgumentationModelCount
            // 
            laArgumentationModelCount.AutoSize = true;
            laArgumentationModelCount.Location = new System.Drawing.Point(442, 0);
            laArgumentationModelCount.Name = "laArgumentationModelCount";
            laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
            laArgumentationModelCount.TabIndex = 5;
            laArgumentationModelCount.Text = "(laCount)";
            // 
            // tapAggregated
            // 
            tapAggregated.Controls.Add(paAggregated);
            tapAggregated.Location = new System.Drawing.Point(4, 24);
            tapAggregated.Name = "tapAggregated";
            tapAggregated.Padding = new System.Windows.Forms.Padding(3);
            tapAggregated.Size = new System.Drawing.Size(786, 487);
            tapAggregated.TabIndex = 2;
            tapAggregated.Text = "Aggregated";
            tapAggregated.UseVisualStyleBackColor = true;
            // 
            // paAggregated
            // 
            paAggregated.Controls.Add(laAggregatedCollocationCount);
            paAggregated.Controls.Add(label9);
            paAggregated.Controls.Add(laAggregatedFocusWordOccurrenceCount);
            paAggregated.Controls.Add(label12);
            paAggregated.Controls.Add(chaAggregated);
            paAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
            paAggregated.Location = new System.Drawing.Point(3, 3);
            paAggregated.Name = "paAggregated";
            paAggregated.Size = new System.Drawing.Size(780, 481);
            paAggregated.TabIndex = 0;
            // 
            // laAggregatedCollocationCount
            // 
            laAggregatedCollocationCount.AutoSize = true;
            laAggregatedCollocationCount.Location = new System.Drawing.Point(340, 0);
            laAggregatedCollocationCount.Name = "laAggregatedCollocationCount";
            laAggregatedCollocationCount.Size = new System.Drawing.Size(37, 15);
            laAggregatedCollocationCount.TabIndex = 7;
            laAggregatedCollocationCount.Text = "35027";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(3, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(167, 15);
            label9.TabIndex = 4;
            label9.Text = "Focus word occurrence count:";
            // 
            // laAggregatedFocusWordOccurrenceCount
            // 
            laAggregatedFocusWordOccurrenceCount.AutoSize = true;
            laAggregatedFocusWordOccurrenceCount.Location = new System.Drawing.Point(176, 0);
            laAggregatedFocusWordOccurrenceCount.Name = "laAggregatedFocusWordOccurrenceCount";
            laAggregatedFocusWordOccurrenceCount.Size = new System.Drawing.Size(37, 15);
            laAggregatedFocusWordOccurrenceCount.TabIndex = 5;
            laAggregatedFocusWordOccurrenceCount.Text = "35027";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(229, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(105, 15);
            label12.TabIndex = 6;
            label12.Text = "Collocation count:";
            // 
            // chaAggregated
            // 
            chaAggregated.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            xyDiagram3.AxisX.Reverse = true;
            xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram3.AxisX.WholeRange.EndSideMargin = 0.5D;
            xyDiagram3.AxisX.WholeRange.StartSideMargin = 0.5D;
            xyDiagram3.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram3.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            xyDiagram3.AxisY.Title.Text = "Distance";
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.EnableAxisXScrolling = true;
            xyDiagram3.EnableAxisXZooming = true;
            xyDiagram3.Rotated = true;
            chaAggregated.Diagram = xyDiagram3;
            chaAggregated.Legend.LegendID = -1;
            chaAggregated.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaAggregated.Location = new System.Drawing.Point(0, 18);
            chaAggregated.Name = "chaAggregated";
            series5.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
            series5.Name = "MinMax";
            series5.SeriesID = 1;
            overlappedRangeBarSeriesView3.Color = System.Drawing.Color.FromArgb(184, 204, 228);
            series5.View = overlappedRangeBarSeriesView3;
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series6.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
            series6.Name = "Average";
            series6.SeriesID = 0;
            bubbleSeriesView5.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
            series6.View = bubbleSeriesView5;
            chaAggregated.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series5, series6 };
            chaAggregated.SeriesTemplate.View = bubbleSeriesView6;
            chaAggregated.Size = new System.Drawing.Size(780, 463);
            chaAggregated.TabIndex = 2;
            // 
            // tsMain4
            // 
            tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsddbuSortBy });
            tsMain4.Location = new System.Drawing.Point(0, 288);
            tsMain4.Name = "tsMain4";
            tsMain4.Size = new System.Drawing.Size(800, 25);
            tsMain4.TabIndex = 9;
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
            tsddbuSortBy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmuSortByWord, toolStripSeparator2, tsmuSortByCount, tsmuSortByMinimum, tsmuSortByAverage, tsmuSortByMaximum });
            tsddbuSortBy.Image = (System.Drawing.Image)resources.GetObject("tsddbuSortBy.Image");
            tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsddbuSortBy.Name = "tsddbuSortBy";
            tsddbuSortBy.Size = new System.Drawing.Size(99, 22);
            tsddbuSortBy.Text = "(tsddbuSortBy)";
            // 
            // tsmuSortByWord
            // 
            tsmuSortByWord.Name = "tsmuSortByWord";
            tsmuSortByWord.Size = new System.Drawing.Size(176, 22);
            tsmuSortByWord.Text = "Word";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
            // 
            // tsmuSortByCount
            // 
            tsmuSortByCount.Name = "tsmuSortByCount";
            tsmuSortByCount.Size = new System.Drawing.Size(176, 22);
            tsmuSortByCount.Text = "Count";
            // 
            // tsmuSortByMinimum
            // 
            tsmuSortByMinimum.Name = "tsmuSortByMinimum";
            tsmuSortByMinimum.Size = new System.Drawing.Size(176, 22);
            tsmuSortByMinimum.Text = "Minimum Distance";
            // 
            // tsmuSortByAverage
            // 
            tsmuSortByAverage.Name = "tsmuSortByAverage";
            tsmuSortByAverage.Size = new System.Drawing.Size(176, 22);
            tsmuSortByAverage.Text = "Average Distance";
            // 
            // tsmuSortByMaximum
            // 
            tsmuSortByMaximum.Name = "tsmuSortByMaximum";
            tsmuSortByMaximum.Size = new System.Drawing.Size(176, 22);
            tsmuSortByMaximum.Text = "Maximum Distance";
            // 
            // nudMaxDistance
            // 
            nudMaxDistance.Location = new System.Drawing.Point(255, 0);
            nudMaxDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMaxDistance.Name = "nudMaxDistance";
            nudMaxDistance.Size = new System.Drawing.Size(40, 23);
            nudMaxDistance.TabIndex = 5;
            nudMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudMaxDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudMaxDistance.ValueChanged += nudMaxDistance_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(169, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(79, 15);
            label1.TabIndex = 4;
            label1.Text = "Max distance:";
            // 
            // txFocusWord
            // 
            txFocusWord.Location = new System.Drawing.Point(3, 0);
            txFocusWord.Name = "txFocusWord";
            txFocusWord.Size = new System.Drawing.Size(150, 23);
            txFocusWord.TabIndex = 3;
            txFocusWord.TextChanged += txFocusWord_TextChanged;
            // 
            // PageAnalyserLexicalSemanticCollocation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain4);
            Name = "PageAnalyserLexicalSemanticCollocation";
            Controls.SetChildIndex(tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            paMainParameters.ResumeLayout(false);
            paMainParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
            tabMain.ResumeLayout(false);
            tapOntologies.ResumeLayout(false);
            paOntologies.ResumeLayout(false);
            paOntologies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series2).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaOntologies).EndInit();
            tapArgumentationModels.ResumeLayout(false);
            paArgumentationModels.ResumeLayout(false);
            paArgumentationModels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)series3).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)series4).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView4).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaArgumentationModels).EndInit();
            tapAggregated.ResumeLayout(false);
            paAggregated.ResumeLayout(false);
            paAggregated.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)xyDiagram3).EndInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)series5).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView5).EndInit();
            ((System.ComponentModel.ISupportInitialize)series6).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView6).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaAggregated).EndInit();
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudMaxDistance).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkIsCaseSensitive;
        private System.Windows.Forms.CheckBox chkCrossOverSentenceBoundaries;
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapOntologies;
        private System.Windows.Forms.Panel paOntologies;
        private System.Windows.Forms.Label laOntologiesCollocationCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label laOntologiesFocusWordOccurrenceCount;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraCharts.ChartControl chaOntologies;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label laOntologyCount;
        private System.Windows.Forms.TabPage tapArgumentationModels;
        private System.Windows.Forms.Panel paArgumentationModels;
        private System.Windows.Forms.Label laArgumentationModelsCollocationCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label laArgumentationModelsFocusWordOccurrenceCount;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraCharts.ChartControl chaArgumentationModels;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label laArgumentationModelCount;
        private System.Windows.Forms.TabPage tapAggregated;
        private System.Windows.Forms.Panel paAggregated;
        private System.Windows.Forms.Label laAggregatedCollocationCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label laAggregatedFocusWordOccurrenceCount;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraCharts.ChartControl chaAggregated;
        private System.Windows.Forms.ToolStrip tsMain4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton tsddbuSortBy;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByWord;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByCount;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByMinimum;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByAverage;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByMaximum;
        private System.Windows.Forms.NumericUpDown nudMaxDistance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txFocusWord;
    }
}
