/*
 * Shows the results of an element significance analysis on four tabs. One tab has a list and bar
 * chart of IDF and average TF·IDF per element. Another has a list and bar chart of salience per
 * document. The last two are heatmaps of TF and TF·IDF for each element and document. SetUp<T>
 * must run before any ShowResults_ method: it configures the list columns and heatmap titles for
 * the element type T and creates the analyser on the loaded corpus. The corpus variants sort and
 * label elements through the loaded corpus, while the linked variants use the default-context
 * application settings. Selection changes call RefreshUI to enable the navigate button, which
 * raises a navigation request for each selected element.
 */
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Significance;

internal class PageAnalyserSignificance : PageAnalyserCorpus
{
	/// <summary>
	/// Wraps imglsMain; filled with both context and corpus images in the constructor and rescaled
	/// in ProcessDpiScaling.
	/// </summary>
	private readonly BetterImageList m_bimglsMain;
	/// <summary>
	/// Null until SetUp&lt;T&gt; runs, so Analyser returns null before then; tsbuNav_Click reads
	/// its ReferenceContext when navigating to context elements.
	/// </summary>
	private ElementSignificanceAnalyser m_ana;
	/// <summary>
	/// Singular and plural display names for T, used for the element tab text, the heatmap axis
	/// titles and the tooltip patterns.
	/// </summary>
	private ItemTypeName m_ityn;

	private IContainer components;
	private TabControl tabMain;
	private TabPage tapElements;
	private TabPage tapDocuments;
	private TabPage tapTF;
	private TabPage tapTFIDF;
	private BetterSplitContainer splElements;
	private BetterListView lvElements;
	private ColumnHeader chElementKey;
	private ColumnHeader chElementName;
	private ColumnHeader chElementIDF;
	private ColumnHeader chElementAverageTFIDF;
	private ImageList imglsMain;
	private BetterSplitContainer splDocuments;
	private ColumnHeader chDocumentKey;
	private ColumnHeader chDocumentTitle;
	private ColumnHeader chDocumentSalience;
	private ChartControl chaElements;
	private ChartControl chaDocuments;
	private HeatmapControl hmTF;
	private HeatmapControl hmTFIDF;
	private ColumnHeader chDocumentSourceId;
	private ToolStrip tsMain4;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton tsbuNav;
	private Eldevia.Basics.WinForms.Controls.BetterListView lvDocuments;


	public PageAnalyserSignificance()
		: base()
	{
		this.InitializeComponent();

		// Column widths are set in code because the designer leaves them unset.
		this.chElementKey.Width = UiUtils.ColumnWidth_Key;
		this.chElementName.Width = UiUtils.ColumnWidth_Name;
		this.chElementIDF.Width = 75;
		this.chElementAverageTFIDF.Width = 75;
		this.chDocumentKey.Width = UiUtils.ColumnWidth_Key;
		this.chDocumentSourceId.Width = 105;
		this.chDocumentSalience.Width = 90;

		m_bimglsMain = new(this.imglsMain, null);
		// Both image sets are loaded because the element list can hold either corpus or context
		// elements.
		UiUtils.LoadImageList_Context(m_bimglsMain);
		UiUtils.LoadImageList_Corpus(m_bimglsMain);

		// The designer hides this strip; its items are shown by merging them into the page
		// toolbar.
		this.MergeToolStrip(this.tsMain4);
		this.FocusOnShown = this.lvElements;
	}


	protected void SetUp<T>(LoadedCorpus lcor, string strTitle)
		where T : Element
	{
		// Base set-up must run first because m_lcor is read further down.
		this.SetUp(lcor, strTitle, false, false);

		UiUtils.SetUp(this.hmTF, true);
		UiUtils.SetUp(this.hmTFIDF, true);

		// Set before the lines below that read its Singular and Plural names.
		m_ityn = UiUtils.ElementTypeToDisplay(typeof(T));

		// Rows are keyed by the element's Key; the second selector returns T's type name for every
		// row, whatever the runtime type of the element.
		lvElements.PrepareForEntities<KeyValuePair<Element, SignificanceRecord>>(kvp => kvp.Key.Key, _ => typeof(T).Name);
		// The second selector supplies a raw value next to the shown text, so the IDF column shows
		// text formatted with a precision of 4 but keeps the unrounded double.
		lvElements.SetColumnDetails<KeyValuePair<Element, SignificanceRecord>>(chElementKey, kvp => kvp.Key.Key, kvp => kvp.Key.Id);
		lvElements.SetColumnDetails<KeyValuePair<Element, SignificanceRecord>>(chElementName, kvp => kvp.Key.SimpleText);
		lvElements.SetColumnDetails<KeyValuePair<Element, SignificanceRecord>>(chElementIDF, kvp => DataConversion.DoubleToText(kvp.Value.IDF, 4), kvp => kvp.Value.IDF);
		lvElements.SetColumnDetails<KeyValuePair<Element, SignificanceRecord>>(chElementAverageTFIDF, kvp => DataConversion.DoubleToText(kvp.Value.AverageTFIDF, 4), kvp => kvp.Value.AverageTFIDF);

		// Document rows pair each document with its salience value and use the document type name
		// for every row.
		lvDocuments.PrepareForEntities<KeyValuePair<Document, double>>(kvp => kvp.Key.Key, _ => nameof(Document));
		lvDocuments.SetColumnDetails<KeyValuePair<Document, double>>(this.chDocumentKey, kvp => kvp.Key.Key, kvp => kvp.Key.Id);
		// The source-id column is shown only when the corpus window options ask for it.
		lvDocuments.SetColumnDetails<KeyValuePair<Document, double>>(this.chDocumentSourceId, kvp => kvp.Key.SourceId, null, m_lcor.CorpusWindow.Options.ShowSourceIds, false);
		lvDocuments.SetColumnDetails<KeyValuePair<Document, double>>(this.chDocumentTitle, kvp => kvp.Key.Title, null, true, true);
		// Salience is shown as percent text, e.g. 0.25 as a percentage, while the raw double is
		// kept as the second value.
		lvDocuments.SetColumnDetails<KeyValuePair<Document, double>>(this.chDocumentSalience, kvp => DataConversion.DoubleToTextPercent(kvp.Value), kvp => kvp.Value);

		// Replaces the designer placeholder text "(tapElements)" with the plural element name.
		this.tapElements.Text = m_ityn.Plural;
		// On the heatmaps the Y axis holds elements and the X axis holds documents, whose title is
		// set in the designer.
		this.hmTF.AxisY.Title.Text = m_ityn.Plural;
		// Replacing "(Element)" works only once, because the placeholder is gone afterwards; a
		// second call keeps the first type name.
		this.hmTF.ToolTipTextPattern = this.hmTF.ToolTipTextPattern.Replace("(Element)", m_ityn.Singular);
		this.hmTFIDF.AxisY.Title.Text = m_ityn.Plural;
		this.hmTFIDF.ToolTipTextPattern = this.hmTFIDF.ToolTipTextPattern.Replace("(Element)", m_ityn.Singular);

		// The analyser is bound to the corpus loaded by this set-up.
		m_ana = new(m_lcor.Corpus);
	}


	protected override string GetBaseImageName() => "Significance";
	/// <summary>
	/// Hands the base class the analyser created in SetUp&lt;T&gt;.
	/// </summary>
	protected override Analyser Analyser => m_ana;


	/// <summary>
	/// Runs after base refresh whenever the tab or either list selection changes.
	/// </summary>
	protected internal override void RefreshUI()
	{
		base.RefreshUI();

		// Throws if no tab is selected, as GetSelectedElements has no arm for that case.
		var ie = this.GetSelectedElements();
		// Navigation is enabled only while the current tab has a selection, so the heatmap tabs
		// always disable it.
		this.tsbuNav.Enabled = ie.Any();
	}


	/// <summary>
	/// The image list and both list views are scaled after the base page has been scaled.
	/// </summary>
	internal override void ProcessDpiScaling(DpiScaler dpisc)
	{
		base.ProcessDpiScaling(dpisc);

		dpisc.ScaleImageList(m_bimglsMain);

		dpisc.ScaleListView(this.lvElements);
		dpisc.ScaleListView(this.lvDocuments);
	}


	/// <summary>
	/// Sorts the result keys in corpus order, pairs each key with its record, then fills the
	/// element list and rebuilds both bar series and their average lines from that one sequence.
	/// </summary>
	protected void ShowResults_ElementsCorpus<T>(IReadOnlyDictionary<T, SignificanceRecord> dicData, SignificanceRecord srAverage)
		where T : CorpusElement
	{
		// Fill list view.
		#pragma warning disable IDE0305 // Simplify collection initialization
		var dicRecs = m_lcor.SortCorpusElements(dicData.Keys)
			.Cast<T>()
			.Select(core => new KeyValuePair<Element, SignificanceRecord>(core, dicData[core]))
			.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
		#pragma warning restore IDE0305 // Simplify collection initialization

		// The dictionary is only appended to, so it keeps the sorted order for both the list and
		// the chart.
		this.lvElements.BeginUpdate();
		// Clearing and adding inside BeginUpdate and EndUpdate makes the list redraw once for the
		// whole result.
		this.lvElements.ClearEntities();
		this.lvElements.AddEntities(dicRecs);
		this.lvElements.EndUpdate();

		// Fill chart view.
		((XYDiagram)this.chaElements.Diagram).AxisY.ConstantLines.Clear();
		((XYDiagram)this.chaElements.Diagram).SecondaryAxesY[0].ConstantLines.Clear();

		// These lookups use the series Name values set in InitializeComponent, so the names must
		// stay in step.
		var seIDF = this.chaElements.Series["IDF"];
		var seAvg = this.chaElements.Series["Average TF·IDF"];

		// Points and constant lines are cleared first so that each call replaces the previous
		// result rather than adding to it.
		seIDF.Points.Clear();
		seAvg.Points.Clear();

		foreach (var kvp in dicRecs)
		{
			// Each element adds one bar to each series under the same display label, so the IDF
			// and average TF·IDF bars for an element sit side by side.
			var strElement = m_lcor.CorpusElementToDisplay((CorpusElement)kvp.Key);

			seIDF.Points.AddPoint(strElement, kvp.Value.IDF);
			seAvg.Points.AddPoint(strElement, kvp.Value.AverageTFIDF);
		}

		// The averages are drawn as lines across the bars; e.g. an average IDF of 1.5 draws a line
		// at 1.5 on the IDF axis.
		this.AddElementsConstantLine(seIDF, "Average IDF", srAverage.IDF);
		this.AddElementsConstantLine(seAvg, "Average Average TF·IDF", srAverage.AverageTFIDF);
	}


	/// <summary>
	/// Same flow as the corpus variant, but the order follows the default-context ViewBy setting
	/// and labels come from the context display helper.
	/// </summary>
	protected void ShowResults_ElementsLinked<T>(IReadOnlyDictionary<T, SignificanceRecord> dicData, SignificanceRecord srAverage)
		where T : ContextElement
	{
		// A null result leaves the previous list and chart untouched.
		if (dicData == null)
			return;

		// Fill list view.
		#pragma warning disable IDE0305 // Simplify collection initialization
		var dicRecs = UiUtils.SortContextElements(dicData.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
			.Cast<T>()
			.Select(cxe => new KeyValuePair<Element, SignificanceRecord>(cxe, dicData[cxe]))
			.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
		#pragma warning restore IDE0305 // Simplify collection initialization

		// The list is refilled in one update, in the order sorted above.
		this.lvElements.BeginUpdate();
		this.lvElements.ClearEntities();
		this.lvElements.AddEntities(dicRecs);
		this.lvElements.EndUpdate();

		// Fill chart view.
		((XYDiagram)this.chaElements.Diagram).AxisY.ConstantLines.Clear();
		((XYDiagram)this.chaElements.Diagram).SecondaryAxesY[0].ConstantLines.Clear();

		var seIDF = this.chaElements.Series["IDF"];
		var seAvg = this.chaElements.Series["Average TF·IDF"];

		seIDF.Points.Clear();
		seAvg.Points.Clear();

		foreach (var kvp in dicRecs)
		{
			// Whether identifiers appear in the chart labels follows the default-context
			// ShowIdentifiers setting.
			var strElement = UiUtils.ContextElementToDisplay((ContextElement)kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true);

			seIDF.Points.AddPoint(strElement, kvp.Value.IDF);
			seAvg.Points.AddPoint(strElement, kvp.Value.AverageTFIDF);
		}

		this.AddElementsConstantLine(seIDF, "Average IDF", srAverage.IDF);
		this.AddElementsConstantLine(seAvg, "Average Average TF·IDF", srAverage.AverageTFIDF);
	}


	private void AddElementsConstantLine(Series se, string strName, double dValue)
	{
		// The name becomes the line's title; hiding it from the legend keeps the legend to the two
		// series.
		var cl = new ConstantLine(strName, dValue);
		cl.ShowInLegend = false;
		// The line takes the palette colour at the series' index, so each average line matches its
		// bars.
		cl.Color = this.chaElements.PaletteRepository[this.chaElements.PaletteName][this.chaElements.Series.IndexOf(se)].Color;
		// The title text uses the system InfoText colour rather than the line colour.
		cl.Title.TextColor = Color.FromKnownColor(KnownColor.InfoText);

		var view = ((BarSeriesView)se.View);
		// Added to the series' own axis, so the IDF average sits on the primary axis and the
		// TF·IDF average on the secondary axis, whose range is fixed at 0 to 1.
		view.AxisY.ConstantLines.Add(cl);
	}


	/// <summary>
	/// A null result returns at once, leaving the previous document list and chart on screen.
	/// </summary>
	protected void ShowResults_Documents(IReadOnlyDictionary<Document, double> dicData, double dAverage)
	{
		if (dicData == null)
			return;

		// Fill list view.
		#pragma warning disable IDE0305 // Simplify collection initialization
		var dicRecs = m_lcor.SortCorpusElements(dicData.Keys)
			.Cast<Document>()
			.Select(doc => new KeyValuePair<Document, double>(doc, dicData[doc]))
			.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
		#pragma warning restore IDE0305 // Simplify collection initialization

		this.lvDocuments.BeginUpdate();
		this.lvDocuments.ClearEntities();
		this.lvDocuments.AddEntities(dicRecs);
		this.lvDocuments.EndUpdate();

		// Fill chart view.
		((XYDiagram)this.chaDocuments.Diagram).AxisY.ConstantLines.Clear();

		// The series is found by the Name "Salience" set in the designer.
		var seSal = this.chaDocuments.Series["Salience"];

		seSal.Points.Clear();

		foreach (var kvp in dicRecs)
		{
			// Documents are labelled through the loaded corpus, just as corpus elements are.
			var strElement = m_lcor.CorpusElementToDisplay(kvp.Key);

			seSal.Points.AddPoint(strElement, kvp.Value);
		}

		// The average is drawn as a line on the 0 to 1 axis, which the designer labels as
		// percentages; e.g. 0.4 shows at 40%.
		this.AddDocumentsConstantLine(seSal, "Average Salience", dAverage);
	}


	/// <summary>
	/// Works like AddElementsConstantLine for the document chart, whose single series takes the
	/// first palette colour.
	/// </summary>
	private void AddDocumentsConstantLine(Series se, string strName, double dValue)
	{
		var cl = new ConstantLine(strName, dValue);
		cl.ShowInLegend = false;
		cl.Color = this.chaDocuments.PaletteRepository[this.chaDocuments.PaletteName][this.chaDocuments.Series.IndexOf(se)].Color;
		cl.Title.TextColor = Color.FromKnownColor(KnownColor.InfoText);

		var view = ((BarSeriesView)se.View);
		view.AxisY.ConstantLines.Add(cl);
	}


	/// <summary>
	/// Both heatmaps get the same document and element label lists from one conversion, so their
	/// cells line up.
	/// </summary>
	protected void ShowResults_TFIDFCorpus<T>(CrossTable<Document, T, FrequencyRecord> xtData)
		where T : CorpusElement
	{
		// Zoom is reset so a zoom from the previous matrix does not carry over to new arguments.
		this.hmTF.ResetZoom();
		this.hmTFIDF.ResetZoom();

		var (lsDocuments, lsElements, arrTF, arrTFIDF) = this.ConvertCrossTableToArrays(xtData);

		var xmaTF = new HeatmapMatrixAdapter()
		{
			XArguments = lsDocuments,
			YArguments = lsElements,
			Values = arrTF,
		};

		var xmaTFIDF = new HeatmapMatrixAdapter()
		{
			XArguments = lsDocuments,
			YArguments = lsElements,
			Values = arrTFIDF,
		};

		// Assigning a new adapter replaces the matrix that was shown before.
		this.hmTF.DataAdapter = xmaTF;
		this.hmTFIDF.DataAdapter = xmaTFIDF;
	}


	/// <summary>
	/// A null table returns at once and leaves both heatmaps showing their previous matrices.
	/// </summary>
	protected void ShowResults_TFIDFLinked<T>(CrossTable<Document, T, FrequencyRecord> xtData)
		where T : ContextElement
	{
		if (xtData == null)
			return;

		// Uses the same conversion as the corpus variant; T picks the context branch inside it.
		var (lsDocuments, lsElements, arrTF, arrTFIDF) = this.ConvertCrossTableToArrays(xtData);

		var xmaTF = new HeatmapMatrixAdapter()
		{
			XArguments = lsDocuments,
			YArguments = lsElements,
			Values = arrTF,
		};

		var xmaTFIDF = new HeatmapMatrixAdapter()
		{
			XArguments = lsDocuments,
			YArguments = lsElements,
			Values = arrTFIDF,
		};

		this.hmTF.DataAdapter = xmaTF;
		this.hmTFIDF.DataAdapter = xmaTFIDF;
	}


	/// <summary>
	/// Returns the document labels, the element labels and two matrices indexed by element and then
	/// document. E.g. a table of 3 documents and 2 elements gives 3 document labels, 2 element
	/// labels and two 2×3 matrices, where cell [1,2] is the second element in the third document.
	/// </summary>
	private (IReadOnlyList<string> rlsDocuments, IReadOnlyList<string> rlsElements, double[,] matTF, double[,] matTFIDF) ConvertCrossTableToArrays<T>(CrossTable<Document, T, FrequencyRecord> xtData)
		where T : Element
	{
		// Cross-table rows are documents and columns are elements, but both matrices are filled as
		// [element index, document index]; the first dimension is sized from ColumnCount so it can
		// hold every element.
		var matTF = new double[xtData.ColumnCount, xtData.RowCount];
		var matTFIDF = new double[xtData.ColumnCount, xtData.RowCount];

		// Documents are always sorted in corpus order, whatever T is.
		var ie1 = m_lcor.SortCorpusElements(xtData.RowKeys).Cast<Document>();

		IEnumerable<T> ie2;
		// T must derive from CorpusElement or ContextElement; any other element type throws before
		// anything is filled.
		if (typeof(T).IsAssignableTo(typeof(CorpusElement)))
			ie2 = m_lcor.SortCorpusElements(xtData.ColumnKeys.Cast<CorpusElement>()).Cast<T>();
		else if (typeof(T).IsAssignableTo(typeof(ContextElement)))
			ie2 = UiUtils.SortContextElements(xtData.ColumnKeys.Cast<ContextElement>(), ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy).Cast<T>();
		else
			throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", typeof(T));
		
		// Labels and matrix cells come from the same sorted sequences, so label i always describes
		// index i.
		IReadOnlyList<string> rls1 = [.. ie1.Select(doc => m_lcor.CorpusElementToDisplay(doc))];

		// The type test is repeated here so that labels are built with the display helper that
		// matches the sort used above.
		IReadOnlyList<string> rls2;
		if (typeof(T).IsAssignableTo(typeof(CorpusElement)))
		{
			// The cast goes through object because the compiler rejects a direct cast from the
			// type parameter to a derived class.
			rls2 = [.. ie2.Select(e => m_lcor.CorpusElementToDisplay((CorpusElement)(object)e))];
		}
		else if (typeof(T).IsAssignableTo(typeof(ContextElement)))
		{
			rls2 = [.. ie2.Select(e => UiUtils.ContextElementToDisplay((ContextElement)(object)e, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true))];
		}
		else
		{
			throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", typeof(T));
		}

		// iRow advances once per element and iCol once per document, with iCol reset to 0 for each
		// element.
		var iRow = 0;
		// ie1 and ie2 are lazy, so the sort runs again on every pass; ie1 is re-sorted for each
		// element.
		foreach (var element in ie2)
		{
			var iCol = 0;

			foreach (var doc in ie1)
			{
				// The cross-table indexer takes the document as the row key and the element as the
				// column key.
				var freqr = xtData[doc, element];
				// Values are rounded to four decimals to match the {V:N4} label and tooltip
				// patterns, e.g. 0.123456 becomes 0.1235.
				matTF[iRow, iCol] = Math.Round(freqr.TF, 4);
				matTFIDF[iRow, iCol] = Math.Round(freqr.TFIDF, 4);

				iCol++;
			}
			
			iRow++;
		}


		// The tuple is unpacked by position, so callers get document labels, element labels, TF
		// and then TF·IDF.
		return (rls1, rls2, matTF, matTFIDF);
	}


	private IEnumerable<Element> GetSelectedElements()
	{
		// The arms compare against nameof the tab fields, so renaming a tab field or its designer
		// Name must keep both in step. The heatmap tabs offer nothing to navigate to, and no
		// selected tab falls through to the throw.
		var ie = this.tabMain.SelectedTab?.Name switch
		{
			nameof(this.tapElements) => this.lvElements.GetSelectedEntities<KeyValuePair<Element, SignificanceRecord>>().Select(kvp => kvp.Key),
			nameof(this.tapDocuments) => this.lvDocuments.GetSelectedEntities<KeyValuePair<Document, double>>().Select(kvp => kvp.Key),
			nameof(this.tapTF) => Array.Empty<Element>(),
			nameof(this.tapTFIDF) => Array.Empty<Element>(),
			_ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + this.tabMain.SelectedTab?.Name),
		};

		// The Select is lazy, so RefreshUI's Any() and the loop in tsbuNav_Click each read the
		// current selection.
		return ie;
	}


	/// <summary>
	/// The caller supplies both the text and the name base; e.g. a base of "Words" saves under
	/// "Words Significance Data".
	/// </summary>
	protected void ExportElementData(string strNameBase, string strText)
	{
		ServiceFacade.ExportSaveText(m_lcor, strNameBase + " Significance Data", strText);
	}
	

	protected void ExportDocumentData(string strNameBase, string strText)
	{
		ServiceFacade.ExportSaveText(m_lcor, strNameBase + " Document Salience Data", strText);
	}


	protected void ExportTFIDFData(string strNameBase, string strText)
	{
		ServiceFacade.ExportSaveText(m_lcor, strNameBase + " TF and TF·IDF Data", strText);
	}


	/// <summary>
	/// Saves the element bar chart; a base of "Words" gives the name "Words Significance".
	/// </summary>
	protected void ExportElementsChart(string strNameBase)
	{
		ServiceFacade.ExportSaveChart(m_lcor, strNameBase + " Significance", this.chaElements);
	}


	protected void ExportDocumentsChart(string strNameBase)
	{
		ServiceFacade.ExportSaveChart(m_lcor, strNameBase + " Document Salience", this.chaDocuments);
	}


	/// <summary>
	/// The heatmap controls are passed to the same chart export as the bar charts.
	/// </summary>
	protected void ExportTFChart(string strNameBase)
	{
		ServiceFacade.ExportSaveChart(m_lcor, strNameBase + " TF", this.hmTF);
	}


	protected void ExportTFIDFChart(string strNameBase)
	{
		ServiceFacade.ExportSaveChart(m_lcor, strNameBase + " TF·IDF", this.hmTFIDF);
	}


	/// <summary>
	/// Each selected element raises its own request, so three selected elements raise three
	/// requests. Corpus elements navigate within this panel; context elements open the analyser's
	/// reference context as a loaded context.
	/// </summary>
	private void tsbuNav_Click(object sender, EventArgs e)
	{
		foreach (var element in this.GetSelectedElements())
		{
			if (element is CorpusElement ce)
				this.RaiseNavRequested(ce, this.Panel);
			else if (element is ContextElement cxe)
				this.RaiseExternalNavRequested(LoadedContext.FromEmbedded(this.m_ana.ReferenceContext, false), cxe);
			else
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(nameof(element), e);
		}
	}


	/// <summary>
	/// Refreshes so that the navigate button follows the selection rule of the newly shown tab.
	/// </summary>
	private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.RefreshUI();
	}


	private void lvElements_DoubleClick(object sender, EventArgs e)
	{
		// Routing through the button makes a double-click follow the same enabled rule as the
		// toolbar.
		this.tsbuNav.PerformClick();
	}


	/// <summary>
	/// Keeps the navigate button in step with the element selection.
	/// </summary>
	private void lvElements_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.RefreshUI();
	}


	/// <summary>
	/// Routed through the button, so double-clicking a document follows the same enabled rule as
	/// the toolbar.
	/// </summary>
	private void lvDocuments_DoubleClick(object sender, EventArgs e)
	{
		this.tsbuNav.PerformClick();
	}


	/// <summary>
	/// Keeps the navigate button in step with the document selection.
	/// </summary>
	private void lvDocuments_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.RefreshUI();
	}


	/// <summary>
	/// components holds imglsMain, which was created with that container, so disposing the
	/// container also disposes the image list.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}


	/// <summary>
	/// Places tabMain inside the inherited paResults panel, creates the series and axes that the
	/// ShowResults_ methods look up by name, and wires every event handler in this class.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		XYDiagram xyDiagram1 = new XYDiagram();
		SecondaryAxisY secondaryAxisY1 = new SecondaryAxisY();
		Series series1 = new Series();
		Series series2 = new Series();
		SideBySideBarSeriesView sideBySideBarSeriesView1 = new SideBySideBarSeriesView();
		XYDiagram xyDiagram2 = new XYDiagram();
		Series series3 = new Series();
		this.tabMain = new TabControl();
		this.tapElements = new TabPage();
		this.splElements = new BetterSplitContainer();
		this.lvElements = new BetterListView();
		this.chElementKey = new ColumnHeader();
		this.chElementName = new ColumnHeader();
		this.chElementIDF = new ColumnHeader();
		this.chElementAverageTFIDF = new ColumnHeader();
		this.imglsMain = new ImageList(this.components);
		this.chaElements = new ChartControl();
		this.tapDocuments = new TabPage();
		this.splDocuments = new BetterSplitContainer();
		this.lvDocuments = new BetterListView();
		this.chDocumentKey = new ColumnHeader();
		this.chDocumentSourceId = new ColumnHeader();
		this.chDocumentTitle = new ColumnHeader();
		this.chDocumentSalience = new ColumnHeader();
		this.chaDocuments = new ChartControl();
		this.tapTF = new TabPage();
		this.hmTF = new HeatmapControl();
		this.tapTFIDF = new TabPage();
		this.hmTFIDF = new HeatmapControl();
		this.tsMain4 = new ToolStrip();
		this.toolStripSeparator1 = new ToolStripSeparator();
		this.tsbuNav = new ToolStripButton();
		((System.ComponentModel.ISupportInitialize)this.pupSecondaryParameters).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.bmanMain).BeginInit();
		this.paResults.SuspendLayout();
		this.tabMain.SuspendLayout();
		this.tapElements.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splElements).BeginInit();
		this.splElements.Panel1.SuspendLayout();
		this.splElements.Panel2.SuspendLayout();
		this.splElements.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.chaElements).BeginInit();
		((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
		((System.ComponentModel.ISupportInitialize)secondaryAxisY1).BeginInit();
		((System.ComponentModel.ISupportInitialize)series1).BeginInit();
		((System.ComponentModel.ISupportInitialize)series2).BeginInit();
		((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView1).BeginInit();
		this.tapDocuments.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splDocuments).BeginInit();
		this.splDocuments.Panel1.SuspendLayout();
		this.splDocuments.Panel2.SuspendLayout();
		this.splDocuments.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.chaDocuments).BeginInit();
		((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
		((System.ComponentModel.ISupportInitialize)series3).BeginInit();
		this.tapTF.SuspendLayout();
		this.tapTFIDF.SuspendLayout();
		this.tsMain4.SuspendLayout();
		this.SuspendLayout();
		// 
		// paResults
		// 
		this.paResults.Controls.Add(this.tabMain);
		this.paResults.Controls.SetChildIndex(this.tabMain, 0);
		this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
		// 
		// tabMain
		// 
		this.tabMain.Controls.Add(this.tapElements);
		this.tabMain.Controls.Add(this.tapDocuments);
		this.tabMain.Controls.Add(this.tapTF);
		this.tabMain.Controls.Add(this.tapTFIDF);
		this.tabMain.Dock = DockStyle.Fill;
		this.tabMain.Location = new Point(0, 0);
		this.tabMain.Name = "tabMain";
		this.tabMain.SelectedIndex = 0;
		this.tabMain.Size = new Size(794, 515);
		this.tabMain.TabIndex = 0;
		this.tabMain.SelectedIndexChanged += this.tabMain_SelectedIndexChanged;
		// 
		// tapElements
		// 
		this.tapElements.Controls.Add(this.splElements);
		this.tapElements.Location = new Point(4, 24);
		this.tapElements.Name = "tapElements";
		this.tapElements.Padding = new Padding(3);
		this.tapElements.Size = new Size(786, 487);
		this.tapElements.TabIndex = 0;
		this.tapElements.Text = "(tapElements)";
		this.tapElements.UseVisualStyleBackColor = true;
		// 
		// splElements
		// 
		this.splElements.Dock = DockStyle.Fill;
		this.splElements.Location = new Point(3, 3);
		this.splElements.Name = "splElements";
		// 
		// splElements.Panel1
		// 
		this.splElements.Panel1.Controls.Add(this.lvElements);
		// 
		// splElements.Panel2
		// 
		this.splElements.Panel2.Controls.Add(this.chaElements);
		this.splElements.Size = new Size(780, 481);
		this.splElements.SplitterDistance = 390;
		this.splElements.TabIndex = 0;
		// 
		// lvElements
		// 
		this.lvElements.Columns.AddRange(new ColumnHeader[] { this.chElementKey, this.chElementName, this.chElementIDF, this.chElementAverageTFIDF });
		this.lvElements.Dock = DockStyle.Fill;
		this.lvElements.FullRowSelect = true;
		this.lvElements.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		this.lvElements.LargeImageList = this.imglsMain;
		this.lvElements.Location = new Point(0, 0);
		this.lvElements.Name = "lvElements";
		this.lvElements.Size = new Size(390, 481);
		this.lvElements.SmallImageList = this.imglsMain;
		this.lvElements.TabIndex = 0;
		this.lvElements.UseCompatibleStateImageBehavior = false;
		this.lvElements.View = View.Details;
		this.lvElements.SelectedIndexChanged += this.lvElements_SelectedIndexChanged;
		this.lvElements.DoubleClick += this.lvElements_DoubleClick;
		// 
		// chElementKey
		// 
		this.chElementKey.Text = "Key";
		// 
		// chElementName
		// 
		this.chElementName.Text = "Name";
		// 
		// chElementIDF
		// 
		this.chElementIDF.Text = "IDF";
		this.chElementIDF.TextAlign = HorizontalAlignment.Right;
		// 
		// chElementAverageTFIDF
		// 
		this.chElementAverageTFIDF.Text = "Avg TF·IDF";
		this.chElementAverageTFIDF.TextAlign = HorizontalAlignment.Right;
		// 
		// imglsMain
		// 
		this.imglsMain.ColorDepth = ColorDepth.Depth32Bit;
		this.imglsMain.ImageSize = new Size(16, 16);
		this.imglsMain.TransparentColor = Color.Transparent;
		// 
		// chaElements
		// 
		xyDiagram1.AxisX.Reverse = true;
		xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
		xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
		xyDiagram1.AxisY.Label.TextPattern = "{V:N2}";
		xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
		xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
		xyDiagram1.AxisY.Title.Text = "IDF";
		xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
		xyDiagram1.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
		xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
		xyDiagram1.Rotated = true;
		secondaryAxisY1.AxisID = 0;
		secondaryAxisY1.Label.TextPattern = "{V:N2}";
		secondaryAxisY1.Name = "Secondary AxisY 1";
		secondaryAxisY1.Tickmarks.MinorVisible = false;
		secondaryAxisY1.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
		secondaryAxisY1.Title.Text = "Average TF·IDF";
		secondaryAxisY1.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
		secondaryAxisY1.VisibleInPanesSerializable = "-1";
		secondaryAxisY1.VisualRange.Auto = false;
		secondaryAxisY1.VisualRange.MaxValueSerializable = "1";
		secondaryAxisY1.VisualRange.MinValueSerializable = "0";
		xyDiagram1.SecondaryAxesY.AddRange(new SecondaryAxisY[] { secondaryAxisY1 });
		this.chaElements.Diagram = xyDiagram1;
		this.chaElements.Dock = DockStyle.Fill;
		this.chaElements.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
		this.chaElements.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
		this.chaElements.Legend.Direction = LegendDirection.LeftToRight;
		this.chaElements.Legend.LegendID = -1;
		this.chaElements.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
		this.chaElements.Location = new Point(0, 0);
		this.chaElements.Name = "chaElements";
		series1.ArgumentScaleType = ScaleType.Qualitative;
		series1.CrosshairLabelPattern = "{S} : {V:N4}";
		series1.Name = "IDF";
		series1.SeriesID = 0;
		series2.ArgumentScaleType = ScaleType.Qualitative;
		series2.CrosshairLabelPattern = "{S} : {V:N4}";
		series2.Name = "Average TF·IDF";
		series2.SeriesID = 0;
		sideBySideBarSeriesView1.AxisYName = "Secondary AxisY 1";
		series2.View = sideBySideBarSeriesView1;
		this.chaElements.SeriesSerializable = new Series[] { series1, series2 };
		this.chaElements.Size = new Size(386, 481);
		this.chaElements.TabIndex = 5;
		// 
		// tapDocuments
		// 
		this.tapDocuments.Controls.Add(this.splDocuments);
		this.tapDocuments.Location = new Point(4, 24);
		this.tapDocuments.Name = "tapDocuments";
		this.tapDocuments.Padding = new Padding(3);
		this.tapDocuments.Size = new Size(786, 487);
		this.tapDocuments.TabIndex = 1;
		this.tapDocuments.Text = "Documents";
		this.tapDocuments.UseVisualStyleBackColor = true;
		// 
		// splDocuments
		// 
		this.splDocuments.Dock = DockStyle.Fill;
		this.splDocuments.Location = new Point(3, 3);
		this.splDocuments.Name = "splDocuments";
		// 
		// splDocuments.Panel1
		// 
		this.splDocuments.Panel1.Controls.Add(this.lvDocuments);
		// 
		// splDocuments.Panel2
		// 
		this.splDocuments.Panel2.Controls.Add(this.chaDocuments);
		this.splDocuments.Size = new Size(780, 481);
		this.splDocuments.SplitterDistance = 390;
		this.splDocuments.TabIndex = 0;
		// 
		// lvDocuments
		// 
		this.lvDocuments.Columns.AddRange(new ColumnHeader[] { this.chDocumentKey, this.chDocumentSourceId, this.chDocumentTitle, this.chDocumentSalience });
		this.lvDocuments.Dock = DockStyle.Fill;
		this.lvDocuments.FullRowSelect = true;
		this.lvDocuments.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		this.lvDocuments.LargeImageList = this.imglsMain;
		this.lvDocuments.Location = new Point(0, 0);
		this.lvDocuments.Name = "lvDocuments";
		this.lvDocuments.Size = new Size(390, 481);
		this.lvDocuments.SmallImageList = this.imglsMain;
		this.lvDocuments.TabIndex = 0;
		this.lvDocuments.UseCompatibleStateImageBehavior = false;
		this.lvDocuments.View = View.Details;
		this.lvDocuments.SelectedIndexChanged += this.lvDocuments_SelectedIndexChanged;
		this.lvDocuments.DoubleClick += this.lvDocuments_DoubleClick;
		// 
		// chDocumentKey
		// 
		this.chDocumentKey.Text = "Key";
		// 
		// chDocumentSourceId
		// 
		this.chDocumentSourceId.Text = "Source id";
		// 
		// chDocumentTitle
		// 
		this.chDocumentTitle.Text = "Title";
		// 
		// chDocumentSalience
		// 
		this.chDocumentSalience.Text = "Salience";
		this.chDocumentSalience.TextAlign = HorizontalAlignment.Right;
		// 
		// chaDocuments
		// 
		xyDiagram2.AxisX.Reverse = true;
		xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
		xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
		xyDiagram2.AxisY.Label.TextPattern = "{V:0%}";
		xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
		xyDiagram2.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
		xyDiagram2.AxisY.Title.Text = "Salience";
		xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
		xyDiagram2.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
		xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
		xyDiagram2.AxisY.WholeRange.Auto = false;
		xyDiagram2.AxisY.WholeRange.AutoSideMargins = false;
		xyDiagram2.AxisY.WholeRange.EndSideMargin = 0D;
		xyDiagram2.AxisY.WholeRange.MaxValueSerializable = "1";
		xyDiagram2.AxisY.WholeRange.MinValueSerializable = "0";
		xyDiagram2.AxisY.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisRangePercentage;
		xyDiagram2.AxisY.WholeRange.StartSideMargin = 0D;
		xyDiagram2.Rotated = true;
		this.chaDocuments.Diagram = xyDiagram2;
		this.chaDocuments.Dock = DockStyle.Fill;
		this.chaDocuments.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
		this.chaDocuments.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
		this.chaDocuments.Legend.Direction = LegendDirection.LeftToRight;
		this.chaDocuments.Legend.LegendID = -1;
		this.chaDocuments.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
		this.chaDocuments.Location = new Point(0, 0);
		this.chaDocuments.Name = "chaDocuments";
		series3.ArgumentScaleType = ScaleType.Qualitative;
		series3.CrosshairLabelPattern = "{A} : {V:0.00%}";
		series3.Name = "Salience";
		series3.SeriesID = 0;
		this.chaDocuments.SeriesSerializable = new Series[] { series3 };
		this.chaDocuments.Size = new Size(386, 481);
		this.chaDocuments.TabIndex = 6;
		// 
		// tapTF
		// 
		this.tapTF.Controls.Add(this.hmTF);
		this.tapTF.Location = new Point(4, 24);
		this.tapTF.Name = "tapTF";
		this.tapTF.Padding = new Padding(3);
		this.tapTF.Size = new Size(786, 487);
		this.tapTF.TabIndex = 2;
		this.tapTF.Text = "TF";
		this.tapTF.UseVisualStyleBackColor = true;
		// 
		// hmTF
		// 
		this.hmTF.AxisX.Title.Text = "Documents";
		this.hmTF.AxisY.Title.Text = "(Elements)";
		this.hmTF.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
		this.hmTF.Dock = DockStyle.Fill;
		this.hmTF.Label.Pattern = "{V:N4}";
		this.hmTF.Legend.LegendID = -1;
		this.hmTF.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
		this.hmTF.Location = new Point(3, 3);
		this.hmTF.Name = "hmTF";
		this.hmTF.Size = new Size(780, 481);
		this.hmTF.TabIndex = 4;
		this.hmTF.ToolTipEnabled = true;
		this.hmTF.ToolTipTextPattern = "(Element): {Y}\nDocument: {X}\nTF: {V:N4}";
		// 
		// tapTFIDF
		// 
		this.tapTFIDF.Controls.Add(this.hmTFIDF);
		this.tapTFIDF.Location = new Point(4, 24);
		this.tapTFIDF.Name = "tapTFIDF";
		this.tapTFIDF.Padding = new Padding(3);
		this.tapTFIDF.Size = new Size(786, 487);
		this.tapTFIDF.TabIndex = 3;
		this.tapTFIDF.Text = "TF·IDF";
		this.tapTFIDF.UseVisualStyleBackColor = true;
		// 
		// hmTFIDF
		// 
		this.hmTFIDF.AxisX.Title.Text = "Documents";
		this.hmTFIDF.AxisY.Title.Text = "(Elements)";
		this.hmTFIDF.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
		this.hmTFIDF.Dock = DockStyle.Fill;
		this.hmTFIDF.Label.Pattern = "{V:N4}";
		this.hmTFIDF.Legend.LegendID = -1;
		this.hmTFIDF.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
		this.hmTFIDF.Location = new Point(3, 3);
		this.hmTFIDF.Name = "hmTFIDF";
		this.hmTFIDF.Size = new Size(780, 481);
		this.hmTFIDF.TabIndex = 5;
		this.hmTFIDF.ToolTipEnabled = true;
		this.hmTFIDF.ToolTipTextPattern = "(Element): {Y}\nDocument: {X}\nTF·IDF: {V:N4}";
		// 
		// tsMain4
		// 
		this.tsMain4.GripStyle = ToolStripGripStyle.Hidden;
		this.tsMain4.Items.AddRange(new ToolStripItem[] { this.toolStripSeparator1, this.tsbuNav });
		this.tsMain4.Location = new Point(0, 288);
		this.tsMain4.Name = "tsMain4";
		this.tsMain4.Size = new Size(800, 25);
		this.tsMain4.TabIndex = 14;
		this.tsMain4.Visible = false;
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new Size(6, 25);
		// 
		// tsbuNav
		// 
		this.tsbuNav.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbuNav.Image = Properties.Resources.GoTo;
		this.tsbuNav.ImageTransparentColor = Color.Magenta;
		this.tsbuNav.Name = "tsbuNav";
		this.tsbuNav.Size = new Size(23, 22);
		this.tsbuNav.ToolTipText = "Navigate to the selected element";
		this.tsbuNav.Click += this.tsbuNav_Click;
		// 
		// PageAnalyserSignificance
		// 
		this.AutoScaleDimensions = new SizeF(7F, 15F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.tsMain4);
		this.Name = "PageAnalyserSignificance";
		this.Controls.SetChildIndex(this.tsMain4, 0);
		((System.ComponentModel.ISupportInitialize)this.pupSecondaryParameters).EndInit();
		((System.ComponentModel.ISupportInitialize)this.bmanMain).EndInit();
		this.paResults.ResumeLayout(false);
		this.tabMain.ResumeLayout(false);
		this.tapElements.ResumeLayout(false);
		this.splElements.Panel1.ResumeLayout(false);
		this.splElements.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splElements).EndInit();
		this.splElements.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)secondaryAxisY1).EndInit();
		((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
		((System.ComponentModel.ISupportInitialize)series1).EndInit();
		((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView1).EndInit();
		((System.ComponentModel.ISupportInitialize)series2).EndInit();
		((System.ComponentModel.ISupportInitialize)this.chaElements).EndInit();
		this.tapDocuments.ResumeLayout(false);
		this.splDocuments.Panel1.ResumeLayout(false);
		this.splDocuments.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splDocuments).EndInit();
		this.splDocuments.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
		((System.ComponentModel.ISupportInitialize)series3).EndInit();
		((System.ComponentModel.ISupportInitialize)this.chaDocuments).EndInit();
		this.tapTF.ResumeLayout(false);
		this.tapTFIDF.ResumeLayout(false);
		this.tsMain4.ResumeLayout(false);
		this.tsMain4.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
