/*
 * Shows the results of a denotation analysis over a corpus in three groups (ontologies,
 * argumentation models and aggregated), each with a concept list, a by-document tree, a category
 * tree and a terms tree. SetUp adds the export commands, configures the list columns and creates
 * the DenotationAnalyser. It then syncs the case-sensitivity box and the agent picker with the
 * analyser, and from then on those two controls write their values straight into it. Once the
 * analysis has finished successfully, ShowData takes a snapshot of the four toolbar toggles as a
 * ViewOptions, builds one filtered and sorted concept set per group, and passes it to the four
 * ShowResults methods. Tab and selection changes call RefreshUI, which asks GetSelectedElement for
 * a navigable element to decide whether tsbuNav is enabled, and every double-click reuses that
 * button. The NodeCellStyle handlers grey empty rows by reading the analyser's result dictionaries
 * again on each paint.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Denotation;

#endregion

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    /// <summary>
    /// The class does not declare m_lcor, bmanMain, pupSecondaryParameters, paResults or
    /// paMainParameters, so InitializeComponent and SetUp reach these through PageAnalyserCorpus or
    /// its bases.
    /// </summary>
    internal class PageAnalyserDenotation:PageAnalyserCorpus
    {
        #region Construct

        /// <summary>
        /// Only builds controls and images. No analyser exists until SetUp runs, so nothing here
        /// may touch m_ana.
        /// </summary>
        public PageAnalyserDenotation()
            :base()
        {
            // Must come first because it creates imglsMain, the column headers and the list views
            // that the following lines configure.
            InitializeComponent();

            // The wrapper is kept in a field so ProcessDpiScaling can rescale the same image list.
            // Node images are looked up by key in it later.
            m_bimglsMain = new BetterImageList(imglsMain);
            // Together the three image sets must provide every key that is looked up later:
            // "Default", each concept type name, "Category" and "Document". A key missing from all
            // of them yields index -1 and no image.
            UiUtils.LoadImageList_Common(m_bimglsMain);
            UiUtils.LoadImageList_Ontology(m_bimglsMain);
            UiUtils.LoadImageList_Corpus(m_bimglsMain);

            // tsMain4 is invisible in the designer, so its buttons reach the user only through
            // this merge.
            MergeToolStrip(tsMain4);

            // colums
            chOntologiesConceptKey.Width = UiUtils.ColumnWidth_Key;
            // Key and identifier widths come from shared UiUtils constants. Text, abstraction and
            // count columns get fixed pixel widths, and the same five widths are repeated for each
            // of the three concept lists.
            chOntologiesConceptIdentifier.Width = UiUtils.ColumnWidth_Identifier;
            chOntologiesConceptText.Width = 150;
            chOntologiesConceptAbstraction.Width = 150;
            chOntologiesConceptCount.Width = 75;

            // Same widths as the ontology list, so switching tabs keeps the columns aligned.
            chArgumentationModelsConceptKey.Width = UiUtils.ColumnWidth_Key;
            chArgumentationModelsConceptIdentifier.Width = UiUtils.ColumnWidth_Identifier;
            chArgumentationModelsConceptText.Width = 150;
            chArgumentationModelsConceptAbstraction.Width = 150;
            chArgumentationModelsConceptCount.Width = 75;

            // The aggregated list gets the same five widths as the other two.
            chAggregatedConceptKey.Width = UiUtils.ColumnWidth_Key;
            chAggregatedConceptIdentifier.Width = UiUtils.ColumnWidth_Identifier;
            chAggregatedConceptText.Width = 150;
            chAggregatedConceptAbstraction.Width = 150;
            chAggregatedConceptCount.Width = 75;

            // The ontology concept list receives focus when the page is first shown.
            FocusOnShown = lvOntologiesConcepts;
        }

        #endregion

        #region Analysis

        /// <summary>
        /// m_cxCurrent records the context the agent picker was last built from.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        /// <summary>
        /// Assigned in SetUp. ShowData, the export methods and the control handlers dereference it
        /// without a null check, so they are only valid after SetUp.
        /// </summary>
        DenotationAnalyser m_ana;
        /// <summary>
        /// Compared by reference with the analyser's ReferenceContext and never reset. A switch
        /// from one context to another and back rebuilds the picker each time.
        /// </summary>
        ContextEngine.Context m_cxCurrent = null;

        #endregion

        #region Setting up

        /// <summary>
        /// The order matters here. The analyser must exist before chkIsCaseSensitive.Checked is
        /// assigned, because that assignment raises CheckedChanged, which writes into m_ana and
        /// calls RefreshUI. ReloadEnvironmentInfo comes last so that it sees the new analyser.
        /// </summary>
        internal override void SetUp(LoadedCorpus lcor)
        {
            // The base overload stores the loaded corpus in m_lcor, which the list and tree
            // builders later use to display documents.
            SetUp(lcor, "Denotation Analytics", false, false);

            { // export functionality
                // Each export group writes tables composed by the analyser from its full results.
                // The view filters do not apply to exports.
                var tsmi = AddExportCommandGroup("Ontologies", null);
                // Each command holds a delegate to one export method. The group item returned
                // above becomes the parent menu, so the four commands appear as a submenu under
                // "Ontologies".
                AddExportCommand("Concept Count Data Overall", null, ExportOntologyConceptCountDataOverall, tsmi);
                AddExportCommand("Concept Count Data by Document", null, ExportOntologyConceptCountDataByDocument, tsmi);
                AddExportCommand("Category Count Data", null, ExportOntologyCategoryCountData, tsmi);
                AddExportCommand("Term Count Data", null, ExportOntologyTermCountData, tsmi);
            }
            {
                // Same four exports for argumentation models, in their own submenu.
                var tsmi = AddExportCommandGroup("Argumentation Models", null);
                AddExportCommand("Concept Count Data Overall", null, ExportArgumentationModelConceptCountDataOverall, tsmi);
                AddExportCommand("Concept Count Data by Document", null, ExportArgumentationModelConceptCountDataByDocument, tsmi);
                AddExportCommand("Category Count Data", null, ExportArgumentationModelCategoryCountData, tsmi);
                AddExportCommand("Term Count Data", null, ExportArgumentationModelTermCountData, tsmi);
            }
            {
                // The aggregated group labels its first command without "Overall", but it still
                // calls the overall export method.
                var tsmi = AddExportCommandGroup("Aggregated", null);
                AddExportCommand("Concept Count Data", null, ExportAggregatedConceptCountDataOverall, tsmi);
                AddExportCommand("Concept Count Data by Document", null, ExportAggregatedConceptCountDataByDocument, tsmi);
                AddExportCommand("Category Count Data", null, ExportAggregatedCategoryCountData, tsmi);
                AddExportCommand("Term Count Data", null, ExportAggregatedTermCountData, tsmi);
            }

            // list views

            lvOntologiesConcepts.PrepareForEntities(
                null,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "Default" : tu.Item1.Type.ToString())),
                null,
                (((ConceptReference, DenotationRecord) tu) => UiUtils.GetForeColorEnabled(tu.Item2.DenotationCount > 0))); // textfunc, iconfunc, colorfunc

            // Every concept list uses the same setup. The row image key is "Default" for a null
            // reference and the concept type name otherwise, and rows with a count of 0 are drawn
            // in the disabled colour.
            lvOntologiesConcepts.SetColumnDetails(
                chOntologiesConceptKey,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "(unknown)" : tu.Item1.BaseConcept.Key)),
                ((ConceptReference, DenotationRecord) tu) => (IComparable)(tu.Item1.BaseConcept?.Id ?? 0),
                true,
                false);

            // The ShowIdentifiers setting is read once here. A later change in the settings does
            // not reach this column until SetUp runs again.
            lvOntologiesConcepts.SetColumnDetails(
                chOntologiesConceptIdentifier,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "" : tu.Item1.BaseConcept.Identifier)), null,
                ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers,
                false);

            // A null reference shows an empty text. The Key column shows "(unknown)" instead, so
            // the row is still identifiable.
            lvOntologiesConcepts.SetColumnDetails(
                chOntologiesConceptText,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "" : tu.Item1.BaseConcept.SimpleText)), null,
                true,
                false);

            // Abstraction is read from the reference itself, not its base concept, so it is filled
            // even for a null reference. A null sort function is passed, as for the identifier and
            // text columns.
            lvOntologiesConcepts.SetColumnDetails(
                chOntologiesConceptAbstraction,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.AbstractionPathText)), null,
                true,
                false);

            // The count is shown as formatted text but sorted by its integer value, so 10 sorts
            // after 9.
            lvOntologiesConcepts.SetColumnDetails(
                chOntologiesConceptCount,
                (((ConceptReference, DenotationRecord) tu) => (DataConversion.Int32ToTextCount(tu.Item2.DenotationCount))),
                ((ConceptReference, DenotationRecord) tu) => (IComparable)tu.Item2.DenotationCount,
                true,
                false);

            // Same setup as the ontology list, so the argumentation-model list renders and sorts
            // the same way.
            lvArgumentationModelsConcepts.PrepareForEntities(
                null,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "Default" : tu.Item1.Type.ToString())),
                null,
                (((ConceptReference, DenotationRecord) tu) => UiUtils.GetForeColorEnabled(tu.Item2.DenotationCount > 0))); // textfunc, iconfunc, colorfunc

            // Key sorting uses the concept Id, and a missing base concept sorts as Id 0, so such
            // rows group together at one end rather than by their "(unknown)" text.
            lvArgumentationModelsConcepts.SetColumnDetails(
                chArgumentationModelsConceptKey,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "(unknown)" : tu.Item1.BaseConcept.Key)),
                ((ConceptReference, DenotationRecord) tu) => (IComparable)(tu.Item1.BaseConcept?.Id ?? 0),
                true,
                false);

            // Visibility of this column follows the ontology ShowIdentifiers setting, read once
            // here just like the ontology list's identifier column.
            lvArgumentationModelsConcepts.SetColumnDetails(
                chArgumentationModelsConceptIdentifier,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "" : tu.Item1.BaseConcept.Identifier)), null,
                ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers,
                false);

            // Text column, blank for a null reference.
            lvArgumentationModelsConcepts.SetColumnDetails(
                chArgumentationModelsConceptText,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "" : tu.Item1.BaseConcept.SimpleText)), null,
                true,
                false);

            // Abstraction path column, taken from the reference as in the ontology list.
            lvArgumentationModelsConcepts.SetColumnDetails(
                chArgumentationModelsConceptAbstraction,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.AbstractionPathText)), null,
                true,
                false);

            // Shown formatted and sorted by the raw integer, as in the ontology list.
            lvArgumentationModelsConcepts.SetColumnDetails(
                chArgumentationModelsConceptCount,
                (((ConceptReference, DenotationRecord) tu) => (DataConversion.Int32ToTextCount(tu.Item2.DenotationCount))),
                ((ConceptReference, DenotationRecord) tu) => (IComparable)tu.Item2.DenotationCount,
                true,
                false);

            // Same setup again for the aggregated list.
            lvAggregatedConcepts.PrepareForEntities(
                null,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "Default" : tu.Item1.Type.ToString())),
                null,
                (((ConceptReference, DenotationRecord) tu) => UiUtils.GetForeColorEnabled(tu.Item2.DenotationCount > 0))); // textfunc, iconfunc, colorfunc

            // The aggregated list repeats the key column setup, so the three lists sort
            // identically by Id.
            lvAggregatedConcepts.SetColumnDetails(
                chAggregatedConceptKey,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "(unknown)" : tu.Item1.BaseConcept.Key)),
                ((ConceptReference, DenotationRecord) tu) => (IComparable)(tu.Item1.BaseConcept?.Id ?? 0),
                true,
                false);

            // Identifier visibility again follows the ontology ShowIdentifiers setting.
            lvAggregatedConcepts.SetColumnDetails(
                chAggregatedConceptIdentifier,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "" : tu.Item1.BaseConcept.Identifier)), null,
                ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers,
                false);

            // Text column, blank for a null reference.
            lvAggregatedConcepts.SetColumnDetails(
                chAggregatedConceptText,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.IsNull ? "" : tu.Item1.BaseConcept.SimpleText)), null,
                true,
                false);

            // Abstraction column, read from the reference itself.
            lvAggregatedConcepts.SetColumnDetails(
                chAggregatedConceptAbstraction,
                (((ConceptReference, DenotationRecord) tu) => (tu.Item1.AbstractionPathText)), null,
                true,
                false);

            // Count column, sorted by the integer value.
            lvAggregatedConcepts.SetColumnDetails(
                chAggregatedConceptCount,
                (((ConceptReference, DenotationRecord) tu) => (DataConversion.Int32ToTextCount(tu.Item2.DenotationCount))),
                ((ConceptReference, DenotationRecord) tu) => (IComparable)tu.Item2.DenotationCount,
                true,
                false);

            // analysis

            m_ana = new DenotationAnalyser(m_lcor.Corpus);

            // The checkbox starts from the analyser's own setting so the two agree before the
            // first run.
            chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;

            // reset view
            laOntologyCount.Text = string.Empty;
            // Only two count labels exist, one for each model group. They stay empty until
            // ShowData runs on a finished analysis.
            laArgumentationModelCount.Text = string.Empty;

            // Called only after m_ana is assigned, so the null guard in the override passes and
            // the agent picker is built for the analyser's reference context.
            ReloadEnvironmentInfo();
        }

        /// <summary>
        /// Keeps the agent picker in step with the analyser's reference context. The picker is
        /// rebuilt only on a context change, while its enabled state and selection are refreshed on
        /// every call.
        /// </summary>
        protected override void ReloadEnvironmentInfo()
        {
            // The base reload runs first, before this override reads the analyser's reference
            // context.
            base.ReloadEnvironmentInfo();

            // m_ana is assigned only in SetUp, so calls before that have no analyser to reflect.
            if (m_ana == null)
                return;

            { // reference environment
                // The picker is rebuilt only when the analyser's reference context differs from
                // the one it was last built for, so a plain reload keeps the agent list. Enabled
                // state and selection are still refreshed on every call.
                if (m_ana.ReferenceContext != null && m_ana.ReferenceContext != m_cxCurrent)
                {
                    // Recorded before the picker is rebuilt, so the next call compares against
                    // this context.
                    m_cxCurrent = m_ana.ReferenceContext;

                    // The picker lists the agents of the reference context. Its designer NullText
                    // "(all agents)" is what the user sees when no agent is selected.
                    itpkAgent.SetUp(
                        LoadedContext.FromEmbedded(m_ana.ReferenceContext, false),
                        true,
                        m_ana.ReferenceContext.Agents);
                }
                // The picker is disabled when the analyser has no reference context. Its selection
                // always mirrors the analyser's agent.
                itpkAgent.Enabled = !(m_ana.ReferenceContext == null);
                // With no reference context, m_ana.Agent is still written into the disabled
                // picker, so a cleared agent shows as "(all agents)".
                itpkAgent.SelectedItem = m_ana.Agent;
            }
        }

        /// <summary>
        /// Returns null before SetUp, like the field it exposes.
        /// </summary>
        protected override Analyser Analyser => m_ana;

        #endregion

        #region Reading secondary parameters

        /// <summary>
        /// Joined with "; " so further secondary parameters can be added as extra arguments. A
        /// single entry is returned unchanged.
        /// </summary>
        protected override string GetSecondaryParametersText()
        {
            // The checkbox is read rather than the analyser. The two agree because CheckedChanged
            // copies every change into m_ana.IsCaseSensitive.
            return String.Join(
                "; ",
                chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive");
        }

        #endregion

        #region Showing

        /// <summary>
        /// Runs after an analysis completes and again on each toolbar toggle click. Every view is
        /// cleared and rebuilt from the analyser's stored results, so repeated calls never
        /// duplicate rows.
        /// </summary>
        protected internal override void ShowData()
        {
            // The base class runs its own display step first. The status check below then decides
            // whether this page has results to show.
            base.ShowData();

            // Results are read only once the analyser has finalized. Before that the views keep
            // their previous content.
            if (m_ana.Status != Common.AnalyserStatus.FinishedSuccess)
                return;

            // display options
            var vop = new ViewOptions(tsbuShowEmpty.Checked, tsbuShowTypes.Checked, tsbuShowInstances.Checked, tsbuShowNonEntities.Checked);

            // ontologies

            var conrsOntology = GetConceptReferencesToDisplay(m_ana.OntologyConceptCountsOverall.Keys, vop);
            // The aggregated tab has no count label, so only the two model groups show a count.
            laOntologyCount.Text = DataConversion.Int32ToTextCount(m_ana.OntologyCount);

            // overall
            ShowResults_ConceptCounts(conrsOntology, m_ana.OntologyConceptCountsOverall, lvOntologiesConcepts, vop);

            // by document
            ShowResults_ByDocumentCounts(conrsOntology, m_ana.OntologyConceptCountsByDocument, tlOntologiesByDocument, vop);

            // categories
            ShowResults_Categories(m_ana.OntologyCategoryCounts, tlOntologiesCategories, vop);

            // terms
            ShowResults_Terms(conrsOntology, m_ana.OntologyTermCounts, tlOntologiesTerms, vop);

            // argumentation model

            var conrsArgumentationModel = GetConceptReferencesToDisplay(m_ana.ArgumentationModelConceptCountsOverall.Keys, vop);
            // Count label for the argumentation model group, filled right after that group's
            // concept set is built.
            laArgumentationModelCount.Text = DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);

            // overall
            ShowResults_ConceptCounts(conrsArgumentationModel, m_ana.ArgumentationModelConceptCountsOverall, lvArgumentationModelsConcepts, vop);

            // by document
            ShowResults_ByDocumentCounts(conrsArgumentationModel, m_ana.ArgumentationModelConceptCountsByDocument, tlArgumentationModelsByDocument, vop);

            // categories
            ShowResults_Categories(m_ana.ArgumentationModelCategoryCounts, tlArgumentationModelsCategories, vop);

            // terms
            ShowResults_Terms(conrsArgumentationModel, m_ana.ArgumentationModelTermCounts, tlArgumentationModelsTerms, vop);

            // aggregated

            var conrsAggregated = GetConceptReferencesToDisplay(m_ana.AggregatedConceptCountsOverall.Keys, vop);

            // concepts
            ShowResults_ConceptCounts(conrsAggregated, m_ana.AggregatedConceptCountsOverall, lvAggregatedConcepts, vop);

            // by document
            ShowResults_ByDocumentCounts(conrsAggregated, m_ana.AggregatedConceptCountsByDocument, tlAggregatedByDocument, vop);

            // categories
            ShowResults_Categories(m_ana.AggregatedCategoryCounts, tlAggregatedCategories, vop);

            // terms
            ShowResults_Terms(conrsAggregated, m_ana.AggregatedTermCounts, tlAggregatedTerms, vop);
        }

        /// <summary>
        /// Builds the set of concepts that all views of one model iterate. It is the union of the
        /// analysed references and every concept of the reference ontology, with the type filters
        /// applied to both. A concept is dropped if any active filter excludes it. For example, a
        /// Feature appears only when both ShowTypes and ShowNonEntities are on.
        /// </summary>
        private IEnumerable<ConceptReference> GetConceptReferencesToDisplay(IEnumerable<ConceptReference> conrs, ViewOptions vop)
        {
            // Duplicates from either source collapse here. Insertion order does not matter,
            // because the final sort sets the display order.
            var hshConrsToDisplay = new HashSet<ConceptReference>();

            { // analysed concept referenced
                // This part filters on the referenced concept's runtime class, like the loop below.
                // The two lists must be kept in step.
                foreach (var conr in conrs)
                {
                    // Types are Category, Feature and Association. With the designer defaults
                    // (types and instances on, non-entities off), Categories and Atoms are kept,
                    // while Features, Associations, Facets and Links are dropped.
                    if (!vop.ShowTypes)
                    {
                        if (conr.BaseConcept is Category)
                            continue;
                        if (conr.BaseConcept is Feature)
                            continue;
                        if (conr.BaseConcept is Association)
                            continue;
                    }
                    // Instances are Atom, Facet and Link, so turning ShowInstances off removes all
                    // three even when ShowNonEntities is on.
                    if (!vop.ShowInstances)
                    {
                        if (conr.BaseConcept is Atom)
                            continue;
                        if (conr.BaseConcept is Facet)
                            continue;
                        if (conr.BaseConcept is Link)
                            continue;
                    }
                    // Non-entities are Feature, Association, Facet and Link. Each of them also
                    // belongs to the type or the instance group, so it stays only when both of its
                    // toggles are on.
                    if (!vop.ShowNonEntities)
                    {
                        // Feature and Association were already tested under ShowTypes. They are
                        // tested again here because this block runs independently of that one.
                        if (conr.BaseConcept is Feature)
                            continue;
                        if (conr.BaseConcept is Association)
                            continue;
                        if (conr.BaseConcept is Facet)
                            continue;
                        if (conr.BaseConcept is Link)
                            continue;
                    }
                    // Reached only when no active filter matched. A reference whose base concept
                    // is none of the six checked classes, or is null, is always added.
                    hshConrsToDisplay.Add(conr);
                }
            }

            { // concepts without denotations
                // Every ontology concept that passes the filters is added, whether or not it was
                // denoted. The concept and by-document views still skip those without a data
                // entry.
                foreach (var co in m_ana.ReferenceOntology.Concepts)
                {
                    // Same three type classes as in the loop above, tested on the ontology concept
                    // itself rather than on a reference's base concept.
                    if (!vop.ShowTypes && (co is Category || co is Feature || co is Association))
                        continue;

                    // Same three instance classes as above.
                    if (!vop.ShowInstances && (co is Atom || co is Facet || co is Link))
                        continue;

                    // Same four non-entity classes as above. A change to any of these lists must
                    // be mirrored in the first loop.
                    if (!vop.ShowNonEntities && (co is Feature || co is Facet || co is Association || co is Link))
                        continue;

                    // Wraps the ontology concept as a reference so it can be compared with the
                    // analysed keys in the set and later used as a key into the result
                    // dictionaries.
                    ConceptReference conr = m_ana.ReferenceOntology.GetConceptReferenceFor(co, true);

                    // ConceptReference equality decides whether an ontology concept is already
                    // present from the analysis, so no reference is listed twice.
                    if (!hshConrsToDisplay.Contains(conr))
                        hshConrsToDisplay.Add(conr);
                }
            }

            // Every view of one model shares this order, taken from the ViewBy setting.
            return UiUtils.SortConceptReferences(hshConrsToDisplay, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy);
        }

        /// <summary>
        /// Fills a concept list from the sorted concept set. Each row is a (ConceptReference,
        /// DenotationRecord) tuple, the same shape that the PrepareForEntities and SetColumnDetails
        /// lambdas and GetSelectedConceptReference expect.
        /// </summary>
        private void ShowResults_ConceptCounts(IEnumerable<ConceptReference> conrs, IReadOnlyDictionary<ConceptReference, DenotationRecord> dicData, BetterListView lv, ViewOptions vop)
        {
            // Suspends redrawing while the list is cleared and refilled, so the list is painted
            // once at the end.
            lv.BeginUpdate();
            // Removes the rows from the previous ShowData call.
            lv.ClearEntities();

            foreach (var conr in conrs)
            {
                // References without an entry in the data are skipped even when ShowEmpty is on.
                // ShowEmpty only reveals entries the analyser recorded with a count of 0.
                var drec = dicData.GetValueOrDefault(conr);
                // A null record means the concept came only from the reference ontology and has no
                // entry in the analysed data.
                if (drec == null)
                    continue;

                // Rows recorded with a count of 0 are hidden unless ShowEmpty is on.
                if (!vop.ShowEmpty && drec.DenotationCount == 0)
                    continue;
                
                // The tuple is stored as the row's entity. Any change to its shape must be made in
                // the SetUp lambdas and the selection helper too.
                lv.AddEntity((conr, drec));
            }

            // Ends the update begun at the top, so the filled list is drawn once.
            lv.EndUpdate();
        }

        /// <summary>
        /// One parent node per concept carries the total over all documents. Its children are only
        /// the documents with a count above 0. For example, counts of 2, 0 and 5 in three documents
        /// give a parent of 7 with two children.
        /// </summary>
        private void ShowResults_ByDocumentCounts(IEnumerable<ConceptReference> conrs, CrossTable<ConceptReference, Document, DenotationRecord> xtData, TreeList tl, ViewOptions vop)
        {
            // Same rebuild pattern as the concept list: suspend redrawing, clear, append, then end
            // the update.
            tl.BeginUpdate();
            // Removes the nodes from the previous ShowData call.
            tl.ClearNodes();

            foreach (var conr in conrs)
            {
                // Concepts added from the ontology without any analysed row are skipped here, even
                // with ShowEmpty on.
                if (!xtData.ContainsRowKey(conr))
                    continue;

                // The slice maps each document to this concept's record in it. The NodeCellStyle
                // handlers take the same slice again to decide greying.
                var dicRecordsByDocument = xtData.SliceRow(conr);

                // Enumerable.Sum over int throws OverflowException if the total exceeds
                // Int32.MaxValue.
                int nDenotationCountOverall = dicRecordsByDocument.Values.Sum(dr => dr.DenotationCount);

                // With ShowEmpty off, a concept whose documents all count 0 gets no node. With it
                // on, the concept shows its total of 0 and no document children.
                if (!vop.ShowEmpty && nDenotationCountOverall == 0)
                    continue;

                // The two values fill the designer columns for concept and document and for the
                // denotation count, which are formatted as "N0".
                var tlnoParent = tl.AppendNode(new object[] { UiUtils.ConceptReferenceToDisplay(conr, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true), nDenotationCountOverall }, null);
                // The concept reference tag is what GetSelectedConceptReferenceOrDocument turns
                // into its base concept and what the NodeCellStyle handlers match.
                tlnoParent.Tag = conr;
                // Image keys must match names loaded into the image list in the constructor
                // ("Default" or the type name). An unknown key gives index -1, and the node shows
                // no image.
                tlnoParent.StateImageIndex = imglsMain.Images.IndexOfKey(conr.IsNull ? "Default" : conr.Type.ToString());

                // Documents are ordered by the default comparer of Document.
                foreach (var kvp in dicRecordsByDocument.Where(kvp => kvp.Value.DenotationCount > 0).OrderBy(kvp => kvp.Key))
                {
                    // Only documents with a count above 0 reach this point, so every child shows a
                    // positive count.
                    var doc = kvp.Key;
                    int n = kvp.Value.DenotationCount;

                    var tln = tl.AppendNode(new object[] { m_lcor.CorpusElementToDisplay(doc), n }, tlnoParent);
                    // The document tag lets the selection helper return the document itself as the
                    // navigation target.
                    tln.Tag = doc;
                    // Every document child uses the single "Document" image key.
                    tln.StateImageIndex = imglsMain.Images.IndexOfKey("Document");
                }
            }

            // Expanding and fitting columns happen before EndUpdate so the tree is redrawn once.
            tl.ExpandAll();
            // Column widths are fitted after all nodes exist, so they account for the longest
            // concept and document texts.
            tl.BestFitColumns();
            // Ends the update begun at the top of the method.
            tl.EndUpdate();
        }

        /// <summary>
        /// The tree follows the reference ontology's category hierarchy from its roots, not the
        /// keys of dicData. Siblings use the ViewBy order.
        /// </summary>
        private void ShowResults_Categories(IReadOnlyDictionary<Category, (DenotationRecord, DenotationRecord)> dicData, TreeList tl, ViewOptions vop)
        {
            // Same rebuild pattern as the other trees.
            tl.BeginUpdate();
            tl.ClearNodes();

            // Cast<Category> turns the sorted sequence back into categories. An element of any
            // other type would throw InvalidCastException.
            foreach (var root in UiUtils.SortOntologyElements(m_ana.ReferenceOntology.RootCategories, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy).Cast<Category>())
            {
                // A null parent makes each root category a root node, and the recursion builds its
                // subtree.
                ShowResults_Category(root, dicData, tl, null, vop);
            }

            tl.ExpandAll();
            // Fitting runs after the whole category hierarchy is appended.
            tl.BestFitColumns();
            tl.EndUpdate();
        }

        /// <summary>
        /// Adds one category node and recurses into its subtypes. A category missing from dicData,
        /// or hidden because it is empty, drops its whole subtree, since the return comes before
        /// the recursion.
        /// </summary>
        private void ShowResults_Category(Category ca, IReadOnlyDictionary<Category, (DenotationRecord, DenotationRecord)> dicData, TreeList tl, TreeListNode tlnoParent, ViewOptions vop)
        {
            (var drecDirect, var drecAccumulated) = dicData.GetValueOrDefault(ca);
            // For a missing key, GetValueOrDefault yields the default tuple (null, null), so
            // drecDirect is null and the category is left out together with its subtree.
            if (drecDirect == null)
                return;

            // The category text honours the ontology ShowIdentifiers setting, like the concept
            // texts in the other trees.
            string sCategory = UiUtils.CategoryToDisplay(ca, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers);

            // Holds the column values for this node, and it has one or three entries depending on
            // the accumulated count.
            object[] roCounts;
            // The three values fill the category, direct count and accumulated count columns. An
            // empty category shown with ShowEmpty gets only its name, so both count cells stay
            // blank rather than showing 0.
            if (drecAccumulated.DenotationCount > 0)
                roCounts = [sCategory, drecDirect.DenotationCount, drecAccumulated.DenotationCount];
            else
            {
                // With ShowEmpty off, an empty category returns before its subtypes are visited.
                // Since an accumulated count of 0 appears to include the subtypes, none of them
                // would have been shown either.
                if (!vop.ShowEmpty)
                    return;

                // A single value fills only the category column, which leaves both count cells
                // null.
                roCounts = [sCategory];
            }

            // A null parent makes a root node, otherwise the node becomes a child of the category
            // above.
            var tlnoCategory = tl.AppendNode(roCounts, tlnoParent);
            // The category tag is read by GetSelectedCategory for navigation and by the categories
            // NodeCellStyle handlers.
            tlnoCategory.Tag = ca;
            // Every category node uses the single "Category" image key.
            tlnoCategory.StateImageIndex = imglsMain.Images.IndexOfKey("Category");

            // Subtypes are sorted with the same ViewBy order as the roots. The recursion goes as
            // deep as the category hierarchy.
            foreach (var saub in UiUtils.SortOntologyElements(ca.SubTypes, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy).Cast<Category>())
            {
                // Each subtype becomes a child of this category's node and is filtered by the same
                // rules.
                ShowResults_Category(saub, dicData, tl, tlnoCategory, vop);
            }
        }

        /// <summary>
        /// One node per concept with its terms beneath, ordered by the term string. Concepts whose
        /// term dictionary is empty appear only with ShowEmpty, and then have no children.
        /// </summary>
        private void ShowResults_Terms(IEnumerable<ConceptReference> conrs, IReadOnlyDictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>> dicData, TreeList tl, ViewOptions vop)
        {
            // Same rebuild pattern as the other trees.
            tl.BeginUpdate();
            tl.ClearNodes();

            // Iterates the same filtered and sorted concept set as the other views of this group,
            // so concept order matches across tabs.
            foreach (var conr in conrs)
            {
                // A null result means the concept has no entry in the term data at all.
                IReadOnlyDictionary<string, DenotationRecord> dicConceptDenotationCounts = dicData.GetValueOrDefault(conr);
                // Such concepts are skipped even with ShowEmpty on.
                if (dicConceptDenotationCounts == null)
                    continue;

                // An empty but present dictionary counts as empty. With ShowEmpty off the concept
                // is dropped, and with it on the concept appears without children.
                if (!vop.ShowEmpty && dicConceptDenotationCounts.Count == 0)
                    continue;

                // A concept node carries only its display text, so its count cell stays blank.
                // Counts appear on the term children.
                var tlnoConcept = tl.AppendNode(new object[] { UiUtils.ConceptReferenceToDisplay(conr, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true) }, null);
                tlnoConcept.Tag = conr;
                // Concept image key: "Default" for a null reference, otherwise the concept type
                // name.
                tlnoConcept.StateImageIndex = imglsMain.Images.IndexOfKey(conr.IsNull ? "Default" : conr.Type.ToString());

                // OrderBy on the term string uses the default string comparer, which compares by
                // the current culture.
                foreach (var kvpTerm in dicConceptDenotationCounts.OrderBy(kvp => kvp.Key))
                {
                    // The term text goes in the first column and its denotation count in the
                    // second.
                    var tlnoTerm = tl.AppendNode(new object[] { kvpTerm.Key, kvpTerm.Value.DenotationCount }, tlnoConcept);
                    // The term node's tag is the term string. The selection helpers read it with
                    // "as", so a selected term yields null and navigation stays disabled.
                    tlnoTerm.Tag = kvpTerm.Key;
                }
            }

            // Expanding shows every term under its concept without further clicks.
            tl.ExpandAll();
            tl.BestFitColumns();
            // Ends the update begun at the top of the method.
            tl.EndUpdate();
        }

        #endregion

        #region Command handling

        /// <summary>
        /// Navigation availability depends on the current tab and the selection within it, so every
        /// tab and selection change calls this.
        /// </summary>
        protected internal override void RefreshUI()
        {
            // The base refresh runs first, then the navigation button is updated for the current
            // tab and selection.
            base.RefreshUI();

            // navigation
            tsbuNav.Enabled = GetSelectedElement() != null;
        }

        /// <summary>
        /// Extends the base DPI handling with this page's own image list.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            // The base class scales its own controls first.
            base.ProcessDpiScaling(dpisc);

            // image lists
            dpisc.ScaleImageList(m_bimglsMain);
        }

        /// <summary>
        /// Reads the (ConceptReference, DenotationRecord) tuple stored by ShowResults_ConceptCounts
        /// and returns only the reference.
        /// </summary>
        private static ConceptReference GetSelectedConceptReference(BetterListView lv)
        {
            // A null reference here means no navigation target. Callers apply ?. to its base
            // concept.
            return lv.GetSelectedEntity<(ConceptReference, DenotationRecord)>().Item1;
        }

        /// <summary>
        /// Used for the by-document trees, whose parent nodes carry concept references and child
        /// nodes carry documents.
        /// </summary>
        private Element GetSelectedConceptReferenceOrDocument(TreeList tl)
        {
            // Only the first selected node counts.
            var tlnoSelected = tl.Selection.FirstOrDefault();

            // Covers both an empty selection and a node without a tag.
            if (tlnoSelected?.Tag == null)
                return null;
            
            // Only ShowResults_ByDocumentCounts sets these tags: concept references on parents,
            // documents on children. Any other tag type throws, so a new node kind here needs its
            // own case.
            return tlnoSelected.Tag switch
            {
                ConceptReference conr => conr.BaseConcept,
                Document doc => doc,
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("node tag", tlnoSelected.Tag.GetType()),
            };
        }

        /// <summary>
        /// Used for the category trees.
        /// </summary>
        private static Category GetSelectedCategory(TreeList tl)
        {
            // Only the first selected node counts.
            var tlnoSelected = tl.Selection.FirstOrDefault();
            // Only category nodes carry a Category tag. Any other selection yields null.
            return tlnoSelected?.Tag as Category;
        }

        /// <summary>
        /// Used for the terms trees.
        /// </summary>
        private static ConceptReference GetSelectedConceptReference(TreeList tl)
        {
            // Only the first selected node counts.
            var tlnoSelected = tl.Selection.FirstOrDefault();
            // Term rows carry strings, so only concept rows yield a reference here.
            return tlnoSelected?.Tag as ConceptReference;
        }

        /// <summary>
        /// Maps the visible tab and sub-tab to the selected element, or null when nothing navigable
        /// is selected. The case strings must equal the designer Name values of the tab pages. A
        /// renamed page, or no selected tab, reaches a default arm and throws.
        /// </summary>
        private Element GetSelectedElement()
        {
            // A null name, when no tab is selected, falls through to the outer default arm.
            string sSelectedTabName = tabMain.SelectedTab?.Name;

            // The outer switch picks the model group, and each inner switch picks the view within
            // it. For example, "tapAggregated" with "tapAggregatedTerms" returns the base concept
            // of the selected concept node in tlAggregatedTerms.
            return sSelectedTabName switch
            {
                "tapOntologies"
                    => tabOntologies.SelectedTab?.Name switch
                    {
                        "tapOntologiesConcepts" => GetSelectedConceptReference(lvOntologiesConcepts)?.BaseConcept,
                        "tapOntologiesByDocument" => GetSelectedConceptReferenceOrDocument(tlOntologiesByDocument),
                        "tapOntologiesCategories" => GetSelectedCategory(tlOntologiesCategories),
                        "tapOntologiesTerms" => GetSelectedConceptReference(tlOntologiesTerms)?.BaseConcept,
                        _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabOntologies.SelectedTab?.Name),
                    },
                "tapArgumentationModels"
                    => tabArgumentationModels.SelectedTab?.Name switch
                    {
                        "tapArgumentationModelsConcepts" => GetSelectedConceptReference(lvArgumentationModelsConcepts)?.BaseConcept,
                        "tapArgumentationModelsByDocument" => GetSelectedConceptReferenceOrDocument(tlArgumentationModelsByDocument),
                        "tapArgumentationModelsCategories" => GetSelectedCategory(tlArgumentationModelsCategories),
                        "tapArgumentationModelsTerms" => GetSelectedConceptReference(tlArgumentationModelsTerms)?.BaseConcept,
                        _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabArgumentationModels.SelectedTab?.Name),
                    },
                "tapAggregated"
                    => tabAggregated.SelectedTab?.Name switch
                    {
                        "tapAggregatedConcepts" => GetSelectedConceptReference(lvAggregatedConcepts)?.BaseConcept,
                        "tapAggregatedByDocument" => GetSelectedConceptReferenceOrDocument(tlAggregatedByDocument),
                        "tapAggregatedCategories" => GetSelectedCategory(tlAggregatedCategories),
                        "tapAggregatedTerms" => GetSelectedConceptReference(tlAggregatedTerms)?.BaseConcept,
                        _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabAggregated.SelectedTab?.Name),
                    },
                _ => throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name),
            };
        }

        #endregion

        #region Export

        /// <summary>
        /// A snapshot of the four toolbar toggles, taken once per ShowData so that all twelve views
        /// filter with the same values.
        /// </summary>
        private readonly struct ViewOptions(bool bShowEmpty, bool bShowTypes, bool bShowInstances, bool bShowNonEntities)
        {
            /// <summary>
            /// The primary constructor parameters are captured, so each property returns the value
            /// passed when ShowData built the snapshot.
            /// </summary>
            internal bool ShowEmpty => bShowEmpty;

            /// <summary>
            /// Read by GetConceptReferencesToDisplay to keep or drop Category, Feature and
            /// Association.
            /// </summary>
            internal bool ShowTypes => bShowTypes;

            /// <summary>
            /// Read by GetConceptReferencesToDisplay to keep or drop Atom, Facet and Link.
            /// </summary>
            internal bool ShowInstances => bShowInstances;

            /// <summary>
            /// Read by GetConceptReferencesToDisplay to keep or drop Feature, Association, Facet
            /// and Link.
            /// </summary>
            public bool ShowNonEntities => bShowNonEntities;
        }


        /// <summary>
        /// Each export composes the complete table from the analyser's stored results and passes it
        /// to ExportSaveText under a fixed title.
        /// </summary>
        private void ExportOntologyConceptCountDataOverall()
        {
            string sTable = m_ana.ComposeOntologyConceptCountsOverallTable();
            ServiceFacade.ExportSaveText(m_lcor, "Ontology Concept Counts Overall", sTable);
        }

        /// <summary>
        /// Composes the ontology concept counts by document.
        /// </summary>
        private void ExportOntologyConceptCountDataByDocument()
        {
            string sTable = m_ana.ComposeOntologyConceptCountsByDocumentTable();
            ServiceFacade.ExportSaveText(m_lcor, "Ontology Concept Counts by Document", sTable);
        }

        /// <summary>
        /// Composes the ontology category counts.
        /// </summary>
        private void ExportOntologyCategoryCountData()
        {
            string sTable = m_ana.ComposeOntologyCategoryCountsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Ontology Category Counts", sTable);
        }
        /// <summary>
        /// Composes the ontology term counts.
        /// </summary>
        private void ExportOntologyTermCountData()
        {
            string sTable = m_ana.ComposeOntologyTermCountsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Ontology Term Counts", sTable);
        }

        /// <summary>
        /// The argumentation model exports follow the same pattern with their own table composers
        /// and titles.
        /// </summary>
        private void ExportArgumentationModelConceptCountDataOverall()
        {
            string sTable = m_ana.ComposeArgumentationModelConceptCountsOverallTable();
            ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Concept Counts Overall", sTable);
        }

        private void ExportArgumentationModelConceptCountDataByDocument()
        {
            string sTable = m_ana.ComposeArgumentationModelConceptCountsByDocumentTable();
            ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Concept Counts by Document", sTable);
        }

        private void ExportArgumentationModelCategoryCountData()
        {
            string sTable = m_ana.ComposeArgumentationModelCategoryCountsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Category Counts", sTable);
        }
        private void ExportArgumentationModelTermCountData()
        {
            string sTable = m_ana.ComposeArgumentationModelTermCountsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Term Counts", sTable);
        }

        /// <summary>
        /// The aggregated exports complete the set of twelve commands added in SetUp.
        /// </summary>
        private void ExportAggregatedConceptCountDataOverall()
        {
            string sTable = m_ana.ComposeAggregatedConceptCountsOverallTable();
            ServiceFacade.ExportSaveText(m_lcor, "Aggregated Concept Counts Overall", sTable);
        }

        private void ExportAggregatedConceptCountDataByDocument()
        {
            string sTable = m_ana.ComposeAggregatedConceptCountsByDocumentTable();
            ServiceFacade.ExportSaveText(m_lcor, "Aggregated Concept Counts by Document", sTable);
        }

        private void ExportAggregatedCategoryCountData()
        {
            string sTable = m_ana.ComposeAggregatedCategoryCountsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Aggregated Category Counts", sTable);
        }

        /// <summary>
        /// Composes the aggregated term counts.
        /// </summary>
        private void ExportAggregatedTermCountData()
        {
            string sTable = m_ana.ComposeAggregatedTermCountsTable();
            ServiceFacade.ExportSaveText(m_lcor, "Aggregated Term Counts", sTable);
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Corpus elements navigate within this page's panel. Any other element, such as an
        /// ontology concept or category, is opened through its owning dataset. The double-click
        /// handlers reach this through PerformClick, which only raises Click while the button is
        /// enabled, and RefreshUI enables it only when a selection exists.
        /// </summary>
        private void tsbuNav_Click(object sender, EventArgs e)
        {
            // The element is looked up again at click time, so it reflects the selection and tab
            // as they are now.
            Element el = GetSelectedElement();

            if (el is CorpusElement)
                RaiseNavRequested((CorpusElement)el, Panel);
            else
                RaiseExternalNavRequested(LoadedDataset.FromEmbedded(el.Owner), el);
        }

        /// <summary>
        /// Stores the new agent on the analyser and refreshes command state. The results shown are
        /// not redrawn here.
        /// </summary>
        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared picker, shown as "(all agents)", gives null SelectedItem, and the cast
            // passes that null through to the analyser.
            m_ana.Agent = (Agent)itpkAgent.SelectedItem;
            RefreshUI();
        }

        /// <summary>
        /// Also runs when SetUp assigns the checkbox from the analyser, which writes the same value
        /// back.
        /// </summary>
        private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            // The new setting takes effect on the next analysis run. The views keep showing the
            // previous results.
            m_ana.IsCaseSensitive = chkIsCaseSensitive.Checked;
            RefreshUI();
        }

        /// <summary>
        /// CheckOnClick flips Checked before Click is raised, so ShowData reads the new state. The
        /// toggles only re-filter the existing results and do not rerun the analysis.
        /// </summary>
        private void tsbuShowEmpty_Click(object sender, EventArgs e)
        {
            // Only the view filters change, so the stored results are redrawn without rerunning
            // the analysis.
            ShowData();
        }

        private void tsbuShowTypes_Click(object sender, EventArgs e)
        {
            // Redraws with the types toggle flipped.
            ShowData();
        }

        private void tsbuShowInstances_Click(object sender, EventArgs e)
        {
            // Redraws with the instances toggle flipped.
            ShowData();
        }

        private void tsbuShowNonEntities_Click(object sender, EventArgs e)
        {
            // Redraws with the non-entities toggle flipped.
            ShowData();
        }

        /// <summary>
        /// The navigable element depends on which tab is visible, so a tab switch refreshes command
        /// state.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also covers the first selection of a group tab. The sub-tab handlers do the same
            // within each group.
            RefreshUI();
        }

        private void lvOntologiesConcepts_DoubleClick(object sender, EventArgs e)
        {
            // Goes through the button, so a double-click does nothing while navigation is
            // disabled.
            tsbuNav.PerformClick();
        }

        private void lvOntologiesConcepts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes whether the newly selected row gives a navigable concept.
            RefreshUI();
        }

        /// <summary>
        /// Runs for every painted node. Only category nodes carry a Category tag, and each was
        /// created from an entry of the same dictionary, so the indexer finds its key. Categories
        /// whose accumulated count is 0 are greyed; these are visible only with ShowEmpty.
        /// </summary>
        private void tlOntologiesCategories_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Item2 is the accumulated record. A category shown because of ShowEmpty has an
            // accumulated count of 0 and is greyed.
            if (e.Node.Tag is Category ca
                &&
                m_ana.OntologyCategoryCounts[ca].Item2.DenotationCount == 0)
            {
                // GrayText is a system colour, so it follows the user's colour scheme.
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        /// <summary>
        /// Only concept nodes carry a ConceptReference tag, and term nodes are skipped by the
        /// pattern. A concept is greyed when it has no terms at all.
        /// </summary>
        private void tlOntologiesTerms_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // The indexer needs the concept to be a key of the term data. ShowResults_Terms only
            // tags concepts it found there.
            if (e.Node.Tag is ConceptReference conr
                &&
                m_ana.OntologyTermCounts[conr].Count == 0)
            {
                // Same system grey as the category trees.
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void tlOntologiesByDocument_DoubleClick(object sender, EventArgs e)
        {
            // Navigation to the concept or document of the selected node, through the button.
            tsbuNav.PerformClick();
        }

        private void tlOntologiesByDocument_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // The document total is recomputed from the cross table on every paint, and matches
            // the parent count computed in ShowResults_ByDocumentCounts. Document child nodes are
            // skipped by the pattern.
            if (e.Node.Tag is ConceptReference conr
                &&
                m_ana.OntologyConceptCountsByDocument.SliceRow(conr).Sum(kvp => kvp.Value.DenotationCount) == 0)
            {
                // Marks concepts that appear only because ShowEmpty is on.
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void tlOntologiesByDocument_SelectionChanged(object sender, EventArgs e)
        {
            // A selection change can move between concept and document nodes, so navigation state
            // is recomputed.
            RefreshUI();
        }

        private void tlOntologiesCategories_DoubleClick(object sender, EventArgs e)
        {
            // Navigates to the selected category through the button.
            tsbuNav.PerformClick();
        }

        private void tlOntologiesCategories_SelectionChanged(object sender, EventArgs e)
        {
            // Only category nodes yield an element, so the button state is recomputed.
            RefreshUI();
        }

        private void tlOntologiesTerms_DoubleClick(object sender, EventArgs e)
        {
            // Concept nodes navigate, while term nodes leave the button disabled.
            tsbuNav.PerformClick();
        }

        private void tlOntologiesTerms_SelectionChanged(object sender, EventArgs e)
        {
            // Recomputes the button state when the selection moves between concept and term nodes.
            RefreshUI();
        }

        private void tabOntologies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching sub-tab changes which view GetSelectedElement reads.
            RefreshUI();
        }

        private void lvArgumentationModelsConcepts_DoubleClick(object sender, EventArgs e)
        {
            // The argumentation model handlers mirror the ontology ones and use the argumentation
            // model results.
            tsbuNav.PerformClick();
        }

        private void lvArgumentationModelsConcepts_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlArgumentationModelsCategories_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Greys categories whose accumulated count in the argumentation model results is 0.
            if (e.Node.Tag is Category ca
                &&
                m_ana.ArgumentationModelCategoryCounts[ca].Item2.DenotationCount == 0)
            {
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void tlArgumentationModelsTerms_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Greys concepts without any argumentation model terms.
            if (e.Node.Tag is ConceptReference conr
                &&
                m_ana.ArgumentationModelTermCounts[conr].Count == 0)
            {
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void tlArgumentationModelsByDocument_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlArgumentationModelsByDocument_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Recomputes the document total from the argumentation model cross table on each
            // paint.
            if (e.Node.Tag is ConceptReference conr
                &&
                m_ana.ArgumentationModelConceptCountsByDocument.SliceRow(conr).Sum(kvp => kvp.Value.DenotationCount) == 0)
            {
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void tlArgumentationModelsByDocument_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlArgumentationModelsCategories_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlArgumentationModelsCategories_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlArgumentationModelsTerms_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlArgumentationModelsTerms_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tabArgumentationModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sub-tab switch within the argumentation model group.
            RefreshUI();
        }

        private void tabAggregated_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sub-tab switch within the aggregated group.
            RefreshUI();
        }

        private void lvAggregatedConcepts_DoubleClick(object sender, EventArgs e)
        {
            // The aggregated handlers follow the same pattern and read the aggregated results.
            tsbuNav.PerformClick();
        }

        private void lvAggregatedConcepts_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlAggregatedCategories_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Greys categories whose aggregated accumulated count is 0.
            if (e.Node.Tag is Category ca
                &&
                m_ana.AggregatedCategoryCounts[ca].Item2.DenotationCount == 0)
            {
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void tlAggregatedTerms_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Greys aggregated concepts without any terms.
            if (e.Node.Tag is ConceptReference conr
                &&
                m_ana.AggregatedTermCounts[conr].Count == 0)
            {
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void tlAggregatedByDocument_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlAggregatedByDocument_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Sums the aggregated cross table slice for the tagged concept on every paint.
            if (e.Node.Tag is ConceptReference conr
                &&
                m_ana.AggregatedConceptCountsByDocument.SliceRow(conr).Sum(kvp => kvp.Value.DenotationCount) == 0)
            {
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void tlAggregatedByDocument_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlAggregatedCategories_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlAggregatedCategories_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void tlAggregatedTerms_DoubleClick(object sender, EventArgs e)
        {
            tsbuNav.PerformClick();
        }

        private void tlAggregatedTerms_SelectionChanged(object sender, EventArgs e)
        {
            // Last of the selection handlers. Every list and tree selection change on the page
            // goes through RefreshUI.
            RefreshUI();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Owns imglsMain, which InitializeComponent creates with this container, so the image list
        /// is disposed with the page.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkIsCaseSensitive;
        /// <summary>
        /// Sits on the inherited main parameter panel and shares the inherited menu manager.
        /// </summary>
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
        /// <summary>
        /// Its tab page Names, like those of the three inner tab controls, are the strings that
        /// GetSelectedElement matches.
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapOntologies;
        private System.Windows.Forms.Panel paOntologies;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label laOntologyCount;
        private System.Windows.Forms.TabPage tapArgumentationModels;
        private System.Windows.Forms.Panel paArgumentationModels;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label laArgumentationModelCount;
        private System.Windows.Forms.TabPage tapAggregated;
        private System.Windows.Forms.Panel paAggregated;
        private System.Windows.Forms.TabControl tabOntologies;
        private System.Windows.Forms.TabPage tapOntologiesConcepts;
        private System.Windows.Forms.TabPage tapOntologiesCategories;
        /// <summary>
        /// Columns are category, direct count and accumulated count, in the order of the values
        /// ShowResults_Category appends.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlOntologiesCategories;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryDirectDenotationCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryAccumulatedDenotationCount;
        private System.Windows.Forms.TabPage tapOntologiesTerms;
        /// <summary>
        /// Columns are concept or term and the count. Concept nodes fill only the first.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlOntologiesTerms;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptTerm;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptTermDenotationCount;
        private System.Windows.Forms.TabControl tabArgumentationModels;
        private System.Windows.Forms.TabPage tapArgumentationModelsConcepts;
        private System.Windows.Forms.TabPage tapArgumentationModelsCategories;
        private DevExpress.XtraTreeList.TreeList tlArgumentationModelsCategories;
        /// <summary>
        /// The three argumentation model category columns, in the same order as in the ontology
        /// category tree.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private System.Windows.Forms.TabPage tapArgumentationModelsTerms;
        private DevExpress.XtraTreeList.TreeList tlArgumentationModelsTerms;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private System.Windows.Forms.TabControl tabAggregated;
        private System.Windows.Forms.TabPage tapAggregatedConcepts;
        private System.Windows.Forms.TabPage tapAggregatedCategories;
        private DevExpress.XtraTreeList.TreeList tlAggregatedCategories;
        /// <summary>
        /// The three aggregated category columns, in the same order.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private System.Windows.Forms.TabPage tapAggregatedTerms;
        private DevExpress.XtraTreeList.TreeList tlAggregatedTerms;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
        /// <summary>
        /// 16 by 16 pixels at 32-bit depth, shared by the three lists and the twelve trees.
        /// BetterImageList fills it with keyed images in the constructor.
        /// </summary>
        private System.Windows.Forms.ImageList imglsMain;
        /// <summary>
        /// Hidden in the designer, so its items reach the user only through MergeToolStrip.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsMain4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Starts unchecked, while types and instances start checked and non-entities starts
        /// unchecked. These defaults set the first ViewOptions.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbuShowEmpty;
        private System.Windows.Forms.ToolStripButton tsbuShowTypes;
        private System.Windows.Forms.ToolStripButton tsbuShowInstances;
        private System.Windows.Forms.ToolStripButton tsbuShowNonEntities;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Enabled only through RefreshUI. Every double-click handler goes through its
        /// PerformClick.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbuNav;
        /// <summary>
        /// Columns are key, identifier, text, abstraction and count. SetUp attaches the display and
        /// sort functions to each of them.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.BetterListView lvOntologiesConcepts;
        private System.Windows.Forms.ColumnHeader chOntologiesConceptKey;
        private System.Windows.Forms.ColumnHeader chOntologiesConceptCount;
        private System.Windows.Forms.ColumnHeader chOntologiesConceptAbstraction;
        private System.Windows.Forms.ColumnHeader chOntologiesConceptIdentifier;
        private System.Windows.Forms.ColumnHeader chOntologiesConceptText;
        private Eldevia.Basics.WinForms.Controls.BetterListView lvArgumentationModelsConcepts;
        private System.Windows.Forms.ColumnHeader chArgumentationModelsConceptKey;
        private System.Windows.Forms.ColumnHeader chArgumentationModelsConceptIdentifier;
        private System.Windows.Forms.ColumnHeader chArgumentationModelsConceptText;
        private System.Windows.Forms.ColumnHeader chArgumentationModelsConceptAbstraction;
        private System.Windows.Forms.ColumnHeader chArgumentationModelsConceptCount;
        private Eldevia.Basics.WinForms.Controls.BetterListView lvAggregatedConcepts;
        private System.Windows.Forms.ColumnHeader chAggregatedConceptKey;
        private System.Windows.Forms.ColumnHeader chAggregatedConceptIdentifier;
        private System.Windows.Forms.ColumnHeader chAggregatedConceptText;
        private System.Windows.Forms.ColumnHeader chAggregatedConceptAbstraction;
        private System.Windows.Forms.ColumnHeader chAggregatedConceptCount;
        private System.Windows.Forms.TabPage tapOntologiesByDocument;
        /// <summary>
        /// Columns are concept or document and count. Parent rows carry totals and children
        /// per-document counts.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlOntologiesByDocument;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private System.Windows.Forms.TabPage tapArgumentationModelsByDocument;
        private DevExpress.XtraTreeList.TreeList tlArgumentationModelsByDocument;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private System.Windows.Forms.TabPage tapAggregatedByDocument;
        private DevExpress.XtraTreeList.TreeList tlAggregatedByDocument;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;

        /// <summary>
        /// Disposing the components container also disposes imglsMain, which the wrapper in
        /// m_bimglsMain refers to.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then disposes its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, sets their Names, which GetSelectedElement depends on, and wires
        /// every handler in this class. Each tree has editing and expand-on-double-click turned
        /// off, so double-click is free for navigation.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            tabMain = new System.Windows.Forms.TabControl();
            tapOntologies = new System.Windows.Forms.TabPage();
            paOntologies = new System.Windows.Forms.Panel();
            tabOntologies = new System.Windows.Forms.TabControl();
            tapOntologiesConcepts = new System.Windows.Forms.TabPage();
            lvOntologiesConcepts = new Eldevia.Basics.WinForms.Controls.BetterListView();
            chOntologiesConceptKey = new System.Windows.Forms.ColumnHeader();
            chOntologiesConceptIdentifier = new System.Windows.Forms.ColumnHeader();
            chOntologiesConceptText = new System.Windows.Forms.ColumnHeader();
            chOntologiesConceptAbstraction = new System.Windows.Forms.ColumnHeader();
            chOntologiesConceptCount = new System.Windows.Forms.ColumnHeader();
            imglsMain = new System.Windows.Forms.ImageList(components);
            tapOntologiesByDocument = new System.Windows.Forms.TabPage();
            tlOntologiesByDocument = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapOntologiesCategories = new System.Windows.Forms.TabPage();
            tlOntologiesCategories = new DevExpress.XtraTreeList.TreeList();
            tlcCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcCategoryDirectDenotationCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcCategoryAccumulatedDenotationCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapOntologiesTerms = new System.Windows.Forms.TabPage();
            tlOntologiesTerms = new DevExpress.XtraTreeList.TreeList();
            tlcConceptTerm = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcConceptTermDenotationCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            label4 = new System.Windows.Forms.Label();
            laOntologyCount = new System.Windows.Forms.Label();
            tapArgumentationModels = new System.Windows.Forms.TabPage();
            paArgumentationModels = new System.Windows.Forms.Panel();
            tabArgumentationModels = new System.Windows.Forms.TabControl();
            tapArgumentationModelsConcepts = new System.Windows.Forms.TabPage();
            lvArgumentationModelsConcepts = new Eldevia.Basics.WinForms.Controls.BetterListView();
            chArgumentationModelsConceptKey = new System.Windows.Forms.ColumnHeader();
            chArgumentationModelsConceptIdentifier = new System.Windows.Forms.ColumnHeader();
            chArgumentationModelsConceptText = new System.Windows.Forms.ColumnHeader();
            chArgumentationModelsConceptAbstraction = new System.Windows.Forms.ColumnHeader();
            chArgumentationModelsConceptCount = new System.Windows.Forms.ColumnHeader();
            tapArgumentationModelsByDocument = new System.Windows.Forms.TabPage();
            tlArgumentationModelsByDocument = new DevExpress.XtraTreeList.TreeList();
            treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapArgumentationModelsCategories = new System.Windows.Forms.TabPage();
            tlArgumentationModelsCategories = new DevExpress.XtraTreeList.TreeList();
            treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapArgumentationModelsTerms = new System.Windows.Forms.TabPage();
            tlArgumentationModelsTerms = new DevExpress.XtraTreeList.TreeList();
            treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            label3 = new System.Windows.Forms.Label();
            laArgumentationModelCount = new System.Windows.Forms.Label();
            tapAggregated = new System.Windows.Forms.TabPage();
            paAggregated = new System.Windows.Forms.Panel();
            tabAggregated = new System.Windows.Forms.TabControl();
            tapAggregatedConcepts = new System.Windows.Forms.TabPage();
            lvAggregatedConcepts = new Eldevia.Basics.WinForms.Controls.BetterListView();
            chAggregatedConceptKey = new System.Windows.Forms.ColumnHeader();
            chAggregatedConceptIdentifier = new System.Windows.Forms.ColumnHeader();
            chAggregatedConceptText = new System.Windows.Forms.ColumnHeader();
            chAggregatedConceptAbstraction = new System.Windows.Forms.ColumnHeader();
            chAggregatedConceptCount = new System.Windows.Forms.ColumnHeader();
            tapAggregatedByDocument = new System.Windows.Forms.TabPage();
            tlAggregatedByDocument = new DevExpress.XtraTreeList.TreeList();
            treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapAggregatedCategories = new System.Windows.Forms.TabPage();
            tlAggregatedCategories = new DevExpress.XtraTreeList.TreeList();
            treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapAggregatedTerms = new System.Windows.Forms.TabPage();
            tlAggregatedTerms = new DevExpress.XtraTreeList.TreeList();
            treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tsMain4 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbuShowEmpty = new System.Windows.Forms.ToolStripButton();
            tsbuShowTypes = new System.Windows.Forms.ToolStripButton();
            tsbuShowInstances = new System.Windows.Forms.ToolStripButton();
            tsbuShowNonEntities = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbuNav = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
            tabMain.SuspendLayout();
            tapOntologies.SuspendLayout();
            paOntologies.SuspendLayout();
            tabOntologies.SuspendLayout();
            tapOntologiesConcepts.SuspendLayout();
            tapOntologiesByDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlOntologiesByDocument).BeginInit();
            tapOntologiesCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlOntologiesCategories).BeginInit();
            tapOntologiesTerms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlOntologiesTerms).BeginInit();
            tapArgumentationModels.SuspendLayout();
            paArgumentationModels.SuspendLayout();
            tabArgumentationModels.SuspendLayout();
            tapArgumentationModelsConcepts.SuspendLayout();
            tapArgumentationModelsByDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsByDocument).BeginInit();
            tapArgumentationModelsCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsCategories).BeginInit();
            tapArgumentationModelsTerms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsTerms).BeginInit();
            tapAggregated.SuspendLayout();
            paAggregated.SuspendLayout();
            tabAggregated.SuspendLayout();
            tapAggregatedConcepts.SuspendLayout();
            tapAggregatedByDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAggregatedByDocument).BeginInit();
            tapAggregatedCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAggregatedCategories).BeginInit();
            tapAggregatedTerms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAggregatedTerms).BeginInit();
            tsMain4.SuspendLayout();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(chkIsCaseSensitive);
            pupSecondaryParameters.Size = new System.Drawing.Size(102, 23);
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
            // chkIsCaseSensitive
            // 
            chkIsCaseSensitive.AutoSize = true;
            chkIsCaseSensitive.Location = new System.Drawing.Point(3, 3);
            chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
            chkIsCaseSensitive.TabIndex = 0;
            chkIsCaseSensitive.Text = "Case sensitive";
            chkIsCaseSensitive.UseVisualStyleBackColor = true;
            chkIsCaseSensitive.CheckedChanged += chkIsCaseSensitive_CheckedChanged;
            // 
            // itpkAgent
            // 
            itpkAgent.Location = new System.Drawing.Point(7, 2);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            itpkAgent.Size = new System.Drawing.Size(150, 20);
            itpkAgent.TabIndex = 6;
            itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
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
            paOntologies.TabIndex = 0;
            // 
            // tabOntologies
            // 
            tabOntologies.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabOntologies.Controls.Add(tapOntologiesConcepts);
            tabOntologies.Controls.Add(tapOntologiesByDocument);
            tabOntologies.Controls.Add(tapOntologiesCategories);
            tabOntologies.Controls.Add(tapOntologiesTerms);
            tabOntologies.Location = new System.Drawing.Point(0, 18);
            tabOntologies.Name = "tabOntologies";
            tabOntologies.SelectedIndex = 0;
            tabOntologies.Size = new System.Drawing.Size(780, 463);
            tabOntologies.TabIndex = 2;
            tabOntologies.SelectedIndexChanged += tabOntologies_SelectedIndexChanged;
            // 
            // tapOntologiesConcepts
            // 
            tapOntologiesConcepts.Controls.Add(lvOntologiesConcepts);
            tapOntologiesConcepts.Location = new System.Drawing.Point(4, 24);
            tapOntologiesConcepts.Name = "tapOntologiesConcepts";
            tapOntologiesConcepts.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesConcepts.Size = new System.Drawing.Size(772, 435);
            tapOntologiesConcepts.TabIndex = 0;
            tapOntologiesConcepts.Text = "Concepts";
            tapOntologiesConcepts.UseVisualStyleBackColor = true;
            // 
            // lvOntologiesConcepts
            // 
            lvOntologiesConcepts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chOntologiesConceptKey, chOntologiesConceptIdentifier, chOntologiesConceptText, chOntologiesConceptAbstraction, chOntologiesConceptCount });
            lvOntologiesConcepts.Dock = System.Windows.Forms.DockStyle.Fill;
            lvOntologiesConcepts.FullRowSelect = true;
            lvOntologiesConcepts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvOntologiesConcepts.LargeImageList = imglsMain;
            lvOntologiesConcepts.Location = new System.Drawing.Point(3, 3);
            lvOntologiesConcepts.Name = "lvOntologiesConcepts";
            lvOntologiesConcepts.Size = new System.Drawing.Size(766, 429);
            lvOntologiesConcepts.SmallImageList = imglsMain;
            lvOntologiesConcepts.TabIndex = 0;
            lvOntologiesConcepts.UseCompatibleStateImageBehavior = false;
            lvOntologiesConcepts.View = System.Windows.Forms.View.Details;
            lvOntologiesConcepts.SelectedIndexChanged += lvOntologiesConcepts_SelectedIndexChanged;
            lvOntologiesConcepts.DoubleClick += lvOntologiesConcepts_DoubleClick;
            // 
            // chOntologiesConceptKey
            // 
            chOntologiesConceptKey.Text = "Key";
            // 
            // chOntologiesConceptIdentifier
            // 
            chOntologiesConceptIdentifier.Text = "Identifier";
            // 
            // chOntologiesConceptText
            // 
            chOntologiesConceptText.Text = "Text";
            // 
            // chOntologiesConceptAbstraction
            // 
            chOntologiesConceptAbstraction.Text = "Abstraction";
            // 
            // chOntologiesConceptCount
            // 
            chOntologiesConceptCount.Text = "Count";
            chOntologiesConceptCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tapOntologiesByDocument
            // 
            tapOntologiesByDocument.Controls.Add(tlOntologiesByDocument);
            tapOntologiesByDocument.Location = new System.Drawing.Point(4, 24);
            tapOntologiesByDocument.Name = "tapOntologiesByDocument";
            tapOntologiesByDocument.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesByDocument.Size = new System.Drawing.Size(772, 435);
            tapOntologiesByDocument.TabIndex = 3;
            tapOntologiesByDocument.Text = "By document";
            tapOntologiesByDocument.UseVisualStyleBackColor = true;
            // 
            // tlOntologiesByDocument
            // 
            tlOntologiesByDocument.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1, treeListColumn2 });
            tlOntologiesByDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            tlOntologiesByDocument.Location = new System.Drawing.Point(3, 3);
            tlOntologiesByDocument.MenuManager = bmanMain;
            tlOntologiesByDocument.Name = "tlOntologiesByDocument";
            tlOntologiesByDocument.OptionsBehavior.AllowExpandOnDblClick = false;
            tlOntologiesByDocument.OptionsBehavior.Editable = false;
            tlOntologiesByDocument.Size = new System.Drawing.Size(766, 429);
            tlOntologiesByDocument.StateImageList = imglsMain;
            tlOntologiesByDocument.TabIndex = 1;
            tlOntologiesByDocument.NodeCellStyle += tlOntologiesByDocument_NodeCellStyle;
            tlOntologiesByDocument.SelectionChanged += tlOntologiesByDocument_SelectionChanged;
            tlOntologiesByDocument.DoubleClick += tlOntologiesByDocument_DoubleClick;
            // 
            // treeListColumn1
            // 
            treeListColumn1.Caption = "Concept/Document";
            treeListColumn1.FieldName = "Concept/Document";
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
            treeListColumn2.Caption = "Denotation count";
            treeListColumn2.FieldName = "Denotation count";
            treeListColumn2.Format.FormatString = "N0";
            treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn2.Name = "treeListColumn2";
            treeListColumn2.Visible = true;
            treeListColumn2.VisibleIndex = 1;
            // 
            // tapOntologiesCategories
            // 
            tapOntologiesCategories.Controls.Add(tlOntologiesCategories);
            tapOntologiesCategories.Location = new System.Drawing.Point(4, 24);
            tapOntologiesCategories.Name = "tapOntologiesCategories";
            tapOntologiesCategories.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesCategories.Size = new System.Drawing.Size(772, 435);
            tapOntologiesCategories.TabIndex = 1;
            tapOntologiesCategories.Text = "Categories";
            tapOntologiesCategories.UseVisualStyleBackColor = true;
            // 
            // tlOntologiesCategories
            // 
            tlOntologiesCategories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcCategory, tlcCategoryDirectDenotationCount, tlcCategoryAccumulatedDenotationCount });
            tlOntologiesCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            tlOntologiesCategories.Location = new System.Drawing.Point(3, 3);
            tlOntologiesCategories.MenuManager = bmanMain;
            tlOntologiesCategories.Name = "tlOntologiesCategories";
            tlOntologiesCategories.OptionsBehavior.AllowExpandOnDblClick = false;
            tlOntologiesCategories.OptionsBehavior.Editable = false;
            tlOntologiesCategories.Size = new System.Drawing.Size(766, 429);
            tlOntologiesCategories.StateImageList = imglsMain;
            tlOntologiesCategories.TabIndex = 0;
            tlOntologiesCategories.NodeCellStyle += tlOntologiesCategories_NodeCellStyle;
            tlOntologiesCategories.SelectionChanged += tlOntologiesCategories_SelectionChanged;
            tlOntologiesCategories.DoubleClick += tlOntologiesCategories_DoubleClick;
            // 
            // tlcCategory
            // 
            tlcCategory.Caption = "Category";
            tlcCategory.FieldName = "Category";
            tlcCategory.Name = "tlcCategory";
            tlcCategory.Visible = true;
            tlcCategory.VisibleIndex = 0;
            // 
            // tlcCategoryDirectDenotationCount
            // 
            tlcCategoryDirectDenotationCount.AppearanceCell.Options.UseTextOptions = true;
            tlcCategoryDirectDenotationCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryDirectDenotationCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcCategoryDirectDenotationCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryDirectDenotationCount.Caption = "Direct denotation count";
            tlcCategoryDirectDenotationCount.FieldName = "Direct denotation count";
            tlcCategoryDirectDenotationCount.Format.FormatString = "N0";
            tlcCategoryDirectDenotationCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCategoryDirectDenotationCount.Name = "tlcCategoryDirectDenotationCount";
            tlcCategoryDirectDenotationCount.Visible = true;
            tlcCategoryDirectDenotationCount.VisibleIndex = 1;
            // 
            // tlcCategoryAccumulatedDenotationCount
            // 
            tlcCategoryAccumulatedDenotationCount.AppearanceCell.Options.UseTextOptions = true;
            tlcCategoryAccumulatedDenotationCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryAccumulatedDenotationCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcCategoryAccumulatedDenotationCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryAccumulatedDenotationCount.Caption = "Accumulated denotation count";
            tlcCategoryAccumulatedDenotationCount.FieldName = "Accumulated denotation count";
            tlcCategoryAccumulatedDenotationCount.Format.FormatString = "N0";
            tlcCategoryAccumulatedDenotationCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCategoryAccumulatedDenotationCount.Name = "tlcCategoryAccumulatedDenotationCount";
            tlcCategoryAccumulatedDenotationCount.Visible = true;
            tlcCategoryAccumulatedDenotationCount.VisibleIndex = 2;
            // 
            // tapOntologiesTerms
            // 
            tapOntologiesTerms.Controls.Add(tlOntologiesTerms);
            tapOntologiesTerms.Location = new System.Drawing.Point(4, 24);
            tapOntologiesTerms.Name = "tapOntologiesTerms";
            tapOntologiesTerms.Padding = new System.Windows.Forms.Padding(3);
            tapOntologiesTerms.Size = new System.Drawing.Size(772, 435);
            tapOntologiesTerms.TabIndex = 2;
            tapOntologiesTerms.Text = "Terms";
            tapOntologiesTerms.UseVisualStyleBackColor = true;
            // 
            // tlOntologiesTerms
            // 
            tlOntologiesTerms.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcConceptTerm, tlcConceptTermDenotationCount });
            tlOntologiesTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            tlOntologiesTerms.Location = new System.Drawing.Point(3, 3);
            tlOntologiesTerms.MenuManager = bmanMain;
            tlOntologiesTerms.Name = "tlOntologiesTerms";
            tlOntologiesTerms.OptionsBehavior.AllowExpandOnDblClick = false;
            tlOntologiesTerms.OptionsBehavior.Editable = false;
            tlOntologiesTerms.Size = new System.Drawing.Size(766, 429);
            tlOntologiesTerms.StateImageList = imglsMain;
            tlOntologiesTerms.TabIndex = 0;
            tlOntologiesTerms.NodeCellStyle += tlOntologiesTerms_NodeCellStyle;
            tlOntologiesTerms.SelectionChanged += tlOntologiesTerms_SelectionChanged;
            tlOntologiesTerms.DoubleClick += tlOntologiesTerms_DoubleClick;
            // 
            // tlcConceptTerm
            // 
            tlcConceptTerm.Caption = "Concept/Term";
            tlcConceptTerm.FieldName = "Concept/Term";
            tlcConceptTerm.Name = "tlcConceptTerm";
            tlcConceptTerm.Visible = true;
            tlcConceptTerm.VisibleIndex = 0;
            // 
            // tlcConceptTermDenotationCount
            // 
            tlcConceptTermDenotationCount.AppearanceCell.Options.UseTextOptions = true;
            tlcConceptTermDenotationCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptTermDenotationCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcConceptTermDenotationCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptTermDenotationCount.Caption = "Denotation count";
            tlcConceptTermDenotationCount.FieldName = "Denotation count";
            tlcConceptTermDenotationCount.Format.FormatString = "N0";
            tlcConceptTermDenotationCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcConceptTermDenotationCount.Name = "tlcConceptTermDenotationCount";
            tlcConceptTermDenotationCount.Visible = true;
            tlcConceptTermDenotationCount.VisibleIndex = 1;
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
            paArgumentationModels.Controls.Add(label3);
            paArgumentationModels.Controls.Add(laArgumentationModelCount);
            paArgumentationModels.Dock = System.Windows.Forms.DockStyle.Fill;
            paArgumentationModels.Location = new System.Drawing.Point(3, 3);
            paArgumentationModels.Name = "paArgumentationModels";
            paArgumentationModels.Size = new System.Drawing.Size(780, 481);
            paArgumentationModels.TabIndex = 0;
            // 
            // tabArgumentationModels
            // 
            tabArgumentationModels.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabArgumentationModels.Controls.Add(tapArgumentationModelsConcepts);
            tabArgumentationModels.Controls.Add(tapArgumentationModelsByDocument);
            tabArgumentationModels.Controls.Add(tapArgumentationModelsCategories);
            tabArgumentationModels.Controls.Add(tapArgumentationModelsTerms);
            tabArgumentationModels.Location = new System.Drawing.Point(0, 18);
            tabArgumentationModels.Name = "tabArgumentationModels";
            tabArgumentationModels.SelectedIndex = 0;
            tabArgumentationModels.Size = new System.Drawing.Size(780, 463);
            tabArgumentationModels.TabIndex = 2;
            tabArgumentationModels.SelectedIndexChanged += tabArgumentationModels_SelectedIndexChanged;
            // 
            // tapArgumentationModelsConcepts
            // 
            tapArgumentationModelsConcepts.Controls.Add(lvArgumentationModelsConcepts);
            tapArgumentationModelsConcepts.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModelsConcepts.Name = "tapArgumentationModelsConcepts";
            tapArgumentationModelsConcepts.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModelsConcepts.Size = new System.Drawing.Size(772, 435);
            tapArgumentationModelsConcepts.TabIndex = 0;
            tapArgumentationModelsConcepts.Text = "Concepts";
            tapArgumentationModelsConcepts.UseVisualStyleBackColor = true;
            // 
            // lvArgumentationModelsConcepts
            // 
            lvArgumentationModelsConcepts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chArgumentationModelsConceptKey, chArgumentationModelsConceptIdentifier, chArgumentationModelsConceptText, chArgumentationModelsConceptAbstraction, chArgumentationModelsConceptCount });
            lvArgumentationModelsConcepts.Dock = System.Windows.Forms.DockStyle.Fill;
            lvArgumentationModelsConcepts.FullRowSelect = true;
            lvArgumentationModelsConcepts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvArgumentationModelsConcepts.LargeImageList = imglsMain;
            lvArgumentationModelsConcepts.Location = new System.Drawing.Point(3, 3);
            lvArgumentationModelsConcepts.Name = "lvArgumentationModelsConcepts";
            lvArgumentationModelsConcepts.Size = new System.Drawing.Size(766, 429);
            lvArgumentationModelsConcepts.SmallImageList = imglsMain;
            lvArgumentationModelsConcepts.TabIndex = 1;
            lvArgumentationModelsConcepts.UseCompatibleStateImageBehavior = false;
            lvArgumentationModelsConcepts.View = System.Windows.Forms.View.Details;
            lvArgumentationModelsConcepts.SelectedIndexChanged += lvArgumentationModelsConcepts_SelectedIndexChanged;
            lvArgumentationModelsConcepts.DoubleClick += lvArgumentationModelsConcepts_DoubleClick;
            // 
            // chArgumentationModelsConceptKey
            // 
            chArgumentationModelsConceptKey.Text = "Key";
            // 
            // chArgumentationModelsConceptIdentifier
            // 
            chArgumentationModelsConceptIdentifier.Text = "Identifier";
            // 
            // chArgumentationModelsConceptText
            // 
            chArgumentationModelsConceptText.Text = "Text";
            // 
            // chArgumentationModelsConceptAbstraction
            // 
            chArgumentationModelsConceptAbstraction.Text = "Abstraction";
            // 
            // chArgumentationModelsConceptCount
            // 
            chArgumentationModelsConceptCount.Text = "Count";
            chArgumentationModelsConceptCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tapArgumentationModelsByDocument
            // 
            tapArgumentationModelsByDocument.Controls.Add(tlArgumentationModelsByDocument);
            tapArgumentationModelsByDocument.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModelsByDocument.Name = "tapArgumentationModelsByDocument";
            tapArgumentationModelsByDocument.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModelsByDocument.Size = new System.Drawing.Size(772, 435);
            tapArgumentationModelsByDocument.TabIndex = 3;
            tapArgumentationModelsByDocument.Text = "By document";
            tapArgumentationModelsByDocument.UseVisualStyleBackColor = true;
            // 
            // tlArgumentationModelsByDocument
            // 
            tlArgumentationModelsByDocument.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn3, treeListColumn6 });
            tlArgumentationModelsByDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            tlArgumentationModelsByDocument.Location = new System.Drawing.Point(3, 3);
            tlArgumentationModelsByDocument.MenuManager = bmanMain;
            tlArgumentationModelsByDocument.Name = "tlArgumentationModelsByDocument";
            tlArgumentationModelsByDocument.OptionsBehavior.AllowExpandOnDblClick = false;
            tlArgumentationModelsByDocument.OptionsBehavior.Editable = false;
            tlArgumentationModelsByDocument.Size = new System.Drawing.Size(766, 429);
            tlArgumentationModelsByDocument.StateImageList = imglsMain;
            tlArgumentationModelsByDocument.TabIndex = 2;
            tlArgumentationModelsByDocument.NodeCellStyle += tlArgumentationModelsByDocument_NodeCellStyle;
            tlArgumentationModelsByDocument.SelectionChanged += tlArgumentationModelsByDocument_SelectionChanged;
            tlArgumentationModelsByDocument.DoubleClick += tlArgumentationModelsByDocument_DoubleClick;
            // 
            // treeListColumn3
            // 
            treeListColumn3.Caption = "Concept/Document";
            treeListColumn3.FieldName = "Concept/Document";
            treeListColumn3.Name = "treeListColumn3";
            treeListColumn3.Visible = true;
            treeListColumn3.VisibleIndex = 0;
            // 
            // treeListColumn6
            // 
            treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn6.Caption = "Denotation count";
            treeListColumn6.FieldName = "Denotation count";
            treeListColumn6.Format.FormatString = "N0";
            treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn6.Name = "treeListColumn6";
            treeListColumn6.Visible = true;
            treeListColumn6.VisibleIndex = 1;
            // 
            // tapArgumentationModelsCategories
            // 
            tapArgumentationModelsCategories.Controls.Add(tlArgumentationModelsCategories);
            tapArgumentationModelsCategories.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModelsCategories.Name = "tapArgumentationModelsCategories";
            tapArgumentationModelsCategories.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModelsCategories.Size = new System.Drawing.Size(772, 435);
            tapArgumentationModelsCategories.TabIndex = 1;
            tapArgumentationModelsCategories.Text = "Categories";
            tapArgumentationModelsCategories.UseVisualStyleBackColor = true;
            // 
            // tlArgumentationModelsCategories
            // 
            tlArgumentationModelsCategories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn4, treeListColumn5, treeListColumn7 });
            tlArgumentationModelsCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            tlArgumentationModelsCategories.Location = new System.Drawing.Point(3, 3);
            tlArgumentationModelsCategories.MenuManager = bmanMain;
            tlArgumentationModelsCategories.Name = "tlArgumentationModelsCategories";
            tlArgumentationModelsCategories.OptionsBehavior.AllowExpandOnDblClick = false;
            tlArgumentationModelsCategories.OptionsBehavior.Editable = false;
            tlArgumentationModelsCategories.Size = new System.Drawing.Size(766, 429);
            tlArgumentationModelsCategories.StateImageList = imglsMain;
            tlArgumentationModelsCategories.TabIndex = 0;
            tlArgumentationModelsCategories.NodeCellStyle += tlArgumentationModelsCategories_NodeCellStyle;
            tlArgumentationModelsCategories.SelectionChanged += tlArgumentationModelsCategories_SelectionChanged;
            tlArgumentationModelsCategories.DoubleClick += tlArgumentationModelsCategories_DoubleClick;
            // 
            // treeListColumn4
            // 
            treeListColumn4.Caption = "Category";
            treeListColumn4.FieldName = "Category";
            treeListColumn4.Name = "treeListColumn4";
            treeListColumn4.Visible = true;
            treeListColumn4.VisibleIndex = 0;
            // 
            // treeListColumn5
            // 
            treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn5.Caption = "Direct denotation count";
            treeListColumn5.FieldName = "Direct denotation count";
            treeListColumn5.Format.FormatString = "N0";
            treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn5.Name = "treeListColumn5";
            treeListColumn5.Visible = true;
            treeListColumn5.VisibleIndex = 1;
            // 
            // treeListColumn7
            // 
            treeListColumn7.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn7.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn7.Caption = "Accumulated denotation count";
            treeListColumn7.FieldName = "Accumulated denotation count";
            treeListColumn7.Format.FormatString = "N0";
            treeListColumn7.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn7.Name = "treeListColumn7";
            treeListColumn7.Visible = true;
            treeListColumn7.VisibleIndex = 2;
            // 
            // tapArgumentationModelsTerms
            // 
            tapArgumentationModelsTerms.Controls.Add(tlArgumentationModelsTerms);
            tapArgumentationModelsTerms.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModelsTerms.Name = "tapArgumentationModelsTerms";
            tapArgumentationModelsTerms.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModelsTerms.Size = new System.Drawing.Size(772, 435);
            tapArgumentationModelsTerms.TabIndex = 2;
            tapArgumentationModelsTerms.Text = "Terms";
            tapArgumentationModelsTerms.UseVisualStyleBackColor = true;
            // 
            // tlArgumentationModelsTerms
            // 
            tlArgumentationModelsTerms.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn9, treeListColumn10 });
            tlArgumentationModelsTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            tlArgumentationModelsTerms.Location = new System.Drawing.Point(3, 3);
            tlArgumentationModelsTerms.MenuManager = bmanMain;
            tlArgumentationModelsTerms.Name = "tlArgumentationModelsTerms";
            tlArgumentationModelsTerms.OptionsBehavior.AllowExpandOnDblClick = false;
            tlArgumentationModelsTerms.OptionsBehavior.Editable = false;
            tlArgumentationModelsTerms.Size = new System.Drawing.Size(766, 429);
            tlArgumentationModelsTerms.StateImageList = imglsMain;
            tlArgumentationModelsTerms.TabIndex = 0;
            tlArgumentationModelsTerms.NodeCellStyle += tlArgumentationModelsTerms_NodeCellStyle;
            tlArgumentationModelsTerms.SelectionChanged += tlArgumentationModelsTerms_SelectionChanged;
            tlArgumentationModelsTerms.DoubleClick += tlArgumentationModelsTerms_DoubleClick;
            // 
            // treeListColumn9
            // 
            treeListColumn9.Caption = "Concept/Term";
            treeListColumn9.FieldName = "Concept/Term";
            treeListColumn9.Name = "treeListColumn9";
            treeListColumn9.Visible = true;
            treeListColumn9.VisibleIndex = 0;
            // 
            // treeListColumn10
            // 
            treeListColumn10.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn10.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn10.Caption = "Denotation count";
            treeListColumn10.FieldName = "Denotation count";
            treeListColumn10.Format.FormatString = "N0";
            treeListColumn10.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn10.Name = "treeListColumn10";
            treeListColumn10.Visible = true;
            treeListColumn10.VisibleIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(43, 15);
            label3.TabIndex = 0;
            label3.Text = "Count:";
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
            tapAggregated.Controls.Add(paAggregated);
            tapAggregated.Location = new System.Drawing.Point(4, 24);
            tapAggregated.Name = "tapAggregated";
            tapAggregated.Padding = new System.Windows.Forms.Padding(3);
            tapAggregated.Size = new System.Drawing.Size(786, 487);
            tapAggregated.TabIndex = 2;
            tapAggregated.Text = "Aggregated";
            tapAggregated.UseVisualStyleBackColor = true;
            // 
            // paAggregated
            // 
            paAggregated.Controls.Add(tabAggregated);
            paAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
            paAggregated.Location = new System.Drawing.Point(3, 3);
            paAggregated.Name = "paAggregated";
            paAggregated.Size = new System.Drawing.Size(780, 481);
            paAggregated.TabIndex = 0;
            // 
            // tabAggregated
            // 
            tabAggregated.Controls.Add(tapAggregatedConcepts);
            tabAggregated.Controls.Add(tapAggregatedByDocument);
            tabAggregated.Controls.Add(tapAggregatedCategories);
            tabAggregated.Controls.Add(tapAggregatedTerms);
            tabAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
            tabAggregated.Location = new System.Drawing.Point(0, 0);
            tabAggregated.Name = "tabAggregated";
            tabAggregated.SelectedIndex = 0;
            tabAggregated.Size = new System.Drawing.Size(780, 481);
            tabAggregated.TabIndex = 3;
            tabAggregated.SelectedIndexChanged += tabAggregated_SelectedIndexChanged;
            // 
            // tapAggregatedConcepts
            // 
            tapAggregatedConcepts.Controls.Add(lvAggregatedConcepts);
            tapAggregatedConcepts.Location = new System.Drawing.Point(4, 24);
            tapAggregatedConcepts.Name = "tapAggregatedConcepts";
            tapAggregatedConcepts.Padding = new System.Windows.Forms.Padding(3);
            tapAggregatedConcepts.Size = new System.Drawing.Size(772, 453);
            tapAggregatedConcepts.TabIndex = 0;
            tapAggregatedConcepts.Text = "Concepts";
            tapAggregatedConcepts.UseVisualStyleBackColor = true;
            // 
            // lvAggregatedConcepts
            // 
            lvAggregatedConcepts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chAggregatedConceptKey, chAggregatedConceptIdentifier, chAggregatedConceptText, chAggregatedConceptAbstraction, chAggregatedConceptCount });
            lvAggregatedConcepts.Dock = System.Windows.Forms.DockStyle.Fill;
            lvAggregatedConcepts.FullRowSelect = true;
            lvAggregatedConcepts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvAggregatedConcepts.LargeImageList = imglsMain;
            lvAggregatedConcepts.Location = new System.Drawing.Point(3, 3);
            lvAggregatedConcepts.Name = "lvAggregatedConcepts";
            lvAggregatedConcepts.Size = new System.Drawing.Size(766, 447);
            lvAggregatedConcepts.SmallImageList = imglsMain;
            lvAggregatedConcepts.TabIndex = 1;
            lvAggregatedConcepts.UseCompatibleStateImageBehavior = false;
            lvAggregatedConcepts.View = System.Windows.Forms.View.Details;
            lvAggregatedConcepts.SelectedIndexChanged += lvAggregatedConcepts_SelectedIndexChanged;
            lvAggregatedConcepts.DoubleClick += lvAggregatedConcepts_DoubleClick;
            // 
            // chAggregatedConceptKey
            // 
            chAggregatedConceptKey.Text = "Key";
            // 
            // chAggregatedConceptIdentifier
            // 
            chAggregatedConceptIdentifier.Text = "Identifier";
            // 
            // chAggregatedConceptText
            // 
            chAggregatedConceptText.Text = "Text";
            // 
            // chAggregatedConceptAbstraction
            // 
            chAggregatedConceptAbstraction.Text = "Abstraction";
            // 
            // chAggregatedConceptCount
            // 
            chAggregatedConceptCount.Text = "Count";
            chAggregatedConceptCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tapAggregatedByDocument
            // 
            tapAggregatedByDocument.Controls.Add(tlAggregatedByDocument);
            tapAggregatedByDocument.Location = new System.Drawing.Point(4, 24);
            tapAggregatedByDocument.Name = "tapAggregatedByDocument";
            tapAggregatedByDocument.Padding = new System.Windows.Forms.Padding(3);
            tapAggregatedByDocument.Size = new System.Drawing.Size(772, 453);
            tapAggregatedByDocument.TabIndex = 3;
            tapAggregatedByDocument.Text = "By document";
            tapAggregatedByDocument.UseVisualStyleBackColor = true;
            // 
            // tlAggregatedByDocument
            // 
            tlAggregatedByDocument.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn8, treeListColumn11 });
            tlAggregatedByDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            tlAggregatedByDocument.Location = new System.Drawing.Point(3, 3);
            tlAggregatedByDocument.MenuManager = bmanMain;
            tlAggregatedByDocument.Name = "tlAggregatedByDocument";
            tlAggregatedByDocument.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAggregatedByDocument.OptionsBehavior.Editable = false;
            tlAggregatedByDocument.Size = new System.Drawing.Size(766, 447);
            tlAggregatedByDocument.StateImageList = imglsMain;
            tlAggregatedByDocument.TabIndex = 3;
            tlAggregatedByDocument.NodeCellStyle += tlAggregatedByDocument_NodeCellStyle;
            tlAggregatedByDocument.SelectionChanged += tlAggregatedByDocument_SelectionChanged;
            tlAggregatedByDocument.DoubleClick += tlAggregatedByDocument_DoubleClick;
            // 
            // treeListColumn8
            // 
            treeListColumn8.Caption = "Concept/Document";
            treeListColumn8.FieldName = "Concept/Document";
            treeListColumn8.Name = "treeListColumn8";
            treeListColumn8.Visible = true;
            treeListColumn8.VisibleIndex = 0;
            // 
            // treeListColumn11
            // 
            treeListColumn11.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn11.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn11.Caption = "Denotation count";
            treeListColumn11.FieldName = "Denotation count";
            treeListColumn11.Format.FormatString = "N0";
            treeListColumn11.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn11.Name = "treeListColumn11";
            treeListColumn11.Visible = true;
            treeListColumn11.VisibleIndex = 1;
            // 
            // tapAggregatedCategories
            // 
            tapAggregatedCategories.Controls.Add(tlAggregatedCategories);
            tapAggregatedCategories.Location = new System.Drawing.Point(4, 24);
            tapAggregatedCategories.Name = "tapAggregatedCategories";
            tapAggregatedCategories.Padding = new System.Windows.Forms.Padding(3);
            tapAggregatedCategories.Size = new System.Drawing.Size(772, 453);
            tapAggregatedCategories.TabIndex = 1;
            tapAggregatedCategories.Text = "Categories";
            tapAggregatedCategories.UseVisualStyleBackColor = true;
            // 
            // tlAggregatedCategories
            // 
            tlAggregatedCategories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn15, treeListColumn16, treeListColumn18 });
            tlAggregatedCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            tlAggregatedCategories.Location = new System.Drawing.Point(3, 3);
            tlAggregatedCategories.MenuManager = bmanMain;
            tlAggregatedCategories.Name = "tlAggregatedCategories";
            tlAggregatedCategories.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAggregatedCategories.OptionsBehavior.Editable = false;
            tlAggregatedCategories.Size = new System.Drawing.Size(766, 447);
            tlAggregatedCategories.StateImageList = imglsMain;
            tlAggregatedCategories.TabIndex = 0;
            tlAggregatedCategories.NodeCellStyle += tlAggregatedCategories_NodeCellStyle;
            tlAggregatedCategories.SelectionChanged += tlAggregatedCategories_SelectionChanged;
            tlAggregatedCategories.DoubleClick += tlAggregatedCategories_DoubleClick;
            // 
            // treeListColumn15
            // 
            treeListColumn15.Caption = "Category";
            treeListColumn15.FieldName = "Category";
            treeListColumn15.Name = "treeListColumn15";
            treeListColumn15.Visible = true;
            treeListColumn15.VisibleIndex = 0;
            // 
            // treeListColumn16
            // 
            treeListColumn16.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn16.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn16.Caption = "Direct denotation count";
            treeListColumn16.FieldName = "Direct denotation count";
            treeListColumn16.Format.FormatString = "N0";
            treeListColumn16.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn16.Name = "treeListColumn16";
            treeListColumn16.Visible = true;
            treeListColumn16.VisibleIndex = 1;
            // 
            // treeListColumn18
            // 
            treeListColumn18.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn18.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn18.Caption = "Accumulated denotation count";
            treeListColumn18.FieldName = "Accumulated denotation count";
            treeListColumn18.Format.FormatString = "N0";
            treeListColumn18.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn18.Name = "treeListColumn18";
            treeListColumn18.Visible = true;
            treeListColumn18.VisibleIndex = 2;
            // 
            // tapAggregatedTerms
            // 
            tapAggregatedTerms.Controls.Add(tlAggregatedTerms);
            tapAggregatedTerms.Location = new System.Drawing.Point(4, 24);
            tapAggregatedTerms.Name = "tapAggregatedTerms";
            tapAggregatedTerms.Padding = new System.Windows.Forms.Padding(3);
            tapAggregatedTerms.Size = new System.Drawing.Size(772, 453);
            tapAggregatedTerms.TabIndex = 2;
            tapAggregatedTerms.Text = "Terms";
            tapAggregatedTerms.UseVisualStyleBackColor = true;
            // 
            // tlAggregatedTerms
            // 
            tlAggregatedTerms.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn20, treeListColumn21 });
            tlAggregatedTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            tlAggregatedTerms.Location = new System.Drawing.Point(3, 3);
            tlAggregatedTerms.MenuManager = bmanMain;
            tlAggregatedTerms.Name = "tlAggregatedTerms";
            tlAggregatedTerms.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAggregatedTerms.OptionsBehavior.Editable = false;
            tlAggregatedTerms.Size = new System.Drawing.Size(766, 447);
            tlAggregatedTerms.StateImageList = imglsMain;
            tlAggregatedTerms.TabIndex = 0;
            tlAggregatedTerms.NodeCellStyle += tlAggregatedTerms_NodeCellStyle;
            tlAggregatedTerms.SelectionChanged += tlAggregatedTerms_SelectionChanged;
            tlAggregatedTerms.DoubleClick += tlAggregatedTerms_DoubleClick;
            // 
            // treeListColumn20
            // 
            treeListColumn20.Caption = "Concept/Term";
            treeListColumn20.FieldName = "Concept/Term";
            treeListColumn20.Name = "treeListColumn20";
            treeListColumn20.Visible = true;
            treeListColumn20.VisibleIndex = 0;
            // 
            // treeListColumn21
            // 
            treeListColumn21.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn21.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn21.Caption = "Denotation count";
            treeListColumn21.FieldName = "Denotation count";
            treeListColumn21.Format.FormatString = "N0";
            treeListColumn21.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn21.Name = "treeListColumn21";
            treeListColumn21.Visible = true;
            treeListColumn21.VisibleIndex = 1;
            // 
            // tsMain4
            // 
            tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsbuShowEmpty, tsbuShowTypes, tsbuShowInstances, tsbuShowNonEntities, toolStripSeparator2, tsbuNav });
            tsMain4.Location = new System.Drawing.Point(0, 288);
            tsMain4.Name = "tsMain4";
            tsMain4.Size = new System.Drawing.Size(800, 25);
            tsMain4.TabIndex = 16;
            tsMain4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuShowEmpty
            // 
            tsbuShowEmpty.CheckOnClick = true;
            tsbuShowEmpty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuShowEmpty.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowEmpty;
            tsbuShowEmpty.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowEmpty.Name = "tsbuShowEmpty";
            tsbuShowEmpty.Size = new System.Drawing.Size(23, 22);
            tsbuShowEmpty.ToolTipText = "Show elements with no denotations";
            tsbuShowEmpty.Click += tsbuShowEmpty_Click;
            // 
            // tsbuShowTypes
            // 
            tsbuShowTypes.Checked = true;
            tsbuShowTypes.CheckOnClick = true;
            tsbuShowTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            tsbuShowTypes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuShowTypes.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Type;
            tsbuShowTypes.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowTypes.Name = "tsbuShowTypes";
            tsbuShowTypes.Size = new System.Drawing.Size(23, 22);
            tsbuShowTypes.ToolTipText = "Show types";
            tsbuShowTypes.Click += tsbuShowTypes_Click;
            // 
            // tsbuShowInstances
            // 
            tsbuShowInstances.Checked = true;
            tsbuShowInstances.CheckOnClick = true;
            tsbuShowInstances.CheckState = System.Windows.Forms.CheckState.Checked;
            tsbuShowInstances.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuShowInstances.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Instance;
            tsbuShowInstances.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowInstances.Name = "tsbuShowInstances";
            tsbuShowInstances.Size = new System.Drawing.Size(23, 22);
            tsbuShowInstances.ToolTipText = "Show instances";
            tsbuShowInstances.Click += tsbuShowInstances_Click;
            // 
            // tsbuShowNonEntities
            // 
            tsbuShowNonEntities.CheckOnClick = true;
            tsbuShowNonEntities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuShowNonEntities.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.NonEntity;
            tsbuShowNonEntities.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowNonEntities.Name = "tsbuShowNonEntities";
            tsbuShowNonEntities.Size = new System.Drawing.Size(23, 22);
            tsbuShowNonEntities.ToolTipText = "Show non-entities";
            tsbuShowNonEntities.Click += tsbuShowNonEntities_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuNav
            // 
            tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuNav.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
            tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuNav.Name = "tsbuNav";
            tsbuNav.Size = new System.Drawing.Size(23, 22);
            tsbuNav.ToolTipText = "Navigate to the selected element";
            tsbuNav.Click += tsbuNav_Click;
            // 
            // PageAnalyserDenotation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain4);
            Name = "PageAnalyserDenotation";
            Controls.SetChildIndex(tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            paMainParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
            tabMain.ResumeLayout(false);
            tapOntologies.ResumeLayout(false);
            paOntologies.ResumeLayout(false);
            paOntologies.PerformLayout();
            tabOntologies.ResumeLayout(false);
            tapOntologiesConcepts.ResumeLayout(false);
            tapOntologiesByDocument.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlOntologiesByDocument).EndInit();
            tapOntologiesCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlOntologiesCategories).EndInit();
            tapOntologiesTerms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlOntologiesTerms).EndInit();
            tapArgumentationModels.ResumeLayout(false);
            paArgumentationModels.ResumeLayout(false);
            paArgumentationModels.PerformLayout();
            tabArgumentationModels.ResumeLayout(false);
            tapArgumentationModelsConcepts.ResumeLayout(false);
            tapArgumentationModelsByDocument.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsByDocument).EndInit();
            tapArgumentationModelsCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsCategories).EndInit();
            tapArgumentationModelsTerms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModelsTerms).EndInit();
            tapAggregated.ResumeLayout(false);
            paAggregated.ResumeLayout(false);
            tabAggregated.ResumeLayout(false);
            tapAggregatedConcepts.ResumeLayout(false);
            tapAggregatedByDocument.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlAggregatedByDocument).EndInit();
            tapAggregatedCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlAggregatedCategories).EndInit();
            tapAggregatedTerms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlAggregatedTerms).EndInit();
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
