/*
 * Shows a lexical/semantic collocation analysis of a loaded argumentation model and lets the user
 * edit its parameters: a focus word, a maximum distance, optional speaker and agent filters, and
 * case sensitivity. Each control edit is written straight into a
 * LexicalSemanticCollocationAnalyser and then only refreshes the UI. ShowData draws the results
 * only once the analysis has finished successfully: two counts, plus a rotated chart with one
 * range bar and one bubble per concept. The bars follow the order chosen in the sort menu, and
 * changing the sort redraws without re-running the analysis. SetUp creates the analyser, so it
 * must run before any control handler writes into it.
 */
using Eldevia.LogosLink.ArgumentationEngine.Analytics.LexicalSemanticCollocation;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.OntologyEngine;
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    internal class PageAnalyserLexicalSemanticCollocation : PageAnalyserArgumentationModel
    {

        // ?????? PROTECTED INTERFACE (overrides) ???????????????????????????????????????????????????????????????????????????????????

        protected override string GetBaseImageName() => "Collocation";

        /// <summary>
        /// Gives the base page the analyser that SetUp creates. It is null until SetUp has run.
        /// </summary>
        protected override Common.Analyser Analyser => m_ana;


        // ?????? INTERNAL INTERFACE ????????????????????????????????????????????????????????????????????????????????????????????????

        internal override void SetUp(LoadedArgumentationModel larm) {
            // The menu manager below reads the current sort through a lambda, so the default must
            // be in place before it is built.
            m_sb = SortBy.Average;
            // Sets the menu captions for the three distance sorts. RefreshUI reads these same
            // texts to build the toolbar caption.
            m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
            m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
            m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";
            // Fills the sort drop-down with the enum items from m_betSortBy.
            UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);
            // The manager reads the checked item through the lambda and calls SetSortBy when the
            // user picks an item, so the sort menu never reaches the analyser.
            new CheckItemSetManagerToolStrip<SortBy>(tsddbuSortBy, () => m_sb, SetSortBy);
            SetUp(larm, "Lexical/Semantic Collocation Analytics", false, false);
            AddExportCommand("Collocations Data", null, ExportCollocationsData, null);
            AddExportSeparator();
            AddExportCommand("Collocations Chart", null, ExportCollocationsChart, null);
            // The change handlers write into m_ana, so it must exist before the controls are
            // filled from it below.
            m_ana = new(m_larm.ArgumentationModel);
            // The speaker picker offers the speakers of the argumentation model.
            itpkSpeaker.SetUp(m_larm, true, m_larm.ArgumentationModel.Speakers);
            // Without an embedded context there are no agents to pick, so the picker stays
            // disabled and empty.
            if (m_larm.ArgumentationModel.EmbeddedContext == null) {
                itpkAgent.Enabled = false;
            } else {
                // Agents come from the model's embedded context, which LoadedContext.FromEmbedded
                // wraps for the picker.
                itpkAgent.SetUp(LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext, false), true, m_larm.ArgumentationModel.EmbeddedContext.Agents);
            }
            // Each assignment below fires its change handler, which writes the same value back
            // into the analyser.
            itpkSpeaker.SelectedItem = m_ana.Speaker;
            itpkAgent.SelectedItem = m_ana.Agent;
            txFocusWord.Text = m_ana.FocusWord;
            // The int from the analyser widens to the control's decimal Value. The designer
            // minimum of 1 still applies to it.
            nudMaxDistance.Value = m_ana.MaxDistance;
            chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;
            // Clears the placeholder counts the designer shows.
            laFocusWordOccurrenceCount.Text = string.Empty;
            laCollocationCount.Text = string.Empty;
        }
        
        internal protected override void ShowData() {
            // The refresh runs first, so the toolbar caption matches m_sb even when the method
            // returns early.
            RefreshUI();
            // Unless the analysis is Valid, the counts and chart are left as they are.
            if (m_ana.Status != Common.AnalyserStatus.FinishedSuccess) 
                return;
            // Both counts are formatted through DataConversion.Int32ToTextCount.
            laFocusWordOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.FocusWordOccurrenceCount);
            laCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.CollocationCount);
            // The zoom and scroll reset runs before the series are refilled, so a new result set
            // is not shown through an earlier zoom.
            UiUtils.ResetZoomAndScroll(chaMain);
            // These series are looked up by the names the designer gives them, so renaming either
            // series in the designer breaks this lookup.
            Series SeriesMinMax = chaMain.Series["MinMax"], SeriesAverage = chaMain.Series["Average"];
            // Both series are emptied so no points from an earlier result remain.
            SeriesMinMax.Points.Clear();
            SeriesAverage.Points.Clear();
            // With no collocations the chart stays empty but the counts are still shown.
            if (m_ana.CollocationCount == 0) 
                return;
            // The diagram is rotated and its argument axis reversed, so the first sorted pair is
            // drawn at the top.
            foreach (var pair in SortResults(m_ana.CollocationsByConcept)) {
                // The concept's display text honours the ontology ShowIdentifiers setting and is
                // cut to km_iMaxLabelLength (50) characters for the axis.
                string ArgumentLabel = DataConversion.TruncateText(UiUtils.OntologyElementToDisplay(pair.Key, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true), km_iMaxLabelLength, true);
                // The bar spans the minimum to the maximum distance. The bubble sits at the
                // average, and its size is the collocation count.
                SeriesMinMax.Points.AddRangePoint(ArgumentLabel, pair.Value.MinimumDistance, pair.Value.MaximumDistance);
                SeriesAverage.Points.AddBubblePoint(ArgumentLabel, pair.Value.AverageDistance, pair.Value.CollocationCount);
            }
        }

        internal protected override void RefreshUI() {
            base.RefreshUI();
            // For example, with the default sort this gives "Sort by Average Distance".
            tsddbuSortBy.Text = "Sort by " + m_betSortBy.AllItems[m_sb].Text;
        }


        /// <summary>
        /// With nothing picked this gives "(all speakers); (all agents); Case insensitive".
        /// </summary>
        protected override string GetSecondaryParametersText() {
            // Each picker shows its NullText when nothing is chosen. Otherwise the chosen item is
            // cast to its type and formatted for display.
            return string.Join("; ", [
                itpkSpeaker.SelectedItem == null ? itpkSpeaker.Properties.NullText : m_larm.ArgumentationModelElementToDisplay(itpkSpeaker.SelectedItem as Speaker),
                itpkAgent.SelectedItem == null ? itpkAgent.Properties.NullText : UiUtils.AgentToDisplay(itpkAgent.SelectedItem as Agent, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true),
                chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive"
            ]);
        }


        /// <summary>
        /// Values start at 1, so Count, Minimum, Average and Maximum are 2 to 5.
        /// </summary>
        private enum SortBy { Concept = 1, Count, Minimum, Average, Maximum }
        /// <summary>
        /// Upper length for a concept label on the chart axis, passed to TruncateText.
        /// </summary>
        private const int km_iMaxLabelLength = 50;
        private LexicalSemanticCollocationAnalyser? m_ana;
        /// <summary>
        /// Holds the display text for each SortBy value. The sort menu and the toolbar caption both
        /// read from it.
        /// </summary>
        readonly Basics.DataTypes.BetterEnumType<SortBy> m_betSortBy = new();
        /// <summary>
        /// The current sort, read by the menu manager's lambda, by RefreshUI and by SortResults.
        /// </summary>
        SortBy m_sb;

        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;
        private System.Windows.Forms.ToolStrip tsMain4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton tsddbuSortBy;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByWord;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByCount;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByMinimum;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByAverage;
        private System.Windows.Forms.ToolStripMenuItem tsmuSortByMaximum;
        private System.Windows.Forms.CheckBox chkIsCaseSensitive;
        private ItemPicker itpkAgent;
        private ItemPicker itpkSpeaker;
        private NumericUpDown nudMaxDistance;
        private Label label1;
        private TextBox txFocusWord;
        private Label laCollocationCount;
        private Label label2;
        private Label laFocusWordOccurrenceCount;
        private Label label3;
        private ChartControl chaMain;

        /// <summary>
        /// Re-sorts and redraws the current results without running the analysis again.
        /// </summary>
        private void SetSortBy(SortBy sb) { m_sb = sb; ShowData(); }

        /// <inheritdoc />
        public PageAnalyserLexicalSemanticCollocation() {
            // MergeToolStrip receives the hidden strip tsMain4 that holds the sort button.
            InitializeComponent();
            MergeToolStrip(tsMain4);
            // Puts focus on the focus word box when the page is first shown.
            FocusOnShown = txFocusWord;
        }

        /// <summary>
        /// Ties fall back to the other distances and then to the concept Id, so equal rows keep a
        /// stable order. Count sorts high to low; the distance sorts run low to high.
        /// </summary>
        private IEnumerable<KeyValuePair<Concept, CollocationDistanceRecord>> SortResults(IReadOnlyDictionary<Concept, CollocationDistanceRecord> dic) {
            // The Concept case orders the keys with the ontology ViewBy setting and rebuilds a
            // dictionary from them. The other cases order the pairs directly. Any value outside
            // the five cases throws.
            return m_sb switch {
                SortBy.Concept => UiUtils.SortConcepts(dic.Keys, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy).ToDictionary(con => con, con => dic[con]),
                SortBy.Count => dic.OrderByDescending(kvp => kvp.Value.CollocationCount).ThenBy(kvp => kvp.Key.Id),
                SortBy.Minimum => dic.OrderBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key.Id),
                SortBy.Average => dic.OrderBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key.Id),
                SortBy.Maximum => dic.OrderBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Key.Id),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
            };
        }

        /// <summary>
        /// This runs only from the export command that SetUp adds, after the analyser exists.
        /// </summary>
        private void ExportCollocationsData() {
            // The data export is composed by the analyser, not taken from the chart, so it does
            // not follow the chart's sort.
            string BodyContent = m_ana.ComposeCollocationsTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Lexical/Semantic Collocations", BodyContent);
        }
        
        /// <summary>
        /// Unlike the data export, this saves the chart control as drawn, so it follows the current
        /// sort.
        /// </summary>
        private void ExportCollocationsChart() { ServiceFacade.ExportSaveChart(m_larm, "Lexical/Semantic Collocations", chaMain); }

        /// <summary>
        /// Surrounding spaces are trimmed. Editing a parameter only refreshes the UI and does not
        /// re-run the analysis.
        /// </summary>
        private void txFocusWord_TextChanged(object sender, EventArgs e) { m_ana.FocusWord = txFocusWord.Text.Trim(); RefreshUI(); }

        /// <summary>
        /// The designer sets Minimum to 1, so the distance is never zero.
        /// </summary>
        private void nudMaxDistance_ValueChanged(object sender, EventArgs e) { m_ana.MaxDistance = Convert.ToInt32(nudMaxDistance.Value); RefreshUI(); }

        /// <summary>
        /// A cleared picker yields null, which the NullText shows as "all speakers".
        /// </summary>
        private void itpkSpeaker_EditValueChanged(object sender, EventArgs e) { m_ana.Speaker = itpkSpeaker.SelectedItem as Speaker; RefreshUI(); }

        /// <summary>
        /// A cleared picker yields null, which the picker's NullText shows as all agents.
        /// </summary>
        private void itpkAgent_EditValueChanged(object sender, EventArgs e) { m_ana.Agent = itpkAgent.SelectedItem as Agent; RefreshUI(); }

        /// <summary>
        /// The check box maps directly to the analyser's case sensitivity.
        /// GetSecondaryParametersText reads the same state back for its text.
        /// </summary>
        private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e) { m_ana.IsCaseSensitive = chkIsCaseSensitive.Checked; RefreshUI(); }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here. The base page disposes the rest.
            if (disposing && components != null) {
                components.Dispose();
            }
            // The base Dispose always runs, even when there is no container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserLexicalSemanticCollocation));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView3 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView4 = new DevExpress.XtraCharts.BubbleSeriesView();
            tsMain4 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsddbuSortBy = new System.Windows.Forms.ToolStripDropDownButton();
            tsmuSortByWord = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsmuSortByCount = new System.Windows.Forms.ToolStripMenuItem();
            tsmuSortByMinimum = new System.Windows.Forms.ToolStripMenuItem();
            tsmuSortByAverage = new System.Windows.Forms.ToolStripMenuItem();
            tsmuSortByMaximum = new System.Windows.Forms.ToolStripMenuItem();
            chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            itpkSpeaker = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            nudMaxDistance = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            txFocusWord = new System.Windows.Forms.TextBox();
            laCollocationCount = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            laFocusWordOccurrenceCount = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            chaMain = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(bmanMain)).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            tsMain4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(itpkAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(itpkSpeaker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudMaxDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chaMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView4)).BeginInit();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(itpkAgent);
            pupSecondaryParameters.Controls.Add(itpkSpeaker);
            pupSecondaryParameters.Controls.Add(chkIsCaseSensitive);
            pupSecondaryParameters.Size = new System.Drawing.Size(158, 75);
            // 
            // paResults
            // 
            paResults.Controls.Add(laCollocationCount);
            paResults.Controls.Add(label2);
            paResults.Controls.Add(laFocusWordOccurrenceCount);
            paResults.Controls.Add(label3);
            paResults.Controls.Add(chaMain);
            paResults.Controls.SetChildIndex(chaMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            paResults.Controls.SetChildIndex(label3, 0);
            paResults.Controls.SetChildIndex(laFocusWordOccurrenceCount, 0);
            paResults.Controls.SetChildIndex(label2, 0);
            paResults.Controls.SetChildIndex(laCollocationCount, 0);
            // 
            // paMainParameters
            // 
            paMainParameters.Controls.Add(nudMaxDistance);
            paMainParameters.Controls.Add(label1);
            paMainParameters.Controls.Add(txFocusWord);
            // 
            // tsMain4
            // 
            tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsddbuSortBy });
            tsMain4.Location = new System.Drawing.Point(0, 288);
            tsMain4.Name = "tsMain4";
            tsMain4.Size = new System.Drawing.Size(800, 25);
            tsMain4.TabIndex = 10;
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
            // chkIsCaseSensitive
            // 
            chkIsCaseSensitive.AutoSize = true;
            chkIsCaseSensitive.Location = new System.Drawing.Point(3, 55);
            chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
            chkIsCaseSensitive.TabIndex = 2;
            chkIsCaseSensitive.Text = "Case sensitive";
            chkIsCaseSensitive.UseVisualStyleBackColor = true;
            chkIsCaseSensitive.CheckedChanged += chkIsCaseSensitive_CheckedChanged;
            // 
            // itpkAgent
            // 
            itpkAgent.Location = new System.Drawing.Point(3, 29);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkAgent.Size = new System.Drawing.Size(150, 20);
            itpkAgent.TabIndex = 1;
            itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
            // 
            // itpkSpeaker
            // 
            itpkSpeaker.Location = new System.Drawing.Point(3, 3);
            itpkSpeaker.MenuManager = bmanMain;
            itpkSpeaker.Name = "itpkSpeaker";
            itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
            itpkSpeaker.Properties.NullText = "(all speakers)";
            itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkSpeaker.Size = new System.Drawing.Size(150, 20);
            itpkSpeaker.TabIndex = 0;
            itpkSpeaker.EditValueChanged += itpkSpeaker_EditValueChanged;
            // 
            // nudMaxDistance
            // 
            nudMaxDistance.Location = new System.Drawing.Point(255, 0);
            nudMaxDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMaxDistance.Name = "nudMaxDistance";
            nudMaxDistance.Size = new System.Drawing.Size(40, 23);
            nudMaxDistance.TabIndex = 2;
            nudMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudMaxDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudMaxDistance.ValueChanged += nudMaxDistance_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(169, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(79, 15);
            label1.TabIndex = 1;
            label1.Text = "Max distance:";
            // 
            // txFocusWord
            // 
            txFocusWord.Location = new System.Drawing.Point(3, 0);
            txFocusWord.Name = "txFocusWord";
            txFocusWord.Size = new System.Drawing.Size(150, 23);
            txFocusWord.TabIndex = 0;
            txFocusWord.TextChanged += txFocusWord_TextChanged;
            // 
            // laCollocationCount
            // 
            laCollocationCount.AutoSize = true;
            laCollocationCount.Location = new System.Drawing.Point(340, 0);
            laCollocationCount.Name = "laCollocationCount";
            laCollocationCount.Size = new System.Drawing.Size(37, 15);
            laCollocationCount.TabIndex = 3;
            laCollocationCount.Text = "35027";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(167, 15);
            label2.TabIndex = 0;
            label2.Text = "Focus word occurrence count:";
            // 
            // laFocusWordOccurrenceCount
            // 
            laFocusWordOccurrenceCount.AutoSize = true;
            laFocusWordOccurrenceCount.Location = new System.Drawing.Point(176, 0);
            laFocusWordOccurrenceCount.Name = "laFocusWordOccurrenceCount";
            laFocusWordOccurrenceCount.Size = new System.Drawing.Size(37, 15);
            laFocusWordOccurrenceCount.TabIndex = 1;
            laFocusWordOccurrenceCount.Text = "35027";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(229, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(105, 15);
            label3.TabIndex = 2;
            label3.Text = "Collocation count:";
            // 
            // chaMain
            // 
            chaMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chaMain.Diagram = xyDiagram1;
            chaMain.Legend.LegendID = -1;
            chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaMain.Location = new System.Drawing.Point(0, 18);
            chaMain.Name = "chaMain";
            series3.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
            series3.Name = "MinMax";
            series3.SeriesID = 1;
            overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb(184, 204, 228);
            series3.View = overlappedRangeBarSeriesView1;
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series4.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
            series4.Name = "Average";
            series4.SeriesID = 0;
            bubbleSeriesView3.Color = System.Drawing.Color.FromArgb(126, 192, 80, 77);
            series4.View = bubbleSeriesView3;
            chaMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series3, series4 };
            chaMain.SeriesTemplate.View = bubbleSeriesView4;
            chaMain.Size = new System.Drawing.Size(794, 497);
            chaMain.TabIndex = 4;
            // 
            // xyDiagram1
            // 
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
            // 
            // PageAnalyserLexicalSemanticCollocation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain4);
            Name = "PageAnalyserLexicalSemanticCollocation";
            Controls.SetChildIndex(tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(bmanMain)).EndInit();
            paResults.ResumeLayout(false);
            paResults.PerformLayout();
            paMainParameters.ResumeLayout(false);
            paMainParameters.PerformLayout();
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(itpkAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(itpkSpeaker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudMaxDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chaMain)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
