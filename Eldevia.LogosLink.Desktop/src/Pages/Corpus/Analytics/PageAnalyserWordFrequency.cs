/*
 * Shows a corpus's word-frequency results as a rotated chart of counts and frequencies, with word
 * and word-class totals above it. SetUp must run first: it creates the analyser, copies its option
 * flags into the check boxes and fills the max-words list. Each check box writes its option back
 * to the analyser and calls RefreshUI, while a new max-words choice only redraws through ShowData.
 * The exports save either the analyser's frequencies table or the chart as drawn.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.CorpusEngine.Analytics.WordFrequency;
using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	internal partial class PageAnalyserWordFrequency : PageAnalyserCorpus
	{
		private WordFrequencyAnalyser m_ana;


		public PageAnalyserWordFrequency()
		{
			InitializeComponent();

			this.MergeToolStrip(tsMain4);
		}


		internal override void SetUp(LoadedCorpus lcor)
		{
			SetUp(lcor, "Word Frequency Analytics", false, false);
			AddExportCommand("Frequencies Data", null, ExportFrequenciesData);
			AddExportSeparator();
			AddExportCommand("Frequencies Chart", null, ExportFrequenciesChart);

			// The analyser must exist before the check boxes and max-words list are set below,
			// because their change handlers read or write m_ana.
			m_ana = new WordFrequencyAnalyser(m_lcor.Corpus);

			chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
			chkIncludeCodes.Checked = m_ana.IncludeCodes;
			chkIncludeUrls.Checked = m_ana.IncludeUrls;
			chkIsCaseSensitive.Checked = m_ana.IsCaseSentitive;

			tscbMaxWords.Items.AddRange(new object[] { 10, 20, 50, 100, 200, 500, "all" });
			// Selecting an item fires tscbMaxWords_SelectedIndexChanged, so ShowData runs here; it
			// stops early unless the analyser has finished successfully.
			tscbMaxWords.SelectedItem = 20;
			laWordCount.Text = string.Empty;
			laWordClassCount.Text = string.Empty;
		}


		protected override Analyser Analyser
		{
			get
			{
				return m_ana;
			}
		}


		protected override string GetSecondaryParametersText()
		{
			return string.Join("; ",
				chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
				chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
				chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
				chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive");
		}


		protected internal override void ShowData()
		{
			base.ShowData();
			if (m_ana.Status != AnalyserStatus.FinishedSuccess)
				return;

			// "all" is the one non-int item, so it maps to int.MaxValue and Take keeps every
			// entry; choosing 50 keeps the 50 highest counts.
			int topWords = ((tscbMaxWords.SelectedItem is int topWordsLet) ? topWordsLet : int.MaxValue);

			laWordCount.Text = DataConversion.Int32ToTextCount(m_ana.WordCount);
			laWordClassCount.Text = DataConversion.Int32ToTextCount(m_ana.WordClassCount);

			UiUtils.ResetZoomAndScroll(chaMain);

			// Both series are looked up by the names set in the designer; the frequency series is
			// drawn against the logarithmic secondary axis.
			Series countSeries = chaMain.Series["Count"];
			Series freqSeries = chaMain.Series["Frequency"];
			countSeries.Points.Clear();
			freqSeries.Points.Clear();
			// With no words the cleared chart stays empty and the labels still show zero totals.
			if (m_ana.WordCount == 0)
				return;

			foreach (var kvp in m_ana.Frequencies.OrderByDescending(kvp => kvp.Value.Count).Take(topWords))
			{
				countSeries.Points.Add(new SeriesPoint(kvp.Key, kvp.Value.Count));
				freqSeries.Points.Add(new SeriesPoint(kvp.Key, kvp.Value.Frequency));
			}
		}


		private void ExportFrequenciesData()
		{
			var table = m_ana.ComposeFrequenciesTable(2);
			ServiceFacade.ExportSaveText(m_lcor, "Word Frequencies", table);
		}


		private void ExportFrequenciesChart()
		{
			ServiceFacade.ExportSaveChart(m_lcor, "Word Frequencies", chaMain);
		}


		private void tscbMaxWords_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowData();
		}


		private void chkIncludeNumbers_CheckedChanged(object sender, EventArgs e)
		{
			m_ana.IncludeNumbers = chkIncludeNumbers.Checked;
			RefreshUI();
		}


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
	}
}
