/*
 * Shows the results of a denotation analysis of a loaded ontology in three tree lists: concepts
 * with the denotations that refer to them, categories with direct and accumulated counts, and
 * concepts with counts per term. SetUp creates the DenotationAnalyser and registers three export
 * commands. ShowData rebuilds all three trees from the analyser's dataset, but only after the
 * analyser reports success. The filter toggle buttons call ShowData again, and double-clicks go
 * through the navigate button. Each node's Tag holds its element or term text, which selection,
 * navigation and cell styling read back.
 */
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.Denotation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics {

  internal partial class PageAnalyserDenotation : PageAnalyserOntology {

    /// <summary>
    /// Wraps imglsMain so the icon sets can be loaded into it and rescaled for DPI; node icons are
    /// still looked up by key in imglsMain.
    /// </summary>
    private readonly BetterImageList m_bimglsMain;
    /// <summary>
    /// Created in SetUp; ShowData, the exports and most handlers dereference it, so they must not
    /// run before SetUp.
    /// </summary>
    private DenotationAnalyser m_ana;

    public PageAnalyserDenotation() {
      InitializeComponent();
      this.m_bimglsMain = new BetterImageList(this.imglsMain);
      UiUtils.LoadImageList_Context(this.m_bimglsMain);
      UiUtils.LoadImageList_Ontology(this.m_bimglsMain);
      MergeToolStrip(this.tsMain3);
      FocusOnShown = this.tlCategories;
    }

    internal override void SetUp(LoadedOntology lon) {
      SetUp(lon, "Denotation Analytics", false, false);
      AddExportCommand("Referring Denotations Data", null, new Action(this.ExportReferringDenotationsData));
      AddExportCommand("Category Count Data", null, new Action(this.ExportCategoryCountData));
      AddExportCommand("Term Count Data", null, new Action(this.ExportTermCountData));
      // Reads m_lon only after the base SetUp call above.
      this.m_ana = new DenotationAnalyser(this.m_lon.Ontology);
      // If this changes Checked, CheckedChanged fires and writes the same value back to the
      // analyser.
      this.chkIsCaseSensitive.Checked = this.m_ana.IsCaseSensitive;
    }

    protected override Common.Analyser Analyser {
      get {
        return this.m_ana;
      }
    }

    /// <summary>
    /// Joins a single item, so the result is just that one label.
    /// </summary>
    protected override string GetSecondaryParametersText() {
      return String.Join("; ",
                         this.chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive");
    }

    /// <summary>
    /// Leaves the trees as they are unless the analysis finished successfully.
    /// </summary>
    protected internal override void ShowData() {
      // Validation:
      if (m_ana.Status != Common.AnalyserStatus.FinishedSuccess) return;

      // Capturing settings:
      var shempty = this.tsbuShowEmpty.Checked;
      var shtypes = this.tsbuShowTypes.Checked;
      var shinstances = this.tsbuShowInstances.Checked;
      var shnonentities = this.tsbuShowNonEntities.Checked;

      // Denotations tab:
      this.tlDenotations.BeginUpdate();
      this.tlDenotations.ClearNodes();
      foreach (Concept c in this.m_lon.SortOntologyElements(this.m_ana.Dataset.Concepts)) {
        // Types are Category, Feature and Association; instances are Atom, Facet and Link;
        // non-entities are Feature, Facet, Association and Link. A Feature is dropped if either
        // types or non-entities are hidden. With the designer defaults (types and instances on,
        // non-entities off), a Category is shown and a Feature is skipped by the third test.
        if (!shtypes && (c is Category || c is Feature || c is Association)) continue;
        if (!shinstances && (c is Atom || c is Facet || c is Link)) continue;
        if (!shnonentities && (c is Feature || c is Facet || c is Association || c is Link)) continue;
        var drs = this.m_ana.ReferringDenotations[c];
        // Concepts with no referring denotations appear only when ShowEmpty is on; the cell-style
        // handler greys them.
        if (!shempty && !drs.Any()) continue;
        var tlnoConcept = this.tlDenotations.AppendNode(new object[] { this.m_lon.OntologyElementToDisplay(c), this.m_ana.ConceptCounts[c].DenotationCount }, null);
        tlnoConcept.Tag = c;
        // The key is the runtime type name; if no image has that key, IndexOfKey gives -1 and the
        // node has no icon.
        tlnoConcept.StateImageIndex = this.imglsMain.Images.IndexOfKey(c.GetType().Name);
        foreach (var d in drs) {
          var tlnoDenotation = this.tlDenotations.AppendNode(new object[] { this.m_lon.OntologyElementToDisplay(d) }, tlnoConcept);
          tlnoDenotation.Tag = d;
          tlnoDenotation.StateImageIndex = this.imglsMain.Images.IndexOfKey("Denotation");
        }
      }
      this.tlDenotations.ExpandAll();
      this.tlDenotations.BestFitColumns();
      this.tlDenotations.EndUpdate();

      // Categories tab:
      this.tlCategories.BeginUpdate();
      this.tlCategories.ClearNodes();
      foreach (Category r in this.m_lon.SortOntologyElements(this.m_ana.Dataset.RootCategories).Cast<Category>()) {
        ShowResults_Category(r, null, shempty);
      }
      this.tlCategories.ExpandAll();
      this.tlCategories.BestFitColumns();
      this.tlCategories.EndUpdate();

      // Terms tab:
      this.tlTerms.BeginUpdate();
      this.tlTerms.ClearNodes();
      // Uses the same three filters as the Denotations tab, but emptiness here means no term
      // entries.
      foreach (Concept c in this.m_lon.SortOntologyElements(this.m_ana.Dataset.Concepts).Cast<Concept>()) {
        if (!shtypes && (c is Category || c is Feature || c is Association)) continue;
        if (!shinstances && (c is Atom || c is Facet || c is Link)) continue;
        if (!shnonentities && (c is Feature || c is Facet || c is Association || c is Link)) continue;
        var tms = this.m_ana.TermCounts[c];
        if (!shempty && tms.Count == 0) continue;
        var tlnoConcept = this.tlTerms.AppendNode(new object[] { this.m_lon.OntologyElementToDisplay(c) }, null);
        tlnoConcept.Tag = c;
        tlnoConcept.StateImageIndex = this.imglsMain.Images.IndexOfKey(c.GetType().Name);
        // Terms are ordered by their key text with the default string comparison.
        foreach (var kvp in tms.OrderBy(kvp => kvp.Key)) {
          var tlnoTerm = this.tlTerms.AppendNode(new object[] { kvp.Key, kvp.Value.DenotationCount }, tlnoConcept);
          tlnoTerm.Tag = kvp.Key;
        }
      }
      this.tlTerms.ExpandAll();
      this.tlTerms.BestFitColumns();
      this.tlTerms.EndUpdate();
    }

    /// <summary>
    /// Adds one category row and recurses into its sorted subtypes. If the accumulated count is 0
    /// and empties are hidden, it returns early, so the whole subtree is skipped. Example: direct 0
    /// and accumulated 5 gives a row showing 0 and 5, and the recursion continues. Empty rows carry
    /// only the name.
    /// </summary>
    private void ShowResults_Category(Category ca, TreeListNode tlnoParent, bool bShowEmpty) {

      // Preparing data:
      var s = this.m_lon.OntologyElementToDisplay(ca);
      (DenotationRecord dr, DenotationRecord drtotal) = this.m_ana.CategoryCounts[ca];
      object[] data;
      if (drtotal.DenotationCount > 0) data = new object[] { s, dr.DenotationCount, drtotal.DenotationCount };
      else if (bShowEmpty) data = new object[] { s };
      else return;

      // Appending a row and invoking on the sub-categories:
      var t = this.tlCategories.AppendNode(data, tlnoParent);
      t.Tag = ca;
      t.StateImageIndex = this.imglsMain.Images.IndexOfKey("Category");
      foreach (Category sc in this.m_lon.SortOntologyElements(ca.SubTypes).Cast<Category>()) {
        ShowResults_Category(sc, t, bShowEmpty);
      }
    }

    protected internal override void RefreshUI() {
      base.RefreshUI();
      var oe = GetSelectedElement();
      bool eligible = oe != null;
      // Navigation is possible only when the selected row's Tag is an ontology element.
      this.tsbuNav.Enabled = eligible;
    }

    internal override void ProcessDpiScaling(DpiScaler dpisc) {
      base.ProcessDpiScaling(dpisc);
      dpisc.ScaleImageList(this.m_bimglsMain);
    }

    /// <summary>
    /// Only the tree on the selected tab reports Visible. Term rows carry a string Tag, so the
    /// casts give null for them and navigation stays disabled.
    /// </summary>
    private OntologyElement GetSelectedElement() {
      if (this.tlDenotations.Visible)
        return (this.tlDenotations.Selection.FirstOrDefault())?.Tag as OntologyElement;
      else if (this.tlCategories.Visible)
        return (this.tlCategories.Selection.FirstOrDefault())?.Tag as Category;
      else if (this.tlTerms.Visible)
        return (this.tlTerms.Selection.FirstOrDefault())?.Tag as OntologyElement;
      else
        return null;
    }

    private void ExportReferringDenotationsData() {
      var s = m_ana.ComposeReferringDenotationsTable();
      ServiceFacade.ExportSaveText(this.m_lon, "Referring Denotations", s);
    }

    private void ExportCategoryCountData() {
      var s = m_ana.ComposeCategoryCountsTable();
      ServiceFacade.ExportSaveText(this.m_lon, "Category Counts", s);
    }

    private void ExportTermCountData() {
      var s = m_ana.ComposeTermCountsTable();
      ServiceFacade.ExportSaveText(this.m_lon, "Term Counts", s);
    }

    private void tsbuShowEmpty_Click(object sender, EventArgs e) {
      ShowData();
    }

    private void tsbuShowTypes_Click(object sender, EventArgs e) {
      ShowData();
    }

    private void tsbuShowInstances_Click(object sender, EventArgs e) {
      ShowData();
    }

    private void tsbuShowNonEntities_Click(object sender, EventArgs e) {
      ShowData();
    }

    private void tsbuNav_Click(object sender, EventArgs e) {
      var oe = GetSelectedElement();
      // Builds a LoadedOntology from the element's Owner, so navigation targets the ontology that
      // contains the element.
      RaiseExternalNavRequested(LoadedOntology.FromEmbedded(oe.Owner, false), oe);
    }

    private void chkIsCaseSensitive_CheckedChanged(object sender, EventArgs e) {
      // Only stores the setting on the analyser and refreshes the buttons; the trees are not
      // rebuilt here.
      this.m_ana.IsCaseSensitive = this.chkIsCaseSensitive.Checked;
      RefreshUI();
    }

    private void tabMain_SelectedIndexChanged(object sender, EventArgs e) {
      RefreshUI();
    }

    private void tlDenotations_DoubleClick(object sender, EventArgs e) {
      // A double-click acts the same as the navigate button.
      this.tsbuNav.PerformClick();
    }

    private void tlDenotations_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e) {
      var c = e.Node.Tag as Concept;
      // Greys every cell of a concept row that has no referring denotations; denotation rows are
      // not Concepts, so the cast gives null and they keep their normal colour.
      if ((c != null) && !(this.m_ana.ReferringDenotations[c].Any())) {
        e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
      }
    }

    private void tlDenotations_SelectionChanged(object sender, EventArgs e) {
      var oe = GetSelectedElement();
      // Only this tree asks for the selection to be synchronised elsewhere.
      if (oe != null)
        RaiseSyncRequested(oe);
      RefreshUI();
    }

    private void tlCategories_DoubleClick(object sender, EventArgs e) {
      this.tsbuNav.PerformClick();
    }

    private void tlCategories_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e) {
      var c = e.Node.Tag as Category;
      // Item2 is the accumulated total, the same value that decides in ShowResults_Category
      // whether a row is empty.
      if ((c != null) && this.m_ana.CategoryCounts[c].Item2.DenotationCount == 0) {
        e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
      }
    }

    private void tlCategories_SelectionChanged(object sender, EventArgs e) {
      RefreshUI();
    }

    private void tlTerms_DoubleClick(object sender, EventArgs e) {
      this.tsbuNav.PerformClick();
    }

    private void tlTerms_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e) {
      var c = e.Node.Tag as Concept;
      // Term rows hold strings, so only concept rows without any terms are greyed.
      if ((c != null) && this.m_ana.TermCounts[c].Count == 0) {
        e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
      }
    }

    private void tlTerms_SelectionChanged(object sender, EventArgs e) {
      RefreshUI();
    }

  }
}
