/*
 * Fills the theme and position tree lists of the argumentation structure page with per-element
 * metrics. It also tracks which control the user last selected in, and turns that selection into
 * navigation, sync and export actions. Every tree node keeps its context element in Tag, and both
 * the parent lookups while filling and the selection readers depend on that. The shared field m_sl
 * records the selection locus: handlers set it through TouchSelectionLocus, GetSelectedElement
 * reads it, and RefreshUI sets it back to Unknown at its end, so it only holds from an event's
 * first touch until the next refresh. Tree lists are not tracked by m_sl; they are found through
 * keyboard focus instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    /// <summary>
    /// Presents the <em>Argumentation Structure</em> analysis of a selected <see cref="ArgumentationModel"/>.
    /// </summary>
    /// <remarks>
    /// This page hosts an <see cref="ArgumentationStructureAnalyser"/> and exposes four
    /// scope tabs (All / Unsupported / Key Foundation / Final Thesis Propositions).  Each tab contains a
    /// <see cref="BetterListView"/>, while themes and positions are shown in
    /// <see cref="DevExpress.XtraTreeList.TreeList"/> controls.
    /// </remarks>
    internal partial class PageAnalyserArgumentationStructure
        : PageAnalyserArgumentationModel
    {
        /// <summary>
        /// Rebuilds tl as a theme hierarchy with one row per entry of kvpsData, each with its
        /// metric columns. When the dataset has no embedded context, the tree is only cleared and
        /// stays empty.
        /// </summary>
        private void ShowResults_Themes(
            DevExpress.XtraTreeList.TreeList tl,
            IEnumerable<KeyValuePair<Theme, ContextArgumentationStructureRecord>> kvpsData)
        {
            tl.BeginUpdate();
            tl.ClearNodes();

            if (m_ana.Dataset.EmbeddedContext != null)
            {
                // The sort by DependencySortKey matters because the parent lookup below only finds
                // nodes appended earlier. A parent theme that is missing from kvpsData, or that
                // comes later in the order, has no node yet, so tlnoParent is null for its
                // children.
                foreach (var g in kvpsData.OrderBy(kvp => kvp.Key.DependencySortKey))
                {
                    Theme thParent = g.Key.ParentTheme;
                    // Scans the whole tree for a node whose Tag is the parent theme; when no node
                    // is tagged with it, FirstOrDefault yields null.
                    DevExpress.XtraTreeList.Nodes.TreeListNode tlnoParent = tl.FindNodes(tlno => tlno.Tag is Theme th && th == thParent).FirstOrDefault();

                    /* Theme node */
                    AppendContextElementKindNode(tl, g.Key, g.Value, tlnoParent);
                }

                tl.ExpandAll();
                tl.BestFitColumns();
            }

            // EndUpdate sits outside the if, so it always pairs with BeginUpdate, including on the
            // path with no embedded context.
            tl.EndUpdate();
        }

        /// <summary>
        /// Builds a theme tree from every theme of the embedded context, not only from themes in
        /// kvpsData, and hangs each position of kvpsData below its owner theme. Themes with no
        /// matching positions still appear, as nodes without metrics. A position whose OwnerTheme
        /// is not among the context's themes is never shown.
        /// </summary>
        private void ShowResults_Positions(
            DevExpress.XtraTreeList.TreeList tl,
            IEnumerable<KeyValuePair<Position, ContextArgumentationStructureRecord>> kvpsData)
        {
            tl.BeginUpdate();
            tl.ClearNodes();

            if (m_ana.Dataset.EmbeddedContext != null)
            {
                foreach (var th in m_ana.Dataset.EmbeddedContext.Themes.OrderBy(th => th.DependencySortKey))
                {
                    Theme thParent = th.ParentTheme;
                    // Same ordering rule as for themes: the grandparent lookup only succeeds if
                    // the parent theme was appended in an earlier iteration.
                    DevExpress.XtraTreeList.Nodes.TreeListNode? tlnoGrandParent = tl.FindNodes(tlno => tlno.Tag is Theme g && g == thParent).FirstOrDefault();

                    // Append a Theme node with its positions
                    DevExpress.XtraTreeList.Nodes.TreeListNode tlnoParent = AppendContextElementKindNode(tl, th, tlnoGrandParent);

                    /* Position nodes */
                    foreach (var ad in kvpsData.Where(kvp => kvp.Key.OwnerTheme == th))
                    {
                        // kvpsData is filtered again for every theme, so it is enumerated once per
                        // theme; a lazily computed sequence is recomputed each time.
                        AppendContextElementKindNode(tl, ad.Key, ad.Value, tlnoParent);
                    }
                }

                tl.ExpandAll();
                tl.BestFitColumns();
            }

            tl.EndUpdate();
        }

        /// <summary>
        /// Appends a node that carries only the display text of cxe; it serves as the grouping row
        /// above positions, and no values are supplied for the metric columns.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode AppendContextElementKindNode(
            DevExpress.XtraTreeList.TreeList tl, ContextElement cxe, DevExpress.XtraTreeList.Nodes.TreeListNode? tlnoParent)
        {
            var tlnoResult = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false) },
                                           tlnoParent);
            // Tag holds the element itself, and GetSelectedContextElement and the parent lookups
            // in both ShowResults methods read it back, so it must stay a ContextElement.
            tlnoResult.Tag = cxe;
            // The state image is chosen by the runtime type name of the element; for example, a
            // Theme uses the image keyed "Theme". IndexOfKey gives -1 when no key matches.
            tlnoResult.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);

            return tlnoResult;
        }
        /// <summary>
        /// Appends a node holding the display text followed by nine metric values from casr. Values
        /// are assigned by position, so this array order must match the column order of the tree
        /// list.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode AppendContextElementKindNode(
            DevExpress.XtraTreeList.TreeList tl, ContextElement cxe, ContextArgumentationStructureRecord casr, DevExpress.XtraTreeList.Nodes.TreeListNode? tlnoParent)
        {
            var tlnoResult = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
                                                          casr.Support,
                                                          casr.RelativeSupport,
                                                          casr.Attack,
                                                          casr.RelativeAttack,
                                                          casr.Cogency,
                                                          casr.RelativeCogency,
                                                          casr.Foundation,
                                                          casr.RelativeFoundation,
                                                          casr.Contentiousness,},
                                           tlnoParent);
            tlnoResult.Tag = cxe;
            tlnoResult.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);

            return tlnoResult;
        }
        /// <summary>
        /// Enables the navigation button only when some selection resolves to an element, then
        /// clears m_sl. The reset must come after GetSelectedElement, because the list and diagram
        /// lookups depend on m_sl; after it, the next handler's TouchSelectionLocus can set a fresh
        /// locus.
        /// </summary>
        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            var elem = GetSelectedElement();
            tsbuNav.Enabled = elem != null;

            m_sl = SelectionLocus.Unknown;
        }

        /// <summary>
        /// After the base scaling, scales the shared image list and the four proposition list
        /// views; the tree lists and the diagram are not handled here.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(m_bimglsMain);
            dpisc.ScaleListView(lvAllPropositions);
            dpisc.ScaleListView(lvUnsupportedPropositions);
            dpisc.ScaleListView(lvKeyFoundationPropositions);
            dpisc.ScaleListView(lvFinalThesisPropositions);
        }

        /// <summary>
        /// The first touch wins: once a locus is set, later touches in the same event chain are
        /// ignored until RefreshUI resets it. For example, if selecting a row in lvAllPropositions
        /// makes the diagram raise its selection event, the diagram handler cannot take the locus
        /// away from AllPropositions.
        /// </summary>
        private void TouchSelectionLocus(SelectionLocus sl)
        {
            if (m_sl == SelectionLocus.Unknown)
            {
                m_sl = sl;
            }
        }

        /// <summary>
        /// Resolves the current element in a fixed priority. First comes a proposition from the
        /// list locus, then the first selected diagram element, then the tagged element of
        /// whichever tree list has focus. Returns null when none of these applies.
        /// </summary>
        private Element? GetSelectedElement()
        {
            Element? result = GetSelectedProposition_List();
            result = result ?? GetSelectedArgumentationElement_Diagram();
            result = result ?? GetSelectedContextElement();

            return result;
        }

        /// <summary>
        /// Reads the selected entry of the list view named by m_sl and returns its proposition key.
        /// For Diagram or Unknown it returns null without looking at any list.
        /// </summary>
        private Proposition? GetSelectedProposition_List()
        {
            Proposition? result = m_sl switch
            {
                SelectionLocus.AllPropositions => lvAllPropositions.GetSelectedEntity<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>().Key,
                SelectionLocus.UnsupportedPropositions => lvUnsupportedPropositions.GetSelectedEntity<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>().Key,
                SelectionLocus.KeyFoundationPropositions => lvKeyFoundationPropositions.GetSelectedEntity<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>().Key,
                SelectionLocus.FinalThesisPropositions => lvFinalThesisPropositions.GetSelectedEntity<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>().Key,
                _ => null,
            };
            return result;
        }
        /// <summary>
        /// Only the first selected diagram element counts, and it is returned only when it is an
        /// ArgumentationElement and the locus is Diagram.
        /// </summary>
        private ArgumentationElement? GetSelectedArgumentationElement_Diagram()
            => SelectionLocus.Diagram == m_sl ? diagedPropositions.SelectedElements.FirstOrDefault() as ArgumentationElement : null;
        /// <summary>
        /// The tree lists are checked in this order, positions trees first and then themes trees.
        /// The first focused tree supplies its first selected node's Tag; if nothing is selected
        /// there, the result is null rather than a check of later trees.
        /// </summary>
        private ContextElement? GetSelectedContextElement() => tlAllPositions.Focused ? tlAllPositions.Selection.FirstOrDefault()?.Tag as ContextElement :
                                                               tlUnsupportedPositions.Focused ? tlUnsupportedPositions.Selection.FirstOrDefault()?.Tag as ContextElement :
                                                               tlKeyFoundationPositions.Focused ? tlKeyFoundationPositions.Selection.FirstOrDefault()?.Tag as ContextElement :
                                                               tlFinalThesisPositions.Focused ? tlFinalThesisPositions.Selection.FirstOrDefault()?.Tag as ContextElement :
                                                               tlAllThemes.Focused ? tlAllThemes.Selection.FirstOrDefault()?.Tag as ContextElement :
                                                               tlUnsupportedThemes.Focused ? tlUnsupportedThemes.Selection.FirstOrDefault()?.Tag as ContextElement :
                                                               tlKeyFoundationThemes.Focused ? tlKeyFoundationThemes.Selection.FirstOrDefault()?.Tag as ContextElement :
                                                               tlFinalThesisThemes.Focused ? tlFinalThesisThemes.Selection.FirstOrDefault()?.Tag as ContextElement :
                                                               null;

        /// <summary>
        /// Composes the matching results table from m_ana as text and passes it with a title to
        /// ExportSaveText; the theme and position exports follow the same pattern.
        /// </summary>
        private void ExportPropositionStructureData()
        {
            string s = m_ana.ComposePropositionArgumentationStructureResultsTable();

            ServiceFacade.ExportSaveText(m_larm, "Argumentation Structure Propositions", s);
        }

        private void ExportThemeStructureData()
        {
            string s = m_ana.ComposeLinkedThemeArgumentationStructureResultsTable();

            ServiceFacade.ExportSaveText(m_larm, "Argumentation Structure Themes", s);
        }

        private void ExportPositionStructureData()
        {
            string s = m_ana.ComposeLinkedPositionArgumentationStructureResultsTable();

            ServiceFacade.ExportSaveText(m_larm, "Argumentation Structure Positions", s);
        }

        #region Event Handlers

        /// <summary>
        /// Argumentation elements are navigated to with this page's Panel. Context elements go out
        /// as an external request that loads the context owning the element. Any other result, null
        /// included, does nothing. This handler does not call RefreshUI, so a locus touched by a
        /// double-click stays set until the next refresh.
        /// </summary>
        private void tsbuNav_Click(object? sender, EventArgs e)
        {
            var elem = GetSelectedElement();

            if (elem is ArgumentationElement ae)
            {
                RaiseNavRequested(ae, Panel);
            }
            else
            if (elem is ContextElement cxe)
            {
                RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner), cxe);
            }
        }

        private void nudContentiousnessExponent_ValueChanged(object? sender, EventArgs e)
        {
            // The numeric control's decimal value is converted to double before it is assigned;
            // the UI refresh follows.
            m_ana.ContentiousnessExponent = Convert.ToDouble(nudContentiousnessExponent.Value);

            RefreshUI();
        }

        private void paPropositions_Resize(object? sender, EventArgs e)
        {
            // Keeps the propositions tab control filling the panel's width and the height left
            // below its top offset. For example, a client height of 500 and a Top of 30 give the
            // tabs a height of 470.
            tabPropositions.Width = paPropositions.ClientSize.Width;
            tabPropositions.Height = paPropositions.ClientSize.Height - tabPropositions.Top;
        }

        private void tabMain_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // A tab switch only refreshes the navigation button state; with m_sl normally Unknown
            // by then, only a focused tree list can yield an element.
            RefreshUI();
        }

        private void tabPropositions_SelectedIndexChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tabThemes_SelectedIndexChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tabPositions_SelectedIndexChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        #region Propositions tabs

        /// <summary>
        /// Sets the locus before reading, because the previous RefreshUI left m_sl as Unknown and
        /// GetSelectedProposition_List would otherwise return null. The proposition is then
        /// mirrored into the diagram and sent out for sync.
        /// </summary>
        private void lvAllPropositions_SelectedIndexChanged(object? sender, EventArgs e)
        {
            TouchSelectionLocus(SelectionLocus.AllPropositions);

            var pp = GetSelectedProposition_List();

            diagedPropositions.SelectElement(pp);
            RaiseSyncRequested(pp);

            RefreshUI();

            // Focus comes back to the list last, since the diagram selection handler moves focus
            // to the diagram.
            lvAllPropositions.Focus();
        }

        private void lvAllPropositions_DoubleClick(object? sender, EventArgs e)
        {
            // A double-click touches the locus again because the refresh in SelectedIndexChanged
            // already cleared it; without this, the navigation click would find no list selection.
            TouchSelectionLocus(SelectionLocus.AllPropositions);

            tsbuNav.PerformClick();
        }

        /// <summary>
        /// Same sequence as the All propositions handler, reading the unsupported list once the
        /// locus points at it.
        /// </summary>
        private void lvUnsupportedPropositions_SelectedIndexChanged(object? sender, EventArgs e)
        {
            TouchSelectionLocus(SelectionLocus.UnsupportedPropositions);

            var pp = GetSelectedProposition_List();

            diagedPropositions.SelectElement(pp);
            RaiseSyncRequested(pp);

            RefreshUI();

            lvUnsupportedPropositions.Focus();
        }

        private void lvUnsupportedPropositions_DoubleClick(object? sender, EventArgs e)
        {
            TouchSelectionLocus(SelectionLocus.UnsupportedPropositions);

            tsbuNav.PerformClick();
        }

        /// <summary>
        /// Same sequence as the All propositions handler, for the key foundation list.
        /// </summary>
        private void lvKeyFoundationPropositions_SelectedIndexChanged(object? sender, EventArgs e)
        {
            TouchSelectionLocus(SelectionLocus.KeyFoundationPropositions);

            var pp = GetSelectedProposition_List();

            diagedPropositions.SelectElement(pp);
            RaiseSyncRequested(pp);

            RefreshUI();

            lvKeyFoundationPropositions.Focus();
        }

        private void lvKeyFoundationPropositions_DoubleClick(object? sender, EventArgs e)
        {
            TouchSelectionLocus(SelectionLocus.KeyFoundationPropositions);

            tsbuNav.PerformClick();
        }

        /// <summary>
        /// Same sequence as the All propositions handler, for the final thesis list.
        /// </summary>
        private void lvFinalThesisPropositions_SelectedIndexChanged(object? sender, EventArgs e)
        {
            TouchSelectionLocus(SelectionLocus.FinalThesisPropositions);

            var pp = GetSelectedProposition_List();

            diagedPropositions.SelectElement(pp);
            RaiseSyncRequested(pp);

            RefreshUI();

            lvFinalThesisPropositions.Focus();
        }

        private void lvFinalThesisPropositions_DoubleClick(object? sender, EventArgs e)
        {
            TouchSelectionLocus(SelectionLocus.FinalThesisPropositions);

            tsbuNav.PerformClick();
        }

        #endregion

        #region Propositions diagram
        /// <summary>
        /// Sync is raised only when the diagram selection is an ArgumentationElement. RefreshUI is
        /// called when the diagram holds the locus, which then resets m_sl.
        /// </summary>
        private void diagedPropositions_ElementSelectionChanged(object? sender, EventArgs e)
        {
            TouchSelectionLocus(SelectionLocus.Diagram);

            var ae = GetSelectedArgumentationElement_Diagram();

            if (ae != null)
            {
                RaiseSyncRequested(ae);
            }

            // When a list handler set the locus first, m_sl is not Diagram here, so the refresh is
            // left to that list handler.
            if (m_sl == SelectionLocus.Diagram)
            {
                RefreshUI();
            }

            // Focus moves to the diagram in every case; the list handlers take it back afterwards.
            diagedPropositions.Focus();
        }

        private void diagedPropositions_ElementRightClick(object? sender, ElementClickEventArgs e)
        {
            // A right click only records the diagram as locus, so a selection lookup made before
            // the next RefreshUI reads from the diagram.
            TouchSelectionLocus(SelectionLocus.Diagram);
        }

        private void diagedPropositions_ElementDoubleClick(object? sender, ElementEventArgs e)
        {
            TouchSelectionLocus(SelectionLocus.Diagram);

            tsbuNav.PerformClick();
        }

        #endregion

        #region Themes tabs

        #region All themes tab

        /// <summary>
        /// A tree selection change only triggers a refresh; the tree is found through its focus,
        /// not through m_sl.
        /// </summary>
        private void tlAllThemes_SelectionChanged(object? sender, EventArgs e) => RefreshUI();

        /// <summary>
        /// Tree double-clicks touch no locus, because GetSelectedContextElement finds the tree by
        /// focus; navigation reaches the tree only when no list or diagram locus is set.
        /// </summary>
        private void tlAllThemes_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        #endregion

        #region (Unsupported) Themes tab

        private void tlUnsupportedThemes_SelectionChanged(object? sender, EventArgs e) => RefreshUI();

        private void tlUnsupportedThemes_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        #endregion

        #region Key foundation themes tab

        private void tlKeyFoundationThemes_SelectionChanged(object? sender, EventArgs e) => RefreshUI();

        private void tlKeyFoundationThemes_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        #endregion

        #region Final thesis themes tab

        private void tlFinalThesisThemes_SelectionChanged(object? sender, EventArgs e) => RefreshUI();

        private void tlFinalThesisThemes_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        #endregion

        #endregion

        #region Positions tabs

        #region All positions tab

        /// <summary>
        /// Same focus-based handling as the theme trees; the selected position is read from the
        /// focused tree by the next lookup.
        /// </summary>
        private void tlAllPositions_SelectionChanged(object? sender, EventArgs e) => RefreshUI();

        private void tlAllPositions_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        #endregion

        #region (Unsupported) Positions tab

        private void tlUnsupportedPositions_SelectionChanged(object? sender, EventArgs e) => RefreshUI();

        private void tlUnsupportedPositions_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        #endregion

        #region Key foundation positions tab

        private void tlKeyFoundationPositions_SelectionChanged(object? sender, EventArgs e) => RefreshUI();

        private void tlKeyFoundationPositions_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        #endregion

        #region Final Thesis positions tab

        private void tlFinalThesisPositions_SelectionChanged(object? sender, EventArgs e) => RefreshUI();

        private void tlFinalThesisPositions_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// The designer components are disposed only on explicit disposal, before the base class
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
