/*
 * A corpus analytics page that collects a focus word, a maximum distance and filter options for a
 * LexicalCollocationAnalyser, then charts per-word distance statistics once a run finishes. SetUp
 * builds the analyser and copies its defaults into the controls, and each control's change handler
 * writes its value back to the analyser and refreshes the UI. ShowData draws a MinMax range bar
 * and an Average bubble, sized by collocation count, for every collocate. Changing the sort order
 * calls SetSortBy, which redraws from the results the analyser already holds.
 */
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine.Analytics;
using Eldevia.LogosLink.CorpusEngine.Analytics.LexicalCollocation;
using Eldevia.LogosLink.Desktop.Managers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

internal partial class PageAnalyserLexicalCollocation : PageAnalyserCorpus
{
    private LexicalCollocationAnalyser m_ana;
    /// <summary>
    /// Current sort order, read by SortResults to order the chart and by RefreshUI to label the
    /// drop-down.
    /// </summary>
    private SortBy m_sb;
    private readonly BetterEnumType<SortBy> m_betSortBy = new();

    public PageAnalyserLexicalCollocation()
    {
        InitializeComponent();
        MergeToolStrip(tsMain4);
        FocusOnShown = txFocusWord;
    }

    internal override void SetUp(LoadedCorpus lcor)
    {
        // Set before the check-item manager is built, so its getter reports Average as the initial
        // choice.
        m_sb = SortBy.Average;
        m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
        m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
        m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";
        UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);
        new CheckItemSetManagerToolStrip<SortBy>(
            tsddbuSortBy,
            () => m_sb,
            SetSortBy);

        SetUp(lcor, "Lexical Collocation Analytics", false, false);

        AddExportCommand("Collocations Data", null, ExportCollocationsData);
        AddExportSeparator();
        AddExportCommand("Collocations Chart", null, ExportCollocationsChart);

        m_ana = new LexicalCollocationAnalyser(m_lcor.Corpus);
        // Assigning these control values fires their change handlers, which write the same values
        // back to the analyser. NumericUpDown throws if Value falls outside its Minimum of 1 and
        // default Maximum of 100, so MaxDistance must lie in that range.
        txFocusWord.Text = m_ana.FocusWord;
        nudMaxDistance.Value = m_ana.MaxDistance;
        chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;
        chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
        chkIncludeCodes.Checked = m_ana.IncludeCodes;
        chkIncludeUrls.Checked = m_ana.IncludeUrls;
        chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;
        // Blank until a successful run fills them in ShowData.
        laFocusWordOccurrenceCount.Text = string.Empty;
        laCollocationCount.Text = string.Empty;
    }

    protected override string GetBaseImageName() => "Collocation";
    protected override Analyser Analyser => m_ana;

    /// <summary>
    /// Callback for the sort drop-down; it only reorders and redraws existing results.
    /// </summary>
    private void SetSortBy(SortBy sb)
    {
        m_sb = sb;
        ShowData();
    }

    protected internal override void RefreshUI()
    {
        base.RefreshUI();
        // For example, m_sb = Average gives "Sort by Average Distance".
        tsddbuSortBy.Text = "Sort by " + m_betSortBy.AllItems[m_sb].Text;
    }

    /// <summary>
    /// With every box unchecked this yields "Stay within sentences; Exclude numbers; Exclude codes;
    /// Exclude URLs; Case insensitive".
    /// </summary>
    protected override string GetSecondaryParametersText()
        => string.Join("; ",
            chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences",
            chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
            chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
            chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
            chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive");

    protected internal override void ShowData()
    {
        base.ShowData();
        RefreshUI();

        // Unless the run succeeded, the labels and chart keep whatever they showed before.
        if (m_ana.Status != AnalyserStatus.FinishedSuccess)
        {
            return;
        }

        laFocusWordOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.FocusWordOccurrenceCount);
        laCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.CollocationCount);
        UiUtils.ResetZoomAndScroll(chaMain);
        // Looked up by the series names set in the designer; renaming either series there breaks
        // these lookups.
        var serMinMax = chaMain.Series["MinMax"];
        var serAverage = chaMain.Series["Average"];
        // Cleared so each call rebuilds the chart instead of appending; a run with zero
        // collocations therefore leaves it empty.
        serMinMax.Points.Clear();
        serAverage.Points.Clear();

        if (m_ana.CollocationCount == 0)
        {
            return;
        }

        // Both points share the word as argument, so each word's range bar and bubble line up on
        // the same category.
        foreach (var kvp in SortResults(m_ana.CollocationsByWord))
        {
            serMinMax.Points.AddRangePoint(
                kvp.Key,
                kvp.Value.MinimumDistance,
                kvp.Value.MaximumDistance);
            serAverage.Points.AddBubblePoint(
                kvp.Key,
                kvp.Value.AverageDistance,
                kvp.Value.CollocationCount);
        }
    }

    /// <summary>
    /// Ties on the main key fall through to the other distances and finally the word, giving a
    /// stable order. For example, under Average, two words with average 2.0 and minimums 1 and 3
    /// list the minimum-1 word first. Count sorts descending, all others ascending.
    /// </summary>
    private IEnumerable<KeyValuePair<string, CollocationDistanceRecord>> SortResults(IReadOnlyDictionary<string, CollocationDistanceRecord> dic)
    {
        return m_sb switch
        {
            SortBy.Word => dic
                .OrderBy(kvp => kvp.Key),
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

    private void ExportCollocationsData()
    {
        var txt = m_ana.ComposeCollocationsTable(2);
        ServiceFacade.ExportSaveText(m_lcor, "Lexical Collocations", txt);
    }

    private void ExportCollocationsChart() => ServiceFacade.ExportSaveChart(m_lcor, "Lexical Collocations", chaMain);

    private void txFocusWord_TextChanged(object sender, EventArgs e)
    {
        // Trimmed so leading or trailing spaces do not change the focus word; like the other
        // handlers it only updates parameters and the UI, not the results.
        m_ana.FocusWord = txFocusWord.Text.Trim();
        RefreshUI();
    }

    private void nudMaxDistance_ValueChanged(object sender, EventArgs e)
    {
        // The control shows no decimal places, so the value converts to a whole number.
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

    /// <summary>
    /// Values start at 1.
    /// </summary>
    private enum SortBy
    {
        Word = 1,
        Count,
        Minimum,
        Average,
        Maximum
    }
}
