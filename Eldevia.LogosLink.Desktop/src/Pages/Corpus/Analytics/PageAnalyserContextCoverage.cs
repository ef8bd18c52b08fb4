/*
 * Presents the results of a ContextCoverageAnalyser, built over the loaded corpus, as tabbed tree
 * lists. The first tab covers the corpus with its linked themes and agents; the others cover
 * ontologies, argumentation models, agency models and the aggregate. SetUp creates the analyser,
 * registers one export command per table and blanks the designer placeholder labels. ShowData then
 * rebuilds every tree and summary label, but only once the analyser has finished successfully. The
 * β spinner writes straight into the analyser, and the selection in the theme and agent trees
 * drives the navigation button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.ContextCoverage;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal partial class PageAnalyserContextCoverage : PageAnalyserCorpus
    {
        /// <summary>
        /// Wraps imglsMain so that context and corpus icons can be loaded and DPI-scaled together;
        /// node icons are later looked up in imglsMain by the element's runtime type name.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        /// <summary>
        /// Null until SetUp runs; every member that reads it assumes SetUp has already been called.
        /// </summary>
        private ContextCoverageAnalyser m_ana;

        public PageAnalyserContextCoverage()
        {
            InitializeComponent();
            m_bimglsMain = new BetterImageList(imglsMain, (Func<object, IEnumerable<string>>)null);
            // Context icons are loaded before corpus icons; both sets share one list, so a node of
            // either kind finds its image by type name.
            UiUtils.LoadImageList_Context(m_bimglsMain);
            UiUtils.LoadImageList_Corpus(m_bimglsMain);
            // tsMain4 is created hidden in the designer and is handed to the base page here, which
            // is how the navigation button is set up for use.
            MergeToolStrip(tsMain4);
            FocusOnShown = tlCorpus;
        }

        internal override void SetUp(LoadedCorpus lcor)
        {
            SetUp(lcor, "Context Coverage Analytics", false, false);
            // Export commands appear in the order they are added; the separators split the corpus
            // table, the linked theme and agent tables, and the model tables.
            AddExportCommand("Corpus Context Coverage Data", null, ExportCorpusContextCoverageData, null);
            AddExportSeparator(null);
            AddExportCommand("Linked Themes Data", null, ExportTopicsOfLinkedThemesData, null);
            AddExportCommand("Linked Agents Data", null, ExportAuthorsOfLinkedAgentsData, null);
            AddExportSeparator(null);
            AddExportCommand("Ontology Context Coverage Data", null, ExportOntologyContextCoverageData, null);
            AddExportCommand("Argumentation Model Context Coverage Data", null, ExportArgumentationModelContextCoverageData, null);
            AddExportCommand("Agency Model Context Coverage Data", null, ExportAgencyModelContextCoverageData, null);
            AddExportCommand("Aggregated Context Coverage Data", null, ExportAggregatedContextCoverageData, null);
            // The analyser must exist before nudBeta.Value is set: if its Beta differs from the
            // designer default of 2, ValueChanged fires and nudBeta_ValueChanged writes into
            // m_ana.
            m_ana = new ContextCoverageAnalyser(m_lcor.Corpus);
            nudBeta.Value = Convert.ToDecimal(m_ana.Beta);
            // Clears the designer placeholder texts such as "(laOverall)", so the summary labels
            // stay blank until ShowData fills them.
            laCorpusOverallCoverage.Text = string.Empty;
            laCorpusOverallWeightedCoverage.Text = string.Empty;
            laOntologyOverallCoverage.Text = string.Empty;
            laOntologyOverallWeightedCoverage.Text = string.Empty;
            laOntologyCount.Text = string.Empty;
            laArgumentationModelOverallCoverage.Text = string.Empty;
            laArgumentationModelOverallWeightedCoverage.Text = string.Empty;
            laArgumentationModelCount.Text = string.Empty;
            laAgencyModelOverallCoverage.Text = string.Empty;
            laAgencyModelOverallWeightedCoverage.Text = string.Empty;
            laAgencyModelCount.Text = string.Empty;
            laAggregatedOverallCoverage.Text = string.Empty;
            laAggregatedOverallWeightedCoverage.Text = string.Empty;
        }

        /// <summary>
        /// Exposes the analyser to the base page; it is null before SetUp.
        /// </summary>
        protected override Analyser Analyser
        {
            get { return m_ana; }
        }

        protected override string GetSecondaryParametersText()
        {
            // With a single parameter the join adds no separator, so the result is just the β
            // entry formatted to two decimals.
            string[] parameters = new string[1];
            parameters[0] = "β: " + DataConversion.DecimalToText(nudBeta.Value, 2);
            return string.Join("; ", parameters);
        }

        protected internal override void ShowData()
        {
            // The base call runs even when analysis failed; the early return then leaves every
            // tree and label as it was.
            base.ShowData();
            if (m_ana.Status != AnalyserStatus.FinishedSuccess)
                return;

            // Corpus figures use the percent formatter, while the other tabs below show raw
            // fractions with four decimals.
            laCorpusOverallCoverage.Text = DataConversion.DoubleToTextPercent(m_ana.CorpusOverallCoverage, 2);
            laCorpusOverallWeightedCoverage.Text = DataConversion.DoubleToTextPercent(m_ana.CorpusOverallCoverageWeighted, 2);
            tlCorpus.BeginUpdate();
            tlCorpus.ClearNodes();
            // Two roots are built: Topic and Author nest under the Corpus Element total, and Theme
            // and Agent nest under the Linked Context Element total.
            TreeListNode tlnoCorpusElement = AppendElementKindNode(tlCorpus, "Corpus Element", m_ana.CorpusElementCoverage, null);
            AppendElementKindNode(tlCorpus, "Topic", m_ana.CorpusTopicCoverage, tlnoCorpusElement);
            AppendElementKindNode(tlCorpus, "Author", m_ana.CorpusAuthorCoverage, tlnoCorpusElement);
            TreeListNode tlnoCorpusLinked = AppendElementKindNode(tlCorpus, "Linked Context Element", m_ana.CorpusLinkedContextElementCoverage, null);
            AppendElementKindNode(tlCorpus, "Theme", m_ana.CorpusLinkedThemeCoverage, tlnoCorpusLinked);
            AppendElementKindNode(tlCorpus, "Agent", m_ana.CorpusLinkedAgentCoverage, tlnoCorpusLinked);
            tlCorpus.ExpandAll();
            tlCorpus.BestFitColumns();
            tlCorpus.EndUpdate();

            tlThemes.BeginUpdate();
            tlThemes.ClearNodes();
            // Without an embedded context, both the theme and agent trees stay empty after
            // ClearNodes.
            if (m_ana.Dataset.EmbeddedContext != null)
            {
                // Themes are sorted by DependencySortKey because the parent lookup only sees nodes
                // already appended. A theme whose parent has no node yet, including a parent
                // absent from TopicsOfLinkedThemes, becomes a root.
                foreach (KeyValuePair<Theme, IEnumerable<Topic>> kvpTheme in m_ana.TopicsOfLinkedThemes.OrderBy(kvp => kvp.Key.DependencySortKey))
                {
                    Theme thParent = kvpTheme.Key.ParentTheme;
                    TreeListNode tlnoParent = tlThemes.FindNodes(tlno => tlno.Tag is Theme thTag && (Item)thTag == thParent).FirstOrDefault();
                    AppendContextElementKindNode(tlThemes, kvpTheme.Key, kvpTheme.Value, tlnoParent);
                }
                tlThemes.ExpandAll();
                tlThemes.BestFitColumns();
            }
            tlThemes.EndUpdate();

            tlAgents.BeginUpdate();
            tlAgents.ClearNodes();
            if (m_ana.Dataset.EmbeddedContext != null)
            {
                // Every theme of the embedded context gets a node without a count, so agents have
                // a place to hang even when their theme has no linked topics.
                foreach (Theme th in m_ana.Dataset.EmbeddedContext.Themes.OrderBy(thm => thm.DependencySortKey))
                {
                    TreeListNode tlnoThemeParent = tlAgents.FindNodes(tlno => tlno.Tag is Theme thTag && (Item)thTag == th.ParentTheme).FirstOrDefault();
                    TreeListNode tlnoTheme = AppendContextElementKindNode(tlAgents, th, tlnoThemeParent);
                    // Keeps only agents whose root ancestor's owner theme matches this theme by
                    // Identifier.
                    foreach (KeyValuePair<Agent, IEnumerable<Author>> kvpAgent in m_ana.AuthorsOfLinkedAgents
                        .Where(kvp => kvp.Key.RootAncestor.OwnerTheme?.Identifier == th.Identifier)
                        .OrderBy(kvp => kvp.Key.DependencySortKey))
                    {
                        Agent agParent = kvpAgent.Key.ParentAgent;
                        // Root agents skip the lookup. An agent whose parent node is not found,
                        // because it is not yet appended or not linked, falls back under the theme
                        // node.
                        TreeListNode tlnoAgentParent = agParent is null ? null : tlAgents.FindNodes(tlno => tlno.Tag is Agent agTag && (Item)agTag == agParent).FirstOrDefault();
                        AppendContextElementKindNode(tlAgents, kvpAgent.Key, kvpAgent.Value, tlnoAgentParent ?? tlnoTheme);
                    }
                }
                tlAgents.ExpandAll();
                tlAgents.BestFitColumns();
            }
            tlAgents.EndUpdate();

            // The count label shows how many ontologies the analyser considered, beside the
            // overall and weighted figures.
            laOntologyOverallCoverage.Text = DataConversion.DoubleToText(m_ana.OntologyOverallCoverage, 4);
            laOntologyOverallWeightedCoverage.Text = DataConversion.DoubleToText(m_ana.OntologyOverallCoverageWeighted, 4);
            laOntologyCount.Text = DataConversion.Int32ToTextCount(m_ana.OntologyCount);
            tlOntology.BeginUpdate();
            tlOntology.ClearNodes();
            // Entity sits under the Ontology Element total, with Category and Atom nested one
            // level deeper under Entity.
            TreeListNode tlnoOntologyElement = AppendElementKindNode(tlOntology, "Ontology Element", m_ana.OntologyElementCoverage, null);
            TreeListNode tlnoEntity = AppendElementKindNode(tlOntology, "Entity", m_ana.OntologyEntityCoverage, tlnoOntologyElement);
            AppendElementKindNode(tlOntology, "Category", m_ana.OntologyCategoryCoverage, tlnoEntity);
            AppendElementKindNode(tlOntology, "Atom", m_ana.OntologyAtomCoverage, tlnoEntity);
            TreeListNode tlnoOntologyLinked = AppendElementKindNode(tlOntology, "Linked Context Element", m_ana.OntologyLinkedContextElementCoverage, null);
            AppendElementKindNode(tlOntology, "Theme", m_ana.OntologyLinkedThemeCoverage, tlnoOntologyLinked);
            AppendElementKindNode(tlOntology, "Position", m_ana.OntologyLinkedPositionCoverage, tlnoOntologyLinked);
            AppendElementKindNode(tlOntology, "Agent", m_ana.OntologyLinkedAgentCoverage, tlnoOntologyLinked);
            tlOntology.ExpandAll();
            tlOntology.BestFitColumns();
            tlOntology.EndUpdate();

            laArgumentationModelOverallCoverage.Text = DataConversion.DoubleToText(m_ana.ArgumentationModelOverallCoverage, 4);
            laArgumentationModelOverallWeightedCoverage.Text = DataConversion.DoubleToText(m_ana.ArgumentationModelOverallCoverageWeighted, 4);
            laArgumentationModelCount.Text = DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);
            tlArgumentationModel.BeginUpdate();
            tlArgumentationModel.ClearNodes();
            // Uses the same two-root layout as the ontology tab, with Speaker and Proposition as
            // the element kinds.
            TreeListNode tlnoArgumentationElement = AppendElementKindNode(tlArgumentationModel, "Argumentation Model Element", m_ana.ArgumentationModelElementCoverage, null);
            AppendElementKindNode(tlArgumentationModel, "Speaker", m_ana.ArgumentationModelSpeakerCoverage, tlnoArgumentationElement);
            AppendElementKindNode(tlArgumentationModel, "Proposition", m_ana.ArgumentationModelPropositionCoverage, tlnoArgumentationElement);
            TreeListNode tlnoArgumentationLinked = AppendElementKindNode(tlArgumentationModel, "Linked Context Element", m_ana.ArgumentationModelLinkedContextElementCoverage, null);
            AppendElementKindNode(tlArgumentationModel, "Theme", m_ana.ArgumentationModelLinkedThemeCoverage, tlnoArgumentationLinked);
            AppendElementKindNode(tlArgumentationModel, "Position", m_ana.ArgumentationModelLinkedPositionCoverage, tlnoArgumentationLinked);
            AppendElementKindNode(tlArgumentationModel, "Agent", m_ana.ArgumentationModelLinkedAgentCoverage, tlnoArgumentationLinked);
            tlArgumentationModel.ExpandAll();
            tlArgumentationModel.BestFitColumns();
            tlArgumentationModel.EndUpdate();

            laAgencyModelOverallCoverage.Text = DataConversion.DoubleToText(m_ana.AgencyModelOverallCoverage, 4);
            laAgencyModelOverallWeightedCoverage.Text = DataConversion.DoubleToText(m_ana.AgencyModelOverallCoverageWeighted, 4);
            laAgencyModelCount.Text = DataConversion.Int32ToTextCount(m_ana.AgencyModelCount);
            tlAgencyModel.BeginUpdate();
            tlAgencyModel.ClearNodes();
            // Agency models list no linked themes, only positions and agents.
            TreeListNode tlnoAgencyElement = AppendElementKindNode(tlAgencyModel, "Agency Model Element", m_ana.AgencyModelElementCoverage, null);
            AppendElementKindNode(tlAgencyModel, "Speaker", m_ana.AgencyModelSpeakerCoverage, tlnoAgencyElement);
            AppendElementKindNode(tlAgencyModel, "Response Part", m_ana.AgencyModelResponsePartCoverage, tlnoAgencyElement);
            TreeListNode tlnoAgencyLinked = AppendElementKindNode(tlAgencyModel, "Linked Context Element", m_ana.AgencyModelLinkedContextElementCoverage, null);
            AppendElementKindNode(tlAgencyModel, "Position", m_ana.AgencyModelLinkedPositionCoverage, tlnoAgencyLinked);
            AppendElementKindNode(tlAgencyModel, "Agent", m_ana.AgencyModelLinkedAgentCoverage, tlnoAgencyLinked);
            tlAgencyModel.ExpandAll();
            tlAgencyModel.BestFitColumns();
            tlAgencyModel.EndUpdate();

            laAggregatedOverallCoverage.Text = DataConversion.DoubleToText(m_ana.AggregatedOverallCoverage, 4);
            laAggregatedOverallWeightedCoverage.Text = DataConversion.DoubleToText(m_ana.AggregatedOverallCoverageWeighted, 4);
            tlAggregated.BeginUpdate();
            tlAggregated.ClearNodes();
            // The Total Element row is a root with no children; only the linked context elements
            // are broken down.
            AppendElementKindNode(tlAggregated, "Total Element", m_ana.AggregatedElementCoverage, null);
            TreeListNode tlnoAggregatedLinked = AppendElementKindNode(tlAggregated, "Linked Context Element", m_ana.AggregatedLinkedContextElementCoverage, null);
            AppendElementKindNode(tlAggregated, "Theme", m_ana.AggregatedLinkedThemeCoverage, tlnoAggregatedLinked);
            AppendElementKindNode(tlAggregated, "Position", m_ana.AggregatedLinkedPositionCoverage, tlnoAggregatedLinked);
            AppendElementKindNode(tlAggregated, "Agent", m_ana.AggregatedLinkedAgentCoverage, tlnoAggregatedLinked);
            tlAggregated.ExpandAll();
            tlAggregated.BestFitColumns();
            tlAggregated.EndUpdate();
        }

        /// <summary>
        /// The array order must match the designer columns: Element kind, Cover count, Total count,
        /// Coverage. Coverage uses the P2 format, so a ratio of 0.25 displays as 25.00 percent.
        /// </summary>
        private static TreeListNode AppendElementKindNode(TreeList tl, string strCaption, CoverageRecord cr, TreeListNode tlnoParent)
        {
            return tl.AppendNode(new object[] { strCaption, cr.CoverCount, cr.TotalCount, cr.Coverage }, tlnoParent);
        }

        /// <summary>
        /// Used for theme nodes in the agents tree, which carry no count. Tag keeps the element for
        /// selection and navigation, and a type name missing from the image list gives index -1,
        /// which means no icon.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, TreeListNode tlnoParent)
        {
            TreeListNode tlno = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), null }, tlnoParent);
            tlno.Tag = cxe;
            tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            return tlno;
        }

        /// <summary>
        /// The count column holds the number of linked corpus elements, and each one becomes a
        /// child with an empty count: a theme with three topics shows 3 above three leaves. cores
        /// is enumerated twice, once by Count() and once by the loop.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, IEnumerable<CorpusElement> cores, TreeListNode tlnoParent)
        {
            TreeListNode tlno = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), cores.Count() }, tlnoParent);
            tlno.Tag = cxe;
            tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            foreach (CorpusElement core in cores)
            {
                // Corpus element text comes from the loaded corpus, while the parent's text
                // follows the context settings for showing identifiers.
                TreeListNode tlnoCore = tl.AppendNode(new object[] { m_lcor.CorpusElementToDisplay(core), null }, tlno);
                tlnoCore.Tag = core;
                tlnoCore.StateImageIndex = imglsMain.Images.IndexOfKey(core.GetType().Name);
            }
            return tlno;
        }

        protected internal override void RefreshUI()
        {
            base.RefreshUI();
            // The button is enabled only when the active tabs and the tree selection resolve to an
            // Element; the Coverage subtab and all model tabs give null.
            Element el = GetSelectedElement();
            tsbuNav.Enabled = el != null;
        }

        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);
            // Scales the wrapper so that the icons in both trees follow the page's DPI.
            dpisc.ScaleImageList(m_bimglsMain);
        }

        private Element GetSelectedThemeOrTopic()
        {
            // Takes the first selected node; theme, agent and corpus element nodes all carry their
            // element in Tag.
            return tlThemes.Selection.FirstOrDefault()?.Tag as Element;
        }

        private Element GetSelectedAgentOrThemeOrAuthor()
        {
            return tlAgents.Selection.FirstOrDefault()?.Tag as Element;
        }

        private Element GetSelectedElement()
        {
            // Only the Corpus tab has selectable elements, so any other main tab, or no tab at
            // all, yields null.
            if (tabMain.SelectedTab?.Name != "tapCorpus")
                return null;

            // These cases must match the designer Name values; renaming a subtab page would reach
            // the default branch.
            switch (tabCorpus.SelectedTab?.Name)
            {
                case "tapCoverage":
                    return null;
                case "tapThemes":
                    return GetSelectedThemeOrTopic();
                case "tapAgents":
                    return GetSelectedAgentOrThemeOrAuthor();
                default:
                    // An unrecognised subtab throws instead of returning null.
                    throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name);
            }
        }

        private void ExportCorpusContextCoverageData()
        {
            // Each export composes its table text from the analyser and passes it to
            // ExportSaveText under a title; these run from the commands registered in SetUp.
            string strTable = m_ana.ComposeCorpusCoverageTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Corpus Context Coverage", strTable);
        }

        private void ExportTopicsOfLinkedThemesData()
        {
            string strTable = m_ana.ComposeTopicsOfLinkedThemesTable();
            ServiceFacade.ExportSaveText(m_lcor, "Topics of Linked Themes", strTable);
        }

        private void ExportAuthorsOfLinkedAgentsData()
        {
            string strTable = m_ana.ComposeAuthorsOfLinkedAgentsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Authors of Linked Agents", strTable);
        }

        private void ExportOntologyContextCoverageData()
        {
            string strTable = m_ana.ComposeOntologyCoverageTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Ontology Context Coverage", strTable);
        }

        private void ExportArgumentationModelContextCoverageData()
        {
            string strTable = m_ana.ComposeArgumentationModelCoverageTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Context Coverage", strTable);
        }

        private void ExportAgencyModelContextCoverageData()
        {
            string strTable = m_ana.ComposeAgencyModelCoverageTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Agency Model Context Coverage", strTable);
        }

        private void ExportAggregatedContextCoverageData()
        {
            string strTable = m_ana.ComposeAggregatedCoverageTable(2);
            ServiceFacade.ExportSaveText(m_lcor, "Aggregated Context Coverage", strTable);
        }

        private void nudBeta_ValueChanged(object sender, EventArgs e)
        {
            // Only Beta is written here, followed by a UI refresh; the designer limits the spinner
            // to 0 through 10 in steps of 0.05.
            m_ana.Beta = Convert.ToDouble(nudBeta.Value);
            RefreshUI();
        }

        private void tsbuNav_Click(object sender, EventArgs e)
        {
            Element el = GetSelectedElement();
            // Corpus elements open in this page's panel. Context elements open externally through
            // a LoadedContext built from their owning embedded context. A null selection does
            // nothing.
            if (el is CorpusElement core)
            {
                RaiseNavRequested(core, base.Panel);
                return;
            }
            if (el is ContextElement cxe)
                RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner, false), cxe);
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs changes what GetSelectedElement can return, so the button state is
            // evaluated again.
            RefreshUI();
        }

        private void tabCorpus_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlThemes_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses the button's Click path, so it follows the same navigation rules
            // as the toolbar.
            tsbuNav.PerformClick();
        }

        private void tlThemes_SelectionChanged(object sender, EventArgs e)
        {
            // A new selection may or may not carry an element, so the button state is refreshed.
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
