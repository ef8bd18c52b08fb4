/*
 * Builds the word-frequency analytics page: it wraps a WordFrequencyAnalyser over the model's text
 * content and charts the words the analyser counts. SetUp registers the exports, creates the
 * analyser, then presets the option check boxes and the max-words combo box, whose handlers write
 * options into the analyser and call RefreshUI or ShowData. ShowData draws nothing until the
 * analyser reports FinishedSuccess. It then fills two series: counts on the primary axis and
 * frequencies on a logarithmic secondary axis. The exports read the same analyser and chart.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraCharts;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics.WordFrequency;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
	internal class PageAnalyserWordFrequency : PageAnalyserArgumentationModel
	{
		/// <summary>
		/// Shared by the option handlers, ShowData, the exports and the Analyser override. It stays
		/// null until SetUp runs, so none of these may run before it.
		/// </summary>
		private WordFrequencyAnalyser m_ana;

		//-------------------------------------------

		public PageAnalyserWordFrequency()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates tsMain3. The strip is merged into the
			// base page's toolbar, so the max-words selector appears there.
			base.MergeToolStrip(tsMain3);
		}

		//-------------------------------------------

		internal override void SetUp(LoadedArgumentationModel larm)
		{
			base.SetUp(larm, "Word Frequency Analytics", false, false);

			// The data and chart exports are registered as two commands with a separator between
			// them.
			AddExportCommand("Frequencies Data", null, ExportFrequenciesData);
			AddExportSeparator();
			AddExportCommand("Frequencies Chart", null, ExportFrequenciesChart);

			// The analyser must exist before the check boxes and the word limit are set, because
			// their change handlers write into m_ana and ShowData reads it.
			m_ana = new WordFrequencyAnalyser(m_larm.ArgumentationModel.TextContent);
			// Setting Checked raises CheckedChanged only when the value differs from the unchecked
			// default; the handler then writes the same value back and calls RefreshUI.
			chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
			chkIncludeCodes.Checked = m_ana.IncludeCodes;
			chkIncludeUrls.Checked = m_ana.IncludeUrls;
			chkIsCaseSensitive.Checked = m_ana.IsCaseSentitive;

			// The numbers are added as boxed ints so that ShowData can pattern-match them.
			// Assigning SelectedItem = 20 afterwards finds the item through Equals on the boxed
			// value.
			tscbMaxWords.Items.AddRange(new object[] { 10, 20, 50, 100, 200, 500, "all" });
			// This raises SelectedIndexChanged, so ShowData runs here and returns early unless the
			// analyser is already Done.
			tscbMaxWords.SelectedItem = 20;

			// This clears the designer's placeholder text, so the labels stay blank until the
			// first finished analysis fills them.
			laWordCount.Text = string.Empty;
			laWordClassCount.Text = string.Empty;
		}

		//-------------------------------------------

		protected override Analyser Analyser => m_ana;

		//-------------------------------------------

		protected override string GetSecondaryParametersText()
		{
			// With every box unchecked this yields "Exclude numbers; Exclude codes; Exclude URLs;
			// Case insensitive". The text reads the check boxes, which the handlers keep equal to
			// the analyser's options.
			return string.Join("; ",
				chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
				chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
				chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
				chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive");
		}

		//-------------------------------------------

		protected internal override void ShowData()
		{
			// While the analysis is not Done, the labels and chart keep their previous contents.
			if (m_ana.Status != AnalyserStatus.FinishedSuccess)
			{
				return;
			}

			// The "all" entry is a string, not an int, so it maps to int.MaxValue and Take then
			// passes every word through.
			int maxWordsToShow = (tscbMaxWords.SelectedItem is int intValue) ? intValue : int.MaxValue;

			laWordCount.Text = DataConversion.Int32ToTextCount(m_ana.WordCount);
			laWordClassCount.Text = DataConversion.Int32ToTextCount(m_ana.WordClassCount);

			// Zooming and scrolling are enabled on the X axis, so the previous view is reset
			// before a new set of points is drawn.
			UiUtils.ResetZoomAndScroll(chaMain);

			// These names must match the series names set in InitializeComponent, or the indexer
			// finds no series.
			Series serieCount = chaMain.Series["Count"];
			Series serieFreq = chaMain.Series["Frequency"];
			serieCount.Points.Clear();
			serieFreq.Points.Clear();

			// The series are cleared before this check, so an empty text leaves an empty chart.
			if (m_ana.WordCount == 0)
			{
				return;
			}

			// OrderByDescending is stable, so words with equal counts keep the dictionary's
			// enumeration order. For example, with 35 word classes and a limit of 20, only the 20
			// highest counts are plotted.
			foreach (var kvp in m_ana.Frequencies.OrderByDescending(kvp => kvp.Value.Count).Take(maxWordsToShow))
			{
				serieCount.Points.Add(new SeriesPoint(kvp.Key, kvp.Value.Count));
				// Frequency is plotted on the secondary axis, which has a fixed 0 to 1 range and
				// percent labels, so 0.05 shows as 5.00%.
				serieFreq.Points.Add(new SeriesPoint(kvp.Key, kvp.Value.Frequency));
			}
		}

		//-------------------------------------------

		private void ExportFrequenciesData()
		{
			string content = m_ana.ComposeFrequenciesTable(2);
			ServiceFacade.ExportSaveText(m_larm, "Word Frequencies", content);
		}

		//-------------------------------------------

		private void ExportFrequenciesChart()
		{
			// The chart is exported as currently drawn, so it contains only the words kept by the
			// max-words limit.
			ServiceFacade.ExportSaveChart(m_larm, "Word Frequencies", chaMain);
		}

		//-------------------------------------------

		private void tscbMaxWords_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This only re-reads the finished results; it does not run the analysis again.
			this.ShowData();			
		}

		//-------------------------------------------

		private void chkIncludeNumbers_CheckedChanged(object sender, EventArgs e)
		{
			// Each option handler writes into the analyser first and then calls the base page's
			// RefreshUI. The same pattern is used for codes, URLs and case sensitivity.
			m_ana.IncludeNumbers = chkIncludeNumbers.Checked;
			RefreshUI();
		}

		//-------------------------------------------

		private void chkIncludeCodes_CheckedChanged(object sender, EventArgs e)
		{
			m_ana.IncludeCodes = chkIncludeCodes.Checked;
			RefreshUI();
		}

		//-------------------------------------------

		private void chkIncludeUrls_CheckedChanged(object sender, EventArgs e)
		{
			m_ana.IncludeUrls = chkIncludeUrls.Checked;
			RefreshUI();
		}

		//-------------------------------------------

		private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e)
		{
			m_ana.IsCaseSentitive = chkIsCaseSensitive.Checked;
			RefreshUI();
		}

		//-------------------------------------------
		//-------------------------------------------
		//-------------------------------------------

		private System.ComponentModel.IContainer components = null;
		private CheckBox chkIsCaseSensitive;
		private CheckBox chkIncludeCodes;
		private CheckBox chkIncludeNumbers;
		private ToolStrip tsMain3;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripLabel toolStripLabel1;
		/// <summary>
		/// DropDownList style allows only the listed items. SelectedItem is therefore always either
		/// an int or the "all" string.
		/// </summary>
		private ToolStripComboBox tscbMaxWords;
		/// <summary>
		/// The diagram is rotated, so words run along the vertical axis. Count uses the primary Y
		/// axis, while Frequency is drawn as a line on the logarithmic secondary axis.
		/// </summary>
		private ChartControl chaMain;
		private Label laWordClassCount;
		private Label label2;
		private Label laWordCount;
		private Label label3;
		private Panel paDetails;
		private CheckBox chkIncludeUrls;

		//-------------------------------------------

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//-------------------------------------------

		private void InitializeComponent()
		{
			XYDiagram chaDiag = new XYDiagram();
			Series serieCount = new Series();
			SecondaryAxisY secondaryAxisY1 = new SecondaryAxisY();
			LineSeriesView lineSeriesView1 = new LineSeriesView();
			Series serieFreq = new Series();
			chkIsCaseSensitive = new CheckBox();
			chkIncludeCodes = new CheckBox();
			chkIncludeNumbers = new CheckBox();
			tsMain3 = new ToolStrip();
			toolStripSeparator1 = new ToolStripSeparator();
			toolStripLabel1 = new ToolStripLabel();
			tscbMaxWords = new ToolStripComboBox();
			chaMain = new ChartControl();
			laWordClassCount = new Label();
			label2 = new Label();
			laWordCount = new Label();
			label3 = new Label();
			paDetails = new Panel();
			chkIncludeUrls = new CheckBox();
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
			((System.Windows.Forms.Control)pupSecondaryParameters).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
			((System.Windows.Forms.Control)paResults).SuspendLayout();
			((System.Windows.Forms.Control)tsMain3).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)chaMain).BeginInit();
			((System.ComponentModel.ISupportInitialize)chaDiag).BeginInit();
			((System.ComponentModel.ISupportInitialize)secondaryAxisY1).BeginInit();
			((System.ComponentModel.ISupportInitialize)serieCount).BeginInit();
			((System.ComponentModel.ISupportInitialize)serieFreq).BeginInit();
			((System.ComponentModel.ISupportInitialize)lineSeriesView1).BeginInit();
			((System.Windows.Forms.Control)paDetails).SuspendLayout();
			this.SuspendLayout();
			// 
			// pupSecondaryParameters
			// 
			((System.Windows.Forms.Control)pupSecondaryParameters).Controls.Add(chkIncludeUrls);
			((System.Windows.Forms.Control)pupSecondaryParameters).Controls.Add(chkIsCaseSensitive);
			((System.Windows.Forms.Control)pupSecondaryParameters).Controls.Add(chkIncludeCodes);
			((System.Windows.Forms.Control)pupSecondaryParameters).Controls.Add(chkIncludeNumbers);
			((System.Windows.Forms.Control)pupSecondaryParameters).Size = new System.Drawing.Size(113, 94);
			// 
			// paResults
			// 
			((System.Windows.Forms.Control)paResults).Controls.Add(paDetails);
			((System.Windows.Forms.Control)paResults).Controls.SetChildIndex(paDetails, 0);
			((System.Windows.Forms.Control)paResults).Controls.SetChildIndex(((System.Windows.Forms.Control)pupSecondaryParameters), 0);
			// 
			// chkIsCaseSensitive
			// 
			((System.Windows.Forms.Control)chkIsCaseSensitive).AutoSize = true;
			((System.Windows.Forms.Control)chkIsCaseSensitive).Location = new System.Drawing.Point(3, 72);
			((System.Windows.Forms.Control)chkIsCaseSensitive).Name = "chkIsCaseSensitive";
			((System.Windows.Forms.Control)chkIsCaseSensitive).Size = new System.Drawing.Size(95, 17);
			((System.Windows.Forms.Control)chkIsCaseSensitive).TabIndex = 3;
			((System.Windows.Forms.Control)chkIsCaseSensitive).Text = "Case sensitive";
			((System.Windows.Forms.ButtonBase)chkIsCaseSensitive).UseVisualStyleBackColor = true;
			chkIsCaseSensitive.CheckedChanged += new System.EventHandler(chkIsCaseSensitive_CheckedChanged);
			// 
			// chkIncludeCodes
			// 
			((System.Windows.Forms.Control)chkIncludeCodes).AutoSize = true;
			((System.Windows.Forms.Control)chkIncludeCodes).Location = new System.Drawing.Point(3, 26);
			((System.Windows.Forms.Control)chkIncludeCodes).Name = "chkIncludeCodes";
			((System.Windows.Forms.Control)chkIncludeCodes).Size = new System.Drawing.Size(92, 17);
			((System.Windows.Forms.Control)chkIncludeCodes).TabIndex = 1;
			((System.Windows.Forms.Control)chkIncludeCodes).TabStop = false;
			((System.Windows.Forms.Control)chkIncludeCodes).Text = "Include codes";
			((System.Windows.Forms.ButtonBase)chkIncludeCodes).UseVisualStyleBackColor = true;
			chkIncludeCodes.CheckedChanged += new System.EventHandler(chkIncludeCodes_CheckedChanged);
			// 
			// chkIncludeNumbers
			// 
			((System.Windows.Forms.Control)chkIncludeNumbers).AutoSize = true;
			((System.Windows.Forms.Control)chkIncludeNumbers).Location = new System.Drawing.Point(3, 3);
			((System.Windows.Forms.Control)chkIncludeNumbers).Name = "chkIncludeNumbers";
			((System.Windows.Forms.Control)chkIncludeNumbers).Size = new System.Drawing.Size(105, 17);
			((System.Windows.Forms.Control)chkIncludeNumbers).TabIndex = 0;
			((System.Windows.Forms.Control)chkIncludeNumbers).Text = "Include numbers";
			((System.Windows.Forms.ButtonBase)chkIncludeNumbers).UseVisualStyleBackColor = true;
			chkIncludeNumbers.CheckedChanged += new System.EventHandler(chkIncludeNumbers_CheckedChanged);
			// 
			// tsMain3
			// 
			tsMain3.GripStyle = ToolStripGripStyle.Hidden;
			tsMain3.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, toolStripLabel1, tscbMaxWords });
			((System.Windows.Forms.Control)tsMain3).Location = new System.Drawing.Point(0, 50);
			((System.Windows.Forms.Control)tsMain3).Name = "tsMain3";
			((System.Windows.Forms.Control)tsMain3).Size = new System.Drawing.Size(800, 25);
			((System.Windows.Forms.Control)tsMain3).TabIndex = 7;
			((System.Windows.Forms.Control)tsMain3).Text = "toolStrip1";
			// 
			// toolStripSeparator1
			// 
			((System.Windows.Forms.ToolStripItem)toolStripSeparator1).Name = "toolStripSeparator1";
			((System.Windows.Forms.ToolStripItem)toolStripSeparator1).Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel1
			// 
			((System.Windows.Forms.ToolStripItem)toolStripLabel1).Name = "toolStripLabel1";
			((System.Windows.Forms.ToolStripItem)toolStripLabel1).Size = new System.Drawing.Size(67, 22);
			((System.Windows.Forms.ToolStripItem)toolStripLabel1).Text = "Max words:";
			// 
			// tscbMaxWords
			// 
			((System.Windows.Forms.ToolStripItem)tscbMaxWords).AutoSize = false;
			tscbMaxWords.DropDownStyle = ComboBoxStyle.DropDownList;
			((System.Windows.Forms.ToolStripItem)tscbMaxWords).Name = "tscbMaxWords";
			((System.Windows.Forms.ToolStripItem)tscbMaxWords).Size = new System.Drawing.Size(50, 25);
			tscbMaxWords.SelectedIndexChanged += new System.EventHandler(tscbMaxWords_SelectedIndexChanged);
			// 
			// chaMain
			// 
			((System.Windows.Forms.Control)chaMain).Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			// 
			// 
			// 
			chaDiag.AxisX.Reverse = true;
			chaDiag.AxisX.Tickmarks.MinorVisible = false;
			chaDiag.AxisX.VisibleInPanesSerializable = "-1";
			chaDiag.AxisY.Tickmarks.MinorVisible = false;
			chaDiag.AxisY.Title.DXFont = new DXFont("Tahoma", 9F);
			chaDiag.AxisY.Title.Text = "Count";
			chaDiag.AxisY.Title.Visibility = DefaultBoolean.True;
			chaDiag.AxisY.Visibility = DefaultBoolean.True;
			chaDiag.AxisY.VisibleInPanesSerializable = "-1";
			chaDiag.EnableAxisXScrolling = true;
			chaDiag.EnableAxisXZooming = true;
			chaDiag.Rotated = true;
			// 
			// 
			// 
			secondaryAxisY1.AxisID = 0;
			secondaryAxisY1.Label.TextPattern = "{V:0.00%}";
			secondaryAxisY1.Logarithmic = true;
			secondaryAxisY1.Name = "Secondary AxisY 1";
			secondaryAxisY1.NumericScaleOptions.AutoGrid = false;
			secondaryAxisY1.NumericScaleOptions.GridSpacing = 0.1D;
			secondaryAxisY1.Tickmarks.MinorVisible = false;
			secondaryAxisY1.Title.DXFont = new DXFont("Tahoma", 9F);
			secondaryAxisY1.Title.Text = "Frequency (log)";
			secondaryAxisY1.Title.Visibility = DefaultBoolean.True;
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
			chaDiag.SecondaryAxesY.AddRange(new SecondaryAxisY[] { secondaryAxisY1 });
			chaMain.Diagram = chaDiag;
			chaMain.Legend.AlignmentVertical = LegendAlignmentVertical.Center;
			chaMain.Legend.Visibility = DefaultBoolean.True;
			((System.Windows.Forms.Control)chaMain).Location = new System.Drawing.Point(0, 18);
			((System.Windows.Forms.Control)chaMain).Name = "chaMain";
			// 
			// 
			// 
			serieCount.ArgumentScaleType = ScaleType.Qualitative;
			serieCount.Name = "Count";
			serieCount.SeriesID = 0;
			// 
			// 
			// 
			serieFreq.ArgumentScaleType = ScaleType.Qualitative;
			serieFreq.CrosshairLabelPattern = "{S} : {V:0.00%}";
			serieFreq.Name = "Frequency";
			serieFreq.SeriesID = 1;
			// 
			// 
			// 
			lineSeriesView1.AxisYName = "Secondary AxisY 1";
			serieFreq.View = lineSeriesView1;
			chaMain.SeriesSerializable = new Series[] { serieCount, serieFreq };
			((System.Windows.Forms.Control)chaMain).Size = new System.Drawing.Size(794, 497);
			((System.Windows.Forms.Control)chaMain).TabIndex = 4;
			// 
			// laWordClassCount
			// 
			((System.Windows.Forms.Control)laWordClassCount).AutoSize = true;
			((System.Windows.Forms.Control)laWordClassCount).Location = new System.Drawing.Point(275, 0);
			((System.Windows.Forms.Control)laWordClassCount).Name = "laWordClassCount";
			((System.Windows.Forms.Control)laWordClassCount).Size = new System.Drawing.Size(46, 15);
			((System.Windows.Forms.Control)laWordClassCount).TabIndex = 3;
			((System.Windows.Forms.Control)laWordClassCount).Text = "123,456";
			// 
			// label2
			// 
			((System.Windows.Forms.Control)label2).AutoSize = true;
			((System.Windows.Forms.Control)label2).Location = new System.Drawing.Point(3, 0);
			((System.Windows.Forms.Control)label2).Name = "label2";
			((System.Windows.Forms.Control)label2).Size = new System.Drawing.Size(73, 15);
			((System.Windows.Forms.Control)label2).TabIndex = 0;
			((System.Windows.Forms.Control)label2).Text = "Word count:";
			// 
			// laWordCount
			// 
			((System.Windows.Forms.Control)laWordCount).AutoSize = true;
			((System.Windows.Forms.Control)laWordCount).Location = new System.Drawing.Point(82, 0);
			((System.Windows.Forms.Control)laWordCount).Name = "laWordCount";
			((System.Windows.Forms.Control)laWordCount).Size = new System.Drawing.Size(46, 15);
			((System.Windows.Forms.Control)laWordCount).TabIndex = 1;
			((System.Windows.Forms.Control)laWordCount).Text = "123,456";
			// 
			// label3
			// 
			((System.Windows.Forms.Control)label3).AutoSize = true;
			((System.Windows.Forms.Control)label3).Location = new System.Drawing.Point(164, 0);
			((System.Windows.Forms.Control)label3).Name = "label3";
			((System.Windows.Forms.Control)label3).Size = new System.Drawing.Size(101, 15);
			((System.Windows.Forms.Control)label3).TabIndex = 2;
			((System.Windows.Forms.Control)label3).Text = "Word class count:";
			// 
			// paDetails
			// 
			((System.Windows.Forms.Control)paDetails).Controls.Add(laWordClassCount);
			((System.Windows.Forms.Control)paDetails).Controls.Add(chaMain);
			((System.Windows.Forms.Control)paDetails).Controls.Add(label2);
			((System.Windows.Forms.Control)paDetails).Controls.Add(laWordCount);
			((System.Windows.Forms.Control)paDetails).Controls.Add(label3);
			((System.Windows.Forms.Control)paDetails).Dock = DockStyle.Fill;
			((System.Windows.Forms.Control)paDetails).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)paDetails).Name = "paDetails";
			((System.Windows.Forms.Control)paDetails).Size = new System.Drawing.Size(794, 515);
			((System.Windows.Forms.Control)paDetails).TabIndex = 8;
			// 
			// chkIncludeUrls
			// 
			((System.Windows.Forms.Control)chkIncludeUrls).AutoSize = true;
			((System.Windows.Forms.Control)chkIncludeUrls).Location = new System.Drawing.Point(3, 49);
			((System.Windows.Forms.Control)chkIncludeUrls).Name = "chkIncludeUrls";
			((System.Windows.Forms.Control)chkIncludeUrls).Size = new System.Drawing.Size(88, 17);
			((System.Windows.Forms.Control)chkIncludeUrls).TabIndex = 2;
			((System.Windows.Forms.Control)chkIncludeUrls).TabStop = false;
			((System.Windows.Forms.Control)chkIncludeUrls).Text = "Include URLs";
			((System.Windows.Forms.ButtonBase)chkIncludeUrls).UseVisualStyleBackColor = true;
			chkIncludeUrls.CheckedChanged += new System.EventHandler(chkIncludeUrls_CheckedChanged);
			// 
			// PageAnalyserWordFrequency
			// 
			base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(tsMain3);
			base.Name = "PageAnalyserWordFrequency";
			base.Controls.SetChildIndex(tsMain3, 0);
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
			((System.Windows.Forms.Control)pupSecondaryParameters).ResumeLayout(false);
			((System.Windows.Forms.Control)pupSecondaryParameters).PerformLayout();
			((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
			((System.Windows.Forms.Control)paResults).ResumeLayout(false);
			((System.Windows.Forms.Control)tsMain3).ResumeLayout(false);
			((System.Windows.Forms.Control)tsMain3).PerformLayout();
			((System.ComponentModel.ISupportInitialize)secondaryAxisY1).EndInit();
			((System.ComponentModel.ISupportInitialize)chaDiag).EndInit();
			((System.ComponentModel.ISupportInitialize)serieCount).EndInit();
			((System.ComponentModel.ISupportInitialize)lineSeriesView1).EndInit();
			((System.ComponentModel.ISupportInitialize)serieFreq).EndInit();
			((System.ComponentModel.ISupportInitialize)chaMain).EndInit();
			((System.Windows.Forms.Control)paDetails).ResumeLayout(false);
			((System.Windows.Forms.Control)paDetails).PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
