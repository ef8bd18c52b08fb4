/*
 * Runs a denotation analysis over a loaded argumentation model and shows its results in three tree
 * lists. The first lists concepts with their referring locutions and denotations. The second lists
 * the category hierarchy with direct and accumulated counts. The third lists concepts with
 * per-term counts. SetUp must run before anything else, because it creates the analyser that every
 * handler and ShowData read. The speaker, agent and case-sensitivity controls write straight into
 * the analyser, while the toolbar toggles only filter what ShowData draws. Selecting rows drives
 * the navigate button and, for locutions and denotations, a sync request; double-clicking any tree
 * reuses that navigate button.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Denotation;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;
using Denotation = Eldevia.LogosLink.ArgumentationEngine.Denotation;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    partial class PageAnalyserDenotation : PageAnalyserArgumentationModel
    {
        /// <summary>
        /// Wraps imglsMain so DPI scaling can rescale the same images the tree lists use through
        /// StateImageList.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        /// <summary>
        /// Created in SetUp and null before it; the handlers and ShowData dereference it without
        /// checks.
        /// </summary>
        private DenotationAnalyser m_ana;

        //===============================================

        public PageAnalyserDenotation()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which is where imglsMain is created.
            m_bimglsMain = new BetterImageList(imglsMain);

            // Images are later looked up by key, using a type name, so each shown element class
            // needs an image under its class name; IndexOfKey returns -1 for a missing key,
            // leaving the row without an icon.
            UiUtils.LoadImageList_Context(m_bimglsMain);
            UiUtils.LoadImageList_Ontology(m_bimglsMain);
            UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);

            MergeToolStrip(tsMain3);

            FocusOnShown = tlDenotations;
        }

        //-----------------------------------------------

        internal override void SetUp(LoadedArgumentationModel larm)
        {
            // The lines below read m_larm rather than the larm parameter, so this base call has to
            // come first.
            SetUp(larm, "Denotation Analytics", false, false);

            AddExportCommand("Referring Denotations Data", null, ExportReferringDenotationsData);
            AddExportCommand("Category Count Data", null, ExportCategoryCountData);
            AddExportCommand("Term Count Data", null, ExportTermCountData);

            m_ana = new DenotationAnalyser(m_larm.ArgumentationModel);

            itpkSpeaker.SetUp(m_larm, true, m_larm.ArgumentationModel.Speakers);

            // Without an embedded context there are no agents to offer, so the agent picker is
            // disabled and never set up.
            if (m_larm.ArgumentationModel.EmbeddedContext is null)
            {
                itpkAgent.Enabled = false;
            }
            else
            {
                itpkAgent.SetUp(LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext, false), true, m_larm.ArgumentationModel.EmbeddedContext.Agents);
            }

            // Copies the analyser's current settings into the controls; any change handler this
            // fires writes the same value straight back.
            itpkSpeaker.SelectedItem = m_ana.Speaker;
            itpkAgent.SelectedItem = m_ana.Agent;
            chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;
        }

        //-----------------------------------------------

        protected override Analyser Analyser
        {
            get
            {
                return m_ana;
            }
        }

        //-----------------------------------------------

        protected override string GetSecondaryParametersText()
        {
            // With a single argument, Join returns just that text; the separator only matters once
            // more parameters are added.
            return string.Join("; ",
                chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive");
        }

        //-----------------------------------------------

        protected internal override void ShowData()
        {
            // Until an analysis has finished successfully, the trees keep whatever they showed
            // before.
            if (m_ana.Status != Common.AnalyserStatus.FinishedSuccess)
            {
                return;
            }

            // The toggle states are read once so all three trees are filtered the same way.
            bool bShowEmpty = tsbuShowEmpty.Checked;
            bool bShowTypes = tsbuShowTypes.Checked;
            bool bShowInstances = tsbuShowInstances.Checked;
            bool bShowNonEntities = tsbuShowNonEntities.Checked;

            // Referring denotations

            tlDenotations.BeginUpdate();
            tlDenotations.ClearNodes();

            foreach (Concept cp in UiUtils.SortOntologyElements(m_ana.Dataset.EmbeddedOntology.Concepts, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy).Cast<Concept>())
            {
                // The three kind filters overlap: a Feature counts both as a type and as a
                // non-entity, so turning off either toggle hides it. With the designer defaults
                // (types and instances on, non-entities off), Feature, Facet, Association and Link
                // are hidden.
                if (!bShowTypes && (cp is Category || cp is Feature || cp is OntologyEngine.Association))
                {
                    continue;
                }
                if (!bShowInstances && (cp is Atom || cp is Facet || cp is Link))
                {
                    continue;
                }
                if (!bShowNonEntities && (cp is Feature || cp is Facet || cp is OntologyEngine.Association || cp is Link))
                {
                    continue;
                }

                // Referring denotations for this concept, grouped by locution; an empty group
                // means the concept is unreferenced, and it is skipped unless Show empty is on.
                var drsPerLo = m_ana.ReferringDenotations[cp];
                if (!bShowEmpty && drsPerLo.Count == 0)
                {
                    continue;
                }

                // Concept rows fill all three columns, while locution and denotation rows below
                // them fill only the first, giving a concept, locution, denotation hierarchy.
                object[] arVals = [UiUtils.OntologyElementToDisplay(cp, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true), m_ana.ConceptCounts[cp].DenotationCount, m_ana.ConceptCounts[cp].LocutionCount];
                TreeListNode nodCp = tlDenotations.AppendNode(arVals, null);
                nodCp.Tag = cp;
                // The icon is chosen by the concept's runtime class name.
                nodCp.StateImageIndex = imglsMain.Images.IndexOfKey(cp.GetType().Name);

                foreach (var kvp in drsPerLo)
                {
                    TreeListNode nodLo = tlDenotations.AppendNode(new object[] { m_larm.ArgumentationModelElementToDisplay(kvp.Key) }, nodCp);
                    nodLo.Tag = kvp.Key;
                    nodLo.StateImageIndex = imglsMain.Images.IndexOfKey(nameof(Locution));

                    foreach (Denotation dn in kvp.Value)
                    {
                        TreeListNode nodDn = tlDenotations.AppendNode(new object[] { m_larm.ArgumentationModelElementToDisplay(dn) }, nodLo);
                        nodDn.Tag = dn;
                        nodDn.StateImageIndex = imglsMain.Images.IndexOfKey(nameof(Denotation));
                    }
                }
            }

            // Expanding and fitting inside BeginUpdate and EndUpdate lets the tree repaint only
            // once.
            tlDenotations.ExpandAll();
            tlDenotations.BestFitColumns();
            tlDenotations.EndUpdate();

            // Category counts

            tlCategories.BeginUpdate();
            tlCategories.ClearNodes();

            // Starts only from root categories; ShowResults_Category reaches the rest through
            // SubTypes.
            foreach (Category ca in UiUtils.SortOntologyElements(m_ana.Dataset.EmbeddedOntology.RootCategories, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy).Cast<Category>())
            {
                ShowResults_Category(ca, null, bShowEmpty);
            }

            tlCategories.ExpandAll();
            tlCategories.BestFitColumns();
            tlCategories.EndUpdate();

            // Term counts

            tlTerms.BeginUpdate();
            tlTerms.ClearNodes();

            foreach (Concept cp in UiUtils.SortConcepts(m_ana.Dataset.EmbeddedOntology.Concepts, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy))
            {
                if (!bShowTypes && (cp is Category || cp is Feature || cp is OntologyEngine.Association))
                {
                    continue;
                }
                if (!bShowInstances && (cp is Atom || cp is Facet || cp is Link))
                {
                    continue;
                }
                if (!bShowNonEntities && (cp is Feature || cp is Facet || cp is OntologyEngine.Association || cp is Link))
                {
                    continue;
                }

                // Keyed by term, each entry holding a denotation count and a locution count for
                // that term under this concept.
                var drsPerTe = m_ana.TermCounts[cp];
                if (!bShowEmpty && drsPerTe.Count == 0)
                {
                    continue;
                }

                object[] arVals = [UiUtils.OntologyElementToDisplay(cp, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true)];
                TreeListNode nodCp = tlTerms.AppendNode(arVals, null);
                nodCp.Tag = cp;
                nodCp.StateImageIndex = imglsMain.Images.IndexOfKey(cp.GetType().Name);

                // Term rows are ordered by key with the default comparer and get no state image.
                foreach (var kvp in drsPerTe.OrderBy(kvp => kvp.Key))
                {
                    TreeListNode nodCn = tlTerms.AppendNode(new object[] { kvp.Key, kvp.Value.DenotationCount, kvp.Value.LocutionCount }, nodCp);
                    nodCn.Tag = kvp.Key;
                }
            }

            tlTerms.ExpandAll();
            tlTerms.BestFitColumns();
            tlTerms.EndUpdate();
        }

        /// <summary>
        /// Appends one category row, then recurses depth-first into its sorted subtypes. Whether
        /// the row appears depends on the accumulated count, so a category with 0 direct but 3
        /// accumulated denotations is still shown with all four numbers. When a category is
        /// skipped, its subtypes are never visited. A category listed under two parents is appended
        /// under each.
        /// </summary>
        private void ShowResults_Category(Category ca, TreeListNode tlnoParent, bool bShowEmpty)
        {
            string strCa = UiUtils.CategoryToDisplay(ca, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers);

            object[] arVals;
            var (dsUnit, dsSubsumer) = m_ana.CategoryCounts[ca];
            if (dsSubsumer.DenotationCount > 0)
            {
                arVals = [strCa, dsUnit.DenotationCount, dsUnit.LocutionCount, dsSubsumer.DenotationCount, dsSubsumer.LocutionCount];
            }
            else if (bShowEmpty)
            {
                // Empty rows show only the name, leaving the count columns blank rather than
                // showing 0.
                arVals = [strCa];
            }
            else
            {
                return;
            }

            TreeListNode nodCa = tlCategories.AppendNode(arVals, tlnoParent);
            nodCa.Tag = ca;
            nodCa.StateImageIndex = imglsMain.Images.IndexOfKey(nameof(Category));

            foreach (Category ca2 in UiUtils.SortOntologyElements(ca.SubTypes, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy).Cast<Category>())
            {
                ShowResults_Category(ca2, nodCa, bShowEmpty);
            }
        }

        //-----------------------------------------------

        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            // Enabled for any selected element, though tsbuNav_Click acts only on locutions,
            // denotations and concepts.
            Element el = GetSelectedElement();
            tsbuNav.Enabled = el is not null;
        }

        //-----------------------------------------------

        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(m_bimglsMain);
        }

        //-----------------------------------------------

        private Element GetSelectedElement()
        {
            // A control on an unselected TabPage reports Visible as false, so this picks the tree
            // on the current tab.
            if (tlDenotations.Visible)
            {
                return tlDenotations.Selection.FirstOrDefault()?.Tag as Element;
            }
            if (tlCategories.Visible)
            {
                return tlCategories.Selection.FirstOrDefault()?.Tag as Category;
            }
            if (tlTerms.Visible)
            {
                // Term rows carry a plain term as Tag, so the cast yields null and navigation
                // stays disabled for them.
                return tlTerms.Selection.FirstOrDefault()?.Tag as OntologyElement;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Narrows the selection to the argumentation-model elements that can be synced; concept
        /// and category rows give null.
        /// </summary>
        private ArgumentationModelElement GetSelectedElement_Local()
        {
            Element el = GetSelectedElement();
            if (el is null)
            {
                return null;
            }

            if (el is Locution || el is Denotation)
            {
                return (ArgumentationModelElement)el;
            }
            else
            {
                return null;
            }
        }

        //-----------------------------------------------

        private void ExportReferringDenotationsData()
        {
            // Each export asks the analyser to compose its own table text and hands it to the save
            // routine under a fixed title.
            string csv = m_ana.ComposeReferringDenotationsTable();
            ServiceFacade.ExportSaveText(m_larm, "Referring Denotations", csv);
        }

        private void ExportCategoryCountData()
        {
            string csv = m_ana.ComposeCategoryCountsTable();
            ServiceFacade.ExportSaveText(m_larm, "Category Counts", csv);
        }

        private void ExportTermCountData()
        {
            string csv = m_ana.ComposeTermCountsTable();
            ServiceFacade.ExportSaveText(m_larm, "Term Counts", csv);
        }

        //-----------------------------------------------

        private void tsbuShowEmpty_Click(object sender, EventArgs e)
        {
            // Every toggle rebuilds all three trees, and because the nodes are cleared, the
            // current selection is lost.
            ShowData();
        }

        private void tsbuShowTypes_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        private void tsbuShowInstances_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        private void tsbuShowNonEntities_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        private void tsbuNav_Click(object sender, EventArgs e)
        {
            Element el = GetSelectedElement();

            if (el is Locution lo)
            {
                RaiseNavRequested(lo, Panel);
            }
            else if (el is Denotation dn)
            {
                RaiseNavRequested(dn, Panel);
            }
            else if (el is Concept cp)
            {
                // Categories are Concepts, so category rows also take this branch and navigate
                // into the concept's owning ontology.
                RaiseExternalNavRequested(LoadedOntology.FromEmbedded(cp.Owner, false), cp);
            }
        }

        //-----------------------------------------------

        private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
        {
            // These parameter handlers update the analyser and refresh controls but do not call
            // ShowData, so the trees keep their old results.
            m_ana.Speaker = (Speaker)itpkSpeaker.SelectedItem;
            RefreshUI();
        }

        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            m_ana.Agent = (Agent)itpkAgent.SelectedItem;
            RefreshUI();
        }

        private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.IsCaseSensitive = chkIsCaseSensitive.Checked;
            RefreshUI();
        }

        //-----------------------------------------------

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlDenotations_DoubleClick(object sender, EventArgs e)
        {
            // Routes double-clicks through the navigate button so both paths share one navigation
            // logic.
            tsbuNav.PerformClick();
        }

        private void tlDenotations_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Only concept rows can be grayed here; locution and denotation rows keep the default
            // color.
            if (e.Node.Tag is Concept cp && m_ana.ReferringDenotations[cp].Count == 0)
            {
                e.Appearance.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);
            }
        }

        private void tlDenotations_SelectionChanged(object sender, EventArgs e)
        {
            // Sync is requested only for locutions and denotations; RefreshUI runs for every
            // selection change.
            ArgumentationModelElement me = GetSelectedElement_Local();
            if (me is not null)
            {
                RaiseSyncRequested(me);
            }
            RefreshUI();
        }

        private void tlCategories_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlCategories_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag is Category ca)
            {
                // Uses the same accumulated count that ShowResults_Category uses to hide rows, so
                // gray rows only appear when Show empty is on.
                var (_, dsSubsumer) = m_ana.CategoryCounts[ca];
                if (dsSubsumer.DenotationCount == 0)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);
                }
            }
        }

        private void tlCategories_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlTerms_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlTerms_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Grays concept rows that have no term entries; term rows carry no Concept tag and
            // keep the default color.
            if (e.Node.Tag is Concept cp && m_ana.TermCounts[cp].Count == 0)
            {
                e.Appearance.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);
            }
        }

        private void tlTerms_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }
    }
}
