using DevExpress.XtraCharts;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    partial class PageAnalyserSemanticLexicalCollocation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserSemanticLexicalCollocation));
            XYDiagram xyDiagram = new XYDiagram();
            Series series1 = new Series();
            OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new OverlappedRangeBarSeriesView();
            Series series2 = new Series();
            BubbleSeriesView bubbleSeriesView1 = new BubbleSeriesView();
            BubbleSeriesView bubbleSeriesView2 = new BubbleSeriesView();
            conpkFocus = new Controls.ConceptPicker();
            nudMaxDistance = new NumericUpDown();
            label2 = new Label();
            label1 = new Label();
            chkIsCaseSensitive = new CheckBox();
            chkIncludeCodes = new CheckBox();
            chkIncludeNumbers = new CheckBox();
            paDetails = new Panel();
            tsMain4 = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            tsddbuSortBy = new ToolStripDropDownButton();
            tsmuSortByWord = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            tsmuSortByCount = new ToolStripMenuItem();
            tsmuSortByMinimum = new ToolStripMenuItem();
            tsmuSortByAverage = new ToolStripMenuItem();
            tsmuSortByMaximum = new ToolStripMenuItem();
            chaMain = new DevExpress.XtraCharts.ChartControl();
            laCollocationCount = new Label();
            label3 = new Label();
            laFocusConceptOccurrenceCount = new Label();
            label4 = new Label();
            itpkAgent = new Controls.ItemPicker();
            itpkSpeaker = new Controls.ItemPicker();
            chkIncludeUrls = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudMaxDistance).BeginInit();
            paDetails.SuspendLayout();
            tsMain4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).BeginInit();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(chkIncludeUrls);
            pupSecondaryParameters.Controls.Add(itpkAgent);
            pupSecondaryParameters.Controls.Add(itpkSpeaker);
            pupSecondaryParameters.Controls.Add(chkIsCaseSensitive);
            pupSecondaryParameters.Controls.Add(chkIncludeCodes);
            pupSecondaryParameters.Controls.Add(chkIncludeNumbers);
            pupSecondaryParameters.Size = new Size(158, 147);
            // 
            // paResults
            // 
            paResults.Controls.Add(paDetails);
            paResults.Controls.SetChildIndex(paDetails, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            paMainParameters.Controls.Add(conpkFocus);
            paMainParameters.Controls.Add(nudMaxDistance);
            paMainParameters.Controls.Add(label2);
            paMainParameters.Controls.Add(label1);
            // 
            // conpkFocus
            // 
            conpkFocus.Location = new Point(50, 0);
            conpkFocus.Name = "conpkFocus";
            conpkFocus.Size = new Size(201, 23);
            conpkFocus.TabIndex = 1;
            // 
            // nudMaxDistance
            // 
            nudMaxDistance.Location = new Point(353, 0);
            nudMaxDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMaxDistance.Name = "nudMaxDistance";
            nudMaxDistance.Size = new Size(40, 23);
            nudMaxDistance.TabIndex = 3;
            nudMaxDistance.TextAlign = HorizontalAlignment.Right;
            nudMaxDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudMaxDistance.ValueChanged += nudMaxDistance_ValueChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(3, 3);
            label2.Name = "label2";
            label2.Size = new Size(41, 15);
            label2.TabIndex = 0;
            label2.Text = "Focus:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(267, 3);
            label1.Name = "label1";
            label1.Size = new Size(79, 15);
            label1.TabIndex = 2;
            label1.Text = "Max distance:";
            // 
            // chkIsCaseSensitive
            // 
            chkIsCaseSensitive.AutoSize = true;
            chkIsCaseSensitive.Location = new Point(3, 124);
            chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            chkIsCaseSensitive.Size = new Size(95, 17);
            chkIsCaseSensitive.TabIndex = 5;
            chkIsCaseSensitive.Text = "Case sensitive";
            chkIsCaseSensitive.UseVisualStyleBackColor = true;
            chkIsCaseSensitive.CheckedChanged += chkIsCaseSensitive_CheckedChanged;
            // 
            // chkIncludeCodes
            // 
            chkIncludeCodes.AutoSize = true;
            chkIncludeCodes.Location = new Point(3, 78);
            chkIncludeCodes.Name = "chkIncludeCodes";
            chkIncludeCodes.Size = new Size(92, 17);
            chkIncludeCodes.TabIndex = 3;
            chkIncludeCodes.TabStop = false;
            chkIncludeCodes.Text = "Include codes";
            chkIncludeCodes.UseVisualStyleBackColor = true;
            chkIncludeCodes.CheckedChanged += chkIncludeCodes_CheckedChanged;
            // 
            // chkIncludeNumbers
            // 
            chkIncludeNumbers.AutoSize = true;
            chkIncludeNumbers.Location = new Point(3, 55);
            chkIncludeNumbers.Name = "chkIncludeNumbers";
            chkIncludeNumbers.Size = new Size(105, 17);
            chkIncludeNumbers.TabIndex = 2;
            chkIncludeNumbers.Text = "Include numbers";
            chkIncludeNumbers.UseVisualStyleBackColor = true;
            chkIncludeNumbers.CheckedChanged += chkIncludeNumbers_CheckedChanged;
            // 
            // paDetails
            // 
            paDetails.Controls.Add(tsMain4);
            paDetails.Controls.Add(chaMain);
            paDetails.Controls.Add(laCollocationCount);
            paDetails.Controls.Add(label3);
            paDetails.Controls.Add(laFocusConceptOccurrenceCount);
            paDetails.Controls.Add(label4);
            paDetails.Dock = DockStyle.Fill;
            paDetails.Location = new Point(0, 0);
            paDetails.Name = "paDetails";
            paDetails.Size = new Size(794, 515);
            paDetails.TabIndex = 7;
            // 
            // tsMain4
            // 
            tsMain4.GripStyle = ToolStripGripStyle.Hidden;
            tsMain4.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, tsddbuSortBy });
            tsMain4.Location = new Point(0, 0);
            tsMain4.Name = "tsMain4";
            tsMain4.Size = new Size(794, 25);
            tsMain4.TabIndex = 12;
            tsMain4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsddbuSortBy
            // 
            tsddbuSortBy.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsddbuSortBy.DropDownItems.AddRange(new ToolStripItem[] { tsmuSortByWord, toolStripSeparator2, tsmuSortByCount, tsmuSortByMinimum, tsmuSortByAverage, tsmuSortByMaximum });
            tsddbuSortBy.Image = (System.Drawing.Image)resources.GetObject("tsddbuSortBy.Image");
            tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsddbuSortBy.Name = "tsddbuSortBy";
            tsddbuSortBy.Size = new Size(99, 22);
            tsddbuSortBy.Text = "(tsddbuSortBy)";
            // 
            // tsmuSortByWord
            // 
            tsmuSortByWord.Name = "tsmuSortByWord";
            tsmuSortByWord.Size = new Size(176, 22);
            tsmuSortByWord.Text = "Word";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(173, 6);
            // 
            // tsmuSortByCount
            // 
            tsmuSortByCount.Name = "tsmuSortByCount";
            tsmuSortByCount.Size = new Size(176, 22);
            tsmuSortByCount.Text = "Count";
            // 
            // tsmuSortByMinimum
            // 
            tsmuSortByMinimum.Name = "tsmuSortByMinimum";
            tsmuSortByMinimum.Size = new Size(176, 22);
            tsmuSortByMinimum.Text = "Minimum Distance";
            // 
            // tsmuSortByAverage
            // 
            tsmuSortByAverage.Name = "tsmuSortByAverage";
            tsmuSortByAverage.Size = new Size(176, 22);
            tsmuSortByAverage.Text = "Average Distance";
            // 
            // tsmuSortByMaximum
            // 
            tsmuSortByMaximum.Name = "tsmuSortByMaximum";
            tsmuSortByMaximum.Size = new Size(176, 22);
            tsmuSortByMaximum.Text = "Maximum Distance";
            // 
            // chaMain
            // 
            chaMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xyDiagram.AxisX.Reverse = true;
            xyDiagram.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram.AxisX.WholeRange.EndSideMargin = 0.5D;
            xyDiagram.AxisX.WholeRange.StartSideMargin = 0.5D;
            xyDiagram.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            xyDiagram.AxisY.Title.Text = "Distance";
            xyDiagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram.EnableAxisXScrolling = true;
            xyDiagram.EnableAxisXZooming = true;
            xyDiagram.Rotated = true;
            chaMain.Diagram = xyDiagram;
            chaMain.Legend.LegendID = -1;
            chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaMain.Location = new Point(0, 18);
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
            chaMain.SeriesSerializable = new Series[] { series1, series2 };
            chaMain.SeriesTemplate.View = bubbleSeriesView2;
            chaMain.Size = new Size(794, 497);
            chaMain.TabIndex = 11;
            // 
            // laCollocationCount
            // 
            laCollocationCount.AutoSize = true;
            laCollocationCount.Location = new Point(356, 0);
            laCollocationCount.Name = "laCollocationCount";
            laCollocationCount.Size = new Size(37, 15);
            laCollocationCount.TabIndex = 3;
            laCollocationCount.Text = "35027";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(3, 0);
            label3.Name = "label3";
            label3.Size = new Size(183, 15);
            label3.TabIndex = 0;
            label3.Text = "Focus concept occurrence count:";
            // 
            // laFocusConceptOccurrenceCount
            // 
            laFocusConceptOccurrenceCount.AutoSize = true;
            laFocusConceptOccurrenceCount.Location = new Point(192, 0);
            laFocusConceptOccurrenceCount.Name = "laFocusConceptOccurrenceCount";
            laFocusConceptOccurrenceCount.Size = new Size(37, 15);
            laFocusConceptOccurrenceCount.TabIndex = 1;
            laFocusConceptOccurrenceCount.Text = "35027";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(245, 0);
            label4.Name = "label4";
            label4.Size = new Size(105, 15);
            label4.TabIndex = 2;
            label4.Text = "Collocation count:";
            // 
            // itpkAgent
            // 
            itpkAgent.Location = new Point(3, 29);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkAgent.Size = new Size(150, 20);
            itpkAgent.TabIndex = 1;
            itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
            // 
            // itpkSpeaker
            // 
            itpkSpeaker.Location = new Point(3, 3);
            itpkSpeaker.MenuManager = bmanMain;
            itpkSpeaker.Name = "itpkSpeaker";
            itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkSpeaker.Properties.NullText = "(all speakers)";
            itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkSpeaker.Size = new Size(150, 20);
            itpkSpeaker.TabIndex = 0;
            itpkSpeaker.EditValueChanged += itpkSpeaker_EditValueChanged;
            // 
            // chkIncludeUrls
            // 
            chkIncludeUrls.AutoSize = true;
            chkIncludeUrls.Location = new Point(3, 101);
            chkIncludeUrls.Name = "chkIncludeUrls";
            chkIncludeUrls.Size = new Size(88, 17);
            chkIncludeUrls.TabIndex = 4;
            chkIncludeUrls.TabStop = false;
            chkIncludeUrls.Text = "Include URLs";
            chkIncludeUrls.UseVisualStyleBackColor = true;
            chkIncludeUrls.CheckedChanged += chkIncludeUrls_CheckedChanged;
            // 
            // PageAnalyserSemanticLexicalCollocation
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "PageAnalyserSemanticLexicalCollocation";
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
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)xyDiagram).EndInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series2).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Controls.ConceptPicker conpkFocus;
        private NumericUpDown nudMaxDistance;
        private Label label2;
        private Label label1;
        private CheckBox chkIsCaseSensitive;
        private CheckBox chkIncludeCodes;
        private CheckBox chkIncludeNumbers;
        private Panel paDetails;
        private Label laCollocationCount;
        private Label label3;
        private Label laFocusConceptOccurrenceCount;
        private Label label4;
        private Controls.ItemPicker itpkAgent;
        private Controls.ItemPicker itpkSpeaker;
        private ChartControl chaMain;
        private ToolStrip tsMain4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton tsddbuSortBy;
        private ToolStripMenuItem tsmuSortByWord;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmuSortByCount;
        private ToolStripMenuItem tsmuSortByMinimum;
        private ToolStripMenuItem tsmuSortByAverage;
        private ToolStripMenuItem tsmuSortByMaximum;
        private CheckBox chkIncludeUrls;
    }
}
