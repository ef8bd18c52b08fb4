/*
 * Shows the results of a canonicity analysis for a loaded corpus. SetUp creates the analyser; the
 * agent picker and the two percentage controls write their values straight into it. After a
 * successful run, ShowData fills two tree lists: one with linked themes and their canonicity, one
 * with positions grouped under the themes of the reference context. The active tab and its
 * selected node decide what the navigate button targets, and double-clicking a row triggers the
 * same button. Every member that touches m_ana assumes SetUp has already run, except
 * ReloadEnvironmentInfo, which checks for null.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Canonicity;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

internal partial class PageAnalyserCanonicity : PageAnalyserCorpus
{
    /// <summary>
    /// Wraps imglsMain and holds the context and argumentation-model images, keyed by type name.
    /// Nodes look up their icons by that key, and ProcessDpiScaling rescales the images.
    /// </summary>
    private readonly BetterImageList m_bimglsMain;

    private CanonicityAnalyser m_ana;

    /// <summary>
    /// The reference context the agent picker was last built for, so the picker is rebuilt only
    /// when the analyser's context changes.
    /// </summary>
    private ContextEngine.Context m_cxCurrent;

    // ********************
    public PageAnalyserCanonicity()
    {
        InitializeComponent();

        m_bimglsMain = new(imglsMain, null);
        UiUtils.LoadImageList_Context(m_bimglsMain);
        UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
        MergeToolStrip(tsMain4);

        // The themes tree gets focus when the page is shown.
        FocusOnShown = tlThemes;

    }   //  PageAnalyserCanonicity()

    // ------------
    internal override void SetUp(LoadedCorpus lcor)
    {
        SetUp(lcor, "Canonicity Analytics", false, false);

        AddExportCommand("Theme Canonicity Data", null, ExportThemeCanonicityData);
        AddExportCommand("Position Canonicity Data", null, ExportPositionCanonicityData);

        // Must be created before the threshold controls are set below, because their ValueChanged
        // handlers write into m_ana and call RefreshUI. The analyser stores thresholds as
        // fractions and the controls show percent, so 0.9 appears as 90.00.
        m_ana = new(m_lcor.Corpus);

        // Parameters
        nudTopClassThreshold.Value = 100m * Convert.ToDecimal(m_ana.TopClassThreshold);
        nudBottomClassThreshold.Value = 100m * Convert.ToDecimal(m_ana.BottomClassThreshold);

        // Clears the designer placeholder texts; only a successful run in ShowData fills these
        // labels.
        laOverallCanonicity.Text= string.Empty;
        laArgumentationModelCount.Text = string.Empty;

        ReloadEnvironmentInfo();
    }   //  SetUp()

    // ------------
    protected override Common.Analyser Analyser => m_ana;

    // ------------
    protected override void ReloadEnvironmentInfo()
    {
        base.ReloadEnvironmentInfo();
        // m_ana is still null until SetUp has created it.
        if (m_ana == null)
            return;

        // ClusterPicker
        if (m_ana.ReferenceContext != null && m_ana.ReferenceContext != m_cxCurrent)
        {
            // The picker is rebuilt only for a new non-null context. With no reference context it
            // keeps its old items but is disabled below.
            m_cxCurrent = m_ana.ReferenceContext;
            itpkAgent.SetUp(LoadedContext.FromEmbedded(m_ana.ReferenceContext), true,
                m_ana.ReferenceContext.Agents);
        }   //  if the Reference Dataset has changed

        itpkAgent.Enabled = (m_ana.ReferenceContext != null);
        // A null agent shows the picker's "(all agents)" null text.
        itpkAgent.SelectedItem = m_ana.Agent;
    }   //  ReloadEnvironmentInfo()

    // ------------
    protected override string GetSecondaryParametersText()
        => string.Join("; ",
            $"Top class threshold: {DataConversion
                .DoubleToTextPercent(Convert.ToDouble(nudTopClassThreshold.Value) / 100d)}",
            $"Bottom class threshold: {DataConversion
                .DoubleToTextPercent(Convert.ToDouble(nudBottomClassThreshold.Value) / 100d)}");

    // ------------
    protected internal override void ShowData()
    {
        base.ShowData();

        // Any other status returns here, so the labels and both trees keep whatever they showed
        // before.
        if (m_ana.Status != Common.AnalyserStatus.FinishedSuccess)
            return;

        // Overall canonicity
        laOverallCanonicity.Text = DataConversion
            .DoubleToTextPercent(m_ana.OverallCanonicity.Canonicity);

        // Argumentation Model count
        laArgumentationModelCount.Text = DataConversion
            .Int32ToTextCount(m_ana.ArgumentationModelCount);

        // Linked Theme Canonicities
        tlThemes.BeginUpdate();
        tlThemes.ClearNodes();

        // Each theme's parent node is found by its Tag among the nodes already appended. A theme
        // whose parent is absent, or comes later in this order, is appended at the root. FindNodes
        // scans the whole tree for every theme.
        foreach(var kvp in m_ana.LinkedThemeCanonicities
            .OrderBy(kvp => kvp.Key.DependencySortKey))
        {
            var thParent = kvp.Key.ParentTheme;

            var tlnoParent = tlThemes
                .FindNodes(tlno => tlno.Tag is Theme th && th == thParent)
                .FirstOrDefault();

            AppendContextElementKindNode(tlThemes, kvp.Key, kvp.Value, tlnoParent);
        }   //  foreach()

        tlThemes.ExpandAll();
        tlThemes.BestFitColumns();

        tlThemes.EndUpdate();

        // Linked Position Canonicities
        tlPositions.BeginUpdate();
        tlPositions.ClearNodes();

        // Without a reference context the positions tree stays empty after ClearNodes.
        if (m_ana.ReferenceContext != null)
        {
            // Every theme of the reference context gets a node, even one with no linked positions.
            // The same parent lookup as above builds the theme hierarchy.
            foreach(var th in m_ana.ReferenceContext.Themes
                .OrderBy(th => th.DependencySortKey))
            {
                var tlnoParent = tlPositions
                    .FindNodes(tlno => tlno.Tag is Theme th_ && th_ == th.ParentTheme)
                    .FirstOrDefault();

                // This overload leaves the Canonicity cell null, so theme rows on this tab show no
                // value.
                var tlnoTheme = AppendContextElementKindNode(tlPositions, th, tlnoParent);

                // Position nodes
                foreach(var kvp in m_ana.LinkedPositionCanonicities
                    .Where(kvp => kvp.Key.OwnerTheme == th))
                {
                    // Positions are matched to their theme through OwnerTheme; each position
                    // becomes a child of that theme's node.
                    AppendContextElementKindNode(tlPositions, kvp.Key, kvp.Value, tlnoTheme);
                }   //  foreach()
            }   //  foreach()

            tlPositions.ExpandAll();
            tlPositions.BestFitColumns();
        }   //  if the Context is not null

        tlPositions.EndUpdate();
    }   //  ShowData()

    // --------
    private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe,
        TreeListNode tlnoParent)
    {
        // Cell order follows the column order, text then Canonicity. The Canonicity column uses
        // the P2 format, so a value of 0.875 displays as 87.50 %.
        var tlnoResult = tl.AppendNode(new object[]
        {
            UiUtils.ContextElementToDisplay(cxe,
                ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
            null
        }, tlnoParent);

        tlnoResult.Tag = cxe;
        // IndexOfKey returns -1 when no image has the element's type name, and the node then shows
        // no state image.
        tlnoResult.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);

        return tlnoResult;
    }   //  AppendContextElementKindNode()

    // ------------
    private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe,
        CanonicityRecord cxcr, TreeListNode tlnoParent)
    {
        var tlnoResult = tl.AppendNode(new object[]
        {
            UiUtils.ContextElementToDisplay(cxe,
                ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
            cxcr.Canonicity
        }, tlnoParent);

        tlnoResult.Tag = cxe;
        tlnoResult.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);

        return tlnoResult;
    }   //  AppendContextElementKindNode()

    // ------------
    protected internal override void RefreshUI()
    {
        base.RefreshUI();

        var cxe = GetSelectedContextElement();
        // The navigate button is enabled only while the active tab has a selected node.
        tsbuNav.Enabled = (cxe != null);
    }   //  RefreshUI()

    // ------------
    internal override void ProcessDpiScaling(DpiScaler dpisc)
    {
        base.ProcessDpiScaling(dpisc);

        dpisc.ScaleImageList(m_bimglsMain);
    }   //  ProcessDpiScaling()

    // ------------
    private Theme? GetSelectedTheme()
        => tlThemes.Selection.FirstOrDefault()?.Tag as Theme;

    private ContextElement? GetSelectedPositionOrTheme()
        => tlPositions.Selection.FirstOrDefault()?.Tag as ContextElement;

    private ContextElement? GetSelectedContextElement()
    {
        // Switches on the designer names of the tab pages; renaming a page would make this throw.
        return tabMain.SelectedTab?.Name switch
        {
            "tapThemes" => GetSelectedTheme(),
            "tapPositions" => GetSelectedPositionOrTheme(),
            _ => throw ExceptionUtils.NewInvalidOperationException(
                $"Unexpected selected tab: {tabMain.SelectedTab?.Name}")
        };
    }   //  GetSelectedContextElement()

    // ------------
    private void ExportThemeCanonicityData()
    {
        // The analyser composes the table text, and ServiceFacade handles saving it under the
        // given title.
        var sText = m_ana.ComposeLinkedThemeCentralitiesTable(2);
        ServiceFacade.ExportSaveText(m_lcor, "Theme Canonicity", sText);
    }   //  ExportThemeCanonicityData()

    // ------------
    private void ExportPositionCanonicityData()
    {
        var sText = m_ana.ComposeLinkedPositionCentralitiesTable(2);
        ServiceFacade.ExportSaveText(m_lcor, "Position Canonicity", sText);
    }   //  ExportPositionCanonicityData()

    // ************************
    private void tsbuNav_Click(object sender, EventArgs e)
    {
        // The ! relies on RefreshUI enabling this button only when a selection exists.
        // Double-clicks in either tree arrive here through PerformClick.
        var cxe = GetSelectedContextElement()!;
        // Navigation targets the element's owning context, wrapped as a loaded context.
        RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner), cxe);
    }   //  tsbuNav_Click()

    private void itpkAgent_EditValueChanged(object sender, EventArgs e)
    {
        // A null selection means no agent filter. Parameter changes only update the analyser and
        // refresh the UI; they do not rerun the analysis.
        m_ana.Agent = (Agent?)itpkAgent.SelectedItem;
        RefreshUI();
    }   //  itpkAgent_EditValueChanged()

    private void nudTopClassThreshold_ValueChanged(object sender, EventArgs e)
    {
        // Converts the percent to a fraction in decimal before converting to double, so 90 becomes
        // 0.9.
        m_ana.TopClassThreshold = Convert.ToDouble(nudTopClassThreshold.Value / 100m);
        RefreshUI();
    }   //  nudTopClassThreshold_ValueChanged()

    private void nudBottomClassThreshold_ValueChanged(object sender, EventArgs e)
    {
        m_ana.BottomClassThreshold = Convert.ToDouble(nudBottomClassThreshold.Value / 100m);
        RefreshUI();
    }   //  nudBottomClassThreshold_ValueChanged()

    private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Switching tabs changes which tree's selection counts, so the navigate button's state
        // must be recomputed.
        RefreshUI();
    }   //  tabMain_SelectedIndexChanged()

    private void tlThemes_DoubleClick(object sender, EventArgs e)
    {
        tsbuNav.PerformClick();
    }   //  tlThemes_DoubleClick()

    private void tlThemes_SelectionChanged(object sender, EventArgs e)
    {
        RefreshUI();
    }   //  tlThemes_SelectionChanged()

    private void tlPositions_DoubleClick(object sender, EventArgs e)
    {
        tsbuNav.PerformClick();
    }   //  tlPositions_DoubleClick()

    private void tlPositions_SelectionChanged(object sender, EventArgs e)
    {
        RefreshUI();
    }   //  tlPositions_SelectionChanged()
}   //  PageAnalyserCanonicity
