/*
 * Edits a working copy of one corpus filter and pushes copies of it back to the corpus. Assigning
 * Filter clones the given filter, remembers the collection it came from and binds the compound
 * criterion editor to the clone's root criterion. The toolbar handlers validate the child editors,
 * hand a separate clone to the corpus as the active filter or a smart collection, and then refresh
 * the corpus window. SetUp must run before any filter is assigned, because the summary and the
 * empty-filter path both read LoadedCorpus.
 */
using System.ComponentModel;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter;

/// <summary>
/// Toolbar, compound criterion editor and read-only text summary for one filter. Apply, save and
/// remove act on the corpus and its window.
/// </summary>
public class FilterEditor : UserControl
{
  public FilterEditor() 
    {
    InitializeComponent();
    // Any criterion edit refreshes both the summary and the toolbar button states.
    ccredMain.CriterionChanged += (_,_)=>{ ShowFilterDescription(); RefreshUI(); };
    }

  internal void SetUp(LoadedCorpus lcor)
    {
    // Must be set before SetFilter, which reads LoadedCorpus to create an empty filter.
    LoadedCorpus= lcor;
    // Passing null starts the editor on a fresh filter from the corpus.
    SetFilter(null);
    }

  internal LoadedCorpus LoadedCorpus { get; private set; }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  internal Filter Filter
    {
    // Returns the working clone, not the instance that was assigned.
    get { return m_fil; }

    set
      {
      // The editor works on the result of Clone, while the owning collection is read from value
      // itself.
      m_fil= value.Clone(null);
      FilterOwnerSmartCollection= value.OwnerSmartCollection;
      // The criterion controls are bound to the clone's root criterion, so typing in them changes
      // m_fil and not the caller's filter.
      ccredMain.SetUp(this, null, m_fil.RootCriterion);
      ShowFilterDescription();
      }
    }

  /// <summary>
  /// Taken from the assigned filter and set to null by Apply. Save-current writes back through it.
  /// </summary>
  internal SmartCollection? FilterOwnerSmartCollection { get; private set; }

  internal void SetFilter(Filter? fil)
    {
    // Null asks the corpus for a new filter; Clear relies on this.
    if (fil==null)
      Filter= LoadedCorpus.Corpus.CreateFilter();
    else
      Filter= fil;
    // The setter only refreshes the summary, so the criterion controls are refilled here.
    ShowData();
    }

  internal void ShowData()
    {
    ccredMain.ShowData();
    ShowFilterDescription();
    }

  internal void ApplyLayout()
    {
    ccredMain.ApplyLayout();
    }

  void RefreshUI()
    {
    // Apply and Clear are enabled only once the root criterion has at least one part.
    tsbuApply.Enabled= m_fil.RootCriterion.Parts.Count!=0;
    // Remove depends on what the corpus has active, not on this editor's criteria.
    tsbuRemove.Enabled= LoadedCorpus.Corpus.IsFilterOrCollectionActive;
    // Saving into the current collection needs a filter that came from a collection.
    tsbuSaveCurrentCollection.Enabled= FilterOwnerSmartCollection!=null;
    tsbuClear.Enabled= m_fil.RootCriterion.Parts.Count!=0;

    tslaCollection.Text= FilterOwnerSmartCollection==null ? String.Empty : "Collection: "+UiUtils.CollectionToDisplay(FilterOwnerSmartCollection);
    }

  void ShowFilterDescription()
    {
    // Anonymise is assumed when there is no corpus window.
    txDescription.Text= UiUtils.FilterToDisplay(Filter, LoadedCorpus.CorpusWindow==null ? true : LoadedCorpus.CorpusWindow.Options.Anonymise);
    }

  void tsbuApply_Click(Object? sender, EventArgs e)
    {
    // ValidateChildren runs the criterion editors' Validating handlers, which write typed values
    // into the criteria. If any cancels, nothing reaches the corpus.
    if (!ValidateChildren()) return;

    // The corpus gets a separate Clone, so later edits here do not reach the active filter until
    // Apply is pressed again.
    LoadedCorpus.Corpus.SetActiveFilter(Filter.Clone(null));
    // An applied filter no longer belongs to a collection, so RefreshUI disables save-current and
    // blanks the label.
    FilterOwnerSmartCollection= null;
    // The same four window calls follow every change to the corpus's active filter or collection
    // in this class.
    LoadedCorpus.CorpusWindow.LoadCollectionsDropDown();
    LoadedCorpus.CorpusWindow.ShowData();
    LoadedCorpus.CorpusWindow.RefreshPageData();
    LoadedCorpus.CorpusWindow.SwitchToDocumentsPane();

    RefreshUI();
    }

  void tsbuRemove_Click(Object? sender, EventArgs e)
    {
    // Only the corpus state changes: m_fil and its criteria stay in the editor, so the same filter
    // can be applied again.
    LoadedCorpus.Corpus.SetNoActiveCollectionOrFilter();
    LoadedCorpus.CorpusWindow.LoadCollectionsDropDown();
    LoadedCorpus.CorpusWindow.ShowData();
    LoadedCorpus.CorpusWindow.RefreshPageData();
    LoadedCorpus.CorpusWindow.SwitchToDocumentsPane();

    RefreshUI();
    }

  void tsbuSaveAsNewCollection_Click(Object? sender, EventArgs e)
    {
    if (!ValidateChildren()) return;

    SmartCollection? sco= LoadedCorpus.CorpusWindow.DoCorpusCreateSmartCollection(Filter);
    // A null result means no collection was created, and nothing in the corpus or toolbar changes.
    if (sco==null) return;
    // The new collection becomes active in place of any applied filter.
    LoadedCorpus.Corpus.SetActiveCollection(sco);
    LoadedCorpus.CorpusWindow.LoadCollectionsDropDown();
    LoadedCorpus.CorpusWindow.ShowData();
    LoadedCorpus.CorpusWindow.RefreshPageData();
    LoadedCorpus.CorpusWindow.SwitchToDocumentsPane();
    // Collections changed, so the corpus needs saving.
    LoadedCorpus.IsDirty= true;
    RefreshUI();
    }


  void tsbuSaveCurrentCollection_Click(Object? sender, EventArgs e)
    { 
    if (!ValidateChildren()) return;

    // The collection gets its own Clone rather than the instance this editor keeps editing.
    FilterOwnerSmartCollection!.Filter= Filter.Clone(null);
    // Activating the updated collection makes the window show its documents straight away.
    LoadedCorpus.Corpus.SetActiveCollection(FilterOwnerSmartCollection);
    LoadedCorpus.CorpusWindow.LoadCollectionsDropDown();
    LoadedCorpus.CorpusWindow.ShowData();
    LoadedCorpus.CorpusWindow.RefreshPageData();
    LoadedCorpus.CorpusWindow.SwitchToDocumentsPane();
    LoadedCorpus.IsDirty= true;
    RefreshUI();
    }

  void tsbuClear_Click(Object? sender, EventArgs e)
    {
    // No validation runs here, since the old criteria are thrown away.
    SetFilter(null);
    }

  protected override void Dispose(bool disposing)
    {
    if (disposing && (components != null))
      {
      components.Dispose();
      }
    base.Dispose(disposing);
    }

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  void InitializeComponent()
    {
    this.ccredMain = new CompoundCriterionEditor();
    this.splMain = new System.Windows.Forms.SplitContainer();
    this.txDescription = new System.Windows.Forms.TextBox();
    this.tsMain = new System.Windows.Forms.ToolStrip();
    this.tsbuApply = new System.Windows.Forms.ToolStripButton();
    this.tsbuRemove = new System.Windows.Forms.ToolStripButton();
    this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
    this.tsbuSaveAsNewCollection = new System.Windows.Forms.ToolStripButton();
    this.tslaCollection = new System.Windows.Forms.ToolStripLabel();
    this.tsbuSaveCurrentCollection = new System.Windows.Forms.ToolStripButton();
    this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
    this.tsbuClear = new System.Windows.Forms.ToolStripButton();
    ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
    this.splMain.Panel1.SuspendLayout();
    this.splMain.Panel2.SuspendLayout();
    this.splMain.SuspendLayout();
    this.tsMain.SuspendLayout();
    this.SuspendLayout();
    // 
    // ccredMain
    // 
    this.ccredMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.ccredMain.Location = new System.Drawing.Point(0, 0);
    this.ccredMain.Name = "ccredMain";
    this.ccredMain.Padding = new System.Windows.Forms.Padding(3);
    this.ccredMain.Size = new System.Drawing.Size(400, 224);
    this.ccredMain.TabIndex = 0;
    // 
    // splMain
    // 
    this.splMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.splMain.Location = new System.Drawing.Point(0, 25);
    this.splMain.Name = "splMain";
    this.splMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
    // 
    // splMain.Panel1
    // 
    this.splMain.Panel1.Controls.Add(this.ccredMain);
    // 
    // splMain.Panel2
    // 
    this.splMain.Panel2.Controls.Add(this.txDescription);
    this.splMain.Size = new System.Drawing.Size(400, 275);
    this.splMain.SplitterDistance = 224;
    this.splMain.TabIndex = 1;
    // 
    // txDescription
    // 
    this.txDescription.Dock = System.Windows.Forms.DockStyle.Fill;
    this.txDescription.Location = new System.Drawing.Point(0, 0);
    this.txDescription.Multiline = true;
    this.txDescription.Name = "txDescription";
    this.txDescription.ReadOnly = true;
    this.txDescription.Size = new System.Drawing.Size(400, 47);
    this.txDescription.TabIndex = 0;
    // 
    // tsMain
    // 
    this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
    this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuApply,
            this.tsbuRemove,
            this.toolStripSeparator1,
            this.tsbuSaveAsNewCollection,
            this.tslaCollection,
            this.tsbuSaveCurrentCollection,
            this.toolStripSeparator2,
            this.tsbuClear});
    this.tsMain.Location = new System.Drawing.Point(0, 0);
    this.tsMain.Name = "tsMain";
    this.tsMain.Size = new System.Drawing.Size(400, 25);
    this.tsMain.TabIndex = 0;
    // 
    // tsbuApply
    // 
    this.tsbuApply.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ApplyFilter;
    this.tsbuApply.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbuApply.Name = "tsbuApply";
    this.tsbuApply.Size = new System.Drawing.Size(58, 22);
    this.tsbuApply.Text = "Apply";
    this.tsbuApply.ToolTipText = "Apply the filter to the corpus";
    this.tsbuApply.Click += this.tsbuApply_Click;
    // 
    // tsbuRemove
    // 
    this.tsbuRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbuRemove.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.RemoveFilter;
    this.tsbuRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbuRemove.Name = "tsbuRemove";
    this.tsbuRemove.Size = new System.Drawing.Size(23, 22);
    this.tsbuRemove.ToolTipText = "Remove the current filter";
    this.tsbuRemove.Click += this.tsbuRemove_Click;
    // 
    // toolStripSeparator1
    // 
    this.toolStripSeparator1.Name = "toolStripSeparator1";
    this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
    // 
    // tsbuSaveAsNewCollection
    // 
    this.tsbuSaveAsNewCollection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbuSaveAsNewCollection.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.FilterSaveAsNew;
    this.tsbuSaveAsNewCollection.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbuSaveAsNewCollection.Name = "tsbuSaveAsNewCollection";
    this.tsbuSaveAsNewCollection.Size = new System.Drawing.Size(23, 22);
    this.tsbuSaveAsNewCollection.ToolTipText = "Save this filter as a new smart collection";
    this.tsbuSaveAsNewCollection.Click += this.tsbuSaveAsNewCollection_Click;
    // 
    // tslaCollection
    // 
    this.tslaCollection.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.tslaCollection.Name = "tslaCollection";
    this.tslaCollection.Size = new System.Drawing.Size(87, 22);
    this.tslaCollection.Text = "(tslaCollection)";
    // 
    // tsbuSaveCurrentCollection
    // 
    this.tsbuSaveCurrentCollection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbuSaveCurrentCollection.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Save;
    this.tsbuSaveCurrentCollection.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbuSaveCurrentCollection.Name = "tsbuSaveCurrentCollection";
    this.tsbuSaveCurrentCollection.Size = new System.Drawing.Size(23, 22);
    this.tsbuSaveCurrentCollection.ToolTipText = "Save this filter into the current collection";
    this.tsbuSaveCurrentCollection.Click += this.tsbuSaveCurrentCollection_Click;
    // 
    // toolStripSeparator2
    // 
    this.toolStripSeparator2.Name = "toolStripSeparator2";
    this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
    // 
    // tsbuClear
    // 
    this.tsbuClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.tsbuClear.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Clear;
    this.tsbuClear.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.tsbuClear.Name = "tsbuClear";
    this.tsbuClear.Size = new System.Drawing.Size(23, 22);
    this.tsbuClear.ToolTipText = "Clear the current filter citeria";
    this.tsbuClear.Click += this.tsbuClear_Click;
    // 
    // FilterEditor
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.splMain);
    this.Controls.Add(this.tsMain);
    this.Name = "FilterEditor";
    this.Size = new System.Drawing.Size(400, 300);
    this.splMain.Panel1.ResumeLayout(false);
    this.splMain.Panel2.ResumeLayout(false);
    this.splMain.Panel2.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
    this.splMain.ResumeLayout(false);
    this.tsMain.ResumeLayout(false);
    this.tsMain.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();
    }

  /// <summary>
  /// Only the Filter setter assigns this, always with a clone.
  /// </summary>
  Filter? m_fil;
  IContainer? components;
  CompoundCriterionEditor ccredMain;
  SplitContainer splMain;
  TextBox txDescription;
  ToolStrip tsMain;
  ToolStripButton tsbuApply;
  ToolStripButton tsbuRemove;
  ToolStripSeparator toolStripSeparator1;
  ToolStripButton tsbuSaveAsNewCollection;
  ToolStripLabel tslaCollection;
  ToolStripSeparator toolStripSeparator2;
  ToolStripButton tsbuClear;
  ToolStripButton tsbuSaveCurrentCollection;
  }
