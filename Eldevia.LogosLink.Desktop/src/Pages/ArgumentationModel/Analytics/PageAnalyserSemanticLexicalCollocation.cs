/*
 * Lets the user set a focus concept, a maximum distance, speaker and agent filters and token
 * options, writes each choice straight into a SemanticLexicalCollocationAnalyser, and charts the
 * per-word distance results. SetUp must run first, since it creates m_ana, which every handler and
 * ShowData reads. Control changes only update the analyser and call RefreshUI. ShowData reads
 * results only after a successful run, orders the words by m_sb and fills two chart series: a
 * min–max range bar and an average bubble sized by collocation count.
 */
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticLexicalCollocation;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    internal partial class PageAnalyserSemanticLexicalCollocation : PageAnalyserArgumentationModel
    {
        /// <summary>
        /// Sort keys for the chart; SortResults maps each one to an ordering and throws for any
        /// other value.
        /// </summary>
        enum SortBy
        {
            Word = 1,
            Count,
            Minimum,
            Average,
            Maximum
        }

        // Fields -------------------------------------------------------------
        SemanticLexicalCollocationAnalyser m_ana;

        /// <summary>
        /// Current sort key, reset to Average in SetUp; read by the drop-down's check manager and
        /// by RefreshUI for the button label.
        /// </summary>
        SortBy m_sb;

        /// <summary>
        /// Supplies the display text of each sort key for the drop-down items and the button label.
        /// </summary>
        readonly BetterEnumType<SortBy> m_betSortBy = new BetterEnumType<SortBy>();

        // Constructor --------------------------------------------------------
        public PageAnalyserSemanticLexicalCollocation()
        {
            InitializeComponent();

            // conpkFocus is created in InitializeComponent, so this subscription must follow it.
            conpkFocus.SelectedConceptChanged += conpkFocus_SelectedConceptChanged;

            // tsMain4 is hidden in the designer, so the sort drop-down reaches the user only
            // through this merge.
            MergeToolStrip(tsMain4);
            FocusOnShown = conpkFocus;
        }

        // PageAnalyser -------------------------------------------------------
        internal override void SetUp(LoadedArgumentationModel larm)
        {
            // Set before the check manager below is created, because its getter reads m_sb.
            m_sb = SortBy.Average;

            m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
            m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
            m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";

            // Builds the drop-down items from m_betSortBy, so the text overrides above must come
            // first.
            UiUtils.LoadDropDownMenuEnum(
                tsddbuSortBy,
                m_betSortBy,
                [1]);

            // Keeps the checked item in step with m_sb and routes each pick to SetSortBy.
            new CheckItemSetManagerToolStrip<SortBy>(
                        tsddbuSortBy,
                        () => m_sb,
                        SetSortBy);

            // The lines below read m_larm rather than larm, so they must stay after this call.
            SetUp(larm, "Semantic/Lexical Collocation Analytics", false, false);

            AddExportCommand(
                "Collocations Data",
                    null,
                    ExportCollocationsData);

            AddExportSeparator();

            AddExportCommand(
                "Collocations Chart",
                    null,
                    ExportCollocationsChart);

            // Parameters
            m_ana = new SemanticLexicalCollocationAnalyser(m_larm.ArgumentationModel);

            // Without an embedded ontology the concept picker is not set up, and the focus concept
            // stays at the analyser's value.
            if (larm.ArgumentationModel.EmbeddedOntology is not null)
            {
                conpkFocus.SetUp(larm, larm.ArgumentationModelWindow.ConceptFilter, false, null);
            }

            itpkSpeaker.SetUp(
               m_larm,
               true,
               m_larm.ArgumentationModel.Speakers);

            // Without an embedded context the agent filter cannot be changed and keeps the
            // analyser's default.
            if (m_larm.ArgumentationModel.EmbeddedContext is null)
            {
                itpkAgent.Enabled = false;
            }
            else
            {
                itpkAgent.SetUp(
                    LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext, false),
                    true,
                    m_larm.ArgumentationModel.EmbeddedContext.Agents);
            }


            // ... set initial values
            itpkSpeaker.SelectedItem = m_ana.Speaker;
            // These assignments copy the analyser's defaults into the controls; each one may fire
            // its change handler, which writes the same value back to m_ana. MaxDistance must lie
            // between 1 and the control's Maximum, or the NumericUpDown assignment throws.
            itpkAgent.SelectedItem = m_ana.Agent;
            conpkFocus.SelectedConcept = m_ana.FocusConcept;
            nudMaxDistance.Value = m_ana.MaxDistance;
            chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
            chkIncludeCodes.Checked = m_ana.IncludeCodes;
            chkIncludeUrls.Checked = m_ana.IncludeUrls;
            chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;

            // Results
            laFocusConceptOccurrenceCount.Text = string.Empty;
            // The count labels stay blank until ShowData runs after a successful analysis.
            laCollocationCount.Text = string.Empty;
        }

        protected override string GetBaseImageName() => "Collocation";

        protected override Analyser Analyser => m_ana;

        void SetSortBy(SortBy sb)
        {
            // Only reorders cached results; the analysis is not run again.
            m_sb = sb;

            ShowData();
        }

        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            // For example, with m_sb set to Average the button reads "Sort by Average Distance".
            tsddbuSortBy.Text = "Sort by " + m_betSortBy.AllItems[m_sb].Text;
        }

        protected override string GetSecondaryParametersText()
        {
            // With nothing picked, the speaker and agent entries fall back to the pickers'
            // NullText, e.g. "(all speakers); (all agents); Include numbers; ...".
            string[] s =
            [

               itpkSpeaker.SelectedItem is null ? itpkSpeaker.Properties.NullText : m_larm.ArgumentationModelElementToDisplay((Speaker)itpkSpeaker.SelectedItem),
               itpkAgent.SelectedItem is null ? itpkAgent.Properties.NullText : UiUtils.AgentToDisplay((Agent)itpkAgent.SelectedItem, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true),
               chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
               chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
               chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
               chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive"
            ];

            return string.Join("; ", s);
        }

        protected internal override void ShowData()
        {
            // Runs first, so the sort label is current even when there are no results to show.
            RefreshUI();

            // When the run did not succeed, the labels and chart keep whatever they last showed.
            if (m_ana.Status != AnalyserStatus.FinishedSuccess)
            {
                return;
            }

            laFocusConceptOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.FocusConceptOccurrenceCount);
            laCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.CollocationCount);

            // Clears any zoom or scroll the user applied before the new points are drawn.
            UiUtils.ResetZoomAndScroll(chaMain);

            // Looked up by the names given in the designer, so renaming a series there breaks this
            // lookup.
            Series serMinMax = chaMain.Series["MinMax"];
            Series serAverage = chaMain.Series["Average"];

            serMinMax.Points.Clear();
            serAverage.Points.Clear();

            // Counts are still shown, but the chart stays empty.
            if (m_ana.CollocationCount == 0)
            {
                return;
            }

            foreach (KeyValuePair<string, CollocationDistanceRecord> kvp in SortResults(m_ana.CollocationsByWord))
            {
                // One range bar per word, spanning its minimum to maximum distance.
                serMinMax.Points.AddRangePoint(kvp.Key, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
                // Bubble placed at the average distance, with its size taken from the word's
                // collocation count.
                serAverage.Points.AddBubblePoint(kvp.Key, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
            }

        }

        IEnumerable<KeyValuePair<string, CollocationDistanceRecord>> SortResults(IReadOnlyDictionary<string, CollocationDistanceRecord> dic)
        {
            // Ties fall through to the other distance fields and finally the word, so the order is
            // always fully determined. For example, two words with average 2.5 and minimums 1 and
            // 2 sort with the minimum-1 word first. Count is the only descending key.
            return m_sb switch
            {
                SortBy.Word => dic.OrderBy(kvp => kvp.Key),
                SortBy.Count => dic.OrderByDescending(kvp => kvp.Value.CollocationCount).ThenBy(kvp => kvp.Key),
                SortBy.Minimum => dic.OrderBy(kvp => kvp.Value.MinimumDistance)
                                                .ThenBy(kvp => kvp.Value.AverageDistance)
                                                .ThenBy(kvp => kvp.Value.MaximumDistance)
                                                .ThenBy(kvp => kvp.Key),
                SortBy.Average => dic.OrderBy(kvp => kvp.Value.AverageDistance)
                                              .ThenBy(kvp => kvp.Value.MinimumDistance)
                                              .ThenBy(kvp => kvp.Value.MaximumDistance)
                                              .ThenBy(kvp => kvp.Key),
                SortBy.Maximum => dic.OrderBy(kvp => kvp.Value.MaximumDistance)
                                              .ThenBy(kvp => kvp.Value.AverageDistance)
                                              .ThenBy(kvp => kvp.Value.MinimumDistance)
                                              .ThenBy(kvp => kvp.Key),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb),
            };
        }

        // Events -------------------------------------------------------------
        void ExportCollocationsData()
        {
            string s = m_ana.ComposeCollocationsTable(2);
            // Saves the analyser's composed text table, independent of the chart's current sort.
            ServiceFacade.ExportSaveText(m_larm, "Semantic/Lexical Collocations", s);
        }

        void ExportCollocationsChart()
        {
            // Saves the chart as drawn, so it reflects the current sort and any data shown.
            ServiceFacade.ExportSaveChart(m_larm, "Semantic/Lexical Collocations", chaMain);
        }

        void conpkFocus_SelectedConceptChanged(object sender, EventArgs e)
        {
            // Like every parameter handler below, this only updates the analyser and refreshes the
            // UI; it does not run the analysis again.
            m_ana.FocusConcept = conpkFocus.SelectedConcept;

            RefreshUI();
        }

        void nudMaxDistance_ValueChanged(object sender, EventArgs e)
        {
            // The control has no decimal places, so its value is already a whole number.
            m_ana.MaxDistance = Convert.ToInt32(nudMaxDistance.Value);

            RefreshUI();
        }

        void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
        {
            // A null selection means no speaker filter, shown as "(all speakers)".
            m_ana.Speaker = (Speaker?)itpkSpeaker.SelectedItem;

            RefreshUI();
        }

        void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            // A null selection means no agent filter, shown as "(all agents)".
            m_ana.Agent = (Agent?)itpkAgent.SelectedItem;

            RefreshUI();
        }

        void chkIncludeNumbers_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.IncludeNumbers = chkIncludeNumbers.Checked;

            RefreshUI();
        }

        void chkIncludeCodes_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.IncludeCodes = chkIncludeCodes.Checked;

            RefreshUI();
        }

        void chkIncludeUrls_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.IncludeUrls = chkIncludeUrls.Checked;

            RefreshUI();
        }

        void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.IsCaseSensitive = chkIsCaseSensitive.Checked;

            RefreshUI();
        }
    }
}
