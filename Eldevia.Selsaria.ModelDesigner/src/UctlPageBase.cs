using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;


namespace Eldevia.Selsaria.ModelDesigner {

	/// <summary>
	/// This is intended as a base class for the user control classes for the individual
	/// model element types.
	/// </summary>
	/// <remarks>
	///		<para>In many respects it can be considered as a "user control with a
	///		<see cref="ToolStrip"/>".</para>
	///		<para>Derived classes must take care of calling <see cref="SetUp"/>.</para>
	///		<para>They must also set <see cref="EditedEntity"/>.</para>
	///		<para>All WinForm user controls of this type have an <c>entity</c> property, eg.
	///		<c>Eldevia.Selsaria.ModellingEngine.Class</c>.</para>
	///		<para>Checkbox and text box changes are saved in the change event handlers.</para>
	///		<para>Combo box changes are saved upon closing of the drop-down portion.</para>
	///		<para>The properties of an entity which any control on an <c>UctlXxx</c> will edit or
	///		show are identified and isolated to the extent possible by calling a special <c>MaySaveProperty_</c>
	///		method or the generic <see cref="RaiseModelChanged"/>.</para>
	/// </remarks>
	class UctlPageBase:
	UserControl {

		#region Construction

		internal UctlPageBase() {
			InitializeComponent();
			// The status strip starts hidden and only appears once ShowNoChangesMessage is called.
			HideMessage();
		}


		internal void SetUp(ModellingEngine.Model mo) {
			m_mo = mo;
			// A sealed model cannot be edited, so the delete button and the separator before it
			// are hidden for the life of the page.
			if (m_mo.IsSealed) {
				tstsepOne.Visible = false;
				tstbuDelete.Visible = false;
			}
			// HelpTag throws NotSupportedException unless a derived class overrides it, so SetUp
			// must only be called from a class that overrides it. An empty tag hides the help
			// button.
			tstbuHelp.Visible = HelpTag != string.Empty;
		}


		public override string ToString() {
			// EditedEntity throws unless overridden, so this works only in derived classes that
			// override it.
			return EditedEntity.ToString();
		}
		#endregion

		#region Events

		/// <summary>
		/// This event tells the host that the given thing has been 
		/// deleted by the user.
		/// </summary>
		/// <remarks>
		/// Even derived forms can use this event as appropriate. There are
		/// only four types of possible events:
		/// <list type="bullet">
		///		<item>
		///			A <see cref="Model"/>.
		///		</item>
		///		<item>
		///			An <see cref="EnumeratedType"/>.
		///		</item>
		///		<item>
		///			A <see cref="Class"/>.
		///		</item>
		///		<item>
		///			A <see cref="PropertyInMultipleContext"/>.
		///		</item>
		/// </list>
		/// </remarks>
		internal event ModelPartEventHandler RequestDelete;

		/// <summary>
		/// This event tells the host to close this page without
		/// deleting <see cref="EditedEntity"/>.
		/// </summary>
		internal event EventHandler RequestPageClose;

		internal event EventHandler ModelChanged;

		/// <summary>
		/// Occurs when some data has been changed in the model, but
		/// only in the sense that the UI can be refreshed and, eg.
		/// the changed item can be selected.
		/// </summary>
		internal event EventHandler UIChanged;

		#endregion

		#region Internals

		protected internal Model Model { get { return m_mo; } }


		/// <summary>
		/// Derived classes must override this. The delete button passes it on as a ModelElement,
		/// which becomes null if the entity is of another type.
		/// </summary>
		protected internal virtual object EditedEntity {
			get {
				throw new NotSupportedException();
			}
		}


		protected internal virtual TreeNodeInfo TreeNodeInfo { get { return null; } }


		/// <summary>
		/// Derived classes override this to provide context help.
		/// </summary>
		/// <value>The help topic key.</value>
		protected virtual string HelpTag { get {
			throw new NotSupportedException(
				"Please implement in derived classes.");
		} }


		// Called by host
		internal void ShowHelp() {
			// Do not show help if none has been defined
			if (HelpTag != string.Empty) {
				Facade.ShowContextHelpPropertyPage(HelpTag);
			}
		}


		protected internal virtual void ReloadData() {
		}


		protected internal virtual void ShowData() {
			// This is the one place where the sealed message is shown or cleared, so overrides
			// should call the base method.
			if (Model.IsSealed) {
				ShowNoChangesMessage();
			} else {
				HideMessage();
			}
		}


		protected internal virtual void OnHostConfigured() {
		}


		protected bool RaiseRequestDelete(ModelElement me) {
			// Return true only if the host has reported back a result
			ModelPartEventArgs e = new ModelPartEventArgs(me);
			// With no subscriber, e.Return stays null and the method reports that nothing was
			// done.
			if (RequestDelete != null) {
				RequestDelete(this, e);
			}
			// The host signals that the request was handled by setting e.Return. Any non-null
			// value counts as success.
			return (e.Return != null);
		}


		protected internal void RaiseRequestPageClose() {
			if (RequestPageClose != null) {
				RequestPageClose(this, new EventArgs());
			}
		}


		protected void RaiseModelChanged() {
			if (ModelChanged != null) ModelChanged(this, new EventArgs());
		}


		protected void RaiseUIChanged() {
			// I'm keeping it simple for now.
			if (UIChanged != null) UIChanged(this, new EventArgs());
		}
		#endregion


		#region Message box handling

		/// <summary>
		/// Displays the "model is sealed" message in the window at the very bottom
		/// of the UI.
		/// </summary>
		protected void ShowNoChangesMessage() {
			tsslaMessage.Text = "This model is sealed so changes cannot be made " +
				"to the data on this form.";
			sbMain.Visible = true;
		}


		protected void HideMessage() {
			tsslaMessage.Text = string.Empty;
			sbMain.Visible = false;
		}
		#endregion


		#region Methods used with a ModelElementComboBox

		protected void TryToSelectModelElementComboBoxItem(Controls.ModelElementComboBox mecb,
		ModelElement me) {
			// Only do something meaningful if the item we want to select is
			// actually in the list!
			if (me != null && mecb.ModelElements.Contains(me)) {
				mecb.SelectedModelElement = me;
			}
		}
		#endregion


		#region TryToSelectListViewItem

		protected void TryToSelectListViewItem(ListView lv, ModelPart mp) {
			// Only do something meaningful if we have what we want to process
			if (mp != null) {
				// The list and tree items are matched by their Name, which must equal mp.Key. A
				// null part or a missing key leaves the current selection unchanged.
				IEnumerable<ListViewItem> li = lv.Items.Find(mp.Key, false);
				if (li.Count() > 0) {
					// WARNING: The bug which stopped this working has not been
					//   fixed by Microsoft, and may never be. Therefore I've had
					//   to clear the selection first, before selecting what
					//   we want to select. Don't try to "fix" this! Tested
					//   with all versions of .NET up to this date, including
					//   .NET 4.6.1.
					lv.SelectedItems.Clear();
					// Only the first match is selected, even if several items share the key.
					li.ElementAt(0).Selected = true;
				}
			}
		}
		#endregion


		#region TryToSelectTreeNode

		protected void TryToSelectTreeNode(TreeView tv, ModelPart mp) {
			// Only do something meaningful if we have what we want to process
			if (mp != null) {
				// searchAllChildren is true, so nested nodes are found and not just roots.
				IEnumerable<TreeNode> tn = tv.Nodes.Find(mp.Key, true);
				if (tn.Count() > 0) {
					tv.SelectedNode = tn.ElementAt(0);
				}
			}
		}
		#endregion


		#region MaySaveProperty_Xxx

		/// <summary>
		/// Every MaySaveProperty_ method returns true when the model is sealed, even though nothing
		/// is saved. It returns false only after an error dialog has been shown. ModelChanged is
		/// raised only when the stored value actually differs from the control.
		/// </summary>
		protected bool MaySaveProperty_Boolean(CheckBox chkCheckBox, object oEntity,
		System.Reflection.PropertyInfo piProperty) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					// The cast assumes the property is a non-nullable bool. Any other type throws
					// and ends in the error dialog.
					if (chkCheckBox.Checked != (bool)piProperty.GetValue(oEntity)) {
						piProperty.SetValue(oEntity, chkCheckBox.Checked);
						RaiseModelChanged();
					}
					return true;
				} catch (Exception ex) {
					// PropertyInfo.SetValue and GetValue wrap an exception thrown by the accessor
					// in a TargetInvocationException. Unwrapping it shows the accessor's own
					// message in the dialog.
					if (ex.InnerException != null) {
						ex = ex.InnerException;
					}
					UIHelpers.ShowDlgException("Edit " + piProperty.Name, "The changes to " +
						piProperty.Name + " could not be saved.", ex);
					return false;
				}
			}
		}


		protected bool MaySaveProperty_Text(TextBox txTextBox, object oEntity,
		System.Reflection.PropertyInfo piProperty) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					if (txTextBox.Text != (string)piProperty.GetValue(oEntity)) {
						piProperty.SetValue(oEntity, txTextBox.Text);
						RaiseModelChanged();
					}
					return true;
				} catch (Exception ex) {
					if (ex.InnerException != null) {
						ex = ex.InnerException;
					}
					UIHelpers.ShowDlgException("Edit " + piProperty.Name, "The changes to " +
						piProperty.Name + " could not be saved.", ex);
					return false;
				}
			}
		}


		protected bool MaySaveProperty_MultiText(Controls.MultilingualTextBox mltxTextBox, object oEntity,
		System.Reflection.PropertyInfo piProperty) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					MultilingualString mls = (MultilingualString)piProperty.GetValue(oEntity);
					if (mltxTextBox.TextML != mls) {
						piProperty.SetValue(oEntity, mltxTextBox.TextML);
						RaiseModelChanged();
					}
					return true;
				} catch (Exception ex) {
					if (ex.InnerException != null) {
						ex = ex.InnerException;
					}
					UIHelpers.ShowDlgException("Edit " + piProperty.Name, "The changes to " +
						piProperty.Name + " could not be saved.", ex);
					return false;
				}
			}
		}


		protected bool MaySaveProperty_VersionInfo(TextBox txTextBox, object oEntity,
		System.Reflection.PropertyInfo piProperty) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					// The values are compared as text. A new VersionInfo is built only when the
					// text differs, so any parse failure surfaces here through the catch.
					if (txTextBox.Text != ((VersionInfo)piProperty.GetValue(oEntity)).AsText) {
						piProperty.SetValue(oEntity, new VersionInfo(txTextBox.Text));
						RaiseModelChanged();
					}
					return true;
				} catch (Exception ex) {
					if (ex.InnerException != null) {
						ex = ex.InnerException;
					}
					UIHelpers.ShowDlgException("Edit " + piProperty.Name, "The changes to " +
						piProperty.Name + " could not be saved.", ex);
					return false;
				}
			}
		}


		protected bool MaySaveProperty_EnumCombo<T>(ComboBox cbComboBox, object oEntity,
		System.Reflection.PropertyInfo piProperty) where T : struct {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			}
			// A null selection gives an empty T?. Boxing it yields null, so the property is then
			// set to null.
			T? e = UIHelpers.GetEnumComboBoxSelection<T>(cbComboBox);
			try {
				// Equals compares the boxed selection with the boxed stored value. For example,
				// equal enum values compare equal even though the boxes are separate objects.
				if (!e.Equals(piProperty.GetValue(oEntity))) {
					piProperty.SetValue(oEntity, e);
					RaiseModelChanged();
				}
				return true;
			} catch (Exception ex) {
				if (ex.InnerException != null) {
					ex = ex.InnerException;
				}
				UIHelpers.ShowDlgException("Edit " + piProperty.Name, "The changes to " +
					piProperty.Name + " could not be saved.", ex);
				return false;
			}
		}


		protected bool MaySaveProperty_Combo(ComboBox cbComboBox, object oEntity,
		System.Reflection.PropertyInfo piProperty) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					// != on two object values compares references, so a change is recorded
					// whenever the selected item is not the same instance as the stored value.
					if (cbComboBox.SelectedItem != piProperty.GetValue(oEntity)) {
						piProperty.SetValue(oEntity, cbComboBox.SelectedItem);
						RaiseModelChanged();
					}
					return true;
				} catch (Exception ex) {
					if (ex.InnerException != null) {
						ex = ex.InnerException;
					}
					UIHelpers.ShowDlgException("Edit " + piProperty.Name, "The changes to " +
						piProperty.Name + " could not be saved.", ex);
					return false;
				}
			}
		}


		protected bool MaySaveProperty_Combo(Controls.ModelElementComboBox mecbComboBox, object oEntity,
		System.Reflection.PropertyInfo piProperty) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					if (mecbComboBox.SelectedModelElement !=
						(ModelElement)piProperty.GetValue(oEntity)) {
						piProperty.SetValue(oEntity, mecbComboBox.SelectedModelElement);
						RaiseModelChanged();
					}
					return true;
				} catch (Exception ex) {
					if (ex.InnerException != null) {
						ex = ex.InnerException;
					}
					UIHelpers.ShowDlgException("Edit " + piProperty.Name, "The changes to " +
						piProperty.Name + " could not be saved.", ex);
					return false;
				}
			}
		}


		/// <remarks>
		/// Note that we have separate getter and setter properties for
		/// <c>Cardinality</c> and <c>IsSorted</c>.
		/// </remarks>
		protected bool MaySaveProperty_CardinalityAndIsSorted(Controls.CardinalityBox ctxCardinalityBox,
		object oEntity, System.Reflection.PropertyInfo piCardinalityProperty,
		System.Reflection.PropertyInfo piIsSortedProperty) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					// WARNING: Do NOT raise two "change" events in these situations,
					// eg. raise only one event whenever either value changes.
					bool bChangeAtAll = false;
					// Both properties are written first, and a single ModelChanged is raised
					// afterwards if either of them changed.
					if (ctxCardinalityBox.Cardinality !=
						(Cardinality)piCardinalityProperty.GetValue(oEntity)) {
						piCardinalityProperty.SetValue(oEntity, ctxCardinalityBox.Cardinality);
						bChangeAtAll = true;
					}
					if (ctxCardinalityBox.IsSorted !=
						(bool)piIsSortedProperty.GetValue(oEntity)) {
						piIsSortedProperty.SetValue(oEntity, ctxCardinalityBox.IsSorted);
						bChangeAtAll = true;
					}
					if (bChangeAtAll) {
						RaiseModelChanged();
					}
					return true;
				} catch (Exception ex) {
					if (ex.InnerException != null) {
						ex = ex.InnerException;
					}
					UIHelpers.ShowDlgException("Edit " + piCardinalityProperty.Name + "/" +
						piIsSortedProperty.Name, "The changes to " + piCardinalityProperty.Name +
						" and/or " + piIsSortedProperty.Name + " could not be saved.", ex);
					return false;
				}
			}
		}


		/// <summary>
		/// This one is optimized for <see cref="Property"/>.
		/// </summary>
		/// <remarks>
		/// Note that it's undercutting the known type security of the compiler
		/// a little bit here as all objects behind the qualifier picker controls
		/// are <c>ModelElement</c> objects. It's not worth the effort of trying
		/// to overcome this. As long as there is a mapping "UctlXxx --> Xxx" and
		/// the right picker is shown, we're fine.
		/// </remarks>
		protected bool MaySaveProperty_QualifierPicker(Controls.QualifierPickerBase qualpPicker,
		object oEntity, System.Reflection.PropertyInfo piProperty) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					// The stored value is cast to ModellingEngine.Object, so the property must
					// hold that type or a type derived from it.
					if (qualpPicker.Qualifier != (ModellingEngine.Object)piProperty.GetValue(oEntity)) {
						piProperty.SetValue(oEntity, qualpPicker.Qualifier);
						RaiseModelChanged();
					}
					return true;
				} catch (Exception ex) {
					if (ex.InnerException != null) {
						ex = ex.InnerException;
					}
					UIHelpers.ShowDlgException("Edit " + piProperty.Name, "The changes to " +
						piProperty.Name + " could not be saved.", ex);
					return false;
				}
			}
		}


		protected bool MaySaveProperty_ReAssignPackage(Controls.ModelElementComboBox mecbComboBox,
		TypeModelElement tme, Package pkgCurrent) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					// A null selection means "no package". A null pkgCurrent means the element is
					// not in any package yet.
					if (mecbComboBox.SelectedModelElement != pkgCurrent) {
						// The element is removed from its old package before being added to the
						// new one. Reversing this order would leave it briefly in two packages.
						if (pkgCurrent != null) {
							switch (tme) {
								case EnumeratedType e:
									pkgCurrent.UnAssign(e);
									break;
								case Class c:
									pkgCurrent.UnAssign(c);
									break;
								default:
									// Only EnumeratedType and Class can be moved between packages.
									// Any other type ends in the error dialog.
									throw new ArgumentOutOfRangeException(
										"Unexpectd type of tme: " +	tme.GetType().FullName);
							}
						}
						Package pkg = (Package)mecbComboBox.SelectedModelElement;
						if (pkg != null) {
							switch (tme) {
								case EnumeratedType e:
									pkg.Assign(e);
									break;
								case Class c:
									pkg.Assign(c);
									break;
								default:
									throw new ArgumentOutOfRangeException(
										"Unexpectd type of tme: " +	tme.GetType().FullName);
							}
						}
						RaiseModelChanged();
					}
					return true;
				} catch (Exception ex) {
					// These calls are direct rather than through reflection, so there is no
					// wrapper exception to unwrap.
					UIHelpers.ShowDlgException("Reassign Package", "Package reassignment could not be saved.", ex);
					return false;
				}
			}
		}


		protected bool MaySaveProperty_Tags(Controls.TagEditor taedTagEditor, ModelElement meEntity) {
			if (Model.IsSealed) {
				// Do nothing
				return true;
			} else {
				try {
					// Always start with a clean slate
					meEntity.UnTagAll();
					// Then apply what's been selected
					foreach (Tag t in taedTagEditor.SelectedTags) {
						// If Apply fails partway, the tags cleared above and those already applied
						// stay as they are.
						t.Apply(new ModelElement[] { meEntity });
					}
					RaiseModelChanged();
					return true;
				} catch (Exception ex) {
					if (ex.InnerException != null) {
						ex = ex.InnerException;
					}
					UIHelpers.ShowDlgException("Edit Tags", "The tag changes could not be saved.", ex);
					return false;
				}
			}
		}
		#endregion


		#region ToolStrip events

		private void tstbuRefresh_Click(object sender, EventArgs e) {
			// Nothing should need this, but let's include it anyway
			ShowData();
		}


		private void tstbuDelete_Click(object sender, EventArgs e) {
			// Validation runs first so that pending edits in child controls are validated before
			// the page goes away. A failed validation cancels the delete.
			if (this.ValidateChildren()) {
				RaiseRequestDelete(EditedEntity as ModelElement);
			}
		}


		private void tstbuHelp_Click(object sender, EventArgs e) {
			ShowHelp();
		}


		private void tstbuClose_Click(object sender, EventArgs e) {
			// A failed validation keeps the page open.
			if (this.ValidateChildren()) {
				RaiseRequestPageClose();
			}
		}


		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tstbuRefresh = new System.Windows.Forms.ToolStripButton();
			this.tstsepOne = new System.Windows.Forms.ToolStripSeparator();
			this.tstbuDelete = new System.Windows.Forms.ToolStripButton();
			this.tstbuClose = new System.Windows.Forms.ToolStripButton();
			this.tstbuHelp = new System.Windows.Forms.ToolStripButton();
			this.sbMain = new System.Windows.Forms.StatusStrip();
			this.tsslaMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsMain.SuspendLayout();
			this.sbMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsMain
			// 
			this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstbuRefresh,
            this.tstsepOne,
            this.tstbuDelete,
            this.tstbuClose,
            this.tstbuHelp});
			this.tsMain.Location = new System.Drawing.Point(0, 0);
			this.tsMain.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(333, 25);
			this.tsMain.TabIndex = 0;
			// 
			// tstbuRefresh
			// 
			this.tstbuRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tstbuRefresh.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Refresh;
			this.tstbuRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tstbuRefresh.Name = "tstbuRefresh";
			this.tstbuRefresh.Size = new System.Drawing.Size(23, 22);
			this.tstbuRefresh.Text = "Refresh";
			this.tstbuRefresh.Click += new System.EventHandler(this.tstbuRefresh_Click);
			// 
			// tstsepOne
			// 
			this.tstsepOne.Name = "tstsepOne";
			this.tstsepOne.Size = new System.Drawing.Size(6, 25);
			// 
			// tstbuDelete
			// 
			this.tstbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tstbuDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
			this.tstbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tstbuDelete.Name = "tstbuDelete";
			this.tstbuDelete.Size = new System.Drawing.Size(23, 22);
			this.tstbuDelete.Text = "Delete";
			this.tstbuDelete.Click += new System.EventHandler(this.tstbuDelete_Click);
			// 
			// tstbuClose
			// 
			this.tstbuClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tstbuClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tstbuClose.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Close;
			this.tstbuClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tstbuClose.Name = "tstbuClose";
			this.tstbuClose.Size = new System.Drawing.Size(23, 22);
			this.tstbuClose.Text = "Close";
			this.tstbuClose.Click += new System.EventHandler(this.tstbuClose_Click);
			// 
			// tstbuHelp
			// 
			this.tstbuHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tstbuHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tstbuHelp.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Help;
			this.tstbuHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tstbuHelp.Name = "tstbuHelp";
			this.tstbuHelp.Size = new System.Drawing.Size(23, 22);
			this.tstbuHelp.Text = "Help";
			this.tstbuHelp.Click += new System.EventHandler(this.tstbuHelp_Click);
			// 
			// sbMain
			// 
			this.sbMain.BackColor = System.Drawing.SystemColors.Info;
			this.sbMain.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslaMessage});
			this.sbMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.sbMain.Location = new System.Drawing.Point(0, 190);
			this.sbMain.Name = "sbMain";
			this.sbMain.Padding = new System.Windows.Forms.Padding(1, 0, 9, 0);
			this.sbMain.Size = new System.Drawing.Size(333, 5);
			this.sbMain.SizingGrip = false;
			this.sbMain.TabIndex = 1;
			// 
			// tsslaMessage
			// 
			this.tsslaMessage.Name = "tsslaMessage";
			this.tsslaMessage.Size = new System.Drawing.Size(0, 0);
			// 
			// UctlPageBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sbMain);
			this.Controls.Add(this.tsMain);
			this.Name = "UctlPageBase";
			this.Size = new System.Drawing.Size(333, 195);
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.sbMain.ResumeLayout(false);
			this.sbMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		protected ModellingEngine.Model m_mo;
		private IContainer components;
		private StatusStrip sbMain;
		private ToolStripStatusLabel tsslaMessage;
		protected ToolStripButton tstbuDelete;

		protected ToolStripSeparator tstsepOne;

		protected ToolStripButton tstbuClose;

		protected ToolStripButton tstbuRefresh;

		protected ToolStrip tsMain;
		private ToolStripButton tstbuHelp;
	}
}
