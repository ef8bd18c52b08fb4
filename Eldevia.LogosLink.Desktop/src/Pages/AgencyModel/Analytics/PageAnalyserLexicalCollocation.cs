/*
 * Lets the user set parameters for a lexical collocation analysis of the loaded agency model's
 * text, then charts distance statistics for each word found near the focus word. SetUp must run
 * before anything else, because it creates the analyser that every handler and ShowData use. Each
 * control's change handler copies one value into the analyser and refreshes the UI. ShowData reads
 * a finished run, sorts the per-word records and fills the range-bar and bubble series. Changing
 * the sort order redraws from the existing results without re-running the analysis.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics.LexicalCollocation;
using Eldevia.LogosLink.Desktop.Managers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics;

internal partial class PageAnalyserLexicalCollocation : PageAnalyserAgencyModel
{
    public PageAnalyserLexicalCollocation()
    {
        // Must come before MergeToolStrip, because tsMain4 is created here.
        InitializeComponent();
        //
        MergeToolStrip(tsMain4);
        //
        FocusOnShown = txFocusWord;
    }

    private enum SortBy { Word = 1, Count = 2, Minimum = 3, Average = 4, Maximum = 5 }

    internal override void SetUp(LoadedAgencyModel laym)
    {
        // Set before the check-item manager is built, since its getter lambda reads m_sb to mark
        // the current choice.
        m_sb = SortBy.Average;
        //
        m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
        m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
        m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";
        UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);
        new CheckItemSetManagerToolStrip<SortBy>(tsddbuSortBy,
            () => m_sb,
            SetSortBy);

        //
        SetUp(laym, "Lexical Collocation Analytics", false, false);
        //
        AddExportCommand("Collocations Data", null, ExportCollocationsData);
        AddExportSeparator();
        AddExportCommand("Collocations Chart", null, ExportCollocationsChart);
        //
        m_ana = new LexicalCollocationAnalyser(m_laym.AgencyModel.TextContent);
        // The analyser must exist before these assignments, because setting a control's value can
        // raise its changed event, whose handler writes back into m_ana.
        txFocusWord.Text = m_ana.FocusWord;
        nudMaxDistance.Value = m_ana.MaxDistance;
        chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;
        chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
        chkIncludeCodes.Checked = m_ana.IncludeCodes;
        chkIncludeUrls.Checked = m_ana.IncludeUrls;
        chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;
        //
        laFocusWordOccurrenceCount.Text = string.Empty;
        laCollocationCount.Text = string.Empty;
    }

    protected override Common.Analyser Analyser => m_ana;

    private LexicalCollocationAnalyser m_ana;

    // Sort order

    private readonly BetterEnumType<SortBy> m_betSortBy = new();
    private SortBy m_sb;

    /// <summary>
    /// Redraws at once, re-sorting the existing results rather than re-analysing.
    /// </summary>
    private void SetSortBy(SortBy sb) { m_sb = sb; ShowData(); }

    // Refresh UI

    protected internal override void RefreshUI()
    {
        base.RefreshUI();
        //
        tsddbuSortBy.Text = $"Sort by {m_betSortBy.AllItems[m_sb].Text}";
    }

    protected override string GetSecondaryParametersText()
    {
        // Builds a summary of the five checkbox states, e.g. "Stay within sentences; Exclude
        // numbers; Exclude codes; Exclude URLs; Case insensitive".
        return string.Join("; ",
            chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences",
            chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
            chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
            chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
            chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive");
    }

    // Show analytics data

    protected internal override void ShowData()
    {
        // Runs first so the sort button label updates even when no results are shown; on an early
        // return the labels and chart keep their previous contents.
        RefreshUI();
        //
        if (m_ana.Status != AnalyserStatus.FinishedSuccess)
            return;
        //
        laFocusWordOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.FocusWordOccurrenceCount);
        laCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.CollocationCount);
        //
        UiUtils.ResetZoomAndScroll(chaMain);
        //
        var seMinMax = chaMain.Series["MinMax"];
        var seAverage = chaMain.Series["Average"];
        //
        seMinMax.Points.Clear();
        // Both series are cleared together, so a run with zero collocations leaves an empty chart.
        seAverage.Points.Clear();
        //
        if (m_ana.CollocationCount == 0)
            return;
        //
        foreach (var kvp in SortResults(m_ana.CollocationsByWord))
        {
            // Each word gives one range bar spanning its minimum to maximum distance, and one
            // bubble at its average distance whose weight is the collocation count.
            seMinMax.Points.AddRangePoint(kvp.Key, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
            seAverage.Points.AddBubblePoint(kvp.Key, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
        }
    }

    private IEnumerable<KeyValuePair<string, CollocationDistanceRecord>> SortResults(IReadOnlyDictionary<string, CollocationDistanceRecord> dic)
    {
        // Count sorts descending and every other order ascending; each chain ends on the word, so
        // full ties fall back to alphabetical order. An unlisted enum value throws.
        return m_sb switch
        {
            SortBy.Word => dic.OrderBy(kvp => kvp.Key),
            SortBy.Count => dic
                .OrderByDescending(kvp => kvp.Value.CollocationCount)
                .ThenBy(kvp => kvp.Key),
            SortBy.Minimum => dic
                .OrderBy(kvp => kvp.Value.MinimumDistance)
                .ThenBy(kvp => kvp.Value.AverageDistance)
                .ThenBy(kvp => kvp.Value.MaximumDistance)
                .ThenBy(kvp => kvp.Key),
            SortBy.Average => dic
                .OrderBy(kvp => kvp.Value.AverageDistance)
                .ThenBy(kvp => kvp.Value.MinimumDistance)
                .ThenBy(kvp => kvp.Value.MaximumDistance)
                .ThenBy(kvp => kvp.Key),
            SortBy.Maximum => dic
                .OrderBy(kvp => kvp.Value.MaximumDistance)
                .ThenBy(kvp => kvp.Value.AverageDistance)
                .ThenBy(kvp => kvp.Value.MinimumDistance)
                .ThenBy(kvp => kvp.Key),
            _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
        };
    }

    // Export to file

    private void ExportCollocationsData()
    {
        var text = m_ana.ComposeCollocationsTable(2);
        //
        ServiceFacade.ExportSaveText(m_laym, "Lexical Collocations", text);
    }

    private void ExportCollocationsChart() => ServiceFacade.ExportSaveChart(m_laym, "Lexical Collocations", chaMain);

    // Handle UI events

    private void txFocusWord_TextChanged(object sender, EventArgs e)
    {
        // Trimmed, so " cat " is stored as "cat"; like the other handlers, this only updates the
        // parameter and does not recompute results.
        m_ana.FocusWord = txFocusWord.Text.Trim();
        RefreshUI();
    }

    private void nudMaxDistance_ValueChanged(object sender, EventArgs e)
    {
        // The designer sets a minimum of 1 and no decimal places, so the conversion yields a whole
        // distance of at least 1.
        m_ana.MaxDistance = Convert.ToInt32(nudMaxDistance.Value);
        RefreshUI();
    }

    private void chkCrossOverSentenceBoundaries_CheckedChanged(object sender, EventArgs e)
    {
        m_ana.CrossOverSentenceBoundaries = chkCrossOverSentenceBoundaries.Checked;
        RefreshUI();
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
        m_ana.IsCaseSensitive = chkIsCaseSensitive.Checked;
        RefreshUI();
    }
}
