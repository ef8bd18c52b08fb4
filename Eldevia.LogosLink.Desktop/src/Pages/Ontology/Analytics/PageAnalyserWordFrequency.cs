/*
 * Shows word-frequency results for a loaded ontology's text as a count and frequency chart, plus
 * word and word-class totals. SetUp creates the WordFrequencyAnalyser and copies its options into
 * the checkboxes. Each checkbox writes its option back to the analyser and calls RefreshUI, while
 * the max-words combo only redraws through ShowData. ShowData draws nothing until the analyser
 * reports FinishedSuccess.
 */
using System;
using System.Linq;
using DevExpress.XtraCharts;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common.Analytics.WordFrequency;
using System.Windows.Forms;
using static Eldevia.Basics.DataProcessing.DataConversion;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
	internal partial class PageAnalyserWordFrequency : PageAnalyserOntology
	{
		#region Local variables

		/// <summary>
		/// Null until SetUp, yet every handler and ShowData dereference it.
		/// </summary>
		WordFrequencyAnalyser m_ana;

		#endregion

		#region Construction and destruction

		public PageAnalyserWordFrequency()
		{
			InitializeComponent();
			MergeToolStrip(tsMain3);
		}

		#endregion

		#region Operations

		internal override void SetUp(LoadedOntology lon)
		{
			base.SetUp(lon, "Word Frequency Analytics", false, false);

			//Set up export commands
			AddExportCommand("Frequencies Data", null, ExportFrequenciesData);
			AddExportSeparator();
			AddExportCommand("Frequencies Chart", null, ExportFrequenciesChart);

			//Create word frequency analyser
			m_ana = new(m_lon.Ontology.TextContent);

			//Populate UI
			chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
			// Setting Checked raises CheckedChanged when the value differs, and those handlers
			// write to m_ana, so the analyser must already exist here.
			chkIncludeCodes.Checked = m_ana.IncludeCodes;
			chkIncludeUrls.Checked = m_ana.IncludeUrls;
			chkIsCaseSensitive.Checked = m_ana.IsCaseSentitive;

			// The numeric entries are boxed ints and "all" is a string; ShowData treats any
			// non-int selection as no limit.
			tscbMaxWords.Items.AddRange(new object[] { 10, 20, 50, 100, 200, 500, "all" });
			// This matches the boxed int 20 by value and raises SelectedIndexChanged, so ShowData
			// runs, but it does nothing unless the analysis has finished.
			tscbMaxWords.SelectedItem = 20;

			laWordCount.Text = string.Empty;
			laWordClassCount.Text = string.Empty;
		}

		/// <summary> Frequency analyser </summary>
		protected override Common.Analyser Analyser => m_ana;

		/// <summary> Analytics parameters </summary>
		protected override string GetSecondaryParametersText()
		{
			// All boxes unchecked gives "Exclude numbers; Exclude codes; Exclude URLs; Case
			// insensitive".
			return string.Join("; ", new string[]{
				chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
				chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
				chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
				chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive" });
		}

		protected internal override void ShowData()
		{
			//exit if analytics not done
			if (m_ana.Status != Common.AnalyserStatus.FinishedSuccess)
				return;

			//Get Items count
			int itemsCount = tscbMaxWords.SelectedItem is int textInt ? textInt : int.MaxValue;

			//Show statistics
			laWordCount.Text = DataConversion.Int32ToTextCount(m_ana.WordCount);
			laWordClassCount.Text = DataConversion.Int32ToTextCount(m_ana.WordClassCount);

			//Reset chart zooming and scrolling
			UiUtils.ResetZoomAndScroll(chaMain);

			//Get chart series
			Series serCount = chaMain.Series["Count"];
			Series serFreq = chaMain.Series["Frequency"];

			//Reset series
			serCount.Points.Clear();
			// Points are cleared before the zero-word check, so an empty text leaves a blank chart
			// rather than stale points.
			serFreq.Points.Clear();

			//Exit if there is no data
			if (m_ana.WordCount == 0)
				return;

			//Show data
			foreach (var entry in m_ana.Frequencies.OrderByDescending(kvp => kvp.Value.Count).Take(itemsCount))
			{
				// Sorted by count descending, so with 20 selected only the 20 most common words
				// are drawn; Frequency uses the designer's logarithmic secondary axis fixed to 0
				// to 1.
				serCount.Points.Add(new SeriesPoint(entry.Key, entry.Value.Count));
				serFreq.Points.Add(new SeriesPoint(entry.Key, entry.Value.Frequency));
			}

		}

		#endregion

		#region Auxiliaries

		private void ExportFrequenciesData()
		{
			// No max-words limit is passed, so the table does not depend on the combo selection.
			string text = m_ana.ComposeFrequenciesTable();
			ServiceFacade.ExportSaveText(m_lon, "Word Frequencies", text);
		}

		private void ExportFrequenciesChart()
		{
			// Saves the chart as currently drawn, including the max-words limit.
			ServiceFacade.ExportSaveChart(m_lon, "Word Frequencies", chaMain);
		}

		#endregion

		#region Events

		private void tscbMaxWords_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ShowData();
		}

		private void chkIncludeNumbers_CheckedChanged(object sender, EventArgs e)
		{
			m_ana.IncludeNumbers = chkIncludeNumbers.Checked;
			// Unlike the max-words combo, an option change goes through RefreshUI instead of
			// calling ShowData directly.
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

		#endregion
	}
}
