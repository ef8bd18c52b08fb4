/*
 * Shows the element density statistics of a loaded agency model in a two-level tree and exports
 * them as text. SetUp creates the analyser that both ShowData and the export read, so it must run
 * first. ShowData rebuilds the tree from that analyser's density records and adds a context group
 * only when the dataset embeds a context.
 */
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.AgencyEngine.Analytics.ElementDensity;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics;

partial class PageAnalyserElementDensity : PageAnalyserAgencyModel
{
    private ElementDensityAnalyser m_ana;

    public PageAnalyserElementDensity()
    {
        InitializeComponent();
        FocusOnShown = tlMain;
    }
    
    internal override void SetUp(LoadedAgencyModel laym)
    {
        SetUp(laym, "Element Density Analytics", false, false);
        AddExportCommand("Element Density Data", null, ExportElementDensityData);
        m_ana = new ElementDensityAnalyser(m_laym.AgencyModel);
    }
    
    protected override Common.Analyser Analyser => m_ana;

    protected internal override void ShowData()
    {
        tlMain.BeginUpdate();
        // Clearing first lets ShowData run again without duplicating rows.
        tlMain.ClearNodes();
        // A null parent makes this a root node, and the next three rows nest under it.
        TreeListNode tlnoAgencyModel = AppendElementKindNode("Agency Model Element",
            m_ana.AgencyModelElementDensity, null);
        AppendElementKindNode("Speaker", m_ana.SpeakerDensity, tlnoAgencyModel);
        AppendElementKindNode("Entity", m_ana.EntityDensity, tlnoAgencyModel);
        AppendElementKindNode("Response", m_ana.ResponseDensity, tlnoAgencyModel);
        // only when a context is embedded
        if (m_ana.Dataset.EmbeddedContext != null)
        {
            TreeListNode tlnoContext = AppendElementKindNode("Linked Context Element",
                m_ana.LinkedContextElementDensity, null);
            AppendElementKindNode("Position", m_ana.LinkedPositionDensity, tlnoContext);
            AppendElementKindNode("Agent", m_ana.LinkedAgentDensity, tlnoContext);
        }
        // Expanding and fitting columns inside the update batch means the tree redraws once, at
        // EndUpdate.
        tlMain.ExpandAll();
        tlMain.BestFitColumns();
        tlMain.EndUpdate();
    }

    private TreeListNode AppendElementKindNode(string strCaption, DensityRecord dr, TreeListNode tlnoParent)
    {
        // Values map to columns by position, so this order must match the column order set in the
        // designer.
        return tlMain.AppendNode(
            new object[] { strCaption, dr.Count, dr.ElementsPerSentence, dr.ElementsPerWord, dr.ElementsPerNSWord, 
                    dr.ElementsPerCharacter, dr.ElementsPerWFCharacter }, tlnoParent);
    }

    private void ExportElementDensityData()
    {
        // The export uses the analyser's own table text, not the tree's cells.
        string s = m_ana.ComposeDensitiesTable();
        ServiceFacade.ExportSaveText(m_laym, "Element Density", s);
    }
}
