/*
 * Lets the user set the parameters of a semantic/lexical collocation analysis of the corpus, and
 * shows the results once a run finishes successfully. The controls write every parameter to a
 * SemanticLexicalCollocationAnalyser that SetUp creates, so SetUp must run before any handler or
 * ShowData touches m_ana. ReloadEnvironmentInfo works the other way: it copies the analyser's
 * reference ontology, context, agent and focus concept back into the pickers. ShowData fills three
 * tabs (ontologies, argumentation models, aggregated), each with count labels and a chart of
 * per-word distance records ordered by SortResults. The export menu saves each tab's text table or
 * chart image.
 */
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.SemanticLexicalCollocation;
using Eldevia.LogosLink.Desktop;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

/// <summary>
/// Page to analyse semantic/lexical collocations among focus concepts in the chosen reference ontology, in all the argumentation models of the corpus, along with the minimum, the average and the maximum distance.
/// A collocation is a pair of occurrences of the two concepts such that the number of intervening words between the pair is no more than a given maximum.
/// </summary>
internal class PageAnalyserSemanticLexicalCollocation : PageAnalyserCorpus
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public PageAnalyserSemanticLexicalCollocation()
    {
        // Must run before the handler is attached, because conpkFocus is created inside
        // InitializeComponent.
        InitializeComponent();
        // This handler is attached in code, unlike the other parameter handlers, which
        // InitializeComponent attaches.
        this.conpkFocus.SelectedConceptChanged += conpkFocus_SelectedConceptChanged;
        // tsMain4 is created hidden, so its separator and the sort-by drop-down are passed to
        // MergeToolStrip rather than shown as a separate strip.
        MergeToolStrip(tsMain4);
        // The focus concept picker is the control that receives focus when the page is shown.
        FocusOnShown = this.conpkFocus;
    }

    /// <summary>
    /// Sets up this instance.
    /// </summary>
    internal override void SetUp(LoadedCorpus lcor)
    {
        // things that belong to us

        m_sb = SortBy.Average;
        // Item texts are set before the drop-down menu is loaded, so the menu and the button
        // caption both use them.
        m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
        m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
        m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";
        // The lambda lets the manager read the current sort method, and SetSortBy is the callback
        // it calls when the user checks another menu item.
        UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);
        new CheckItemSetManagerToolStrip<SortBy>(tsddbuSortBy, () => m_sb, SetSortBy);

        // standard stuff

        SetUp(lcor, "Semantic/Lexical Collocation Analytics", false, false);

        // the export menu

        var iExOntCollData = AddExportCommandGroup("Ontologies", null, null);
        // Each of the three groups pairs a text export of the analyser's table with an image
        // export of the matching tab's chart; the group handle returned above places both
        // commands, and the separator between them, inside that group.
        AddExportCommand("Collocations Data", null, ExportOntologyCollocationsData, iExOntCollData);
        AddExportSeparator(iExOntCollData);
        AddExportCommand("Collocations Chart", null, ExportOntologyCollocationsChart, iExOntCollData);

        var iExArgCollData = AddExportCommandGroup("Argumentation Models", null, null);
        AddExportCommand("Collocations Data", null, ExportArgumentationModelCollocationsData, iExArgCollData);
        AddExportSeparator(iExArgCollData);
        AddExportCommand("Collocations Chart", null, ExportArgumentationModelCollocationsChart, iExArgCollData);

        var iExAggCollData = AddExportCommandGroup("Aggregated", null, null);
        AddExportCommand("Collocations Data", null, ExportAggregatedCollocationsData, iExAggCollData);
        AddExportSeparator(iExAggCollData);
        AddExportCommand("Collocations Chart", null, ExportAggregatedCollocationsChart, iExAggCollData);

        // user interface

        m_ana = new(m_lcor.Corpus);
        // The value must lie between the control's Minimum of 1 and its Maximum, or NumericUpDown
        // throws ArgumentOutOfRangeException.
        this.nudMaxDistance.Value = m_ana.MaxDistance;
        // If an analyser value differs from the checkbox's designer state, CheckedChanged fires;
        // its handler writes the same value back to m_ana and calls RefreshUI.
        this.chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;
        this.chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
        this.chkIncludeCodes.Checked = m_ana.IncludeCodes;
        this.chkIncludeUrls.Checked = m_ana.IncludeUrls;
        this.chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;
        // Clears the designer placeholders, which stay blank until an analysis has been performed.
        this.laOntologiesFocusConceptOccurrenceCount.Text = string.Empty;
        this.laOntologiesCollocationCount.Text = string.Empty;
        this.laOntologyCount.Text = string.Empty;
        this.laArgumentationModelsFocusConceptOccurrenceCount.Text = string.Empty;
        this.laArgumentationModelsCollocationCount.Text = string.Empty;
        this.laArgumentationModelCount.Text = string.Empty;
        this.laAggregatedFocusConceptOccurrenceCount.Text = string.Empty;
        this.laAggregatedCollocationCount.Text = string.Empty;
        // Runs after m_ana is created, since it returns early while the analyser is null.
        ReloadEnvironmentInfo();
    }

    /// <summary>
    /// Gets the base name of the file for the chart image.
    /// </summary>
    protected override string GetBaseImageName() => "Collocation";

    /// <summary>
    /// Gets the analyzer backing to this page, if any.
    /// </summary>
    protected override Analyser? Analyser => m_ana;

    /// <summary>
    /// Sets the sort by method.
    /// </summary>
    void SetSortBy(SortBy sb)
    {
        m_sb = sb;
        // ShowData rather than RefreshUI, because a new sort order rebuilds the charts from the
        // existing results without re-running the analysis.
        ShowData();
    }

    /// <summary>
    /// Checks the current context and ontology allows for analysis execution.
    /// </summary>
    protected override void ReloadEnvironmentInfo()
    {
        // The base class runs first, so its environment checks are done before the pickers are
        // synchronised here.
        base.ReloadEnvironmentInfo();
        // Nothing can be synchronised until SetUp has created the analyser.
        if (m_ana is null)
            return;

        // The picker is rebuilt only when the reference ontology differs from the last one seen;
        // if it becomes null, the picker keeps the previous ontology.
        if (m_ana.ReferenceOntology is not null && m_ana.ReferenceOntology != m_onCurrent)
        {
            // The ontology is remembered before the picker is rebuilt, so later calls with the
            // same ontology skip the rebuild.
            m_onCurrent = m_ana.ReferenceOntology;
            // The picker is loaded from the reference ontology and filtered by the corpus window's
            // concept filter, so only concepts from that ontology can become the focus.
            this.conpkFocus.SetUp(LoadedOntology.FromEmbedded(m_ana.ReferenceOntology, false), m_lcor.CorpusWindow.ConceptFilter, false, null);
        }

        if (m_ana.ReferenceContext is not null && m_ana.ReferenceContext != m_cxCurrent)
        {
            m_cxCurrent = m_ana.ReferenceContext;
            // The agent list comes from the reference context, so a new context replaces the
            // agents offered in the picker.
            this.itpkAgent.SetUp(LoadedContext.FromEmbedded(m_ana.ReferenceContext, false), true, m_ana.ReferenceContext.Agents, null);
        }

        // m_cxCurrent is not cleared here, so the picker keeps its last agent list while disabled.
        this.itpkAgent.Enabled = (m_ana.ReferenceContext is not null);
        // Selections are pushed from the analyser after any rebuild, so a freshly loaded picker
        // shows the analyser's current agent and focus concept.
        this.itpkAgent.SelectedItem = m_ana.Agent;
        this.conpkFocus.SelectedConcept = m_ana.FocusConcept;
    }

    /// <summary>
    /// Refreshes this instance.
    /// </summary>
    protected internal override void RefreshUI()
    {
        // The base refresh runs first; this override only adds the sort-by caption.
        base.RefreshUI();
        // The caption follows the current sort method and changes whenever SetSortBy runs.
        tsddbuSortBy.Text = "Sort by " + m_betSortBy.AllItems[m_sb].Text;
    }

    /// <summary>
    /// Gets the text that describes the secondary parameters in the performed analysis.
    /// </summary>
    protected override string GetSecondaryParametersText()
    {
        // One entry per secondary parameter, joined with "; ", in the same order as the controls
        // in the secondary parameters popup.
        var strs = new string[]
        {
            this.itpkAgent.SelectedItem is null ? this.itpkAgent.Properties.NullText : UiUtils.AgentToDisplay((Agent)this.itpkAgent.SelectedItem, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true),
            (this.chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences"),
            (this.chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers"),
            (this.chkIncludeCodes.Checked ? "Include codes" : "Exclude codes"),
            (this.chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs"),
            (this.chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive")
        };

        // With no agent and all checkboxes clear, the result is "(all agents); Stay within
        // sentences; Exclude numbers; Exclude codes; Exclude URLs; Case insensitive".
        return string.Join("; ", strs);
    }

    /// <summary>
    /// Show the results of the analysis.
    /// </summary>
    protected internal override void ShowData()
    {
        // The base ShowData runs before the status check, so its part of the page is updated even
        // when there are no results yet.
        base.ShowData();
        // The sort-by caption is refreshed here, which keeps it in step after SetSortBy calls
        // ShowData.
        RefreshUI();
        // Before an analysis is performed, labels and charts keep whatever they showed last.
        if (m_ana.Status != AnalyserStatus.FinishedSuccess)
            return;

        // ontologies

        this.laOntologiesFocusConceptOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.OntologyFocusConceptOccurrenceCount);
        // Each count goes through DataConversion.Int32ToTextCount, so all labels on the three tabs
        // are formatted the same way.
        this.laOntologiesCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.OntologyCollocationCount);
        this.laOntologyCount.Text = DataConversion.Int32ToTextCount(m_ana.OntologyCount);

        // Reset before the points are replaced, so a zoom range from earlier results cannot hide
        // the new ones.
        UiUtils.ResetZoomAndScroll(this.chaOntologies);
        // These names must match the series names set in InitializeComponent for every chart.
        var sMinMax = this.chaOntologies.Series["MinMax"];
        var sAverage = this.chaOntologies.Series["Average"];
        // Both series are emptied before any point is added, so a re-sort or re-run replaces the
        // points instead of appending to them.
        sMinMax.Points.Clear();
        sAverage.Points.Clear();
        // Points are added in display order; the diagram is rotated with a reversed argument axis,
        // so the first sorted word appears at the top.
        foreach (var kvp in SortResults(m_ana.OntologyCollocationsByWord))
        {
            // The bar spans the minimum to maximum distance; with min 1 and max 5 it runs from 1
            // to 5.
            sMinMax.Points.AddRangePoint(kvp.Key, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
            // The bubble sits at the average and is sized by the collocation count; average 2.5
            // with 4 collocations shows as "Average: 2.50; Count: 4".
            sAverage.Points.AddBubblePoint(kvp.Key, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
        }

        // argumentation models

        this.laArgumentationModelsFocusConceptOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.ArgumentationModelFocusConceptOccurrenceCount);
        // The argumentation model tab repeats the ontology steps with its own counts, chart and
        // results dictionary.
        this.laArgumentationModelsCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCollocationCount);
        this.laArgumentationModelCount.Text = DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);

        // Each chart keeps its own zoom and scroll, so each one is reset separately.
        UiUtils.ResetZoomAndScroll(this.chaArgumentationModels);
        sMinMax = this.chaArgumentationModels.Series["MinMax"];
        sAverage = this.chaArgumentationModels.Series["Average"];
        sMinMax.Points.Clear();
        sAverage.Points.Clear();
        // Sorting uses the same m_sb for all three tabs, so one menu choice reorders every chart.
        foreach (var kvp in SortResults(m_ana.ArgumentationModelCollocationsByWord))
        {
            sMinMax.Points.AddRangePoint(kvp.Key, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
            sAverage.Points.AddBubblePoint(kvp.Key, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
        }

        // aggregated

        this.laAggregatedFocusConceptOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.AggregatedFocusConceptOccurrenceCount);
        // The aggregated tab has two count labels and no third count, because the aggregated
        // results report no separate source count.
        this.laAggregatedCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.AggregatedCollocationCount);

        UiUtils.ResetZoomAndScroll(this.chaAggregated);
        sMinMax = this.chaAggregated.Series["MinMax"];
        sAverage = this.chaAggregated.Series["Average"];
        sMinMax.Points.Clear();
        sAverage.Points.Clear();
        // The aggregated results are drawn with the same range and bubble pairing as the other two
        // tabs.
        foreach (var kvp in SortResults(m_ana.AggregatedCollocationsByWord))
        {
            sMinMax.Points.AddRangePoint(kvp.Key, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
            sAverage.Points.AddBubblePoint(kvp.Key, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
        }
    }

    /// <summary>
    /// Sorts the results of the analysis according to the sorting criterion.
    /// </summary>
    IEnumerable<KeyValuePair<string, CollocationDistanceRecord>> SortResults(IReadOnlyDictionary<string, CollocationDistanceRecord> dic) =>
        m_sb switch
        {
            SortBy.Word => dic.OrderBy(kvp => kvp.Key),
            SortBy.Count => dic.OrderByDescending(kvp => kvp.Value.CollocationCount).ThenBy(kvp => kvp.Key),
            SortBy.Minimum => dic.OrderBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key),
            SortBy.Average => dic.OrderBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key),
            SortBy.Maximum => dic.OrderBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Key),
            _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb),
        };

    /// <summary>
    /// Exports the ontology collocations data.
    /// </summary>
    void ExportOntologyCollocationsData()
    {
        // The analyser composes the table text; this page only supplies the export title and hands
        // the text to ServiceFacade for saving.
        var str = m_ana.ComposeOntologyCollocationsTable(2);
        ServiceFacade.ExportSaveText(m_lcor, "Ontology Semantic/Lexical Collocations", str);
    }

    /// <summary>
    /// Exports the ontology collocations chart.
    /// </summary>
    void ExportOntologyCollocationsChart() => ServiceFacade.ExportSaveChart(m_lcor, "Ontology Semantic/Lexical Collocations", this.chaOntologies);

    /// <summary>
    /// Exports the argumentation model collocations data.
    /// </summary>
    void ExportArgumentationModelCollocationsData()
    {
        // Same flow as the ontology export, but with the table composed from the argumentation
        // model results.
        var str = m_ana.ComposeArgumentationModelCollocationsTable(2);
        ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Semantic/Lexical Collocations", str);
    }

    /// <summary>
    /// Exports the argumentation model collocations chart.
    /// </summary>
    void ExportArgumentationModelCollocationsChart() => ServiceFacade.ExportSaveChart(m_lcor, "Argumentation Model Semantic/Lexical Collocations", this.chaArgumentationModels);

    /// <summary>
    /// Exports the aggregated collocations data.
    /// </summary>
    void ExportAggregatedCollocationsData()
    {
        // Same flow again, with the table composed from the aggregated results.
        var str = m_ana.ComposeAggregatedCollocationsTable(2);
        ServiceFacade.ExportSaveText(m_lcor, "Aggregated Semantic/Lexical Collocations", str);
    }

    /// <summary>
    /// Exports the aggregated collocations chart.
    /// </summary>
    void ExportAggregatedCollocationsChart() => ServiceFacade.ExportSaveChart(m_lcor, "Aggregated Semantic/Lexical Collocations", this.chaAggregated);

    /// <summary>
    /// Handles the SelectedConceptChanged event of the conpkFocus control.
    /// </summary>
    void conpkFocus_SelectedConceptChanged(object? sender, EventArgs e)
    {
        // Parameter handlers only update the analyser and the UI; results are recomputed only when
        // the analysis is run again.
        m_ana.FocusConcept = this.conpkFocus.SelectedConcept;
        // RefreshUI lets the page update its controls to match the changed parameter; the charts
        // keep the last results until the analysis runs again.
        RefreshUI();
    }

    /// <summary>
    /// Handles the ValueChanged event of the nudMaxDistance control.
    /// </summary>
    void nudMaxDistance_ValueChanged(object? sender, EventArgs e)
    {
        // The control has no decimal places, so the conversion does not lose anything.
        m_ana.MaxDistance = Convert.ToInt32(this.nudMaxDistance.Value);
        // The control's value is a decimal, so it is converted to the int that the analyser's
        // MaxDistance property takes.
        RefreshUI();
    }

    /// <summary>
    /// Handles the EditValueChanged event of the itpkAgent control.
    /// </summary>
    void itpkAgent_EditValueChanged(object? sender, EventArgs e)
    {
        // A null selection is shown with the picker's null text, "(all agents)".
        m_ana.Agent = (Agent?)this.itpkAgent.SelectedItem;
        // The cast allows null, which stands for no agent filter.
        RefreshUI();
    }

    /// <summary>
    /// Handles the CheckedChanged event of the chkCrossOverSentenceBoundaries control.
    /// </summary>
    void chkCrossOverSentenceBoundaries_CheckedChanged(object? sender, EventArgs e)
    {
        // Every checkbox handler follows this pattern: copy the Checked state into the matching
        // analyser property, then refresh the UI.
        m_ana.CrossOverSentenceBoundaries = this.chkCrossOverSentenceBoundaries.Checked;
        RefreshUI();
    }

    /// <summary>
    /// Handles the CheckedChanged event of the chkIncludeNumbers control.
    /// </summary>
    void chkIncludeNumbers_CheckedChanged(object? sender, EventArgs e)
    {
        // Numbers are filtered by the analyser when it runs; changing this box alone does not
        // change the charts.
        m_ana.IncludeNumbers = this.chkIncludeNumbers.Checked;
        RefreshUI();
    }

    /// <summary>
    /// Handles the CheckedChanged event of the chkIncludeCodes control.
    /// </summary>
    void chkIncludeCodes_CheckedChanged(object? sender, EventArgs e)
    {
        m_ana.IncludeCodes = this.chkIncludeCodes.Checked;
        // Same pattern for codes; the designer clears TabStop on this box and on the URL box.
        RefreshUI();
    }

    /// <summary>
    /// Handles the CheckedChanged event of the chkIncludeUrls control.
    /// </summary>
    void chkIncludeUrls_CheckedChanged(object? sender, EventArgs e)
    {
        m_ana.IncludeUrls = this.chkIncludeUrls.Checked;
        // Same pattern for URLs.
        RefreshUI();
    }

    /// <summary>
    /// Handles the CheckedChanged event of the chkIsCaseSensitive control.
    /// </summary>
    void chkIsCaseSensitive_CheckedChanged(object? sender, EventArgs e)
    {
        m_ana.IsCaseSensitive = this.chkIsCaseSensitive.Checked;
        // Case sensitivity takes effect at the next run, like the other parameters.
        RefreshUI();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components stays null unless the designer adds container-owned components.
        if (disposing && (components is not null))
            components.Dispose();
        // The base Dispose is always called, whether or not components were disposed here.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the page's own controls and adds them to the panels and popup inherited from the base
    /// page (pupSecondaryParameters, paResults, paMainParameters), which must already exist. All
    /// three charts are set up the same way: a rotated XY diagram whose argument axis is reversed
    /// and scrollable, a range bar series named MinMax and a bubble series named Average. ShowData
    /// looks up both series by name in each chart, so renaming one here breaks that lookup. Event
    /// handlers for nudMaxDistance and the checkboxes are attached after their initial values are
    /// set, so those initial values raise no events.
    /// </summary>
    void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserSemanticLexicalCollocation));
        XYDiagram xYDiagram = new DevExpress.XtraCharts.XYDiagram();
        Series ontMinMax = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
        Series ontAverage = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView3 = new DevExpress.XtraCharts.BubbleSeriesView();
        XYDiagram xYDiagram2 = new DevExpress.XtraCharts.XYDiagram();
        Series argMinMax = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView2 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
        Series argAverage = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView5 = new DevExpress.XtraCharts.BubbleSeriesView();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView6 = new DevExpress.XtraCharts.BubbleSeriesView();
        XYDiagram xYDiagram3 = new DevExpress.XtraCharts.XYDiagram();
        Series aggMinMax = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView3 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
        Series aggAverage = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView8 = new DevExpress.XtraCharts.BubbleSeriesView();
        DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView9 = new DevExpress.XtraCharts.BubbleSeriesView();
        chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
        chkIncludeCodes = new System.Windows.Forms.CheckBox();
        chkIncludeNumbers = new System.Windows.Forms.CheckBox();
        chkCrossOverSentenceBoundaries = new System.Windows.Forms.CheckBox();
        tsMain4 = new System.Windows.Forms.ToolStrip();
        toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
        tsmuSortByWord = new System.Windows.Forms.ToolStripMenuItem();
        toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        tsmuSortByCount = new System.Windows.Forms.ToolStripMenuItem();
        tsmuSortByMinimum = new System.Windows.Forms.ToolStripMenuItem();
        tsmuSortByAverage = new System.Windows.Forms.ToolStripMenuItem();
        tsmuSortByMaximum = new System.Windows.Forms.ToolStripMenuItem();
        itpkAgent = new Controls.ItemPicker();
        conpkFocus = new ConceptPicker();
        nudMaxDistance = new System.Windows.Forms.NumericUpDown();
        label2 = new System.Windows.Forms.Label();
        label1 = new System.Windows.Forms.Label();
        tabMain = new System.Windows.Forms.TabControl();
        tapOntologies = new System.Windows.Forms.TabPage();
        paOntologies = new System.Windows.Forms.Panel();
        laOntologiesCollocationCount = new System.Windows.Forms.Label();
        label5 = new System.Windows.Forms.Label();
        laOntologiesFocusConceptOccurrenceCount = new System.Windows.Forms.Label();
        label6 = new System.Windows.Forms.Label();
        chaOntologies = new ChartControl();
        label4 = new System.Windows.Forms.Label();
        laOntologyCount = new System.Windows.Forms.Label();
        tapArgumentationModels = new System.Windows.Forms.TabPage();
        paArgumentationModels = new System.Windows.Forms.Panel();
        laArgumentationModelsCollocationCount = new System.Windows.Forms.Label();
        label8 = new System.Windows.Forms.Label();
        laArgumentationModelsFocusConceptOccurrenceCount = new System.Windows.Forms.Label();
        label10 = new System.Windows.Forms.Label();
        chaArgumentationModels = new ChartControl();
        label3 = new System.Windows.Forms.Label();
        laArgumentationModelCount = new System.Windows.Forms.Label();
        tapAggregated = new System.Windows.Forms.TabPage();
        paAggregated = new System.Windows.Forms.Panel();
        laAggregatedCollocationCount = new System.Windows.Forms.Label();
        label9 = new System.Windows.Forms.Label();
        laAggregatedFocusConceptOccurrenceCount = new System.Windows.Forms.Label();
        label12 = new System.Windows.Forms.Label();
        chaAggregated = new ChartControl();
        chkIncludeUrls = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).BeginInit();
        pupSecondaryParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(bmanMain)).BeginInit();
        paResults.SuspendLayout();
        paMainParameters.SuspendLayout();
        tsMain4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(itpkAgent.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(nudMaxDistance)).BeginInit();
        tabMain.SuspendLayout();
        tapOntologies.SuspendLayout();
        paOntologies.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(chaOntologies)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xYDiagram)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ontMinMax)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ontAverage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView3)).BeginInit();
        tapArgumentationModels.SuspendLayout();
        paArgumentationModels.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(chaArgumentationModels)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xYDiagram2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(argMinMax)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(argAverage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView6)).BeginInit();
        tapAggregated.SuspendLayout();
        paAggregated.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(chaAggregated)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xYDiagram3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(aggMinMax)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(aggAverage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView8)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView9)).BeginInit();
        base.SuspendLayout();
        // 
        // pupSecondaryParameters
        // 
        pupSecondaryParameters.Controls.Add(chkIncludeUrls);
        pupSecondaryParameters.Controls.Add(itpkAgent);
        pupSecondaryParameters.Controls.Add(chkIsCaseSensitive);
        pupSecondaryParameters.Controls.Add(chkIncludeCodes);
        pupSecondaryParameters.Controls.Add(chkIncludeNumbers);
        pupSecondaryParameters.Controls.Add(chkCrossOverSentenceBoundaries);
        pupSecondaryParameters.Size = new System.Drawing.Size(185, 143);
        // 
        // paResults
        // 
        paResults.Controls.Add(tabMain);
        paResults.Controls.SetChildIndex(tabMain, 0);
        paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
        // 
        // paMainParameters
        // 
        paMainParameters.Controls.Add(conpkFocus);
        paMainParameters.Controls.Add(nudMaxDistance);
        paMainParameters.Controls.Add(label2);
        paMainParameters.Controls.Add(label1);
        // 
        // chkIsCaseSensitive
        // 
        chkIsCaseSensitive.AutoSize = true;
        chkIsCaseSensitive.Location = new System.Drawing.Point(3, 121);
        chkIsCaseSensitive.Name = "chkIsCaseSensitive";
        chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
        chkIsCaseSensitive.TabIndex = 5;
        chkIsCaseSensitive.Text = "Case sensitive";
        chkIsCaseSensitive.UseVisualStyleBackColor = true;
        chkIsCaseSensitive.CheckedChanged += chkIsCaseSensitive_CheckedChanged;
        // 
        // chkIncludeCodes
        // 
        chkIncludeCodes.AutoSize = true;
        chkIncludeCodes.Location = new System.Drawing.Point(3, 75);
        chkIncludeCodes.Name = "chkIncludeCodes";
        chkIncludeCodes.Size = new System.Drawing.Size(92, 17);
        chkIncludeCodes.TabIndex = 3;
        chkIncludeCodes.TabStop = false;
        chkIncludeCodes.Text = "Include codes";
        chkIncludeCodes.UseVisualStyleBackColor = true;
        chkIncludeCodes.CheckedChanged += chkIncludeCodes_CheckedChanged;
        // 
        // chkIncludeNumbers
        // 
        chkIncludeNumbers.AutoSize = true;
        chkIncludeNumbers.Location = new System.Drawing.Point(3, 52);
        chkIncludeNumbers.Name = "chkIncludeNumbers";
        chkIncludeNumbers.Size = new System.Drawing.Size(105, 17);
        chkIncludeNumbers.TabIndex = 2;
        chkIncludeNumbers.Text = "Include numbers";
        chkIncludeNumbers.UseVisualStyleBackColor = true;
        chkIncludeNumbers.CheckedChanged += chkIncludeNumbers_CheckedChanged;
        // 
        // chkCrossOverSentenceBoundaries
        // 
        chkCrossOverSentenceBoundaries.AutoSize = true;
        chkCrossOverSentenceBoundaries.Location = new System.Drawing.Point(3, 29);
        chkCrossOverSentenceBoundaries.Name = "chkCrossOverSentenceBoundaries";
        chkCrossOverSentenceBoundaries.Size = new System.Drawing.Size(181, 17);
        chkCrossOverSentenceBoundaries.TabIndex = 1;
        chkCrossOverSentenceBoundaries.Text = "Cross over sentence boundaries";
        chkCrossOverSentenceBoundaries.UseVisualStyleBackColor = true;
        chkCrossOverSentenceBoundaries.CheckedChanged += chkCrossOverSentenceBoundaries_CheckedChanged;
        // 
        // tsMain4
        // 
        tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsddbuSortBy });
        tsMain4.Location = new System.Drawing.Point(0, 75);
        tsMain4.Name = "tsMain4";
        tsMain4.Size = new System.Drawing.Size(800, 25);
        tsMain4.TabIndex = 8;
        tsMain4.Visible = false;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // tsddbuSortBy
        // 
        tsddbuSortBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        tsddbuSortBy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmuSortByWord, toolStripSeparator2, tsmuSortByCount, tsmuSortByMinimum, tsmuSortByAverage, tsmuSortByMaximum });
        tsddbuSortBy.Image = (System.Drawing.Image)resources.GetObject("tsddbuSortBy.Image");
        tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
        tsddbuSortBy.Name = "tsddbuSortBy";
        tsddbuSortBy.Size = new System.Drawing.Size(99, 22);
        tsddbuSortBy.Text = "(tsddbuSortBy)";
        // 
        // tsmuSortByWord
        // 
        tsmuSortByWord.Name = "tsmuSortByWord";
        tsmuSortByWord.Size = new System.Drawing.Size(176, 22);
        tsmuSortByWord.Text = "Word";
        // 
        // toolStripSeparator2
        // 
        toolStripSeparator2.Name = "toolStripSeparator2";
        toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
        // 
        // tsmuSortByCount
        // 
        tsmuSortByCount.Name = "tsmuSortByCount";
        tsmuSortByCount.Size = new System.Drawing.Size(176, 22);
        tsmuSortByCount.Text = "Count";
        // 
        // tsmuSortByMinimum
        // 
        tsmuSortByMinimum.Name = "tsmuSortByMinimum";
        tsmuSortByMinimum.Size = new System.Drawing.Size(176, 22);
        tsmuSortByMinimum.Text = "Minimum Distance";
        // 
        // tsmuSortByAverage
        // 
        tsmuSortByAverage.Name = "tsmuSortByAverage";
        tsmuSortByAverage.Size = new System.Drawing.Size(176, 22);
        tsmuSortByAverage.Text = "Average Distance";
        // 
        // tsmuSortByMaximum
        // 
        tsmuSortByMaximum.Name = "tsmuSortByMaximum";
        tsmuSortByMaximum.Size = new System.Drawing.Size(176, 22);
        tsmuSortByMaximum.Text = "Maximum Distance";
        // 
        // itpkAgent
        // 
        itpkAgent.Location = new System.Drawing.Point(3, 3);
        itpkAgent.MenuManager = bmanMain;
        itpkAgent.Name = "itpkAgent";
        itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        itpkAgent.Properties.NullText = "(all agents)";
        itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
        itpkAgent.Size = new System.Drawing.Size(150, 20);
        itpkAgent.TabIndex = 0;
        itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
        // 
        // conpkFocus
        // 
        conpkFocus.Location = new System.Drawing.Point(50, 0);
        conpkFocus.Name = "conpkFocus";
        conpkFocus.Size = new System.Drawing.Size(201, 23);
        conpkFocus.TabIndex = 5;
        // 
        // nudMaxDistance
        // 
        nudMaxDistance.Location = new System.Drawing.Point(353, 0);
        nudMaxDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        nudMaxDistance.Name = "nudMaxDistance";
        nudMaxDistance.Size = new System.Drawing.Size(40, 23);
        nudMaxDistance.TabIndex = 7;
        nudMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        nudMaxDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
        nudMaxDistance.ValueChanged += nudMaxDistance_ValueChanged;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(3, 3);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(41, 15);
        label2.TabIndex = 4;
        label2.Text = "Focus:";
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(267, 3);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(79, 15);
        label1.TabIndex = 6;
        label1.Text = "Max distance:";
        // 
        // tabMain
        // 
        tabMain.Controls.Add(tapOntologies);
        tabMain.Controls.Add(tapArgumentationModels);
        tabMain.Controls.Add(tapAggregated);
        tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tabMain.Location = new System.Drawing.Point(0, 0);
        tabMain.Name = "tabMain";
        tabMain.SelectedIndex = 0;
        tabMain.Size = new System.Drawing.Size(794, 515);
        tabMain.TabIndex = 0;
        // 
        // tapOntologies
        // 
        tapOntologies.Controls.Add(paOntologies);
        tapOntologies.Location = new System.Drawing.Point(4, 24);
        tapOntologies.Name = "tapOntologies";
        tapOntologies.Padding = new System.Windows.Forms.Padding(3);
        tapOntologies.Size = new System.Drawing.Size(786, 487);
        tapOntologies.TabIndex = 0;
        tapOntologies.Text = "Ontologies";
        tapOntologies.UseVisualStyleBackColor = true;
        // 
        // paOntologies
        // 
        paOntologies.Controls.Add(laOntologiesCollocationCount);
        paOntologies.Controls.Add(label5);
        paOntologies.Controls.Add(laOntologiesFocusConceptOccurrenceCount);
        paOntologies.Controls.Add(label6);
        paOntologies.Controls.Add(chaOntologies);
        paOntologies.Controls.Add(label4);
        paOntologies.Controls.Add(laOntologyCount);
        paOntologies.Dock = System.Windows.Forms.DockStyle.Fill;
        paOntologies.Location = new System.Drawing.Point(3, 3);
        paOntologies.Name = "paOntologies";
        paOntologies.Size = new System.Drawing.Size(780, 481);
        paOntologies.TabIndex = 0;
        // 
        // laOntologiesCollocationCount
        // 
        laOntologiesCollocationCount.AutoSize = true;
        laOntologiesCollocationCount.Location = new System.Drawing.Point(356, 0);
        laOntologiesCollocationCount.Name = "laOntologiesCollocationCount";
        laOntologiesCollocationCount.Size = new System.Drawing.Size(37, 15);
        laOntologiesCollocationCount.TabIndex = 7;
        laOntologiesCollocationCount.Text = "35027";
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(3, 0);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(183, 15);
        label5.TabIndex = 4;
        label5.Text = "Focus concept occurrence count:";
        // 
        // laOntologiesFocusConceptOccurrenceCount
        // 
        laOntologiesFocusConceptOccurrenceCount.AutoSize = true;
        laOntologiesFocusConceptOccurrenceCount.Location = new System.Drawing.Point(192, 0);
        laOntologiesFocusConceptOccurrenceCount.Name = "laOntologiesFocusConceptOccurrenceCount";
        laOntologiesFocusConceptOccurrenceCount.Size = new System.Drawing.Size(37, 15);
        laOntologiesFocusConceptOccurrenceCount.TabIndex = 5;
        laOntologiesFocusConceptOccurrenceCount.Text = "35027";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new System.Drawing.Point(245, 0);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(105, 15);
        label6.TabIndex = 6;
        label6.Text = "Collocation count:";
        // 
        // chaOntologies
        // 
        chaOntologies.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        xYDiagram.AxisX.Reverse = true;
        xYDiagram.AxisX.Tickmarks.MinorVisible = false;
        xYDiagram.AxisX.VisibleInPanesSerializable = "-1";
        xYDiagram.AxisX.WholeRange.AutoSideMargins = false;
        xYDiagram.AxisX.WholeRange.EndSideMargin = 0.5D;
        xYDiagram.AxisX.WholeRange.StartSideMargin = 0.5D;
        xYDiagram.AxisY.NumericScaleOptions.AutoGrid = false;
        xYDiagram.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        xYDiagram.AxisY.Title.Text = "Distance";
        xYDiagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xYDiagram.AxisY.VisibleInPanesSerializable = "-1";
        xYDiagram.EnableAxisXScrolling = true;
        xYDiagram.EnableAxisXZooming = true;
        xYDiagram.Rotated = true;
        chaOntologies.Diagram = xYDiagram;
        chaOntologies.Legend.LegendID = -1;
        chaOntologies.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        chaOntologies.Location = new System.Drawing.Point(0, 18);
        chaOntologies.Name = "chaOntologies";
        ontMinMax.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
        ontMinMax.Name = "MinMax";
        ontMinMax.SeriesID = 1;
        overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb(184, 204, 228);
        ontMinMax.View = overlappedRangeBarSeriesView1;
        ontAverage.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        ontAverage.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
        ontAverage.Name = "Average";
        ontAverage.SeriesID = 0;
        bubbleSeriesView2.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
        ontAverage.View = bubbleSeriesView2;
        chaOntologies.SeriesSerializable = new Series[] { ontMinMax, ontAverage };
        chaOntologies.SeriesTemplate.View = bubbleSeriesView3;
        chaOntologies.Size = new System.Drawing.Size(780, 463);
        chaOntologies.TabIndex = 2;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(409, 0);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(43, 15);
        label4.TabIndex = 0;
        label4.Text = "Count:";
        // 
        // laOntologyCount
        // 
        laOntologyCount.AutoSize = true;
        laOntologyCount.Location = new System.Drawing.Point(458, 0);
        laOntologyCount.Name = "laOntologyCount";
        laOntologyCount.Size = new System.Drawing.Size(57, 15);
        laOntologyCount.TabIndex = 1;
        laOntologyCount.Text = "(laCount)";
        // 
        // tapArgumentationModels
        // 
        tapArgumentationModels.Controls.Add(paArgumentationModels);
        tapArgumentationModels.Location = new System.Drawing.Point(4, 24);
        tapArgumentationModels.Name = "tapArgumentationModels";
        tapArgumentationModels.Padding = new System.Windows.Forms.Padding(3);
        tapArgumentationModels.Size = new System.Drawing.Size(786, 487);
        tapArgumentationModels.TabIndex = 1;
        tapArgumentationModels.Text = "Argumentation models";
        tapArgumentationModels.UseVisualStyleBackColor = true;
        // 
        // paArgumentationModels
        // 
        paArgumentationModels.Controls.Add(laArgumentationModelsCollocationCount);
        paArgumentationModels.Controls.Add(label8);
        paArgumentationModels.Controls.Add(laArgumentationModelsFocusConceptOccurrenceCount);
        paArgumentationModels.Controls.Add(label10);
        paArgumentationModels.Controls.Add(chaArgumentationModels);
        paArgumentationModels.Controls.Add(label3);
        paArgumentationModels.Controls.Add(laArgumentationModelCount);
        paArgumentationModels.Dock = System.Windows.Forms.DockStyle.Fill;
        paArgumentationModels.Location = new System.Drawing.Point(3, 3);
        paArgumentationModels.Name = "paArgumentationModels";
        paArgumentationModels.Size = new System.Drawing.Size(780, 481);
        paArgumentationModels.TabIndex = 0;
        // 
        // laArgumentationModelsCollocationCount
        // 
        laArgumentationModelsCollocationCount.AutoSize = true;
        laArgumentationModelsCollocationCount.Location = new System.Drawing.Point(356, 0);
        laArgumentationModelsCollocationCount.Name = "laArgumentationModelsCollocationCount";
        laArgumentationModelsCollocationCount.Size = new System.Drawing.Size(37, 15);
        laArgumentationModelsCollocationCount.TabIndex = 11;
        laArgumentationModelsCollocationCount.Text = "35027";
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.Location = new System.Drawing.Point(3, 0);
        label8.Name = "label8";
        label8.Size = new System.Drawing.Size(183, 15);
        label8.TabIndex = 8;
        label8.Text = "Focus concept occurrence count:";
        // 
        // laArgumentationModelsFocusConceptOccurrenceCount
        // 
        laArgumentationModelsFocusConceptOccurrenceCount.AutoSize = true;
        laArgumentationModelsFocusConceptOccurrenceCount.Location = new System.Drawing.Point(192, 0);
        laArgumentationModelsFocusConceptOccurrenceCount.Name = "laArgumentationModelsFocusConceptOccurrenceCount";
        laArgumentationModelsFocusConceptOccurrenceCount.Size = new System.Drawing.Size(37, 15);
        laArgumentationModelsFocusConceptOccurrenceCount.TabIndex = 9;
        laArgumentationModelsFocusConceptOccurrenceCount.Text = "35027";
        // 
        // label10
        // 
        label10.AutoSize = true;
        label10.Location = new System.Drawing.Point(245, 0);
        label10.Name = "label10";
        label10.Size = new System.Drawing.Size(105, 15);
        label10.TabIndex = 10;
        label10.Text = "Collocation count:";
        // 
        // chaArgumentationModels
        // 
        chaArgumentationModels.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        xYDiagram2.AxisX.Reverse = true;
        xYDiagram2.AxisX.Tickmarks.MinorVisible = false;
        xYDiagram2.AxisX.VisibleInPanesSerializable = "-1";
        xYDiagram2.AxisX.WholeRange.AutoSideMargins = false;
        xYDiagram2.AxisX.WholeRange.EndSideMargin = 0.5D;
        xYDiagram2.AxisX.WholeRange.StartSideMargin = 0.5D;
        xYDiagram2.AxisY.NumericScaleOptions.AutoGrid = false;
        xYDiagram2.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        xYDiagram2.AxisY.Title.Text = "Distance";
        xYDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xYDiagram2.AxisY.VisibleInPanesSerializable = "-1";
        xYDiagram2.EnableAxisXScrolling = true;
        xYDiagram2.EnableAxisXZooming = true;
        xYDiagram2.Rotated = true;
        chaArgumentationModels.Diagram = xYDiagram2;
        chaArgumentationModels.Legend.LegendID = -1;
        chaArgumentationModels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        chaArgumentationModels.Location = new System.Drawing.Point(0, 18);
        chaArgumentationModels.Name = "chaArgumentationModels";
        argMinMax.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
        argMinMax.Name = "MinMax";
        argMinMax.SeriesID = 1;
        overlappedRangeBarSeriesView2.Color = System.Drawing.Color.FromArgb(184, 204, 228);
        argMinMax.View = overlappedRangeBarSeriesView2;
        argAverage.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        argAverage.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
        argAverage.Name = "Average";
        argAverage.SeriesID = 0;
        bubbleSeriesView5.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
        argAverage.View = bubbleSeriesView5;
        chaArgumentationModels.SeriesSerializable = new Series[] { argMinMax, argAverage };
        chaArgumentationModels.SeriesTemplate.View = bubbleSeriesView6;
        chaArgumentationModels.Size = new System.Drawing.Size(780, 463);
        chaArgumentationModels.TabIndex = 2;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(409, 0);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(43, 15);
        label3.TabIndex = 0;
        label3.Text = "Count:";
        // 
        // laArgumentationModelCount
        // 
        laArgumentationModelCount.AutoSize = true;
        laArgumentationModelCount.Location = new System.Drawing.Point(458, 0);
        laArgumentationModelCount.Name = "laArgumentationModelCount";
        laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
        laArgumentationModelCount.TabIndex = 1;
        laArgumentationModelCount.Text = "(laCount)";
        // 
        // tapAggregated
        // 
        tapAggregated.Controls.Add(paAggregated);
        tapAggregated.Location = new System.Drawing.Point(4, 24);
        tapAggregated.Name = "tapAggregated";
        tapAggregated.Padding = new System.Windows.Forms.Padding(3);
        tapAggregated.Size = new System.Drawing.Size(786, 487);
        tapAggregated.TabIndex = 2;
        tapAggregated.Text = "Aggregated";
        tapAggregated.UseVisualStyleBackColor = true;
        // 
        // paAggregated
        // 
        paAggregated.Controls.Add(laAggregatedCollocationCount);
        paAggregated.Controls.Add(label9);
        paAggregated.Controls.Add(laAggregatedFocusConceptOccurrenceCount);
        paAggregated.Controls.Add(label12);
        paAggregated.Controls.Add(chaAggregated);
        paAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
        paAggregated.Location = new System.Drawing.Point(3, 3);
        paAggregated.Name = "paAggregated";
        paAggregated.Size = new System.Drawing.Size(780, 481);
        paAggregated.TabIndex = 0;
        // 
        // laAggregatedCollocationCount
        // 
        laAggregatedCollocationCount.AutoSize = true;
        laAggregatedCollocationCount.Location = new System.Drawing.Point(356, 0);
        laAggregatedCollocationCount.Name = "laAggregatedCollocationCount";
        laAggregatedCollocationCount.Size = new System.Drawing.Size(37, 15);
        laAggregatedCollocationCount.TabIndex = 7;
        laAggregatedCollocationCount.Text = "35027";
        // 
        // label9
        // 
        label9.AutoSize = true;
        label9.Location = new System.Drawing.Point(3, 0);
        label9.Name = "label9";
        label9.Size = new System.Drawing.Size(183, 15);
        label9.TabIndex = 4;
        label9.Text = "Focus concept occurrence count:";
        // 
        // laAggregatedFocusConceptOccurrenceCount
        // 
        laAggregatedFocusConceptOccurrenceCount.AutoSize = true;
        laAggregatedFocusConceptOccurrenceCount.Location = new System.Drawing.Point(192, 0);
        laAggregatedFocusConceptOccurrenceCount.Name = "laAggregatedFocusConceptOccurrenceCount";
        laAggregatedFocusConceptOccurrenceCount.Size = new System.Drawing.Size(37, 15);
        laAggregatedFocusConceptOccurrenceCount.TabIndex = 5;
        laAggregatedFocusConceptOccurrenceCount.Text = "35027";
        // 
        // label12
        // 
        label12.AutoSize = true;
        label12.Location = new System.Drawing.Point(245, 0);
        label12.Name = "label12";
        label12.Size = new System.Drawing.Size(105, 15);
        label12.TabIndex = 6;
        label12.Text = "Collocation count:";
        // 
        // chaAggregated
        // 
        chaAggregated.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        xYDiagram3.AxisX.Reverse = true;
        xYDiagram3.AxisX.Tickmarks.MinorVisible = false;
        xYDiagram3.AxisX.VisibleInPanesSerializable = "-1";
        xYDiagram3.AxisX.WholeRange.AutoSideMargins = false;
        xYDiagram3.AxisX.WholeRange.EndSideMargin = 0.5D;
        xYDiagram3.AxisX.WholeRange.StartSideMargin = 0.5D;
        xYDiagram3.AxisY.NumericScaleOptions.AutoGrid = false;
        xYDiagram3.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        xYDiagram3.AxisY.Title.Text = "Distance";
        xYDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xYDiagram3.AxisY.VisibleInPanesSerializable = "-1";
        xYDiagram3.EnableAxisXScrolling = true;
        xYDiagram3.EnableAxisXZooming = true;
        xYDiagram3.Rotated = true;
        chaAggregated.Diagram = xYDiagram3;
        chaAggregated.Legend.LegendID = -1;
        chaAggregated.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        chaAggregated.Location = new System.Drawing.Point(0, 18);
        chaAggregated.Name = "chaAggregated";
        aggMinMax.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
        aggMinMax.Name = "MinMax";
        aggMinMax.SeriesID = 1;
        overlappedRangeBarSeriesView3.Color = System.Drawing.Color.FromArgb(184, 204, 228);
        aggMinMax.View = overlappedRangeBarSeriesView3;
        aggAverage.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        aggAverage.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
        aggAverage.Name = "Average";
        aggAverage.SeriesID = 0;
        bubbleSeriesView8.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
        aggAverage.View = bubbleSeriesView8;
        chaAggregated.SeriesSerializable = new Series[] { aggMinMax, aggAverage };
        chaAggregated.SeriesTemplate.View = bubbleSeriesView9;
        chaAggregated.Size = new System.Drawing.Size(780, 463);
        chaAggregated.TabIndex = 2;
        // 
        // chkIncludeUrls
        // 
        chkIncludeUrls.AutoSize = true;
        chkIncludeUrls.Location = new System.Drawing.Point(3, 98);
        chkIncludeUrls.Name = "chkIncludeUrls";
        chkIncludeUrls.Size = new System.Drawing.Size(88, 17);
        chkIncludeUrls.TabIndex = 4;
        chkIncludeUrls.TabStop = false;
        chkIncludeUrls.Text = "Include URLs";
        chkIncludeUrls.UseVisualStyleBackColor = true;
        chkIncludeUrls.CheckedChanged += chkIncludeUrls_CheckedChanged;
        // 
        // PageAnalyserSemanticLexicalCollocation
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tsMain4);
        Name = "PageAnalyserSemanticLexicalCollocation";
        Controls.SetChildIndex(tsMain4, 0);
        ((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).EndInit();
        pupSecondaryParameters.ResumeLayout(false);
        pupSecondaryParameters.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(bmanMain)).EndInit();
        paResults.ResumeLayout(false);
        paMainParameters.ResumeLayout(false);
        paMainParameters.PerformLayout();
        tsMain4.ResumeLayout(false);
        tsMain4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(itpkAgent.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(nudMaxDistance)).EndInit();
        tabMain.ResumeLayout(false);
        tapOntologies.ResumeLayout(false);
        paOntologies.ResumeLayout(false);
        paOntologies.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(xYDiagram)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ontMinMax)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ontAverage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(chaOntologies)).EndInit();
        tapArgumentationModels.ResumeLayout(false);
        paArgumentationModels.ResumeLayout(false);
        paArgumentationModels.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(xYDiagram2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(argMinMax)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(argAverage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(chaArgumentationModels)).EndInit();
        tapAggregated.ResumeLayout(false);
        paAggregated.ResumeLayout(false);
        paAggregated.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(xYDiagram3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(aggMinMax)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView8)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(aggAverage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView9)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(chaAggregated)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Sort by enumeration.
    /// </summary>
    enum SortBy
    {
        /// <summary>
        /// No member is 0, so default(SortBy) would reach the throwing arm of SortResults; SetUp
        /// assigns Average before anything is sorted.
        /// </summary>
        Word = 1,
        /// <summary>
        /// Count orders by descending collocation count, with ties broken alphabetically by word.
        /// </summary>
        Count = 2,
        /// <summary>
        /// Minimum orders by ascending minimum distance, then average, maximum and word; two words
        /// with minimum 1 and averages 2.0 and 3.5 put the 2.0 word first.
        /// </summary>
        Minimum = 3,
        /// <summary>
        /// Average, the default set in SetUp, orders by average distance, then minimum, maximum and
        /// word.
        /// </summary>
        Average = 4,
        /// <summary>
        /// Maximum orders by ascending maximum distance, then average, minimum and word.
        /// </summary>
        Maximum = 5
    }

    /// <summary>
    /// Analyser assembling this result set.
    /// </summary>
    SemanticLexicalCollocationAnalyser m_ana;

    /// <summary>
    /// Current sort by method.
    /// </summary>
    SortBy m_sb;

    /// <summary>
    /// Enumeration helper for the sort by methods.
    /// </summary>
    readonly BetterEnumType<SortBy> m_betSortBy = new();

    /// <summary>
    /// Last observed reference context.
    /// </summary>
    ContextEngine.Context? m_cxCurrent;

    /// <summary>
    /// Last observed reference ontology.
    /// </summary>
    OntologyEngine.Ontology? m_onCurrent;

    /// <summary>
    /// Dispose checks this field for null before disposing it.
    /// </summary>
    private IContainer? components = null;
    private CheckBox chkIsCaseSensitive;
    private CheckBox chkIncludeCodes;
    private CheckBox chkIncludeNumbers;
    private CheckBox chkCrossOverSentenceBoundaries;
    /// <summary>
    /// Hidden in the designer; its items reach the user through MergeToolStrip in the constructor.
    /// </summary>
    private ToolStrip tsMain4;
    private ToolStripSeparator toolStripSeparator1;
    /// <summary>
    /// The designer caption "(tsddbuSortBy)" is a placeholder that RefreshUI replaces with "Sort
    /// by" and the current method's text.
    /// </summary>
    private ToolStripDropDownButton tsddbuSortBy;
    private ToolStripMenuItem tsmuSortByWord;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem tsmuSortByCount;
    private ToolStripMenuItem tsmuSortByMinimum;
    private ToolStripMenuItem tsmuSortByAverage;
    private ToolStripMenuItem tsmuSortByMaximum;
    /// <summary>
    /// Its null text "(all agents)" is also what GetSecondaryParametersText reports when no agent
    /// is selected.
    /// </summary>
    private ItemPicker itpkAgent;
    /// <summary>
    /// Changing its concept raises SelectedConceptChanged, which sets the analyser's focus concept.
    /// </summary>
    private ConceptPicker conpkFocus;
    /// <summary>
    /// The designer sets Minimum to 1 and no Maximum, so the NumericUpDown default maximum of 100
    /// applies.
    /// </summary>
    private NumericUpDown nudMaxDistance;
    private Label label2;
    private Label label1;
    private TabControl tabMain;
    private TabPage tapOntologies;
    private TabPage tapArgumentationModels;
    private TabPage tapAggregated;
    private Panel paOntologies;
    private Label label4;
    /// <summary>
    /// The designer text "(laCount)" is cleared in SetUp and only replaced after a successful run.
    /// </summary>
    private Label laOntologyCount;
    /// <summary>
    /// Both of its series must stay named MinMax and Average, because ShowData looks them up by
    /// those names.
    /// </summary>
    private ChartControl chaOntologies;
    private Panel paArgumentationModels;
    private ChartControl chaArgumentationModels;
    private Label label3;
    private Label laArgumentationModelCount;
    /// <summary>
    /// The designer text "35027" is a layout placeholder that SetUp clears.
    /// </summary>
    private Label laOntologiesCollocationCount;
    private Label label5;
    private Label laOntologiesFocusConceptOccurrenceCount;
    private Label label6;
    private Label laArgumentationModelsCollocationCount;
    private Label label8;
    private Label laArgumentationModelsFocusConceptOccurrenceCount;
    private Label label10;
    private Panel paAggregated;
    private Label laAggregatedCollocationCount;
    private Label label9;
    private Label laAggregatedFocusConceptOccurrenceCount;
    private Label label12;
    /// <summary>
    /// Exported by ExportAggregatedCollocationsChart and filled from the aggregated results in
    /// ShowData.
    /// </summary>
    private ChartControl chaAggregated;
    /// <summary>
    /// Created last in InitializeComponent, but it sits between the codes and case-sensitive boxes
    /// in the popup's layout and tab order.
    /// </summary>
    private CheckBox chkIncludeUrls;
}
