/*
 * Charts how a corpus grew over time from the results of an EvolutionAnalyser. SetUp sizes the
 * five charts for the screen DPI, registers the export commands, creates the analyser and fills
 * the property, resolution and item-limit pickers. A new property or resolution is written into
 * the analyser and triggers RefreshUI. ShowData first fills the counts chart from the per-period
 * count tables, then ShowResults_X rebuilds each item chart by cloning a hidden model series once
 * per shown item. The export commands pass the analyser's composed tables, or the chart controls
 * themselves, to ServiceFacade.
 */
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Evolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
  /// <summary>
  /// Page that charts corpus growth per period: one chart of counts and four charts of accumulated
  /// uses per folder, label, topic and author.
  /// </summary>
  internal class PageAnalyserEvolution : PageAnalyserCorpus
  {
    public PageAnalyserEvolution()
    {
      InitializeComponent();
      // tsMain4 only exists once InitializeComponent has run, so the merge must come after it.
      MergeToolStrip(tsMain4);
    }

    internal override void SetUp(LoadedCorpus lcor)
    {
      // The base call runs first. The analyser created below reads m_lcor, which this class never
      // assigns itself.
      SetUp(lcor, "Evolution Analytics", bAllowChartResize: true, bAllowChartToggleValues: true);
      // Each export command binds a menu label to one of the parameterless Export methods below.
      // The separator divides the five table exports from the five chart exports.
      AddExportCommand("Counts Data", null, ExportCountsData);
      AddExportCommand("Folders Data", null, ExportFoldersData);
      AddExportCommand("Labels Data", null, ExportLabelsData);
      AddExportCommand("Topics Data", null, ExportTopicsData);
      AddExportCommand("Authors Data", null, ExportAuthorsData);
      AddExportSeparator();
      AddExportCommand("Counts Chart", null, ExportCountsChart);
      AddExportCommand("Folders Chart", null, ExportFoldersChart);
      AddExportCommand("Labels Chart", null, ExportLabelsChart);
      AddExportCommand("Topics Chart", null, ExportTopicsChart);
      AddExportCommand("Authors Chart", null, ExportAuthorsChart);

      var dpisc = new Eldevia.Basics.WinForms.DpiScaler(0, this.DeviceDpi);
      // Every chart gets the same scaled size, replacing the designer's 250×250. For example, a
      // scaling of 1.25 gives 750×625; ToSize truncates any fraction.
      var szScaled = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();
      chaCounts.Size = szScaled;
      chaLabels.Size = szScaled;
      chaFolders.Size = szScaled;
      chaTopics.Size = szScaled;
      chaAuthors.Size = szScaled;

      // A new analyser is built on every SetUp, tied to the corpus just loaded. The Analyser
      // property hands it to the base class.
      m_ana = new(m_lcor.Corpus);

      // Zero-valued enum items are filtered out and never offered.
      ecbProperty.SetUp<EvolutionDateProperty>(BetterEnums.EvolutionDatePropertyEnum, delegate (Eldevia.Basics.DataTypes.BetterEnumItem<EvolutionDateProperty> bei)
      {
        return bei.Value != 0;
      });
      ecbResolution.SetUp<Eldevia.Basics.DataTypes.TemporalResolution>(UiUtils.TemporalResolutionEnum, delegate (Eldevia.Basics.DataTypes.BetterEnumItem<Eldevia.Basics.DataTypes.TemporalResolution> bei)
      {
        return bei.Value != 0;
      });
      ecbResolution.SelectedEnumItem = Eldevia.Basics.DataTypes.TemporalResolution.Week;

      // The list mixes ints with the string "all". ShowData maps anything that is not an int to no
      // limit.
      tscbMaxItems.Items.AddRange([10, 20, 50, 100, 200, "all"]);
      // Index 0 makes 10 the starting limit for every item chart.
      tscbMaxItems.SelectedIndex = 0;

      // The pickers are set from the analyser's own values, so they start in step with whatever it
      // already holds.
      ecbProperty.SelectedEnumItem = m_ana.DateProperty;
      ecbResolution.SelectedEnumItem = m_ana.Resolution;
    }

    protected override string GetBaseImageName()
    {
      return "CorpusEvolution";
    }

    /// <summary>
    /// The base page works with the analyser only through this property.
    /// </summary>
    protected override Common.Analyser Analyser
    {
      get
      {
        return m_ana;
      }
    }

    protected internal override void ShowData()
    {
      // The base ShowData always runs, even when the status check below stops the rest.
      base.ShowData();
      // Charts are left untouched until the analysis has completed, so selection changes during
      // setup or while analysing do nothing here.
      if (m_ana.Status != Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess)
        return;

      // Example: picking "all" yields int.MaxValue, so the limit test in ShowResults_X is never
      // true.
      int iMaxItems = tscbMaxItems.SelectedItem is int i_i ? i_i : int.MaxValue;

      // This pushes the value-label setting onto the counts chart on every redraw. The item charts
      // get the same setting inside ShowResults_X.
      chaCounts.Series.ForEach((DevExpress.Charts.Native.ISeries se) => { ((Series)se).LabelsVisibility = tsbuChartToggleValues.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False; });

      #region Evolution Charts: Counts...

      // The series are found by the names given in the designer. Renaming one there breaks these
      // lookups.
      var sesDocsC = chaCounts.Series["Document Count"];
      var sesFldsC = chaCounts.Series["New Folder Count"];
      var sesLblsC = chaCounts.Series["New Label Count"];
      var sesTopsC = chaCounts.Series["New Topic Count"];
      var sesAutsC = chaCounts.Series["New Author Count"];

      var sesDocsA = chaCounts.Series["Accumulated Document Count"];
      var sesFldsA = chaCounts.Series["Accumulated Folder Count"];
      var sesLblsA = chaCounts.Series["Accumulated Label Count"];
      var sesTopsA = chaCounts.Series["Accumulated Topic Count"];
      var sesAutsA = chaCounts.Series["Accumulated Author Count"];

      // All points are cleared first, so repeated redraws rebuild the chart instead of appending
      // duplicate periods.
      sesDocsC.Points.Clear();
      sesFldsC.Points.Clear();
      sesLblsC.Points.Clear();
      sesTopsC.Points.Clear();
      sesAutsC.Points.Clear();

      sesDocsA.Points.Clear();
      sesFldsA.Points.Clear();
      sesLblsA.Points.Clear();
      sesTopsA.Points.Clear();
      sesAutsA.Points.Clear();

      // The new-count series keep the designer's default view, and the accumulated series use a
      // line view. Each takes the fill or line colour of its kind.
      sesDocsC.View.Color = UiUtils.ColorFill_Documents;
      sesFldsC.View.Color = UiUtils.ColorFill_Folders;
      sesLblsC.View.Color = UiUtils.ColorFill_Labels;
      sesTopsC.View.Color = UiUtils.ColorFill_Topics;
      sesAutsC.View.Color = UiUtils.ColorFill_Authors;

      sesDocsA.View.Color = UiUtils.ColorLine_Documents;
      sesFldsA.View.Color = UiUtils.ColorLine_Folders;
      sesLblsA.View.Color = UiUtils.ColorLine_Labels;
      sesTopsA.View.Color = UiUtils.ColorLine_Topics;
      sesAutsA.View.Color = UiUtils.ColorLine_Authors;

      // The period keys come from DocumentCounts, and the other four count tables are indexed with
      // the same key. Each of them must therefore hold every period that DocumentCounts holds.
      foreach (var iter in m_ana.DocumentCounts)
      {
        CountAndUseRecord curFolderCAU = m_ana.FolderCounts[iter.Key];
        CountAndUseRecord curLabelCAU = m_ana.LabelCounts[iter.Key];
        CountAndUseRecord curTopicCAU = m_ana.TopicCounts[iter.Key];
        CountAndUseRecord curAuthorCAU = m_ana.AuthorCounts[iter.Key];

        // The X axis is qualitative, so periods appear in the order DocumentCounts enumerates
        // them, not by date.
        sesDocsC.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, iter.Value.Count));
        sesFldsC.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, curFolderCAU.NewCount));
        sesLblsC.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, curLabelCAU.NewCount));
        sesTopsC.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, curTopicCAU.NewCount));
        sesAutsC.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, curAuthorCAU.NewCount));

        // A new count and its accumulated count share the same period argument, so both plot
        // against the same X position.
        sesDocsA.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, iter.Value.AccumulatedCount));
        sesFldsA.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, curFolderCAU.AccumulatedCount));
        sesLblsA.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, curLabelCAU.AccumulatedCount));
        sesTopsA.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, curTopicCAU.AccumulatedCount));
        sesAutsA.Points.Add(new SeriesPoint(iter.Key.AsDisplayable, curAuthorCAU.AccumulatedCount));
      }

      #endregion

      // Each item chart takes the corpus's active elements as candidates and the analyser's
      // per-item use table as data. The same limit applies to all four charts.
      ShowResults_X(chaFolders, CorpusElementKind.Folder, m_lcor.Corpus.ActiveFolders, m_ana.FolderUseCounts, iMaxItems);
      ShowResults_X(chaLabels, CorpusElementKind.Label, m_lcor.Corpus.ActiveLabels, m_ana.LabelUseCounts, iMaxItems);
      ShowResults_X(chaTopics, CorpusElementKind.Topic, m_lcor.Corpus.ActiveTopics, m_ana.TopicUseCounts, iMaxItems);
      ShowResults_X(chaAuthors, CorpusElementKind.Author, m_lcor.Corpus.ActiveAuthors, m_ana.AuthorUseCounts, iMaxItems);
    }

    /// <summary>
    /// Rebuilds one item chart with one cloned series per shown item and fills each with
    /// accumulated use counts per period. The chart must have an annotation at index 0 and a model
    /// series at index 0. The four item charts get both from the designer; chaCounts has no
    /// annotation.
    /// </summary>
    private void ShowResults_X<T>(ChartControl cha, CorpusElementKind corek, CorpusElementCollection<T> coresAll, IReadOnlyDictionary<T, IReadOnlyDictionary<Eldevia.Basics.DataTypes.FuzzyDateTime, CountRecord>> dicUses, int iMaxItems) where T : CorpusElement
    {
      // Measured on the full collection so the note appears only when items are actually dropped.
      bool blnLimitExceeded = coresAll.Count > iMaxItems;
      // Take keeps the first items of the sort order; the order is reversed after the cut.
      IEnumerable<T> vIter = m_lcor.SortCorpusElements(coresAll).Cast<T>();
      // For example, with 35 labels and a limit of 20, only the first 20 in sort order are kept.
      // The note then names the limit with the kind's singular or plural word, in lower case.
      if (blnLimitExceeded)
      {
        vIter = vIter.Take(iMaxItems);
        ItemTypeName vitn = ItemTypeName.FromKindEnum(BetterEnums.CorpusElementKindEnum.AllItems[corek]);
        (cha.Annotations[0] as TextAnnotation).Text = $"Only showing the first {Eldevia.Basics.DataProcessing.DataConversion.Int32ToTextCount(iMaxItems, vitn.Singular, vitn.Plural).ToLower()}.";
      }

      // This works with the Insert at index 0 below to keep the sort order. Sorted A,B,C is
      // reversed to C,B,A; inserting C, then B, then A at the front gives A,B,C, followed by the
      // model series.
      var loCores = vIter.Reverse().ToList();

      // When the limit is not exceeded, the annotation is just hidden. Any text from an earlier
      // call stays but is not shown.
      cha.Annotations[0].Visible = blnLimitExceeded;

      cha.Series.ForEach((DevExpress.Charts.Native.ISeries se) => { ((Series)se).LabelsVisibility = tsbuChartToggleValues.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False; });

      // Clones from an earlier call carry a Tag, and the model series has none, so only the clones
      // are removed and repeated redraws do not pile up series. ToList is needed because the
      // collection is modified while iterating.
      cha.Series.Where((DevExpress.Charts.Native.ISeries se) => se.Tag != null).ToList().ForEach(se => cha.Series.Remove(se as Series));

      // Maps each shown item to its series, so the use data can be routed below.
      var dicCoreSes = new Dictionary<T, Series>();

      // Use the first series as the model: Clone it, maybe a few times.
      var sesModel = cha.Series[0]; sesModel.Visible = false;
      foreach (T core in loCores)
      {
        // The model has ShowInLegend false from the designer and Visible false from the line
        // above. Each clone must turn both back on.
        var ses = sesModel.Clone() as Series;
        ses.Name = m_lcor.CorpusElementToDisplay(core);
        ses.Visible = true;
        ses.ShowInLegend = true;
        // The Tag holds the item itself. Any non-null Tag marks the series for removal on the next
        // redraw.
        ses.Tag = core;
        cha.Series.Insert(0, ses); // The series need to be inserted back at the start.
        // Items must be distinct, because Dictionary.Add throws on a repeated key.
        dicCoreSes.Add(core, ses);
      }

      foreach (var iter in dicUses)
      {
        // Uses of items cut off by the limit have no series and are skipped.
        if (dicCoreSes.GetValueOrDefault(iter.Key) is Series ses)
        {
          // Points are appended in the order each item's inner dictionary yields its periods.
          foreach (var reccur in iter.Value)
            ses.Points.Add(new SeriesPoint(reccur.Key.AsDisplayable, reccur.Value.AccumulatedCount));
        }
      }
    }

    /// <summary>
    /// Base chart size before DPI scaling. A scaling factor of 1.5 gives 900×750.
    /// </summary>
    private static System.Drawing.Size km_szChart = new(600, 500);

    /// <summary>
    /// All five charts are resized together, so they keep one shared size in the flow panel.
    /// </summary>
    protected override void MakeChartsLarger()
    {
      UiUtils.MakeLarger(chaCounts);
      UiUtils.MakeLarger(chaFolders);
      UiUtils.MakeLarger(chaLabels);
      UiUtils.MakeLarger(chaTopics);
      UiUtils.MakeLarger(chaAuthors);
    }

    protected override void MakeChartsSmaller()
    {
      UiUtils.MakeSmaller(chaCounts);
      UiUtils.MakeSmaller(chaFolders);
      UiUtils.MakeSmaller(chaLabels);
      UiUtils.MakeSmaller(chaTopics);
      UiUtils.MakeSmaller(chaAuthors);
    }

    /// <summary>
    /// Called by the base page. Redrawing is what reapplies label visibility to the counts chart
    /// and to every item series.
    /// </summary>
    protected override void ToggleChartValues()
    {
      // Label visibility is applied only inside ShowData, so toggling it needs a full redraw.
      ShowData();
    }

    /// <summary>
    /// Each data export asks the analyser to compose its table at click time, so it reflects the
    /// current property and resolution. That table goes to ServiceFacade together with a title.
    /// </summary>
    void ExportCountsData()
    {
      var ostr = m_ana.ComposeCountsTable();
      ServiceFacade.ExportSaveText(m_lcor, "Corpus Evolution Counts", ostr);
    }

    void ExportFoldersData()
    {
      var ostr = m_ana.ComposeFolderUsesTable();
      ServiceFacade.ExportSaveText(m_lcor, "Corpus Evolution Folders", ostr);
    }

    void ExportLabelsData()
    {
      var ostr = m_ana.ComposeLabelUsesTable();
      ServiceFacade.ExportSaveText(m_lcor, "Corpus Evolution Labels", ostr);
    }

    void ExportTopicsData()
    {
      var ostr = m_ana.ComposeTopicUsesTable();
      ServiceFacade.ExportSaveText(m_lcor, "Corpus Evolution Topics", ostr);
    }

    void ExportAuthorsData()
    {
      var ostr = m_ana.ComposeAuthorUsesTable();
      ServiceFacade.ExportSaveText(m_lcor, "Corpus Evolution Authors", ostr);
    }

    /// <summary>
    /// Chart exports pass the live control, so they capture the chart exactly as drawn, including
    /// the item limit and value labels.
    /// </summary>
    void ExportCountsChart()
    {
      ServiceFacade.ExportSaveChart(m_lcor, "Corpus Evolution Counts", chaCounts);
    }

    void ExportFoldersChart()
    {
      ServiceFacade.ExportSaveChart(m_lcor, "Corpus Evolution Folders", chaFolders);
    }

    void ExportLabelsChart()
    {
      ServiceFacade.ExportSaveChart(m_lcor, "Corpus Evolution Labels", chaLabels);
    }

    void ExportTopicsChart()
    {
      ServiceFacade.ExportSaveChart(m_lcor, "Corpus Evolution Topics", chaTopics);
    }

    void ExportAuthorsChart()
    {
      ServiceFacade.ExportSaveChart(m_lcor, "Corpus Evolution Authors", chaAuthors);
    }

    private void ecbProperty_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A new date property or resolution goes through RefreshUI, while the item limit only calls
      // ShowData.
      m_ana.DateProperty = (EvolutionDateProperty)ecbProperty.SelectedEnumItem;
      // RefreshUI is used here, not ShowData, because the analyser's settings have changed.
      RefreshUI();
    }

    private void ecbResolution_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The enum item is cast directly. Zero values never reach here, because SetUp filtered them
      // out of the picker.
      m_ana.Resolution = (Eldevia.Basics.DataTypes.TemporalResolution)ecbResolution.SelectedEnumItem;
      RefreshUI();
    }

    private void tscbMaxItems_SelectedIndexChanged(object sender, EventArgs e)
    {
      ShowData();
    }

    /// <summary>
    /// The designer container is disposed only on an explicit dispose. The base class then releases
    /// its own resources.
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
    /// Each item chart has a single series named "(… X)" that serves as the cloning model, plus a
    /// text annotation named annLimit. textAnnotation1 to 4 are placed in chaFolders, chaLabels,
    /// chaTopics and chaAuthors in that order. The counts chart's ten series carry unordered
    /// SeriesIDs, but the code finds them by name.
    /// </summary>
    private void InitializeComponent()
    {
      DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView4 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView5 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
      DevExpress.XtraCharts.TextAnnotation textAnnotation1 = new DevExpress.XtraCharts.TextAnnotation();
      DevExpress.XtraCharts.ChartAnchorPoint chartAnchorPoint1 = new DevExpress.XtraCharts.ChartAnchorPoint();
      DevExpress.XtraCharts.FreePosition freePosition1 = new DevExpress.XtraCharts.FreePosition();
      DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView6 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView1 = new DevExpress.XtraCharts.StackedAreaSeriesView();
      DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
      DevExpress.XtraCharts.TextAnnotation textAnnotation2 = new DevExpress.XtraCharts.TextAnnotation();
      DevExpress.XtraCharts.ChartAnchorPoint chartAnchorPoint2 = new DevExpress.XtraCharts.ChartAnchorPoint();
      DevExpress.XtraCharts.FreePosition freePosition2 = new DevExpress.XtraCharts.FreePosition();
      DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView7 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView2 = new DevExpress.XtraCharts.StackedAreaSeriesView();
      DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
      DevExpress.XtraCharts.TextAnnotation textAnnotation3 = new DevExpress.XtraCharts.TextAnnotation();
      DevExpress.XtraCharts.ChartAnchorPoint chartAnchorPoint3 = new DevExpress.XtraCharts.ChartAnchorPoint();
      DevExpress.XtraCharts.FreePosition freePosition3 = new DevExpress.XtraCharts.FreePosition();
      DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series13 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView8 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView3 = new DevExpress.XtraCharts.StackedAreaSeriesView();
      DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
      DevExpress.XtraCharts.TextAnnotation textAnnotation4 = new DevExpress.XtraCharts.TextAnnotation();
      DevExpress.XtraCharts.ChartAnchorPoint chartAnchorPoint4 = new DevExpress.XtraCharts.ChartAnchorPoint();
      DevExpress.XtraCharts.FreePosition freePosition4 = new DevExpress.XtraCharts.FreePosition();
      DevExpress.XtraCharts.XYDiagram xyDiagram5 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series14 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView9 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView4 = new DevExpress.XtraCharts.StackedAreaSeriesView();
      DevExpress.XtraCharts.ChartTitle chartTitle5 = new DevExpress.XtraCharts.ChartTitle();
      this.label1 = new System.Windows.Forms.Label();
      this.ecbProperty = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.ecbResolution = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
      this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
      this.chaCounts = new DevExpress.XtraCharts.ChartControl();
      this.chaFolders = new DevExpress.XtraCharts.ChartControl();
      this.chaLabels = new DevExpress.XtraCharts.ChartControl();
      this.chaTopics = new DevExpress.XtraCharts.ChartControl();
      this.chaAuthors = new DevExpress.XtraCharts.ChartControl();
      this.tsMain4 = new System.Windows.Forms.ToolStrip();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.tscbMaxItems = new System.Windows.Forms.ToolStripComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
      this.paResults.SuspendLayout();
      this.paMainParameters.SuspendLayout();
      this.flpMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chaCounts)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textAnnotation1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaFolders)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textAnnotation2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaLabels)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textAnnotation3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaTopics)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textAnnotation4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaAuthors)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView4)).BeginInit();
      this.tsMain4.SuspendLayout();
      this.SuspendLayout();
      // 
      // paResults
      // 
      this.paResults.Controls.Add(this.flpMain);
      this.paResults.Controls.SetChildIndex(this.flpMain, 0);
      this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
      // 
      // paMainParameters
      // 
      this.paMainParameters.Controls.Add(this.ecbResolution);
      this.paMainParameters.Controls.Add(this.label2);
      this.paMainParameters.Controls.Add(this.ecbProperty);
      this.paMainParameters.Controls.Add(this.label1);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(7, 4);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(55, 15);
      this.label1.TabIndex = 0;
      this.label1.Text = "Property:";
      // 
      // ecbProperty
      // 
      this.ecbProperty.BackColor = System.Drawing.SystemColors.Window;
      this.ecbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ecbProperty.FormattingEnabled = true;
      this.ecbProperty.Location = new System.Drawing.Point(68, 0);
      this.ecbProperty.Name = "ecbProperty";
      this.ecbProperty.Size = new System.Drawing.Size(120, 23);
      this.ecbProperty.TabIndex = 1;
      this.ecbProperty.SelectedIndexChanged += new System.EventHandler(this.ecbProperty_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(204, 4);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(66, 15);
      this.label2.TabIndex = 2;
      this.label2.Text = "Resolution:";
      // 
      // ecbResolution
      // 
      this.ecbResolution.BackColor = System.Drawing.SystemColors.Window;
      this.ecbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ecbResolution.FormattingEnabled = true;
      this.ecbResolution.Location = new System.Drawing.Point(276, 0);
      this.ecbResolution.Name = "ecbResolution";
      this.ecbResolution.Size = new System.Drawing.Size(80, 23);
      this.ecbResolution.TabIndex = 3;
      this.ecbResolution.SelectedIndexChanged += new System.EventHandler(this.ecbResolution_SelectedIndexChanged);
      // 
      // flpMain
      // 
      this.flpMain.AutoScroll = true;
      this.flpMain.Controls.Add(this.chaCounts);
      this.flpMain.Controls.Add(this.chaFolders);
      this.flpMain.Controls.Add(this.chaLabels);
      this.flpMain.Controls.Add(this.chaTopics);
      this.flpMain.Controls.Add(this.chaAuthors);
      this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flpMain.Location = new System.Drawing.Point(0, 0);
      this.flpMain.Name = "flpMain";
      this.flpMain.Size = new System.Drawing.Size(794, 515);
      this.flpMain.TabIndex = 1;
      // 
      // chaCounts
      // 
      xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
      xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
      xyDiagram1.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
      xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
      this.chaCounts.Diagram = xyDiagram1;
      this.chaCounts.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.chaCounts.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
      this.chaCounts.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
      this.chaCounts.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
      this.chaCounts.Location = new System.Drawing.Point(3, 3);
      this.chaCounts.Name = "chaCounts";
      series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series1.Name = "Document Count";
      series1.SeriesID = 0;
      series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series2.Name = "New Folder Count";
      series2.SeriesID = 9;
      series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series3.Name = "New Label Count";
      series3.SeriesID = 3;
      series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series4.Name = "New Topic Count";
      series4.SeriesID = 4;
      series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series5.Name = "New Author Count";
      series5.SeriesID = 5;
      series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series6.Name = "Accumulated Document Count";
      series6.SeriesID = 2;
      series6.View = lineSeriesView1;
      series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series7.Name = "Accumulated Folder Count";
      series7.SeriesID = 10;
      series7.View = lineSeriesView2;
      series8.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series8.Name = "Accumulated Label Count";
      series8.SeriesID = 6;
      series8.View = lineSeriesView3;
      series9.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series9.Name = "Accumulated Topic Count";
      series9.SeriesID = 7;
      series9.View = lineSeriesView4;
      series10.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series10.Name = "Accumulated Author Count";
      series10.SeriesID = 8;
      series10.View = lineSeriesView5;
      this.chaCounts.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3,
        series4,
        series5,
        series6,
        series7,
        series8,
        series9,
        series10};
      this.chaCounts.Size = new System.Drawing.Size(250, 250);
      this.chaCounts.TabIndex = 1;
      chartTitle1.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
      chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      chartTitle1.Text = "Counts";
      chartTitle1.TitleID = 0;
      this.chaCounts.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle1});
      textAnnotation1.AnchorPoint = chartAnchorPoint1;
      textAnnotation1.AnnotationID = 0;
      textAnnotation1.AutoHeight = true;
      textAnnotation1.AutoWidth = true;
      textAnnotation1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      textAnnotation1.ConnectorStyle = DevExpress.XtraCharts.AnnotationConnectorStyle.None;
      textAnnotation1.Name = "annLimit";
      textAnnotation1.ShapeFillet = 0;
      freePosition1.DockCorner = DevExpress.XtraCharts.DockCorner.None;
      freePosition1.InnerIndents.Top = 8;
      textAnnotation1.ShapePosition = freePosition1;
      textAnnotation1.Text = "(limit)";
      this.chaFolders.AnnotationRepository.AddRange(new DevExpress.XtraCharts.Annotation[] {
        textAnnotation1});
      xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
      xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram2.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
      xyDiagram2.AxisY.Title.Text = "";
      xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
      xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
      this.chaFolders.Diagram = xyDiagram2;
      this.chaFolders.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.chaFolders.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
      this.chaFolders.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
      this.chaFolders.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
      this.chaFolders.Location = new System.Drawing.Point(259, 3);
      this.chaFolders.Name = "chaFolders";
      series11.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series11.Name = "(Folder X)";
      series11.SeriesID = 0;
      series11.ShowInLegend = false;
      series11.View = lineSeriesView6;
      this.chaFolders.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series11};
      stackedAreaSeriesView1.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      this.chaFolders.SeriesTemplate.View = stackedAreaSeriesView1;
      this.chaFolders.Size = new System.Drawing.Size(250, 250);
      this.chaFolders.TabIndex = 6;
      chartTitle2.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
      chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      chartTitle2.Text = "Documents in Folders";
      chartTitle2.TitleID = 0;
      this.chaFolders.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle2});
      textAnnotation2.AnchorPoint = chartAnchorPoint2;
      textAnnotation2.AnnotationID = 0;
      textAnnotation2.AutoHeight = true;
      textAnnotation2.AutoWidth = true;
      textAnnotation2.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      textAnnotation2.ConnectorStyle = DevExpress.XtraCharts.AnnotationConnectorStyle.None;
      textAnnotation2.Name = "annLimit";
      textAnnotation2.ShapeFillet = 0;
      freePosition2.DockCorner = DevExpress.XtraCharts.DockCorner.None;
      textAnnotation2.ShapePosition = freePosition2;
      textAnnotation2.Text = "(limit)";
      this.chaLabels.AnnotationRepository.AddRange(new DevExpress.XtraCharts.Annotation[] {
        textAnnotation2});
      xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
      xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram3.AxisY.NumericScaleOptions.AutoGrid = false;
      xyDiagram3.AxisY.NumericScaleOptions.GridSpacing = 2D;
      xyDiagram3.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
      xyDiagram3.AxisY.Title.Text = "";
      xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
      xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
      this.chaLabels.Diagram = xyDiagram3;
      this.chaLabels.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.chaLabels.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
      this.chaLabels.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
      this.chaLabels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
      this.chaLabels.Location = new System.Drawing.Point(515, 3);
      this.chaLabels.Name = "chaLabels";
      series12.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series12.Name = "(Label X)";
      series12.SeriesID = 0;
      series12.ShowInLegend = false;
      series12.View = lineSeriesView7;
      this.chaLabels.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series12};
      stackedAreaSeriesView2.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      this.chaLabels.SeriesTemplate.View = stackedAreaSeriesView2;
      this.chaLabels.Size = new System.Drawing.Size(250, 250);
      this.chaLabels.TabIndex = 3;
      chartTitle3.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
      chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      chartTitle3.Text = "Documents with Labels";
      chartTitle3.TitleID = 0;
      this.chaLabels.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle3});
      textAnnotation3.AnchorPoint = chartAnchorPoint3;
      textAnnotation3.AnnotationID = 0;
      textAnnotation3.AutoHeight = true;
      textAnnotation3.AutoWidth = true;
      textAnnotation3.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      textAnnotation3.ConnectorStyle = DevExpress.XtraCharts.AnnotationConnectorStyle.None;
      textAnnotation3.Name = "annLimit";
      textAnnotation3.ShapeFillet = 0;
      freePosition3.DockCorner = DevExpress.XtraCharts.DockCorner.None;
      textAnnotation3.ShapePosition = freePosition3;
      textAnnotation3.Text = "(limit)";
      this.chaTopics.AnnotationRepository.AddRange(new DevExpress.XtraCharts.Annotation[] {
        textAnnotation3});
      xyDiagram4.AxisX.Tickmarks.MinorVisible = false;
      xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram4.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
      xyDiagram4.AxisY.Title.Text = "";
      xyDiagram4.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
      xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
      this.chaTopics.Diagram = xyDiagram4;
      this.chaTopics.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.chaTopics.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
      this.chaTopics.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
      this.chaTopics.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
      this.chaTopics.Location = new System.Drawing.Point(3, 259);
      this.chaTopics.Name = "chaTopics";
      series13.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series13.Name = "(Topic X)";
      series13.SeriesID = 0;
      series13.ShowInLegend = false;
      series13.View = lineSeriesView8;
      this.chaTopics.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series13};
      stackedAreaSeriesView3.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      this.chaTopics.SeriesTemplate.View = stackedAreaSeriesView3;
      this.chaTopics.Size = new System.Drawing.Size(250, 250);
      this.chaTopics.TabIndex = 4;
      chartTitle4.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
      chartTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      chartTitle4.Text = "Documents with Topics";
      chartTitle4.TitleID = 0;
      this.chaTopics.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle4});
      textAnnotation4.AnchorPoint = chartAnchorPoint4;
      textAnnotation4.AnnotationID = 0;
      textAnnotation4.AutoHeight = true;
      textAnnotation4.AutoWidth = true;
      textAnnotation4.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      textAnnotation4.ConnectorStyle = DevExpress.XtraCharts.AnnotationConnectorStyle.None;
      textAnnotation4.Name = "annLimit";
      textAnnotation4.ShapeFillet = 0;
      freePosition4.DockCorner = DevExpress.XtraCharts.DockCorner.None;
      textAnnotation4.ShapePosition = freePosition4;
      textAnnotation4.Text = "(limit)";
      this.chaAuthors.AnnotationRepository.AddRange(new DevExpress.XtraCharts.Annotation[] {
        textAnnotation4});
      xyDiagram5.AxisX.Tickmarks.MinorVisible = false;
      xyDiagram5.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram5.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
      xyDiagram5.AxisY.Title.Text = "";
      xyDiagram5.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
      xyDiagram5.AxisY.VisibleInPanesSerializable = "-1";
      this.chaAuthors.Diagram = xyDiagram5;
      this.chaAuthors.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.chaAuthors.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
      this.chaAuthors.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
      this.chaAuthors.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
      this.chaAuthors.Location = new System.Drawing.Point(259, 259);
      this.chaAuthors.Name = "chaAuthors";
      series14.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
      series14.Name = "(Author X)";
      series14.SeriesID = 0;
      series14.ShowInLegend = false;
      series14.View = lineSeriesView9;
      this.chaAuthors.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series14};
      stackedAreaSeriesView4.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      this.chaAuthors.SeriesTemplate.View = stackedAreaSeriesView4;
      this.chaAuthors.Size = new System.Drawing.Size(250, 250);
      this.chaAuthors.TabIndex = 5;
      chartTitle5.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
      chartTitle5.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
      chartTitle5.Text = "Documents of Authors";
      chartTitle5.TitleID = 0;
      this.chaAuthors.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle5});
      // 
      // tsMain4
      // 
      this.tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tscbMaxItems});
      this.tsMain4.Location = new System.Drawing.Point(0, 75);
      this.tsMain4.Name = "tsMain4";
      this.tsMain4.Size = new System.Drawing.Size(800, 25);
      this.tsMain4.TabIndex = 7;
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(64, 22);
      this.toolStripLabel1.Text = "Max items:";
      // 
      // tscbMaxItems
      // 
      this.tscbMaxItems.AutoSize = false;
      this.tscbMaxItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tscbMaxItems.Name = "tscbMaxItems";
      this.tscbMaxItems.Size = new System.Drawing.Size(50, 25);
      this.tscbMaxItems.SelectedIndexChanged += new System.EventHandler(this.tscbMaxItems_SelectedIndexChanged);
      // 
      // PageAnalyserEvolution
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tsMain4);
      this.Name = "PageAnalyserEvolution";
      this.Controls.SetChildIndex(this.tsMain4, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
      this.paResults.ResumeLayout(false);
      this.paMainParameters.ResumeLayout(false);
      this.paMainParameters.PerformLayout();
      this.flpMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaCounts)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textAnnotation1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaFolders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textAnnotation2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaLabels)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textAnnotation3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaTopics)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textAnnotation4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series14)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaAuthors)).EndInit();
      this.tsMain4.ResumeLayout(false);
      this.tsMain4.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Null until SetUp runs. ShowData and every handler that touch it depend on SetUp having been
    /// called first.
    /// </summary>
    private EvolutionAnalyser m_ana;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label2;
    private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbProperty;
    private System.Windows.Forms.Label label1;
    private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbResolution;
    private System.Windows.Forms.FlowLayoutPanel flpMain;
    private DevExpress.XtraCharts.ChartControl chaCounts;
    private DevExpress.XtraCharts.ChartControl chaLabels;
    private DevExpress.XtraCharts.ChartControl chaTopics;
    private DevExpress.XtraCharts.ChartControl chaAuthors;
    private DevExpress.XtraCharts.ChartControl chaFolders;
    private System.Windows.Forms.ToolStrip tsMain4;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    /// <summary>
    /// Its items are the ints 10 to 200 plus the string "all", so SelectedItem must be type-tested
    /// before use.
    /// </summary>
    private System.Windows.Forms.ToolStripComboBox tscbMaxItems;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
  }
}
