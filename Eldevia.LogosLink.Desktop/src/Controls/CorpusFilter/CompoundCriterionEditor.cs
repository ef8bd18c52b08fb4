/*
 * A Windows Forms control that edits one compound filter criterion: every part of the criterion
 * gets its own child criterion editor, and the children are stacked vertically in a scrolling
 * panel. ShowData throws away all child editors and rebuilds them from m_cfcr.Parts, choosing the
 * editor class by the part's runtime type. A nested compound part gets a nested
 * CompoundCriterionEditor, so one call builds the whole tree. The add-criterion menu handlers ask
 * the compound criterion for a new part with a default operator and value, append only the
 * matching editor, re-run ApplyLayout and raise CriterionChanged. SetUp must run before ShowData
 * or any handler, because m_cfcr is unset until then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Eldevia.Basics.DataTypes;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
	#region Class CompoundCriterionEditor

	/// <summary>
	/// The editor for compound criteria.
	/// </summary>
	public class CompoundCriterionEditor: CriterionEditor
	{
		#region Construction

		/// <summary>
		/// Instantiates a <c>CompoundCriterionEditor</c>.
		/// </summary>
		public CompoundCriterionEditor() {
			// Creates tsMain2, paMain and every menu item; this must come before MergeToolStrip,
			// which would otherwise receive a null strip.
			InitializeComponent();

			// tsMain2 is created with Visible set to false, so its Boolean-operator and
			// add-criterion buttons are handed to the base class here instead of being shown in
			// place.
			MergeToolStrip(tsMain2);
		}

		/// <summary>
		/// Sets up the control.
		/// </summary>
		/// <param name="fedOwner">The editor owning this control.</param>
		/// <param name="ccredOwner">The compound criterion editor owning this control.</param>
		/// <param name="cfcr">The criterion managed by the control.</param>
		internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner,
			CompoundFilterCriterion cfcr) {

			// The base overload records the owners; m_fedOwner, which every Add...CriterionEditor
			// method and the custom-property menus read, is not assigned anywhere in this class.
			SetUp(fedOwner, ccredOwner);
			// m_cfcr stays null until this assignment, and ShowData, FilterCriterion and every add
			// handler dereference it; SetUp must therefore precede all of them.
			m_cfcr = cfcr;
		}

		#endregion
		#region Properties

		/// <summary>
		/// See base class.
		/// </summary>
		internal override FilterCriterion FilterCriterion =>
			m_cfcr;
		
		#endregion
		#region Private methods

		/// <summary>
		/// Applies vertical layout to the criterion editors.
		/// </summary>
		internal void ApplyLayout() {

			// Positions come from m_credsChildren order, not from paMain.Controls order. Each
			// editor's Top depends on the Bottom of the editor before it, so the loop must run
			// front to back. Example with heights 30 and 40: the first sits at Top 0 and ends at
			// 30; the second sits at 36 (30 plus the 6-pixel separation) and ends at 76; a third
			// would start at 82. With an empty list nothing happens.
			for (int i = 0; i < m_credsChildren.Count; i++) {
				CriterionEditor cred = m_credsChildren[i];
				// The first editor has no predecessor, which is why it is pinned to Top 0.
				CriterionEditor credTop = (i == 0) ? null : m_credsChildren[i - 1];

				cred.Left = 0;
				if (credTop == null)
					cred.Top = 0;
				else
					cred.Top = credTop.Bottom + km_iCriterionPanelSep;

				// Sets the width to the panel's client width, which shrinks when the AutoScroll
				// scrollbar appears. The Left|Right anchor applied in SetUpCriterionEditor then
				// keeps that width in step with later resizes.
				cred.Width = paMain.ClientSize.Width;
			}
		}

		/// <summary>
		/// Clones the argument criterion.
		/// </summary>
		/// <param name="cred">The criterion editor to clone</param>
		internal void CloneCriterion(CriterionEditor cred) {

			// Clone receives null for its only argument. The copy is added to this editor's own
			// compound criterion, whichever compound the source editor's criterion belongs to.
			FilterCriterion fcrClone = cred.FilterCriterion.Clone(null);
			// After the model changes, ShowData rebuilds every child editor rather than appending
			// one. The copy therefore appears at whatever position AddCriterion gives it within
			// Parts, and all existing child editors are replaced by new instances.
			m_cfcr.AddCriterion(fcrClone);

			// Update the controls to reflect the criterion
			ShowData();
		}

		/// <summary>
		/// Deletes the argument criterion.
		/// </summary>
		/// <param name="cred">The criterion editor to delete.</param>
		internal void DeleteCriterion(CriterionEditor cred) {

			// Delete the criterion from the parent compound criterion
			cred.FilterCriterion.OwnerCompoundFilterCriterion.DeleteCriterion(
				cred.FilterCriterion);

			// Delete it from the control
			m_credsChildren.Remove(cred);
			// The part is removed from the compound that the model names as its owner
			// (OwnerCompoundFilterCriterion). The editor is then dropped from both the list and
			// the panel, which keeps the two in step for ApplyLayout.
			paMain.Controls.Remove(cred);

			// Update the layout
			ApplyLayout();
			// ApplyLayout has just closed the gap (removing the middle of three editors moves the
			// third up to the second's slot). This event then reaches the parent through the
			// handler wired in SetUpCriterionEditor.
			RaiseCriterionChanged();
		}

		/// <summary>
		/// See base class.
		/// </summary>
		internal override void ShowData() {
			// The base part of the display is refreshed first; then the operator icon and the
			// child editors follow.
			base.ShowData();

			// The drop-down button shows the icon of the current operator, so the user sees And or
			// Or without opening the menu.
			switch (m_cfcr.PartBoolOperator) {
				case CompoundCriterionPartBoolOp.And:
					tsddbuBoolOp.Image = Properties.Resources.And;
					break;
				case CompoundCriterionPartBoolOp.Or:
					tsddbuBoolOp.Image = Properties.Resources.Or;
					break;
				default:
					// Any operator value other than And or Or is rejected with an
					// InvalidOperationException, which stops the rebuild before the old editors
					// are cleared.
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
						"compound criterion part Boolean operator",
						m_cfcr.PartBoolOperator);
			}

			// Destroy controls before recreating the controls, especially to dispose
			// of event handlers properly to release reference to former criteria
			ClearCriterionEditors();

			// Create the controls
			foreach (FilterCriterion fcr in m_cfcr.Parts) {
				// A type-pattern switch takes the first case that matches. A criterion class that
				// derives from another listed class must therefore appear above its base, or the
				// base's editor would be chosen. For instance, ReferenceFilterCriterion<Author>
				// parts created by the add handlers are handled by the non-generic
				// ReferenceFilterCriterion case.
				switch (fcr) {
					// Each case casts to the matched type and calls the Add method that builds,
					// wires and populates the editor for that type.
					case BooleanFilterCriterion:
						AddBooleanCriterionEditor((BooleanFilterCriterion)fcr);
						break;
					case IntegerFilterCriterion:
						AddIntegerCriterionEditor((IntegerFilterCriterion)fcr);
						break;
					case DateTimeFilterCriterion:
						AddDateTimeCriterionEditor((DateTimeFilterCriterion)fcr);
						break;
					case EnumFilterCriterion:
						AddEnumCriterionEditor((EnumFilterCriterion)fcr);
						break;
					case TextFilterCriterion:
						AddTextCriterionEditor((TextFilterCriterion)fcr);
						break;
					case OptionFilterCriterion:
						AddOptionCriterionEditor((OptionFilterCriterion)fcr);
						break;
					case ReferenceFilterCriterion:
						AddReferenceCriterionEditor((ReferenceFilterCriterion)fcr);
						break;
					case CollectionFilterCriterion:
						AddCollectionCriterionEditor((CollectionFilterCriterion)fcr);
						break;
					case DocumentReferenceFilterCriterion:
						AddDocumentReferenceCriterionEditor((DocumentReferenceFilterCriterion)fcr);
						break;
					case FileFilterCriterion:
						AddFileCriterionEditor((FileFilterCriterion)fcr);
						break;
					case SimpleCustomPropertyFilterCriterion:
						AddSimpleCustomPropertyCriterionEditor(
							(SimpleCustomPropertyFilterCriterion)fcr);
						break;
					case OptionListCustomPropertyFilterCriterion:
						AddOptionListCustomPropertyCriterionEditor(
							(OptionListCustomPropertyFilterCriterion)fcr);
						break;
					case CollectionCustomPropertyFilterCriterion:
						AddCollectionCustomPropertyCriterionEditor(
							(CollectionCustomPropertyFilterCriterion)fcr);
						break;
					// A nested compound builds a nested CompoundCriterionEditor, whose own
					// ShowData (called from SetUpCriterionEditor) builds its children in turn, so
					// the recursion follows the depth of the criterion tree.
					case CompoundFilterCriterion:
						AddCompoundCriterionEditor((CompoundFilterCriterion)fcr);
						break;
					default:
						// A part of any other type throws. A new FilterCriterion subclass needs
						// both a case here and an Add...CriterionEditor method before it can be
						// displayed.
						throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
							"filter criterion", fcr);
				}
			}

			// Arrange the child controls
			ApplyLayout();
		}

		/// <summary>
		/// Clears the criterion editors.
		/// </summary>
		private void ClearCriterionEditors() {
			// The panel and the list are emptied together; ApplyLayout walks the list while the
			// panel hosts the visible controls, so they must never diverge.
			paMain.Controls.Clear();
			m_credsChildren.Clear();

			// As a result, every ShowData raises CriterionChanged at least once, before any new
			// child editor exists, whether or not the model changed.
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Adds a Boolean criterion editor to the control.
		/// </summary>
		/// <param name="bfcr">The Boolean criterion linked to the Boolean criterion
		/// editor to create.</param>
		private void AddBooleanCriterionEditor(BooleanFilterCriterion bfcr) {
			// Every Add...CriterionEditor method follows this order: create the editor, call SetUp
			// with the filter editor, this compound editor and the criterion, then call
			// SetUpCriterionEditor. SetUp must come first, because SetUpCriterionEditor calls the
			// child's ShowData, which reads that criterion.
			BooleanCriterionEditor cred = new BooleanCriterionEditor();
			cred.SetUp(m_fedOwner, this, bfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds an integer criterion editor to the control.
		/// </summary>
		/// <param name="ifcr">The integer criterion linked to the integer criterion
		/// editor to create.</param>
		private void AddIntegerCriterionEditor(IntegerFilterCriterion ifcr)
		{
			// The same create, SetUp and register sequence as for Boolean criteria, here for
			// integer criteria such as the count criteria.
			IntegerCriterionEditor cred = new IntegerCriterionEditor();
			cred.SetUp(m_fedOwner, this, ifcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds an enum criterion editor to the control.
		/// </summary>
		/// <param name="efcr">The enum criterion linked to the enum criterion editor
		/// to create.</param>
		private void AddEnumCriterionEditor(EnumFilterCriterion efcr)
		{
			// The enum criterion passed in carries the enum value that the Language handler sets;
			// it is handed on unchanged to the new editor.
			EnumCriterionEditor cred = new EnumCriterionEditor();
			cred.SetUp(m_fedOwner, this, efcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds a date/time criterion editor to the control.
		/// </summary>
		/// <param name="dtfcr">The date/time criterion linked to the date/time criterion
		/// editor to create.</param>
		private void AddDateTimeCriterionEditor(DateTimeFilterCriterion dtfcr)
		{
			// Used both when rebuilding from Parts and by the inclusion-date, publication-date and
			// date-of-birth handlers.
			DateTimeCriterionEditor cred = new DateTimeCriterionEditor();
			cred.SetUp(m_fedOwner, this, dtfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds a text criterion editor to the control.
		/// </summary>
		/// <param name="txfcr">The text criterion the created editor manages.</param>
		private void AddTextCriterionEditor(TextFilterCriterion txfcr) {
			// Shared by the key, title, name, description, source, folder and content handlers,
			// which all create text criteria.
			TextCriterionEditor cred = new TextCriterionEditor();
			cred.SetUp(m_fedOwner, this, txfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds an option criterion editor to the control.
		/// </summary>
		/// <param name="opfcr">The option criterion linked to the option criterion
		/// editor to create.</param>
		private void AddOptionCriterionEditor(OptionFilterCriterion opfcr) {
			// Serves the kind, gender and country handlers, which create option criteria with a
			// null option.
			OptionCriterionEditor cred = new OptionCriterionEditor();
			cred.SetUp(m_fedOwner, this, opfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds a reference criterion editor to the control.
		/// </summary>
		/// <param name="rffcr">The reference criterion linked to the reference criterion
		/// editor to create.</param>
		private void AddReferenceCriterionEditor(ReferenceFilterCriterion rffcr) {
			// Receives the generic reference criteria for authors, labels, topics and folders
			// through the non-generic ReferenceFilterCriterion parameter.
			ReferenceCriterionEditor cred = new ReferenceCriterionEditor();
			cred.SetUp(m_fedOwner, this, rffcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds a collection criterion editor to the control.
		/// </summary>
		/// <param name="colfcr">The collection criterion linked to the collection
		/// criterion editor to create.</param>
		private void AddCollectionCriterionEditor(
			CollectionFilterCriterion colfcr) {

			// Registers the new collection editor exactly like the other kinds; ordering and
			// layout are left to the caller.
			CollectionCriterionEditor cred = new CollectionCriterionEditor();
			cred.SetUp(m_fedOwner, this, colfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds a document reference criterion editor to the control.
		/// </summary>
		/// <param name="drfcr">The document reference criterion linked to the
		/// document reference criterion editor to create.</param>
		private void AddDocumentReferenceCriterionEditor(
			DocumentReferenceFilterCriterion drfcr) {

			// The document-reference editor is created here for both rebuilt parts and parts added
			// from the menu.
			DocumentReferenceCriterionEditor cred = new DocumentReferenceCriterionEditor();
			cred.SetUp(m_fedOwner, this, drfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds a file criterion editor to the control.
		/// </summary>
		/// <param name="ffcr">The file criterion linked to the file criterion editor
		/// to create.</param>
		private void AddFileCriterionEditor(FileFilterCriterion ffcr)
		{
			// A single editor class serves all file criteria; the FileCriterionProperty stored in
			// the criterion tells them apart.
			FileCriterionEditor cred = new FileCriterionEditor();
			cred.SetUp(m_fedOwner, this, ffcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds a simple custom property criterion editor to the control.
		/// </summary>
		/// <param name="scpfcr">The custom property criterion linked to the custom
		/// property criterion editor to create.</param>
		private void AddSimpleCustomPropertyCriterionEditor(
			SimpleCustomPropertyFilterCriterion scpfcr) {

			// Used by ShowData and by the custom-property click handler when the chosen property
			// is a SimpleCustomProperty.
			SimpleCustomPropertyCriterionEditor cred = new SimpleCustomPropertyCriterionEditor();
			cred.SetUp(m_fedOwner, this, scpfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds an option list custom property criterion editor to the control.
		/// </summary>
		/// <param name="opcpfcr">The custom property criterion linked to the custom
		/// property criterion editor to create.</param>
		private void AddOptionListCustomPropertyCriterionEditor(
			OptionListCustomPropertyFilterCriterion opcpfcr) {

			// Used by ShowData and by the custom-property click handler for
			// OptionListCustomProperty.
			OptionListCustomPropertyCriterionEditor cred = new OptionListCustomPropertyCriterionEditor();
			cred.SetUp(m_fedOwner, this, opcpfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds a collection custom property criterion editor to the control.
		/// </summary>
		/// <param name="colcpfcr">The custom property criterion linked to the custom
		/// property criterion editor to create.</param>
		private void AddCollectionCustomPropertyCriterionEditor(
			CollectionCustomPropertyFilterCriterion colcpfcr) {

			// Used by ShowData and by the custom-property click handler for
			// CollectionCustomProperty.
			CollectionCustomPropertyCriterionEditor cred =
				new CollectionCustomPropertyCriterionEditor();
			cred.SetUp(m_fedOwner, this, colcpfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds a compound criterion editor to the control.
		/// </summary>
		/// <param name="cfcr">The compound criterion linked to the compound criterion
		/// editor to create.</param>
		private void AddCompoundCriterionEditor(CompoundFilterCriterion cfcr) {
			// Recursion point: the nested editor gets this editor as its compound owner, so its
			// own changes reach this editor through CriterionChanged.
			CompoundCriterionEditor cred = new CompoundCriterionEditor();
			cred.SetUp(m_fedOwner, this, cfcr);
			SetUpCriterionEditor(cred);
		}

		/// <summary>
		/// Adds the argument criterion editor to the editors.
		/// </summary>
		/// <param name="cred">The criterion editor to add.</param>
		private void SetUpCriterionEditor(CriterionEditor cred) {

			// Forwards child changes upward, so an edit anywhere in a nested tree raises
			// CriterionChanged on every enclosing compound editor in turn.
			cred.CriterionChanged += delegate { RaiseCriterionChanged(); };

			// Add the control to the container
			cred.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// The control is added without a position; its Top is set only when the caller runs
			// ApplyLayout. ShowData does that after its loop, and each add handler does it right
			// after the Add method.
			paMain.Controls.Add(cred);

			// Keep the reference to this control
			m_credsChildren.Add(cred);
			// Called after the editor is in the list and the panel, and after the forwarding
			// handler is attached. Any CriterionChanged that the child raises while filling itself
			// (a compound child clears its own editors first) therefore already bubbles up through
			// this editor.
			cred.ShowData();
		}

		/// <summary>
		/// Fills the argument menu with the custom properties defined for the argument
		/// type of items.
		/// </summary>
		/// <typeparam name="T">The type of items owning the custom properties.</typeparam>
		/// <param name="tsmiParent">The menu item to fill with the custom properties.</param>
		private void SetUpCustomPropertiesMenu<T>(ToolStripMenuItem tsmiParent)
			where T: ICustomPropertyManaged {

			// Removes the previous contents, including the designer's "(dummy)" item. That item
			// exists so the submenu has at least one entry and can be opened, which is what raises
			// DropDownOpening.
			tsmiParent.DropDownItems.Clear();

			// Properties are read from the loaded corpus each time the submenu opens, so
			// properties defined since the last opening appear without any further refresh.
			KeyedCollection<CustomProperty>
				cpkcCustomProperties =
				m_fedOwner.LoadedCorpus.Corpus.CustomPropertyManager.GetProperties<T>();

			// With no properties, a disabled "(none)" entry keeps the submenu from being empty and
			// shows that nothing can be picked.
			if (cpkcCustomProperties.Count == 0) {
				ToolStripItem tsiNoProperties = tsmiParent.DropDownItems.Add("(none)");
				tsiNoProperties.Enabled = false;
				return;
			}

			// Items are recreated on every opening, so each gets a fresh Click handler and carries
			// its CustomProperty in Tag for the click handler to read back.
			foreach (CustomProperty cp in cpkcCustomProperties) {
				ToolStripMenuItem tsmiCustomProperty = new ToolStripMenuItem(cp.Name);
				tsmiCustomProperty.Click +=
					new EventHandler(tsmiAddCriterion_CustomProperty_X_Click);
				tsmiCustomProperty.Tag = cp;
				tsmiParent.DropDownItems.Add(tsmiCustomProperty);
			}
		}

		/// <summary>
		/// Signals a custom property was chosen, by adding a new criterion for the
		/// chosen custom property.
		/// </summary>
		/// <param name="sender">The menu item of the chosen custom property.</param>
		/// <param name="e">The parameter is not used.</param>
		/// <exception cref="InvalidOperationException">
		/// When the custom property has unexpected class.</exception>
		private void tsmiAddCriterion_CustomProperty_X_Click(object sender, EventArgs e) {

			// The Tag was set in SetUpCustomPropertiesMenu. The same handler serves the document,
			// author and topic submenus; only the property object reaches the criterion factory
			// methods, not the item type chosen by the menu.
			CustomProperty cp = (CustomProperty)((ToolStripMenuItem)sender).Tag;

			// The property's runtime class picks the criterion: Equals with the default content
			// for simple properties, Equals with the default content as a string (null when there
			// is none) for option lists, and Includes with the default content for collections.
			switch (cp) {
				case SimpleCustomProperty scp: {
					SimpleCustomPropertyFilterCriterion scpfcr =
						m_cfcr.AddNewCriterionForSimpleCustomProperty(scp,
							SimpleCustomPropertyCriterionOp.Equals, scp.DefaultContent);
					AddSimpleCustomPropertyCriterionEditor(scpfcr);
					break;
					}
				case OptionListCustomProperty olcp: {
					OptionListCustomPropertyFilterCriterion olcpfcr =
						m_cfcr.AddNewCriterionForOptionListCustomProperty(olcp,
							OptionListCustomPropertyCriterionOp.Equals, olcp.DefaultContent?.ToString());
					AddOptionListCustomPropertyCriterionEditor(olcpfcr);
					break;
					}
				case CollectionCustomProperty ccp: {
					CollectionCustomPropertyFilterCriterion colcpfcr =
						m_cfcr.AddNewCriterionForCollectionCustomProperty(ccp,
							CollectionCustomPropertyCriterionOp.Includes, ccp.DefaultContent);
					AddCollectionCustomPropertyCriterionEditor(colcpfcr);
					break;
					}
				// Any other custom property class throws, and no criterion is added in that case.
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
						"custom property", cp);
			}

			// The Add method only appends the editor; this positions it below the others before
			// listeners are told about the change.
			ApplyLayout();
			RaiseCriterionChanged();
		}

		#endregion
		#region Events handling

		/// <summary>
		/// Selects the <b>And</b> Boolean operator.
		/// </summary>
		/// <param name="sender">The parameter is not used.</param>
		/// <param name="e">The parameter is not used.</param>
		private void tsmiBoolOpAnd_Click(object sender, EventArgs e)
		{
			// Validate the previous control, to ensure its content is applied before
			// proceeding
			ValidateChildren();

			// Update Boolean operator
			m_cfcr.PartBoolOperator = CompoundCriterionPartBoolOp.And;

			// Update the display
			ShowData();
			// The Or/And change has already been stored and ShowData has rebuilt every child
			// editor just to refresh the icon. Listeners therefore hear CriterionChanged twice:
			// once from ClearCriterionEditors inside ShowData and once here.
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Selects the <b>Or</b> Boolean operator.
		/// </summary>
		/// <param name="sender">The parameter is not used.</param>
		/// <param name="e">The parameter is not used.</param>
		private void tsmiBoolOpOr_Click(object sender, EventArgs e)
		{
			// Validate the previous control, to ensure its content is applied before
			// proceeding
			ValidateChildren();

			// Update Boolean operator
			m_cfcr.PartBoolOperator = CompoundCriterionPartBoolOp.Or;

			// Update the display
			ShowData();
			// Same sequence as the And handler; ValidateChildren runs first so a pending edit in a
			// child is not lost when ShowData recreates the child editors.
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Key" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Key_Click(object sender, EventArgs e) {
			// Pattern shared by every add handler: the compound criterion creates and stores the
			// part and returns it, only its editor is appended (no full rebuild, unlike
			// CloneCriterion), ApplyLayout places it, and listeners are notified. Text criteria
			// start as Contains with an empty string.
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForKey(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Discard" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Discard_Click(object sender, EventArgs e) {
			// A discard criterion starts as Equals true.
			BooleanFilterCriterion bfcr = m_cfcr.AddNewCriterionForDiscard(
				BooleanCriterionOp.Equals, true);
			AddBooleanCriterionEditor(bfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Inclusion date" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_InclusionDate_Click(object sender, EventArgs e) {

			// Date criteria start as On with FuzzyDateTime.Empty, leaving the user to choose the
			// date.
			DateTimeFilterCriterion dtfcr = m_cfcr.AddNewCriterionForInclusionDate(
				DateTimeCriterionOp.On, FuzzyDateTime.Empty);

			AddDateTimeCriterionEditor(dtfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Title" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Title_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForTitle(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Authors.Author" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Authors_Author_Click(object sender, EventArgs e) {
			// Starts as Includes with a null reference, meaning no author is chosen yet; the typed
			// result is passed to the non-generic reference editor.
			ReferenceFilterCriterion<Author> rfcr = m_cfcr.AddNewCriterionForAuthors(
				ReferenceCriterionOp.Includes, null);
			AddReferenceCriterionEditor(rfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Author-count criterion: Equals with the default value of the parameter type, shown in an
		/// integer editor.
		/// </summary>
		private void tsmiAddCriterion_Authors_Count_Click(object sender, EventArgs e) {
			IntegerFilterCriterion ifcr = m_cfcr.AddNewCriterionForAuthorCount(
				IntegerCriterionOp.Equals, default);
			AddIntegerCriterionEditor(ifcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Given Name" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Authors_GivenName_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForAuthorGivenName(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Family Name" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Authors_FamilyName_Click(object sender, EventArgs e) {
		// Same text-criterion sequence, for family names.
		TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForAuthorFamilyName(
			TextCriterionOp.Contains, "");
		AddTextCriterionEditor(txfcr);
		ApplyLayout();
		RaiseCriterionChanged();
		}

		/// <summary>
		/// Full-name criterion for authors, with the same Contains and empty-string start as the
		/// other author text fields.
		/// </summary>
		private void tsmiAddCriterion_Authors_FullName_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForAuthorFullName(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Nickname" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Authors_Nickname_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForAuthorNickname(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Gender" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Authors_Gender_Click(object sender, EventArgs e) {
			// Option criteria start as Equals with a null option, so no gender is preselected.
			OptionFilterCriterion opfcr = m_cfcr.AddNewCriterionForAuthorGender(
				OptionCriterionOp.Equals, null);
			AddOptionCriterionEditor(opfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Date of Birth" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Authors_DOB_Click(object sender, EventArgs e) {
			// Date-of-birth criterion, starting as On with an empty fuzzy date like the other date
			// criteria.
			DateTimeFilterCriterion dtfcr = m_cfcr.AddNewCriterionForAuthorDateOfBirth(
				DateTimeCriterionOp.On, FuzzyDateTime.Empty);

			AddDateTimeCriterionEditor(dtfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Organisation" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Authors_Organisation_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForAuthorOrganisation(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Country" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Authors_Country_Click(object sender, EventArgs e) {
			// Country is an option criterion starting with no option selected.
			OptionFilterCriterion opfcr = m_cfcr.AddNewCriterionForAuthorCountry(
				OptionCriterionOp.Equals, null);
			AddOptionCriterionEditor(opfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Author-description criterion, a text criterion starting as Contains with an empty
		/// string.
		/// </summary>
		private void tsmiAddCriterion_Authors_Description_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForAuthorDescription(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Fills the author custom-property submenu with properties defined for Author, each time
		/// it opens.
		/// </summary>
		private void tsmiAddCriterion_Authors_CustomProperties_DropDownOpening(object sender,
			EventArgs e) {

			SetUpCustomPropertiesMenu<Author>(tsmiAddCriterion_Authors_CustomProperties);
		}

		/// <summary>
		/// Signals the criterion editor "Publication date" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_PublicationDate_Click(object sender, EventArgs e) {
			// Publication-date criterion, with the same On and empty-date start as the inclusion
			// date.
			DateTimeFilterCriterion dtfcr = m_cfcr.AddNewCriterionForPublicationDate(
				DateTimeCriterionOp.On, FuzzyDateTime.Empty);

			AddDateTimeCriterionEditor(dtfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Kind" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Kind_Click(object sender, EventArgs e) {

			// Kind criterion, an option criterion with no option chosen.
			OptionFilterCriterion opfcr = m_cfcr.AddNewCriterionForKind(
				OptionCriterionOp.Equals, null);

			AddOptionCriterionEditor(opfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Id" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_SourceId_Click(object sender, EventArgs e) {
			// The source-id, details, URL and DOI handlers all create text criteria and differ
			// only in the factory method they call.
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForSourceId(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Details" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_SourceDetails_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForSourceDetails(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Url" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_SourceUrl_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForSourceURL(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Doi" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_SourceDoi_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForSourceDOI(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Language" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Language_Click(object sender, EventArgs e) {
			// The 2nd parameter is required, to know which enum criterion editor
			// to load
			EnumFilterCriterion efcr = m_cfcr.AddNewCriterionForLanguage(
				EnumCriterionOp.Equals, Common.Language.Unknown);

			// Language parts are shown by the enum editor, chosen in ShowData by the
			// EnumFilterCriterion case.
			AddEnumCriterionEditor(efcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Labels.Label" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Labels_Label_Click(object sender, EventArgs e) {
			// Label criterion: Includes with no label chosen yet.
			ReferenceFilterCriterion<CorpusEngine.Label> rfcr = m_cfcr.AddNewCriterionForLabels(
				ReferenceCriterionOp.Includes, null);
			AddReferenceCriterionEditor(rfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Label-count criterion: Equals with the default value, shown in an integer editor.
		/// </summary>
		private void tsmiAddCriterion_Labels_Count_Click(object sender, EventArgs e) {
			IntegerFilterCriterion ifcr = m_cfcr.AddNewCriterionForLabelCount(
				IntegerCriterionOp.Equals, default);
			AddIntegerCriterionEditor(ifcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Name" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Labels_Name_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForLabelName(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Description" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Labels_Description_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForLabelDescription(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Topics.Topic" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Topics_Topic_Click(object sender, EventArgs e) {
			// Topic criterion: Includes with no topic chosen yet.
			ReferenceFilterCriterion<Topic> rfcr = m_cfcr.AddNewCriterionForTopics(
				ReferenceCriterionOp.Includes, null);
			AddReferenceCriterionEditor(rfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Topic-count criterion: Equals with the default value.
		/// </summary>
		private void tsmiAddCriterion_Topics_Count_Click(object sender, EventArgs e) {
			IntegerFilterCriterion ifcr = m_cfcr.AddNewCriterionForTopicCount(
				IntegerCriterionOp.Equals, default);
			AddIntegerCriterionEditor(ifcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Name" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Topics_Name_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForTopicName(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Topic full-name criterion, a text criterion starting as Contains with an empty string.
		/// </summary>
		private void tsmiAddCriterion_Topics_FullName_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForTopicFullName(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Description" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Topics_Description_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForTopicDescription(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Fills the topic custom-property submenu with properties defined for Topic, each time it
		/// opens.
		/// </summary>
		private void tsmiAddCriterion_Topics_CustomProperties_DropDownOpening(object sender,
			EventArgs e) {

			SetUpCustomPropertiesMenu<Topic>(tsmiAddCriterion_Topics_CustomProperties);
		}

		/// <summary>
		/// Signals the criterion editor "Description" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Description_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForDescription(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Folder.Folder" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Folders_Folder_Click(object sender, EventArgs e) {

			// Folder criterion: Includes with no folder chosen yet.
			ReferenceFilterCriterion<Folder> rfcr = m_cfcr.AddNewCriterionForFolder(
				ReferenceCriterionOp.Includes, null);
			AddReferenceCriterionEditor(rfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Name" for folders was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Folder_Name_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForFolderName(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Folder relative-path criterion, a text criterion starting as Contains with an empty
		/// string.
		/// </summary>
		private void tsmiAddCriterion_Folder_RelativePath_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForFolderRelativePath(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Description" for folders was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Folder_Description_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForFolderDescription(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "File.Text" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_File_Text_Click(object sender, EventArgs e) {
			// All six file handlers call the same factory with IsAssigned and differ only in the
			// FileCriterionProperty value, which selects the file the criterion tests.
			FileFilterCriterion ffcr = m_cfcr.AddNewCriterionForFile(
				FileCriterionProperty.TextFile,
				FileCriterionOp.IsAssigned);

			AddFileCriterionEditor(ffcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "File.Source" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_File_Source_Click(object sender, EventArgs e) {
			FileFilterCriterion ffcr = m_cfcr.AddNewCriterionForFile(
				FileCriterionProperty.SourceFile,
				FileCriterionOp.IsAssigned);

			AddFileCriterionEditor(ffcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "File.Context" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_File_Context_Click(object sender, EventArgs e) {
			FileFilterCriterion ffcr = m_cfcr.AddNewCriterionForFile(
				FileCriterionProperty.ContextFile,
				FileCriterionOp.IsAssigned);

			AddFileCriterionEditor(ffcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "File.Ontology" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_File_Ontology_Click(object sender, EventArgs e) {
			FileFilterCriterion ffcr = m_cfcr.AddNewCriterionForFile(
				FileCriterionProperty.OntologyFile,
				FileCriterionOp.IsAssigned);

			AddFileCriterionEditor(ffcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "File.Argumentation model" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_File_ArgumentationModel_Click(object sender, EventArgs e) {
			FileFilterCriterion ffcr = m_cfcr.AddNewCriterionForFile(
				FileCriterionProperty.ArgumentationModelFile,
				FileCriterionOp.IsAssigned);

			AddFileCriterionEditor(ffcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "File.Agency model" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_File_AgencyModel_Click(object sender, EventArgs e) {
			FileFilterCriterion ffcr = m_cfcr.AddNewCriterionForFile(
				FileCriterionProperty.AgencyModelFile,
				FileCriterionOp.IsAssigned);

			AddFileCriterionEditor(ffcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Content" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Content_Click(object sender, EventArgs e) {
			TextFilterCriterion txfcr = m_cfcr.AddNewCriterionForContent(
				TextCriterionOp.Contains, "");
			AddTextCriterionEditor(txfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "Collection" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_Collection_Click(object sender, EventArgs e) {
			// Collection criterion: IsIn with a null collection until the user chooses one.
			CollectionFilterCriterion colfcr = m_cfcr.AddNewCriterionForCollection(
				CollectionCriterionOp.IsIn, null);
			AddCollectionCriterionEditor(colfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Signals the criterion editor "DocumentReference" was chosen.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void tsmiAddCriterion_DocumentReference_Click(object sender, EventArgs e) {
			// Document-reference criterion: starts as HasIncomingFrom with no document chosen.
			DocumentReferenceFilterCriterion drfcr = m_cfcr.AddNewCriterionForDocumentReference(
				DocumentReferenceCriterionOp.HasIncomingFrom, null);
			AddDocumentReferenceCriterionEditor(drfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		/// <summary>
		/// Initialises the "CustomProperties" sub-menu.
		/// </summary>
		/// <param name="sender">The parameter is not used.</param>
		/// <param name="e">The parameter is not used.</param>
		private void tsmiAddCriterion_CustomProperties_DropDownOpening(object sender,
			EventArgs e) {

			// The top-level custom-property submenu lists properties defined for Document.
			SetUpCustomPropertiesMenu<Document>(tsmiAddCriterion_CustomProperties);
		}

		/// <summary>
		/// Adds a nested compound criterion that starts with And and no parts; its editor builds
		/// its own empty panel and menus.
		/// </summary>
		private void tsmiAddCriterion_Compound_Click(object sender, EventArgs e)
		{
			CompoundFilterCriterion cfcr = m_cfcr.AddNewCompoundCriterion(
				CompoundCriterionPartBoolOp.And);
			AddCompoundCriterionEditor(cfcr);
			ApplyLayout();
			RaiseCriterionChanged();
		}

		#endregion
		#region Default controls

		/// <summary>
		/// See base class.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components holds designer-created items that are not child controls; it is released
			// only on explicit disposal, and base.Dispose handles the rest.
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		// The UI designer editor requires a default constructor with no argument,
		// and it initialises the component by calling this function.
		#pragma warning disable CS8618 // Non-nullable field is uninitialized.
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompoundCriterionEditor));
			this.tsMain2 = new System.Windows.Forms.ToolStrip();
			this.tsddbuBoolOp = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiBoolOpAnd = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiBoolOpOr = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsddbuAddNewCriterion = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiAddCriterion_Key = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Discard = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_InclusionDate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Title = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_Author = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_Count = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Authors_GivenName = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_FamilyName = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_FullName = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_Nickname = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_Gender = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_DOB = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_Organisation = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_Country = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_Description = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Authors_CustomProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Authors_CustomProperties_Dummy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_PublicationDate = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Kind = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_SourceId = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_SourceDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_SourceUrl = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_SourceDoi = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Labels = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Labels_Label = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Labels_Count = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Labels_Name = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Labels_Description = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Topics = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Topics_Topic = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Topics_Count = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Topics_Name = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Topics_FullName = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Topics_Description = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Topics_CustomProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Topics_CustomProperties_Dummy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Description = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Folder = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Folder_Folder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Folder_Name = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Folder_RelativePath = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Folder_Description = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_File = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_File_Text = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_File_Source = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_File_Context = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_File_Ontology = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_File_ArgumentationModel = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_File_AgencyModel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Language = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_Content = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Collection = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_DocumentReference = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_CustomProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddCriterion_CustomProperties_Dummy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddCriterion_Compound = new System.Windows.Forms.ToolStripMenuItem();
			this.paMain = new System.Windows.Forms.Panel();
			this.tsMain2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsMain2
			// 
			this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbuBoolOp,
            this.toolStripSeparator1,
            this.tsddbuAddNewCriterion});
			this.tsMain2.Location = new System.Drawing.Point(3, 3);
			this.tsMain2.Name = "tsMain2";
			this.tsMain2.Size = new System.Drawing.Size(394, 25);
			this.tsMain2.TabIndex = 1;
			this.tsMain2.Visible = false;
			// 
			// tsddbuBoolOp
			// 
			this.tsddbuBoolOp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddbuBoolOp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBoolOpAnd,
            this.tsmiBoolOpOr});
			this.tsddbuBoolOp.Image = ((System.Drawing.Image)(resources.GetObject("tsddbuBoolOp.Image")));
			this.tsddbuBoolOp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbuBoolOp.Name = "tsddbuBoolOp";
			this.tsddbuBoolOp.Size = new System.Drawing.Size(29, 22);
			this.tsddbuBoolOp.ToolTipText = "Select the Boolean operator to combine criteria";
			// 
			// tsmiBoolOpAnd
			// 
			this.tsmiBoolOpAnd.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.And;
			this.tsmiBoolOpAnd.Name = "tsmiBoolOpAnd";
			this.tsmiBoolOpAnd.Size = new System.Drawing.Size(96, 22);
			this.tsmiBoolOpAnd.Text = "And";
			this.tsmiBoolOpAnd.Click += new System.EventHandler(this.tsmiBoolOpAnd_Click);
			// 
			// tsmiBoolOpOr
			// 
			this.tsmiBoolOpOr.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Or;
			this.tsmiBoolOpOr.Name = "tsmiBoolOpOr";
			this.tsmiBoolOpOr.Size = new System.Drawing.Size(96, 22);
			this.tsmiBoolOpOr.Text = "Or";
			this.tsmiBoolOpOr.Click += new System.EventHandler(this.tsmiBoolOpOr_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsddbuAddNewCriterion
			// 
			this.tsddbuAddNewCriterion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddbuAddNewCriterion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCriterion_Key,
            this.tsmiAddCriterion_Discard,
            this.tsmiAddCriterion_InclusionDate,
            this.toolStripSeparator2,
            this.tsmiAddCriterion_Title,
            this.tsmiAddCriterion_Authors,
            this.tsmiAddCriterion_PublicationDate,
            this.tsmiAddCriterion_Kind,
            this.toolStripSeparator3,
            this.tsmiAddCriterion_SourceId,
            this.tsmiAddCriterion_SourceDetails,
            this.tsmiAddCriterion_SourceUrl,
            this.tsmiAddCriterion_SourceDoi,
            this.toolStripSeparator4,
            this.tsmiAddCriterion_Labels,
            this.tsmiAddCriterion_Topics,
            this.tsmiAddCriterion_Description,
            this.toolStripSeparator7,
            this.tsmiAddCriterion_Folder,
            this.tsmiAddCriterion_File,
            this.toolStripSeparator5,
            this.tsmiAddCriterion_Language,
            this.tsmiAddCriterion_Content,
            this.toolStripSeparator8,
            this.tsmiAddCriterion_Collection,
            this.tsmiAddCriterion_DocumentReference,
            this.toolStripSeparator9,
            this.tsmiAddCriterion_CustomProperties,
            this.toolStripSeparator6,
            this.tsmiAddCriterion_Compound});
			this.tsddbuAddNewCriterion.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Add;
			this.tsddbuAddNewCriterion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbuAddNewCriterion.Name = "tsddbuAddNewCriterion";
			this.tsddbuAddNewCriterion.Size = new System.Drawing.Size(29, 22);
			this.tsddbuAddNewCriterion.ToolTipText = "Add a new criterion";
			// 
			// tsmiAddCriterion_Key
			// 
			this.tsmiAddCriterion_Key.Name = "tsmiAddCriterion_Key";
			this.tsmiAddCriterion_Key.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Key.Text = "Key";
			this.tsmiAddCriterion_Key.Click += new System.EventHandler(this.tsmiAddCriterion_Key_Click);
			// 
			// tsmiAddCriterion_Discard
			// 
			this.tsmiAddCriterion_Discard.Name = "tsmiAddCriterion_Discard";
			this.tsmiAddCriterion_Discard.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Discard.Text = "Discard";
			this.tsmiAddCriterion_Discard.Click += new System.EventHandler(this.tsmiAddCriterion_Discard_Click);
			// 
			// tsmiAddCriterion_InclusionDate
			// 
			this.tsmiAddCriterion_InclusionDate.Name = "tsmiAddCriterion_InclusionDate";
			this.tsmiAddCriterion_InclusionDate.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_InclusionDate.Text = "Inclusion Date";
			this.tsmiAddCriterion_InclusionDate.Click += new System.EventHandler(this.tsmiAddCriterion_InclusionDate_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
			// 
			// tsmiAddCriterion_Title
			// 
			this.tsmiAddCriterion_Title.Name = "tsmiAddCriterion_Title";
			this.tsmiAddCriterion_Title.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Title.Text = "Title";
			this.tsmiAddCriterion_Title.Click += new System.EventHandler(this.tsmiAddCriterion_Title_Click);
			// 
			// tsmiAddCriterion_Authors
			// 
			this.tsmiAddCriterion_Authors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCriterion_Authors_Author,
            this.tsmiAddCriterion_Authors_Count,
            this.toolStripSeparator12,
            this.tsmiAddCriterion_Authors_GivenName,
            this.tsmiAddCriterion_Authors_FamilyName,
            this.tsmiAddCriterion_Authors_FullName,
            this.tsmiAddCriterion_Authors_Nickname,
            this.tsmiAddCriterion_Authors_Gender,
            this.tsmiAddCriterion_Authors_DOB,
            this.tsmiAddCriterion_Authors_Organisation,
            this.tsmiAddCriterion_Authors_Country,
            this.tsmiAddCriterion_Authors_Description,
            this.toolStripSeparator10,
            this.tsmiAddCriterion_Authors_CustomProperties});
			this.tsmiAddCriterion_Authors.Name = "tsmiAddCriterion_Authors";
			this.tsmiAddCriterion_Authors.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Authors.Text = "Authors";
			// 
			// tsmiAddCriterion_Authors_Author
			// 
			this.tsmiAddCriterion_Authors_Author.Name = "tsmiAddCriterion_Authors_Author";
			this.tsmiAddCriterion_Authors_Author.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_Author.Text = "Author";
			this.tsmiAddCriterion_Authors_Author.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_Author_Click);
			// 
			// tsmiAddCriterion_Authors_Count
			// 
			this.tsmiAddCriterion_Authors_Count.Name = "tsmiAddCriterion_Authors_Count";
			this.tsmiAddCriterion_Authors_Count.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_Count.Text = "Count";
			this.tsmiAddCriterion_Authors_Count.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_Count_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(177, 6);
			// 
			// tsmiAddCriterion_Authors_GivenName
			// 
			this.tsmiAddCriterion_Authors_GivenName.Name = "tsmiAddCriterion_Authors_GivenName";
			this.tsmiAddCriterion_Authors_GivenName.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_GivenName.Text = "Given Name";
			this.tsmiAddCriterion_Authors_GivenName.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_GivenName_Click);
			// 
			// tsmiAddCriterion_Authors_FamilyName
			// 
			this.tsmiAddCriterion_Authors_FamilyName.Name = "tsmiAddCriterion_Authors_FamilyName";
			this.tsmiAddCriterion_Authors_FamilyName.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_FamilyName.Text = "Family Name";
			this.tsmiAddCriterion_Authors_FamilyName.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_FamilyName_Click);
			// 
			// tsmiAddCriterion_Authors_FullName
			// 
			this.tsmiAddCriterion_Authors_FullName.Name = "tsmiAddCriterion_Authors_FullName";
			this.tsmiAddCriterion_Authors_FullName.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_FullName.Text = "Full Name";
			this.tsmiAddCriterion_Authors_FullName.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_FullName_Click);
			// 
			// tsmiAddCriterion_Authors_Nickname
			// 
			this.tsmiAddCriterion_Authors_Nickname.Name = "tsmiAddCriterion_Authors_Nickname";
			this.tsmiAddCriterion_Authors_Nickname.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_Nickname.Text = "Nickname";
			this.tsmiAddCriterion_Authors_Nickname.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_Nickname_Click);
			// 
			// tsmiAddCriterion_Authors_Gender
			// 
			this.tsmiAddCriterion_Authors_Gender.Name = "tsmiAddCriterion_Authors_Gender";
			this.tsmiAddCriterion_Authors_Gender.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_Gender.Text = "Gender";
			this.tsmiAddCriterion_Authors_Gender.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_Gender_Click);
			// 
			// tsmiAddCriterion_Authors_DOB
			// 
			this.tsmiAddCriterion_Authors_DOB.Name = "tsmiAddCriterion_Authors_DOB";
			this.tsmiAddCriterion_Authors_DOB.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_DOB.Text = "Date of Birth";
			this.tsmiAddCriterion_Authors_DOB.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_DOB_Click);
			// 
			// tsmiAddCriterion_Authors_Organisation
			// 
			this.tsmiAddCriterion_Authors_Organisation.Name = "tsmiAddCriterion_Authors_Organisation";
			this.tsmiAddCriterion_Authors_Organisation.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_Organisation.Text = "Organisation";
			this.tsmiAddCriterion_Authors_Organisation.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_Organisation_Click);
			// 
			// tsmiAddCriterion_Authors_Country
			// 
			this.tsmiAddCriterion_Authors_Country.Name = "tsmiAddCriterion_Authors_Country";
			this.tsmiAddCriterion_Authors_Country.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_Country.Text = "Country";
			this.tsmiAddCriterion_Authors_Country.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_Country_Click);
			// 
			// tsmiAddCriterion_Authors_Description
			// 
			this.tsmiAddCriterion_Authors_Description.Name = "tsmiAddCriterion_Authors_Description";
			this.tsmiAddCriterion_Authors_Description.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_Description.Text = "Description";
			this.tsmiAddCriterion_Authors_Description.Click += new System.EventHandler(this.tsmiAddCriterion_Authors_Description_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(177, 6);
			// 
			// tsmiAddCriterion_Authors_CustomProperties
			// 
			this.tsmiAddCriterion_Authors_CustomProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCriterion_Authors_CustomProperties_Dummy});
			this.tsmiAddCriterion_Authors_CustomProperties.Name = "tsmiAddCriterion_Authors_CustomProperties";
			this.tsmiAddCriterion_Authors_CustomProperties.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Authors_CustomProperties.Text = "Custom Properties";
			this.tsmiAddCriterion_Authors_CustomProperties.DropDownOpening += new System.EventHandler(this.tsmiAddCriterion_Authors_CustomProperties_DropDownOpening);
			// 
			// tsmiAddCriterion_Authors_CustomProperties_Dummy
			// 
			this.tsmiAddCriterion_Authors_CustomProperties_Dummy.Name = "tsmiAddCriterion_Authors_CustomProperties_Dummy";
			this.tsmiAddCriterion_Authors_CustomProperties_Dummy.Size = new System.Drawing.Size(124, 22);
			this.tsmiAddCriterion_Authors_CustomProperties_Dummy.Text = "(dummy)";
			// 
			// tsmiAddCriterion_PublicationDate
			// 
			this.tsmiAddCriterion_PublicationDate.Name = "tsmiAddCriterion_PublicationDate";
			this.tsmiAddCriterion_PublicationDate.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_PublicationDate.Text = "Publication Date";
			this.tsmiAddCriterion_PublicationDate.Click += new System.EventHandler(this.tsmiAddCriterion_PublicationDate_Click);
			// 
			// tsmiAddCriterion_Kind
			// 
			this.tsmiAddCriterion_Kind.Name = "tsmiAddCriterion_Kind";
			this.tsmiAddCriterion_Kind.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Kind.Text = "Kind";
			this.tsmiAddCriterion_Kind.Click += new System.EventHandler(this.tsmiAddCriterion_Kind_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(182, 6);
			// 
			// tsmiAddCriterion_SourceId
			// 
			this.tsmiAddCriterion_SourceId.Name = "tsmiAddCriterion_SourceId";
			this.tsmiAddCriterion_SourceId.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_SourceId.Text = "Source Id";
			this.tsmiAddCriterion_SourceId.Click += new System.EventHandler(this.tsmiAddCriterion_SourceId_Click);
			// 
			// tsmiAddCriterion_SourceDetails
			// 
			this.tsmiAddCriterion_SourceDetails.Name = "tsmiAddCriterion_SourceDetails";
			this.tsmiAddCriterion_SourceDetails.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_SourceDetails.Text = "Source Details";
			this.tsmiAddCriterion_SourceDetails.Click += new System.EventHandler(this.tsmiAddCriterion_SourceDetails_Click);
			// 
			// tsmiAddCriterion_SourceUrl
			// 
			this.tsmiAddCriterion_SourceUrl.Name = "tsmiAddCriterion_SourceUrl";
			this.tsmiAddCriterion_SourceUrl.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_SourceUrl.Text = "Source URL";
			this.tsmiAddCriterion_SourceUrl.Click += new System.EventHandler(this.tsmiAddCriterion_SourceUrl_Click);
			// 
			// tsmiAddCriterion_SourceDoi
			// 
			this.tsmiAddCriterion_SourceDoi.Name = "tsmiAddCriterion_SourceDoi";
			this.tsmiAddCriterion_SourceDoi.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_SourceDoi.Text = "Source DOI";
			this.tsmiAddCriterion_SourceDoi.Click += new System.EventHandler(this.tsmiAddCriterion_SourceDoi_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(182, 6);
			// 
			// tsmiAddCriterion_Labels
			// 
			this.tsmiAddCriterion_Labels.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCriterion_Labels_Label,
            this.tsmiAddCriterion_Labels_Count,
            this.toolStripSeparator13,
            this.tsmiAddCriterion_Labels_Name,
            this.tsmiAddCriterion_Labels_Description});
			this.tsmiAddCriterion_Labels.Name = "tsmiAddCriterion_Labels";
			this.tsmiAddCriterion_Labels.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Labels.Text = "Labels";
			// 
			// tsmiAddCriterion_Labels_Label
			// 
			this.tsmiAddCriterion_Labels_Label.Name = "tsmiAddCriterion_Labels_Label";
			this.tsmiAddCriterion_Labels_Label.Size = new System.Drawing.Size(134, 22);
			this.tsmiAddCriterion_Labels_Label.Text = "Label";
			this.tsmiAddCriterion_Labels_Label.Click += new System.EventHandler(this.tsmiAddCriterion_Labels_Label_Click);
			// 
			// tsmiAddCriterion_Labels_Count
			// 
			this.tsmiAddCriterion_Labels_Count.Name = "tsmiAddCriterion_Labels_Count";
			this.tsmiAddCriterion_Labels_Count.Size = new System.Drawing.Size(134, 22);
			this.tsmiAddCriterion_Labels_Count.Text = "Count";
			this.tsmiAddCriterion_Labels_Count.Click += new System.EventHandler(this.tsmiAddCriterion_Labels_Count_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(131, 6);
			// 
			// tsmiAddCriterion_Labels_Name
			// 
			this.tsmiAddCriterion_Labels_Name.Name = "tsmiAddCriterion_Labels_Name";
			this.tsmiAddCriterion_Labels_Name.Size = new System.Drawing.Size(134, 22);
			this.tsmiAddCriterion_Labels_Name.Text = "Name";
			this.tsmiAddCriterion_Labels_Name.Click += new System.EventHandler(this.tsmiAddCriterion_Labels_Name_Click);
			// 
			// tsmiAddCriterion_Labels_Description
			// 
			this.tsmiAddCriterion_Labels_Description.Name = "tsmiAddCriterion_Labels_Description";
			this.tsmiAddCriterion_Labels_Description.Size = new System.Drawing.Size(134, 22);
			this.tsmiAddCriterion_Labels_Description.Text = "Description";
			this.tsmiAddCriterion_Labels_Description.Click += new System.EventHandler(this.tsmiAddCriterion_Labels_Description_Click);
			// 
			// tsmiAddCriterion_Topics
			// 
			this.tsmiAddCriterion_Topics.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCriterion_Topics_Topic,
            this.tsmiAddCriterion_Topics_Count,
            this.toolStripSeparator14,
            this.tsmiAddCriterion_Topics_Name,
            this.tsmiAddCriterion_Topics_FullName,
            this.tsmiAddCriterion_Topics_Description,
            this.toolStripSeparator11,
            this.tsmiAddCriterion_Topics_CustomProperties});
			this.tsmiAddCriterion_Topics.Name = "tsmiAddCriterion_Topics";
			this.tsmiAddCriterion_Topics.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Topics.Text = "Topics";
			// 
			// tsmiAddCriterion_Topics_Topic
			// 
			this.tsmiAddCriterion_Topics_Topic.Name = "tsmiAddCriterion_Topics_Topic";
			this.tsmiAddCriterion_Topics_Topic.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Topics_Topic.Text = "Topic";
			this.tsmiAddCriterion_Topics_Topic.Click += new System.EventHandler(this.tsmiAddCriterion_Topics_Topic_Click);
			// 
			// tsmiAddCriterion_Topics_Count
			// 
			this.tsmiAddCriterion_Topics_Count.Name = "tsmiAddCriterion_Topics_Count";
			this.tsmiAddCriterion_Topics_Count.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Topics_Count.Text = "Count";
			this.tsmiAddCriterion_Topics_Count.Click += new System.EventHandler(this.tsmiAddCriterion_Topics_Count_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(177, 6);
			// 
			// tsmiAddCriterion_Topics_Name
			// 
			this.tsmiAddCriterion_Topics_Name.Name = "tsmiAddCriterion_Topics_Name";
			this.tsmiAddCriterion_Topics_Name.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Topics_Name.Text = "Name";
			this.tsmiAddCriterion_Topics_Name.Click += new System.EventHandler(this.tsmiAddCriterion_Topics_Name_Click);
			// 
			// tsmiAddCriterion_Topics_FullName
			// 
			this.tsmiAddCriterion_Topics_FullName.Name = "tsmiAddCriterion_Topics_FullName";
			this.tsmiAddCriterion_Topics_FullName.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Topics_FullName.Text = "Full Name";
			this.tsmiAddCriterion_Topics_FullName.Click += new System.EventHandler(this.tsmiAddCriterion_Topics_FullName_Click);
			// 
			// tsmiAddCriterion_Topics_Description
			// 
			this.tsmiAddCriterion_Topics_Description.Name = "tsmiAddCriterion_Topics_Description";
			this.tsmiAddCriterion_Topics_Description.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Topics_Description.Text = "Description";
			this.tsmiAddCriterion_Topics_Description.Click += new System.EventHandler(this.tsmiAddCriterion_Topics_Description_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(177, 6);
			// 
			// tsmiAddCriterion_Topics_CustomProperties
			// 
			this.tsmiAddCriterion_Topics_CustomProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCriterion_Topics_CustomProperties_Dummy});
			this.tsmiAddCriterion_Topics_CustomProperties.Name = "tsmiAddCriterion_Topics_CustomProperties";
			this.tsmiAddCriterion_Topics_CustomProperties.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Topics_CustomProperties.Text = "Custom Properties";
			this.tsmiAddCriterion_Topics_CustomProperties.DropDownOpening += new System.EventHandler(this.tsmiAddCriterion_Topics_CustomProperties_DropDownOpening);
			// 
			// tsmiAddCriterion_Topics_CustomProperties_Dummy
			// 
			this.tsmiAddCriterion_Topics_CustomProperties_Dummy.Name = "tsmiAddCriterion_Topics_CustomProperties_Dummy";
			this.tsmiAddCriterion_Topics_CustomProperties_Dummy.Size = new System.Drawing.Size(124, 22);
			this.tsmiAddCriterion_Topics_CustomProperties_Dummy.Text = "(dummy)";
			// 
			// tsmiAddCriterion_Description
			// 
			this.tsmiAddCriterion_Description.Name = "tsmiAddCriterion_Description";
			this.tsmiAddCriterion_Description.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Description.Text = "Description";
			this.tsmiAddCriterion_Description.Click += new System.EventHandler(this.tsmiAddCriterion_Description_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(182, 6);
			// 
			// tsmiAddCriterion_Folder
			// 
			this.tsmiAddCriterion_Folder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCriterion_Folder_Folder,
            this.toolStripSeparator15,
            this.tsmiAddCriterion_Folder_Name,
            this.tsmiAddCriterion_Folder_RelativePath,
            this.tsmiAddCriterion_Folder_Description});
			this.tsmiAddCriterion_Folder.Name = "tsmiAddCriterion_Folder";
			this.tsmiAddCriterion_Folder.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Folder.Text = "Folder";
			// 
			// tsmiAddCriterion_Folder_Folder
			// 
			this.tsmiAddCriterion_Folder_Folder.Name = "tsmiAddCriterion_Folder_Folder";
			this.tsmiAddCriterion_Folder_Folder.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Folder_Folder.Text = "Folder";
			this.tsmiAddCriterion_Folder_Folder.Click += new System.EventHandler(this.tsmiAddCriterion_Folders_Folder_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(177, 6);
			// 
			// tsmiAddCriterion_Folder_Name
			// 
			this.tsmiAddCriterion_Folder_Name.Name = "tsmiAddCriterion_Folder_Name";
			this.tsmiAddCriterion_Folder_Name.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Folder_Name.Text = "Name";
			this.tsmiAddCriterion_Folder_Name.Click += new System.EventHandler(this.tsmiAddCriterion_Folder_Name_Click);
			// 
			// tsmiAddCriterion_Folder_RelativePath
			// 
			this.tsmiAddCriterion_Folder_RelativePath.Name = "tsmiAddCriterion_Folder_RelativePath";
			this.tsmiAddCriterion_Folder_RelativePath.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Folder_RelativePath.Text = "Relative Path";
			this.tsmiAddCriterion_Folder_RelativePath.Click += new System.EventHandler(this.tsmiAddCriterion_Folder_RelativePath_Click);
			// 
			// tsmiAddCriterion_Folder_Description
			// 
			this.tsmiAddCriterion_Folder_Description.Name = "tsmiAddCriterion_Folder_Description";
			this.tsmiAddCriterion_Folder_Description.Size = new System.Drawing.Size(180, 22);
			this.tsmiAddCriterion_Folder_Description.Text = "Description";
			this.tsmiAddCriterion_Folder_Description.Click += new System.EventHandler(this.tsmiAddCriterion_Folder_Description_Click);
			// 
			// tsmiAddCriterion_File
			// 
			this.tsmiAddCriterion_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCriterion_File_Text,
            this.tsmiAddCriterion_File_Source,
            this.toolStripMenuItem1,
            this.tsmiAddCriterion_File_Context,
            this.tsmiAddCriterion_File_Ontology,
            this.tsmiAddCriterion_File_ArgumentationModel,
            this.tsmiAddCriterion_File_AgencyModel});
			this.tsmiAddCriterion_File.Name = "tsmiAddCriterion_File";
			this.tsmiAddCriterion_File.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_File.Text = "File";
			// 
			// tsmiAddCriterion_File_Text
			// 
			this.tsmiAddCriterion_File_Text.Name = "tsmiAddCriterion_File_Text";
			this.tsmiAddCriterion_File_Text.Size = new System.Drawing.Size(192, 22);
			this.tsmiAddCriterion_File_Text.Text = "Text";
			this.tsmiAddCriterion_File_Text.Click += new System.EventHandler(this.tsmiAddCriterion_File_Text_Click);
			// 
			// tsmiAddCriterion_File_Source
			// 
			this.tsmiAddCriterion_File_Source.Name = "tsmiAddCriterion_File_Source";
			this.tsmiAddCriterion_File_Source.Size = new System.Drawing.Size(192, 22);
			this.tsmiAddCriterion_File_Source.Text = "Source";
			this.tsmiAddCriterion_File_Source.Click += new System.EventHandler(this.tsmiAddCriterion_File_Source_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(189, 6);
			// 
			// tsmiAddCriterion_File_Context
			// 
			this.tsmiAddCriterion_File_Context.Name = "tsmiAddCriterion_File_Context";
			this.tsmiAddCriterion_File_Context.Size = new System.Drawing.Size(192, 22);
			this.tsmiAddCriterion_File_Context.Text = "Context";
			this.tsmiAddCriterion_File_Context.Click += new System.EventHandler(this.tsmiAddCriterion_File_Context_Click);
			// 
			// tsmiAddCriterion_File_Ontology
			// 
			this.tsmiAddCriterion_File_Ontology.Name = "tsmiAddCriterion_File_Ontology";
			this.tsmiAddCriterion_File_Ontology.Size = new System.Drawing.Size(192, 22);
			this.tsmiAddCriterion_File_Ontology.Text = "Ontology";
			this.tsmiAddCriterion_File_Ontology.Click += new System.EventHandler(this.tsmiAddCriterion_File_Ontology_Click);
			// 
			// tsmiAddCriterion_File_ArgumentationModel
			// 
			this.tsmiAddCriterion_File_ArgumentationModel.Name = "tsmiAddCriterion_File_ArgumentationModel";
			this.tsmiAddCriterion_File_ArgumentationModel.Size = new System.Drawing.Size(192, 22);
			this.tsmiAddCriterion_File_ArgumentationModel.Text = "Argumentation Model";
			this.tsmiAddCriterion_File_ArgumentationModel.Click += new System.EventHandler(this.tsmiAddCriterion_File_ArgumentationModel_Click);
			// 
			// tsmiAddCriterion_File_AgencyModel
			// 
			this.tsmiAddCriterion_File_AgencyModel.Name = "tsmiAddCriterion_File_AgencyModel";
			this.tsmiAddCriterion_File_AgencyModel.Size = new System.Drawing.Size(192, 22);
			this.tsmiAddCriterion_File_AgencyModel.Text = "Agency Model";
			this.tsmiAddCriterion_File_AgencyModel.Click += new System.EventHandler(this.tsmiAddCriterion_File_AgencyModel_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(182, 6);
			// 
			// tsmiAddCriterion_Language
			// 
			this.tsmiAddCriterion_Language.Name = "tsmiAddCriterion_Language";
			this.tsmiAddCriterion_Language.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Language.Text = "Language";
			this.tsmiAddCriterion_Language.Click += new System.EventHandler(this.tsmiAddCriterion_Language_Click);
			// 
			// tsmiAddCriterion_Content
			// 
			this.tsmiAddCriterion_Content.Name = "tsmiAddCriterion_Content";
			this.tsmiAddCriterion_Content.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Content.Text = "Content";
			this.tsmiAddCriterion_Content.Click += new System.EventHandler(this.tsmiAddCriterion_Content_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(182, 6);
			// 
			// tsmiAddCriterion_Collection
			// 
			this.tsmiAddCriterion_Collection.Name = "tsmiAddCriterion_Collection";
			this.tsmiAddCriterion_Collection.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Collection.Text = "Collection";
			this.tsmiAddCriterion_Collection.Click += new System.EventHandler(this.tsmiAddCriterion_Collection_Click);
			// 
			// tsmiAddCriterion_DocumentReference
			// 
			this.tsmiAddCriterion_DocumentReference.Name = "tsmiAddCriterion_DocumentReference";
			this.tsmiAddCriterion_DocumentReference.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_DocumentReference.Text = "Document Reference";
			this.tsmiAddCriterion_DocumentReference.Click += new System.EventHandler(this.tsmiAddCriterion_DocumentReference_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(182, 6);
			// 
			// tsmiAddCriterion_CustomProperties
			// 
			this.tsmiAddCriterion_CustomProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCriterion_CustomProperties_Dummy});
			this.tsmiAddCriterion_CustomProperties.Name = "tsmiAddCriterion_CustomProperties";
			this.tsmiAddCriterion_CustomProperties.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_CustomProperties.Text = "Custom Properties";
			this.tsmiAddCriterion_CustomProperties.DropDownOpening += new System.EventHandler(this.tsmiAddCriterion_CustomProperties_DropDownOpening);
			// 
			// tsmiAddCriterion_CustomProperties_Dummy
			// 
			this.tsmiAddCriterion_CustomProperties_Dummy.Name = "tsmiAddCriterion_CustomProperties_Dummy";
			this.tsmiAddCriterion_CustomProperties_Dummy.Size = new System.Drawing.Size(124, 22);
			this.tsmiAddCriterion_CustomProperties_Dummy.Text = "(dummy)";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(182, 6);
			// 
			// tsmiAddCriterion_Compound
			// 
			this.tsmiAddCriterion_Compound.Name = "tsmiAddCriterion_Compound";
			this.tsmiAddCriterion_Compound.Size = new System.Drawing.Size(185, 22);
			this.tsmiAddCriterion_Compound.Text = "Compound";
			this.tsmiAddCriterion_Compound.Click += new System.EventHandler(this.tsmiAddCriterion_Compound_Click);
			// 
			// paMain
			// 
			this.paMain.AutoScroll = true;
			this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paMain.Location = new System.Drawing.Point(3, 28);
			this.paMain.Name = "paMain";
			this.paMain.Size = new System.Drawing.Size(394, 144);
			this.paMain.TabIndex = 0;
			// 
			// CompoundCriterionEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.paMain);
			this.Controls.Add(this.tsMain2);
			this.Name = "CompoundCriterionEditor";
			this.Controls.SetChildIndex(this.tsMain2, 0);
			this.Controls.SetChildIndex(this.paMain, 0);
			this.tsMain2.ResumeLayout(false);
			this.tsMain2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#pragma warning restore CS8618 // Non-nullable field is uninitialized.

		/// <summary>
		/// Container for designer components; disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The hidden strip whose buttons are passed to the base class through MergeToolStrip in
		/// the constructor.
		/// </summary>
		private ToolStrip tsMain2;
		/// <summary>
		/// Its image is replaced by ShowData with the And or Or resource to match
		/// m_cfcr.PartBoolOperator.
		/// </summary>
		private ToolStripDropDownButton tsddbuBoolOp;
		private ToolStripMenuItem tsmiBoolOpAnd;
		private ToolStripMenuItem tsmiBoolOpOr;
		private ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// Root of the add-criterion menu; every handler in the events region hangs off its
		/// drop-down tree.
		/// </summary>
		private ToolStripDropDownButton tsddbuAddNewCriterion;
		private ToolStripMenuItem tsmiAddCriterion_Key;
		/// <summary>
		/// Docked to fill the control with AutoScroll on; it hosts the child editors, and its
		/// client width sets their width in ApplyLayout.
		/// </summary>
		private Panel paMain;
		private ToolStripMenuItem tsmiAddCriterion_Title;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem tsmiAddCriterion_SourceId;
		private ToolStripMenuItem tsmiAddCriterion_SourceDetails;
		private ToolStripMenuItem tsmiAddCriterion_SourceUrl;
		private ToolStripMenuItem tsmiAddCriterion_SourceDoi;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem tsmiAddCriterion_Description;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem tsmiAddCriterion_Content;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem tsmiAddCriterion_Compound;
		private ToolStripMenuItem tsmiAddCriterion_InclusionDate;
		private ToolStripMenuItem tsmiAddCriterion_PublicationDate;
		private ToolStripMenuItem tsmiAddCriterion_Authors;
		private ToolStripMenuItem tsmiAddCriterion_Labels;
		private ToolStripMenuItem tsmiAddCriterion_Topics;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem tsmiAddCriterion_Folder;
		private ToolStripMenuItem tsmiAddCriterion_Authors_Author;
		private ToolStripMenuItem tsmiAddCriterion_Authors_GivenName;
		private ToolStripMenuItem tsmiAddCriterion_Authors_FamilyName;
		private ToolStripMenuItem tsmiAddCriterion_Authors_Nickname;
		private ToolStripMenuItem tsmiAddCriterion_Authors_Gender;
		private ToolStripMenuItem tsmiAddCriterion_Authors_DOB;
		private ToolStripMenuItem tsmiAddCriterion_Authors_Organisation;
		private ToolStripMenuItem tsmiAddCriterion_Authors_Country;
		private ToolStripMenuItem tsmiAddCriterion_Authors_Description;
		private ToolStripSeparator toolStripSeparator10;
		/// <summary>
		/// Filled by SetUpCustomPropertiesMenu&lt;Author&gt; whenever its drop-down opens.
		/// </summary>
		private ToolStripMenuItem tsmiAddCriterion_Authors_CustomProperties;
		private ToolStripMenuItem tsmiAddCriterion_Labels_Label;
		private ToolStripMenuItem tsmiAddCriterion_Labels_Name;
		private ToolStripMenuItem tsmiAddCriterion_Labels_Description;
		private ToolStripMenuItem tsmiAddCriterion_Topics_Topic;
		private ToolStripMenuItem tsmiAddCriterion_Topics_Name;
		private ToolStripMenuItem tsmiAddCriterion_Topics_Description;
		private ToolStripMenuItem tsmiAddCriterion_Folder_Folder;
		private ToolStripMenuItem tsmiAddCriterion_Folder_Name;
		private ToolStripMenuItem tsmiAddCriterion_Folder_Description;
		private ToolStripSeparator toolStripSeparator11;
		/// <summary>
		/// Filled by SetUpCustomPropertiesMenu&lt;Topic&gt; whenever its drop-down opens.
		/// </summary>
		private ToolStripMenuItem tsmiAddCriterion_Topics_CustomProperties;
		private ToolStripMenuItem tsmiAddCriterion_Authors_Count;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem tsmiAddCriterion_Labels_Count;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem tsmiAddCriterion_Topics_Count;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem tsmiAddCriterion_Kind;
		private ToolStripMenuItem tsmiAddCriterion_Language;
		private ToolStripMenuItem tsmiAddCriterion_Discard;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem tsmiAddCriterion_Collection;
		private ToolStripMenuItem tsmiAddCriterion_DocumentReference;
		private ToolStripMenuItem tsmiAddCriterion_File;
		private ToolStripMenuItem tsmiAddCriterion_File_Text;
		private ToolStripMenuItem tsmiAddCriterion_File_Source;
		/// <summary>
		/// Despite its name, this is a ToolStripSeparator, placed between the Source and Context
		/// entries of the File submenu.
		/// </summary>
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem tsmiAddCriterion_File_Context;
		private ToolStripMenuItem tsmiAddCriterion_File_Ontology;
		private ToolStripMenuItem tsmiAddCriterion_File_ArgumentationModel;
		private ToolStripMenuItem tsmiAddCriterion_File_AgencyModel;
		private ToolStripSeparator toolStripSeparator9;
		/// <summary>
		/// Filled by SetUpCustomPropertiesMenu&lt;Document&gt; whenever its drop-down opens.
		/// </summary>
		private ToolStripMenuItem tsmiAddCriterion_CustomProperties;
		/// <summary>
		/// Placeholder entry, cleared on first opening, that lets the empty submenu open at all.
		/// </summary>
		private ToolStripMenuItem tsmiAddCriterion_CustomProperties_Dummy;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem tsmiAddCriterion_Authors_CustomProperties_Dummy;
		private ToolStripMenuItem tsmiAddCriterion_Topics_CustomProperties_Dummy;
		private ToolStripMenuItem tsmiAddCriterion_Authors_FullName;
		private ToolStripMenuItem tsmiAddCriterion_Topics_FullName;
		private ToolStripMenuItem tsmiAddCriterion_Folder_RelativePath;
		#endregion
		#region Members

		/// <summary>
		/// The vertical separation between two criterion editors.
		/// </summary>
		private const int km_iCriterionPanelSep = 6;

		/// <summary>
		/// The criterion managed by the control.
		/// </summary>
		private CompoundFilterCriterion m_cfcr;

		/// <summary>
		/// The list of editors for the children of the compound criterion.
		/// </summary>
		private readonly List<CriterionEditor> m_credsChildren = new ();

		#endregion
	}

	#endregion
}
