/*
 * A WinForms page that shows the results of an intertextuality analysis as seven heatmaps, one per
 * metric, each on its own tab. The constructor builds the tabs and heatmaps through the designer
 * code. SetUp then stores the loaded corpus, registers the export commands and creates the
 * analyser, so it must run before ShowData or any export. ShowData turns the analyser's
 * document-by-document cross table into one pair of label lists and seven rounded value matrices,
 * and hands each matrix to its heatmap. Exports save either a text table composed by the analyser
 * or the current content of one heatmap.
 */
using DevExpress.XtraBars;
using DevExpress.XtraCharts.Heatmap;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Intertextuality;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
  /// <summary>
  /// This page shows one heatmap per intertextuality metric, each covering every pair of documents
  /// in the loaded corpus.
  /// </summary>
  internal class PageAnalyserIntertextuality : PageAnalyserCorpus
  {
    /// <summary>
    /// Shared by both axes, so row and column labels of the same document are cut at the same
    /// length and stay identical.
    /// </summary>
    private const int km_iMaxLabelLength = 50;
    /// <summary>
    /// Assigned only in SetUp. ShowData reads it through Analyser, while ConvertCrossTableToArrays
    /// and the data export use it directly.
    /// </summary>
    private IntertextualityAnalyser m_ana;

    /// <summary>
    /// Only the designer layout is built here. The corpus, the analyser and the data come later
    /// through SetUp and ShowData.
    /// </summary>
    public PageAnalyserIntertextuality() => InitializeComponent();

    /// <summary>
    /// The heatmap setup and the export commands do not depend on the analyser, so they come before
    /// it is created. The analyser is created last, from the corpus that the base call stored.
    /// </summary>
    internal override void SetUp(LoadedCorpus lcor)
    {
      SetUp(lcor, "Intertextuality Analytics", false, false);
      // Every heatmap shows its axis titles.
      UiUtils.SetUp(hmLabelRelatedness, true);
      UiUtils.SetUp(hmTopicRelatedness, true);
      UiUtils.SetUp(hmAuthorRelatedness, true);
      UiUtils.SetUp(hmDenotationRelatedness, true);
      UiUtils.SetUp(hmOverallRelatedness, true);
      UiUtils.SetUp(hmReferenceIntensity, true);
      UiUtils.SetUp(hmIntertextualityFactor, true);
      // The export menu lists the data table first, then a separator, then the charts in tab
      // order.
      AddExportCommand("Intertextuality Data", null, ExportIntertextualityData);
      AddExportSeparator(null);
      AddExportCommand("Label Relatedness Chart", null, ExportLabelRelatednessChart);
      AddExportCommand("Topic Relatedness Chart", null, ExportTopicRelatednessChart);
      AddExportCommand("Author Relatedness Chart", null, ExportAuthorRelatednessChart);
      AddExportCommand("Denotation Relatedness Chart", null, ExportDenotationRelatednessChart);
      AddExportCommand("Overall Relatedness Chart", null, ExportOverallRelatednessChart);
      AddExportCommand("Reference Intensity Chart", null, ExportReferenceIntensityChart);
      AddExportCommand("Intertextuality Factor Chart", null, ExportIntertextualityFactorChart);
      // The analyser is built from m_lcor, so this stays after the base SetUp call that receives
      // lcor.
      m_ana = new IntertextualityAnalyser(m_lcor.Corpus);
    }

    /// <summary>
    /// This stays null until SetUp runs, which is why ShowData checks for null.
    /// </summary>
    protected override Analyser Analyser => m_ana;

    /// <summary>
    /// One conversion pass feeds all seven heatmaps, so within a single call they show the same
    /// documents in the same order.
    /// </summary>
    protected internal override void ShowData()
    {
      // The base call runs before the status check, so the base part of the display updates even
      // when the analyser is missing or has not finished successfully.
      base.ShowData();
      // Without an available analyser, the heatmaps keep whatever data they had before.
      if (Analyser is null || Analyser.Status != AnalyserStatus.FinishedSuccess)
        return;
      // Extract data into arrays
      (IReadOnlyList<string> argsX, IReadOnlyList<string> argsY,
        double[,] dsValuesLabelRelatedness,
        double[,] dsValuesTopicRelatedness,
        double[,] dsValuesAuthorRelatedness,
        double[,] dsValuesDenotationRelatedness,
        double[,] dsValuesOverallRelatedness,
        double[,] dsValuesReferenceIntensity,
        double[,] dsValuesIntertextualityFactor) = ConvertCrossTableToArrays(m_ana.IntertextualityMetrics);
      // All seven heatmaps get the same label lists. Each value matrix must therefore have the
      // shape from ConvertCrossTableToArrays.
      ShowResults_X(hmLabelRelatedness, argsX, argsY, dsValuesLabelRelatedness);
      ShowResults_X(hmTopicRelatedness, argsX, argsY, dsValuesTopicRelatedness);
      ShowResults_X(hmAuthorRelatedness, argsX, argsY, dsValuesAuthorRelatedness);
      ShowResults_X(hmDenotationRelatedness, argsX, argsY, dsValuesDenotationRelatedness);
      ShowResults_X(hmOverallRelatedness, argsX, argsY, dsValuesOverallRelatedness);
      ShowResults_X(hmReferenceIntensity, argsX, argsY, dsValuesReferenceIntensity);
      ShowResults_X(hmIntertextualityFactor, argsX, argsY, dsValuesIntertextualityFactor);
    } // ShowData()

    /// <summary>Update heatmap</summary>
    /// <param name="hm">Concrete heatmap instance</param>
    /// <param name="strsArgumentsX">Arguments of X dimension.</param>
    /// <param name="strsArgumentsY">Arguments of Y dimension.</param>
    /// <param name="dsData">Value matrix.</param>
    private static void ShowResults_X(HeatmapControl hm, IEnumerable<string> strsArgumentsX, IEnumerable<string> strsArgumentsY,
      double[,] dsData)
    {
      // The zoom is reset before the new adapter is set, so a zoom level from earlier data is not
      // applied to the new matrix.
      hm.ResetZoom();
      // A new adapter is built on every call, so the control gets the new labels and the new
      // matrix together in one assignment.
      DevExpress.XtraCharts.Heatmap.HeatmapMatrixAdapter hMatrixData = new()
      {
        XArguments = strsArgumentsX,
        YArguments = strsArgumentsY,
        Values = dsData
      };
      // Until this assignment the control keeps showing its previous adapter, which is why the
      // early return in ShowData leaves old data visible.
      hm.DataAdapter = hMatrixData;
    }

    /// <summary>Convert CrossTable to arrays for heatmap</summary>
    /// <param name="xtData">Intertextuality metrics per document pair</param>
    /// <returns>Tuple of column labels, row labels and one value matrix per metric</returns>
    private (IReadOnlyList<string> argsX, IReadOnlyList<string> argsY,
        double[,] dsValuesLabelRelatedness,
        double[,] dsValuesTopicRelatedness,
        double[,] dsValuesAuthorRelatedness,
        double[,] dsValuesDenotationRelatedness,
        double[,] dsValuesOverallRelatedness,
        double[,] dsValuesReferenceIntensity,
        double[,] dsValuesIntertextualityFactor) ConvertCrossTableToArrays(CrossTable<Document, Document, IntertextualityRecord> xtData)
    {
      // All seven matrices share one shape. An empty table gives 0 x 0 arrays, the loops do
      // nothing, and the heatmaps get empty data.
      var dsValuesLabelRelatedness = new double[xtData.RowCount, xtData.ColumnCount];
      var dsValuesTopicRelatedness = new double[xtData.RowCount, xtData.ColumnCount];
      var dsValuesAuthorRelatedness = new double[xtData.RowCount, xtData.ColumnCount];
      var dsValuesDenotationRelatedness = new double[xtData.RowCount, xtData.ColumnCount];
      var dsValuesOverallRelatedness = new double[xtData.RowCount, xtData.ColumnCount];
      var dsValuesReferenceIntensity = new double[xtData.RowCount, xtData.ColumnCount];
      var dsValuesIntertextualityFactor = new double[xtData.RowCount, xtData.ColumnCount];
      // Rows and columns go through the same sort, so a document sits at the same position on both
      // axes. The sort must return each key exactly once, because the arrays are sized from
      // RowCount and ColumnCount and an extra element would overrun them.
      var documentsRows = m_lcor.SortCorpusElements(xtData.RowKeys).Cast<Document>();
      // Cast only changes the static type. An element that is not a Document throws
      // InvalidCastException when the sequence is enumerated, which happens first while the labels
      // are built.
      var documentsColumns = m_lcor.SortCorpusElements(xtData.ColumnKeys).Cast<Document>();
      // X labels come from the columns and Y labels from the rows, which matches the [row, column]
      // indexing of the matrices below.
      var strsArgumentsX = new List<string>();
      // Labels are cut to km_iMaxLabelLength characters so long document names stay readable on
      // the axes.
      strsArgumentsX.AddRange(documentsColumns.Select(doc => DataConversion.TruncateText(m_lcor.CorpusElementToDisplay(doc), km_iMaxLabelLength, true)));
      var strsArgumentsY = new List<string>();
      strsArgumentsY.AddRange(documentsRows.Select(doc => DataConversion.TruncateText(m_lcor.CorpusElementToDisplay(doc), km_iMaxLabelLength, true)));
      // The counters are kept by hand because foreach over the lazy sequences gives no index.
      // iDocIndexX counts columns in the outer loop.
      int iDocIndexX = 0;
      // documentsColumns and documentsRows are lazy sequences that are enumerated once for the
      // labels and again here. Both passes must give the same order, or values land under the
      // wrong labels.
      foreach (Document docX in documentsColumns)
      {
        // Reset for each column, so every column fills rows 0 to RowCount - 1. With three
        // documents, the loops fill nine cells, and cell [2, 0] holds the record for the third row
        // document and the first column document.
        int iDocIndexY = 0;
        foreach (Document docY in documentsRows)
        {
          // The cross table is indexed as [row, column], so docY is the row key and docX the
          // column key. The arrays use the same [row, column] order, which keeps each value under
          // the labels built from documentsRows and documentsColumns.
          var mrElement = xtData[docY, docX];
          // Four decimals match the "{V:0.00%}" label and tooltip patterns. For example, 0.123456
          // becomes 0.1235, which is shown as 12.35%.
          dsValuesLabelRelatedness[iDocIndexY, iDocIndexX] = Math.Round(mrElement.LabelRelatedness, 4);
          dsValuesTopicRelatedness[iDocIndexY, iDocIndexX] = Math.Round(mrElement.TopicRelatedness, 4);
          dsValuesAuthorRelatedness[iDocIndexY, iDocIndexX] = Math.Round(mrElement.AuthorRelatedness, 4);
          dsValuesDenotationRelatedness[iDocIndexY, iDocIndexX] = Math.Round(mrElement.DenotationRelatedness, 4);
          dsValuesOverallRelatedness[iDocIndexY, iDocIndexX] = Math.Round(mrElement.OverallRelatedness, 4);
          dsValuesReferenceIntensity[iDocIndexY, iDocIndexX] = Math.Round(mrElement.ReferenceIntensity, 4);
          dsValuesIntertextualityFactor[iDocIndexY, iDocIndexX] = Math.Round(mrElement.IntertextualityFactor, 4);
          iDocIndexY++;
        }
        iDocIndexX++;
      }
      // ShowData passes the label lists on unchanged, so the X list has to stay first in the tuple
      // and the Y list second.
      return (strsArgumentsX, strsArgumentsY, dsValuesLabelRelatedness, dsValuesTopicRelatedness, dsValuesAuthorRelatedness,
        dsValuesDenotationRelatedness, dsValuesOverallRelatedness, dsValuesReferenceIntensity, dsValuesIntertextualityFactor);
    } // ConvertCrossTableToArrays()

    /// <summary>
    /// Reads the analyser directly, not the heatmaps, so it needs SetUp to have run but does not
    /// depend on ShowData. The argument 2 is passed as it stands.
    /// </summary>
    private void ExportIntertextualityData()
    {
      // Generate intertextuality metrics table.
      string s = m_ana.ComposeIntertextualityMetricsTable(2);
      // Export data.
      ServiceFacade.ExportSaveText(m_lcor, "Intertextuality Data", s);
    } // ExportIntertextualityData()

    /// <summary>
    /// Chart exports save what the heatmap currently shows, which can be data from an earlier run
    /// when ShowData returned early.
    /// </summary>
    private void ExportLabelRelatednessChart() => ServiceFacade.ExportSaveChart(m_lcor, "Intertextuality Label Relatedness", hmLabelRelatedness);

    private void ExportTopicRelatednessChart() => ServiceFacade.ExportSaveChart(m_lcor, "Intertextuality Topic Relatedness", hmTopicRelatedness);

    private void ExportAuthorRelatednessChart() => ServiceFacade.ExportSaveChart(m_lcor, "Intertextuality Author Relatedness", hmAuthorRelatedness);

    private void ExportDenotationRelatednessChart() => ServiceFacade.ExportSaveChart(m_lcor, "Intertextuality Denotation Relatedness", hmDenotationRelatedness);

    private void ExportOverallRelatednessChart() => ServiceFacade.ExportSaveChart(m_lcor, "Intertextuality Overall Relatedness", hmOverallRelatedness);

    private void ExportReferenceIntensityChart() => ServiceFacade.ExportSaveChart(m_lcor, "Intertextuality Reference Intensity", hmReferenceIntensity);

    private void ExportIntertextualityFactorChart() => ServiceFacade.ExportSaveChart(m_lcor, "Intertextuality Factor", hmIntertextualityFactor);

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only when disposing is true, that is, on an explicit Dispose and
      // not during finalization. base.Dispose runs in both cases.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the Code Editor.
    /// </summary>
    private void InitializeComponent()
    {
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop();
      tabMain = new System.Windows.Forms.TabControl();
      tapLabelRelatedness = new System.Windows.Forms.TabPage();
      hmLabelRelatedness = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
      tapTopicRelatedness = new System.Windows.Forms.TabPage();
      hmTopicRelatedness = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
      tapAuthorRelatedness = new System.Windows.Forms.TabPage();
      hmAuthorRelatedness = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
      tapDenotationRelatedness = new System.Windows.Forms.TabPage();
      hmDenotationRelatedness = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
      tapOverallRelatedness = new System.Windows.Forms.TabPage();
      hmOverallRelatedness = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
      tapReferenceIntensity = new System.Windows.Forms.TabPage();
      hmReferenceIntensity = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
      tapIntertextualityFactor = new System.Windows.Forms.TabPage();
      hmIntertextualityFactor = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
      ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
      ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
      paResults.SuspendLayout();
      tabMain.SuspendLayout();
      tapLabelRelatedness.SuspendLayout();
      tapTopicRelatedness.SuspendLayout();
      tapAuthorRelatedness.SuspendLayout();
      tapDenotationRelatedness.SuspendLayout();
      tapOverallRelatedness.SuspendLayout();
      tapReferenceIntensity.SuspendLayout();
      tapIntertextualityFactor.SuspendLayout();
      SuspendLayout();
      // 
      // paResults
      // 
      paResults.Controls.Add(tabMain);
      paResults.Controls.SetChildIndex(tabMain, 0);
      paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
      // 
      // tabMain
      // 
      tabMain.Controls.Add(tapLabelRelatedness);
      tabMain.Controls.Add(tapTopicRelatedness);
      tabMain.Controls.Add(tapAuthorRelatedness);
      tabMain.Controls.Add(tapDenotationRelatedness);
      tabMain.Controls.Add(tapOverallRelatedness);
      tabMain.Controls.Add(tapReferenceIntensity);
      tabMain.Controls.Add(tapIntertextualityFactor);
      tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
      tabMain.Location = new System.Drawing.Point(0, 0);
      tabMain.Name = "tabMain";
      tabMain.SelectedIndex = 0;
      tabMain.Size = new System.Drawing.Size(794, 515);
      tabMain.TabIndex = 0;
      // 
      // tapLabelRelatedness
      // 
      tapLabelRelatedness.Controls.Add(hmLabelRelatedness);
      tapLabelRelatedness.Location = new System.Drawing.Point(4, 24);
      tapLabelRelatedness.Name = "tapLabelRelatedness";
      tapLabelRelatedness.Padding = new System.Windows.Forms.Padding(3);
      tapLabelRelatedness.Size = new System.Drawing.Size(786, 487);
      tapLabelRelatedness.TabIndex = 0;
      tapLabelRelatedness.Text = "Label relatedness";
      tapLabelRelatedness.UseVisualStyleBackColor = true;
      // 
      // hmLabelRelatedness
      // 
      hmLabelRelatedness.AxisX.Title.Text = "Documents";
      hmLabelRelatedness.AxisY.Title.Text = "Documents";
      hmLabelRelatedness.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
      hmLabelRelatedness.Dock = System.Windows.Forms.DockStyle.Fill;
      hmLabelRelatedness.EnableAxisXScrolling = true;
      hmLabelRelatedness.EnableAxisXZooming = true;
      hmLabelRelatedness.EnableAxisYScrolling = true;
      hmLabelRelatedness.EnableAxisYZooming = true;
      hmLabelRelatedness.Label.Pattern = "{V:0.00%}";
      hmLabelRelatedness.Legend.LegendID = -1;
      hmLabelRelatedness.Location = new System.Drawing.Point(3, 3);
      hmLabelRelatedness.Name = "hmLabelRelatedness";
      hmLabelRelatedness.Size = new System.Drawing.Size(780, 481);
      hmLabelRelatedness.TabIndex = 0;
      hmLabelRelatedness.ToolTipEnabled = true;
      hmLabelRelatedness.ToolTipTextPattern = "Document: {Y}\nDocument: {X}\nLabel relatedness: {V:0.00%}";
      // 
      // tapTopicRelatedness
      // 
      tapTopicRelatedness.Controls.Add(hmTopicRelatedness);
      tapTopicRelatedness.Location = new System.Drawing.Point(4, 24);
      tapTopicRelatedness.Name = "tapTopicRelatedness";
      tapTopicRelatedness.Padding = new System.Windows.Forms.Padding(3);
      tapTopicRelatedness.Size = new System.Drawing.Size(786, 487);
      tapTopicRelatedness.TabIndex = 1;
      tapTopicRelatedness.Text = "Topic relatedness";
      tapTopicRelatedness.UseVisualStyleBackColor = true;
      // 
      // hmTopicRelatedness
      // 
      hmTopicRelatedness.AxisX.Title.Text = "Documents";
      hmTopicRelatedness.AxisY.Title.Text = "Documents";
      hmTopicRelatedness.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
      hmTopicRelatedness.Dock = System.Windows.Forms.DockStyle.Fill;
      hmTopicRelatedness.EnableAxisXScrolling = true;
      hmTopicRelatedness.EnableAxisXZooming = true;
      hmTopicRelatedness.EnableAxisYScrolling = true;
      hmTopicRelatedness.EnableAxisYZooming = true;
      hmTopicRelatedness.Label.Pattern = "{V:0.00%}";
      hmTopicRelatedness.Legend.LegendID = -1;
      hmTopicRelatedness.Location = new System.Drawing.Point(3, 3);
      hmTopicRelatedness.Name = "hmTopicRelatedness";
      hmTopicRelatedness.Size = new System.Drawing.Size(780, 481);
      hmTopicRelatedness.TabIndex = 1;
      hmTopicRelatedness.ToolTipEnabled = true;
      hmTopicRelatedness.ToolTipTextPattern = "Document: {Y}\nDocument: {X}\nTopic relatedness: {V:0.00%}";
      // 
      // tapAuthorRelatedness
      // 
      tapAuthorRelatedness.Controls.Add(hmAuthorRelatedness);
      tapAuthorRelatedness.Location = new System.Drawing.Point(4, 24);
      tapAuthorRelatedness.Name = "tapAuthorRelatedness";
      tapAuthorRelatedness.Padding = new System.Windows.Forms.Padding(3);
      tapAuthorRelatedness.Size = new System.Drawing.Size(786, 487);
      tapAuthorRelatedness.TabIndex = 2;
      tapAuthorRelatedness.Text = "Author relatedness";
      tapAuthorRelatedness.UseVisualStyleBackColor = true;
      // 
      // hmAuthorRelatedness
      // 
      hmAuthorRelatedness.AxisX.Title.Text = "Documents";
      hmAuthorRelatedness.AxisY.Title.Text = "Documents";
      hmAuthorRelatedness.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
      hmAuthorRelatedness.Dock = System.Windows.Forms.DockStyle.Fill;
      hmAuthorRelatedness.EnableAxisXScrolling = true;
      hmAuthorRelatedness.EnableAxisXZooming = true;
      hmAuthorRelatedness.EnableAxisYScrolling = true;
      hmAuthorRelatedness.EnableAxisYZooming = true;
      hmAuthorRelatedness.Label.Pattern = "{V:0.00%}";
      hmAuthorRelatedness.Legend.LegendID = -1;
      hmAuthorRelatedness.Location = new System.Drawing.Point(3, 3);
      hmAuthorRelatedness.Name = "hmAuthorRelatedness";
      hmAuthorRelatedness.Size = new System.Drawing.Size(780, 481);
      hmAuthorRelatedness.TabIndex = 1;
      hmAuthorRelatedness.ToolTipEnabled = true;
      hmAuthorRelatedness.ToolTipTextPattern = "Document: {Y}\nDocument: {X}\nAuthor relatedness: {V:0.00%}";
      // 
      // tapDenotationRelatedness
      // 
      tapDenotationRelatedness.Controls.Add(hmDenotationRelatedness);
      tapDenotationRelatedness.Location = new System.Drawing.Point(4, 24);
      tapDenotationRelatedness.Name = "tapDenotationRelatedness";
      tapDenotationRelatedness.Padding = new System.Windows.Forms.Padding(3);
      tapDenotationRelatedness.Size = new System.Drawing.Size(786, 487);
      tapDenotationRelatedness.TabIndex = 3;
      tapDenotationRelatedness.Text = "Denotation relatedness";
      tapDenotationRelatedness.UseVisualStyleBackColor = true;
      // 
      // hmDenotationRelatedness
      // 
      hmDenotationRelatedness.AxisX.Title.Text = "Documents";
      hmDenotationRelatedness.AxisY.Title.Text = "Documents";
      hmDenotationRelatedness.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
      hmDenotationRelatedness.Dock = System.Windows.Forms.DockStyle.Fill;
      hmDenotationRelatedness.EnableAxisXScrolling = true;
      hmDenotationRelatedness.EnableAxisXZooming = true;
      hmDenotationRelatedness.EnableAxisYScrolling = true;
      hmDenotationRelatedness.EnableAxisYZooming = true;
      hmDenotationRelatedness.Label.Pattern = "{V:0.00%}";
      hmDenotationRelatedness.Legend.LegendID = -1;
      hmDenotationRelatedness.Location = new System.Drawing.Point(3, 3);
      hmDenotationRelatedness.Name = "hmDenotationRelatedness";
      hmDenotationRelatedness.Size = new System.Drawing.Size(780, 481);
      hmDenotationRelatedness.TabIndex = 1;
      hmDenotationRelatedness.ToolTipEnabled = true;
      hmDenotationRelatedness.ToolTipTextPattern = "Document: {Y}\nDocument: {X}\nDenotation relatedness: {V:0.00%}";
      // 
      // tapOverallRelatedness
      // 
      tapOverallRelatedness.Controls.Add(hmOverallRelatedness);
      tapOverallRelatedness.Location = new System.Drawing.Point(4, 24);
      tapOverallRelatedness.Name = "tapOverallRelatedness";
      tapOverallRelatedness.Padding = new System.Windows.Forms.Padding(3);
      tapOverallRelatedness.Size = new System.Drawing.Size(786, 487);
      tapOverallRelatedness.TabIndex = 4;
      tapOverallRelatedness.Text = "Overall relatedness";
      tapOverallRelatedness.UseVisualStyleBackColor = true;
      // 
      // hmOverallRelatedness
      // 
      hmOverallRelatedness.AxisX.Title.Text = "Documents";
      hmOverallRelatedness.AxisY.Title.Text = "Documents";
      hmOverallRelatedness.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
      hmOverallRelatedness.Dock = System.Windows.Forms.DockStyle.Fill;
      hmOverallRelatedness.EnableAxisXScrolling = true;
      hmOverallRelatedness.EnableAxisXZooming = true;
      hmOverallRelatedness.EnableAxisYScrolling = true;
      hmOverallRelatedness.EnableAxisYZooming = true;
      hmOverallRelatedness.Label.Pattern = "{V:0.00%}";
      hmOverallRelatedness.Legend.LegendID = -1;
      hmOverallRelatedness.Location = new System.Drawing.Point(3, 3);
      hmOverallRelatedness.Name = "hmOverallRelatedness";
      hmOverallRelatedness.Size = new System.Drawing.Size(780, 481);
      hmOverallRelatedness.TabIndex = 1;
      hmOverallRelatedness.ToolTipEnabled = true;
      hmOverallRelatedness.ToolTipTextPattern = "Document: {Y}\nDocument: {X}\nOverall relatedness: {V:0.00%}";
      // 
      // tapReferenceIntensity
      // 
      tapReferenceIntensity.Controls.Add(hmReferenceIntensity);
      tapReferenceIntensity.Location = new System.Drawing.Point(4, 24);
      tapReferenceIntensity.Name = "tapReferenceIntensity";
      tapReferenceIntensity.Padding = new System.Windows.Forms.Padding(3);
      tapReferenceIntensity.Size = new System.Drawing.Size(786, 487);
      tapReferenceIntensity.TabIndex = 5;
      tapReferenceIntensity.Text = "Reference intensity";
      tapReferenceIntensity.UseVisualStyleBackColor = true;
      // 
      // hmReferenceIntensity
      // 
      hmReferenceIntensity.AxisX.Title.Text = "Documents";
      hmReferenceIntensity.AxisY.Title.Text = "Documents";
      hmReferenceIntensity.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
      hmReferenceIntensity.Dock = System.Windows.Forms.DockStyle.Fill;
      hmReferenceIntensity.EnableAxisXScrolling = true;
      hmReferenceIntensity.EnableAxisXZooming = true;
      hmReferenceIntensity.EnableAxisYScrolling = true;
      hmReferenceIntensity.EnableAxisYZooming = true;
      hmReferenceIntensity.Label.Pattern = "{V:0.00%}";
      hmReferenceIntensity.Legend.LegendID = -1;
      hmReferenceIntensity.Location = new System.Drawing.Point(3, 3);
      hmReferenceIntensity.Name = "hmReferenceIntensity";
      hmReferenceIntensity.Size = new System.Drawing.Size(780, 481);
      hmReferenceIntensity.TabIndex = 1;
      hmReferenceIntensity.ToolTipEnabled = true;
      hmReferenceIntensity.ToolTipTextPattern = "Document: {Y}\nDocument: {X}\nReference intensity: {V:0.00%}";
      // 
      // tapIntertextualityFactor
      // 
      tapIntertextualityFactor.Controls.Add(hmIntertextualityFactor);
      tapIntertextualityFactor.Location = new System.Drawing.Point(4, 24);
      tapIntertextualityFactor.Name = "tapIntertextualityFactor";
      tapIntertextualityFactor.Padding = new System.Windows.Forms.Padding(3);
      tapIntertextualityFactor.Size = new System.Drawing.Size(786, 487);
      tapIntertextualityFactor.TabIndex = 6;
      tapIntertextualityFactor.Text = "Intertextuality factor";
      tapIntertextualityFactor.UseVisualStyleBackColor = true;
      // 
      // hmIntertextualityFactor
      // 
      hmIntertextualityFactor.AxisX.Title.Text = "Documents";
      hmIntertextualityFactor.AxisY.Title.Text = "Documents";
      hmIntertextualityFactor.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
      hmIntertextualityFactor.Dock = System.Windows.Forms.DockStyle.Fill;
      hmIntertextualityFactor.EnableAxisXScrolling = true;
      hmIntertextualityFactor.EnableAxisXZooming = true;
      hmIntertextualityFactor.EnableAxisYScrolling = true;
      hmIntertextualityFactor.EnableAxisYZooming = true;
      hmIntertextualityFactor.Label.Pattern = "{V:0.00%}";
      hmIntertextualityFactor.Legend.LegendID = -1;
      hmIntertextualityFactor.Location = new System.Drawing.Point(3, 3);
      hmIntertextualityFactor.Name = "hmIntertextualityFactor";
      hmIntertextualityFactor.Size = new System.Drawing.Size(780, 481);
      hmIntertextualityFactor.TabIndex = 1;
      hmIntertextualityFactor.ToolTipEnabled = true;
      hmIntertextualityFactor.ToolTipTextPattern = "Document: {Y}\nDocument: {X}\nIntertextuality factor: {V:0.00%}";
      // 
      // PageAnalyserIntertextuality
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Name = "PageAnalyserIntertextuality";
      ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
      ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
      paResults.ResumeLayout(false);
      tabMain.ResumeLayout(false);
      tapLabelRelatedness.ResumeLayout(false);
      tapTopicRelatedness.ResumeLayout(false);
      tapAuthorRelatedness.ResumeLayout(false);
      tapDenotationRelatedness.ResumeLayout(false);
      tapOverallRelatedness.ResumeLayout(false);
      tapReferenceIntensity.ResumeLayout(false);
      tapIntertextualityFactor.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion

    /// <summary>
    /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Holds the seven tab pages in the same order in which SetUp lists the chart exports.
    /// </summary>
    private System.Windows.Forms.TabControl tabMain;
    private System.Windows.Forms.TabPage tapLabelRelatedness;
    /// <summary>
    /// Each hm field sits on the tap page declared just above it. SetUp, ShowData and one export
    /// method refer to it by name, so a new metric needs entries in all three.
    /// </summary>
    private HeatmapControl hmLabelRelatedness;
    private System.Windows.Forms.TabPage tapTopicRelatedness;
    private HeatmapControl hmTopicRelatedness;
    private System.Windows.Forms.TabPage tapAuthorRelatedness;
    private HeatmapControl hmAuthorRelatedness;
    private System.Windows.Forms.TabPage tapDenotationRelatedness;
    private HeatmapControl hmDenotationRelatedness;
    private System.Windows.Forms.TabPage tapOverallRelatedness;
    private HeatmapControl hmOverallRelatedness;
    private System.Windows.Forms.TabPage tapReferenceIntensity;
    private HeatmapControl hmReferenceIntensity;
    private System.Windows.Forms.TabPage tapIntertextualityFactor;
    private HeatmapControl hmIntertextualityFactor;
  }
}
