/*
 * A WinForms editor panel shows one modelling-engine Object and lets the user edit its identifier,
 * comments, certainty and existential qualifiers, and browse its value sets and reference sets.
 * SetUp stores the object in m_ob and must run first. ShowData then fills every control, loading
 * the perspective and phase combos before the two lists because the lists are filtered by what
 * those combos select. Property edits are saved on Validating through the base class's
 * MaySaveProperty_* helpers. Changes to sets and links are passed out as Request events, whose
 * handlers answer through args.Return. After each change the lists are rebuilt and RefreshUI
 * recomputes which buttons are enabled.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModelDesigner {

   /// <summary>
   /// Derives from UctlModelElement and relies on base members used here, such as Model,
   /// TryToSelectListViewItem, TryToSelectModelElementComboBoxItem, the MaySaveProperty_* helpers,
   /// RaiseRequestDelete and RaiseUIChanged.
   /// </summary>
   internal class UctlEditObject : UctlModelElement {

      // Retain a reference to the object that we have been asked to show data for, to avoid passing it around
      // to all the methods.
      protected Eldevia.Selsaria.ModellingEngine.Object m_ob;

      /// <summary>
      /// InitializeComponent only builds the controls and wires their handlers. No object data
      /// appears until SetUp is called.
      /// </summary>
      internal UctlEditObject() {
         InitializeComponent();
      }

      /// <summary>
      /// This must be called before the control is used, because m_ob stays null until then and
      /// ShowData dereferences it.
      /// </summary>
      internal void SetUp( Eldevia.Selsaria.ModellingEngine.Object ob ) {
         // The base class is given the same object first. m_ob is then set, because every call
         // below reads it.
         base.SetUp( ob );

         m_ob = ob;

         // The comments box is bound to the owner model here. ShowData later copies the current
         // CommentsML into it with AssignFrom.
         mltxComments.SetUp( m_ob.OwnerModel, ob.CommentsML );

         // We can only add perspectives or phases where defined in the model.
         tsbuAddPerspective.Enabled = m_ob.OwnerModel.TypeModel.SubjectiveAspect != null;
         tsbuAddPhase.Enabled = m_ob.OwnerModel.TypeModel.TemporalAspect != null;

         // The certainty list must be filled before ShowData, which selects m_ob.Certainty among
         // its entries.
         UIHelpers.LoadEnumComboBox( cbCertainty, typeof( Eldevia.Selsaria.ModellingEngine.DegreeOfCertainty ), true /*insertNone*/ );

         // Both pickers receive the owner model before ShowData assigns their Qualifier values.
         pspSubjectiveQualifier.SetUp( m_ob.OwnerModel );
         pspTemporalQualifier.SetUp( m_ob.OwnerModel );

         // ShowData runs last, after every control it fills has been prepared.
         ShowData();
      }

      #region Events

      /// <summary>
      /// Navigation events carry their target in ModelPartEventArgs. This control only raises them
      /// and leaves the navigation itself to subscribers.
      /// </summary>
      internal event ModelPartEventHandler NavigateToClass;
      internal event ModelPartEventHandler NavigateToObject;
      internal event ModelPartEventHandler NavigateToValueSet;
      internal event ModelPartEventHandler NavigateToReferenceSet;

      /// <summary>
      /// Request events hand an edit to the subscriber, which reports what it created or changed
      /// through args.Return. The Raise methods below read that value back.
      /// </summary>
      internal event ModelPartsNEventHandler RequestAddNewValueSet;
      internal event ModelPartEventHandler RequestAddNewValue;
      internal event ModelPartEventHandler RequestAmendValueSet;
      internal event ModelPartEventHandler RequestUpdateValueSet;
      internal event ModelPartEventHandler RequestSetValueSetToNull;

      internal event ModelPartsNEventHandler RequestAddNewLink;
      internal event ModelPartEventHandler RequestDeleteLinksForReferenceSet;

      #endregion

      #region Properties

      /// <summary>
      /// Exposes the edited object as stored by SetUp. It is null until SetUp has run.
      /// </summary>
      protected internal Eldevia.Selsaria.ModellingEngine.Object Object => m_ob;

      /// <summary>
      /// Returns the same object, typed as object for the base class.
      /// </summary>
      protected internal override object EditedEntity => m_ob;

      protected internal override TreeNodeInfo TreeNodeInfo {

         // Focus decides which element the tree follows. A focused list with nothing selected
         // gives null instead of falling back to the object.
         get {
            // Either a value set or reference set or a generic object element may have been selected in the tree view.
            if( lvValueSets.Focused ) {
               // A focused value-set list yields a node for its selected set.
               var vaset = GetSelectedValueSet();
               if( vaset == null ) {
                  return null;
               }
               else {
                  return new TreeNodeInfo( vaset );
               }
            }
            else if( lvReferenceSets.Focused ) {
               // The reference-set list follows the same rule as the value-set list.
               var rfset = GetSelectedReferenceSet();
               if( rfset == null ) {
                  return null;
               }
               else {
                  return new TreeNodeInfo( rfset );
               }
            }
            else {
               // When neither list has focus, the object itself is the node, even if a row is
               // selected in an unfocused list.
               return new TreeNodeInfo( m_ob );
            }
         }
      }


      /// <summary>
      /// The help tag is a fixed string, the same for every object shown.
      /// </summary>
      protected override string HelpTag {
         get {
            return "Object";
         }
      }

      #endregion

      #region Overridden or inherited methods

      /// <summary>
      /// Reloading goes through SetUp with the same m_ob, so the base class is set up again as
      /// well.
      /// </summary>
      protected internal override void ReloadData() {
         // Rerunning SetUp rather than ShowData alone also re-reads which aspects the type model
         // defines and reloads the certainty list, so a changed type model shows up here too.
         this.SetUp( m_ob ); // reload all data in editor
      }

      /// <summary>
      /// Refreshes every control from m_ob without changing the model. The order of the steps below
      /// matters for the two lists.
      /// </summary>
      protected internal override void ShowData() {

         // The base class shows its own data first.
         base.ShowData();

         // The key box is read-only in the designer. The identifier box saves its edits through
         // txIdentifier_Validating.
         txKey.Text = m_ob.Key;
         txIdentifier.Text = m_ob.Identifier;

         // Build the String representation of the type
         lktxType.TextBox.Text = UIHelpers.GetModelElementAsFullText( m_ob.Type );
         // Types can never be null, so we can use the link button
         lktxType.CanUseLinkButton = true;

         // If this command takes place inside a locus for change, the real identifier will be different.
         txFullFQName.Text = m_ob.FullyQualifiedName;

         mltxComments.AssignFrom( m_ob.CommentsML );

         // Selects the entry matching m_ob.Certainty in the list loaded by SetUp.
         UIHelpers.SetEnumComboBoxSelection( cbCertainty, m_ob.Certainty );

         // The pickers are usable only when the type model defines the matching aspect. Their
         // qualifier is still shown when disabled.
         pspSubjectiveQualifier.Enabled = m_ob.OwnerModel.TypeModel.SubjectiveAspect != null;
         pspTemporalQualifier.Enabled = m_ob.OwnerModel.TypeModel.TemporalAspect != null;
         pspSubjectiveQualifier.Qualifier = m_ob.SubjectiveExistentialQualifier;
         pspTemporalQualifier.Qualifier = m_ob.TemporalExistentialQualifier;

         // Both list selections are captured before anything is reloaded, because reloading the
         // combos and lists clears the selection. They are restored below once the filtered lists
         // have been rebuilt.
         Eldevia.Selsaria.ModellingEngine.ValueSet vaset = GetSelectedValueSet();
         Eldevia.Selsaria.ModellingEngine.ReferenceSet rfset = GetSelectedReferenceSet();
         // The combos must be reloaded before the lists, because ShowValueSets and
         // ShowReferenceSets filter on whatever the combos then hold as selected.
         LoadPerspectiveQualifierCombo();
         LoadPhaseQualifierCombo();
         ShowValueSets();
         ShowReferenceSets();
         // These restore the selections captured before the reload. ShowValueSets and
         // ShowReferenceSets also restore selections of their own, but they capture them only
         // after the combos were reloaded.
         TryToSelectListViewItem( lvValueSets, vaset );
         TryToSelectListViewItem( lvReferenceSets, rfset );

         // A sealed model makes the identifier and comments read-only. Key and full name are
         // always read-only in the designer.
         if( Model.IsSealed ) {
            txIdentifier.ReadOnly = true;
            mltxComments.ReadOnly = true;
         }
      }

      #endregion

      #region Private utilities

      /// <summary>
      /// Refills the perspective combo from m_ob.GetPerspectiveQualifiers and keeps the previous
      /// choice where possible. Each element is shown as object text after an as-cast to Object.
      /// </summary>
      private void LoadPerspectiveQualifierCombo() {
         var oldItem = GetSelectedPerspectiveQualifier();
         // UseNone is set before SetUp fills the combo.
         lkmecbPerspectiveQualifier.ComboBox.UseNone = true;
         lkmecbPerspectiveQualifier.ComboBox.SetUp( m_ob.GetPerspectiveQualifiers() , me => UIHelpers.GetObjectAsText( me as Eldevia.Selsaria.ModellingEngine.Object ) );
         // The combo is disabled unless it holds more than one item, so the user cannot change it
         // when there is nothing else to pick.
         lkmecbPerspectiveQualifier.ComboBox.Enabled = lkmecbPerspectiveQualifier.ComboBox.Items.Count > 1;

         // The previous choice is reselected only if it is still offered after the reload.
         TryToSelectModelElementComboBoxItem( lkmecbPerspectiveQualifier.ComboBox, oldItem );
      }

      /// <summary>
      /// Same steps as LoadPerspectiveQualifierCombo, applied to the phase qualifiers of m_ob.
      /// </summary>
      private void LoadPhaseQualifierCombo() {
         var oldItem = GetSelectedPhaseQualifier();
         lkmecbPhaseQualifier.ComboBox.UseNone = true;
         lkmecbPhaseQualifier.ComboBox.SetUp( m_ob.GetPhaseQualifiers(), me => UIHelpers.GetObjectAsText( me as Eldevia.Selsaria.ModellingEngine.Object ) );
         lkmecbPhaseQualifier.ComboBox.Enabled = lkmecbPhaseQualifier.ComboBox.Items.Count > 1;

         TryToSelectModelElementComboBoxItem( lkmecbPhaseQualifier.ComboBox, oldItem );
      }

      /// <summary>
      /// Rebuilds the value-set list from m_ob.ValueSets, filtered by the two combos and sorted by
      /// attribute type name. It then updates the value count and restores the previous selection.
      /// </summary>
      private void ShowValueSets() {

         var selectedValueSet = GetSelectedValueSet(); // we want to retain the selection if possible
         var obPhaseQualifier = GetSelectedPhaseQualifier();
         var obPerspectiveQualifier = GetSelectedPerspectiveQualifier();

         // We'll only show facets for the selected phase and perspective qualifier.
         var vasets = from vaset in m_ob.ValueSets
                      where vaset.PerspectiveQualifier == null || vaset.PerspectiveQualifier == obPerspectiveQualifier
                      where vaset.PhaseQualifier == null || vaset.PhaseQualifier == obPhaseQualifier
                      select vaset;

         // Filter example: with perspective P1 selected and no phase (null), sets qualified (null,
         // null) and (P1, null) pass. (P1, Ph1) fails because Ph1 is not null, and (P2, null)
         // fails on the perspective.
         lvValueSets.Items.Clear();

         // Show in order of atttribute
         int valueCount = 0;
         // The rows are ordered by attribute type name, so row order does not follow
         // m_ob.ValueSets. Selection is restored by set, not by index.
         foreach( var valueSet in vasets.OrderBy( vaset => vaset.Type.Name ) ) {
            // The label shows the total number of values across the shown sets, not the number of
            // rows. For example, two sets holding 3 values and 1 value show as 4 values.
            valueCount += valueSet.Values.Count;
            // Subitems are added in the column order set in InitializeComponent: attribute, type,
            // perspective, phase, values. Adding or moving a column means changing both places.
            var lvi = lvValueSets.Items.Add( UIHelpers.GetAttributeAsText( valueSet.Type, false ) );
            lvi.SubItems.Add( UIHelpers.GetAttributeTypeDeclarationAsText( valueSet.Type ) );
            lvi.SubItems.Add( UIHelpers.GetPerspectiveQualifierAsText( valueSet.PerspectiveQualifier ) );
            lvi.SubItems.Add( UIHelpers.GetPhaseQualifierAsText( valueSet.PhaseQualifier ) );
            lvi.SubItems.Add( UIHelpers.GetValueSetAsText( valueSet, true ) );
            // The row is named by the set key and tagged with the set itself. GetSelectedValueSet
            // reads the set back from the tag.
            lvi.Name = valueSet.Key;
            lvi.Tag = valueSet;
         }

         // The count is 0 when no set passes the filter.
         laValueCount.Text = UIHelpers.GetCountAsText( valueCount, "value", "values" );

         // Selection is restored by the set captured at the start, so a set hidden by the new
         // filter stays unselected.
         TryToSelectListViewItem( lvValueSets, selectedValueSet );

         // RefreshUI runs after the rebuild so the button states match the new selection.
         RefreshUI();
      }

      /// <summary>
      /// Mirrors ShowValueSets for m_ob.ReferenceSets, with the same qualifier filter, ordering by
      /// semi-association type name and a reference count.
      /// </summary>
      private void ShowReferenceSets() {

         var selectedRefSet = GetSelectedReferenceSet(); // we want to retain the selection if possible
         var obPhaseQualifier = GetSelectedPhaseQualifier();
         var obPerspectiveQualifier = GetSelectedPerspectiveQualifier();

         // We'll only show facets for the selected phase and perspective qualifier.
         var rfsets = from rfset in m_ob.ReferenceSets
                      where rfset.PerspectiveQualifier == null || rfset.PerspectiveQualifier == obPerspectiveQualifier
                      where rfset.PhaseQualifier == null || rfset.PhaseQualifier == obPhaseQualifier
                      select rfset;

         lvReferenceSets.Items.Clear();

         // Show in order of atttribute
         int refCount = 0;
         foreach( var rfset in rfsets.OrderBy( rfs => rfs.Type.Name ) ) {
            // This is the total of references over all shown sets. For example, sets holding 2 and
            // 5 references show as 7.
            refCount += rfset.References.Count;
            var lvi = lvReferenceSets.Items.Add( UIHelpers.GetSemiAssociationAsText( rfset.Type, false ) );
            lvi.SubItems.Add( UIHelpers.GetSemiAssociationTypeDeclarationAsText( rfset.Type ) );
            lvi.SubItems.Add( UIHelpers.GetPerspectiveQualifierAsText( rfset.PerspectiveQualifier ) );
            lvi.SubItems.Add( UIHelpers.GetPhaseQualifierAsText( rfset.PhaseQualifier ) );
            lvi.SubItems.Add( UIHelpers.GetReferenceSetAsText( rfset, true ) );
            // As for value sets, the row is keyed by the set key and tagged with the set, which
            // GetSelectedReferenceSet reads back.
            lvi.Name = rfset.Key;
            lvi.Tag = rfset;
         }

         laReferenceCount.Text = UIHelpers.GetCountAsText( refCount, "reference", "references" );

         TryToSelectListViewItem( lvReferenceSets, selectedRefSet );

         RefreshUI();
      }

      /// <summary>
      /// The as-cast yields null when nothing is selected or the element is not an Object. Callers
      /// treat null as no qualifier.
      /// </summary>
      private Eldevia.Selsaria.ModellingEngine.Object GetSelectedPerspectiveQualifier() {
         return lkmecbPerspectiveQualifier.ComboBox.SelectedModelElement as Eldevia.Selsaria.ModellingEngine.Object;
      }

      /// <summary>
      /// Phase counterpart of GetSelectedPerspectiveQualifier, with the same null result.
      /// </summary>
      private Eldevia.Selsaria.ModellingEngine.Object GetSelectedPhaseQualifier() {
         return lkmecbPhaseQualifier.ComboBox.SelectedModelElement as Eldevia.Selsaria.ModellingEngine.Object;
      }

      private Eldevia.Selsaria.ModellingEngine.ValueSet GetSelectedValueSet() {
         // The list allows only one selection, so the first selected item is the whole selection.
         if( lvValueSets.SelectedItems.Count == 0 ) {
            return null;
         }
         // The tag stored by ShowValueSets holds the set. The as-cast gives null for any other
         // tag.
         return lvValueSets.SelectedItems[0].Tag as Eldevia.Selsaria.ModellingEngine.ValueSet;
      }

      private Eldevia.Selsaria.ModellingEngine.ReferenceSet GetSelectedReferenceSet() {
         if( lvReferenceSets.SelectedItems.Count == 0 ) {
            return null;
         }
         // Reads the set from the tag stored by ShowReferenceSets.
         return lvReferenceSets.SelectedItems[0].Tag as Eldevia.Selsaria.ModellingEngine.ReferenceSet;
      }

      /// <summary>
      /// Recomputes the enabled state of the toolbar and set buttons from the combo and list
      /// selections and Model.IsSealed, then tells the base class through RaiseUIChanged. It runs
      /// after each list rebuild and each list or combo selection change handled here.
      /// </summary>
      private void RefreshUI() {
         // We can only delete perspective and phase qualifiers if one is selected in the respective drop down.
         tsbuDeletePerspective.Enabled = GetSelectedPerspectiveQualifier() != null;
         tsbuDeletePhase.Enabled = GetSelectedPhaseQualifier() != null;

         // We can only combine and delete the combination of phase and perspective if both are selected in the respective drop down.
         tsbuCombinePhaseAndPerspective.Enabled = GetSelectedPerspectiveQualifier() != null && GetSelectedPhaseQualifier() != null;
         tsbuDeleteCombinedPhaseAndPerspective.Enabled = GetSelectedPerspectiveQualifier() != null && GetSelectedPhaseQualifier() != null;

         Eldevia.Selsaria.ModellingEngine.ValueSet vaset = GetSelectedValueSet();
         // On a sealed model every edit button is disabled, while Properties and navigation stay
         // available.
         buAddNewValue.Enabled = !Model.IsSealed;
         // Properties only navigates, so it needs a selection but not an unsealed model.
         buValueSetProperties.Enabled = vaset != null;
         // Amend and Update are offered only when the set holds exactly one value. Empty and
         // multi-valued sets leave both disabled.
         buAmendValueSet.Enabled = !Model.IsSealed && vaset != null && vaset.Values.Count == 1;
         buUpdateValueSet.Enabled = !Model.IsSealed && vaset != null && vaset.Values.Count == 1;
         // A set that is already null cannot be set to null again.
         buSetValueSetToNull.Enabled = !Model.IsSealed && vaset != null && ! vaset.IsNull;
         // Delete needs only a selection and an unsealed model.
         buDeleteValueSet.Enabled = !Model.IsSealed && vaset != null;

         Eldevia.Selsaria.ModellingEngine.ReferenceSet rfset = GetSelectedReferenceSet();
         // Add New for links is also enabled without a selection. The request is then sent with a
         // null reference set.
         buAddNewLink.Enabled = !Model.IsSealed;
         buReferenceSetProperties.Enabled = rfset != null;
         buDeleteLinksForReferenceSet.Enabled = !Model.IsSealed && rfset != null;
         // Go To needs at least one known reference, because unknown references have no opposite
         // to navigate to.
         buGoToOpposite.Enabled = rfset != null && rfset.References.Any( rf => !rf.IsUnknown );

         // The base class is told that the UI state changed once all the buttons are set.
         RaiseUIChanged();
      }

      #endregion

      #region Event raising

      /// <summary>
      /// Each navigation helper raises its event only when there is a subscriber. With none, the
      /// click does nothing.
      /// </summary>
      private void RaiseNavigateToClass( Eldevia.Selsaria.ModellingEngine.Class cl ) {
         NavigateToClass?.Invoke( this, new ModelPartEventArgs( cl ) );
      }
      private void RaiseNavigateToObject( Eldevia.Selsaria.ModellingEngine.Object obj ) {
         NavigateToObject?.Invoke( this, new ModelPartEventArgs( obj ) );
      }

      private void RaiseNavigateToValueSet( Eldevia.Selsaria.ModellingEngine.ValueSet vaset ) {
         NavigateToValueSet?.Invoke( this, new ModelPartEventArgs( vaset ) );
      }

      private void RaiseNavigateToReferenceSet( Eldevia.Selsaria.ModellingEngine.ReferenceSet rfset ) {
         NavigateToReferenceSet?.Invoke( this, new ModelPartEventArgs( rfset ) );
      }

      /// <summary>
      /// The handler reports its result through args.Return. With no subscriber, or when the user
      /// cancels, the value stays null and the caller treats that as nothing created.
      /// </summary>
      private Eldevia.Selsaria.ModellingEngine.ValueSet RaiseRequestAddNewValueSet( Eldevia.Selsaria.ModellingEngine.Object ob, Eldevia.Selsaria.ModellingEngine.Object obPerspectiveQualifier, Eldevia.Selsaria.ModellingEngine.Object obPhaseQualifier ) {
         // The arguments carry the object and both qualifiers, and either qualifier is null when
         // its combo has no selection.
         var args = new ModelPartsNEventArgs( ob, obPerspectiveQualifier, obPhaseQualifier );
         RequestAddNewValueSet?.Invoke( this, args );
         return args.Return as Eldevia.Selsaria.ModellingEngine.ValueSet;
      }

      /// <summary>
      /// Returns the created value, or null when no handler answered or the result is not a Value.
      /// </summary>
      private Eldevia.Selsaria.ModellingEngine.Value RaiseRequestAddNewValue( Eldevia.Selsaria.ModellingEngine.ValueSet vaset ) {
         var args = new ModelPartEventArgs( vaset );
         RequestAddNewValue?.Invoke( this, args );
         return args.Return as Eldevia.Selsaria.ModellingEngine.Value;
      }

      /// <summary>
      /// True only when a handler put a non-null result in args.Return. With no subscriber this is
      /// false and the list is not reloaded.
      /// </summary>
      private bool RaiseRequestAmendValueSet( Eldevia.Selsaria.ModellingEngine.ValueSet vaset ) {
         var args = new ModelPartEventArgs( vaset );
         RequestAmendValueSet?.Invoke( this, args );
         return args.Return != null;
      }

      /// <summary>
      /// Same contract as RaiseRequestAmendValueSet: true only for a non-null args.Return.
      /// </summary>
      private bool RaiseRequestUpdateValueSet( Eldevia.Selsaria.ModellingEngine.ValueSet vaset ) {
         var args = new ModelPartEventArgs( vaset );
         RequestUpdateValueSet?.Invoke( this, args );
         return args.Return != null;
      }

      /// <summary>
      /// Also true only when a handler set args.Return to a non-null value.
      /// </summary>
      private bool RaiseRequestSetValueSetToNull( Eldevia.Selsaria.ModellingEngine.ValueSet vaset ) {
         var args = new ModelPartEventArgs( vaset );
         RequestSetValueSetToNull?.Invoke( this, args );
         return args.Return != null;
      }

      /// <summary>
      /// The reference set may be null when nothing is selected. The handler then creates the link
      /// from the object and the selected qualifiers alone.
      /// </summary>
      private Eldevia.Selsaria.ModellingEngine.Link RaiseRequestAddNewLink( Eldevia.Selsaria.ModellingEngine.Object ob, Eldevia.Selsaria.ModellingEngine.ReferenceSet rfset, 
                                                                         Eldevia.Selsaria.ModellingEngine.Object obPerspectiveQualifier, Eldevia.Selsaria.ModellingEngine.Object obPhaseQualifier ) {
         // The four parts are passed in this order: object, reference set, perspective, phase.
         var args = new ModelPartsNEventArgs( ob, rfset, obPerspectiveQualifier, obPhaseQualifier );
         RequestAddNewLink?.Invoke( this, args );
         return args.Return as Eldevia.Selsaria.ModellingEngine.Link;
      }

      /// <summary>
      /// A non-null args.Return signals that links were removed and the view should reload.
      /// </summary>
      private bool RaiseRequestDeleteLinksForReferenceSet( Eldevia.Selsaria.ModellingEngine.ReferenceSet rfset ) {
         var args = new ModelPartEventArgs( rfset );
         RequestDeleteLinksForReferenceSet?.Invoke( this, args );
         return args.Return != null;
      }

      #endregion
      
      #region Control events

      /// <summary>
      /// Cancelling Validating keeps focus in the text box until the identifier is acceptable or
      /// restored.
      /// </summary>
      private void txIdentifier_Validating( object sender, System.ComponentModel.CancelEventArgs e ) {
         // The property is looked up by name on m_ob's runtime type, so renaming Identifier on the
         // model type also requires changing this string.
         bool mayPropertyBeSaved = MaySaveProperty_Text( txIdentifier, m_ob, m_ob.GetType().GetProperty( "Identifier" ) as System.Reflection.PropertyInfo );
         if( mayPropertyBeSaved ) {
            // New name of the object. This will also update the fully qualified name if we're in the locus for change.
            txFullFQName.Text = m_ob.FullyQualifiedName;
         }
         // A false result cancels validation, so the full name above is refreshed only after a
         // successful save.
         e.Cancel = !mayPropertyBeSaved;
      }

      private void mltxComments_Validating( object sender, System.ComponentModel.CancelEventArgs e ) {
         // Comments are saved through the multilingual helper, with the property found by the name
         // CommentsML.
         e.Cancel = !MaySaveProperty_MultiText( mltxComments, m_ob, m_ob.GetType().GetProperty( "CommentsML" ) as System.Reflection.PropertyInfo );
      }

      private void cbCertainty_Validating( object sender, System.ComponentModel.CancelEventArgs e ) {
         // The helper is typed to DegreeOfCertainty to match the enum list loaded in SetUp.
         e.Cancel = !MaySaveProperty_EnumCombo<Eldevia.Selsaria.ModellingEngine.DegreeOfCertainty>( cbCertainty, m_ob, m_ob.GetType().GetProperty( "Certainty" ) as System.Reflection.PropertyInfo );
      }

      /// <summary>
      /// This is a CancelEventArgs so that a rejected qualifier choice can be refused by the
      /// picker.
      /// </summary>
      private void pspSubjectiveQualifier_SelectedQualifierChanged( object sender, System.ComponentModel.CancelEventArgs e ) {
         // Saves the subjective qualifier by property name. A refused save is reported back
         // through e.Cancel.
         e.Cancel = !MaySaveProperty_QualifierPicker( pspSubjectiveQualifier, m_ob, m_ob.GetType().GetProperty( "SubjectiveExistentialQualifier" ) as System.Reflection.PropertyInfo );
      }

      private void pspTemporalQualifier_SelectedQualifierChanged( object sender, System.ComponentModel.CancelEventArgs e ) {
         // Temporal counterpart, saving TemporalExistentialQualifier by name.
         e.Cancel = !MaySaveProperty_QualifierPicker( pspTemporalQualifier, m_ob, m_ob.GetType().GetProperty( "TemporalExistentialQualifier" ) as System.Reflection.PropertyInfo );
      }

      private void lktxType_LinkClick( object sender, EventArgs e ) {
         // Clicking the type link asks the subscriber to navigate to the object's class.
         RaiseNavigateToClass( m_ob.Type );
      }
      
      #region Perspective and phase selection
      
      /// <summary>
      /// The two rebuilds already end in RefreshUI. The last call refreshes the buttons once more
      /// after both lists are in place.
      /// </summary>
      private void lkmecbPerspectiveQualifier_SelectedModelElementChanged( object sender, EventArgs e ) {
         // Perspective change affects what we see.
         ShowValueSets();
         ShowReferenceSets();
         RefreshUI();
      }

      /// <summary>
      /// Same refiltering as for a perspective change.
      /// </summary>
      private void lkmecbPhaseQualifier_SelectedModelElementChanged( object sender, EventArgs e ) {
         // Phase change affects what we see.
         ShowValueSets();
         ShowReferenceSets();
         RefreshUI();
      }

      /// <summary>
      /// This button is enabled only when the type model has a temporal aspect, so the aspect
      /// passed to the picker is non-null whenever the button can be used.
      /// </summary>
      private void tsbuAddPhase_Click( object sender, EventArgs e ) {
         // Let the user pick an object in the Temporal Aspect class.
         Eldevia.Selsaria.ModellingEngine.Object ob = UIHelpers.GetObjectPicker( "Pick Phase Qualifier", m_ob.OwnerModel, m_ob.OwnerModel.TypeModel.TemporalAspect, false /*no 'new' option*/ );
         // A null pick means the user cancelled, and nothing changes.
         if( ob == null ) {
            return;
         }

         try {
            // Any exception from AddPhase is shown in a dialog, and the view is left as it was.
            m_ob.AddPhase( ob );
         }
         catch( Exception ex ) {
            UIHelpers.ShowDlgException( "Add Phase", "The phase could not be added.", ex );
            return;
         }

         // ShowData reloads the combo first so the new phase is in its list. Selecting it then
         // raises SelectedModelElementChanged, which refilters the lists.
         ShowData();
         // Make the added phase selected.
         lkmecbPhaseQualifier.ComboBox.SelectedModelElement = ob;
      }

      private void tsbuDeletePhase_Click( object sender, EventArgs e ) {
         // The Delete button is enabled only while a phase is selected, so a phase is always
         // present here.
         Eldevia.Selsaria.ModellingEngine.Object ob = GetSelectedPhaseQualifier();
         // Cancelling the confirmation leaves the model untouched.
         if( ! UIHelpers.AskOKCancel( "Delete Phase", "Are you sure that you want to delete everything for phase qualifier " + ob.FullyQualifiedName + "?" ) ) {
            return;
         }

         try {
            // This removes everything held for that phase, hence the confirmation first.
            m_ob.DeletePhase( ob );
         }
         catch( Exception ex ) {
            UIHelpers.ShowDlgException( "Delete Phase", "The phase could not be deleted.", ex );
            return;
         }

         // The reload rebuilds the combos and lists from the model after the deletion.
         ShowData();
      }

      private void lkmecbPerspectiveQualifier_LinkClick( object sender, EventArgs e ) {
         // Navigates to the object selected in the perspective combo.
         RaiseNavigateToObject( GetSelectedPerspectiveQualifier() );
      }

      /// <summary>
      /// Mirrors tsbuAddPhase_Click for the subjective aspect and the perspective combo.
      /// </summary>
      private void tsbuAddPerspective_Click( object sender, EventArgs e ) {
         // Let the user pick an object in the Subjective Aspect class.
         Eldevia.Selsaria.ModellingEngine.Object ob = UIHelpers.GetObjectPicker( "Pick Perspective Qualifier", m_ob.OwnerModel, m_ob.OwnerModel.TypeModel.SubjectiveAspect, false /*no 'new' option*/ );
         if( ob == null ) {
            return;
         }

         try {
            // Failures are reported as for phases, and the view is left unchanged.
            m_ob.AddPerspective( ob );
         }
         catch( Exception ex ) {
            UIHelpers.ShowDlgException( "Add Perspective", "The perspective could not be added.", ex );
            return;
         }

         // The reload must come before the selection, or the new perspective would not yet be in
         // the combo to select.
         ShowData();
         // Make the added perspective selected.
         lkmecbPerspectiveQualifier.ComboBox.SelectedModelElement = ob;
      }

      /// <summary>
      /// The Delete button is enabled only while a perspective is selected, so ob is set here.
      /// </summary>
      private void tsbuDeletePerspective_Click( object sender, EventArgs e ) {
         Eldevia.Selsaria.ModellingEngine.Object ob = GetSelectedPerspectiveQualifier();
         if( ! UIHelpers.AskOKCancel( "Delete Perspective", "Are you sure that you want to delete everything for perspective qualifier " + ob.FullyQualifiedName + "?" ) ) {
            return;
         }

         try {
            m_ob.DeletePerspective( ob );
         }
         catch( Exception ex ) {
            UIHelpers.ShowDlgException( "Delete Perspective", "The perspective could not be deleted.", ex );
            return;
         }

         // Reloads the combos and lists after the deletion.
         ShowData();
      }

      private void lkmecbPhaseQualifier_LinkClick( object sender, EventArgs e ) {
         // Navigates to the object selected in the phase combo.
         RaiseNavigateToObject( GetSelectedPhaseQualifier() );
      }

      private void tsbuCombinePhaseAndPerspective_Click( object sender, EventArgs e ) {
         // Both qualifiers are required; the button is enabled only when both combos have a
         // selection.
         var persp = GetSelectedPerspectiveQualifier();
         var phse = GetSelectedPhaseQualifier();

         try {
            // CombinePhaseAndPerspective takes the phase first and the perspective second, the
            // reverse of the order in which the locals are read.
            m_ob.CombinePhaseAndPerspective( phse, persp );
         }
         catch( Exception ex ) {
            UIHelpers.ShowDlgException( "Combine Phase and Perspective", "The selected phase and perspective could not be combined.", ex );
            return;
         }

         // The combination can change which qualifiers the object holds, so the whole view is
         // reloaded, not just the lists.
         ShowData();
      }


      /// <summary>
      /// As with combining, the button is enabled only when both combos have a selection, so both
      /// names are available for the confirmation text.
      /// </summary>
      private void tsbuDeleteCombinedPhaseAndPerspective_Click( object sender, EventArgs e ) {
         var persp = GetSelectedPerspectiveQualifier();
         var phse = GetSelectedPhaseQualifier();

         if( !UIHelpers.AskOKCancel( "Delete Combined Phase and Perspective", "Are you sure that you want to delete everything for the combined phase and perspective qualifiers " +
                                     phse.FullyQualifiedName + " and " + persp.FullyQualifiedName + "?" ) ) {
            return;
         }

         try {
            // The phase is again passed before the perspective.
            m_ob.DeleteCombinedPhaseAndPerspective( phse, persp );
         }
         catch( Exception ex ) {
            UIHelpers.ShowDlgException( "Delete Combined Phase and Perspective", "The selected phase and perspective combination could not be deleted.", ex );
            return;
         }

         ShowData();
      }

      #endregion

      #region Value sets
      private void lvValueSets_SelectedIndexChanged( object sender, EventArgs e ) {
         // To show the appropriate button enabling, greying and displaying of underline attributes.
         RefreshUI();
      }

      private void lvValueSets_DoubleClick( object sender, EventArgs e ) {
         // A double-click means we want to see the selected value set, if there's a selection.
         if( GetSelectedValueSet() != null ) {
            // PerformClick routes the double-click through the Properties button's handler, so
            // both take the same path.
            buValueSetProperties.PerformClick();
         }
      }

      #endregion

      #region Reference sets

      private void lvReferenceSets_SelectedIndexChanged( object sender, EventArgs e ) {
         // To show the appropriate button enabling, greying and displaying of underline attributes.
         RefreshUI();
      }

      private void lvReferenceSets_DoubleClick( object sender, EventArgs e ) {
         // A double-click means we want to see the selected reference set, if there's a selection.
         if( GetSelectedReferenceSet() != null ) {
            // Same routing through the reference-set Properties button.
            buReferenceSetProperties.PerformClick();
         }
      }

      #endregion

      #region Button events
      /// <summary>
      /// Add New has two paths. With no value set selected, it asks for a new set for the current
      /// qualifiers. Otherwise it asks for a new value in the selected set. Either way it ends by
      /// trying to select the set.
      /// </summary>
      private void buAddNewValue_Click( object sender, EventArgs e ) {
         var vaset = GetSelectedValueSet();
         // With no set selected, the request creates a value set for the selected perspective and
         // phase rather than adding a value.
         if( vaset == null ) {
            // We must create a new vaset first.
            var obPerspectiveQualifier = GetSelectedPerspectiveQualifier();
            var obPhaseQualifier = GetSelectedPhaseQualifier();
            // A null result means nothing was created. vaset then stays null, and no set is
            // selected at the end.
            var newVaset = RaiseRequestAddNewValueSet( m_ob, obPerspectiveQualifier, obPhaseQualifier );
            vaset = newVaset;
            if( newVaset != null ) {
               // Make sure that the dropdowns show the new selection.
               // We need to reset the combos to list any new phases or perspectives defined in the new value set.
               LoadPerspectiveQualifierCombo();
               LoadPhaseQualifierCombo();
               // A null qualifier leaves the combo as it was, because unqualified sets show under
               // any selection.
               if( vaset.PerspectiveQualifier != null ) {
                  lkmecbPerspectiveQualifier.ComboBox.SelectedModelElement = vaset.PerspectiveQualifier;
               }
               if( vaset.PhaseQualifier != null ) {
                  lkmecbPhaseQualifier.ComboBox.SelectedModelElement = vaset.PhaseQualifier;
               }
               // Re-filter the view to the selected drop down phase and perspective pair.
               ShowData();
            }
         }
         else {
            // We do have a value set that we want to add to.
            var newVal = RaiseRequestAddNewValue( vaset );
            // Only a non-null new value triggers the rebuild.
            if( newVal != null ) {
               // Only the lists change when a value is added to an existing set, so the combos are
               // not reloaded.
               ShowValueSets();
            }
         }

         // Select the added value set in the list view.
         TryToSelectListViewItem( lvValueSets, vaset );
      }
      
      /// <summary>
      /// The Null button is enabled only for a selected set that is not already null, in an
      /// unsealed model. The list is rebuilt only when the handler reports a change.
      /// </summary>
      private void buSetValueSetToNull_Click( object sender, EventArgs e ) {
         var vaset = GetSelectedValueSet();
         bool changeMade = RaiseRequestSetValueSetToNull( vaset );
         if( changeMade ) {
            ShowValueSets();
         }
      }

      /// <summary>
      /// Amend is enabled only for a selected set holding exactly one value, in an unsealed model.
      /// </summary>
      private void buAmendValueSet_Click( object sender, EventArgs e ) {
         var vaset = GetSelectedValueSet();
         bool changeMade = RaiseRequestAmendValueSet( vaset );
         if( changeMade ) {
            ShowValueSets();
         }
      }


      /// <summary>
      /// Update follows the same enabling rule as Amend and reloads the same way when a change is
      /// reported.
      /// </summary>
      private void buUpdateValueSet_Click( object sender, EventArgs e ) {
         var vaset = GetSelectedValueSet();
         bool changeMade = RaiseRequestUpdateValueSet( vaset );
         if( changeMade ) {
            ShowValueSets();
         }
      }

      /// <summary>
      /// Delete removes the set through the base class's request, then rebuilds only the list.
      /// </summary>
      private void buDeleteValueSet_Click( object sender, EventArgs e ) {
         var vaset = GetSelectedValueSet();
         // RaiseRequestDelete comes from the base class. A false result leaves the list untouched.
         bool changeMade = RaiseRequestDelete( vaset );
         if( changeMade ) {
            ShowValueSets();
         }
      }

      private void buValueSetProperties_Click( object sender, EventArgs e ) {
         // Override what the tree deline thinks is the object selected, because it's the value set that is currently selected.
         var vaset = GetSelectedValueSet();
         // The value set taken from the list is the navigation target, not m_ob.
         RaiseNavigateToValueSet( vaset );
      }

      /// <summary>
      /// Asks for a new link, passing the selected reference set, which may be null, and both
      /// current qualifiers.
      /// </summary>
      private void buAddNewLink_Click( object sender, EventArgs e ) {
         var rfset = GetSelectedReferenceSet();
         var obPerspectiveQualifier = GetSelectedPerspectiveQualifier();
         var obPhaseQualifier = GetSelectedPhaseQualifier();
         var newLink = RaiseRequestAddNewLink( m_ob, rfset, obPerspectiveQualifier, obPhaseQualifier );
         // A null link means nothing was created, and the view is not reloaded.
         if( newLink != null ) {
            // Make sure that the dropdowns show the new selection.
            // We need to reset the combos to list any new phases or perspectives defined in the new link.
            LoadPerspectiveQualifierCombo();
            LoadPhaseQualifierCombo();
            // The reference on this object's side supplies the perspective and phase to switch the
            // view to. With no such reference the combos keep their current choice.
            var rf = newLink.GetReferenceFor( m_ob );
            if( rf != null ) {
               if( rf.Owner.PerspectiveQualifier != null ) {
                  lkmecbPerspectiveQualifier.ComboBox.SelectedModelElement = rf.Owner.PerspectiveQualifier;
               }
               if( rf.Owner.PhaseQualifier != null ) {
                  lkmecbPhaseQualifier.ComboBox.SelectedModelElement = rf.Owner.PhaseQualifier;
               }
            }
            // Re-filter the view to the selected drop down phase and perspective pair.
            ShowData();
         }

         // When no link was made this passes null, and nothing is selected.
         TryToSelectListViewItem( lvReferenceSets, newLink?.Primary );
      }

      private void buDeleteLinksForReferenceSet_Click( object sender, EventArgs e ) {
         var rfset = GetSelectedReferenceSet();
         // True only when the handler put a non-null value in args.Return.
         bool changeMade = RaiseRequestDeleteLinksForReferenceSet( rfset );
         if( changeMade ) {
            // ShowData rather than ShowReferenceSets, so the qualifier combos are also reloaded
            // after links are removed.
            ShowData();
         }
      }

      private void buReferenceSetProperties_Click( object sender, EventArgs e ) {
         // Override what the tree deline thinks is the object selected, because it's the reference set that is currently selected.
         // The navigation should also show the reference set.
         var rfset = GetSelectedReferenceSet();
         // Navigation goes to the selected reference set rather than to m_ob.
         RaiseNavigateToReferenceSet( rfset );
      }

      /// <summary>
      /// The button is enabled only while the selected reference set has a known reference, so the
      /// set read here is non-null.
      /// </summary>
      private void buGoToOpposite_Click( object sender, EventArgs e ) {
         // This raises one navigation per known reference, so a set with several opposites
         // navigates several times in order. Unknown references are skipped.
         this.GetSelectedReferenceSet()
             .References
             .Where( rf => !rf.IsUnknown )
             .Select( rf => rf.Opposite )
             .ForEach( ob => RaiseNavigateToObject( ob ) );
      }

      #endregion
      
      #endregion

      #region Component Designer generated code

      /// <summary>
      /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// Read-only and out of the tab order. ShowData and txIdentifier_Validating write the fully
      /// qualified name here.
      /// </summary>
      private System.Windows.Forms.TextBox txFullFQName;
      private System.Windows.Forms.Label label3;
      /// <summary>
      /// Saved on validation. ShowData makes it read-only for a sealed model.
      /// </summary>
      private System.Windows.Forms.TextBox txIdentifier;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label1;
      /// <summary>
      /// Read-only in the designer, so the key is shown but never edited here.
      /// </summary>
      private System.Windows.Forms.TextBox txKey;
      private System.Windows.Forms.Label label2;
      /// <summary>
      /// Shows the type's full text. Its link opens the class through NavigateToClass.
      /// </summary>
      private Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox lktxType;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.TabControl tabMain;
      private System.Windows.Forms.TabPage tapValueSets;
      /// <summary>
      /// MultiSelect is false, so SelectedItems holds at most one row. HideSelection is false, so
      /// the chosen row stays visible while a button has focus.
      /// </summary>
      private System.Windows.Forms.ListView lvValueSets;
      private System.Windows.Forms.ColumnHeader chValueSetAttributeName;
      private System.Windows.Forms.ColumnHeader chValueSetValues;
      private System.Windows.Forms.TabPage tapReferenceSets;
      /// <summary>
      /// Same list settings as lvValueSets, used for reference sets.
      /// </summary>
      private System.Windows.Forms.ListView lvReferenceSets;
      private System.Windows.Forms.ColumnHeader chReferenceSetSemiAssociationName;
      private System.Windows.Forms.ColumnHeader chReferenceSetReferences;
      /// <summary>
      /// Phase combo: a selection change refilters both lists, and its link navigates to the chosen
      /// phase object.
      /// </summary>
      private Eldevia.Selsaria.ModelDesigner.Controls.LinkModelElementComboBox lkmecbPhaseQualifier;
      /// <summary>
      /// Perspective combo, wired the same way as the phase combo.
      /// </summary>
      private Eldevia.Selsaria.ModelDesigner.Controls.LinkModelElementComboBox lkmecbPerspectiveQualifier;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label4;
      /// <summary>
      /// The designer text is a placeholder that ShowValueSets replaces.
      /// </summary>
      private System.Windows.Forms.Label laValueCount;
      private System.Windows.Forms.Label laReferenceCount;
      /// <summary>
      /// Bound by SetUp and saved through mltxComments_Validating.
      /// </summary>
      private Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox mltxComments;
      private System.Windows.Forms.ColumnHeader chValueSetAttributeType;
      private System.Windows.Forms.ColumnHeader chReferenceSetSemiAssociationType;
      private System.Windows.Forms.Button buValueSetProperties;
      /// <summary>
      /// Enabled only for a selected set that is not already null.
      /// </summary>
      private System.Windows.Forms.Button buSetValueSetToNull;
      /// <summary>
      /// Creates a value set or adds a value, depending on whether a set is selected.
      /// </summary>
      private System.Windows.Forms.Button buAddNewValue;
      private System.Windows.Forms.ToolStrip tsPerspective;
      /// <summary>
      /// SetUp enables this only when the type model has a subjective aspect.
      /// </summary>
      private System.Windows.Forms.ToolStripButton tsbuAddPerspective;
      private System.Windows.Forms.ToolStripButton tsbuDeletePerspective;
      private System.Windows.Forms.ToolStrip tsPhase;
      private System.Windows.Forms.ToolStripButton tsbuAddPhase;
      private System.Windows.Forms.ToolStripButton tsbuDeletePhase;
      private System.Windows.Forms.ToolStrip tsPhaseAndPerspective;
      /// <summary>
      /// These two act on the pair of selected qualifiers and need both combos set.
      /// </summary>
      private System.Windows.Forms.ToolStripButton tsbuCombinePhaseAndPerspective;
      private System.Windows.Forms.ToolStripButton tsbuDeleteCombinedPhaseAndPerspective;
      private System.Windows.Forms.Button buAddNewLink;
      private System.Windows.Forms.Button buReferenceSetProperties;
      private System.Windows.Forms.Button buDeleteLinksForReferenceSet;
      private System.Windows.Forms.Button buDeleteValueSet;
      private System.Windows.Forms.ColumnHeader chValueSetPerspective;
      private System.Windows.Forms.ColumnHeader chValueSetPhase;
      private System.Windows.Forms.ColumnHeader chReferenceSetPerspective;
      private System.Windows.Forms.ColumnHeader chReferenceSetPhase;
      private System.Windows.Forms.Button buAmendValueSet;
      private System.Windows.Forms.GroupBox groupBox2;
      /// <summary>
      /// Existential qualifier pickers. A change runs the SelectedQualifierChanged handler, which
      /// may cancel it.
      /// </summary>
      private Eldevia.Selsaria.ModelDesigner.Controls.TemporalQualifierPicker pspTemporalQualifier;
      private Eldevia.Selsaria.ModelDesigner.Controls.SubjectiveQualifierPicker pspSubjectiveQualifier;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Button buUpdateValueSet;
      /// <summary>
      /// The DropDownList style lets the user pick only from the loaded enum entries. The choice is
      /// saved on Validating.
      /// </summary>
      private System.Windows.Forms.ComboBox cbCertainty;
      private System.Windows.Forms.Label label10;
      /// <summary>
      /// Enabled only when the selected reference set has a known reference.
      /// </summary>
      private System.Windows.Forms.Button buGoToOpposite;

      /// <summary>
      /// Disposes the container first when there is one, then lets the base class dispose the
      /// control.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if( disposing && ( components != null ) ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Creates every child control, sets its layout and wires each event handler to the methods
      /// above. Layout is suspended for the whole build and resumed at the end, so the containers
      /// lay out once. The SetChildIndex calls fix the z-order of the top-level controls.
      /// </summary>
      private void InitializeComponent() {
         this.txFullFQName = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.txIdentifier = new System.Windows.Forms.TextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.txKey = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.lktxType = new Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox();
         this.label5 = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.tsPhaseAndPerspective = new System.Windows.Forms.ToolStrip();
         this.tsbuCombinePhaseAndPerspective = new System.Windows.Forms.ToolStripButton();
         this.tsbuDeleteCombinedPhaseAndPerspective = new System.Windows.Forms.ToolStripButton();
         this.tsPhase = new System.Windows.Forms.ToolStrip();
         this.tsbuAddPhase = new System.Windows.Forms.ToolStripButton();
         this.tsbuDeletePhase = new System.Windows.Forms.ToolStripButton();
         this.tsPerspective = new System.Windows.Forms.ToolStrip();
         this.tsbuAddPerspective = new System.Windows.Forms.ToolStripButton();
         this.tsbuDeletePerspective = new System.Windows.Forms.ToolStripButton();
         this.lkmecbPhaseQualifier = new Eldevia.Selsaria.ModelDesigner.Controls.LinkModelElementComboBox();
         this.lkmecbPerspectiveQualifier = new Eldevia.Selsaria.ModelDesigner.Controls.LinkModelElementComboBox();
         this.tabMain = new System.Windows.Forms.TabControl();
         this.tapValueSets = new System.Windows.Forms.TabPage();
         this.buUpdateValueSet = new System.Windows.Forms.Button();
         this.buAmendValueSet = new System.Windows.Forms.Button();
         this.buDeleteValueSet = new System.Windows.Forms.Button();
         this.buAddNewValue = new System.Windows.Forms.Button();
         this.buValueSetProperties = new System.Windows.Forms.Button();
         this.buSetValueSetToNull = new System.Windows.Forms.Button();
         this.laValueCount = new System.Windows.Forms.Label();
         this.lvValueSets = new System.Windows.Forms.ListView();
         this.chValueSetAttributeName = new System.Windows.Forms.ColumnHeader();
         this.chValueSetAttributeType = new System.Windows.Forms.ColumnHeader();
         this.chValueSetPerspective = new System.Windows.Forms.ColumnHeader();
         this.chValueSetPhase = new System.Windows.Forms.ColumnHeader();
         this.chValueSetValues = new System.Windows.Forms.ColumnHeader();
         this.tapReferenceSets = new System.Windows.Forms.TabPage();
         this.buDeleteLinksForReferenceSet = new System.Windows.Forms.Button();
         this.buGoToOpposite = new System.Windows.Forms.Button();
         this.buReferenceSetProperties = new System.Windows.Forms.Button();
         this.buAddNewLink = new System.Windows.Forms.Button();
         this.laReferenceCount = new System.Windows.Forms.Label();
         this.lvReferenceSets = new System.Windows.Forms.ListView();
         this.chReferenceSetSemiAssociationName = new System.Windows.Forms.ColumnHeader();
         this.chReferenceSetSemiAssociationType = new System.Windows.Forms.ColumnHeader();
         this.chReferenceSetPerspective = new System.Windows.Forms.ColumnHeader();
         this.chReferenceSetPhase = new System.Windows.Forms.ColumnHeader();
         this.chReferenceSetReferences = new System.Windows.Forms.ColumnHeader();
         this.label7 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.mltxComments = new Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.pspTemporalQualifier = new Eldevia.Selsaria.ModelDesigner.Controls.TemporalQualifierPicker();
         this.pspSubjectiveQualifier = new Eldevia.Selsaria.ModelDesigner.Controls.SubjectiveQualifierPicker();
         this.label8 = new System.Windows.Forms.Label();
         this.label9 = new System.Windows.Forms.Label();
         this.cbCertainty = new System.Windows.Forms.ComboBox();
         this.label10 = new System.Windows.Forms.Label();
         this.groupBox1.SuspendLayout();
         this.tsPhaseAndPerspective.SuspendLayout();
         this.tsPhase.SuspendLayout();
         this.tsPerspective.SuspendLayout();
         this.tabMain.SuspendLayout();
         this.tapValueSets.SuspendLayout();
         this.tapReferenceSets.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.SuspendLayout();
         // 
         // txFullFQName
         // 
         this.txFullFQName.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.txFullFQName.Location = new System.Drawing.Point( 107, 110 );
         this.txFullFQName.Name = "txFullFQName";
         this.txFullFQName.ReadOnly = true;
         this.txFullFQName.Size = new System.Drawing.Size( 387, 20 );
         this.txFullFQName.TabIndex = 8;
         this.txFullFQName.TabStop = false;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point( 2, 139 );
         this.label3.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size( 59, 13 );
         this.label3.TabIndex = 9;
         this.label3.Text = "Comments:";
         // 
         // txIdentifier
         // 
         this.txIdentifier.Location = new System.Drawing.Point( 107, 84 );
         this.txIdentifier.Name = "txIdentifier";
         this.txIdentifier.Size = new System.Drawing.Size( 240, 20 );
         this.txIdentifier.TabIndex = 6;
         this.txIdentifier.Validating += new System.ComponentModel.CancelEventHandler( this.txIdentifier_Validating );
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point( 2, 113 );
         this.label6.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size( 74, 13 );
         this.label6.TabIndex = 7;
         this.label6.Text = "Full/FQ name:";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point( 2, 87 );
         this.label1.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size( 50, 13 );
         this.label1.TabIndex = 5;
         this.label1.Text = "Identifier:";
         // 
         // txKey
         // 
         this.txKey.Location = new System.Drawing.Point( 107, 32 );
         this.txKey.Name = "txKey";
         this.txKey.ReadOnly = true;
         this.txKey.Size = new System.Drawing.Size( 240, 20 );
         this.txKey.TabIndex = 2;
         this.txKey.TabStop = false;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point( 2, 35 );
         this.label2.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size( 28, 13 );
         this.label2.TabIndex = 1;
         this.label2.Text = "Key:";
         // 
         // lktxType
         // 
         this.lktxType.Location = new System.Drawing.Point( 107, 58 );
         this.lktxType.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
         this.lktxType.Name = "lktxType";
         this.lktxType.Size = new System.Drawing.Size( 266, 20 );
         this.lktxType.TabIndex = 4;
         this.lktxType.TabStop = false;
         this.lktxType.LinkClick += new System.EventHandler( this.lktxType_LinkClick );
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point( 2, 61 );
         this.label5.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size( 34, 13 );
         this.label5.TabIndex = 3;
         this.label5.Text = "Type:";
         // 
         // groupBox1
         // 
         this.groupBox1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.groupBox1.Controls.Add( this.tsPhaseAndPerspective );
         this.groupBox1.Controls.Add( this.tsPhase );
         this.groupBox1.Controls.Add( this.tsPerspective );
         this.groupBox1.Controls.Add( this.lkmecbPhaseQualifier );
         this.groupBox1.Controls.Add( this.lkmecbPerspectiveQualifier );
         this.groupBox1.Controls.Add( this.tabMain );
         this.groupBox1.Controls.Add( this.label7 );
         this.groupBox1.Controls.Add( this.label4 );
         this.groupBox1.Location = new System.Drawing.Point( 5, 306 );
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size( 489, 311 );
         this.groupBox1.TabIndex = 14;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Facets";
         // 
         // tsPhaseAndPerspective
         // 
         this.tsPhaseAndPerspective.Dock = System.Windows.Forms.DockStyle.None;
         this.tsPhaseAndPerspective.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.tsPhaseAndPerspective.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsbuCombinePhaseAndPerspective,
            this.tsbuDeleteCombinedPhaseAndPerspective} );
         this.tsPhaseAndPerspective.Location = new System.Drawing.Point( 429, 32 );
         this.tsPhaseAndPerspective.Name = "tsPhaseAndPerspective";
         this.tsPhaseAndPerspective.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
         this.tsPhaseAndPerspective.Size = new System.Drawing.Size( 49, 25 );
         this.tsPhaseAndPerspective.TabIndex = 6;
         // 
         // tsbuCombinePhaseAndPerspective
         // 
         this.tsbuCombinePhaseAndPerspective.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbuCombinePhaseAndPerspective.Image = Eldevia.Selsaria.ModelDesigner.Properties.Resources.CombinePhaseAndPerspective;
         this.tsbuCombinePhaseAndPerspective.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbuCombinePhaseAndPerspective.Name = "tsbuCombinePhaseAndPerspective";
         this.tsbuCombinePhaseAndPerspective.Size = new System.Drawing.Size( 23, 22 );
         this.tsbuCombinePhaseAndPerspective.ToolTipText = "Combine the selected phase and perspective";
         this.tsbuCombinePhaseAndPerspective.Click += new System.EventHandler( this.tsbuCombinePhaseAndPerspective_Click );
         // 
         // tsbuDeleteCombinedPhaseAndPerspective
         // 
         this.tsbuDeleteCombinedPhaseAndPerspective.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbuDeleteCombinedPhaseAndPerspective.Image = Eldevia.Selsaria.ModelDesigner.Properties.Resources.DeleteCombinedPhaseAndPerspective;
         this.tsbuDeleteCombinedPhaseAndPerspective.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbuDeleteCombinedPhaseAndPerspective.Name = "tsbuDeleteCombinedPhaseAndPerspective";
         this.tsbuDeleteCombinedPhaseAndPerspective.Size = new System.Drawing.Size( 23, 22 );
         this.tsbuDeleteCombinedPhaseAndPerspective.Text = "toolStripButton1";
         this.tsbuDeleteCombinedPhaseAndPerspective.ToolTipText = "Delete combined phase and perspective";
         this.tsbuDeleteCombinedPhaseAndPerspective.Click += new System.EventHandler( this.tsbuDeleteCombinedPhaseAndPerspective_Click );
         // 
         // tsPhase
         // 
         this.tsPhase.Dock = System.Windows.Forms.DockStyle.None;
         this.tsPhase.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.tsPhase.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsbuAddPhase,
            this.tsbuDeletePhase} );
         this.tsPhase.Location = new System.Drawing.Point( 371, 46 );
         this.tsPhase.Name = "tsPhase";
         this.tsPhase.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
         this.tsPhase.Size = new System.Drawing.Size( 49, 25 );
         this.tsPhase.TabIndex = 5;
         // 
         // tsbuAddPhase
         // 
         this.tsbuAddPhase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbuAddPhase.Image = Eldevia.Selsaria.ModelDesigner.Properties.Resources.AddPhase;
         this.tsbuAddPhase.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbuAddPhase.Name = "tsbuAddPhase";
         this.tsbuAddPhase.Size = new System.Drawing.Size( 23, 22 );
         this.tsbuAddPhase.ToolTipText = "Add new phase";
         this.tsbuAddPhase.Click += new System.EventHandler( this.tsbuAddPhase_Click );
         // 
         // tsbuDeletePhase
         // 
         this.tsbuDeletePhase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbuDeletePhase.Image = Eldevia.Selsaria.ModelDesigner.Properties.Resources.DeletePhase;
         this.tsbuDeletePhase.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbuDeletePhase.Name = "tsbuDeletePhase";
         this.tsbuDeletePhase.Size = new System.Drawing.Size( 23, 22 );
         this.tsbuDeletePhase.ToolTipText = "Delete phase";
         this.tsbuDeletePhase.Click += new System.EventHandler( this.tsbuDeletePhase_Click );
         // 
         // tsPerspective
         // 
         this.tsPerspective.Dock = System.Windows.Forms.DockStyle.None;
         this.tsPerspective.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.tsPerspective.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsbuAddPerspective,
            this.tsbuDeletePerspective} );
         this.tsPerspective.Location = new System.Drawing.Point( 371, 19 );
         this.tsPerspective.Name = "tsPerspective";
         this.tsPerspective.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
         this.tsPerspective.Size = new System.Drawing.Size( 49, 25 );
         this.tsPerspective.TabIndex = 2;
         // 
         // tsbuAddPerspective
         // 
         this.tsbuAddPerspective.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbuAddPerspective.Image = Eldevia.Selsaria.ModelDesigner.Properties.Resources.AddPerspective;
         this.tsbuAddPerspective.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbuAddPerspective.Name = "tsbuAddPerspective";
         this.tsbuAddPerspective.Size = new System.Drawing.Size( 23, 22 );
         this.tsbuAddPerspective.ToolTipText = "Add new perspective";
         this.tsbuAddPerspective.Click += new System.EventHandler( this.tsbuAddPerspective_Click );
         // 
         // tsbuDeletePerspective
         // 
         this.tsbuDeletePerspective.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbuDeletePerspective.Image = Eldevia.Selsaria.ModelDesigner.Properties.Resources.DeletePerspective;
         this.tsbuDeletePerspective.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbuDeletePerspective.Name = "tsbuDeletePerspective";
         this.tsbuDeletePerspective.Size = new System.Drawing.Size( 23, 22 );
         this.tsbuDeletePerspective.ToolTipText = "Delete perspective";
         this.tsbuDeletePerspective.Click += new System.EventHandler( this.tsbuDeletePerspective_Click );
         // 
         // lkmecbPhaseQualifier
         // 
         this.lkmecbPhaseQualifier.Location = new System.Drawing.Point( 102, 46 );
         this.lkmecbPhaseQualifier.Name = "lkmecbPhaseQualifier";
         this.lkmecbPhaseQualifier.Size = new System.Drawing.Size( 266, 21 );
         this.lkmecbPhaseQualifier.TabIndex = 4;
         this.lkmecbPhaseQualifier.LinkClick += new System.EventHandler( this.lkmecbPhaseQualifier_LinkClick );
         this.lkmecbPhaseQualifier.SelectedModelElementChanged += new System.EventHandler( this.lkmecbPhaseQualifier_SelectedModelElementChanged );
         // 
         // lkmecbPerspectiveQualifier
         // 
         this.lkmecbPerspectiveQualifier.Location = new System.Drawing.Point( 102, 19 );
         this.lkmecbPerspectiveQualifier.Name = "lkmecbPerspectiveQualifier";
         this.lkmecbPerspectiveQualifier.Size = new System.Drawing.Size( 266, 21 );
         this.lkmecbPerspectiveQualifier.TabIndex = 1;
         this.lkmecbPerspectiveQualifier.LinkClick += new System.EventHandler( this.lkmecbPerspectiveQualifier_LinkClick );
         this.lkmecbPerspectiveQualifier.SelectedModelElementChanged += new System.EventHandler( this.lkmecbPerspectiveQualifier_SelectedModelElementChanged );
         // 
         // tabMain
         // 
         this.tabMain.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.tabMain.Controls.Add( this.tapValueSets );
         this.tabMain.Controls.Add( this.tapReferenceSets );
         this.tabMain.Location = new System.Drawing.Point( 6, 85 );
         this.tabMain.Name = "tabMain";
         this.tabMain.SelectedIndex = 0;
         this.tabMain.Size = new System.Drawing.Size( 477, 220 );
         this.tabMain.TabIndex = 7;
         // 
         // tapValueSets
         // 
         this.tapValueSets.Controls.Add( this.buUpdateValueSet );
         this.tapValueSets.Controls.Add( this.buAmendValueSet );
         this.tapValueSets.Controls.Add( this.buDeleteValueSet );
         this.tapValueSets.Controls.Add( this.buAddNewValue );
         this.tapValueSets.Controls.Add( this.buValueSetProperties );
         this.tapValueSets.Controls.Add( this.buSetValueSetToNull );
         this.tapValueSets.Controls.Add( this.laValueCount );
         this.tapValueSets.Controls.Add( this.lvValueSets );
         this.tapValueSets.Location = new System.Drawing.Point( 4, 22 );
         this.tapValueSets.Name = "tapValueSets";
         this.tapValueSets.Padding = new System.Windows.Forms.Padding( 3 );
         this.tapValueSets.Size = new System.Drawing.Size( 469, 194 );
         this.tapValueSets.TabIndex = 0;
         this.tapValueSets.Text = "Values";
         this.tapValueSets.UseVisualStyleBackColor = true;
         // 
         // buUpdateValueSet
         // 
         this.buUpdateValueSet.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buUpdateValueSet.Location = new System.Drawing.Point( 389, 116 );
         this.buUpdateValueSet.Name = "buUpdateValueSet";
         this.buUpdateValueSet.Size = new System.Drawing.Size( 75, 23 );
         this.buUpdateValueSet.TabIndex = 5;
         this.buUpdateValueSet.Text = "Update...";
         this.buUpdateValueSet.UseVisualStyleBackColor = true;
         this.buUpdateValueSet.Click += new System.EventHandler( this.buUpdateValueSet_Click );
         // 
         // buAmendValueSet
         // 
         this.buAmendValueSet.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buAmendValueSet.Location = new System.Drawing.Point( 389, 87 );
         this.buAmendValueSet.Name = "buAmendValueSet";
         this.buAmendValueSet.Size = new System.Drawing.Size( 75, 23 );
         this.buAmendValueSet.TabIndex = 4;
         this.buAmendValueSet.Text = "Amend...";
         this.buAmendValueSet.UseVisualStyleBackColor = true;
         this.buAmendValueSet.Click += new System.EventHandler( this.buAmendValueSet_Click );
         // 
         // buDeleteValueSet
         // 
         this.buDeleteValueSet.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buDeleteValueSet.Location = new System.Drawing.Point( 389, 32 );
         this.buDeleteValueSet.Margin = new System.Windows.Forms.Padding( 2 );
         this.buDeleteValueSet.Name = "buDeleteValueSet";
         this.buDeleteValueSet.Size = new System.Drawing.Size( 75, 23 );
         this.buDeleteValueSet.TabIndex = 2;
         this.buDeleteValueSet.Text = "Delete";
         this.buDeleteValueSet.UseVisualStyleBackColor = true;
         this.buDeleteValueSet.Click += new System.EventHandler( this.buDeleteValueSet_Click );
         // 
         // buAddNewValue
         // 
         this.buAddNewValue.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buAddNewValue.Location = new System.Drawing.Point( 389, 5 );
         this.buAddNewValue.Margin = new System.Windows.Forms.Padding( 2 );
         this.buAddNewValue.Name = "buAddNewValue";
         this.buAddNewValue.Size = new System.Drawing.Size( 75, 23 );
         this.buAddNewValue.TabIndex = 1;
         this.buAddNewValue.Text = "Add New...";
         this.buAddNewValue.UseVisualStyleBackColor = true;
         this.buAddNewValue.Click += new System.EventHandler( this.buAddNewValue_Click );
         // 
         // buValueSetProperties
         // 
         this.buValueSetProperties.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buValueSetProperties.Location = new System.Drawing.Point( 389, 144 );
         this.buValueSetProperties.Margin = new System.Windows.Forms.Padding( 2 );
         this.buValueSetProperties.Name = "buValueSetProperties";
         this.buValueSetProperties.Size = new System.Drawing.Size( 75, 23 );
         this.buValueSetProperties.TabIndex = 6;
         this.buValueSetProperties.Text = "Properties";
         this.buValueSetProperties.UseVisualStyleBackColor = true;
         this.buValueSetProperties.Click += new System.EventHandler( this.buValueSetProperties_Click );
         // 
         // buSetValueSetToNull
         // 
         this.buSetValueSetToNull.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buSetValueSetToNull.Location = new System.Drawing.Point( 389, 59 );
         this.buSetValueSetToNull.Margin = new System.Windows.Forms.Padding( 2 );
         this.buSetValueSetToNull.Name = "buSetValueSetToNull";
         this.buSetValueSetToNull.Size = new System.Drawing.Size( 75, 23 );
         this.buSetValueSetToNull.TabIndex = 3;
         this.buSetValueSetToNull.Text = "Null";
         this.buSetValueSetToNull.UseVisualStyleBackColor = true;
         this.buSetValueSetToNull.Click += new System.EventHandler( this.buSetValueSetToNull_Click );
         // 
         // laValueCount
         // 
         this.laValueCount.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.laValueCount.AutoSize = true;
         this.laValueCount.Location = new System.Drawing.Point( 386, 176 );
         this.laValueCount.Name = "laValueCount";
         this.laValueCount.Size = new System.Drawing.Size( 76, 13 );
         this.laValueCount.TabIndex = 7;
         this.laValueCount.Text = "(laValueCount)";
         // 
         // lvValueSets
         // 
         this.lvValueSets.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.lvValueSets.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.chValueSetAttributeName,
            this.chValueSetAttributeType,
            this.chValueSetPerspective,
            this.chValueSetPhase,
            this.chValueSetValues} );
         this.lvValueSets.FullRowSelect = true;
         this.lvValueSets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
         this.lvValueSets.HideSelection = false;
         this.lvValueSets.Location = new System.Drawing.Point( 5, 5 );
         this.lvValueSets.Margin = new System.Windows.Forms.Padding( 2 );
         this.lvValueSets.MultiSelect = false;
         this.lvValueSets.Name = "lvValueSets";
         this.lvValueSets.Size = new System.Drawing.Size( 380, 184 );
         this.lvValueSets.TabIndex = 0;
         this.lvValueSets.UseCompatibleStateImageBehavior = false;
         this.lvValueSets.View = System.Windows.Forms.View.Details;
         this.lvValueSets.SelectedIndexChanged += new System.EventHandler( this.lvValueSets_SelectedIndexChanged );
         this.lvValueSets.DoubleClick += new System.EventHandler( this.lvValueSets_DoubleClick );
         // 
         // chValueSetAttributeName
         // 
         this.chValueSetAttributeName.Text = "Attribute";
         this.chValueSetAttributeName.Width = 150;
         // 
         // chValueSetAttributeType
         // 
         this.chValueSetAttributeType.Text = "Type";
         this.chValueSetAttributeType.Width = 150;
         // 
         // chValueSetPerspective
         // 
         this.chValueSetPerspective.Text = "Perspective";
         this.chValueSetPerspective.Width = 100;
         // 
         // chValueSetPhase
         // 
         this.chValueSetPhase.Text = "Phase";
         this.chValueSetPhase.Width = 100;
         // 
         // chValueSetValues
         // 
         this.chValueSetValues.Text = "Values";
         this.chValueSetValues.Width = 150;
         // 
         // tapReferenceSets
         // 
         this.tapReferenceSets.Controls.Add( this.buDeleteLinksForReferenceSet );
         this.tapReferenceSets.Controls.Add( this.buGoToOpposite );
         this.tapReferenceSets.Controls.Add( this.buReferenceSetProperties );
         this.tapReferenceSets.Controls.Add( this.buAddNewLink );
         this.tapReferenceSets.Controls.Add( this.laReferenceCount );
         this.tapReferenceSets.Controls.Add( this.lvReferenceSets );
         this.tapReferenceSets.Location = new System.Drawing.Point( 4, 22 );
         this.tapReferenceSets.Name = "tapReferenceSets";
         this.tapReferenceSets.Padding = new System.Windows.Forms.Padding( 3 );
         this.tapReferenceSets.Size = new System.Drawing.Size( 469, 194 );
         this.tapReferenceSets.TabIndex = 1;
         this.tapReferenceSets.Text = "References";
         this.tapReferenceSets.UseVisualStyleBackColor = true;
         // 
         // buDeleteLinksForReferenceSet
         // 
         this.buDeleteLinksForReferenceSet.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buDeleteLinksForReferenceSet.Location = new System.Drawing.Point( 389, 32 );
         this.buDeleteLinksForReferenceSet.Margin = new System.Windows.Forms.Padding( 2 );
         this.buDeleteLinksForReferenceSet.Name = "buDeleteLinksForReferenceSet";
         this.buDeleteLinksForReferenceSet.Size = new System.Drawing.Size( 75, 23 );
         this.buDeleteLinksForReferenceSet.TabIndex = 2;
         this.buDeleteLinksForReferenceSet.Text = "Delete";
         this.buDeleteLinksForReferenceSet.UseVisualStyleBackColor = true;
         this.buDeleteLinksForReferenceSet.Click += new System.EventHandler( this.buDeleteLinksForReferenceSet_Click );
         // 
         // buGoToOpposite
         // 
         this.buGoToOpposite.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buGoToOpposite.Location = new System.Drawing.Point( 389, 86 );
         this.buGoToOpposite.Margin = new System.Windows.Forms.Padding( 2 );
         this.buGoToOpposite.Name = "buGoToOpposite";
         this.buGoToOpposite.Size = new System.Drawing.Size( 75, 23 );
         this.buGoToOpposite.TabIndex = 3;
         this.buGoToOpposite.Text = "Go To";
         this.buGoToOpposite.UseVisualStyleBackColor = true;
         this.buGoToOpposite.Click += new System.EventHandler( this.buGoToOpposite_Click );
         // 
         // buReferenceSetProperties
         // 
         this.buReferenceSetProperties.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buReferenceSetProperties.Location = new System.Drawing.Point( 389, 59 );
         this.buReferenceSetProperties.Margin = new System.Windows.Forms.Padding( 2 );
         this.buReferenceSetProperties.Name = "buReferenceSetProperties";
         this.buReferenceSetProperties.Size = new System.Drawing.Size( 75, 23 );
         this.buReferenceSetProperties.TabIndex = 3;
         this.buReferenceSetProperties.Text = "Properties";
         this.buReferenceSetProperties.UseVisualStyleBackColor = true;
         this.buReferenceSetProperties.Click += new System.EventHandler( this.buReferenceSetProperties_Click );
         // 
         // buAddNewLink
         // 
         this.buAddNewLink.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.buAddNewLink.Location = new System.Drawing.Point( 389, 5 );
         this.buAddNewLink.Margin = new System.Windows.Forms.Padding( 2 );
         this.buAddNewLink.Name = "buAddNewLink";
         this.buAddNewLink.Size = new System.Drawing.Size( 75, 23 );
         this.buAddNewLink.TabIndex = 1;
         this.buAddNewLink.Text = "Add New...";
         this.buAddNewLink.UseVisualStyleBackColor = true;
         this.buAddNewLink.Click += new System.EventHandler( this.buAddNewLink_Click );
         // 
         // laReferenceCount
         // 
         this.laReferenceCount.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.laReferenceCount.AutoSize = true;
         this.laReferenceCount.Location = new System.Drawing.Point( 386, 176 );
         this.laReferenceCount.Name = "laReferenceCount";
         this.laReferenceCount.Size = new System.Drawing.Size( 99, 13 );
         this.laReferenceCount.TabIndex = 4;
         this.laReferenceCount.Text = "(laReferenceCount)";
         // 
         // lvReferenceSets
         // 
         this.lvReferenceSets.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.lvReferenceSets.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.chReferenceSetSemiAssociationName,
            this.chReferenceSetSemiAssociationType,
            this.chReferenceSetPerspective,
            this.chReferenceSetPhase,
            this.chReferenceSetReferences} );
         this.lvReferenceSets.FullRowSelect = true;
         this.lvReferenceSets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
         this.lvReferenceSets.HideSelection = false;
         this.lvReferenceSets.Location = new System.Drawing.Point( 5, 5 );
         this.lvReferenceSets.Margin = new System.Windows.Forms.Padding( 2 );
         this.lvReferenceSets.MultiSelect = false;
         this.lvReferenceSets.Name = "lvReferenceSets";
         this.lvReferenceSets.Size = new System.Drawing.Size( 380, 184 );
         this.lvReferenceSets.TabIndex = 0;
         this.lvReferenceSets.UseCompatibleStateImageBehavior = false;
         this.lvReferenceSets.View = System.Windows.Forms.View.Details;
         this.lvReferenceSets.SelectedIndexChanged += new System.EventHandler( this.lvReferenceSets_SelectedIndexChanged );
         this.lvReferenceSets.DoubleClick += new System.EventHandler( this.lvReferenceSets_DoubleClick );
         // 
         // chReferenceSetSemiAssociationName
         // 
         this.chReferenceSetSemiAssociationName.Text = "Semi-association";
         this.chReferenceSetSemiAssociationName.Width = 150;
         // 
         // chReferenceSetSemiAssociationType
         // 
         this.chReferenceSetSemiAssociationType.Text = "Type";
         this.chReferenceSetSemiAssociationType.Width = 150;
         // 
         // chReferenceSetPerspective
         // 
         this.chReferenceSetPerspective.Text = "Perspective";
         this.chReferenceSetPerspective.Width = 100;
         // 
         // chReferenceSetPhase
         // 
         this.chReferenceSetPhase.Text = "Phase";
         this.chReferenceSetPhase.Width = 100;
         // 
         // chReferenceSetReferences
         // 
         this.chReferenceSetReferences.Text = "References";
         this.chReferenceSetReferences.Width = 150;
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point( 5, 50 );
         this.label7.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size( 40, 13 );
         this.label7.TabIndex = 3;
         this.label7.Text = "Phase:";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point( 5, 23 );
         this.label4.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size( 66, 13 );
         this.label4.TabIndex = 0;
         this.label4.Text = "Perspective:";
         // 
         // mltxComments
         // 
         this.mltxComments.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.mltxComments.Location = new System.Drawing.Point( 107, 136 );
         this.mltxComments.Multiline = true;
         this.mltxComments.Name = "mltxComments";
         this.mltxComments.Size = new System.Drawing.Size( 387, 52 );
         this.mltxComments.TabIndex = 10;
         this.mltxComments.TextML = null;
         this.mltxComments.Title = "Object Comments";
         this.mltxComments.Validating += new System.ComponentModel.CancelEventHandler( this.mltxComments_Validating );
         // 
         // groupBox2
         // 
         this.groupBox2.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.groupBox2.Controls.Add( this.pspTemporalQualifier );
         this.groupBox2.Controls.Add( this.pspSubjectiveQualifier );
         this.groupBox2.Controls.Add( this.label8 );
         this.groupBox2.Controls.Add( this.label9 );
         this.groupBox2.Location = new System.Drawing.Point( 5, 221 );
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size( 489, 79 );
         this.groupBox2.TabIndex = 13;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Existential qualifiers";
         // 
         // pspTemporalQualifier
         // 
         this.pspTemporalQualifier.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.pspTemporalQualifier.Location = new System.Drawing.Point( 102, 45 );
         this.pspTemporalQualifier.Name = "pspTemporalQualifier";
         this.pspTemporalQualifier.Qualifier = null;
         this.pspTemporalQualifier.Size = new System.Drawing.Size( 381, 20 );
         this.pspTemporalQualifier.TabIndex = 3;
         this.pspTemporalQualifier.SelectedQualifierChanged += new System.ComponentModel.CancelEventHandler( this.pspTemporalQualifier_SelectedQualifierChanged );
         // 
         // pspSubjectiveQualifier
         // 
         this.pspSubjectiveQualifier.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.pspSubjectiveQualifier.Location = new System.Drawing.Point( 102, 19 );
         this.pspSubjectiveQualifier.Name = "pspSubjectiveQualifier";
         this.pspSubjectiveQualifier.Qualifier = null;
         this.pspSubjectiveQualifier.Size = new System.Drawing.Size( 381, 20 );
         this.pspSubjectiveQualifier.TabIndex = 1;
         this.pspSubjectiveQualifier.SelectedQualifierChanged += new System.ComponentModel.CancelEventHandler( this.pspSubjectiveQualifier_SelectedQualifierChanged );
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point( 6, 48 );
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size( 54, 13 );
         this.label8.TabIndex = 2;
         this.label8.Text = "Temporal:";
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point( 6, 22 );
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size( 60, 13 );
         this.label9.TabIndex = 0;
         this.label9.Text = "Subjective:";
         // 
         // cbCertainty
         // 
         this.cbCertainty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbCertainty.FormattingEnabled = true;
         this.cbCertainty.Location = new System.Drawing.Point( 107, 194 );
         this.cbCertainty.Name = "cbCertainty";
         this.cbCertainty.Size = new System.Drawing.Size( 161, 21 );
         this.cbCertainty.TabIndex = 12;
         this.cbCertainty.Validating += new System.ComponentModel.CancelEventHandler( this.cbCertainty_Validating );
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point( 2, 197 );
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size( 99, 13 );
         this.label10.TabIndex = 11;
         this.label10.Text = "Existence c&ertainty:";
         // 
         // UctlEditObject
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.cbCertainty );
         this.Controls.Add( this.label10 );
         this.Controls.Add( this.groupBox2 );
         this.Controls.Add( this.mltxComments );
         this.Controls.Add( this.groupBox1 );
         this.Controls.Add( this.lktxType );
         this.Controls.Add( this.label5 );
         this.Controls.Add( this.txFullFQName );
         this.Controls.Add( this.label3 );
         this.Controls.Add( this.txIdentifier );
         this.Controls.Add( this.label6 );
         this.Controls.Add( this.label1 );
         this.Controls.Add( this.txKey );
         this.Controls.Add( this.label2 );
         this.Name = "UctlEditObject";
         this.Size = new System.Drawing.Size( 497, 638 );
         this.Controls.SetChildIndex( this.label2, 0 );
         this.Controls.SetChildIndex( this.txKey, 0 );
         this.Controls.SetChildIndex( this.label1, 0 );
         this.Controls.SetChildIndex( this.label6, 0 );
         this.Controls.SetChildIndex( this.txIdentifier, 0 );
         this.Controls.SetChildIndex( this.label3, 0 );
         this.Controls.SetChildIndex( this.txFullFQName, 0 );
         this.Controls.SetChildIndex( this.label5, 0 );
         this.Controls.SetChildIndex( this.lktxType, 0 );
         this.Controls.SetChildIndex( this.groupBox1, 0 );
         this.Controls.SetChildIndex( this.mltxComments, 0 );
         this.Controls.SetChildIndex( this.groupBox2, 0 );
         this.Controls.SetChildIndex( this.label10, 0 );
         this.Controls.SetChildIndex( this.cbCertainty, 0 );
         this.groupBox1.ResumeLayout( false );
         this.groupBox1.PerformLayout();
         this.tsPhaseAndPerspective.ResumeLayout( false );
         this.tsPhaseAndPerspective.PerformLayout();
         this.tsPhase.ResumeLayout( false );
         this.tsPhase.PerformLayout();
         this.tsPerspective.ResumeLayout( false );
         this.tsPerspective.PerformLayout();
         this.tabMain.ResumeLayout( false );
         this.tapValueSets.ResumeLayout( false );
         this.tapValueSets.PerformLayout();
         this.tapReferenceSets.ResumeLayout( false );
         this.tapReferenceSets.PerformLayout();
         this.groupBox2.ResumeLayout( false );
         this.groupBox2.PerformLayout();
         this.ResumeLayout( false );
         this.PerformLayout();
      }

      #endregion
   }
}
