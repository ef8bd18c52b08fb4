/*
 * Property page for an ontology entity, built on the concept page: it adds the type link, name,
 * existence qualifiers, linked context and adherence editors, and Values and References tabs. The
 * constructor wires the two list editors' events and loads a shared image list, SetUp configures
 * the editors from the current Entity and then calls the base SetUp, and ShowData copies Entity
 * fields into the controls before refreshing the editors and the base. The Validating handlers
 * write edits back through UiUtils.SetProperty and raise ElementChanged. Entity throws in this
 * class, so a derived page must override it and have it return the entity before SetUp runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
  {
  internal class PageEntityProperties: PageConceptProperties
    {
    readonly BetterImageList m_bimglsMain;

    #region Construction
    public PageEntityProperties()
      {
      // InitializeComponent creates eledValues and eledReferences, so it must run before their
      // events are subscribed below.
      InitializeComponent();
      FocusOnShown = txName;

      // Navigation and change events from both list editors are forwarded so the page raises them
      // itself, navigating within this page's Panel.
      this.eledValues.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
      this.eledValues.ElementChanged += (_, e) => RaiseElementChanged(e.Level);
      this.eledReferences.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
      this.eledReferences.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

      // The wrapped list is what gets populated and rescaled in ProcessDpiScaling, so the list
      // editors sharing imglsMain follow DPI changes.
      m_bimglsMain= new BetterImageList(imglsMain);
      UiUtils.LoadImageList_Ontology(m_bimglsMain);

      // Applied here for the first display; RefreshSettings applies it again later.
      UiUtils.SetPrincipalTextColour(txName);
      }

    /// <summary>
    /// Every check and lambda here reads the Entity property, not en, so Entity must already return
    /// the entity being set up; en itself goes only to the adherences caption and the base SetUp.
    /// </summary>
    protected void SetUp(LoadedOntology lon, IEnumerable<TermListKind> telksSuggested, Entity en)
      {
      // With no type, the values and references tabs are removed, and the tab control is hidden
      // only when no other tab is left.
      if (Entity.Type == null)
        {
        tabRelated.TabPages.Remove(tapValues);
        tabRelated.TabPages.Remove(tapReferences);
        if (tabRelated.TabPages.Count == 0)
          tabRelated.Hide();
        }
      else
        {
        // The source is re-read from the ShowInherited option on every refresh. Inherited values
        // (owned by another entity) get the disabled fore colour.
        this.eledValues.SetUp<Value>(lon,
          () => lon.OntologyWindow.Options.ShowInherited? Entity.AllValues: Entity.OwnedValues, () => AddNewValue(), RaiseDeleteElementsRequested, va => UiUtils.GetForeColorEnabled(va.OwnerEntity == Entity));
        this.eledValues.AddColumn("Key", UiUtils.ColumnWidth_Key, (Value va) => va.Key, (va => va.Id));
        this.eledValues.AddColumn("Identifier", UiUtils.ColumnWidth_Identifier, (Value va) => va.Identifier);
        this.eledValues.AddColumn("Property", 120, (Value va) => va.Type.Name);
        this.eledValues.AddColumn("Temporal qualifier", 120, (Value va) => va.PredicationTemporalQualifier);
        this.eledValues.AddColumn("Subjective qualifier", 120, (Value va) => va.PredicationSubjectiveQualifier);
        this.eledValues.AddColumn("Content", 150, (Value va) => va.Content, null, true);

        // Deleting references deletes their owning links, not the references alone.
        this.eledReferences.SetUp<Reference>(lon,
          () => lon.OntologyWindow.Options.ShowInherited? Entity.AllReferences: Entity.OwnedReferences, AddNewLink, rfs => RaiseDeleteElementsRequested(rfs.Select(rf => rf.OwnerLink)), (Reference rf) => UiUtils.GetForeColorEnabled(rf.OwnerEntity == Entity));
        // The button is enabled only while at least one reference is selected.
        this.eledReferences.AddToolStripButton(2, Resources.GoTo, "Navigate to the target entities of the selected references", false, () => this.eledReferences.GetSelectedElements<Reference>().Any(), NavigateToTargetEntities);
        this.eledReferences.AddColumn("Key", UiUtils.ColumnWidth_Key, (Reference rf) => rf.Key, (rf => rf.Id));
        this.eledReferences.AddColumn("Identifier", UiUtils.ColumnWidth_Identifier, (Reference rf) => rf.Identifier);
        this.eledReferences.AddColumn("Connection", 120, (Reference rf) => rf.Type.Name);
        this.eledReferences.AddColumn("Temporal qualifier", 120, (Reference rf) => rf.PredicationTemporalQualifier);
        this.eledReferences.AddColumn("Subjective qualifier", 120, (Reference rf) => rf.PredicationSubjectiveQualifier);
        // Unlike the SetUp arguments above, this lambda reads the page's m_lon field each time a
        // cell is drawn, not the lon parameter.
        this.eledReferences.AddColumn("Target", 150, (Reference rf) => m_lon.OntologyElementToDisplay(rf.TargetEntity), null, true);
        }

      // These two editors are set up whether or not the entity has a type, and ShowData refreshes
      // them against the same owner's embedded context.
      this.lkcxedLinkedContext.SetUp(Entity.Owner.EmbeddedContext, new LinkedContextElementEditor.LinkedContextOps(Entity));
      this.lkpoadLinkedAdherences.SetUp(Entity.Owner.EmbeddedContext, lon.OntologyElementToDisplay(en), false, new LinkedPositionAdherencesEditor.LinkedContextOps(Entity));
      base.SetUp(lon, telksSuggested, en);
      }
    #endregion

    #region Public
    /// <summary>
    /// Derived pages must override this; the base getter always throws.
    /// </summary>
    protected internal virtual Entity Entity
      {
      get
        {
        throw ExceptionUtils.NewNotImplementedException_Derived();
        }
      }

    /// <summary>
    /// Base-class code that reads Concept gets the entity, so it throws the same way when Entity is
    /// not overridden.
    /// </summary>
    protected internal override Concept Concept
      {
      get
        {
        return Entity;
        }
      }

    /// <summary>
    /// Base scaling runs first; then the wrapped list, whose 16x16 images are shared by both list
    /// editors, is rescaled to the new DPI.
    /// </summary>
    internal override void ProcessDpiScaling(DpiScaler dpisc)
      {
      base.ProcessDpiScaling(dpisc);
      dpisc.ScaleImageList(m_bimglsMain);
      }

    protected internal override void RefreshSettings()
      {
      base.RefreshSettings();
      // The principal text colour is reapplied because the settings that define it may have
      // changed.
      UiUtils.SetPrincipalTextColour(txName);
      }

    /// <summary>
    /// Fields are filled before the editors and the base page are refreshed; dnType receives the
    /// display text of the type, which SetUp allows to be null.
    /// </summary>
    protected internal override void ShowData()
      {
      dnType.Text = m_lon.OntologyElementToDisplay(Entity.Type);
      txName.Text = Entity.Name;
      txExistenceTemporalQualifier.Text = Entity.ExistenceTemporalQualifier;
      txExistenceSubjectiveQualifier.Text = Entity.ExistenceSubjectiveQualifier;
      lkcxedLinkedContext.RefreshSetUp(Entity.Owner.EmbeddedContext);
      lkpoadLinkedAdherences.RefreshSetUp(Entity.Owner.EmbeddedContext);

      // This matches the check in SetUp: without a type, the value and reference editors were
      // never set up, so they are not refreshed.
      if (Entity.Type != null)
        {
        this.eledValues.ShowData();
        this.eledReferences.ShowData();
        }

      base.ShowData();
      }
    #endregion

    #region Working
    /// <summary>
    /// Add callback for the values editor: the new value is inserted for this entity, with the
    /// other two arguments left null, and returned to the editor.
    /// </summary>
    Value AddNewValue() => m_lon.OntologyWindow.DoInsertNewValue(Entity, null, null);
    /// <summary>
    /// Returns null when no link is inserted. Otherwise it returns the new link's reference owned
    /// by this entity, or null if it has none.
    /// </summary>
    Reference AddNewLink()
      {
      Link li;
      if ((li = m_lon.OntologyWindow.DoInsertNewLink(null, Entity, null)) == null)
        return null;

      return li.References.FirstOrDefault(rf => rf.OwnerEntity == Entity);
      }

    /// <summary>
    /// Distinct means a target reached through several selected references is navigated to only
    /// once.
    /// </summary>
    void NavigateToTargetEntities() => this.eledReferences.GetSelectedElements<Reference>().Select(rf => rf.TargetEntity).Distinct().ForEach(en => RaiseNavRequested(en, Panel));

    /// <summary>
    /// Navigates to the entity's type in this page's Panel, the same target the list editors use.
    /// </summary>
    void dnType_NavRequested(object sender, EventArgs e) => RaiseNavRequested(Entity.Type, Panel);
    /// <summary>
    /// Cancelling when SetProperty reports failure keeps focus in the field, so a rejected name
    /// cannot be left behind.
    /// </summary>
    void txName_Validating(object sender, CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(Entity, "Name", txName.Text, "Name", txName, m_lon, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
    /// <summary>
    /// Same pattern as the name field: the first string is the Entity property name and the second
    /// a readable caption, and changes are reported at the Element level.
    /// </summary>
    void txExistenceTemporalQualifier_Validating(object sender, CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(Entity, "ExistenceTemporalQualifier", txExistenceTemporalQualifier.Text, "Temporal Qualifier", txExistenceTemporalQualifier, m_lon, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
    void txExistenceSubjectiveQualifier_Validating(object sender, CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(Entity, "ExistenceSubjectiveQualifier", txExistenceSubjectiveQualifier.Text, "Subjective Qualifier", txExistenceSubjectiveQualifier, m_lon, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
    /// <summary>
    /// The linked-context ops are rebuilt for the current Entity on each validation rather than
    /// reused from SetUp.
    /// </summary>
    void lkcxedLinkedContext_Validating(object sender, CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(new LinkedContextElementEditor.LinkedContextOps(Entity), lkcxedLinkedContext, m_lon, m_lon.Ontology.EmbeddedContext, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
    /// <summary>
    /// Same pattern as the linked context: ops are rebuilt for the current Entity and the
    /// ontology's embedded context is passed.
    /// </summary>
    void lkpoadLinkedAdherences_Validating(object sender, CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(new LinkedPositionAdherencesEditor.LinkedContextOps(Entity), lkpoadLinkedAdherences, m_lon, m_lon.Ontology.EmbeddedContext, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
    #endregion

    #region Initilization
    /// <summary>
    /// Created first in InitializeComponent; imglsMain is added to it, so Dispose releases the
    /// image list too.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txName;
    private System.Windows.Forms.TextBox txExistenceTemporalQualifier;
    private System.Windows.Forms.TextBox txExistenceSubjectiveQualifier;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private Eldevia.Basics.WinForms.Controls.DisplayNav dnType;
    private System.Windows.Forms.TabPage tapValues;
    private System.Windows.Forms.TabPage tapReferences;
    /// <summary>
    /// Assigned as ImageList of both eledValues and eledReferences.
    /// </summary>
    private System.Windows.Forms.ImageList imglsMain;
    private Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND eledValues;
    private Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND eledReferences;
    private Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor lkcxedLinkedContext;
    private System.Windows.Forms.Label label7;
    private Eldevia.LogosLink.Desktop.Controls.LinkedPositionAdherencesEditor lkpoadLinkedAdherences;
    private System.Windows.Forms.Label label12;

    protected override void Dispose(bool disposing)
      {
      if (disposing && components != null)
        {
        components.Dispose();
        }
      base.Dispose(disposing);
      }

    /// <summary>
    /// Designer layout. tabRelated, tapDenotations and txKey come from the base page; the Values
    /// and References tab pages are added to tabRelated, and each SetChildIndex call moves a
    /// control to index 0, so the last one moved ends up first.
    /// </summary>
    private void InitializeComponent()
      {
      this.components = new System.ComponentModel.Container();
      this.label3 = new System.Windows.Forms.Label();
      this.txName = new System.Windows.Forms.TextBox();
      this.txExistenceTemporalQualifier = new System.Windows.Forms.TextBox();
      this.txExistenceSubjectiveQualifier = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.dnType = new Eldevia.Basics.WinForms.Controls.DisplayNav();
      this.tapValues = new System.Windows.Forms.TabPage();
      this.eledValues = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND();
      this.imglsMain = new System.Windows.Forms.ImageList(this.components);
      this.tapReferences = new System.Windows.Forms.TabPage();
      this.eledReferences = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND();
      this.lkcxedLinkedContext = new Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor();
      this.label7 = new System.Windows.Forms.Label();
      this.lkpoadLinkedAdherences = new Eldevia.LogosLink.Desktop.Controls.LinkedPositionAdherencesEditor();
      this.label12 = new System.Windows.Forms.Label();
      this.tabRelated.SuspendLayout();
      this.tapValues.SuspendLayout();
      this.tapReferences.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabRelated
      // 
      this.tabRelated.Controls.Add(this.tapValues);
      this.tabRelated.Controls.Add(this.tapReferences);
      this.tabRelated.Location = new System.Drawing.Point(3, 294);
      this.tabRelated.Size = new System.Drawing.Size(1018, 471);
      this.tabRelated.Controls.SetChildIndex(this.tapDenotations, 0);
      this.tabRelated.Controls.SetChildIndex(this.tapReferences, 0);
      this.tabRelated.Controls.SetChildIndex(this.tapValues, 0);
      // 
      // tapDenotations
      // 
      this.tapDenotations.Size = new System.Drawing.Size(1010, 443);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(3, 147);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(42, 15);
      this.label3.TabIndex = 10;
      this.label3.Text = "&Name:";
      // 
      // txName
      // 
      this.txName.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
      this.txName.Location = new System.Drawing.Point(119, 144);
      this.txName.Name = "txName";
      this.txName.Size = new System.Drawing.Size(902, 23);
      this.txName.TabIndex = 11;
      this.txName.Validating += new System.ComponentModel.CancelEventHandler(this.txName_Validating);
      // 
      // txExistenceTemporalQualifier
      // 
      this.txExistenceTemporalQualifier.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right))));
      this.txExistenceTemporalQualifier.Location = new System.Drawing.Point(119, 173);
      this.txExistenceTemporalQualifier.Name = "txExistenceTemporalQualifier";
      this.txExistenceTemporalQualifier.Size = new System.Drawing.Size(902, 23);
      this.txExistenceTemporalQualifier.TabIndex = 13;
      this.txExistenceTemporalQualifier.Validating += new System.ComponentModel.CancelEventHandler(this.txExistenceTemporalQualifier_Validating);
      // 
      // txExistenceSubjectiveQualifier
      // 
      this.txExistenceSubjectiveQualifier.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right))));
      this.txExistenceSubjectiveQualifier.Location = new System.Drawing.Point(119, 202);
      this.txExistenceSubjectiveQualifier.Name = "txExistenceSubjectiveQualifier";
      this.txExistenceSubjectiveQualifier.Size = new System.Drawing.Size(902, 23);
      this.txExistenceSubjectiveQualifier.TabIndex = 15;
      this.txExistenceSubjectiveQualifier.Validating += new System.ComponentModel.CancelEventHandler(this.txExistenceSubjectiveQualifier_Validating);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(3, 176);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(106, 15);
      this.label4.TabIndex = 12;
      this.label4.Text = "&Temporal qualifier:";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(3, 205);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(110, 15);
      this.label5.TabIndex = 14;
      this.label5.Text = "&Subjective qualifier:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(3, 118);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(35, 15);
      this.label6.TabIndex = 8;
      this.label6.Text = "&Type:";
      // 
      // dnType
      // 
      this.dnType.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right))));
      this.dnType.Location = new System.Drawing.Point(119, 115);
      this.dnType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.dnType.Name = "dnType";
      this.dnType.Size = new System.Drawing.Size(902, 23);
      this.dnType.TabIndex = 9;
      this.dnType.NavRequested += new System.EventHandler(this.dnType_NavRequested);
      // 
      // tapValues
      // 
      this.tapValues.Controls.Add(this.eledValues);
      this.tapValues.Location = new System.Drawing.Point(4, 24);
      this.tapValues.Name = "tapValues";
      this.tapValues.Padding = new System.Windows.Forms.Padding(3);
      this.tapValues.Size = new System.Drawing.Size(1010, 612);
      this.tapValues.TabIndex = 0;
      this.tapValues.Text = "Values";
      this.tapValues.UseVisualStyleBackColor = true;
      // 
      // eledValues
      // 
      this.eledValues.AutoWidthColumn = null;
      this.eledValues.Dock = System.Windows.Forms.DockStyle.Fill;
      this.eledValues.ImageList = this.imglsMain;
      this.eledValues.Location = new System.Drawing.Point(3, 3);
      this.eledValues.Name = "eledValues";
      this.eledValues.Size = new System.Drawing.Size(1004, 606);
      this.eledValues.TabIndex = 0;
      // 
      // imglsMain
      // 
      this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
      this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // tapReferences
      // 
      this.tapReferences.Controls.Add(this.eledReferences);
      this.tapReferences.Location = new System.Drawing.Point(4, 24);
      this.tapReferences.Name = "tapReferences";
      this.tapReferences.Padding = new System.Windows.Forms.Padding(3);
      this.tapReferences.Size = new System.Drawing.Size(1010, 612);
      this.tapReferences.TabIndex = 1;
      this.tapReferences.Text = "References";
      this.tapReferences.UseVisualStyleBackColor = true;
      // 
      // eledReferences
      // 
      this.eledReferences.AutoWidthColumn = null;
      this.eledReferences.Dock = System.Windows.Forms.DockStyle.Fill;
      this.eledReferences.ImageList = this.imglsMain;
      this.eledReferences.Location = new System.Drawing.Point(3, 3);
      this.eledReferences.Name = "eledReferences";
      this.eledReferences.Size = new System.Drawing.Size(1004, 606);
      this.eledReferences.TabIndex = 0;
      // 
      // lkcxedLinkedContext
      // 
      this.lkcxedLinkedContext.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right))));
      this.lkcxedLinkedContext.EnableAgents = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.Multiple;
      this.lkcxedLinkedContext.EnablePositions = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.None;
      this.lkcxedLinkedContext.Location = new System.Drawing.Point(119, 231);
      this.lkcxedLinkedContext.Name = "lkcxedLinkedContext";
      this.lkcxedLinkedContext.Size = new System.Drawing.Size(902, 23);
      this.lkcxedLinkedContext.TabIndex = 17;
      this.lkcxedLinkedContext.Validating += new System.ComponentModel.CancelEventHandler(this.lkcxedLinkedContext_Validating);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(3, 234);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(87, 15);
      this.label7.TabIndex = 16;
      this.label7.Text = "&Linked context:";
      // 
      // lkpoadLinkedAdherences
      // 
      this.lkpoadLinkedAdherences.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right))));
      this.lkpoadLinkedAdherences.Location = new System.Drawing.Point(119, 260);
      this.lkpoadLinkedAdherences.Name = "lkpoadLinkedAdherences";
      this.lkpoadLinkedAdherences.Size = new System.Drawing.Size(902, 23);
      this.lkpoadLinkedAdherences.TabIndex = 19;
      this.lkpoadLinkedAdherences.Validating += new System.ComponentModel.CancelEventHandler(this.lkpoadLinkedAdherences_Validating);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(3, 263);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(108, 15);
      this.label12.TabIndex = 18;
      this.label12.Text = "Linked ad&herences:";
      // 
      // PageEntityProperties
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lkpoadLinkedAdherences);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.lkcxedLinkedContext);
      this.Controls.Add(this.dnType);
      this.Controls.Add(this.txExistenceSubjectiveQualifier);
      this.Controls.Add(this.txExistenceTemporalQualifier);
      this.Controls.Add(this.txName);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label3);
      this.Name = "PageEntityProperties";
      this.Controls.SetChildIndex(this.tabRelated, 0);
      this.Controls.SetChildIndex(this.txKey, 0);
      this.Controls.SetChildIndex(this.label3, 0);
      this.Controls.SetChildIndex(this.label6, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this.label5, 0);
      this.Controls.SetChildIndex(this.label7, 0);
      this.Controls.SetChildIndex(this.txName, 0);
      this.Controls.SetChildIndex(this.txExistenceTemporalQualifier, 0);
      this.Controls.SetChildIndex(this.txExistenceSubjectiveQualifier, 0);
      this.Controls.SetChildIndex(this.dnType, 0);
      this.Controls.SetChildIndex(this.lkcxedLinkedContext, 0);
      this.Controls.SetChildIndex(this.label12, 0);
      this.Controls.SetChildIndex(this.lkpoadLinkedAdherences, 0);
      this.tabRelated.ResumeLayout(false);
      this.tapValues.ResumeLayout(false);
      this.tapReferences.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

      }
    #endregion
    }
  }
