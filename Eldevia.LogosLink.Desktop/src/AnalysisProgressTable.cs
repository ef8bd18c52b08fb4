/*
 * Shows a three-row summary of analysis effort in a ListView in details view. SetUp must run
 * before SetValues, because SetRow writes into rows 0 to 2 and sub-items 1 to 3, which only SetUp
 * creates. After that, SetValues can be called again to refresh the texts in place.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.CorpusEngine.Analytics.AnalysisProgress;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// The summary table of one kind of analysis on the analysis progress page: documents, words and
/// time, done, pending and in total.
/// </summary>
internal class AnalysisProgressTable : UserControl
{
    private readonly ListView lvMain;

    internal AnalysisProgressTable()
    {
        lvMain = new ListView
        {
            Dock = DockStyle.Fill,
            View = View.Details,
            FullRowSelect = true,
            HeaderStyle = ColumnHeaderStyle.Nonclickable
        };
        Controls.Add(lvMain);
    }

    /// <summary>
    /// Builds the columns and the three empty rows.
    /// </summary>
    internal void SetUp()
    {
        lvMain.Columns.Clear();
        lvMain.Items.Clear();
        lvMain.Columns.Add(string.Empty, 70);
        lvMain.Columns.Add("Documents", 70, HorizontalAlignment.Right);
        lvMain.Columns.Add("Words", 70, HorizontalAlignment.Right);
        lvMain.Columns.Add("Time", 70, HorizontalAlignment.Right);

        // The rows are created in the order Done, Pending, Total, which the fixed indices 0, 1 and
        // 2 in SetValues rely on. Each row starts with three empty cells.
        foreach (string strRow in new[] { "Done", "Pending", "Total" })
            lvMain.Items.Add(new ListViewItem(new[] { strRow, string.Empty, string.Empty, string.Empty }));
    }

    internal void SetValues(int iDoneCount, int iPendingCount, int iTotalCount, AnalysisKindEffortRecord aker)
    {
        SetRow(0, iDoneCount, aker.DoneEffort);
        SetRow(1, iPendingCount, aker.PendingEffort);
        SetRow(2, iTotalCount, aker.TotalEffort);
    }

    /// <summary>
    /// The document count comes from the caller, while words and time come from the effort record
    /// for that row. The time is rounded to whole seconds before it is formatted.
    /// </summary>
    private void SetRow(int iRow, int iDocumentCount, EffortRecord effr)
    {
        ListViewItem lvi = lvMain.Items[iRow];
        lvi.SubItems[1].Text = DataConversion.Int32ToTextCount(iDocumentCount);
        lvi.SubItems[2].Text = DataConversion.Int32ToTextCount(effr.WordCount);
        lvi.SubItems[3].Text = DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(effr.Time));
    }
}
