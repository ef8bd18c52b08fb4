/*
 * Shows the centrality results of a loaded corpus across three tab groups and keeps navigation
 * tied to the current selection. The constructor builds the controls and loads the shared icon
 * list, and SetUp must run next: it registers the exports, binds the entity list columns, creates
 * the CentralityAnalyser and syncs the agent picker. ShowData then clears and refills every list
 * and tree from the analyser's dictionaries, but only after a successful run. Every selection, tab
 * or picker change calls RefreshUI, which enables the navigate button from GetSelectedElement, and
 * every double-click goes through that button. State shared across methods is the analyser, the
 * last context used for the picker, and imglsMain, whose icons are found by element type name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics;
using Eldevia.LogosLink.CorpusEngine.Analytics.Centrality;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    /// <summary>
    /// Analysis page that fills one list and seven trees from a CentralityAnalyser. It also lets
    /// the user filter by agent, export each result as a table and navigate to the selected
    /// element.
    /// </summary>
    internal class PageAnalyserCentrality : PageAnalyserCorpus
    {
        /// <summary>
        /// Wraps imglsMain, which the list view and all seven trees index into. Icons are loaded
        /// through this wrapper in the constructor, and ProcessDpiScaling scales it.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;

        /// <summary>
        /// Stays null until SetUp. Code that uses Analyser! assumes SetUp has already run.
        /// </summary>
        private CentralityAnalyser? m_ana = null;
        /// <summary>
        /// The reference context the agent picker was last set up for, used to avoid rebuilding it
        /// on every reload.
        /// </summary>
        private ContextEngine.Context? m_cxCurrent = null;


        public PageAnalyserCentrality()
        {
            // Must come first, because every control touched below is created inside it.
            InitializeComponent();

            // Column widths are set here rather than in the designer.
            chEntityKey.Width = UiUtils.ColumnWidth_Key;
            chEntityIdentifier.Width = UiUtils.ColumnWidth_Identifier;
            chEntityName.Width = UiUtils.ColumnWidth_Name;
            // The five percentage columns each get a fixed width of 90, which is wider than the
            // designer leaves them.
            chEntitySuperAndSubRelative.Width = 90;
            chEntityTypeAndInstanceRelative.Width = 90;
            chEntityConnectionRelative.Width = 90;
            chEntityReferenceRelative.Width = 90;
            chEntityOverallRelative.Width = 90;

            // Create BetterImageLists
            m_bimglsMain = new BetterImageList(imglsMain);
            // Node icons are looked up in imglsMain by element type name, so these lists must
            // provide images for the element types shown in the trees and the list.
            UiUtils.LoadImageList_Context(m_bimglsMain);
            UiUtils.LoadImageList_Ontology(m_bimglsMain);
            // Icons from all three sets are loaded into one list, so every kind of node the trees
            // and the list can show is looked up in the same place.
            UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);

            // Merge toolstrip
            MergeToolStrip(tsMain4);

            // Refresh counts
            laOntologyCount.Text = String.Empty;
            // Clearing the labels hides the designer placeholder "(laCount)" until the first
            // successful analysis writes real counts.
            laArgumentationModelCount.Text = String.Empty;

            // Set the focus on the most useful control
            FocusOnShown = lvOntologiesEntities;
        }

        /// <summary>
        /// Registers the export commands, configures the entity list columns, then creates the
        /// analyser for the loaded corpus.
        /// </summary>
        internal override void SetUp(LoadedCorpus lcor)
        {
            // Call parent
            SetUp(lcor, "Centrality Analytics", false, false);

            // Create Export menu items group and commands
            var mitgOntologies = AddExportCommandGroup("Ontologies", null);
            // Each command takes the group returned just above as its last argument, so it is
            // nested under that group. The caption "Linked Theme Centrality Data" appears in three
            // groups and is told apart only by the group it sits in.
            AddExportCommand("Entity Centrality Data", null, ExportOntologiesEntityCentralityData, mitgOntologies);
            AddExportCommand("Linked Theme Centrality Data", null, ExportOntologiesThemeCentralityData, mitgOntologies);
            AddExportCommand("Linked Position Centrality Data", null, ExportOntologiesPositionCentralityData, mitgOntologies);
            AddExportCommand("Linked Agent Centrality Data", null, ExportOntologiesAgentCentralityData, mitgOntologies);
            var mitgArgumentationModels = AddExportCommandGroup("Argumentation Models", null);
            AddExportCommand("Linked Theme Centrality Data", null, ExportArgumentationModelsThemeCentralityData, mitgArgumentationModels);
            AddExportCommand("Linked Position Centrality Data", null, ExportArgumentationModelsPositionCentralityData, mitgArgumentationModels);
            var mitgAggregated = AddExportCommandGroup("Aggregated", null);
            AddExportCommand("Linked Theme Centrality Data", null, ExportAggregatedThemeCentralityData, mitgAggregated);
            AddExportCommand("Linked Position Centrality Data", null, ExportAggregatedPositionCentralityData, mitgAggregated);

            // Prepare controls
            lvOntologiesEntities.PrepareForEntities<KeyValuePair<Entity, EntityCentralityRecord>>(null,
                                                    kvp => kvp.Key.GetType().Name);
            // The Key column displays Key but sorts by Id.
            lvOntologiesEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityKey, kvp => kvp.Key.Key, kvp => kvp.Key.Id, true);
            lvOntologiesEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityIdentifier, kvp => kvp.Key.Identifier, funcSortBy: null, true);
            lvOntologiesEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityName, kvp => kvp.Key.Name, funcSortBy: null, true);
            // The text is a two-decimal percentage, but sorting uses the raw double. A text sort
            // would put "10.00%" before "9.00%".
            lvOntologiesEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntitySuperAndSubRelative, kvp => DataConversion.DoubleToTextPercent(kvp.Value.SuperAndSubTypeCentrality, 2),
                                                    kvp => kvp.Value.SuperAndSubTypeCentrality, true);
            lvOntologiesEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityTypeAndInstanceRelative, kvp => DataConversion.DoubleToTextPercent(kvp.Value.TypeAndInstanceCentrality, 2),
                                                    kvp => kvp.Value.TypeAndInstanceCentrality, true);
            lvOntologiesEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityConnectionRelative, kvp => DataConversion.DoubleToTextPercent(kvp.Value.ConnectionCentrality, 2),
                                                    kvp => kvp.Value.ConnectionCentrality, true);
            lvOntologiesEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityReferenceRelative, kvp => DataConversion.DoubleToTextPercent(kvp.Value.ReferenceCentrality, 2),
                                                    kvp => kvp.Value.ReferenceCentrality, true);
            // Overall is the column ShowData sorts on, in descending order, after each refill.
            lvOntologiesEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityOverallRelative, kvp => DataConversion.DoubleToTextPercent(kvp.Value.OverallCentrality, 2),
                                                    kvp => kvp.Value.OverallCentrality, true);

            // Create and populate the analyser
            m_ana = new CentralityAnalyser(m_lcor.Corpus);
            // Called only after m_ana is assigned, because the override returns early while it is
            // null. This is where the agent picker is first built.
            ReloadEnvironmentInfo();
        }

        /// <summary>
        /// Hands the analyser to the base page. It is null until SetUp has run.
        /// </summary>
        protected override Analyser? Analyser => m_ana;

        protected override void ReloadEnvironmentInfo()
        {
            // The base work runs even when m_ana is still null. Only the picker handling below
            // waits for the analyser.
            base.ReloadEnvironmentInfo();

            if (m_ana is null)
                return;

            // The agent picker is rebuilt only when the analyser's reference context differs from
            // the one it was last built for. Otherwise its item list is kept and only the
            // selection is updated.
            if (m_ana.ReferenceContext is not null && m_ana.ReferenceContext != m_cxCurrent)
            {
                // Stored before rebuilding so that a later reload with the same context object
                // skips the rebuild. The comparison uses != on Context, which is reference
                // equality unless Context overloads it.
                m_cxCurrent = m_ana.ReferenceContext;
                // The picker's items are the reference context's Agents. The context is wrapped
                // with LoadedContext.FromEmbedded before it is handed to the picker.
                itpkAgent.SetUp(LoadedContext.FromEmbedded(m_ana.ReferenceContext, false), true, m_ana.ReferenceContext.Agents);
            }
            // Without a reference context the picker is disabled but keeps its previous items, and
            // m_cxCurrent is not cleared. A later return of the same context therefore does not
            // rebuild it.
            itpkAgent.Enabled = m_ana.ReferenceContext is not null;
            // Keeps the picker in step with the agent stored on the analyser.
            itpkAgent.SelectedItem = m_ana.Agent;
        }

        /// <summary>
        /// Each call clears and rebuilds every control from scratch, in this order: entity list,
        /// three ontology trees, two argumentation-model trees and two aggregated trees. Nothing is
        /// updated in place.
        /// </summary>
        protected internal override void ShowData()
        {
            // Runs before the status check below, so the base work happens even when this page
            // shows nothing new.
            base.ShowData();

            // Until the analysis has completed, the lists keep whatever they showed before. The
            // count labels stay empty on first load.
            if (Analyser!.Status != AnalyserStatus.FinishedSuccess)
                return;

            // Calculate and show the ontologies
            laOntologyCount.Text = DataConversion.Int32ToTextCount(m_ana.OntologyCount);
            // BeginUpdate and EndUpdate wrap the clear and refill so the list repaints once
            // instead of once per item.
            lvOntologiesEntities.BeginUpdate();
            lvOntologiesEntities.ClearEntities();
            // The dictionary pairs are added as they are. Their KeyValuePair<Entity,
            // EntityCentralityRecord> type matches the column getters bound in SetUp.
            lvOntologiesEntities.AddEntities(m_ana.OntologyEntityCentralities);
            // Descending overall centrality puts the most central entities first.
            lvOntologiesEntities.SortBy(chEntityOverallRelative, bIsSortingDescending: true);
            lvOntologiesEntities.EndUpdate();
            tlOntologiesThemes.BeginUpdate();
            tlOntologiesThemes.ClearNodes();
            // Every tree below repeats this check, so without a reference context even the theme
            // trees stay empty, though their data comes from the analyser's own dictionaries.
            if (m_ana.ReferenceContext is not null)
            {
                // Themes are appended in DependencySortKey order so that a parent's node already
                // exists when its children are added. The parent is found by searching the nodes
                // added so far, so a child whose parent theme has no entry here, or comes later,
                // gets null from FirstOrDefault and is added at the root.
                foreach (var kvp in m_ana.OntologyLinkedThemeCentralities.OrderBy(kvp => kvp.Key.DependencySortKey))
                {
                    // The type pattern fails for a null ParentTheme, so top-level themes take the
                    // else branch and become root nodes.
                    if (kvp.Key.ParentTheme is Theme thParent)
                    {
                        // Themed
                        var tlnoParent = tlOntologiesThemes.FindNodes(tlno => tlno.Tag is Theme ththis && ththis == thParent).FirstOrDefault();
                        // With a root theme A and its child A1, A sorts first and becomes a root
                        // node. When A1 comes up, FindNodes finds A's node and A1 is hung under
                        // it.
                        AppendContextElementKindNode(tlOntologiesThemes, kvp.Key, kvp.Value, tlnoParent);
                    }
                    else
                    {
                        // Free theme
                        AppendContextElementKindNode(tlOntologiesThemes, kvp.Key, kvp.Value, null);
                    }
                }
                // Expanding and fitting columns happen only when nodes were added. Without a
                // reference context the trees are left empty.
                tlOntologiesThemes.ExpandAll();
                tlOntologiesThemes.BestFitColumns();
            }
            // EndUpdate sits outside the if, so it always pairs with the BeginUpdate above, even
            // when no nodes were added.
            tlOntologiesThemes.EndUpdate();
            tlOntologiesPositions.BeginUpdate();
            tlOntologiesPositions.ClearNodes();
            if (m_ana.ReferenceContext is not null)
            {
                // Every theme of the reference context gets a node, even one without positions, so
                // positions can hang under their owner theme. Theme nodes carry no centrality
                // value. A position whose OwnerTheme is not in ReferenceContext.Themes is never
                // shown.
                foreach (var th in m_ana.ReferenceContext.Themes.OrderBy(th => th.DependencySortKey))
                {
                    // A top-level theme has a null ParentTheme, which never equals a node's Theme
                    // tag, so the lookup yields null and the theme becomes a root node.
                    var tlnoThemeParent = tlOntologiesPositions.FindNodes(tlno => tlno.Tag is Theme ththis && ththis == th.ParentTheme).FirstOrDefault();
                    // Theme nodes use the overload without a record, so only position rows show a
                    // centrality value.
                    var tlnoTheme = AppendContextElementKindNode(tlOntologiesPositions, th, tlnoThemeParent);
                    // The whole position dictionary is scanned once per theme, so the work grows
                    // with themes times positions.
                    foreach (var kvp in m_ana.OntologyLinkedPositionCentralities.Where(kvp => kvp.Key.OwnerTheme == th))
                        AppendContextElementKindNode(tlOntologiesPositions, kvp.Key, kvp.Value, tlnoTheme);
                }
                tlOntologiesPositions.ExpandAll();
                tlOntologiesPositions.BestFitColumns();
            }
            tlOntologiesPositions.EndUpdate();
            tlOntologiesAgents.BeginUpdate();
            tlOntologiesAgents.ClearNodes();
            if (m_ana.ReferenceContext is not null)
            {
                // Builds the same theme skeleton as the positions tree before agents are hung
                // under it.
                foreach (var th in m_ana.ReferenceContext.Themes.OrderBy(th => th.DependencySortKey))
                {
                    var tlnoThemeParent = tlOntologiesAgents.FindNodes(tlno => tlno.Tag is Theme ththis && ththis == th.ParentTheme).FirstOrDefault();
                    var tlnoTheme = AppendContextElementKindNode(tlOntologiesAgents, th, tlnoThemeParent);
                    // Agents are grouped under the owner theme of their root ancestor, so nested
                    // agents land in the same theme branch as their top-level agent.
                    foreach (var kvp in m_ana.OntologyLinkedAgentCentralities.Where(kvp => kvp.Key.RootAncestor.OwnerTheme == th))
                    {
                        // Agents come in the dictionary's own order, with no sorting. A child
                        // agent met before its parent finds no parent node yet and is placed
                        // directly under the theme.
                        if (kvp.Key.ParentAgent is Agent agParent)
                        {
                            // Child agent
                            var tlnoAgentParent = tlOntologiesAgents.FindNodes(tlno => tlno.Tag is Agent atthis && atthis == agParent).FirstOrDefault();
                            // The fallback to tlnoTheme keeps a child agent visible when its
                            // parent agent's node is not found.
                            AppendContextElementKindNode(tlOntologiesAgents, kvp.Key, kvp.Value, tlnoAgentParent ?? tlnoTheme);
                        }
                        else
                        {
                            // Agent
                            AppendContextElementKindNode(tlOntologiesAgents, kvp.Key, kvp.Value, tlnoTheme);
                        }
                    }
                }
                tlOntologiesAgents.ExpandAll();
                tlOntologiesAgents.BestFitColumns();
            }
            // Like the other trees, the agent tree is left empty and unexpanded when there is no
            // reference context.
            tlOntologiesAgents.EndUpdate();

            // Calculate and show the argumentation models
            laArgumentationModelCount.Text = DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);
            // The argumentation-model trees are built the same way as the ontology theme and
            // position trees, but from the ArgumentationModel dictionaries. This group has no
            // agent tree.
            tlArgumentationModelsThemes.BeginUpdate();
            tlArgumentationModelsThemes.ClearNodes();
            if (m_ana.ReferenceContext is not null)
            {
                // Sorted by DependencySortKey for the same reason as the ontology theme tree: a
                // parent's node must exist before its children look it up.
                foreach (var kvp in m_ana.ArgumentationModelLinkedThemeCentralities.OrderBy(kvp => kvp.Key.DependencySortKey))
                {
                    if (kvp.Key.ParentTheme is Theme thParent)
                    {
                        // Themed
                        var tlnoParent = tlArgumentationModelsThemes.FindNodes(tlno => tlno.Tag is Theme ththis && ththis == thParent).FirstOrDefault();
                        AppendContextElementKindNode(tlArgumentationModelsThemes, kvp.Key, kvp.Value, tlnoParent);
                    }
                    else
                    {
                        // Free theme
                        AppendContextElementKindNode(tlArgumentationModelsThemes, kvp.Key, kvp.Value, null);
                    }
                }
                tlArgumentationModelsThemes.ExpandAll();
                tlArgumentationModelsThemes.BestFitColumns();
            }
            tlArgumentationModelsThemes.EndUpdate();
            tlArgumentationModelsPositions.BeginUpdate();
            tlArgumentationModelsPositions.ClearNodes();
            if (m_ana.ReferenceContext is not null)
            {
                // The theme skeleton is rebuilt from the reference context, not from the
                // argumentation-model results, so it matches the ontology positions tree.
                foreach (var th in m_ana.ReferenceContext.Themes.OrderBy(th => th.DependencySortKey))
                {
                    var tlnoThemeParent = tlArgumentationModelsPositions.FindNodes(tlno => tlno.Tag is Theme ththis && ththis == th.ParentTheme).FirstOrDefault();
                    var tlnoTheme = AppendContextElementKindNode(tlArgumentationModelsPositions, th, tlnoThemeParent);
                    foreach (var kvp in m_ana.ArgumentationModelLinkedPositionCentralities.Where(kvp => kvp.Key.OwnerTheme == th))
                        AppendContextElementKindNode(tlArgumentationModelsPositions, kvp.Key, kvp.Value, tlnoTheme);
                }
                tlArgumentationModelsPositions.ExpandAll();
                tlArgumentationModelsPositions.BestFitColumns();
            }
            tlArgumentationModelsPositions.EndUpdate();

            // Calculate and show the aggregated
            tlAggregatedThemes.BeginUpdate();
            // The aggregated trees follow the same pattern using the Aggregated dictionaries. This
            // group has no count label.
            tlAggregatedThemes.ClearNodes();
            if (m_ana.ReferenceContext is not null)
            {
                // Same parent-first ordering and root fallback as the other theme trees.
                foreach (var kvp in m_ana.AggregatedLinkedThemeCentralities.OrderBy(kvp => kvp.Key.DependencySortKey))
                {
                    if (kvp.Key.ParentTheme is Theme thParent)
                    {
                        // Themed
                        var tlnoParent = tlAggregatedThemes.FindNodes(tlno => tlno.Tag is Theme ththis && ththis == thParent).FirstOrDefault();
                        AppendContextElementKindNode(tlAggregatedThemes, kvp.Key, kvp.Value, tlnoParent);
                    }
                    else
                    {
                        // Free theme
                        AppendContextElementKindNode(tlAggregatedThemes, kvp.Key, kvp.Value, null);
                    }
                }
                tlAggregatedThemes.ExpandAll();
                tlAggregatedThemes.BestFitColumns();
            }
            tlAggregatedThemes.EndUpdate();
            tlAggregatedPositions.BeginUpdate();
            tlAggregatedPositions.ClearNodes();
            if (m_ana.ReferenceContext is not null)
            {
                // Themes with no aggregated positions still appear here as empty branches.
                foreach (var th in m_ana.ReferenceContext.Themes.OrderBy(th => th.DependencySortKey))
                {
                    var tlnoThemeParent = tlAggregatedPositions.FindNodes(tlno => tlno.Tag is Theme ththis && ththis == th.ParentTheme).FirstOrDefault();
                    var tlnoTheme = AppendContextElementKindNode(tlAggregatedPositions, th, tlnoThemeParent);
                    foreach (var kvp in m_ana.AggregatedLinkedPositionCentralities.Where(kvp => kvp.Key.OwnerTheme == th))
                        AppendContextElementKindNode(tlAggregatedPositions, kvp.Key, kvp.Value, tlnoTheme);
                }
                tlAggregatedPositions.ExpandAll();
                tlAggregatedPositions.BestFitColumns();
            }
            tlAggregatedPositions.EndUpdate();
        }

        /// <summary>
        /// Overload for grouping nodes: the centrality cell is left null, so theme nodes in the
        /// position and agent trees show no value. Tag keeps the element for the selection getters.
        /// IndexOfKey returns -1 for a type name without an image, which leaves the node without an
        /// icon.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, TreeListNode? tlnoParent)
        {
            // The first cell is the display text from UiUtils.ContextElementToDisplay, which
            // honours the ShowIdentifiers setting.
            var tlno = tl.AppendNode(
                                new object?[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), null },
                                tlnoParent);
            tlno.Tag = cxe;
            tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            return tlno;
        }

        /// <summary>
        /// Of the record, only OverallCentrality is placed in the tree.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, ContextCentralityRecord cxcr, TreeListNode? tlnoParent)
        {
            // The cell holds the raw double. The column's "P2" format renders it, so 0.1234 shows
            // as about 12.34%.
            var tlno = tl.AppendNode(new object?[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), cxcr.OverallCentrality }, tlnoParent);
            tlno.Tag = cxe;
            tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            return tlno;
        }

        /// <summary>
        /// The navigate button follows the selection in whichever inner tab is currently shown.
        /// </summary>
        protected internal override void RefreshUI()
        {
            // Call parent
            base.RefreshUI();

            // Derive variables
            var elem = GetSelectedElement();

            // Update controls
            tsbuNav.Enabled = elem is not null;
        }

        /// <summary>
        /// The trees take their icons from imglsMain, so scaling the wrapper also covers them.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            // Call parent
            base.ProcessDpiScaling(dpisc);

            // Only the image list and the list view are scaled here.
            dpisc.ScaleImageList(m_bimglsMain);
            dpisc.ScaleListView(lvOntologiesEntities);
        }

        /// <summary>
        /// Returns the Key of the selected pair from the entity list.
        /// </summary>
        private Entity GetSelectedEntity()
        {
            var kvpce = lvOntologiesEntities.GetSelectedEntity<KeyValuePair<Entity, EntityCentralityRecord>>();
            return kvpce.Key;
        }

        /// <summary>
        /// In the linked-theme trees every node is tagged with a Theme. A null result means nothing
        /// is selected.
        /// </summary>
        private static Theme? GetSelectedTheme(TreeList tl)
        {
            var tlno = tl.Selection.FirstOrDefault();
            // The as cast yields null for a node whose Tag is not a Theme, as well as when nothing
            // is selected.
            return tlno?.Tag as Theme;
        }

        /// <summary>
        /// The position trees mix theme and position nodes, and either kind can be navigated to.
        /// </summary>
        private static ContextElement? GetSelectedPositionOrTheme(TreeList tl)
        {
            // First selected node only. The cast to ContextElement accepts both theme and position
            // tags.
            var tlno = tl.Selection.FirstOrDefault();
            return tlno?.Tag as ContextElement;
        }

        /// <summary>
        /// The agent tree mixes theme and agent nodes, and either kind can be navigated to.
        /// </summary>
        private static ContextElement? GetSelectedAgentOrTheme(TreeList tl)
        {
            // Same body as GetSelectedPositionOrTheme. It is kept separate so each call site names
            // the kind of tree it reads.
            var tlno = tl.Selection.FirstOrDefault();
            return tlno?.Tag as ContextElement;
        }

        /// <summary>
        /// Example: with tabMain on "tapArgumentationModels" and the inner tab on
        /// "tapArgumentationModelsPositions", the result is
        /// GetSelectedPositionOrTheme(tlArgumentationModelsPositions). The outer tab picks the
        /// group and the inner tab picks the control.
        /// </summary>
        private Element? GetSelectedElement()
        {
            // These strings must match the Name values set on the tab pages in
            // InitializeComponent. Renaming a tab page, or adding one without a case here, throws
            // InvalidOperationException on every RefreshUI, not only on navigation.
            return tabMain.SelectedTab?.Name switch
            {
                "tapOntologies" => (tabOntologies.SelectedTab?.Name) switch
                {
                    "tapOntologiesEntities" => GetSelectedEntity(),
                    "tapOntologiesThemes" => GetSelectedTheme(tlOntologiesThemes),
                    "tapOntologiesPositions" => GetSelectedPositionOrTheme(tlOntologiesPositions),
                    "tapOntologiesAgents" => GetSelectedAgentOrTheme(tlOntologiesAgents),
                    _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabOntologies.SelectedTab?.Name)
                },
                "tapArgumentationModels" => (tabArgumentationModels.SelectedTab?.Name) switch
                {
                    "tapArgumentationModelsThemes" => GetSelectedTheme(tlArgumentationModelsThemes),
                    "tapArgumentationModelsPositions" => GetSelectedPositionOrTheme(tlArgumentationModelsPositions),
                    _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabArgumentationModels.SelectedTab?.Name)
                },
                "tapAggregated" => (tabAggregated.SelectedTab?.Name) switch
                {
                    "tapAggregatedThemes" => GetSelectedTheme(tlAggregatedThemes),
                    "tapAggregatedPositions" => GetSelectedPositionOrTheme(tlAggregatedPositions),
                    _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabAggregated.SelectedTab?.Name)
                },
                _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name)
            };
        }


        private void ExportOntologiesEntityCentralityData()
        {
            // Export commands are registered in SetUp, so the analyser exists by the time any of
            // these handlers runs.
            var sTable = m_ana!.ComposeOntologyEntityCentralitiesTable(2);
            // The caption passed to ExportSaveText names the exported table, and m_lcor is the
            // loaded corpus given to SetUp.
            ServiceFacade.ExportSaveText(m_lcor!, "Ontology Entity Centrality", sTable);
        }

        /// <summary>
        /// Each export below follows the same two steps with its own Compose method and caption.
        /// </summary>
        private void ExportOntologiesThemeCentralityData()
        {
            var sTable = m_ana!.ComposeOntologyLinkedThemeCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Ontology Theme Centrality", sTable);
        }

        private void ExportOntologiesPositionCentralityData()
        {
            var sTable = m_ana!.ComposeOntologyLinkedPositionCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Ontology Position Centrality", sTable);
        }

        private void ExportOntologiesAgentCentralityData()
        {
            var sTable = m_ana!.ComposeOntologyLinkedAgentCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Ontology Agent Centrality", sTable);
        }

        private void ExportArgumentationModelsThemeCentralityData()
        {
            var sTable = m_ana!.ComposeArgumentationModelLinkedThemeCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Argumentation Model Theme Centrality", sTable);
        }

        private void ExportArgumentationModelsPositionCentralityData()
        {
            var sTable = m_ana!.ComposeArgumentationModelLinkedPositionCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Argumentation Model Position Centrality", sTable);
        }

        private void ExportAggregatedThemeCentralityData()
        {
            var sTable = m_ana!.ComposeAggregatedLinkedThemeCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Aggregated Theme Centrality", sTable);
        }

        private void ExportAggregatedPositionCentralityData()
        {
            var sTable = m_ana!.ComposeAggregatedLinkedPositionCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lcor!, "Aggregated Position Centrality", sTable);
        }


        /// <summary>
        /// Raised for the element owning the selection, whether it is an entity, theme, position or
        /// agent.
        /// </summary>
        private void tsbuNav_Click(object? sender, EventArgs e)
        {
            // The null-forgiving operator relies on tsbuNav being enabled only while
            // GetSelectedElement returns an element.
            var elemSelected = GetSelectedElement()!;
            // The element's owner is opened as an embedded dataset. The flag passed is the inverse
            // of the corpus's CanWrite.
            RaiseExternalNavRequested(LoadedDataset.FromEmbedded(elemSelected.Owner!, !m_lcor!.CanWrite), elemSelected);
        }

        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            // A null selection, shown as "(all agents)", is passed on as a null Agent.
            m_ana!.Agent = (Agent?)itpkAgent.SelectedItem;
            // Only the button state is refreshed here. This handler does not call ShowData, so the
            // trees keep their current contents.
            RefreshUI();
        }

        /// <summary>
        /// Switching tabs changes which control GetSelectedElement reads, so the button state is
        /// recomputed.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        /// <summary>
        /// The inner tab controls are each wired to RefreshUI for the same reason as tabMain.
        /// </summary>
        private void tabOntologies_SelectedIndexChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        private void lvOntologiesEntities_DoubleClick(object? sender, EventArgs e)
        {
            // ToolStripItem.PerformClick does nothing while the button is disabled. RefreshUI
            // disables it when nothing is selected, so a double-click on empty space does not
            // reach tsbuNav_Click.
            tsbuNav.PerformClick();
        }

        /// <summary>
        /// Enables the button as soon as a row is selected, which is what allows the double-click
        /// below it to navigate.
        /// </summary>
        private void lvOntologiesEntities_SelectedIndexChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        /// <summary>
        /// The designer sets AllowExpandOnDblClick to false on every tree, so a double-click
        /// navigates instead of toggling the node.
        /// </summary>
        private void tlOntologiesThemes_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        /// <summary>
        /// Each tree's SelectionChanged keeps tsbuNav in step with that tree.
        /// </summary>
        private void tlOntologiesThemes_SelectionChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlOntologiesPositions_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlOntologiesPositions_SelectionChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlOntologiesAgents_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlOntologiesAgents_SelectionChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        /// <summary>
        /// Same as the other inner tab handlers: a new tab page means a different selection source.
        /// </summary>
        private void tabArgumentationModels_SelectedIndexChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlArgumentationModelsThemes_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlArgumentationModelsThemes_SelectionChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlArgumentationModelsPositions_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlArgumentationModelsPositions_SelectionChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        /// <summary>
        /// Covers the aggregated group's two inner tabs.
        /// </summary>
        private void tabAggregated_SelectedIndexChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlAggregatedThemes_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlAggregatedThemes_SelectionChanged(object? sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlAggregatedPositions_DoubleClick(object? sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlAggregatedPositions_SelectionChanged(object? sender, EventArgs e)
        {
            // Last of the selection handlers. Every tree and the list view has both a selection
            // handler and a double-click handler wired in InitializeComponent.
            RefreshUI();
        }

        #region Component Designer generated code

        /// <summary>
        /// imglsMain is created with this container, so disposing the container also disposes the
        /// image list.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabOntologies;
        private System.Windows.Forms.TabPage tapOntologiesEntities;
        private Eldevia.Basics.WinForms.Controls.BetterListView lvOntologiesEntities;
        private System.Windows.Forms.ColumnHeader chEntityKey;
        private System.Windows.Forms.ColumnHeader chEntityIdentifier;
        private System.Windows.Forms.ColumnHeader chEntityName;
        private System.Windows.Forms.ColumnHeader chEntitySuperAndSubRelative;
        private System.Windows.Forms.ColumnHeader chEntityTypeAndInstanceRelative;
        private System.Windows.Forms.ColumnHeader chEntityConnectionRelative;
        private System.Windows.Forms.ColumnHeader chEntityReferenceRelative;
        private System.Windows.Forms.ColumnHeader chEntityOverallRelative;
        private System.Windows.Forms.TabPage tapOntologiesThemes;
        private System.Windows.Forms.TabPage tapOntologiesPositions;
        private System.Windows.Forms.TabPage tapOntologiesAgents;
        /// <summary>
        /// One image list serves as the list view's small and large list and as StateImageList for
        /// all seven trees.
        /// </summary>
        private System.Windows.Forms.ImageList imglsMain;
        /// <summary>
        /// Hidden in the designer. Its items are merged into the page toolbar by MergeToolStrip in
        /// the constructor.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsMain4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuNav;
        private DevExpress.XtraTreeList.TreeList tlOntologiesThemes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
        /// <summary>
        /// Every centrality column uses the numeric "P2" format, so the raw doubles in the cells
        /// show as percentages.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeCentrality;
        private DevExpress.XtraTreeList.TreeList tlOntologiesPositions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionCentrality;
        private DevExpress.XtraTreeList.TreeList tlOntologiesAgents;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentCentrality;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapOntologies;
        private System.Windows.Forms.TabPage tapArgumentationModels;
        private System.Windows.Forms.TabPage tapAggregated;
        /// <summary>
        /// Placed on paMainParameters. Its NullText "(all agents)" is what a null selection
        /// displays.
        /// </summary>
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
        private System.Windows.Forms.TabControl tabArgumentationModels;
        private System.Windows.Forms.TabPage tapArgumentationModelsThemes;
        private DevExpress.XtraTreeList.TreeList tlArgumentationModelsThemes;
        /// <summary>
        /// The numbered columns come in pairs: the odd ones hold the Theme or Position text and the
        /// even ones the P2 centrality.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private System.Windows.Forms.TabPage tapArgumentationModelsPositions;
        private DevExpress.XtraTreeList.TreeList tlArgumentationModelsPositions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private System.Windows.Forms.TabControl tabAggregated;
        private System.Windows.Forms.TabPage tapAggregatedThemes;
        private DevExpress.XtraTreeList.TreeList tlAggregatedThemes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private System.Windows.Forms.TabPage tapAggregatedPositions;
        private DevExpress.XtraTreeList.TreeList tlAggregatedPositions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        /// <summary>
        /// Starts with the placeholder "(laCount)", which the constructor clears.
        /// </summary>
        private System.Windows.Forms.Label laOntologyCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel paOntologies;
        private System.Windows.Forms.Panel paArgumentationModels;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label laArgumentationModelCount;

        /// <summary>
        /// The container is disposed only on an explicit dispose, and the base is always called
        /// afterwards.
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
        /// The Name values set here are the strings GetSelectedElement switches on, and every event
        /// handler is attached here. pupSecondaryParameters, paResults, paMainParameters and
        /// bmanMain are members of the base page. Layout is suspended and BeginInit called before
        /// configuration, then undone in the same order at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabOntologies = new System.Windows.Forms.TabControl();
            tapOntologiesEntities = new System.Windows.Forms.TabPage();
            lvOntologiesEntities = new Eldevia.Basics.WinForms.Controls.BetterListView();
            chEntityKey = new System.Windows.Forms.ColumnHeader();
            chEntityIdentifier = new System.Windows.Forms.ColumnHeader();
            chEntityName = new System.Windows.Forms.ColumnHeader();
            chEntitySuperAndSubRelative = new System.Windows.Forms.ColumnHeader();
            chEntityTypeAndInstanceRelative = new System.Windows.Forms.ColumnHeader();
            chEntityConnectionRelative = new System.Windows.Forms.ColumnHeader();
            chEntityReferenceRelative = new System.Windows.Forms.ColumnHeader();
            chEntityOverallRelative = new System.Windows.Forms.ColumnHeader();
            imglsMain = new System.Windows.Forms.ImageList(components);
            tapOntologiesThemes = new System.Windows.Forms.TabPage();
            tlOntologiesThemes = new DevExpress.XtraTreeList.TreeList();
            tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcThemeCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapOntologiesPositions = new System.Windows.Forms.TabPage();
            tlOntologiesPositions = new DevExpress.XtraTreeList.TreeList();
            tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcPositionCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapOntologiesAgents = new System.Windows.Forms.TabPage();
            tlOntologiesAgents = new DevExpress.XtraTreeList.TreeList();
            tlcAgentText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcAgentCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tsMain4 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbuNav = new System.Windows.Forms.ToolStripButton();
            tabMain = new System.Windows.Forms.TabControl();
            tapOntologies = new System.Windows.Forms.TabPage();
            paOntologies = new System.Windows.Forms.Panel();
            label4 = new System.Windows.Forms.Label();
            laOntologyCount = new System.Windows.Forms.Label();
            tapArgumentationModels = new System.Windows.Forms.TabPage();
            paArgumentationModels = new System.Windows.Forms.Panel();
            tabArgumentationModels = new System.Windows.Forms.TabControl();
            tapArgumentationModelsThemes = new System.Windows.Forms.TabPage();
            tlArgumentationModelsThemes = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapArgumentationModelsPositions = new System.Windows.Forms.TabPage();
            tlArgumentationModelsPositions = new DevExpress.XtraTreeList.TreeList();
            treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            label1 = new System.Windows.Forms.Label();
            laArgumentationModelCount = new System.Windows.Forms.Label();
            tapAggregated = new System.Windows.Forms.TabPage();
            tabAggregated = new System.Windows.Forms.TabControl();
            tapAggregatedThemes = new System.Windows.Forms.TabPage();
            tlAggregatedThemes = new DevExpress.XtraTreeList.TreeList();
            treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapAggregatedPositions = new System.Windows.Forms.TabPage();
            tlAggregatedPositions = new DevExpress.XtraTreeList.TreeList();
            treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            tabOntologies.SuspendLayout();
            tapOntologiesEntities.SuspendLayout();
            tapOntologiesThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlOntologiesThemes).BeginInit();
            tapOntologiesPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlOntologiesPositions).BeginInit();
            tapOntologiesAgents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlOntologiesAgents).BeginInit();
            tsMain4.SuspendLayout();
            tabMain.SuspendLayout();
            tapOntologies.SuspendLayout();
            paOntologies.SuspendLayout();
            tapArgumentationModels.SuspendLayout();
            paArgumentationModels.SuspendLayout();
            tabArgumentationModels.SuspendLayout();
            tapArgumentationModelsThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsThemes).BeginInit();
            tapArgumentationModelsPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsPositions).BeginInit();
            tapAggregated.SuspendLayout();
            tabAggregated.SuspendLayout();
            tapAggregatedThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAggregatedThemes).BeginInit();
            tapAggregatedPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAggregatedPositions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
            SuspendLayout();
            // 
            // paResults
            // 
            paResults.Controls.Add(tabMain);
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            paMainParameters.Controls.Add(itpkAgent);
            // 
            // tabOntologies
            // 
            tabOntologies.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabOntologies.Controls.Add(tapOntologiesEntities);
            tabOntologies.Controls.Add(tapOntologiesThemes);
            tabOntologies.Controls.Add(tapOntologiesPositions);
            tabOntologies.Controls.Add(tapOntologiesAgents);
            tabOntologies.Location = new System.Drawing.Point(0, 18);
            tabOntologies.Name = "tabOntologies";
            tabOntologies.SelectedIndex = 0;
            tabOntologies.Size = new System.Drawing.Size(780, 463);
            tabOntologies.TabIndex = 2;
            tabOntologies.SelectedIndexChanged += tabOntologies_SelectedIndexChanged;
            // 
            // tapOntologiesEntities
            // 
            tapOntologiesEntities.Controls.Add(lvOntologiesEntities);
            tapOntologiesEntities.Location = new System.Drawing.Point(4, 24);
            tapOntologiesEntities.Name = "tapOntologiesEntities";
            tapOntologiesEntities.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesEntities.Size = new System.Drawing.Size(772, 435);
            tapOntologiesEntities.TabIndex = 0;
            tapOntologiesEntities.Text = "Entities";
            tapOntologiesEntities.UseVisualStyleBackColor = true;
            // 
            // lvOntologiesEntities
            // 
            lvOntologiesEntities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chEntityKey, chEntityIdentifier, chEntityName, chEntitySuperAndSubRelative, chEntityTypeAndInstanceRelative, chEntityConnectionRelative, chEntityReferenceRelative, chEntityOverallRelative });
            lvOntologiesEntities.Dock = System.Windows.Forms.DockStyle.Fill;
            lvOntologiesEntities.FullRowSelect = true;
            lvOntologiesEntities.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvOntologiesEntities.LargeImageList = imglsMain;
            lvOntologiesEntities.Location = new System.Drawing.Point(3, 3);
            lvOntologiesEntities.MultiSelect = false;
            lvOntologiesEntities.Name = "lvOntologiesEntities";
            lvOntologiesEntities.Size = new System.Drawing.Size(766, 429);
            lvOntologiesEntities.SmallImageList = imglsMain;
            lvOntologiesEntities.TabIndex = 0;
            lvOntologiesEntities.UseCompatibleStateImageBehavior = false;
            lvOntologiesEntities.View = System.Windows.Forms.View.Details;
            lvOntologiesEntities.SelectedIndexChanged += lvOntologiesEntities_SelectedIndexChanged;
            lvOntologiesEntities.DoubleClick += lvOntologiesEntities_DoubleClick;
            // 
            // chEntityKey
            // 
            chEntityKey.Text = "Key";
            // 
            // chEntityIdentifier
            // 
            chEntityIdentifier.Text = "Identifier";
            // 
            // chEntityName
            // 
            chEntityName.Text = "Name";
            // 
            // chEntitySuperAndSubRelative
            // 
            chEntitySuperAndSubRelative.Text = "Super+Sub Relative";
            chEntitySuperAndSubRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chEntityTypeAndInstanceRelative
            // 
            chEntityTypeAndInstanceRelative.Text = "Type+Instance Relative";
            chEntityTypeAndInstanceRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chEntityConnectionRelative
            // 
            chEntityConnectionRelative.Text = "Connections Relative";
            chEntityConnectionRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chEntityReferenceRelative
            // 
            chEntityReferenceRelative.Text = "References Relative";
            chEntityReferenceRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chEntityOverallRelative
            // 
            chEntityOverallRelative.Text = "Overall Relative";
            chEntityOverallRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tapOntologiesThemes
            // 
            tapOntologiesThemes.Controls.Add(tlOntologiesThemes);
            tapOntologiesThemes.Location = new System.Drawing.Point(4, 24);
            tapOntologiesThemes.Name = "tapOntologiesThemes";
            tapOntologiesThemes.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesThemes.Size = new System.Drawing.Size(772, 435);
            tapOntologiesThemes.TabIndex = 1;
            tapOntologiesThemes.Text = "Linked Themes";
            tapOntologiesThemes.UseVisualStyleBackColor = true;
            // 
            // tlOntologiesThemes
            // 
            tlOntologiesThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcThemeText, tlcThemeCentrality });
            tlOntologiesThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            tlOntologiesThemes.Location = new System.Drawing.Point(3, 3);
            tlOntologiesThemes.MenuManager = bmanMain;
            tlOntologiesThemes.Name = "tlOntologiesThemes";
            tlOntologiesThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            tlOntologiesThemes.OptionsBehavior.Editable = false;
            tlOntologiesThemes.Size = new System.Drawing.Size(766, 429);
            tlOntologiesThemes.StateImageList = imglsMain;
            tlOntologiesThemes.TabIndex = 1;
            tlOntologiesThemes.SelectionChanged += tlOntologiesThemes_SelectionChanged;
            tlOntologiesThemes.DoubleClick += tlOntologiesThemes_DoubleClick;
            // 
            // tlcThemeText
            // 
            tlcThemeText.Caption = "Theme";
            tlcThemeText.FieldName = "Theme";
            tlcThemeText.Name = "tlcThemeText";
            tlcThemeText.Visible = true;
            tlcThemeText.VisibleIndex = 0;
            // 
            // tlcThemeCentrality
            // 
            tlcThemeCentrality.AppearanceCell.Options.UseTextOptions = true;
            tlcThemeCentrality.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcThemeCentrality.AppearanceHeader.Options.UseTextOptions = true;
            tlcThemeCentrality.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcThemeCentrality.Caption = "Centrality";
            tlcThemeCentrality.FieldName = "Centrality";
            tlcThemeCentrality.Format.FormatString = "P2";
            tlcThemeCentrality.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcThemeCentrality.Name = "tlcThemeCentrality";
            tlcThemeCentrality.Visible = true;
            tlcThemeCentrality.VisibleIndex = 1;
            // 
            // tapOntologiesPositions
            // 
            tapOntologiesPositions.Controls.Add(tlOntologiesPositions);
            tapOntologiesPositions.Location = new System.Drawing.Point(4, 24);
            tapOntologiesPositions.Name = "tapOntologiesPositions";
            tapOntologiesPositions.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesPositions.Size = new System.Drawing.Size(772, 435);
            tapOntologiesPositions.TabIndex = 2;
            tapOntologiesPositions.Text = "Linked Positions";
            tapOntologiesPositions.UseVisualStyleBackColor = true;
            // 
            // tlOntologiesPositions
            // 
            tlOntologiesPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcPositionText, tlcPositionCentrality });
            tlOntologiesPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            tlOntologiesPositions.Location = new System.Drawing.Point(3, 3);
            tlOntologiesPositions.MenuManager = bmanMain;
            tlOntologiesPositions.Name = "tlOntologiesPositions";
            tlOntologiesPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            tlOntologiesPositions.OptionsBehavior.Editable = false;
            tlOntologiesPositions.Size = new System.Drawing.Size(766, 429);
            tlOntologiesPositions.StateImageList = imglsMain;
            tlOntologiesPositions.TabIndex = 2;
            tlOntologiesPositions.SelectionChanged += tlOntologiesPositions_SelectionChanged;
            tlOntologiesPositions.DoubleClick += tlOntologiesPositions_DoubleClick;
            // 
            // tlcPositionText
            // 
            tlcPositionText.Caption = "Position";
            tlcPositionText.FieldName = "Position";
            tlcPositionText.Name = "tlcPositionText";
            tlcPositionText.Visible = true;
            tlcPositionText.VisibleIndex = 0;
            // 
            // tlcPositionCentrality
            // 
            tlcPositionCentrality.AppearanceCell.Options.UseTextOptions = true;
            tlcPositionCentrality.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcPositionCentrality.AppearanceHeader.Options.UseTextOptions = true;
            tlcPositionCentrality.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcPositionCentrality.Caption = "Centrality";
            tlcPositionCentrality.FieldName = "Centrality";
            tlcPositionCentrality.Format.FormatString = "P2";
            tlcPositionCentrality.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcPositionCentrality.Name = "tlcPositionCentrality";
            tlcPositionCentrality.Visible = true;
            tlcPositionCentrality.VisibleIndex = 1;
            // 
            // tapOntologiesAgents
            // 
            tapOntologiesAgents.Controls.Add(tlOntologiesAgents);
            tapOntologiesAgents.Location = new System.Drawing.Point(4, 24);
            tapOntologiesAgents.Name = "tapOntologiesAgents";
            tapOntologiesAgents.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesAgents.Size = new System.Drawing.Size(772, 435);
            tapOntologiesAgents.TabIndex = 3;
            tapOntologiesAgents.Text = "Linked Agents";
            tapOntologiesAgents.UseVisualStyleBackColor = true;
            // 
            // tlOntologiesAgents
            // 
            tlOntologiesAgents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcAgentText, tlcAgentCentrality });
            tlOntologiesAgents.Dock = System.Windows.Forms.DockStyle.Fill;
            tlOntologiesAgents.Location = new System.Drawing.Point(3, 3);
            tlOntologiesAgents.MenuManager = bmanMain;
            tlOntologiesAgents.Name = "tlOntologiesAgents";
            tlOntologiesAgents.OptionsBehavior.AllowExpandOnDblClick = false;
            tlOntologiesAgents.OptionsBehavior.Editable = false;
            tlOntologiesAgents.Size = new System.Drawing.Size(766, 429);
            tlOntologiesAgents.StateImageList = imglsMain;
            tlOntologiesAgents.TabIndex = 3;
            tlOntologiesAgents.SelectionChanged += tlOntologiesAgents_SelectionChanged;
            tlOntologiesAgents.DoubleClick += tlOntologiesAgents_DoubleClick;
            // 
            // tlcAgentText
            // 
            tlcAgentText.Caption = "Agent";
            tlcAgentText.FieldName = "Agent";
            tlcAgentText.Name = "tlcAgentText";
            tlcAgentText.Visible = true;
            tlcAgentText.VisibleIndex = 0;
            // 
            // tlcAgentCentrality
            // 
            tlcAgentCentrality.AppearanceCell.Options.UseTextOptions = true;
            tlcAgentCentrality.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcAgentCentrality.AppearanceHeader.Options.UseTextOptions = true;
            tlcAgentCentrality.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcAgentCentrality.Caption = "Centrality";
            tlcAgentCentrality.FieldName = "Centrality";
            tlcAgentCentrality.Format.FormatString = "P2";
            tlcAgentCentrality.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcAgentCentrality.Name = "tlcAgentCentrality";
            tlcAgentCentrality.Visible = true;
            tlcAgentCentrality.VisibleIndex = 1;
            // 
            // tsMain4
            // 
            tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsbuNav });
            tsMain4.Location = new System.Drawing.Point(0, 288);
            tsMain4.Name = "tsMain4";
            tsMain4.Size = new System.Drawing.Size(800, 25);
            tsMain4.TabIndex = 13;
            tsMain4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuNav
            // 
            tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuNav.Image = Properties.Resources.GoTo;
            tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuNav.Name = "tsbuNav";
            tsbuNav.Size = new System.Drawing.Size(23, 22);
            tsbuNav.ToolTipText = "Navigate to the selected element";
            tsbuNav.Click += tsbuNav_Click;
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
            tabMain.TabIndex = 1;
            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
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
            paOntologies.Controls.Add(tabOntologies);
            paOntologies.Controls.Add(label4);
            paOntologies.Controls.Add(laOntologyCount);
            paOntologies.Dock = System.Windows.Forms.DockStyle.Fill;
            paOntologies.Location = new System.Drawing.Point(3, 3);
            paOntologies.Name = "paOntologies";
            paOntologies.Size = new System.Drawing.Size(780, 481);
            paOntologies.TabIndex = 8;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(43, 15);
            label4.TabIndex = 0;
            label4.Text = "Count:";
            // 
            // laOntologyCount
            // 
            laOntologyCount.AutoSize = true;
            laOntologyCount.Location = new System.Drawing.Point(52, 0);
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
            paArgumentationModels.Controls.Add(tabArgumentationModels);
            paArgumentationModels.Controls.Add(label1);
            paArgumentationModels.Controls.Add(laArgumentationModelCount);
            paArgumentationModels.Dock = System.Windows.Forms.DockStyle.Fill;
            paArgumentationModels.Location = new System.Drawing.Point(3, 3);
            paArgumentationModels.Name = "paArgumentationModels";
            paArgumentationModels.Size = new System.Drawing.Size(780, 481);
            paArgumentationModels.TabIndex = 2;
            // 
            // tabArgumentationModels
            // 
            tabArgumentationModels.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabArgumentationModels.Controls.Add(tapArgumentationModelsThemes);
            tabArgumentationModels.Controls.Add(tapArgumentationModelsPositions);
            tabArgumentationModels.Location = new System.Drawing.Point(0, 18);
            tabArgumentationModels.Name = "tabArgumentationModels";
            tabArgumentationModels.SelectedIndex = 0;
            tabArgumentationModels.Size = new System.Drawing.Size(780, 463);
            tabArgumentationModels.TabIndex = 2;
            tabArgumentationModels.SelectedIndexChanged += tabArgumentationModels_SelectedIndexChanged;
            // 
            // tapArgumentationModelsThemes
            // 
            tapArgumentationModelsThemes.Controls.Add(tlArgumentationModelsThemes);
            tapArgumentationModelsThemes.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModelsThemes.Name = "tapArgumentationModelsThemes";
            tapArgumentationModelsThemes.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModelsThemes.Size = new System.Drawing.Size(772, 435);
            tapArgumentationModelsThemes.TabIndex = 1;
            tapArgumentationModelsThemes.Text = "Linked Themes";
            tapArgumentationModelsThemes.UseVisualStyleBackColor = true;
            // 
            // tlArgumentationModelsThemes
            // 
            tlArgumentationModelsThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1, treeListColumn2 });
            tlArgumentationModelsThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            tlArgumentationModelsThemes.Location = new System.Drawing.Point(3, 3);
            tlArgumentationModelsThemes.MenuManager = bmanMain;
            tlArgumentationModelsThemes.Name = "tlArgumentationModelsThemes";
            tlArgumentationModelsThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            tlArgumentationModelsThemes.OptionsBehavior.Editable = false;
            tlArgumentationModelsThemes.Size = new System.Drawing.Size(766, 429);
            tlArgumentationModelsThemes.StateImageList = imglsMain;
            tlArgumentationModelsThemes.TabIndex = 2;
            tlArgumentationModelsThemes.SelectionChanged += tlArgumentationModelsThemes_SelectionChanged;
            tlArgumentationModelsThemes.DoubleClick += tlArgumentationModelsThemes_DoubleClick;
            // 
            // treeListColumn1
            // 
            treeListColumn1.Caption = "Theme";
            treeListColumn1.FieldName = "Theme";
            treeListColumn1.Name = "treeListColumn1";
            treeListColumn1.Visible = true;
            treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn2.Caption = "Centrality";
            treeListColumn2.FieldName = "Centrality";
            treeListColumn2.Format.FormatString = "P2";
            treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn2.Name = "treeListColumn2";
            treeListColumn2.Visible = true;
            treeListColumn2.VisibleIndex = 1;
            // 
            // tapArgumentationModelsPositions
            // 
            tapArgumentationModelsPositions.Controls.Add(tlArgumentationModelsPositions);
            tapArgumentationModelsPositions.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModelsPositions.Name = "tapArgumentationModelsPositions";
            tapArgumentationModelsPositions.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModelsPositions.Size = new System.Drawing.Size(772, 435);
            tapArgumentationModelsPositions.TabIndex = 2;
            tapArgumentationModelsPositions.Text = "Linked Positions";
            tapArgumentationModelsPositions.UseVisualStyleBackColor = true;
            // 
            // tlArgumentationModelsPositions
            // 
            tlArgumentationModelsPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn3, treeListColumn4 });
            tlArgumentationModelsPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            tlArgumentationModelsPositions.Location = new System.Drawing.Point(3, 3);
            tlArgumentationModelsPositions.MenuManager = bmanMain;
            tlArgumentationModelsPositions.Name = "tlArgumentationModelsPositions";
            tlArgumentationModelsPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            tlArgumentationModelsPositions.OptionsBehavior.Editable = false;
            tlArgumentationModelsPositions.Size = new System.Drawing.Size(766, 429);
            tlArgumentationModelsPositions.StateImageList = imglsMain;
            tlArgumentationModelsPositions.TabIndex = 3;
            tlArgumentationModelsPositions.SelectionChanged += tlArgumentationModelsPositions_SelectionChanged;
            tlArgumentationModelsPositions.DoubleClick += tlArgumentationModelsPositions_DoubleClick;
            // 
            // treeListColumn3
            // 
            treeListColumn3.Caption = "Position";
            treeListColumn3.FieldName = "Position";
            treeListColumn3.Name = "treeListColumn3";
            treeListColumn3.Visible = true;
            treeListColumn3.VisibleIndex = 0;
            // 
            // treeListColumn4
            // 
            treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn4.Caption = "Centrality";
            treeListColumn4.FieldName = "Centrality";
            treeListColumn4.Format.FormatString = "P2";
            treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn4.Name = "treeListColumn4";
            treeListColumn4.Visible = true;
            treeListColumn4.VisibleIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 15);
            label1.TabIndex = 0;
            label1.Text = "Count:";
            // 
            // laArgumentationModelCount
            // 
            laArgumentationModelCount.AutoSize = true;
            laArgumentationModelCount.Location = new System.Drawing.Point(52, 0);
            laArgumentationModelCount.Name = "laArgumentationModelCount";
            laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
            laArgumentationModelCount.TabIndex = 1;
            laArgumentationModelCount.Text = "(laCount)";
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
            tabAggregated.Controls.Add(tapAggregatedThemes);
            tabAggregated.Controls.Add(tapAggregatedPositions);
            tabAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
            tabAggregated.Location = new System.Drawing.Point(3, 3);
            tabAggregated.Name = "tabAggregated";
            tabAggregated.SelectedIndex = 0;
            tabAggregated.Size = new System.Drawing.Size(780, 481);
            tabAggregated.TabIndex = 2;
            tabAggregated.SelectedIndexChanged += tabAggregated_SelectedIndexChanged;
            // 
            // tapAggregatedThemes
            // 
            tapAggregatedThemes.Controls.Add(tlAggregatedThemes);
            tapAggregatedThemes.Location = new System.Drawing.Point(4, 24);
            tapAggregatedThemes.Name = "tapAggregatedThemes";
            tapAggregatedThemes.Padding = new System.Windows.Forms.Padding(3);
            tapAggregatedThemes.Size = new System.Drawing.Size(772, 453);
            tapAggregatedThemes.TabIndex = 1;
            tapAggregatedThemes.Text = "Linked Themes";
            tapAggregatedThemes.UseVisualStyleBackColor = true;
            // 
            // tlAggregatedThemes
            // 
            tlAggregatedThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn5, treeListColumn6 });
            tlAggregatedThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            tlAggregatedThemes.Location = new System.Drawing.Point(3, 3);
            tlAggregatedThemes.MenuManager = bmanMain;
            tlAggregatedThemes.Name = "tlAggregatedThemes";
            tlAggregatedThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAggregatedThemes.OptionsBehavior.Editable = false;
            tlAggregatedThemes.Size = new System.Drawing.Size(766, 447);
            tlAggregatedThemes.StateImageList = imglsMain;
            tlAggregatedThemes.TabIndex = 2;
            tlAggregatedThemes.SelectionChanged += tlAggregatedThemes_SelectionChanged;
            tlAggregatedThemes.DoubleClick += tlAggregatedThemes_DoubleClick;
            // 
            // treeListColumn5
            // 
            treeListColumn5.Caption = "Theme";
            treeListColumn5.FieldName = "Theme";
            treeListColumn5.Name = "treeListColumn5";
            treeListColumn5.Visible = true;
            treeListColumn5.VisibleIndex = 0;
            // 
            // treeListColumn6
            // 
            treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn6.Caption = "Centrality";
            treeListColumn6.FieldName = "Centrality";
            treeListColumn6.Format.FormatString = "P2";
            treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn6.Name = "treeListColumn6";
            treeListColumn6.Visible = true;
            treeListColumn6.VisibleIndex = 1;
            // 
            // tapAggregatedPositions
            // 
            tapAggregatedPositions.Controls.Add(tlAggregatedPositions);
            tapAggregatedPositions.Location = new System.Drawing.Point(4, 24);
            tapAggregatedPositions.Name = "tapAggregatedPositions";
            tapAggregatedPositions.Padding = new System.Windows.Forms.Padding(3);
            tapAggregatedPositions.Size = new System.Drawing.Size(772, 453);
            tapAggregatedPositions.TabIndex = 2;
            tapAggregatedPositions.Text = "Linked Positions";
            tapAggregatedPositions.UseVisualStyleBackColor = true;
            // 
            // tlAggregatedPositions
            // 
            tlAggregatedPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn7, treeListColumn8 });
            tlAggregatedPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            tlAggregatedPositions.Location = new System.Drawing.Point(3, 3);
            tlAggregatedPositions.MenuManager = bmanMain;
            tlAggregatedPositions.Name = "tlAggregatedPositions";
            tlAggregatedPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAggregatedPositions.OptionsBehavior.Editable = false;
            tlAggregatedPositions.Size = new System.Drawing.Size(766, 447);
            tlAggregatedPositions.StateImageList = imglsMain;
            tlAggregatedPositions.TabIndex = 3;
            tlAggregatedPositions.SelectionChanged += tlAggregatedPositions_SelectionChanged;
            tlAggregatedPositions.DoubleClick += tlAggregatedPositions_DoubleClick;
            // 
            // treeListColumn7
            // 
            treeListColumn7.Caption = "Position";
            treeListColumn7.FieldName = "Position";
            treeListColumn7.Name = "treeListColumn7";
            treeListColumn7.Visible = true;
            treeListColumn7.VisibleIndex = 0;
            // 
            // treeListColumn8
            // 
            treeListColumn8.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn8.Caption = "Centrality";
            treeListColumn8.FieldName = "Centrality";
            treeListColumn8.Format.FormatString = "P2";
            treeListColumn8.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn8.Name = "treeListColumn8";
            treeListColumn8.Visible = true;
            treeListColumn8.VisibleIndex = 1;
            // 
            // itpkAgent
            // 
            itpkAgent.Location = new System.Drawing.Point(7, 2);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkAgent.Size = new System.Drawing.Size(150, 20);
            itpkAgent.TabIndex = 0;
            itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
            // 
            // PageAnalyserCentrality
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain4);
            Name = "PageAnalyserCentrality";
            Controls.SetChildIndex(tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            paResults.ResumeLayout(false);
            paMainParameters.ResumeLayout(false);
            tabOntologies.ResumeLayout(false);
            tapOntologiesEntities.ResumeLayout(false);
            tapOntologiesThemes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlOntologiesThemes).EndInit();
            tapOntologiesPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlOntologiesPositions).EndInit();
            tapOntologiesAgents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlOntologiesAgents).EndInit();
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            tabMain.ResumeLayout(false);
            tapOntologies.ResumeLayout(false);
            paOntologies.ResumeLayout(false);
            paOntologies.PerformLayout();
            tapArgumentationModels.ResumeLayout(false);
            paArgumentationModels.ResumeLayout(false);
            paArgumentationModels.PerformLayout();
            tabArgumentationModels.ResumeLayout(false);
            tapArgumentationModelsThemes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsThemes).EndInit();
            tapArgumentationModelsPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsPositions).EndInit();
            tapAggregated.ResumeLayout(false);
            tabAggregated.ResumeLayout(false);
            tapAggregatedThemes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlAggregatedThemes).EndInit();
            tapAggregatedPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlAggregatedPositions).EndInit();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
