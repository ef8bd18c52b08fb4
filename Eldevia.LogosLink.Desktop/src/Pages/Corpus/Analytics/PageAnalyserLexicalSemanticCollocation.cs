/*
 * Binds a LexicalSemanticCollocationAnalyser to the page's controls and draws its results. SetUp
 * creates the analyser over the loaded corpus and copies its settings into the focus word box, the
 * max distance box, the agent picker and the two check boxes. From then on, each control's change
 * handler writes its value back into the analyser and refreshes the UI. When a run has finished
 * successfully, ShowData fills three charts (ontologies, argumentation models, aggregated). Each
 * concept gets a range bar from minimum to maximum distance and a bubble at the average distance,
 * weighted by collocation count, in the order picked from the sort-by menu. The export commands
 * save either the analyser's composed tables or the charts as drawn.
 */
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.LexicalSemanticCollocation;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    /// <summary>
    /// Page for lexical semantic collocation analytics.
    /// </summary>
    internal partial class PageAnalyserLexicalSemanticCollocation : PageAnalyserCorpus
    {
        /// <summary>
        /// Concept labels longer than this many characters are truncated by TruncateText before
        /// they become chart arguments.
        /// </summary>
        private const int km_iMaxLabelLength = 50;

        /// <summary>
        /// Null until SetUp runs; the handlers and the Analyser property dereference it with the
        /// null-forgiving operator.
        /// </summary>
        private LexicalSemanticCollocationAnalyser? m_ana;
        /// <summary>
        /// Current chart order. It is set to Average in SetUp; its default of 0 matches no SortBy
        /// member.
        /// </summary>
        private SortBy m_sb;
        /// <summary>
        /// Reference context the agent picker was last built for, so the picker is rebuilt only
        /// when the analyser's context changes.
        /// </summary>
        private Eldevia.LogosLink.ContextEngine.Context? m_cxCurrent;

        /// <summary>
        /// Holds the menu item and display text for each SortBy value; RefreshUI reads these texts
        /// for the button caption.
        /// </summary>
        private readonly BetterEnumType<SortBy> m_betSortBy = new();

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public PageAnalyserLexicalSemanticCollocation()
        {
            InitializeComponent();
            // tsMain4 is hidden in the designer; its sort-by button reaches the user through
            // MergeToolStrip.
            MergeToolStrip(tsMain4);
            FocusOnShown = txFocusWord;
        }

        internal override void SetUp(LoadedCorpus lcor)
        {
            // Must be set before the check manager below reads the current order through its
            // getter.
            m_sb = SortBy.Average;

            m_betSortBy.AllItems[SortBy.Minimum]!.Text = "Minimum Distance";
            m_betSortBy.AllItems[SortBy.Average]!.Text = "Average Distance";
            m_betSortBy.AllItems[SortBy.Maximum]!.Text = "Maximum Distance";
            UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, []);
            // The manager reads the checked item from m_sb and routes each menu choice to
            // SetSortBy, which redraws the charts.
            new CheckItemSetManagerToolStrip<SortBy>(tsddbuSortBy,
                () => { return m_sb; },
                SetSortBy);

            SetUp(lcor, "Lexical/Semantic Collocation Analytics", false, false);

            // Add export actions.

            AddExportCommand("Ontology Collocations Data", null, ExportOntologyCollocationsData);
            AddExportCommand("Argumentation Model Collocations Data", null, ExportArgumentationModelCollocationsData);
            AddExportCommand("Aggregated Collocations Data", null, ExportAggregatedCollocationsData);
            AddExportSeparator();
            AddExportCommand("Ontology Collocations Chart", null, ExportOntologyCollocationsChart);
            AddExportCommand("Argumentation Model Collocations Chart", null, ExportArgumentationModelCollocationsChart);
            AddExportCommand("Aggregated Collocations Chart", null, ExportAggregatedCollocationsChart);

            // Set up main controls by initializing them from the corresponding analyser object.

            m_ana = new(m_lcor!.Corpus);

            // Each assignment fires the matching change handler, which writes the same value back
            // into m_ana and calls RefreshUI, so m_ana must exist first. NumericUpDown throws if
            // MaxDistance is outside 1 (the designer minimum) to 100 (the default maximum).
            txFocusWord.Text = m_ana.FocusWord;
            nudMaxDistance.Value = m_ana.MaxDistance;
            chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;
            chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;

            // Clear result counts

            laOntologiesFocusWordOccurrenceCount.Text = string.Empty;
            laOntologiesCollocationCount.Text = string.Empty;
            laOntologyCount.Text = string.Empty;
            laArgumentationModelsFocusWordOccurrenceCount.Text = string.Empty;
            laArgumentationModelsCollocationCount.Text = string.Empty;
            laArgumentationModelCount.Text = string.Empty;
            laAggregatedFocusWordOccurrenceCount.Text = string.Empty;
            laAggregatedCollocationCount.Text = string.Empty;

            // Builds the agent picker for the analyser's reference context, if it has one.
            ReloadEnvironmentInfo();
        }

        protected override string GetBaseImageName()
        {
            return "Collocation";
        }

        /// <summary>
        /// Gets the analyser.
        /// </summary>
        protected override Analyser Analyser
        {
            get { return m_ana!; }
        }

        private void SetSortBy(SortBy sb)
        {
            // A new order takes effect at once, because ShowData re-sorts and redraws all three
            // charts.
            m_sb = sb;
            ShowData();
        }

        protected override void ReloadEnvironmentInfo()
        {
            base.ReloadEnvironmentInfo();

            // Before SetUp there is no analyser to read a context or agent from.
            if (m_ana == null)
            {
                return;
            }

            // The picker is rebuilt only for a new non-null context; when the context becomes
            // null, m_cxCurrent keeps the old one and the picker is just disabled.
            if ((m_ana.ReferenceContext != null) &&
                (m_ana.ReferenceContext != m_cxCurrent))
            {
                m_cxCurrent = m_ana.ReferenceContext;
                itpkAgent.SetUp(LoadedContext.FromEmbedded(m_ana.ReferenceContext, false),
                    true, m_ana.ReferenceContext.Agents, null);
            }

            itpkAgent.Enabled = m_ana.ReferenceContext != null;
            // Restoring the selection fires EditValueChanged, which writes the same agent back
            // into the analyser.
            itpkAgent.SelectedItem = m_ana.Agent;
        }

        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            // Refresh commands.

            tsddbuSortBy.Text = "Sort by " + m_betSortBy.AllItems[m_sb]!.Text;
        }

        protected override string GetSecondaryParametersText()
        {
            // For example, with no agent selected and both boxes unchecked, this gives "(all
            // agents); Stay within sentences; Case insensitive".
            return string.Join("; ",
                itpkAgent.SelectedItem == null ? itpkAgent.Properties.NullText :
                    UiUtils.AgentToDisplay((Eldevia.LogosLink.ContextEngine.Agent)itpkAgent.SelectedItem,
                        ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true),
                chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences",
                chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive");
        }

        protected internal override void ShowData()
        {
            base.ShowData();

            // The sort button caption is refreshed even when there are no results to draw.
            RefreshUI();

            // Unless the last run succeeded, labels and chart points are left as they are.
            if (Analyser.Status != AnalyserStatus.FinishedSuccess)
            {
                return;
            }

            laOntologiesFocusWordOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana!.OntologyFocusWordOccurrenceCount);
            laOntologiesCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana!.OntologyCollocationCount);
            laOntologyCount.Text = DataConversion.Int32ToTextCount(m_ana!.OntologyCount);

            // Scrolling and zooming on the argument axis are enabled in the designer, so the view
            // is reset before the points are replaced.
            UiUtils.ResetZoomAndScroll(chaOntologies);

            // Looked up by the series names given in the designer; renaming a series there breaks
            // these lookups.
            Series csMinMax = chaOntologies.Series["MinMax"];
            Series csAverage = chaOntologies.Series["Average"];

            csMinMax.Points.Clear();
            csAverage.Points.Clear();

            // Each concept yields one range point (min, max) and one bubble point (average, weight
            // = collocation count). These feed the crosshair patterns "Min/Max" and
            // "Average/Count" set in the designer.
            foreach (var kvp in SortResults(m_ana!.OntologyCollocationsByConcept))
            {
                String sConcept = DataConversion.TruncateText(
                    UiUtils.ConceptReferenceToDisplay(kvp.Key,
                        ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true),
                    km_iMaxLabelLength, true);

                csMinMax.Points.AddRangePoint(sConcept,
                    kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
                csAverage.Points.AddBubblePoint(sConcept,
                    kvp.Value.AverageDistance, kvp.Value.CollocationCount);
            }

            // Same steps as for ontologies, applied to the argumentation model results and chart.
            laArgumentationModelsFocusWordOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana!.ArgumentationModelFocusWordOccurrenceCount);
            laArgumentationModelsCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana!.ArgumentationModelCollocationCount);
            laArgumentationModelCount.Text = DataConversion.Int32ToTextCount(m_ana!.ArgumentationModelCount);

            UiUtils.ResetZoomAndScroll(chaArgumentationModels);

            csMinMax = chaArgumentationModels.Series["MinMax"];
            csAverage = chaArgumentationModels.Series["Average"];

            csMinMax.Points.Clear();
            csAverage.Points.Clear();

            foreach (var kvp in SortResults(m_ana!.ArgumentationModelCollocationsByConcept))
            {
                String sConcept = DataConversion.TruncateText(
                    UiUtils.ConceptReferenceToDisplay(kvp.Key,
                        ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true),
                    km_iMaxLabelLength, true);

                csMinMax.Points.AddRangePoint(sConcept,
                    kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
                csAverage.Points.AddBubblePoint(sConcept,
                    kvp.Value.AverageDistance, kvp.Value.CollocationCount);
            }

            // The aggregated tab has no model-count label, so only two counts are set here.
            laAggregatedFocusWordOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana!.AggregatedFocusWordOccurrenceCount);
            laAggregatedCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana!.AggregatedCollocationCount);

            UiUtils.ResetZoomAndScroll(chaAggregated);

            csMinMax = chaAggregated.Series["MinMax"];
            csAverage = chaAggregated.Series["Average"];

            csMinMax.Points.Clear();
            csAverage.Points.Clear();

            // Same per-concept range and bubble points, taken from the aggregated results.
            foreach (var kvp in SortResults(m_ana!.AggregatedCollocationsByConcept))
            {
                String sConcept = DataConversion.TruncateText(
                    UiUtils.ConceptReferenceToDisplay(kvp.Key,
                        ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true),
                    km_iMaxLabelLength, true);

                csMinMax.Points.AddRangePoint(sConcept,
                    kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
                csAverage.Points.AddBubblePoint(sConcept,
                    kvp.Value.AverageDistance, kvp.Value.CollocationCount);
            }
        }

        private IEnumerable<KeyValuePair<ConceptReference, CollocationDistanceRecord>>
            SortResults(IReadOnlyDictionary<ConceptReference, CollocationDistanceRecord> dic)
        {
            // Returns the dictionary's entries in the order m_sb calls for. Each distance order
            // breaks ties on the other two distances, then on base concept id, then on abstraction
            // path text. A null BaseConcept gives a null key, which the default comparer puts
            // first.
            IEnumerable<KeyValuePair<ConceptReference, CollocationDistanceRecord>> ret;

            switch (m_sb)
            {
                case SortBy.Concept:
                    // Keys come in the order given by SortConceptReferences, and each key is
                    // paired back with its record from dic.
                    ret = UiUtils.SortConceptReferences(dic.Keys, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy)
                        .ToDictionary(conr => conr, conr => dic[conr]);
                    break;
                case SortBy.Count:
                    // Highest collocation count first. For example, counts 7, 12 and 7 come out as
                    // 12, 7, 7, with the two 7s ordered by base concept id.
                    ret = dic.OrderByDescending(kvp => kvp.Value.CollocationCount)
                        .ThenBy(kvp => kvp.Key.BaseConcept?.Id)
                        .ThenBy(kvp => kvp.Key.AbstractionPathText);
                    break;
                case SortBy.Minimum:
                    ret = dic.OrderBy(kvp => kvp.Value.MinimumDistance)
                        .ThenBy(kvp => kvp.Value.AverageDistance)
                        .ThenBy(kvp => kvp.Value.MaximumDistance)
                        .ThenBy(kvp => kvp.Key.BaseConcept?.Id)
                        .ThenBy(kvp => kvp.Key.AbstractionPathText);
                    break;
                case SortBy.Average:
                    // For example, records (avg 2.0, min 1, max 4) and (avg 2.0, min 1, max 3) tie
                    // on average and minimum, so the one with max 3 comes first.
                    ret = dic.OrderBy(kvp => kvp.Value.AverageDistance)
                        .ThenBy(kvp => kvp.Value.MinimumDistance)
                        .ThenBy(kvp => kvp.Value.MaximumDistance)
                        .ThenBy(kvp => kvp.Key.BaseConcept?.Id)
                        .ThenBy(kvp => kvp.Key.AbstractionPathText);
                    break;
                case SortBy.Maximum:
                    ret = dic.OrderBy(kvp => kvp.Value.MaximumDistance)
                        .ThenBy(kvp => kvp.Value.AverageDistance)
                        .ThenBy(kvp => kvp.Value.MinimumDistance)
                        .ThenBy(kvp => kvp.Key.BaseConcept?.Id)
                        .ThenBy(kvp => kvp.Key.AbstractionPathText);
                    break;
                default:
                    // Reached for any value outside the enum, including the field's default of 0
                    // before SetUp.
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb);
            }

            return ret;
        }

        private void ExportOntologyCollocationsData()
        {
            // The table is composed by the analyser and does not depend on m_sb, unlike the chart.
            string sText = m_ana.ComposeOntologyCollocationsTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Ontology Lexical/Semantic Collocations", sText);
        }

        private void ExportOntologyCollocationsChart()
        {
            // Saves the chart as currently drawn, in the current sort order.
            ServiceFacade.ExportSaveChart(m_lcor!,
                "Ontology Lexical/Semantic Collocations", chaOntologies);
        }

        private void ExportArgumentationModelCollocationsData()
        {
            string sText = m_ana.ComposeArgumentationModelCollocationsTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Argumentation Model Lexical/Semantic Collocations", sText);
        }

        private void ExportArgumentationModelCollocationsChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor!,
                "Argumentation Model Lexical/Semantic Collocations", chaArgumentationModels);
        }

        private void ExportAggregatedCollocationsData()
        {
            string sText = m_ana.ComposeAggregatedCollocationsTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Aggregated Lexical/Semantic Collocations", sText);
        }

        private void ExportAggregatedCollocationsChart()
        {
            ServiceFacade.ExportSaveChart(m_lcor!,
                "Aggregated Lexical/Semantic Collocations", chaAggregated);
        }

        private void txFocusWord_TextChanged(object sender, EventArgs e)
        {
            // Only the analyser's parameter changes here; the charts keep the last results until
            // ShowData runs again.
            m_ana!.FocusWord = txFocusWord.Text.Trim();
            RefreshUI();
        }

        private void nudMaxDistance_ValueChanged(object sender, EventArgs e)
        {
            // The designer sets no decimal places, so the value is a whole number from 1 up.
            m_ana!.MaxDistance = Convert.ToInt32(nudMaxDistance.Value);
            RefreshUI();
        }

        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            // A null selection is shown as the picker's "(all agents)" text.
            m_ana!.Agent = (Eldevia.LogosLink.ContextEngine.Agent?)itpkAgent.SelectedItem;
            RefreshUI();
        }

        private void chkCrossOverSentenceBoundaries_CheckedChanged(object sender, EventArgs e)
        {
            m_ana!.CrossOverSentenceBoundaries = chkCrossOverSentenceBoundaries.Checked;
            RefreshUI();
        }

        private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            m_ana!.IsCaseSensitive = chkIsCaseSensitive.Checked;
            RefreshUI();
        }

        /// <summary>
        /// Numbering starts at 1, so the zero default of an unset field matches no member.
        /// </summary>
        private enum SortBy
        {
            Concept = 1,
            Count = 2,
            Minimum = 3,
            Average = 4,
            Maximum = 5
        }
    }
}
