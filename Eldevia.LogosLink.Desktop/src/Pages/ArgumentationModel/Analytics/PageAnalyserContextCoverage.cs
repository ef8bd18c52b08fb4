/*
 * Shows context coverage results for a loaded argumentation model on four tabs: a coverage summary
 * tree plus three trees of linked themes, positions and agents with the argumentation model
 * elements under each. SetUp creates the analyser and ties the β spinner to its Beta value.
 * ShowData then reads the analyser's results and rebuilds all four trees. Each context or
 * argumentation node keeps its element in Tag, and the navigation button, double-clicks and
 * selection handlers read that Tag back through GetSelectedElement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ContextCoverage;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.TeamEngine;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    internal partial class PageAnalyserContextCoverage : PageAnalyserArgumentationModel
    {
        /// <summary>
        /// Wraps the designer's image list so that the image loaders and DPI scaling work on the
        /// same images the trees use as state images.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        /// <summary>
        /// Stays null until SetUp runs; ShowData, the exports and the β handler all read it.
        /// </summary>
        private ContextCoverageAnalyser m_ana;


        public PageAnalyserContextCoverage()
        {
            // Must run first, since imglsMain and every other control used below are created here.
            InitializeComponent();

            m_bimglsMain = new BetterImageList(imglsMain);

            UiUtils.LoadImageList_Context(m_bimglsMain);
            UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);

            // The designer builds tsMain3 hidden; its navigation button reaches the page only by
            // merging it here.
            MergeToolStrip(tsMain3);
            FocusOnShown = tlMain;
        }

        internal override void SetUp(LoadedArgumentationModel larm)
        {
            // The base SetUp runs first because m_larm, used two lines below to build the
            // analyser, is read only after it.
            SetUp(larm, "Context Coverage Analytics", false, false);

            AddExportCommand("Context Coverage Data", null, ExportContextCoverageData);
            AddExportSeparator();
            AddExportCommand("Linked Themes Data", null, ExportPropositionsOfLinkedThemesData);
            AddExportCommand("Linked Positions Data", null, ExportPropositionsOfLinkedPositionsData);
            AddExportCommand("Linked Agents Data", null, ExportSpeakersOfLinkedAgentsData);

            // The analyser must exist before the spinner is set, since setting Value raises
            // ValueChanged, whose handler writes back to m_ana.
            m_ana = new ContextCoverageAnalyser(m_larm.ArgumentationModel);

            // The spinner keeps the default Minimum of 0 and a designer Maximum of 10, so a Beta
            // outside 0 to 10 makes this assignment throw.
            nudBeta.Value = Convert.ToDecimal(m_ana.Beta);

            // Both labels stay blank until ShowData fills them.
            laOverallCoverage.Text = string.Empty;
            laOverallWeightedCoverage.Text = string.Empty;
        }

        protected override Analyser Analyser => m_ana;

        /// <summary>
        /// With one argument the join returns just that text; the "; " separator only matters once
        /// more parameters are added.
        /// </summary>
        protected override string GetSecondaryParametersText()
            => string.Join("; ", $"β: {DataConversion.DecimalToText(nudBeta.Value)}");

        /// <summary>
        /// Fills all four trees from the analyser's current results inside BeginUpdate/EndUpdate
        /// pairs, clearing each one first so repeated calls do not add duplicate rows.
        /// </summary>
        protected internal override void ShowData()
        {
            laOverallCoverage.Text = DataConversion.DoubleToTextPercent(m_ana.OverallCoverage);
            laOverallWeightedCoverage.Text = DataConversion.DoubleToTextPercent(m_ana.OverallCoverageWeighted);

            tlMain.BeginUpdate();
            tlMain.ClearNodes();

            // The tree has two roots: argumentation model elements, with speakers and propositions
            // under them, and linked context elements, with themes, positions and agents under
            // them.
            var tln = AppendElementKindNode("Argumentation Model Element", m_ana.ArgumentationModelElementCoverage, null);

            AppendElementKindNode("Speaker", m_ana.SpeakerCoverage, tln);
            AppendElementKindNode("Proposition", m_ana.PropositionCoverage, tln);

            tln = AppendElementKindNode("Linked Context Element", m_ana.LinkedContextElementCoverage, null);

            AppendElementKindNode("Theme", m_ana.LinkedThemeCoverage, tln);
            AppendElementKindNode("Position", m_ana.LinkedPositionCoverage, tln);
            AppendElementKindNode("Agent", m_ana.LinkedAgentCoverage, tln);

            tlMain.ExpandAll();
            tlMain.BestFitColumns();
            tlMain.EndUpdate();

            // Render "linked themes" data.

            tlThemes.BeginUpdate();
            tlThemes.ClearNodes();

            // Without an embedded context the three linked trees stay empty after clearing.
            if (m_ana.Dataset.EmbeddedContext is not null)
            {
                foreach (var th_kvp in (from kvp in m_ana.PropositionsOfLinkedThemes
                                        orderby kvp.Key.DependencySortKey
                                        select kvp))
                {
                    // A parent theme is found only if its node was already appended by an earlier
                    // pass of this loop; otherwise FirstOrDefault gives null and the theme becomes
                    // a root. Only themes that are keys of PropositionsOfLinkedThemes are added,
                    // so a theme whose parent is not a key lands at the root.
                    var thParent = th_kvp.Key.ParentTheme;
                    var tlnThParent = tlThemes.FindNodes(tln => tln.Tag is Theme th && th == thParent).FirstOrDefault();

                    _ = AppendContextElementKindNode(tlThemes, th_kvp.Key, th_kvp.Value, tlnThParent);
                }

                tlThemes.ExpandAll();
                tlThemes.BestFitColumns();
            }

            tlThemes.EndUpdate();

            // Render "linked positions" data.

            tlPositions.BeginUpdate();
            tlPositions.ClearNodes();

            if (m_ana.Dataset.EmbeddedContext is not null)
            {
                // Every theme of the context is added here, even one with no linked positions, so
                // each position can hang under its owner theme; theme rows get no count.
                foreach (var th in (from _th in m_ana.Dataset.EmbeddedContext.Themes
                                    orderby _th.DependencySortKey
                                    select _th))
                {
                    var tlnThParent = tlPositions.FindNodes(tln => tln.Tag is Theme _th && _th == th.ParentTheme).FirstOrDefault();
                    var tlnTh = AppendContextElementKindNode(tlPositions, th, tlnThParent);

                    foreach (var po_kvp in from kvp in m_ana.PropositionsOfLinkedPositions
                                           where kvp.Key.OwnerTheme == th
                                           select kvp)
                    {
                        _ = AppendContextElementKindNode(tlPositions, po_kvp.Key, po_kvp.Value, tlnTh);
                    }
                }

                tlPositions.ExpandAll();
                tlPositions.BestFitColumns();
            }

            tlPositions.EndUpdate();

            // Render "linked agents" data.

            tlAgents.BeginUpdate();
            tlAgents.ClearNodes();

            if (m_ana.Dataset.EmbeddedContext is not null)
            {
                foreach (var th in (from _th in m_ana.Dataset.EmbeddedContext.Themes
                                    orderby _th.DependencySortKey
                                    select _th))
                {
                    var tlnThParent = tlAgents.FindNodes(tln => tln.Tag is Theme _th && _th == th.ParentTheme).FirstOrDefault();
                    var tlnTh = AppendContextElementKindNode(tlAgents, th, tlnThParent);

                    // Agents are matched to a theme through the theme that owns their root
                    // ancestor, compared by Identifier rather than by reference; an agent whose
                    // root ancestor has no owner theme matches no theme and is left out.
                    foreach (var ag_kvp in from kvp in m_ana.SpeakersOfLinkedAgents
                                           where kvp.Key.RootAncestor.OwnerTheme?.Identifier == th.Identifier
                                           orderby kvp.Key.DependencySortKey
                                           select kvp)
                    {
                        var agParent = ag_kvp.Key.ParentAgent;
                        // A top-level agent, or one whose parent node has not been appended yet,
                        // is placed directly under the theme node.
                        var tlnAgParent = agParent is null ? null : tlAgents.FindNodes(tln => tln.Tag is Agent _ag && _ag == agParent).FirstOrDefault();

                        AppendContextElementKindNode(tlAgents, ag_kvp.Key, ag_kvp.Value, tlnAgParent ?? tlnTh);
                    }
                }

                tlAgents.ExpandAll();
                tlAgents.BestFitColumns();
            }

            tlAgents.EndUpdate();
        }

        /// <summary>
        /// The array order must match the column order: kind, cover count, total count, coverage.
        /// The coverage column uses the "P2" format, so a value of 0.75 is shown as 75.00 percent.
        /// </summary>
        private TreeListNode AppendElementKindNode(string strCaption, CoverageRecord cr, TreeListNode tlnoParent)
            => tlMain.AppendNode(new object[] { strCaption, cr.CoverCount, cr.TotalCount, cr.Coverage }, tlnoParent);

        /// <summary>
        /// Adds a context element as a grouping row; its count cell is null, so it stays blank.
        /// ImageList.IndexOfKey returns -1 when no image was loaded under the element's type name.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, TreeListNode tlnoParent)
        {
            var tln = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), null }, tlnoParent);

            tln.Tag = cxe;
            tln.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);

            return tln;
        }

        /// <summary>
        /// Adds the context element with the number of its argumentation model elements, then one
        /// child row per element, each tagged with that element for navigation. The sequence is
        /// enumerated twice, once for the count and once for the rows.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, IEnumerable<ArgumentationModelElement> armes, TreeListNode tlnoParent)
        {
            var tln = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), armes.Count() }, tlnoParent);

            tln.Tag = cxe;
            tln.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);

            foreach (var arme in armes)
            {
                var tlnChild = tl.AppendNode(new object[] { m_larm.ArgumentationModelElementToDisplay(arme), null }, tln);

                tlnChild.Tag = arme;
                tlnChild.StateImageIndex = imglsMain.Images.IndexOfKey(arme.GetType().Name);
            }

            return tln;
        }

        /// <summary>
        /// The navigation button is enabled only when the active tab has a selected node whose Tag
        /// is an Element; the coverage tab always gives null.
        /// </summary>
        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            var elmnt = GetSelectedElement();

            tsbuNav.Enabled = elmnt is not null;
        }

        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(m_bimglsMain);
        }

        /// <summary>
        /// A node whose Tag is not an Element gives null, as does an empty selection.
        /// </summary>
        private Element GetSelectedThemeOrProposition()
            => tlThemes.Selection.FirstOrDefault()?.Tag as Element;

        private Element GetSelectedPositionOrThemeOrProposition()
            => tlPositions.Selection.FirstOrDefault()?.Tag as Element;

        private Element GetSelectedAgentOrThemeOrSpeaker()
            => tlAgents.Selection.FirstOrDefault()?.Tag as Element;

        /// <summary>
        /// Dispatches on the designer names of the tab pages, so renaming a tab needs a matching
        /// change here. A null SelectedTab matches none of the names and also throws.
        /// </summary>
        private Element GetSelectedElement()
            => (tabMain.SelectedTab?.Name) switch
            {
                "tapCoverage" => null,
                "tapThemes" => GetSelectedThemeOrProposition(),
                "tapPositions" => GetSelectedPositionOrThemeOrProposition(),
                "tapAgents" => GetSelectedAgentOrThemeOrSpeaker(),
                _ => throw ExceptionUtils.NewInvalidOperationException($"Unexpected selected tab: {tabMain.SelectedTab?.Name}")
            };

        private void ExportContextCoverageData()
        {
            // Each export composes a text table from the analyser and passes it with a title to
            // ExportSaveText.
            var s = m_ana.ComposeCoverageTable(2);

            ServiceFacade.ExportSaveText(m_larm, "Context Coverage", s);
        }

        private void ExportPropositionsOfLinkedThemesData()
        {
            var s = m_ana.ComposePropositionsOfLinkedThemesTable();

            ServiceFacade.ExportSaveText(m_larm, "Propositions of Linked Themes", s);
        }

        private void ExportPropositionsOfLinkedPositionsData()
        {
            var s = m_ana.ComposePropositionsOfLinkedPositionsTable();

            ServiceFacade.ExportSaveText(m_larm, "Propositions of Linked Positions", s);
        }

        private void ExportSpeakersOfLinkedAgentsData()
        {
            var s = m_ana.ComposeSpeakersOfLinkedAgentsTable();

            ServiceFacade.ExportSaveText(m_larm, "Speakers of Linked Agents", s);
        }

        /// <summary>
        /// Only the analyser's Beta and the enabled state of the controls change here; the trees
        /// are refilled only by ShowData.
        /// </summary>
        private void nudBeta_ValueChanged(object sender, EventArgs e)
        {
            m_ana.Beta = Convert.ToDouble(nudBeta.Value);

            RefreshUI();
        }

        private void tsbuNav_Click(object sender, EventArgs e)
        {
            var elmnt = GetSelectedElement();

            // Argumentation model elements are opened inside this model through the page's panel,
            // while context elements open their owning context through an external request.
            if (elmnt is ArgumentationModelElement arme)
            {
                RaiseNavRequested(arme, Panel);
            }
            else if (elmnt is ContextElement cxe)
            {
                RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner, false), cxe);
            }
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        /// <summary>
        /// Double-clicking a node acts like the navigation button, which reads the current
        /// selection itself.
        /// </summary>
        private void tlThemes_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        /// <summary>
        /// Each selection change refreshes the UI so that the navigation button follows the
        /// selection.
        /// </summary>
        private void tlThemes_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlPositions_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlPositions_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlAgents_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlAgents_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }
    }
}
