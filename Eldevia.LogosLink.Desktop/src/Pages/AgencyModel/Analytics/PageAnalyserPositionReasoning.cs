/*
 * Builds a position-reasoning analyser for the loaded agency model and lets two pickers narrow it
 * by speaker and by agent. Once the analyser reports a successful finish, ShowData fills a tree:
 * themes of the embedded context nested by parent theme, their positions under them, and under
 * each position its reasoning records with the supporting text excerpts. The tree selection
 * decides what the navigate button targets, and a double-click goes through that same button.
 * SetUp must run before the pickers fire, because their handlers write straight into m_ana.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.AgencyEngine.Analytics.PositionReasoning;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.Desktop.Controls;
using DevExpress.XtraTreeList.Nodes;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics
{
    internal partial class PageAnalyserPositionReasoning : PageAnalyserAgencyModel
    {
        /// <summary>
        /// Wraps imglsMain and receives both the context and the agency-model icon sets; nodes
        /// later look their icons up by key in imglsMain, and DPI scaling is applied through this
        /// wrapper.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;

        /// <summary>
        /// Null until SetUp runs; the picker handlers and the export both dereference it.
        /// </summary>
        private PositionReasoningAnalyser m_ana;


        public PageAnalyserPositionReasoning()
        {
            InitializeComponent();

            m_bimglsMain = new BetterImageList(imglsMain);
            UiUtils.LoadImageList_Context(m_bimglsMain);
            UiUtils.LoadImageList_AgencyModel(m_bimglsMain);

            MergeToolStrip(tsMain3);
            FocusOnShown = tlMain;
        }

        internal override void SetUp(LoadedAgencyModel larm)
        {
            base.SetUp(larm, "Position Reasoning Analytics", false, false);           

            AddExportCommand("Position Reasoning Data", null, () => ExportPositionReasoningData());

            m_ana = new PositionReasoningAnalyser(m_laym.AgencyModel);

            itpkSpeaker.SetUp(m_laym, true, m_laym.AgencyModel.Speakers);
            // With no embedded context there are no agents to offer, so the agent picker is
            // disabled and never set up.
            if (m_laym.AgencyModel.EmbeddedContext == null)
                itpkAgent.Enabled = false;
            else
                itpkAgent.SetUp(LoadedContext.FromEmbedded(m_laym.AgencyModel.EmbeddedContext, false), true, m_laym.AgencyModel.EmbeddedContext.Agents);
            // Seeds the pickers from the analyser's current filters so the UI starts in agreement
            // with it.
            itpkSpeaker.SelectedItem = m_ana.Speaker;
            itpkAgent.SelectedItem = m_ana.Agent;
        }

        protected override Common.Analyser Analyser => m_ana;   

        protected internal override void ShowData()
        {
            // Until an analysis finishes successfully, the existing tree is left untouched.
            if (Analyser == null || Analyser.Status != AnalyserStatus.FinishedSuccess)
                return;

            tlMain.BeginUpdate();
            tlMain.ClearNodes();

            // A theme's parent node is only found if it was appended earlier; sorting by
            // DependencySortKey is what lets child themes nest, and when no parent node is found
            // FirstOrDefault gives null and the theme becomes a root node.
            foreach (Theme th in m_ana.Dataset.EmbeddedContext.Themes.OrderBy(th => th.DependencySortKey))
            {
                var tlnoTheme = tlMain.FindNodes(tlno =>
                {
                    Theme thTest = tlno.Tag as Theme;
                    return thTest != null && thTest == th.ParentTheme;
                }).FirstOrDefault();
                var tlnoThemeKind = AppendContextElementKindNode(th, tlnoTheme);
                // Only positions owned by this theme go under it, ordered by Id.
                foreach (var kvpPos in m_ana.PositionReasoningResults.Where(kvp => kvp.Key.OwnerTheme == th).OrderBy(kvp => kvp.Key.Id))
                {
                    var tlnoPositionKind = AppendContextElementKindNode(kvpPos.Key, tlnoThemeKind);
                    AppendResponsePartNodes(kvpPos.Value, tlnoPositionKind);
                }
            }
            tlMain.ExpandAll();
            tlMain.BestFitColumns();
            tlMain.EndUpdate();
        }

        private TreeListNode AppendContextElementKindNode(ContextElement cxe, TreeListNode tlnoParent)
        {
            // The Tag keeps the element for navigation; the icon is looked up by the element's
            // type name, and IndexOfKey gives -1 when no image has that key.
            var result = tlMain.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false) }, tlnoParent);
            result.Tag = cxe;
            result.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            return result;
        }

        private void AppendResponsePartNodes(IReadOnlyList<PositionReasoningRecord> prrs, TreeListNode tlnoParent)
        {
            foreach (var prr in prrs)
            {
                // Each record node reads as its relationship followed by "from" and the response
                // part; its children are the supporting text ranges, shown as the text they cover.
                var tlnoPrr = tlMain.AppendNode(new object[] { prr.Relationship + " from " + UiUtils.ResponsePartToDisplay(prr.ResponsePart, m_laym.AgencyModelWindow.Options.ShowIdentifiers) }, tlnoParent);
                tlnoPrr.Tag = prr;
                // The icon key is "AdherenceDegree_" followed by the degree's string form.
                tlnoPrr.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + prr.AdherenceDegree);
                foreach (var tr in prr.SupportingTextRanges)
                {
                    var tlnoTr = tlMain.AppendNode(new object[] { m_laym.AgencyModel.TextContent.GetTextFromRange(tr) }, tlnoPrr);
                    tlnoTr.Tag = tr;
                }
            }
        }

        protected internal override void RefreshUI()
        {
            base.RefreshUI();            

            // The navigate button is enabled only when the selected node resolves to an element.
            tsbuNav.Enabled = GetSelectedThemeOrPositionOrResponse() != null;
        }

        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(m_bimglsMain);
        }

        private Element GetSelectedThemeOrPositionOrResponse()
        {
            var tlno = tlMain.Selection.FirstOrDefault();
            if (tlno == null)
                return null;
            // A text-range node resolves through its parent's record; the cast holds because
            // AppendResponsePartNodes only places text ranges under record nodes.
            switch (tlno.Tag)
            {
                case ContextElement cxe: return cxe;
                case PositionReasoningRecord prr : return prr.ResponsePart.OwnerResponse;
                case TextRange tr: return ((PositionReasoningRecord)tlno.ParentNode.Tag).ResponsePart.OwnerResponse;
            }
            return null;
        }

        private void ExportPositionReasoningData()
        {
            string data = m_ana.ComposePositionReasoningTable();
            ServiceFacade.ExportSaveText(m_laym, "Position Reasoning", data);
        }

        private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
        {            
            // Changing a filter only updates the analyser and refreshes the UI; the tree is not
            // rebuilt here.
            m_ana.Speaker = (Speaker)itpkSpeaker.SelectedItem;
            RefreshUI();
        }

        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {           
            m_ana.Agent = (Agent)itpkAgent.SelectedItem;
            RefreshUI();
        }
    

        private void tsbuNav_Click(object sender, EventArgs e)
        {
            var el= GetSelectedThemeOrPositionOrResponse();
            // Context elements are opened through an external navigation request on a context
            // loaded from their owner, while agency-model elements such as responses navigate
            // within this model; anything else is ignored.
            switch (el)
            {
                case ContextElement cxe: 
                    RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner, false), cxe);
                    return;
                case AgencyModelElement ame:
                    RaiseNavRequested(ame, Panel);
                    return;
            }
        }

        private void tlMain_DoubleClick(object sender, EventArgs e)
        {
            // Routing through the button keeps double-click and button navigation on one path.
            tsbuNav.PerformClick();
        }

        private void tlMain_SelectionChanged(object sender, EventArgs e)
        {
            // Refreshing here keeps the navigate button's enabled state in step with the
            // selection.
            RefreshUI();
        }
    }
}
