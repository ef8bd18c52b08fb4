/*
 * Displays distance statistics for pairs of concepts found in a corpus, for ontologies,
 * argumentation models and both combined. Each of the three tabs pairs a heatmap of every concept
 * pair with a detail chart for one focus concept. SetUp builds the sort menu, the export commands
 * and the SemanticCollocationAnalyser, and ReloadEnvironmentInfo then binds the concept and agent
 * pickers to the analyser's reference ontology and context. Parameter controls write straight into
 * the analyser and only refresh the UI, while a new sort mode or focus concept calls ShowData,
 * which redraws all three tabs through ShowResults_X. The sort mode in m_sb is the shared state
 * that picks the heatmap value, its label and tooltip patterns, and the order of the detail chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.SemanticCollocation;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.OntologyEngine;
using DevExpress.XtraCharts;
using Eldevia.LogosLink.Common;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    /// <summary>
    /// Analysis page showing concept-pair collocations for ontologies, argumentation models and
    /// both combined. Each has a heatmap of all pairs and a distance chart for one focus concept.
    /// </summary>
    internal class PageAnalyserSemanticCollocation : PageAnalyserCorpus
    {
        /// <summary>
        /// Caps heatmap axis labels and detail chart labels at 50 characters.
        /// </summary>
        private const int km_iMaxLabelLength = 50;
        /// <summary>
        /// Concept and Count both colour the heatmap by collocation count and differ only in how
        /// SortResults orders the detail chart. The other three modes each pick one distance
        /// statistic.
        /// </summary>
        private enum SortBy { Concept = 1, Count = 2, Minimum = 3, Average = 4, Maximum = 5 }
        /// <summary>
        /// Supplies the menu entries and the sort button caption. SetUp renames the three distance
        /// items, and Concept and Count keep the text this instance gives them.
        /// </summary>
        private readonly BetterEnumType<SortBy> m_betSortBy = new();
        /// <summary>
        /// Null until SetUp runs.
        /// </summary>
        private SemanticCollocationAnalyser m_ana;
        /// <summary>
        /// Before SetUp assigns it, this field holds 0, which is not a SortBy member. Every switch
        /// over it in this class then throws, so RefreshUI and the heatmap helpers need SetUp to
        /// have run first.
        /// </summary>
        private SortBy m_sb;
        /// <summary>
        /// The context and ontology last bound to the pickers, kept to detect when they change.
        /// </summary>
        private ContextEngine.Context m_cxCurrent;
        /// <summary>
        /// Compared in ReloadEnvironmentInfo, so the three concept pickers are rebuilt only when
        /// the reference ontology changes.
        /// </summary>
        private OntologyEngine.Ontology m_onCurrent;

        public PageAnalyserSemanticCollocation()
        {
            // Creates the pickers, so the subscriptions below must follow it or they dereference
            // null fields.
            InitializeComponent();

            // These three events are wired here, not in InitializeComponent. Each handler calls
            // ShowData, so picking a focus on any tab redraws all of them.
            conpkOntologiesFocus.SelectedConceptChanged += conpkOntologiesFocus_SelectedConceptChanged;
            conpkArgumentationModelsFocus.SelectedConceptChanged += conpkArgumentationModelsFocus_SelectedConceptChanged;
            conpkAggregatedFocus.SelectedConceptChanged += conpkAggregatedFocus_SelectedConceptChanged;
            // The designer hides tsMain4, so its sort button reaches the user only through this
            // merge.
            MergeToolStrip(tsMain4);
        }

        /// <summary>
        /// Order matters here: the sort menu is built before the base setup, and the analyser is
        /// created before the controls are loaded from it. ReloadEnvironmentInfo runs last because
        /// it does nothing while m_ana is null.
        /// </summary>
        internal override void SetUp(LoadedCorpus lcor)
        {
            // Average distance is the initial sort and heatmap value.
            m_sb = SortBy.Average;
            // The new texts feed both the menu entries and the "Sort by ..." caption that
            // RefreshUI builds.
            m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
            m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
            m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";

            // The menu is filled from m_betSortBy, and the manager on the next line keeps its
            // checked item in step with m_sb through SetSortBy.
            UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);
            // The manager is not stored. It reads and writes the sort choice only through these
            // two delegates.
            _ = new CheckItemSetManagerToolStrip<SortBy>(tsddbuSortBy, () => m_sb, SetSortBy);

            // Runs before the analyser is created, and the analyser reads m_lcor.Corpus rather
            // than the lcor argument.
            SetUp(lcor, "Semantic Collocation Analytics", false, false);

            // Each of the three groups gets the same four entries: a data export, a separator and
            // two chart exports. Only the field each one reads differs.
            ToolStripMenuItem tsmuOntologiesExport = AddExportCommandGroup("Ontologies", null);
            AddExportCommand("Collocations Data", null, ExportOntologyCollocationsData, tsmuOntologiesExport);
            AddExportSeparator(tsmuOntologiesExport);
            AddExportCommand("All Collocations Chart", null, ExportOntologyAllCollocationsChart, tsmuOntologiesExport);
            AddExportCommand("Selected Collocations Chart", null, ExportOntologySelectedCollocationsChart, tsmuOntologiesExport);

            ToolStripMenuItem tsmuArgumentationModelsExport = AddExportCommandGroup("Argumentation Models", null);
            AddExportCommand("Collocations Data", null, ExportArgumentationModelCollocationsData, tsmuArgumentationModelsExport);
            AddExportSeparator(tsmuArgumentationModelsExport);
            AddExportCommand("All Collocations Chart", null, ExportArgumentationModelAllCollocationsChart, tsmuArgumentationModelsExport);
            AddExportCommand("Selected Collocations Chart", null, ExportArgumentationModelSelectedCollocationsChart, tsmuArgumentationModelsExport);

            ToolStripMenuItem tsmuAggregatedExport = AddExportCommandGroup("Aggregated", null);
            AddExportCommand("Collocations Data", null, ExportAggregatedCollocationsData, tsmuAggregatedExport);
            AddExportSeparator(tsmuAggregatedExport);
            AddExportCommand("All Collocations Chart", null, ExportAggregatedAllCollocationsChart, tsmuAggregatedExport);
            AddExportCommand("Selected Collocations Chart", null, ExportAggregatedSelectedCollocationsChart, tsmuAggregatedExport);

            // The three heatmaps get the same setup before ShowResults_X first assigns them a data
            // adapter.
            UiUtils.SetUp(hmOntologiesAll);
            UiUtils.SetUp(hmArgumentationModelsAll);
            UiUtils.SetUp(hmAggregatedAll);

            // A new specific analyser
            m_ana = new SemanticCollocationAnalyser(m_lcor.Corpus);

            // Recover the user's choices
            nudMaxDistance.Value = m_ana.MaxDistance;
            // Assigning Checked raises CheckedChanged, which writes the same value back to m_ana.
            // The analyser must already exist at this point.
            chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;

            // Clear specific labels
            laOntologiesFocusConceptOccurrenceCount.Text = string.Empty;
            // Until ShowResults_X writes counts, these labels show nothing. The focus labels stay
            // empty on any tab where no focus concept is chosen, because ShowResults_X returns
            // before reaching them.
            laOntologiesCollocationCount.Text = string.Empty;
            laOntologyCount.Text = string.Empty;
            laArgumentationModelsFocusConceptOccurrenceCount.Text = string.Empty;
            laArgumentationModelsCollocationCount.Text = string.Empty;
            laArgumentationModelCount.Text = string.Empty;
            laAggregatedFocusConceptOccurrenceCount.Text = string.Empty;
            laAggregatedCollocationCount.Text = string.Empty;

            // This is the first call that gets past the null check on m_ana.
            ReloadEnvironmentInfo();
        }

        protected override string GetBaseImageName() => "Collocation";
        /// <summary>
        /// Returns null until SetUp assigns m_ana.
        /// </summary>
        protected override Analyser Analyser => m_ana;

        /// <summary>
        /// The sort mode changes both the heatmap values and the detail order, so a full redraw is
        /// needed, not just RefreshUI.
        /// </summary>
        private void SetSortBy(SortBy sb)
        {
            // Assigned before ShowData, because its RefreshUI call and the value and sort helpers
            // all read m_sb.
            m_sb = sb;
            ShowData();
        }

        protected override void ReloadEnvironmentInfo()
        {
            // The base runs first, and the early return below also skips everything after it until
            // SetUp has run.
            base.ReloadEnvironmentInfo();

            // Returns until SetUp has created the analyser.
            if (m_ana == null)
                return;

            // Associate new ontology and agent to concept pickers (if they have changed)
            if (m_ana.ReferenceOntology != null &&
                (OntologyEngine.Ontology)m_ana.ReferenceOntology != m_onCurrent)
            {
                // Recorded before the pickers are set up, so a later call with the same ontology
                // skips the rebuild.
                m_onCurrent = m_ana.ReferenceOntology;
                // One LoadedOntology is shared by all three pickers, so they offer the same
                // concepts. ShowResults_X maps the picked concept back through
                // m_ana.ReferenceOntology.
                LoadedOntology lon = LoadedOntology.FromEmbedded(m_ana.ReferenceOntology, false);
                conpkOntologiesFocus.SetUp(lon, m_lcor.CorpusWindow.ConceptFilter, false, null);
                conpkArgumentationModelsFocus.SetUp(lon, m_lcor.CorpusWindow.ConceptFilter, false, null);
                conpkAggregatedFocus.SetUp(lon, m_lcor.CorpusWindow.ConceptFilter, false, null);
            }

            // The agent picker is rebuilt only when the reference context changes.
            if (m_ana.ReferenceContext != null &&
                (ContextEngine.Context)m_ana.ReferenceContext != m_cxCurrent)
            {
                // As with m_onCurrent, this stored value stops the picker from being rebuilt while
                // the context stays the same.
                m_cxCurrent = m_ana.ReferenceContext;
                // The picker offers only the reference context's agents.
                itpkAgent.SetUp(LoadedContext.FromEmbedded(m_ana.ReferenceContext, false), true, m_ana.ReferenceContext.Agents);
            }

            // Without a reference context there are no agents to pick from, so the picker is
            // disabled.
            itpkAgent.Enabled = m_ana.ReferenceContext != null;
            // Runs even when the picker is disabled, so the picker always shows the analyser's
            // agent, which may be null.
            itpkAgent.SelectedItem = m_ana.Agent;
        }

        protected internal override void RefreshUI()
        {            
            base.RefreshUI();

            // With the initial Average mode this reads "Sort by Average Distance".
            tsddbuSortBy.Text = "Sort by " + m_betSortBy.AllItems[m_sb].Text;

            // All three heatmaps get identical patterns. With Average, the tooltip becomes "Focus:
            // {X}\r\nCollocated: {Y}\r\nAverage distance: {V:N4}".
            hmOntologiesAll.Label.Pattern = GetLabelPattern();
            hmOntologiesAll.ToolTipTextPattern = "Focus: {X}\r\nCollocated: {Y}\r\n"+GetToolTipPattern();

            hmArgumentationModelsAll.Label.Pattern = GetLabelPattern();
            hmArgumentationModelsAll.ToolTipTextPattern = "Focus: {X}\r\nCollocated: {Y}\r\n" + GetToolTipPattern();

            hmAggregatedAll.Label.Pattern = GetLabelPattern();
            hmAggregatedAll.ToolTipTextPattern = "Focus: {X}\r\nCollocated: {Y}\r\n" + GetToolTipPattern();
        }

        /// <summary>
        /// With no agent selected, the picker's null text stands in for the agent.
        /// </summary>
        protected override string GetSecondaryParametersText()
        {               
            // With no agent and the box unchecked, this gives "(all agents); Stay within
            // sentences", using the null text that InitializeComponent sets on itpkAgent.
            return string.Join("; ", itpkAgent.SelectedItem == null ? itpkAgent.Properties.NullText : UiUtils.AgentToDisplay((Agent)itpkAgent.SelectedItem, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true),
                                     chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences");
        }

        protected internal override void ShowData()
        {
            // The base runs first, then RefreshUI, so the patterns are set before any heatmap gets
            // new data.
            base.ShowData();

            RefreshUI();

            // RefreshUI has already run, so the sort button text and the heatmap patterns are
            // current even when the results are not redrawn. Unless the analyser is consistent,
            // the charts keep what they last showed.
            if (m_ana.Status != AnalyserStatus.FinishedSuccess)
                return;

            // Each tab reads its own set of three analyser results. Only the first two also show a
            // model count.
            ShowResults_X(laOntologyCount, hmOntologiesAll, chaOntologiesSelected, conpkOntologiesFocus, laOntologiesFocusConceptOccurrenceCount, laOntologiesCollocationCount, m_ana.OntologyCount,
                          m_ana.OntologyFocusConceptOccurrenceCountByConcept, m_ana.OntologyCollocationCountByConcept, m_ana.OntologyCollocationsOfConcepts);
            ShowResults_X(laArgumentationModelCount, hmArgumentationModelsAll, chaArgumentationModelsSelected, conpkArgumentationModelsFocus, laArgumentationModelsFocusConceptOccurrenceCount, laArgumentationModelsCollocationCount, m_ana.ArgumentationModelCount,
                          m_ana.ArgumentationModelFocusConceptOccurrenceCountByConcept, m_ana.ArgumentationModelCollocationCountByConcept, m_ana.ArgumentationModelCollocationsOfConcepts);
            // The aggregated tab has no count label, so it passes null and a dummy count of 0.
            ShowResults_X(null, hmAggregatedAll, chaAggregatedSelected, conpkAggregatedFocus, laAggregatedFocusConceptOccurrenceCount, laAggregatedCollocationCount, 0,
                          m_ana.AggregatedFocusConceptOccurrenceCountByConcept, m_ana.AggregatedCollocationCountByConcept, m_ana.AggregatedCollocationsOfConcepts);
        }

        /// <summary>
        /// Fills one tab: the count label, the full heatmap, then the detail chart for the focus
        /// concept. The heatmap is always rebuilt. Without a focus concept, or when it has no
        /// reference in the reference ontology, the method returns early, and the focus labels and
        /// detail chart keep their previous content.
        /// </summary>
        private void ShowResults_X(Label laCount, DevExpress.XtraCharts.Heatmap.HeatmapControl hmAll, ChartControl chaSelected, ConceptPicker conpkFocus, Label laFocusConceptOccurrenceCount, Label laCollocationCount, int iCount,
            IReadOnlyDictionary<ConceptReference, int> dicFocusConceptOccurrenceCountByConcept, IReadOnlyDictionary<ConceptReference, int> dicCollocationCountByConcept,
            UnorderedPairSet<ConceptReference, CollocationDistanceRecord> upsetCollocationsOfConcepts)
        {
            // Only the aggregated tab passes a null label, so its iCount of 0 is never displayed.
            if (laCount != null)
                laCount.Text = DataConversion.Int32ToTextCount(iCount);

            // The zoom is reset before the new adapter is assigned, so a zoom from the previous
            // matrix is not applied to a different set of axis values.
            hmAll.ResetZoom();

            // The matrix is rebuilt on every call, so a new sort mode changes the cell values even
            // when the focus concept is unchanged.
            var (xArgs, yArgs, values) = ConvertUnorderedPairSetToArrays(upsetCollocationsOfConcepts);

            var adapter = new DevExpress.XtraCharts.Heatmap.HeatmapMatrixAdapter()
            {
                XArguments = xArgs,
                YArguments = yArgs,
                Values = values
            };

            // Assigning a new adapter replaces the previous matrix as a whole.
            hmAll.DataAdapter = adapter;

            // With no focus concept picked, the heatmap is still refreshed above, but the detail
            // chart and focus labels are left as they were.
            Concept conSelected = conpkFocus.SelectedConcept;
            if (conSelected == null)
                return;

            // The picked Concept is mapped to a ConceptReference, because the dictionaries and the
            // pair set are keyed by ConceptReference.
            ConceptReference conrFocus = m_ana.ReferenceOntology.GetConceptReferenceFor(conSelected, true);
            // A concept with no reference ends the method at the same point as a missing selection
            // does.
            if (conrFocus.IsNull)
                return;

            // Holds every pair that includes the focus concept, keyed by the other concept in the
            // pair.
            IReadOnlyDictionary<ConceptReference, CollocationDistanceRecord> dic = upsetCollocationsOfConcepts.Slice(conrFocus);

            // A concept missing from either dictionary is shown as a count of 0.
            laFocusConceptOccurrenceCount.Text = DataConversion.Int32ToTextCount(dicFocusConceptOccurrenceCountByConcept.GetValueOrDefault(conrFocus));
            laCollocationCount.Text = DataConversion.Int32ToTextCount(dicCollocationCountByConcept.GetValueOrDefault(conrFocus));

            // Like the heatmap's zoom reset, this stops a view from the previous focus concept
            // from being applied to the new rows.
            UiUtils.ResetZoomAndScroll(chaSelected);

            // These names must match the Name values given to the series in the designer.
            Series seriesMinMax = chaSelected.Series["MinMax"];
            Series seriesAverage = chaSelected.Series["Average"];

            // Both series are cleared, because every call adds a complete new set of points.
            seriesMinMax.Points.Clear();
            seriesAverage.Points.Clear();

            // The sort mode decides which collocated concept is added first. The designer rotates
            // this chart and reverses its argument axis.
            foreach (KeyValuePair<ConceptReference, CollocationDistanceRecord> kvp in SortResults(dic))
            {
                // Labels are cut to km_iMaxLabelLength characters. Two concepts whose labels
                // become equal after truncation share one argument on the qualitative axis, and
                // their points land on the same row.
                string strLabel = DataConversion.TruncateText(UiUtils.ConceptReferenceToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true), km_iMaxLabelLength, true);

                // The range bar spans minimum to maximum distance. The bubble sits at the average,
                // and its size is weighted by the collocation count.
                seriesMinMax.Points.AddRangePoint(strLabel, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
                seriesAverage.Points.AddBubblePoint(strLabel, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
            }
        }

        /// <summary>
        /// Only the average distance is shown with four decimals. Every other mode uses a
        /// whole-number pattern.
        /// </summary>
        private string GetLabelPattern()
        {
            // The default arm also catches the 0 that m_sb holds before SetUp. For example, an
            // average of 2.3457 shows as "2.3457", and a count of 12 shows as "12".
            return m_sb switch
            {
                SortBy.Concept => "{V:N0}",
                SortBy.Count => "{V:N0}",
                SortBy.Minimum => "{V:N0}",
                SortBy.Average => "{V:N4}",
                SortBy.Maximum => "{V:N0}",
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
            };
        }

        /// <summary>
        /// The X axis holds focus concepts and the Y axis holds collocated concepts, which matches
        /// the "Focus" and "Collocated" prefixes set in RefreshUI.
        /// </summary>
        private string GetToolTipPattern()
        {
            // Concept mode reports the collocation count, because GetValueFromDistanceRecord
            // colours that mode by count.
            return m_sb switch
              {
                SortBy.Concept => "Collocation count: {V:N0}",
                SortBy.Count => "Collocation count: {V:N0}",
                SortBy.Minimum => "Minimum distance: {V:N0}",
                SortBy.Average => "Average distance: {V:N4}",
                SortBy.Maximum => "Maximum distance: {V:N0}",
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
              };
        }

        /// <summary>
        /// Builds a square matrix whose rows and columns use one concept order. xArgs and yArgs are
        /// the same list, so row i and column i always carry the same label. With 3 concepts this
        /// makes a 3×3 grid and 9 record lookups, including each concept paired with itself on the
        /// diagonal.
        /// </summary>
        private (IReadOnlyList<string> xArgs, IReadOnlyList<string> yArgs, double[,] values) ConvertUnorderedPairSetToArrays(UnorderedPairSet<ConceptReference, CollocationDistanceRecord> upsetData)
        {
            // The matrix is sized from Keys, but the loops walk the sorted sequence. That sequence
            // must hold exactly the same concepts, or the indices overrun the array or leave rows
            // unset.
            double[,] values = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
            // The display order is taken from the application settings, so changing ViewBy
            // reorders both axes on the next redraw.
            IEnumerable<ConceptReference> sorted = UiUtils.SortConceptReferences(upsetData.Keys, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy);

            // Labels are truncated like the detail chart's. Two concepts that share a truncated
            // label get identical axis captions.
            List<string> lst = new();
            lst.AddRange(sorted.Select(conr => DataConversion.TruncateText(UiUtils.ConceptReferenceToDisplay(conr, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true), km_iMaxLabelLength, true)));
            IReadOnlyList<string> xArgs = lst.AsReadOnly();
            // Both axes share one list instance.
            IReadOnlyList<string> yArgs = xArgs;

            // i counts the outer concepts and j the inner ones, and both restart from 0 on each
            // redraw.
            int i = 0;
            // The sorted sequence is enumerated once for the labels, once here, and once more per
            // row. Every pass must yield the same order, or cell values no longer match their axis
            // labels.
            foreach (ConceptReference conrX in sorted)
            {
                int j = 0;
                // This inner pass re-enumerates sorted once per outer concept, so n concepts give
                // n×n lookups.
                foreach (ConceptReference conrY in sorted)
                {
                    CollocationDistanceRecord cdr = upsetData[conrX,conrY];
                    // Rounding to 4 decimals matches the N4 pattern used for averages, so 2.345678
                    // shows as 2.3457. NaN from a missing pair passes through unchanged.
                    values[i,j] = Math.Round(GetValueFromDistanceRecord(cdr), 4);
                    j++;
                }
                i++;
            }

            // With no keys in upsetData, this returns two empty lists and a 0×0 matrix.
            return (xArgs, yArgs, values);
        }

        /// <summary>
        /// Returns the number the heatmap colours by, chosen by the current sort mode. A null
        /// record means the pair never collocated and gives NaN rather than 0, so it can't be
        /// confused with a real count or distance.
        /// </summary>
        private double GetValueFromDistanceRecord(CollocationDistanceRecord cdr)
        {
            // Stops the switch below from dereferencing null.
            if (cdr == null)
                return double.NaN;

            // For example, under Minimum a record with minimum 1, average 2.5 and maximum 4
            // colours its cell as 1.
            return m_sb switch
            {
                SortBy.Concept => cdr.CollocationCount,
                SortBy.Count => cdr.CollocationCount,
                SortBy.Minimum => cdr.MinimumDistance,
                SortBy.Average => cdr.AverageDistance,
                SortBy.Maximum => cdr.MaximumDistance,
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
            };
        }

        /// <summary>
        /// Orders the focus concept's collocated concepts for the detail chart. Count sorts from
        /// highest to lowest and the distances sort from lowest to highest. Each mode breaks ties
        /// on the other statistics, then on base concept Id, then on abstraction path text, so
        /// equal records keep a repeatable order. A null Id from a missing BaseConcept sorts before
        /// the others.
        /// </summary>
        private IEnumerable<KeyValuePair<ConceptReference, CollocationDistanceRecord>> SortResults(IReadOnlyDictionary<ConceptReference, CollocationDistanceRecord> dic)
        {
            // Concept mode follows the settings' concept order and copies the pairs into a new
            // dictionary. The other modes order the entries directly. For example, under Count,
            // records with counts 5, 5 and 2 give the two 5s first, ordered by base concept Id,
            // then the 2.
            return m_sb switch
            {
                SortBy.Concept => UiUtils.SortConceptReferences(dic.Keys, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy)
                    .ToDictionary(conr => conr, conr => dic[conr]),

                SortBy.Count => dic.OrderByDescending(kvp => kvp.Value.CollocationCount)
                    .ThenBy(kvp => kvp.Key.BaseConcept?.Id)
                    .ThenBy(kvp => kvp.Key.AbstractionPathText),

                SortBy.Minimum => dic.OrderBy(kvp => kvp.Value.MinimumDistance)
                    .ThenBy(kvp => kvp.Value.AverageDistance)
                    .ThenBy(kvp => kvp.Value.MaximumDistance)
                    .ThenBy(kvp => kvp.Key.BaseConcept?.Id)
                    .ThenBy(kvp => kvp.Key.AbstractionPathText),

                SortBy.Average => dic.OrderBy(kvp => kvp.Value.AverageDistance)
                    .ThenBy(kvp => kvp.Value.MinimumDistance)
                    .ThenBy(kvp => kvp.Value.MaximumDistance)
                    .ThenBy(kvp => kvp.Key.BaseConcept?.Id)
                    .ThenBy(kvp => kvp.Key.AbstractionPathText),

                SortBy.Maximum => dic.OrderBy(kvp => kvp.Value.MaximumDistance)
                    .ThenBy(kvp => kvp.Value.AverageDistance)
                    .ThenBy(kvp => kvp.Value.MinimumDistance)
                    .ThenBy(kvp => kvp.Key.BaseConcept?.Id)
                    .ThenBy(kvp => kvp.Key.AbstractionPathText),

                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
            };
        }

        /// <summary>
        /// Each data export asks the analyser for a text table and saves it under the given title.
        /// </summary>
        private void ExportOntologyCollocationsData()
        {
            string data = m_ana.ComposeOntologyCollocationsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Ontology Semantic Collocations", data);
        }

        /// <summary>
        /// Chart exports pass the control itself, so whatever it currently shows, including its
        /// zoom, is what gets exported.
        /// </summary>
        private void ExportOntologyAllCollocationsChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Ontology All Semantic Collocations", hmOntologiesAll);
        }

        private void ExportOntologySelectedCollocationsChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Ontology Selected Semantic Collocations", chaOntologiesSelected);
        }

        private void ExportArgumentationModelCollocationsData()
        {
            string data = m_ana.ComposeArgumentationModelCollocationsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Semantic Collocations", data);
        }

        private void ExportArgumentationModelAllCollocationsChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Argumentation Model All Semantic Collocations", hmArgumentationModelsAll);
        }

        private void ExportArgumentationModelSelectedCollocationsChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Argumentation Model Selected Semantic Collocations", chaArgumentationModelsSelected);
        }

        private void ExportAggregatedCollocationsData()
        {
            string data = m_ana.ComposeAggregatedCollocationsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Aggregated Selected Semantic Collocations", data);
        }

        private void ExportAggregatedAllCollocationsChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Aggregated All Semantic Collocations", hmAggregatedAll);
        }

        private void ExportAggregatedSelectedCollocationsChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor, "Aggregated Selected Semantic Collocations", chaAggregatedSelected);
        }

        /// <summary>
        /// Changing an analysis parameter only refreshes the UI. The charts are not redrawn here.
        /// </summary>
        private void nudMaxDistance_ValueChanged(object sender, EventArgs e)
        {
            // The designer sets the minimum to 1 and no decimal places, so the value converts to a
            // whole number of at least 1.
            m_ana.MaxDistance = Convert.ToInt32(nudMaxDistance.Value);
            // The new distance takes effect only when the analysis runs again. Until then the
            // charts keep their old results.
            RefreshUI();
        }

        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared picker yields null, which GetSecondaryParametersText shows as the picker's
            // null text.
            m_ana.Agent = (Agent)itpkAgent.SelectedItem;
            RefreshUI();
        }

        private void chkCrossOverSentenceBoundaries_CheckedChanged(object sender, EventArgs e)
        {
            // SetUp assigning Checked also lands here, which is why m_ana must exist before that
            // assignment.
            m_ana.CrossOverSentenceBoundaries = chkCrossOverSentenceBoundaries.Checked;
            RefreshUI();
        }

        /// <summary>
        /// A focus change on any tab redraws all three tabs through ShowData.
        /// </summary>
        private void conpkOntologiesFocus_SelectedConceptChanged(object sender, EventArgs e)
        {
            // Redraws every tab, not just the one whose focus changed.
            ShowData();
        }

        private void conpkArgumentationModelsFocus_SelectedConceptChanged(object sender, EventArgs e)
        {
            ShowData();
        }

        private void conpkAggregatedFocus_SelectedConceptChanged(object sender, EventArgs e)
        {
            ShowData();
        }

        protected override void Dispose(bool disposing)
        {
            // The check skips disposal when components was never assigned.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tab groups with the same layout, each holding an "All" heatmap and a
        /// "Selected" panel. It does not create pupSecondaryParameters, paResults, paMainParameters
        /// or bmanMain, and only adds to them, so they must already exist. nudMaxDistance gets its
        /// Value before ValueChanged is wired, so the handler does not run here while m_ana is
        /// still null. The detail charts name their series "MinMax" and "Average", which
        /// ShowResults_X looks up by those names.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserSemanticCollocation));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView1 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView2 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView3 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView4 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView3 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView5 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView6 = new DevExpress.XtraCharts.BubbleSeriesView();
            itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            chkCrossOverSentenceBoundaries = new System.Windows.Forms.CheckBox();
            nudMaxDistance = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            tsMain4 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
            tsmuSortByWord = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsmuSortByCount = new System.Windows.Forms.ToolStripMenuItem();
            tsmuSortByMinimum = new System.Windows.Forms.ToolStripMenuItem();
            tsmuSortByAverage = new System.Windows.Forms.ToolStripMenuItem();
            tsmuSortByMaximum = new System.Windows.Forms.ToolStripMenuItem();
            tabMain = new System.Windows.Forms.TabControl();
            tapOntologies = new System.Windows.Forms.TabPage();
            label8 = new System.Windows.Forms.Label();
            laOntologyCount = new System.Windows.Forms.Label();
            tabOntologies = new System.Windows.Forms.TabControl();
            tapOntologiesAll = new System.Windows.Forms.TabPage();
            hmOntologiesAll = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            tapOntologiesSelected = new System.Windows.Forms.TabPage();
            paDetails = new System.Windows.Forms.Panel();
            laOntologiesCollocationCount = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            conpkOntologiesFocus = new Eldevia.LogosLink.Desktop.Controls.ConceptPicker();
            label2 = new System.Windows.Forms.Label();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            chaOntologiesSelected = new DevExpress.XtraCharts.ChartControl();
            label3 = new System.Windows.Forms.Label();
            laOntologiesFocusConceptOccurrenceCount = new System.Windows.Forms.Label();
            tapArgumentationModels = new System.Windows.Forms.TabPage();
            label12 = new System.Windows.Forms.Label();
            laArgumentationModelCount = new System.Windows.Forms.Label();
            tabArgumentationModels = new System.Windows.Forms.TabControl();
            tapArgumentationModelsAll = new System.Windows.Forms.TabPage();
            hmArgumentationModelsAll = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            tapArgumentationModelsSelected = new System.Windows.Forms.TabPage();
            panel1 = new System.Windows.Forms.Panel();
            laArgumentationModelsCollocationCount = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            conpkArgumentationModelsFocus = new Eldevia.LogosLink.Desktop.Controls.ConceptPicker();
            label6 = new System.Windows.Forms.Label();
            chaArgumentationModelsSelected = new DevExpress.XtraCharts.ChartControl();
            label7 = new System.Windows.Forms.Label();
            laArgumentationModelsFocusConceptOccurrenceCount = new System.Windows.Forms.Label();
            tapAggregated = new System.Windows.Forms.TabPage();
            tabAggregated = new System.Windows.Forms.TabControl();
            tapAggregatedAll = new System.Windows.Forms.TabPage();
            hmAggregatedAll = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
            tapAggregatedSelected = new System.Windows.Forms.TabPage();
            panel2 = new System.Windows.Forms.Panel();
            laAggregatedCollocationCount = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            conpkAggregatedFocus = new Eldevia.LogosLink.Desktop.Controls.ConceptPicker();
            label10 = new System.Windows.Forms.Label();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            chaAggregatedSelected = new DevExpress.XtraCharts.ChartControl();
            label11 = new System.Windows.Forms.Label();
            laAggregatedFocusConceptOccurrenceCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudMaxDistance).BeginInit();
            tsMain4.SuspendLayout();
            tabMain.SuspendLayout();
            tapOntologies.SuspendLayout();
            tabOntologies.SuspendLayout();
            tapOntologiesAll.SuspendLayout();
            tapOntologiesSelected.SuspendLayout();
            paDetails.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaOntologiesSelected).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).BeginInit();
            tapArgumentationModels.SuspendLayout();
            tabArgumentationModels.SuspendLayout();
            tapArgumentationModelsAll.SuspendLayout();
            tapArgumentationModelsSelected.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaArgumentationModelsSelected).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView4).BeginInit();
            tapAggregated.SuspendLayout();
            tabAggregated.SuspendLayout();
            tapAggregatedAll.SuspendLayout();
            tapAggregatedSelected.SuspendLayout();
            panel2.SuspendLayout();
            toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaAggregatedSelected).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView6).BeginInit();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(itpkAgent);
            pupSecondaryParameters.Controls.Add(chkCrossOverSentenceBoundaries);
            pupSecondaryParameters.Size = new System.Drawing.Size(186, 50);
            // 
            // paResults
            // 
            paResults.Controls.Add(tabMain);
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            paMainParameters.Controls.Add(nudMaxDistance);
            paMainParameters.Controls.Add(label1);
            // 
            // itpkAgent
            // 
            itpkAgent.Location = new System.Drawing.Point(3, 3);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            itpkAgent.Size = new System.Drawing.Size(150, 20);
            itpkAgent.TabIndex = 0;
            itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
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
            // nudMaxDistance
            // 
            nudMaxDistance.Location = new System.Drawing.Point(89, 0);
            nudMaxDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMaxDistance.Name = "nudMaxDistance";
            nudMaxDistance.Size = new System.Drawing.Size(40, 23);
            nudMaxDistance.TabIndex = 3;
            nudMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudMaxDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudMaxDistance.ValueChanged += nudMaxDistance_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(79, 15);
            label1.TabIndex = 2;
            label1.Text = "Max distance:";
            // 
            // tsMain4
            // 
            tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsddbuSortBy });
            tsMain4.Location = new System.Drawing.Point(0, 288);
            tsMain4.Name = "tsMain4";
            tsMain4.Size = new System.Drawing.Size(800, 25);
            tsMain4.TabIndex = 14;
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
            tapOntologies.Controls.Add(label8);
            tapOntologies.Controls.Add(laOntologyCount);
            tapOntologies.Controls.Add(tabOntologies);
            tapOntologies.Location = new System.Drawing.Point(4, 24);
            tapOntologies.Name = "tapOntologies";
            tapOntologies.Padding = new System.Windows.Forms.Padding(3);
            tapOntologies.Size = new System.Drawing.Size(786, 487);
            tapOntologies.TabIndex = 0;
            tapOntologies.Text = "Ontologies";
            tapOntologies.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(3, 3);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(43, 15);
            label8.TabIndex = 0;
            label8.Text = "Count:";
            // 
            // laOntologyCount
            // 
            laOntologyCount.AutoSize = true;
            laOntologyCount.Location = new System.Drawing.Point(52, 3);
            laOntologyCount.Name = "laOntologyCount";
            laOntologyCount.Size = new System.Drawing.Size(57, 15);
            laOntologyCount.TabIndex = 1;
            laOntologyCount.Text = "(laCount)";
            // 
            // tabOntologies
            // 
            tabOntologies.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabOntologies.Controls.Add(tapOntologiesAll);
            tabOntologies.Controls.Add(tapOntologiesSelected);
            tabOntologies.Location = new System.Drawing.Point(3, 21);
            tabOntologies.Name = "tabOntologies";
            tabOntologies.SelectedIndex = 0;
            tabOntologies.Size = new System.Drawing.Size(780, 463);
            tabOntologies.TabIndex = 2;
            // 
            // tapOntologiesAll
            // 
            tapOntologiesAll.Controls.Add(hmOntologiesAll);
            tapOntologiesAll.Location = new System.Drawing.Point(4, 24);
            tapOntologiesAll.Name = "tapOntologiesAll";
            tapOntologiesAll.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesAll.Size = new System.Drawing.Size(772, 435);
            tapOntologiesAll.TabIndex = 0;
            tapOntologiesAll.Text = "All";
            tapOntologiesAll.UseVisualStyleBackColor = true;
            // 
            // hmOntologiesAll
            // 
            hmOntologiesAll.AxisX.Title.Text = "Focus concepts";
            hmOntologiesAll.AxisY.Title.Text = "Collocated concepts";
            hmOntologiesAll.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmOntologiesAll.Dock = System.Windows.Forms.DockStyle.Fill;
            hmOntologiesAll.EnableAxisXScrolling = true;
            hmOntologiesAll.EnableAxisXZooming = true;
            hmOntologiesAll.EnableAxisYScrolling = true;
            hmOntologiesAll.EnableAxisYZooming = true;
            hmOntologiesAll.Label.Pattern = "";
            hmOntologiesAll.Legend.LegendID = -1;
            hmOntologiesAll.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmOntologiesAll.Location = new System.Drawing.Point(3, 3);
            hmOntologiesAll.Name = "hmOntologiesAll";
            hmOntologiesAll.Size = new System.Drawing.Size(766, 429);
            hmOntologiesAll.TabIndex = 5;
            hmOntologiesAll.ToolTipEnabled = true;
            hmOntologiesAll.ToolTipTextPattern = "";
            // 
            // tapOntologiesSelected
            // 
            tapOntologiesSelected.Controls.Add(paDetails);
            tapOntologiesSelected.Location = new System.Drawing.Point(4, 24);
            tapOntologiesSelected.Name = "tapOntologiesSelected";
            tapOntologiesSelected.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesSelected.Size = new System.Drawing.Size(772, 435);
            tapOntologiesSelected.TabIndex = 1;
            tapOntologiesSelected.Text = "Selected";
            tapOntologiesSelected.UseVisualStyleBackColor = true;
            // 
            // paDetails
            // 
            paDetails.Controls.Add(laOntologiesCollocationCount);
            paDetails.Controls.Add(label4);
            paDetails.Controls.Add(conpkOntologiesFocus);
            paDetails.Controls.Add(label2);
            paDetails.Controls.Add(toolStrip1);
            paDetails.Controls.Add(chaOntologiesSelected);
            paDetails.Controls.Add(label3);
            paDetails.Controls.Add(laOntologiesFocusConceptOccurrenceCount);
            paDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            paDetails.Location = new System.Drawing.Point(3, 3);
            paDetails.Name = "paDetails";
            paDetails.Size = new System.Drawing.Size(766, 429);
            paDetails.TabIndex = 7;
            // 
            // laOntologiesCollocationCount
            // 
            laOntologiesCollocationCount.AutoSize = true;
            laOntologiesCollocationCount.Location = new System.Drawing.Point(620, 6);
            laOntologiesCollocationCount.Name = "laOntologiesCollocationCount";
            laOntologiesCollocationCount.Size = new System.Drawing.Size(37, 15);
            laOntologiesCollocationCount.TabIndex = 5;
            laOntologiesCollocationCount.Text = "35027";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(509, 6);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(105, 15);
            label4.TabIndex = 4;
            label4.Text = "Collocation count:";
            // 
            // conpkOntologiesFocus
            // 
            conpkOntologiesFocus.Location = new System.Drawing.Point(50, 3);
            conpkOntologiesFocus.Name = "conpkOntologiesFocus";
            conpkOntologiesFocus.Size = new System.Drawing.Size(201, 23);
            conpkOntologiesFocus.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 15);
            label2.TabIndex = 0;
            label2.Text = "Focus:";
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator3, toolStripDropDownButton1 });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(794, 25);
            toolStrip1.TabIndex = 12;
            toolStrip1.Visible = false;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem1, toolStripSeparator4, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5 });
            toolStripDropDownButton1.Image = (System.Drawing.Image)resources.GetObject("toolStripDropDownButton1.Image");
            toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new System.Drawing.Size(99, 22);
            toolStripDropDownButton1.Text = "(tsddbuSortBy)";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem1.Text = "Word";
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(173, 6);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem2.Text = "Count";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem3.Text = "Minimum Distance";
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem4.Text = "Average Distance";
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem5.Text = "Maximum Distance";
            // 
            // chaOntologiesSelected
            // 
            chaOntologiesSelected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisX.WholeRange.EndSideMargin = 0.5D;
            xyDiagram1.AxisX.WholeRange.StartSideMargin = 0.5D;
            xyDiagram1.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            xyDiagram1.AxisY.Title.Text = "Distance";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.Rotated = true;
            chaOntologiesSelected.Diagram = xyDiagram1;
            chaOntologiesSelected.Legend.LegendID = -1;
            chaOntologiesSelected.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaOntologiesSelected.Location = new System.Drawing.Point(0, 32);
            chaOntologiesSelected.Name = "chaOntologiesSelected";
            series1.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
            series1.Name = "MinMax";
            series1.SeriesID = 1;
            overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb(184, 204, 228);
            series1.View = overlappedRangeBarSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series2.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
            series2.Name = "Average";
            series2.SeriesID = 0;
            bubbleSeriesView1.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
            series2.View = bubbleSeriesView1;
            chaOntologiesSelected.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1, series2 };
            chaOntologiesSelected.SeriesTemplate.View = bubbleSeriesView2;
            chaOntologiesSelected.Size = new System.Drawing.Size(766, 397);
            chaOntologiesSelected.TabIndex = 6;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(267, 6);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(183, 15);
            label3.TabIndex = 2;
            label3.Text = "Focus concept occurrence count:";
            // 
            // laOntologiesFocusConceptOccurrenceCount
            // 
            laOntologiesFocusConceptOccurrenceCount.AutoSize = true;
            laOntologiesFocusConceptOccurrenceCount.Location = new System.Drawing.Point(456, 6);
            laOntologiesFocusConceptOccurrenceCount.Name = "laOntologiesFocusConceptOccurrenceCount";
            laOntologiesFocusConceptOccurrenceCount.Size = new System.Drawing.Size(37, 15);
            laOntologiesFocusConceptOccurrenceCount.TabIndex = 3;
            laOntologiesFocusConceptOccurrenceCount.Text = "35027";
            // 
            // tapArgumentationModels
            // 
            tapArgumentationModels.Controls.Add(label12);
            tapArgumentationModels.Controls.Add(laArgumentationModelCount);
            tapArgumentationModels.Controls.Add(tabArgumentationModels);
            tapArgumentationModels.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModels.Name = "tapArgumentationModels";
            tapArgumentationModels.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModels.Size = new System.Drawing.Size(786, 487);
            tapArgumentationModels.TabIndex = 1;
            tapArgumentationModels.Text = "Argumentation models";
            tapArgumentationModels.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(3, 3);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(43, 15);
            label12.TabIndex = 0;
            label12.Text = "Count:";
            // 
            // laArgumentationModelCount
            // 
            laArgumentationModelCount.AutoSize = true;
            laArgumentationModelCount.Location = new System.Drawing.Point(52, 3);
            laArgumentationModelCount.Name = "laArgumentationModelCount";
            laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
            laArgumentationModelCount.TabIndex = 1;
            laArgumentationModelCount.Text = "(laCount)";
            // 
            // tabArgumentationModels
            // 
            tabArgumentationModels.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabArgumentationModels.Controls.Add(tapArgumentationModelsAll);
            tabArgumentationModels.Controls.Add(tapArgumentationModelsSelected);
            tabArgumentationModels.Location = new System.Drawing.Point(3, 21);
            tabArgumentationModels.Name = "tabArgumentationModels";
            tabArgumentationModels.SelectedIndex = 0;
            tabArgumentationModels.Size = new System.Drawing.Size(780, 463);
            tabArgumentationModels.TabIndex = 2;
            // 
            // tapArgumentationModelsAll
            // 
            tapArgumentationModelsAll.Controls.Add(hmArgumentationModelsAll);
            tapArgumentationModelsAll.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModelsAll.Name = "tapArgumentationModelsAll";
            tapArgumentationModelsAll.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModelsAll.Size = new System.Drawing.Size(772, 435);
            tapArgumentationModelsAll.TabIndex = 0;
            tapArgumentationModelsAll.Text = "All";
            tapArgumentationModelsAll.UseVisualStyleBackColor = true;
            // 
            // hmArgumentationModelsAll
            // 
            hmArgumentationModelsAll.AxisX.Title.Text = "Focus concepts";
            hmArgumentationModelsAll.AxisY.Title.Text = "Collocated concepts";
            hmArgumentationModelsAll.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmArgumentationModelsAll.Dock = System.Windows.Forms.DockStyle.Fill;
            hmArgumentationModelsAll.EnableAxisXScrolling = true;
            hmArgumentationModelsAll.EnableAxisXZooming = true;
            hmArgumentationModelsAll.EnableAxisYScrolling = true;
            hmArgumentationModelsAll.EnableAxisYZooming = true;
            hmArgumentationModelsAll.Label.Pattern = "";
            hmArgumentationModelsAll.Legend.LegendID = -1;
            hmArgumentationModelsAll.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmArgumentationModelsAll.Location = new System.Drawing.Point(3, 3);
            hmArgumentationModelsAll.Name = "hmArgumentationModelsAll";
            hmArgumentationModelsAll.Size = new System.Drawing.Size(766, 429);
            hmArgumentationModelsAll.TabIndex = 5;
            hmArgumentationModelsAll.ToolTipEnabled = true;
            hmArgumentationModelsAll.ToolTipTextPattern = "";
            // 
            // tapArgumentationModelsSelected
            // 
            tapArgumentationModelsSelected.Controls.Add(panel1);
            tapArgumentationModelsSelected.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModelsSelected.Name = "tapArgumentationModelsSelected";
            tapArgumentationModelsSelected.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModelsSelected.Size = new System.Drawing.Size(772, 435);
            tapArgumentationModelsSelected.TabIndex = 1;
            tapArgumentationModelsSelected.Text = "Selected";
            tapArgumentationModelsSelected.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(laArgumentationModelsCollocationCount);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(conpkArgumentationModelsFocus);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(chaArgumentationModelsSelected);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(laArgumentationModelsFocusConceptOccurrenceCount);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(766, 429);
            panel1.TabIndex = 7;
            // 
            // laArgumentationModelsCollocationCount
            // 
            laArgumentationModelsCollocationCount.AutoSize = true;
            laArgumentationModelsCollocationCount.Location = new System.Drawing.Point(620, 6);
            laArgumentationModelsCollocationCount.Name = "laArgumentationModelsCollocationCount";
            laArgumentationModelsCollocationCount.Size = new System.Drawing.Size(37, 15);
            laArgumentationModelsCollocationCount.TabIndex = 5;
            laArgumentationModelsCollocationCount.Text = "35027";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(509, 6);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(105, 15);
            label5.TabIndex = 4;
            label5.Text = "Collocation count:";
            // 
            // conpkArgumentationModelsFocus
            // 
            conpkArgumentationModelsFocus.Location = new System.Drawing.Point(50, 3);
            conpkArgumentationModelsFocus.Name = "conpkArgumentationModelsFocus";
            conpkArgumentationModelsFocus.Size = new System.Drawing.Size(201, 23);
            conpkArgumentationModelsFocus.TabIndex = 1;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(3, 6);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(41, 15);
            label6.TabIndex = 0;
            label6.Text = "Focus:";
            // 
            // chaArgumentationModelsSelected
            // 
            chaArgumentationModelsSelected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            xyDiagram2.AxisX.Reverse = true;
            xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisX.WholeRange.EndSideMargin = 0.5D;
            xyDiagram2.AxisX.WholeRange.StartSideMargin = 0.5D;
            xyDiagram2.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram2.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            xyDiagram2.AxisY.Title.Text = "Distance";
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.EnableAxisXScrolling = true;
            xyDiagram2.EnableAxisXZooming = true;
            xyDiagram2.Rotated = true;
            chaArgumentationModelsSelected.Diagram = xyDiagram2;
            chaArgumentationModelsSelected.Legend.LegendID = -1;
            chaArgumentationModelsSelected.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaArgumentationModelsSelected.Location = new System.Drawing.Point(0, 32);
            chaArgumentationModelsSelected.Name = "chaArgumentationModelsSelected";
            series3.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
            series3.Name = "MinMax";
            series3.SeriesID = 1;
            overlappedRangeBarSeriesView2.Color = System.Drawing.Color.FromArgb(184, 204, 228);
            series3.View = overlappedRangeBarSeriesView2;
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series4.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
            series4.Name = "Average";
            series4.SeriesID = 0;
            bubbleSeriesView3.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
            series4.View = bubbleSeriesView3;
            chaArgumentationModelsSelected.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series3, series4 };
            chaArgumentationModelsSelected.SeriesTemplate.View = bubbleSeriesView4;
            chaArgumentationModelsSelected.Size = new System.Drawing.Size(766, 397);
            chaArgumentationModelsSelected.TabIndex = 6;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(267, 6);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(183, 15);
            label7.TabIndex = 2;
            label7.Text = "Focus concept occurrence count:";
            // 
            // laArgumentationModelsFocusConceptOccurrenceCount
            // 
            laArgumentationModelsFocusConceptOccurrenceCount.AutoSize = true;
            laArgumentationModelsFocusConceptOccurrenceCount.Location = new System.Drawing.Point(456, 6);
            laArgumentationModelsFocusConceptOccurrenceCount.Name = "laArgumentationModelsFocusConceptOccurrenceCount";
            laArgumentationModelsFocusConceptOccurrenceCount.Size = new System.Drawing.Size(37, 15);
            laArgumentationModelsFocusConceptOccurrenceCount.TabIndex = 3;
            laArgumentationModelsFocusConceptOccurrenceCount.Text = "35027";
            // 
            // tapAggregated
            // 
            tapAggregated.Controls.Add(tabAggregated);
            tapAggregated.Location = new System.Drawing.Point(4, 24);
            tapAggregated.Name = "tapAggregated";
            tapAggregated.Padding = new System.Windows.Forms.Padding(3);
            tapAggregated.Size = new System.Drawing.Size(786, 487);
            tapAggregated.TabIndex = 2;
            tapAggregated.Text = "Aggregated";
            tapAggregated.UseVisualStyleBackColor = true;
            // 
            // tabAggregated
            // 
            tabAggregated.Controls.Add(tapAggregatedAll);
            tabAggregated.Controls.Add(tapAggregatedSelected);
            tabAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
            tabAggregated.Location = new System.Drawing.Point(3, 3);
            tabAggregated.Name = "tabAggregated";
            tabAggregated.SelectedIndex = 0;
            tabAggregated.Size = new System.Drawing.Size(780, 481);
            tabAggregated.TabIndex = 0;
            // 
            // tapAggregatedAll
            // 
            tapAggregatedAll.Controls.Add(hmAggregatedAll);
            tapAggregatedAll.Location = new System.Drawing.Point(4, 24);
            tapAggregatedAll.Name = "tapAggregatedAll";
            tapAggregatedAll.Padding = new System.Windows.Forms.Padding(3);
            tapAggregatedAll.Size = new System.Drawing.Size(772, 453);
            tapAggregatedAll.TabIndex = 0;
            tapAggregatedAll.Text = "All";
            tapAggregatedAll.UseVisualStyleBackColor = true;
            // 
            // hmAggregatedAll
            // 
            hmAggregatedAll.AxisX.Title.Text = "Focus concepts";
            hmAggregatedAll.AxisY.Title.Text = "Collocated concepts";
            hmAggregatedAll.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmAggregatedAll.Dock = System.Windows.Forms.DockStyle.Fill;
            hmAggregatedAll.EnableAxisXScrolling = true;
            hmAggregatedAll.EnableAxisXZooming = true;
            hmAggregatedAll.EnableAxisYScrolling = true;
            hmAggregatedAll.EnableAxisYZooming = true;
            hmAggregatedAll.Label.Pattern = "";
            hmAggregatedAll.Legend.LegendID = -1;
            hmAggregatedAll.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            hmAggregatedAll.Location = new System.Drawing.Point(3, 3);
            hmAggregatedAll.Name = "hmAggregatedAll";
            hmAggregatedAll.Size = new System.Drawing.Size(766, 447);
            hmAggregatedAll.TabIndex = 5;
            hmAggregatedAll.ToolTipEnabled = true;
            hmAggregatedAll.ToolTipTextPattern = "";
            // 
            // tapAggregatedSelected
            // 
            tapAggregatedSelected.Controls.Add(panel2);
            tapAggregatedSelected.Location = new System.Drawing.Point(4, 24);
            tapAggregatedSelected.Name = "tapAggregatedSelected";
            tapAggregatedSelected.Padding = new System.Windows.Forms.Padding(3);
            tapAggregatedSelected.Size = new System.Drawing.Size(772, 453);
            tapAggregatedSelected.TabIndex = 1;
            tapAggregatedSelected.Text = "Selected";
            tapAggregatedSelected.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.Controls.Add(laAggregatedCollocationCount);
            panel2.Controls.Add(label9);
            panel2.Controls.Add(conpkAggregatedFocus);
            panel2.Controls.Add(label10);
            panel2.Controls.Add(toolStrip2);
            panel2.Controls.Add(chaAggregatedSelected);
            panel2.Controls.Add(label11);
            panel2.Controls.Add(laAggregatedFocusConceptOccurrenceCount);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(766, 447);
            panel2.TabIndex = 7;
            // 
            // laAggregatedCollocationCount
            // 
            laAggregatedCollocationCount.AutoSize = true;
            laAggregatedCollocationCount.Location = new System.Drawing.Point(620, 6);
            laAggregatedCollocationCount.Name = "laAggregatedCollocationCount";
            laAggregatedCollocationCount.Size = new System.Drawing.Size(37, 15);
            laAggregatedCollocationCount.TabIndex = 5;
            laAggregatedCollocationCount.Text = "35027";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(509, 6);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(105, 15);
            label9.TabIndex = 4;
            label9.Text = "Collocation count:";
            // 
            // conpkAggregatedFocus
            // 
            conpkAggregatedFocus.Location = new System.Drawing.Point(50, 3);
            conpkAggregatedFocus.Name = "conpkAggregatedFocus";
            conpkAggregatedFocus.Size = new System.Drawing.Size(201, 23);
            conpkAggregatedFocus.TabIndex = 1;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(3, 6);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(41, 15);
            label10.TabIndex = 0;
            label10.Text = "Focus:";
            // 
            // toolStrip2
            // 
            toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator5, toolStripDropDownButton2 });
            toolStrip2.Location = new System.Drawing.Point(0, 0);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new System.Drawing.Size(794, 25);
            toolStrip2.TabIndex = 12;
            toolStrip2.Visible = false;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButton2
            // 
            toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem6, toolStripSeparator6, toolStripMenuItem7, toolStripMenuItem8, toolStripMenuItem9, toolStripMenuItem10 });
            toolStripDropDownButton2.Image = (System.Drawing.Image)resources.GetObject("toolStripDropDownButton2.Image");
            toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            toolStripDropDownButton2.Size = new System.Drawing.Size(99, 22);
            toolStripDropDownButton2.Text = "(tsddbuSortBy)";
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem6.Text = "Word";
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(173, 6);
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem7.Text = "Count";
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem8.Text = "Minimum Distance";
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem9.Text = "Average Distance";
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new System.Drawing.Size(176, 22);
            toolStripMenuItem10.Text = "Maximum Distance";
            // 
            // chaAggregatedSelected
            // 
            chaAggregatedSelected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            xyDiagram3.AxisX.Reverse = true;
            xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram3.AxisX.WholeRange.EndSideMargin = 0.5D;
            xyDiagram3.AxisX.WholeRange.StartSideMargin = 0.5D;
            xyDiagram3.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram3.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            xyDiagram3.AxisY.Title.Text = "Distance";
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.EnableAxisXScrolling = true;
            xyDiagram3.EnableAxisXZooming = true;
            xyDiagram3.Rotated = true;
            chaAggregatedSelected.Diagram = xyDiagram3;
            chaAggregatedSelected.Legend.LegendID = -1;
            chaAggregatedSelected.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaAggregatedSelected.Location = new System.Drawing.Point(0, 32);
            chaAggregatedSelected.Name = "chaAggregatedSelected";
            series5.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
            series5.Name = "MinMax";
            series5.SeriesID = 1;
            overlappedRangeBarSeriesView3.Color = System.Drawing.Color.FromArgb(184, 204, 228);
            series5.View = overlappedRangeBarSeriesView3;
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series6.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
            series6.Name = "Average";
            series6.SeriesID = 0;
            bubbleSeriesView5.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
            series6.View = bubbleSeriesView5;
            chaAggregatedSelected.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series5, series6 };
            chaAggregatedSelected.SeriesTemplate.View = bubbleSeriesView6;
            chaAggregatedSelected.Size = new System.Drawing.Size(766, 415);
            chaAggregatedSelected.TabIndex = 6;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(267, 6);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(183, 15);
            label11.TabIndex = 2;
            label11.Text = "Focus concept occurrence count:";
            // 
            // laAggregatedFocusConceptOccurrenceCount
            // 
            laAggregatedFocusConceptOccurrenceCount.AutoSize = true;
            laAggregatedFocusConceptOccurrenceCount.Location = new System.Drawing.Point(456, 6);
            laAggregatedFocusConceptOccurrenceCount.Name = "laAggregatedFocusConceptOccurrenceCount";
            laAggregatedFocusConceptOccurrenceCount.Size = new System.Drawing.Size(37, 15);
            laAggregatedFocusConceptOccurrenceCount.TabIndex = 3;
            laAggregatedFocusConceptOccurrenceCount.Text = "35027";
            // 
            // PageAnalyserSemanticCollocation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain4);
            Name = "PageAnalyserSemanticCollocation";
            Controls.SetChildIndex(tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            paMainParameters.ResumeLayout(false);
            paMainParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudMaxDistance).EndInit();
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            tabMain.ResumeLayout(false);
            tapOntologies.ResumeLayout(false);
            tapOntologies.PerformLayout();
            tabOntologies.ResumeLayout(false);
            tapOntologiesAll.ResumeLayout(false);
            tapOntologiesSelected.ResumeLayout(false);
            paDetails.ResumeLayout(false);
            paDetails.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series2).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaOntologiesSelected).EndInit();
            tapArgumentationModels.ResumeLayout(false);
            tapArgumentationModels.PerformLayout();
            tabArgumentationModels.ResumeLayout(false);
            tapArgumentationModelsAll.ResumeLayout(false);
            tapArgumentationModelsSelected.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)series3).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)series4).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView4).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaArgumentationModelsSelected).EndInit();
            tapAggregated.ResumeLayout(false);
            tabAggregated.ResumeLayout(false);
            tapAggregatedAll.ResumeLayout(false);
            tapAggregatedSelected.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)xyDiagram3).EndInit();
            ((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)series5).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView5).EndInit();
            ((System.ComponentModel.ISupportInitialize)series6).EndInit();
            ((System.ComponentModel.ISupportInitialize)bubbleSeriesView6).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaAggregatedSelected).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Read only by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its null text stands for "no agent" in the secondary parameters text.
        /// </summary>
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
        private System.Windows.Forms.CheckBox chkCrossOverSentenceBoundaries;
        /// <summary>
        /// The designer sets a minimum of 1, and SetUp overwrites the value from the analyser.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudMaxDistance;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Hidden in the designer, so its sort button reaches the user only through MergeToolStrip.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsMain4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Its caption is rewritten by every RefreshUI from the current sort mode.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton tsddbuSortBy;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByWord;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByCount;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByMinimum;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByAverage;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByMaximum;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapOntologies;
        private System.Windows.Forms.TabPage tapArgumentationModels;
        private System.Windows.Forms.TabPage tapAggregated;
        private System.Windows.Forms.TabControl tabOntologies;
        private System.Windows.Forms.TabPage tapOntologiesAll;
        /// <summary>
        /// Its label and tooltip patterns start empty and are set by RefreshUI from m_sb.
        /// </summary>
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmOntologiesAll;
        private System.Windows.Forms.TabPage tapOntologiesSelected;
        private System.Windows.Forms.Panel paDetails;
        private System.Windows.Forms.Label laOntologiesCollocationCount;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its SelectedConceptChanged handler is attached in the constructor and redraws every tab.
        /// </summary>
        private Eldevia.LogosLink.Desktop.Controls.ConceptPicker conpkOntologiesFocus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        /// <summary>
        /// Holds the "MinMax" range series and the "Average" bubble series that ShowResults_X fills
        /// for the focus concept.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chaOntologiesSelected;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label laOntologiesFocusConceptOccurrenceCount;
        private System.Windows.Forms.TabControl tabArgumentationModels;
        private System.Windows.Forms.TabPage tapArgumentationModelsAll;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmArgumentationModelsAll;
        private System.Windows.Forms.TabPage tapArgumentationModelsSelected;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label laArgumentationModelsCollocationCount;
        private System.Windows.Forms.Label label5;
        private Eldevia.LogosLink.Desktop.Controls.ConceptPicker conpkArgumentationModelsFocus;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraCharts.ChartControl chaArgumentationModelsSelected;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label laArgumentationModelsFocusConceptOccurrenceCount;
        private System.Windows.Forms.TabControl tabAggregated;
        private System.Windows.Forms.TabPage tapAggregatedAll;
        private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAggregatedAll;
        private System.Windows.Forms.TabPage tapAggregatedSelected;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label laAggregatedCollocationCount;
        private System.Windows.Forms.Label label9;
        private Eldevia.LogosLink.Desktop.Controls.ConceptPicker conpkAggregatedFocus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private DevExpress.XtraCharts.ChartControl chaAggregatedSelected;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label laAggregatedFocusConceptOccurrenceCount;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Set from the analyser's ontology count. The aggregated tab has no matching label.
        /// </summary>
        private System.Windows.Forms.Label laOntologyCount;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label laArgumentationModelCount;
    }
}
