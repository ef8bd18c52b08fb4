#region assembly Eldevia.LogosLink.Desktop, version 2.3.1.1
// Eldevia.LogosLink.Desktop/Pages/AgencyModel/Analytics/PageAnalyserContextCoverage.cs
#endregion
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.AgencyEngine.Analytics.ContextCoverage;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Common;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics {
    internal partial class PageAnalyserContextCoverage : PageAnalyserAgencyModel {
        /// <summary>
        /// Wraps imglsMain so that ProcessDpiScaling can rescale the same images. The tree nodes
        /// look up their state images in imglsMain by key, using the type name of the element on
        /// the node. ImageList returns -1 for a key it lacks, so an element type that was never
        /// loaded shows no image.
        /// </summary>
        readonly BetterImageList m_bimglsMain;

        /// <summary>
        /// Created in SetUp. ShowData, the export commands and nudBeta_ValueChanged all read it, so
        /// none of them may run before SetUp.
        /// </summary>
        ContextCoverageAnalyser m_ana;

        /// <summary>
        /// InitializeComponent must run first, because it creates imglsMain and tsMain3, which the
        /// next lines use. Context and agency model images go into one shared list, so all three
        /// trees can use it.
        /// </summary>
        public PageAnalyserContextCoverage() {
            this.InitializeComponent();
            // 
            m_bimglsMain = new BetterImageList(this.imglsMain, null);
            UiUtils.LoadImageList_Context(m_bimglsMain);
            UiUtils.LoadImageList_AgencyModel(m_bimglsMain);
            this.MergeToolStrip(this.tsMain3);
            // 
            this.FocusOnShown = this.tlMain;
        }

        /// <summary>
        /// Registers three export commands, with a separator between the coverage export and the
        /// two linked-data exports. It then creates the analyser for the loaded agency model.
        /// </summary>
        internal override void SetUp(LoadedAgencyModel laym) {
            this.SetUp(laym, "Context Coverage Analytics", false, false);
            this.AddExportCommand("Context Coverage Data", null,
                this.ExportContextCoverageData, null);
            this.AddExportSeparator(null);
            this.AddExportCommand("Linked Positions Data", null,
                this.ExportResponsePartsOfLinkedPositionsData, null);
            this.AddExportCommand("Linked Agents Data", null,
                this.ExportSpeakersOfLinkedAgentsData, null);
            //
            m_ana = new ContextCoverageAnalyser(m_laym.AgencyModel);
            //
            this.nudBeta.Value = Convert.ToDecimal(m_ana.Beta);
            // m_ana is assigned before nudBeta.Value is set. Setting Value can raise
            // nudBeta_ValueChanged, which writes to m_ana. NumericUpDown throws if Beta falls
            // outside 0..10, the range set in the designer. The labels are blanked so their
            // placeholder text stays hidden until ShowData fills them.
            this.laOverallCoverage.Text = string.Empty;
            this.laOverallWeightedCoverage.Text = string.Empty;
        }

        /// <summary>
        /// Hands the analyser to the base page. It stays null until SetUp has run.
        /// </summary>
        protected override Common.Analyser Analyser {
            get { return m_ana; }
        }

        /// <summary>
        /// With a single argument, string.Join adds no separator, so the result is just the β label
        /// followed by nudBeta.Value formatted to two decimals.
        /// </summary>
        protected override string GetSecondaryParametersText() {
            return string.Join("; ",
                "β: " + DataConversion.DecimalToText(this.nudBeta.Value, 2));
        }

        /// <summary>
        /// Each tree is cleared and rebuilt between BeginUpdate and EndUpdate, so calling this
        /// again replaces the rows instead of adding to them.
        /// </summary>
        internal protected override void ShowData() {
            this.laOverallCoverage.Text =
                DataConversion.DoubleToTextPercent(m_ana.OverallCoverage, 2);
            this.laOverallWeightedCoverage.Text =
                DataConversion.DoubleToTextPercent(m_ana.OverallCoverageWeighted, 2);
            //
            this.tlMain.BeginUpdate();
            this.tlMain.ClearNodes();
            // The node returned for each root kind becomes the parent of its two sub-kinds, which
            // gives two roots with two children each.
            var tlnoAgencyModelElement =
                this.AppendElementKindNode("Agency Model Element",
                    m_ana.AgencyModelElementCoverage, null);
            this.AppendElementKindNode("Speaker", m_ana.SpeakerCoverage,
                tlnoAgencyModelElement);
            this.AppendElementKindNode("Response Part", m_ana.ResponsePartCoverage,
                tlnoAgencyModelElement);
            var tlnoLinkedContextElement =
                this.AppendElementKindNode("Linked Context Element",
                    m_ana.LinkedContextElementCoverage, null);
            this.AppendElementKindNode("Position", m_ana.LinkedPositionCoverage,
                tlnoLinkedContextElement);
            this.AppendElementKindNode("Agent", m_ana.LinkedAgentCoverage,
                tlnoLinkedContextElement);
            this.tlMain.ExpandAll();
            this.tlMain.BestFitColumns();
            this.tlMain.EndUpdate();
            //
            this.tlPositions.BeginUpdate();
            this.tlPositions.ClearNodes();
            // Without an embedded context, the positions tree is left empty after clearing. The
            // same holds for the agents tree below.
            if (m_ana.Dataset.EmbeddedContext != null) {
                // Themes go in DependencySortKey order so that a parent theme's node can already
                // exist when its child is added. If no node is found, FirstOrDefault yields null
                // and the theme is appended as a root.
                foreach (Theme th in m_ana.Dataset.EmbeddedContext.Themes
                                         .OrderBy(th => th.DependencySortKey)) {
                    // Scans every node in the tree for each theme. A node matches when its Tag is
                    // a Theme equal (==) to this theme's ParentTheme.
                    var tlnoTh = this.tlPositions.FindNodes((tlno) =>
                        tlno.Tag is Theme th2 &&
                        th2 == th.ParentTheme).FirstOrDefault();
                    var tlnoThemeNext =
                        this.AppendContextElementKindNode(this.tlPositions, th, tlnoTh);
                    // Adds each linked position owned by this theme under the theme's node. The
                    // position shows the number of its response parts, and the parts are listed as
                    // its children.
                    foreach (var themePos in m_ana.ResponsePartsOfLinkedPositions
                                                 .Where(kvp => kvp.Key.OwnerTheme == th)) {
                        this.AppendContextElementKindNode(this.tlPositions, themePos.Key,
                            themePos.Value, tlnoThemeNext);
                    }
                }
                this.tlPositions.ExpandAll();
                this.tlPositions.BestFitColumns();
            }
            this.tlPositions.EndUpdate();
            //
            this.tlAgents.BeginUpdate();
            this.tlAgents.ClearNodes();
            if (m_ana.Dataset.EmbeddedContext != null) {
                // AG @ TH LINKS
                foreach (Theme th in m_ana.Dataset.EmbeddedContext.Themes
                                         .OrderBy(th => th.DependencySortKey)) {
                    var tlnoTh = this.tlAgents.FindNodes((tlno) =>
                        tlno.Tag is Theme th2 &&
                        th2 == th.ParentTheme).FirstOrDefault();
                    var tlnoThemeNext =
                        this.AppendContextElementKindNode(this.tlAgents, th, tlnoTh);
                    // Agents are matched through their RootAncestor's OwnerTheme, so nested agents
                    // fall under the theme of their top-level agent. The match compares Identifier
                    // values rather than references. Ordering by DependencySortKey lets a parent
                    // agent's node exist before its children are placed under it.
                    foreach (var themeAgt in
                             m_ana.SpeakersOfLinkedAgents.Where(kvp =>
                                 kvp.Key.RootAncestor.OwnerTheme?.Identifier == th.Identifier)
                                 .OrderBy(kvp => kvp.Key.DependencySortKey)) {
                        // Nested agents are attached under their parent agent's node. If there is
                        // no parent, or its node is not found, the agent goes directly under the
                        // theme node.
                        var ag = themeAgt.Key.ParentAgent;
                        var tlnoAg = ag == null
                            ? null
                            : this.tlAgents.FindNodes((tlno) =>
                                tlno.Tag is Agent ag2 &&
                                ag2 == ag).FirstOrDefault();
                        // The cast picks the overload that lists agency model elements as child
                        // rows.
                        this.AppendContextElementKindNode(this.tlAgents, themeAgt.Key,
                            (IEnumerable<AgencyModelElement>)themeAgt.Value, tlnoAg ?? tlnoThemeNext);
                    }
                }
                this.tlAgents.ExpandAll();
                this.tlAgents.BestFitColumns();
            }
            this.tlAgents.EndUpdate();
        }

        /// <summary>
        /// The array's order matches tlMain's columns: caption, cover count, total count, coverage.
        /// Coverage uses the P2 format, so a value of 0.5 displays as fifty percent with two
        /// decimals.
        /// </summary>
        DevExpress.XtraTreeList.Nodes.TreeListNode AppendElementKindNode(
                string strCaption, CoverageRecord cr,
                DevExpress.XtraTreeList.Nodes.TreeListNode tlnoParent) {
            return this.tlMain.AppendNode(
                new object[] {
                    strCaption, cr.CoverCount, cr.TotalCount, cr.Coverage },
                tlnoParent);
        }

        /// <summary>
        /// Theme rows pass null as the count, so the count column stays blank for them. Tag holds
        /// the element; navigation and the parent-node lookups in ShowData both depend on it.
        /// </summary>
        DevExpress.XtraTreeList.Nodes.TreeListNode AppendContextElementKindNode(
                DevExpress.XtraTreeList.TreeList tl,
                ContextElement cxe,
                DevExpress.XtraTreeList.Nodes.TreeListNode tlnoParent) {
            var tlno = tl.AppendNode(
                new object[] {
                    UiUtils.ContextElementToDisplay(cxe,
                        ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
                        false),
                    null },
                tlnoParent);
            tlno.Tag = cxe;
            tlno.StateImageIndex = this.imglsMain.Images.IndexOfKey(
                cxe.GetType().Name);
            return tlno;
        }

        /// <summary>
        /// aymes is enumerated twice, once by Count() and once by the loop, so a lazy sequence
        /// would be evaluated twice. Each child row holds one agency model element in its Tag and
        /// leaves the count blank.
        /// </summary>
        DevExpress.XtraTreeList.Nodes.TreeListNode AppendContextElementKindNode(
                DevExpress.XtraTreeList.TreeList tl,
                ContextElement cxe, IEnumerable<AgencyModelElement> aymes,
                DevExpress.XtraTreeList.Nodes.TreeListNode tlnoParent) {
            var tlnoCxe = tl.AppendNode(
                new object[] {
                    UiUtils.ContextElementToDisplay(cxe,
                        ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
                        false),
                    aymes.Count() },
                tlnoParent);
            tlnoCxe.Tag = cxe;
            tlnoCxe.StateImageIndex = this.imglsMain.Images.IndexOfKey(
                cxe.GetType().Name);
            //
            foreach (var aym in aymes) {
                var tlnoAgencyModelElement = tl.AppendNode(
                    new object[] {
                        this.m_laym.AgencyModelElementToDisplay(aym),
                        null },
                    tlnoCxe);
                tlnoAgencyModelElement.Tag = aym;
                tlnoAgencyModelElement.StateImageIndex =
                    this.imglsMain.Images.IndexOfKey(aym.GetType().Name);
            }
            return tlnoCxe;
        }

        /// <summary>
        /// Same shape as the overload above. Response part rows always use the ResponsePart image
        /// key instead of their runtime type name. Their identifier setting comes from the agency
        /// model window's options, whereas context elements use the application settings.
        /// </summary>
        DevExpress.XtraTreeList.Nodes.TreeListNode AppendContextElementKindNode(
                DevExpress.XtraTreeList.TreeList tl,
                ContextElement cxe, IEnumerable<ResponsePart> reps,
                DevExpress.XtraTreeList.Nodes.TreeListNode tlnoParent) {
            var tlnoCxe = tl.AppendNode(
                new object[] {
                    UiUtils.ContextElementToDisplay(cxe,
                        ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
                        false),
                    reps.Count() },
                tlnoParent);
            tlnoCxe.Tag = cxe;
            tlnoCxe.StateImageIndex = this.imglsMain.Images.IndexOfKey(
                cxe.GetType().Name);
            //
            foreach (var rep in reps) {
                var tlnoRep = tl.AppendNode(
                    new object[] {
                        UiUtils.ResponsePartToDisplay(rep,
                            this.m_laym.AgencyModelWindow.Options.ShowIdentifiers),
                        null },
                    tlnoCxe);
                tlnoRep.Tag = rep;
                tlnoRep.StateImageIndex = this.imglsMain.Images.IndexOfKey(
                    nameof(ResponsePart));
            }
            return tlnoCxe;
        }

        /// <summary>
        /// The navigate button is enabled only when the active tab yields a selected element. The
        /// Coverage tab always yields null, so the button is disabled there.
        /// </summary>
        internal protected override void RefreshUI() {
            base.RefreshUI();
            var element = this.GetSelectedElement();
            this.tsbuNav.Enabled = element != null;
        }

        internal override void ProcessDpiScaling(DpiScaler dpisc) {
            base.ProcessDpiScaling(dpisc);
            dpisc.ScaleImageList(m_bimglsMain);
        }

        /// <summary>
        /// Returns the first selected node's Tag unchanged. It may be a theme, a position or a
        /// response part.
        /// </summary>
        object GetSelectedPositionOrThemeOrResponsePart() {
            var tlno = this.tlPositions.Selection.FirstOrDefault();
            return tlno?.Tag;
        }

        /// <summary>
        /// The as-cast gives null for any Tag that is not an Element.
        /// </summary>
        Element GetSelectedAgentOrThemeOrSpeaker() {
            var tlno = this.tlAgents.Selection.FirstOrDefault();
            return tlno?.Tag as Element;
        }

        /// <summary>
        /// Dispatches on the tab's Name, so renaming a tab page makes this throw. A null
        /// SelectedTab matches no name and also reaches the throwing arm.
        /// </summary>
        object GetSelectedElement() {
            return this.tabMain.SelectedTab?.Name switch {
                "tapCoverage" => null,
                "tapPositions" => this.GetSelectedPositionOrThemeOrResponsePart(),
                "tapAgents" => this.GetSelectedAgentOrThemeOrSpeaker(),
                _ => throw ExceptionUtils.NewInvalidOperationException(
                    "Unexpected selected tab: " + this.tabMain.SelectedTab?.Name)
            };
        }

        /// <summary>
        /// Opens a save of the analyser's coverage table under the given title. The two exports
        /// below do the same for their tables.
        /// </summary>
        void ExportContextCoverageData() {
            var strTable = m_ana.ComposeCoverageTable(2);
            ServiceFacade.ExportSaveText(this.m_laym, "Context Coverage", strTable);
        }

        void ExportResponsePartsOfLinkedPositionsData() {
            var strTable = m_ana.ComposeResponsePartsOfLinkedPositionsTable();
            ServiceFacade.ExportSaveText(this.m_laym, "Response Parts of Linked Positions",
                strTable);
        }

        void ExportSpeakersOfLinkedAgentsData() {
            var strTable = m_ana.ComposeSpeakersOfLinkedAgentsTable();
            ServiceFacade.ExportSaveText(this.m_laym, "Speakers of Linked Agents",
                strTable);
        }

        /// <summary>
        /// Copies β into the analyser and refreshes the toolbar state. The trees and labels are
        /// rebuilt only in ShowData.
        /// </summary>
        void nudBeta_ValueChanged(object sender, EventArgs e) {
            m_ana.Beta = Convert.ToDouble(this.nudBeta.Value);
            this.RefreshUI();
        }

        /// <summary>
        /// Agency model elements navigate directly. A response part navigates to its owning
        /// response. A context element opens through external navigation, using a context built
        /// from the element's Owner. Any other Tag, including null, does nothing.
        /// </summary>
        void tsbuNav_Click(object sender, EventArgs e) {
            var element = GetSelectedElement();
            switch (element) {
                case AgencyModelElement aym:
                    this.RaiseNavRequested(aym, this.Panel);
                    break;
                case ResponsePart rep:
                    this.RaiseNavRequested(rep.OwnerResponse, this.Panel);
                    break;
                case ContextElement cxe:
                    this.RaiseExternalNavRequested(
                        LoadedContext.FromEmbedded(cxe.Owner, false), cxe);
                    break;
            }
        }

        /// <summary>
        /// Switching tabs changes which selection GetSelectedElement reads, so the button state is
        /// recomputed.
        /// </summary>
        void tabMain_SelectedIndexChanged(object sender, EventArgs e) {
            this.RefreshUI();
        }

        /// <summary>
        /// Reuses the toolbar action. PerformClick raises Click only while the button is enabled.
        /// </summary>
        void tlPositions_DoubleClick(object sender, EventArgs e) {
            this.tsbuNav.PerformClick();
        }

        /// <summary>
        /// Keeps the navigate button's enabled state in step with the selection.
        /// </summary>
        void tlPositions_SelectionChanged(object sender, EventArgs e) {
            this.RefreshUI();
        }

        void tlAgents_DoubleClick(object sender, EventArgs e) {
            this.tsbuNav.PerformClick();
        }

        /// <summary>
        /// Same as for the positions tree.
        /// </summary>
        void tlAgents_SelectionChanged(object sender, EventArgs e) {
            this.RefreshUI();
        }
    }
}
