/*
 * Shows the results of a centrality analysis of a loaded ontology in four tabs: a sortable list of
 * entities with their counts and relative centralities, and three trees of linked themes,
 * positions and agents taken from the dataset's embedded context. SetUp binds each entity column
 * to a text formatter and a raw value, registers four text exports and creates the analyser; the
 * Analyser property hands it to the base page, and ShowData refills every view from its results.
 * Selection changes end in RefreshUI, and double-clicks reuse the navigate button's click handler,
 * so every navigation follows one path. SetUp must run before ShowData or any export, since they
 * all read m_ana.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.Centrality;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    internal partial class PageAnalyserCentrality : PageAnalyserOntology
    {
        /// <summary>
        /// Built over imglsMain and filled by the two loaders; tree nodes later look up their icons
        /// in imglsMain by the element's type name, so icon keys and type names must agree.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        /// <summary>
        /// Null until SetUp creates it; ShowData, the exports and Analyser dereference it without a
        /// check.
        /// </summary>
        private CentralityAnalyser? m_ana;

        public PageAnalyserCentrality()
        {
            InitializeComponent();

            // Ensure that entity columns have sensible initial width:
            chEntityKey.Width = UiUtils.ColumnWidth_Key;
            chEntityIdentifier.Width = UiUtils.ColumnWidth_Identifier;
            chEntityName.Width = UiUtils.ColumnWidth_Name;
            // Count columns get 75 pixels, and each "Relative" percent column beside them gets 90.
            chEntitySuperCount.Width = 75;
            chEntitySubCount.Width = 75;
            chEntitySuperAndSubCount.Width = 75;
            chEntitySuperAndSubRelative.Width = 90;
            chEntityTypeCount.Width = 75;
            chEntityInstanceCount.Width = 75;
            chEntityTypeAndInstanceCount.Width = 75;
            chEntityTypeAndInstanceRelative.Width = 90;
            chEntityConnectionCount.Width = 75;
            chEntityConnectionRelative.Width = 90;
            chEntityReferenceCount.Width = 75;
            chEntityReferenceRelative.Width = 90;
            chEntityOverallCount.Width = 75;
            chEntityOverallRelative.Width = 90;

            m_bimglsMain = new(imglsMain);
            UiUtils.LoadImageList_Context(m_bimglsMain);
            UiUtils.LoadImageList_Ontology(m_bimglsMain);

            // tsMain3 is set invisible in the designer; its separator and navigate button reach
            // the page only through this merge.
            MergeToolStrip(tsMain3);

            FocusOnShown = lvEntities;
        }

        internal override void SetUp(LoadedOntology lon)
        {
            SetUp(lon, "Centrality Analytics", false, false);

            // Every list item is a KeyValuePair of entity and centrality record; the selector
            // passed here returns the entity's runtime type name, which matches the icon keys
            // loaded into the image list.
            lvEntities.PrepareForEntities<KeyValuePair<Entity, EntityCentralityRecord>>(null,
                kvp => kvp.Key!.GetType().Name, null, null, null);

            // Each column gets a display selector and, where given, a second selector with a raw
            // value; the Key column shows Key but pairs it with Id.
            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityKey,
                kvp => kvp.Key.Key, kvp => kvp.Key.Id,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityIdentifier,
                kvp => kvp.Key.Identifier, null,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityName,
                kvp => kvp.Key.Name, null,
                true, false);

            // Counts are shown through Int32ToTextCount while the unformatted integer is passed
            // alongside, so the column is not limited to the formatted text when ordering.
            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntitySuperCount,
                kvp => DataConversion.Int32ToTextCount(kvp.Value.SuperTypeCount),
                kvp => kvp.Value.SuperTypeCount,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntitySubCount,
                kvp => DataConversion.Int32ToTextCount(kvp.Value.SubTypeCount),
                kvp => kvp.Value.SubTypeCount,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntitySuperAndSubCount,
                kvp => DataConversion.Int32ToTextCount(kvp.Value.SuperAndSubTypeCount),
                kvp => kvp.Value.SuperAndSubTypeCount,
                true, false);

            // Relative columns show a percentage with two decimals, paired with the raw double.
            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntitySuperAndSubRelative,
                kvp => DataConversion.DoubleToTextPercent(kvp.Value.SuperAndSubTypeCentrality, 2),
                kvp => kvp.Value.SuperAndSubTypeCentrality,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityTypeCount,
                kvp => DataConversion.Int32ToTextCount(kvp.Value.TypeCount),
                kvp => kvp.Value.TypeCount,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityInstanceCount,
                kvp => DataConversion.Int32ToTextCount(kvp.Value.InstanceCount),
                kvp => kvp.Value.InstanceCount,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityTypeAndInstanceCount,
                kvp => DataConversion.Int32ToTextCount(kvp.Value.TypeAndInstanceCount),
                kvp => kvp.Value.TypeAndInstanceCount,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityTypeAndInstanceRelative,
                kvp => DataConversion.DoubleToTextPercent(kvp.Value.TypeAndInstanceCentrality, 2),
                kvp => kvp.Value.TypeAndInstanceCentrality,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityConnectionCount,
                kvp => DataConversion.Int32ToTextCount(kvp.Value.ConnectionCount),
                kvp => kvp.Value.ConnectionCount,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityConnectionRelative,
                kvp => DataConversion.DoubleToTextPercent(kvp.Value.ConnectionCentrality, 2),
                kvp => kvp.Value.ConnectionCentrality,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityReferenceCount,
                kvp => DataConversion.Int32ToTextCount(kvp.Value.ReferenceCount),
                kvp => kvp.Value.ReferenceCount,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityReferenceRelative,
                kvp => DataConversion.DoubleToTextPercent(kvp.Value.ReferenceCentrality, 2),
                kvp => kvp.Value.ReferenceCentrality,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityOverallCount,
                kvp => DataConversion.Int32ToTextCount(kvp.Value.TotalRelationshipCount),
                kvp => kvp.Value.TotalRelationshipCount,
                true, false);

            lvEntities.SetColumnDetails<KeyValuePair<Entity, EntityCentralityRecord>>(chEntityOverallRelative,
                kvp => DataConversion.DoubleToTextPercent(kvp.Value.OverallCentrality, 2),
                kvp => kvp.Value.OverallCentrality,
                true, false);

            // Each export command composes a text table from the analyser and saves it through
            // ServiceFacade.
            AddExportCommand("Entity Centrality Data", null, ExportEntityCentralityData);
            AddExportCommand("Theme Centrality Data", null, ExportThemeCentralityData);
            AddExportCommand("Position Centrality Data", null, ExportPositionCentralityData);
            AddExportCommand("Agent Centrality Data", null, ExportAgentCentralityData);

            // Created last, from the ontology that the base SetUp call above has made available
            // through m_lon.
            m_ana = new(m_lon.Ontology);
        }

        /// <summary>
        /// The null-forgiving operator only silences the compiler; reading this before SetUp yields
        /// null.
        /// </summary>
        protected override Common.Analyser Analyser => m_ana!;

        protected internal override void ShowData()
        {
            lvEntities.BeginUpdate();
            lvEntities.ClearEntities();
            lvEntities.AddEntities(m_ana.EntityCentralities);
            // The list starts ordered by the overall relative centrality column.
            lvEntities.SortBy(chEntityOverallRelative, true);
            lvEntities.EndUpdate();

            tlThemes.BeginUpdate();
            tlThemes.ClearNodes();
            // The three trees are filled only when the dataset has an embedded context; otherwise
            // they stay empty after ClearNodes.
            if (m_ana.Dataset.EmbeddedContext != null)
            {
                // Sorting by DependencySortKey lets a parent theme's node be searched before its
                // children are added; when the parent was not appended (for instance not among the
                // linked themes), FirstOrDefault gives null and the theme goes to the root.
                foreach (var kvp in m_ana.LinkedThemeCentralities.OrderBy(kvp => kvp.Key.DependencySortKey))
                {
                    var thParent = kvp.Key.ParentTheme;
                    var tlnoParent = tlThemes.FindNodes(tlno => tlno.Tag is Theme th && th == thParent).FirstOrDefault();
                    AppendContextElementKindNode(tlThemes, kvp.Key, kvp.Value, tlnoParent);
                }
                tlThemes.ExpandAll();
                tlThemes.BestFitColumns();
            }
            tlThemes.EndUpdate();

            tlPositions.BeginUpdate();
            tlPositions.ClearNodes();
            if (m_ana.Dataset.EmbeddedContext != null)
            {
                // Every theme of the context is added here as a grouping node without a
                // centrality, and the positions whose OwnerTheme is that theme become its
                // children; the whole position set is scanned once per theme.
                foreach (var th in m_ana.Dataset.EmbeddedContext!.Themes.OrderBy(th => th.DependencySortKey))
                {
                    var tlnoParent = tlPositions.FindNodes(tlno => tlno.Tag is Theme th2 && th2 == th.ParentTheme).FirstOrDefault();
                    var tlnoTheme = AppendContextElementKindNode(tlPositions, th, tlnoParent);
                    foreach (var kvpPos in m_ana.LinkedPositionCentralities.Where(kvp => kvp.Key.OwnerTheme == th))
                    {
                        AppendContextElementKindNode(tlPositions, kvpPos.Key, kvpPos.Value, tlnoTheme);
                    }
                }
                tlPositions.ExpandAll();
                tlPositions.BestFitColumns();
            }
            tlPositions.EndUpdate();

            tlAgents.BeginUpdate();
            tlAgents.ClearNodes();
            if (m_ana.Dataset.EmbeddedContext != null)
            {
                foreach (var th in m_ana.Dataset.EmbeddedContext!.Themes.OrderBy(th => th.DependencySortKey))
                {
                    var tlnoParent = tlAgents.FindNodes(tlno => tlno.Tag is Theme th2 && th2 == th.ParentTheme).FirstOrDefault();
                    var tlnoTheme = AppendContextElementKindNode(tlAgents, th, tlnoParent);
                    // Agents are matched by the Identifier of their root ancestor's owner theme;
                    // an agent whose root ancestor has no owner theme gives null and is never
                    // listed.
                    foreach (var kvpAg in m_ana.LinkedAgentCentralities.Where(kvp => kvp.Key.RootAncestor.OwnerTheme?.Identifier == th.Identifier))
                    {
                        var agParent = kvpAg.Key.ParentAgent;
                        // A child agent is nested under its parent agent's node only if that node
                        // was already appended; otherwise, as when the parent comes later in the
                        // enumeration or is absent, it falls back to the theme node.
                        var tlnoAgParent = agParent != null ? tlAgents.FindNodes(tlno => tlno.Tag is Agent ag2 && ag2 == agParent).FirstOrDefault() : null;
                        AppendContextElementKindNode(tlAgents, kvpAg.Key, kvpAg.Value, tlnoAgParent ?? tlnoTheme);
                    }
                }
                tlAgents.ExpandAll();
                tlAgents.BestFitColumns();
            }
            tlAgents.EndUpdate();
        }

        /// <summary>
        /// Appends a grouping row whose Centrality cell is null; the Tag keeps the element so
        /// FindNodes and the selection getters can read it back, and IndexOfKey gives -1, meaning
        /// no icon, when the type name has no image.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, TreeListNode? tlnoParent)
        {
            var tlno = tl.AppendNode(new object?[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), null }, tlnoParent);
            tlno.Tag = cxe;
            tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            return tlno;
        }

        /// <summary>
        /// Same as the overload above, but the second cell holds the record's OverallCentrality,
        /// which the designer's P2 format shows as a percent, e.g. 0.1234 as about 12.34%.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, ContextCentralityRecord cxcr, TreeListNode? tlnoParent)
        {
            var tlno = tl.AppendNode(new object?[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), cxcr.OverallCentrality }, tlnoParent);
            tlno.Tag = cxe;
            tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            return tlno;
        }

        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            Element? el = GetSelectedElement();
            // The button is enabled only while the current tab has a selected element.
            tsbuNav.Enabled = el != null;
        }
        /// <summary>
        /// Only the wrapped image list and the entity list are scaled here; the trees are left to
        /// the base call.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(m_bimglsMain);
            dpisc.ScaleListView(lvEntities);
        }

        /// <summary>
        /// Unwraps the entity from the selected key-value pair of the list.
        /// </summary>
        private Entity? GetSelectedEntity()
        {
            var kvp = lvEntities.GetSelectedEntity<KeyValuePair<Entity, EntityCentralityRecord>>();
            return kvp.Key;
        }

        private Theme? GetSelectedTheme()
        {
            // The theme tree holds only themes, so a cast is enough; only the first selected node
            // counts.
            return tlThemes.Selection.FirstOrDefault()?.Tag as Theme;
        }

        /// <summary>
        /// The positions tree mixes theme grouping nodes and positions, so a selected theme row is
        /// returned and can be navigated to as well.
        /// </summary>
        private ContextElement? GetSelectedPositionOrTheme()
        {
            return tlPositions.Selection.FirstOrDefault()?.Tag as ContextElement;
        }

        private ContextElement? GetSelectedAgentOrTheme()
        {
            return tlAgents.Selection.FirstOrDefault()?.Tag as ContextElement;
        }

        /// <summary>
        /// Dispatches on the tab's Name string, which must match the designer's names; any other
        /// tab throws, and RefreshUI calls this on every tab change.
        /// </summary>
        private Element? GetSelectedElement()
        {
            return tabMain.SelectedTab?.Name switch
            {
                "tapEntities" => GetSelectedEntity(),
                "tapThemes" => GetSelectedTheme(),
                "tapPositions" => GetSelectedPositionOrTheme(),
                "tapAgents" => GetSelectedAgentOrTheme(),
                _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name),
            };
        }

        private void ExportEntityCentralityData()
        {
            // The argument 2 is passed to the table composer, matching the two decimals the page
            // shows.
            var str = m_ana.ComposeEntityCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lon, "Entity Centrality", str);
        }

        private void ExportThemeCentralityData()
        {
            var str = m_ana.ComposeLinkedThemeCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lon, "Theme Centrality", str);
        }

        private void ExportPositionCentralityData()
        {
            var str = m_ana.ComposeLinkedPositionCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lon, "Position Centrality", str);
        }

        private void ExportAgentCentralityData()
        {
            var str = m_ana.ComposeLinkedAgentCentralitiesTable(2);
            ServiceFacade.ExportSaveText(m_lon, "Agent Centrality", str);
        }

        /// <summary>
        /// Entities navigate inside the ontology with the page's Panel; themes, positions and
        /// agents open the context that owns them through an external navigation request; no
        /// selection does nothing.
        /// </summary>
        private void tsbuNav_Click(object sender, EventArgs e)
        {
            var el = GetSelectedElement();
            switch (el)
            {
                case null:
                    break;
                case Entity ent:
                    RaiseNavRequested(ent, Panel);
                    break;
                case ContextElement cxe:
                    RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner, false), cxe);
                    break;
            }
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        /// <summary>
        /// Routes through the navigate button so double-click and button share one handler.
        /// </summary>
        private void lvEntities_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void lvEntities_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a non-null selected entity is sent for synchronisation, before the button state
            // is refreshed.
            if (GetSelectedEntity() is { } ent)
                RaiseSyncRequested(ent);
            RefreshUI();
        }

        private void tlThemes_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlThemes_SelectionChanged(object sender, EventArgs e)
        {
            // Tree selections only refresh the button state; unlike entities, they raise no sync
            // request.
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
