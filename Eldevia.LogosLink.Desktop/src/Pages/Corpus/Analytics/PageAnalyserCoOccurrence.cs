/*
 * Base page for co-occurrence analysis of a loaded corpus. It draws per-element heterogeneity
 * values as four bar series in the shared chaHeterogeneities chart and fills heatmaps from cross
 * tables of counts. SetUp has to run before any result method, because it creates the analyser
 * that the Analyser property returns. Both heterogeneity methods sort their keys, turn them into
 * display strings and rebuild the same four series. ConvertCrossTableToArray sorts rows and
 * columns independently and can transpose the result, and the export methods pass a base name plus
 * a fixed suffix to ServiceFacade.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
internal partial class PageAnalyserCoOccurrence : PageAnalyserCorpus
{
/// <summary>
/// Static, so one size value is shared by every instance of this page and its subclasses.
/// </summary>
protected static Size km_szChart = new(600, 500);
/// <summary>
/// Stays null until SetUp runs, so Analyser returns null before then.
/// </summary>
private CoOccurrenceAnalyser m_ana;

public PageAnalyserCoOccurrence()
{
InitializeComponent();

// The heterogeneity chart receives focus when the page is shown.
FocusOnShown = chaHeterogeneities;
}

protected void SetUp(LoadedCorpus lcor, string strTitle)
{
SetUp(lcor, strTitle, true, false);

// The analyser is built from m_lcor.Corpus, after the base overload has run.
m_ana = new(m_lcor.Corpus);
}

protected override string GetBaseImageName()
{
// Fixed name that the base class uses when naming images.
return "CoOccurrence";
}

protected override Analyser Analyser => m_ana;

internal override void ProcessDpiScaling(DpiScaler dpisc)
{
// Only delegates; this page adds no scaling of its own.
base.ProcessDpiScaling(dpisc);
}

/// <summary>
/// Keys are ordered by m_lcor.SortCorpusElements, and each sorted element is cast back to T to look
/// up its record. If the sort yielded a key that is not in dicData, the dictionary indexer would
/// throw. Constant lines are cleared first, so repeated calls do not stack old overall lines.
/// </summary>
protected void ShowResults_HeterogeneitiesCorpus<T>(IReadOnlyDictionary<T, HeterogeneityRecord> dicData,
double dOverallFolder, double dOverallLabel, double dOverallTopic, double dOverallAuthor)
    where T : CorpusElement
{
// Sort elements in the headerData according to their sorting in the corpus settings
IEnumerable<KeyValuePair<CorpusElement, HeterogeneityRecord>> enNew =
        from core in m_lcor.SortCorpusElements(dicData.Keys)
        select new KeyValuePair<CorpusElement, HeterogeneityRecord>(core, dicData[(T)core]);

((AxisY2D)((XYDiagram)chaHeterogeneities.Diagram).AxisY).ConstantLines.Clear();

// These four series are looked up by name, so the chart must already define exactly these names.
Series seriesFolder = chaHeterogeneities.Series["Folders"];
Series seriesLabels = chaHeterogeneities.Series["Labels"];
Series seriesTopics = chaHeterogeneities.Series["Topics"];
Series seriesAuthors = chaHeterogeneities.Series["Authors"];

// Clearing the points makes each call replace the previous results instead of appending to them.
seriesFolder.Points.Clear();
seriesLabels.Points.Clear();
seriesTopics.Points.Clear();
seriesAuthors.Points.Clear();

seriesFolder.View.Color = UiUtils.ColorFill_Folders;
seriesLabels.View.Color = UiUtils.ColorFill_Labels;
seriesTopics.View.Color = UiUtils.ColorFill_Topics;
seriesAuthors.View.Color = UiUtils.ColorFill_Authors;

// Each element adds one point to every series under the same argument, so its four bars are
// grouped. For example, WithFolders 0.3 and WithLabels 0.5 give two adjacent bars under that
// element's display name.
foreach(var pair in enNew)
    {
string strDisplay = m_lcor.CorpusElementToDisplay(pair.Key);
seriesFolder.Points.AddPoint(strDisplay, pair.Value.WithFolders);
seriesLabels.Points.AddPoint(strDisplay, pair.Value.WithLabels);
seriesTopics.Points.AddPoint(strDisplay, pair.Value.WithTopics);
seriesAuthors.Points.AddPoint(strDisplay, pair.Value.WithAuthors);
    }

// The overall value for each dimension is drawn as a horizontal line across all elements.
AddHeterogeneitiesConstantLine(seriesFolder, "Folders", dOverallFolder);
AddHeterogeneitiesConstantLine(seriesLabels, "Labels", dOverallLabel);
AddHeterogeneitiesConstantLine(seriesTopics, "Topics", dOverallTopic);
AddHeterogeneitiesConstantLine(seriesAuthors, "Authors", dOverallAuthor);
}

/// <summary>
/// Same flow as the corpus variant, but the order comes from the default context's ViewBy setting
/// and the labels come from UiUtils.ContextElementToDisplay.
/// </summary>
protected void ShowResults_HeterogeneitiesLinked<T>(IReadOnlyDictionary<T, HeterogeneityRecord> dicData,
double dOverallFolder, double dOverallLabel, double dOverallTopic, double dOverallAuthor)
    where T : ContextElement
{
// Sort elements in the headerData according to their sorting in the context settings
IEnumerable<KeyValuePair<ContextElement, HeterogeneityRecord>> enNew =
        from cxe in UiUtils.SortContextElements(dicData.Keys, 
        ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
        select new KeyValuePair<ContextElement, HeterogeneityRecord>(cxe, dicData[(T)cxe]);

((AxisY2D)((XYDiagram)chaHeterogeneities.Diagram).AxisY).ConstantLines.Clear();

Series seriesFolder = chaHeterogeneities.Series["Folders"];
Series seriesLabels = chaHeterogeneities.Series["Labels"];
Series seriesTopics = chaHeterogeneities.Series["Topics"];
Series seriesAuthors = chaHeterogeneities.Series["Authors"];

seriesFolder.Points.Clear();
seriesLabels.Points.Clear();
seriesTopics.Points.Clear();
seriesAuthors.Points.Clear();

seriesFolder.View.Color = UiUtils.ColorFill_Folders;
seriesLabels.View.Color = UiUtils.ColorFill_Labels;
seriesTopics.View.Color = UiUtils.ColorFill_Topics;
seriesAuthors.View.Color = UiUtils.ColorFill_Authors;

// Read once before the loop, so every label uses the same identifier setting.
bool bShowIdentifiers = ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers;

foreach(var pair in enNew)
    {
string strDisplay = UiUtils.ContextElementToDisplay(pair.Key, bShowIdentifiers, true);
seriesFolder.Points.AddPoint(strDisplay, pair.Value.WithFolders);
seriesLabels.Points.AddPoint(strDisplay, pair.Value.WithLabels);
seriesTopics.Points.AddPoint(strDisplay, pair.Value.WithTopics);
seriesAuthors.Points.AddPoint(strDisplay, pair.Value.WithAuthors);
    }

AddHeterogeneitiesConstantLine(seriesFolder, "Folders", dOverallFolder);
AddHeterogeneitiesConstantLine(seriesLabels, "Labels", dOverallLabel);
AddHeterogeneitiesConstantLine(seriesTopics, "Topics", dOverallTopic);
AddHeterogeneitiesConstantLine(seriesAuthors, "Authors", dOverallAuthor);
}

private void AddHeterogeneitiesConstantLine(Series se, string strName, double dValue)
{
// The line takes its series' colour so it matches the bars. It is hidden from the legend so the
// series entries are not duplicated, and its title uses the InfoText system colour.
ConstantLine cl = new(strName, dValue);
cl.ShowInLegend = false;
cl.Color = se.View.Color;
cl.Title.TextColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.InfoText);
((AxisY2D)((XYDiagram)chaHeterogeneities.Diagram).AxisY).ConstantLines.Add(cl);
}

protected void ShowResults_CoOccurrences<TRow, TColumn>(HeatmapControl hm, CrossTable<TRow, TColumn, int>? xtData, 
bool bTranspose)
    where TRow : Element where TColumn : Element
{
// With a null table the heatmap keeps its existing adapter, so earlier data stays visible.
if (xtData == null)
    {
return;
}

// Columns feed the X axis and rows the Y axis; when transposed, the labels and matrix are already
// swapped.
var (rows, columns, mat) = ConvertCrossTableToArray(xtData, bTranspose);
HeatmapMatrixAdapter adapter = new()
{
XArguments = columns,
YArguments = rows,
Values = mat
};
hm.DataAdapter = adapter;
}

/// <summary>
/// Returns label lists and a matrix in sorted order. Without transpose the matrix is RowCount by
/// ColumnCount; with it the two are swapped, so 3 rows and 2 columns give a 2 by 3 matrix. Element
/// types that are neither corpus nor context elements throw.
/// </summary>
private (IReadOnlyList<string> rows, IReadOnlyList<string> columns, double[,] values) 
    ConvertCrossTableToArray<TRow, TColumn>(CrossTable<TRow, TColumn, int> xtData, bool bTranspose)
    where TRow : Element where TColumn : Element
{
IReadOnlyList<string> rows = Array.Empty<string>();
IReadOnlyList<string> columns = Array.Empty<string>();

double[,] mat;

if (!bTranspose)
    { mat = new double[xtData.RowCount, xtData.ColumnCount]; }
else
    { mat = new double[xtData.ColumnCount, xtData.RowCount]; }

// Sort elements in the rows according to its type
IEnumerable<TRow> rowsSorted;

// The type check uses the generic type argument, not the runtime type of each key.
if (typeof(TRow).IsAssignableTo(typeof(CorpusElement)))
    { 
    // Cast is deferred, so rowsSorted is enumerated again for the labels and for every column in
    // the fill loop. Each enumeration must give the same order, or labels and cells would not line
    // up.
    rowsSorted = m_lcor.SortCorpusElements(
        xtData.RowKeys.Cast<CorpusElement>()).Cast<TRow>();
    }
else if (typeof(TRow).IsAssignableTo(typeof(ContextElement)))
    {
    rowsSorted = UiUtils.SortContextElements(xtData.RowKeys.Cast<ContextElement>(), 
        ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy).Cast<TRow>();
    }
else
    { 
throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", typeof(TRow));
    }

// Sort elements in the columns according to its type
IEnumerable<TColumn> columnsSorted;

if (typeof(TColumn).IsAssignableTo(typeof(CorpusElement)))
    { 
    columnsSorted = m_lcor.SortCorpusElements(
        xtData.ColumnKeys.Cast<CorpusElement>()).Cast<TColumn>();
    }
else if (typeof(TColumn).IsAssignableTo(typeof(ContextElement)))
    {
    columnsSorted = UiUtils.SortContextElements(xtData.ColumnKeys.Cast<ContextElement>(), 
        ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy).Cast<TColumn>();
    }
else
    { 
throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", typeof(TColumn));
    }

// Convert the columns to their display names
if (typeof(TColumn).IsAssignableTo(typeof(CorpusElement)))
    { 
    if (!bTranspose)
        { columns = new List<string>(
            columnsSorted.Select(e=>m_lcor.CorpusElementToDisplay((CorpusElement)(object)e))); }
    else
        { rows = new List<string>(
            columnsSorted.Select(e=>m_lcor.CorpusElementToDisplay((CorpusElement)(object)e))); }
    }
else if (typeof(TColumn).IsAssignableTo(typeof(ContextElement)))
    {
    if (!bTranspose)
        { columns = new List<string>(columnsSorted.Select(e=>UiUtils.ContextElementToDisplay(
            (ContextElement)(object)e, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true))); }
    else
        { rows = new List<string>(columnsSorted.Select(e=>UiUtils.ContextElementToDisplay(
            (ContextElement)(object)e, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true))); }
    }
else
    { 
throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", typeof(TColumn));
    }

// Convert the rows to their display names
if (typeof(TRow).IsAssignableTo(typeof(CorpusElement)))
    { 
    // The mirror of the column step: when transposed, row keys become the column labels.
    if (!bTranspose)
        { rows = new List<string>(
            rowsSorted.Select(e=>m_lcor.CorpusElementToDisplay((CorpusElement)(object)e))); }
    else
        { columns = new List<string>(
            rowsSorted.Select(e=>m_lcor.CorpusElementToDisplay((CorpusElement)(object)e))); }
    }
else if (typeof(TRow).IsAssignableTo(typeof(ContextElement)))
    {
    if (!bTranspose)
        { rows = new List<string>(rowsSorted.Select(e=>UiUtils.ContextElementToDisplay(
            (ContextElement)(object)e, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true))); }
    else
        { columns = new List<string>(rowsSorted.Select(e=>UiUtils.ContextElementToDisplay(
            (ContextElement)(object)e, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true))); }
    }
else
    { 
throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", typeof(TRow));
    }

// The outer loop runs over columns and the inner over rows, so the indices follow the same sorted
// order as the labels. A row at position 1 and a column at position 2 go to mat[1,2], or to
// mat[2,1] when transposed.
int iCol = 0;

foreach(var c in columnsSorted)
    {
int iRow = 0;

foreach(var r in rowsSorted)
    {
// The count is converted to the double the heatmap matrix requires, looked up by row and column
// key.
double dValue = Math.Round(Convert.ToDouble(xtData[r, c]), 4);

if (!bTranspose)
    { mat[iRow, iCol] = dValue; }
else
    { mat[iCol, iRow] = dValue; }

iRow++;
    }

iCol++;
    }

return (rows, columns, mat);
}

protected void ExportCoOccurrenceData(string strNameBase, string strText)
{
// The suffix keeps the data export apart from the heterogeneity export under the same base name.
ServiceFacade.ExportSaveText(m_lcor, strNameBase + " Co-Occurrence Data", strText);
}

protected void ExportHeterogeneityData(string strNameBase, string strText)
{
ServiceFacade.ExportSaveText(m_lcor, strNameBase + " Co-Occurrence Heterogeneity", strText);
}

protected void ExportCoOccurrenceChart(string strNameBase, ChartControl cha)
{
ServiceFacade.ExportSaveChart(m_lcor, strNameBase + " Co-Occurrence", cha);
}

/// <summary>
/// This heatmap overload uses the same suffix as the chart overload, so both produce alike-named
/// exports.
/// </summary>
protected void ExportCoOccurrenceChart(string strNameBase, HeatmapControl hm)
{
ServiceFacade.ExportSaveChart(m_lcor, strNameBase + " Co-Occurrence", hm);
}

protected void ExportHeterogeneityChart(string strNameBase)
{
// Always exports the shared heterogeneity chart, whichever subclass calls it.
ServiceFacade.ExportSaveChart(m_lcor, strNameBase + " Co-Occurrence Heterogeneity", chaHeterogeneities);
}
}
}
