/*
 * Edits one Proposition of a loaded argumentation model. The constructor hooks child-control
 * events into this page's own events. SetUp binds every control to the proposition and the model.
 * ShowData copies the proposition's values into the controls, and each control's Validating
 * handler writes its value back through UiUtils.SetProperty. The toolbar actions on the incoming
 * and outgoing relation lists create or delete relations, then refresh the page, raise an element
 * change at level All and mark the model dirty.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
  internal partial class PagePropositionProperties : PageArgumentationModelElementProperties
  {

    /// <summary>
    /// Wraps the designer's imglsMain, which both relation list editors use as their ImageList. It
    /// is kept as a field so ProcessDpiScaling can later rescale the same images.
    /// </summary>
    private readonly Eldevia.Basics.WinForms.BetterImageList m_bimglsMain;

    /// <summary>
    /// Navigation and change events from the speaker picker and both relation lists are forwarded
    /// through this page's RaiseNavRequested and RaiseElementChanged, with navigation targeted at
    /// this page's Panel. The images are loaded only after InitializeComponent has created
    /// imglsMain.
    /// </summary>
    public PagePropositionProperties() {
      InitializeComponent();
      this.FocusOnShown = txContent;

      epkSpeaker.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);

      eledIncomingArgumentationRelations.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
      eledIncomingArgumentationRelations.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

      eledOutgoingArgumentationRelations.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
      eledOutgoingArgumentationRelations.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

      m_bimglsMain = new Eldevia.Basics.WinForms.BetterImageList(imglsMain, null);
      UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
      UiUtils.SetPrincipalTextColour(txContent);
    }

    /// <summary>
    /// Proposition is assigned first because the linked-context ops objects, the relation-list
    /// lambdas and the later ShowData all read it. The speaker picker is offered only the model's
    /// Speakers collection.
    /// </summary>
    internal void SetUp(LoadedArgumentationModel larm, Proposition? prop) {

      this.Proposition = prop;

      epkSpeaker.ItemPicker.SetUp(larm, false, larm.ArgumentationModel.Speakers, null);

      // Both linked editors work against the embedded context of the proposition's owner, each
      // through an ops object wrapping this proposition. The Validating handlers below build fresh
      // ops objects of the same types.
      lkcxedLinkedContext.SetUp(Proposition.Owner.EmbeddedContext, new Controls.LinkedContextElementEditor.LinkedContextOps(Proposition));
      lkpoadLinkedAdherences.SetUp(Proposition.Owner.EmbeddedContext, larm.ArgumentationModelElementToDisplay(prop), false, new Controls.LinkedPositionAdherencesEditor.LinkedContextOps(Proposition));

      wecbStatementType.SetUp(BetterEnums.StatementTypeEnum, Eldevia.LogosLink.Desktop.Properties.Resources.DK_ar_StatementType);
      wecbTense.SetUp(BetterEnums.TenseEnum, Eldevia.LogosLink.Desktop.Properties.Resources.DK_ar_Tense);
      wecbFactualAspect.SetUp(BetterEnums.FactualAspectEnum, Eldevia.LogosLink.Desktop.Properties.Resources.DK_ar_FactualAspect);
      wecbOntologicalAspect.SetUp(BetterEnums.OntologicalAspectEnum, Eldevia.LogosLink.Desktop.Properties.Resources.DK_ar_OntologicalAspect);
      wecbModality.SetUp(BetterEnums.ModalityEnum, Eldevia.LogosLink.Desktop.Properties.Resources.DK_ar_Modality);

      // The list receives a lambda rather than a collection, so each ShowData re-reads the
      // proposition's current incoming relations. The delete button's predicate enables it only
      // while at least one ArgumentationRelation is selected.
      eledIncomingArgumentationRelations.SetUp(larm, () => Proposition.IncomingArgumentationRelations, null);
      eledIncomingArgumentationRelations.AddToolStripButton(0, Eldevia.LogosLink.Desktop.Properties.Resources.Inference_New32, "Add a new incoming inference", true, null, AddNewIncomingInference);
      eledIncomingArgumentationRelations.AddToolStripButton(1, Eldevia.LogosLink.Desktop.Properties.Resources.Conflict_New32, "Add a new incoming conflict", true, null, AddNewIncomingConflict);
      eledIncomingArgumentationRelations.AddToolStripButton(2, Eldevia.LogosLink.Desktop.Properties.Resources.Rephrase_New32, "Add a new incoming rephrase", true, null, AddNewIncomingRephrase);
      eledIncomingArgumentationRelations.AddToolStripSeparator(3);
      eledIncomingArgumentationRelations.AddToolStripButton(5, Eldevia.LogosLink.Desktop.Properties.Resources.Delete, "Delete the selected argumentation relations", true, () => eledIncomingArgumentationRelations.GetSelectedElements<ArgumentationRelation>().Any(), DeleteIncomingArgumentationRelations);
      eledIncomingArgumentationRelations.AddColumn<ArgumentationRelation>("Key", UiUtils.ColumnWidth_Key, (arel) => arel.Key, (arel) => arel.Id, false);
      eledIncomingArgumentationRelations.AddColumn<ArgumentationRelation>("Kind", UiUtils.ColumnWidth_Kind, (arel) => UiUtils.ArgumentationModelElementTypeToDisplay(arel).SingularFull, null, false);
      // This column joins the display text of every abstract source, since a relation's
      // AbstractSources is a sequence.
      eledIncomingArgumentationRelations.AddColumn<ArgumentationRelation>("Source", 150, (arel) => UiUtils.MakeItemList(arel.AbstractSources.Select(e => m_larm.ArgumentationModelElementToDisplay(e))), null, true);

      // Mirrors the incoming list with the same toolbar layout. Its last column shows the single
      // AbstractTarget instead of a list of sources.
      eledOutgoingArgumentationRelations.SetUp(larm, () => Proposition.OutgoingArgumentationRelations, null);
      eledOutgoingArgumentationRelations.AddToolStripButton(0, Eldevia.LogosLink.Desktop.Properties.Resources.Inference_New32, "Add a new outgoing inference", true, null, AddNewOutgoingInference);
      eledOutgoingArgumentationRelations.AddToolStripButton(1, Eldevia.LogosLink.Desktop.Properties.Resources.Conflict_New32, "Add a new outgoing conflict", true, null, AddNewOutgoingConflict);
      eledOutgoingArgumentationRelations.AddToolStripButton(2, Eldevia.LogosLink.Desktop.Properties.Resources.Rephrase_New32, "Add a new outgoing rephrase", true, null, AddNewOutgoingRephrase);
      eledOutgoingArgumentationRelations.AddToolStripSeparator(3);
      eledOutgoingArgumentationRelations.AddToolStripButton(5, Eldevia.LogosLink.Desktop.Properties.Resources.Delete, "Delete the selected argumentation relations", true, () => eledOutgoingArgumentationRelations.GetSelectedElements<ArgumentationRelation>().Any(), DeleteOutgoingArgumentationRelations);
      eledOutgoingArgumentationRelations.AddColumn<ArgumentationRelation>("Key", UiUtils.ColumnWidth_Key, (arel) => arel.Key, (arel) => arel.Id, false);
      eledOutgoingArgumentationRelations.AddColumn<ArgumentationRelation>("Kind", UiUtils.ColumnWidth_Kind, (arel) => UiUtils.ArgumentationModelElementTypeToDisplay(arel).SingularFull, null, false);
      eledOutgoingArgumentationRelations.AddColumn<ArgumentationRelation>("Target", 150, (arel) => m_larm.ArgumentationModelElementToDisplay(arel.AbstractTarget), null, true);

      // The base page receives the model and proposition only after every child control above has
      // been configured.
      base.SetUp(larm, prop);
    }

    /// <summary>
    /// Set only by SetUp. The override below exposes it to the base page as the generic model
    /// element.
    /// </summary>
    internal Proposition? Proposition { get; private set; }

    protected internal override ArgumentationModelElement? ArgumentationModelElement { get => this.Proposition; }

    /// <summary>
    /// After the base scaling, the shared relation image list is rescaled so list icons follow the
    /// display DPI.
    /// </summary>
    internal override void ProcessDpiScaling(Eldevia.Basics.WinForms.DpiScaler? dpisc) {
      base.ProcessDpiScaling(dpisc);
      dpisc.ScaleImageList(m_bimglsMain);
    }

    /// <summary>
    /// Reapplies the principal text colour that the constructor first set on the content box, so a
    /// settings change reaches it.
    /// </summary>
    protected internal override void RefreshSettings() {
      base.RefreshSettings();
      UiUtils.SetPrincipalTextColour(txContent);
    }

    /// <summary>
    /// Fills every control from the current Proposition, so it must run after SetUp. The two
    /// relation lists and the linked editors refresh from the proposition's live state.
    /// base.ShowData runs last.
    /// </summary>
    protected internal override void ShowData() {
      this.epkSpeaker.SelectedElement = Proposition.Speaker;
      // A proposition with an associated locution cannot have its speaker edited here; without
      // one, the picker stays editable.
      this.epkSpeaker.ItemPicker.ReadOnly = Proposition.AssociatedLocution != null;
      this.dnAssociatedLocution.Text = m_larm.ArgumentationModelElementToDisplay(Proposition.AssociatedLocution);
      this.txContent.Text = Proposition.Content;
      // ArgumentationRole is rendered as flag text into a read-only box, so this page displays it
      // but never writes it back.
      this.txArgumentationRoles.Text = BetterEnums.ArgumentationRoleEnum.GetFlagText(Proposition.ArgumentationRole, false);
      this.wecbStatementType.SelectedEnumItem = Proposition.StatementType;
      this.wecbTense.SelectedEnumItem = Proposition.Tense;
      this.wecbFactualAspect.SelectedEnumItem = Proposition.FactualAspect;
      this.wecbOntologicalAspect.SelectedEnumItem = Proposition.OntologicalAspect;
      this.wecbModality.SelectedEnumItem = Proposition.Modality;
      this.tvedTruthValue.Value = Proposition.TruthValue;

      // The linked editors are re-pointed at the owner's embedded context on each refresh, picking
      // up changes made since SetUp.
      lkcxedLinkedContext.RefreshSetUp(Proposition.Owner.EmbeddedContext);
      lkpoadLinkedAdherences.RefreshSetUp(Proposition.Owner.EmbeddedContext);

      eledIncomingArgumentationRelations.ShowData();
      eledOutgoingArgumentationRelations.ShowData();

      this.dnIncomingIllocutionaryForce.Text = m_larm.ArgumentationModelElementToDisplay(Proposition.IncomingIllocutionaryForce);

      base.ShowData();
    }

    /// <summary>
    /// Passes no sources and this proposition as the target, so the new inference points into it. A
    /// null result means the insert did not happen, and the page is left untouched and the model is
    /// not marked dirty.
    /// </summary>
    private void AddNewIncomingInference() {
      var doc = m_larm.ArgumentationModelWindow.DoInsertNewInference(null, Proposition);
      if (doc == null) return; // user cancel

      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_larm.IsDirty = true;
    }

    /// <summary>
    /// For conflicts the proposition goes in the second argument when incoming;
    /// AddNewOutgoingConflict passes it as the first.
    /// </summary>
    private void AddNewIncomingConflict() {
      var doc = m_larm.ArgumentationModelWindow.DoInsertNewConflict(null, Proposition);
      if (doc == null) return; // user cancel

      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_larm.IsDirty = true;
    }

    private void AddNewIncomingRephrase() {
      var doc = m_larm.ArgumentationModelWindow.DoInsertNewRephrase(null, Proposition);
      if (doc == null) return; // user cancel

      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_larm.IsDirty = true;
    }

    /// <summary>
    /// The selected relations are handed on through RaiseDeleteElementsRequested. The list then
    /// re-reads the proposition's relations in ShowData, and the model is marked dirty.
    /// </summary>
    private void DeleteIncomingArgumentationRelations() {
      var arels = eledIncomingArgumentationRelations.GetSelectedElements<ArgumentationRelation>();

      RaiseDeleteElementsRequested(arels);

      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_larm.IsDirty = true;
    }

    /// <summary>
    /// The proposition becomes the only source, in a one-element array, with no target given.
    /// </summary>
    private void AddNewOutgoingInference() {
      var doc = m_larm.ArgumentationModelWindow.DoInsertNewInference(new[] { Proposition }, null);
      if (doc == null) return; // user cancel

      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_larm.IsDirty = true;
    }

    private void AddNewOutgoingConflict() {
      var doc = m_larm.ArgumentationModelWindow.DoInsertNewConflict(Proposition, null);
      if (doc == null) return; // user cancel

      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_larm.IsDirty = true;
    }

    /// <summary>
    /// Same pattern as the incoming rephrase but with the proposition in the first argument, making
    /// it the rephrase's source side.
    /// </summary>
    private void AddNewOutgoingRephrase() {
      var doc = m_larm.ArgumentationModelWindow.DoInsertNewRephrase(Proposition, null);
      if (doc == null) return; // user cancel

      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_larm.IsDirty = true;
    }

    private void DeleteOutgoingArgumentationRelations() {
      var arels = eledOutgoingArgumentationRelations.GetSelectedElements<ArgumentationRelation>();

      RaiseDeleteElementsRequested(arels);

      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_larm.IsDirty = true;
    }

    /// <summary>
    /// Navigation goes to the element itself, not to whatever text the display control currently
    /// shows.
    /// </summary>
    private void dnAssociatedLocution_NavRequested(object sender, EventArgs e) {
      RaiseNavRequested(Proposition.AssociatedLocution, Panel);
    }

    private void dnIncomingIllocutionaryForce_NavRequested(object sender, EventArgs e) {
      RaiseNavRequested(Proposition.IncomingIllocutionaryForce, Panel);
    }

    /// <summary>
    /// SetProperty takes the property name, the new value, a display label, the control, the model
    /// and an optional change callback. A false result cancels validation, so focus stays on the
    /// control. The speaker passes no callback.
    /// </summary>
    private void epkSpeaker_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(Proposition, "Speaker", epkSpeaker.SelectedElement, "Speaker", epkSpeaker, m_larm, null);
    }

    /// <summary>
    /// Unlike the speaker and characterisation fields, a content edit passes RaiseElementChanged,
    /// so listeners are notified of the new text.
    /// </summary>
    private void txContent_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(Proposition, "Content", txContent.Text, "Content", txContent, m_larm, RaiseElementChanged);
    }

    /// <summary>
    /// The linked editors use an overload taking an ops object and the model-level embedded
    /// context, not the owner's context used in SetUp.
    /// </summary>
    private void lkcxedLinkedContext_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(new Controls.LinkedContextElementEditor.LinkedContextOps(Proposition), lkcxedLinkedContext, m_larm, m_larm.ArgumentationModel.EmbeddedContext, RaiseElementChanged);
    }

    private void lkpoadLinkedAdherences_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(new Controls.LinkedPositionAdherencesEditor.LinkedContextOps(Proposition), lkpoadLinkedAdherences, m_larm, m_larm.ArgumentationModel.EmbeddedContext, RaiseElementChanged);
    }

    /// <summary>
    /// The five enum combos share one pattern: write SelectedEnumItem under the named property,
    /// with no change callback, and cancel validation if writing fails.
    /// </summary>
    private void wecbStatementType_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(Proposition, "StatementType", wecbStatementType.SelectedEnumItem, "Statement Type", wecbStatementType, m_larm, null);
    }

    private void wecbTense_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(Proposition, "Tense", wecbTense.SelectedEnumItem, "Tense", wecbTense, m_larm, null);
    }

    private void wecbFactualAspect_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(Proposition, "FactualAspect", wecbFactualAspect.SelectedEnumItem, "Factual Aspect", wecbFactualAspect, m_larm, null);
    }

    private void wecbOntologicalAspect_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(Proposition, "OntologicalAspect", wecbOntologicalAspect.SelectedEnumItem, "Ontological Aspect", wecbOntologicalAspect, m_larm, null);
    }

    private void wecbModality_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(Proposition, "Modality", wecbModality.SelectedEnumItem, "Modality", wecbModality, m_larm, null);
    }

    /// <summary>
    /// The truth value editor follows the same pattern, writing its Value under TruthValue.
    /// </summary>
    private void tvedTruthValue_Validating(object sender, CancelEventArgs e) {
      e.Cancel = !UiUtils.SetProperty(Proposition, "TruthValue", tvedTruthValue.Value, "Truth Value", tvedTruthValue, m_larm, null);
    }

  }
}
