/*
 * Editor for a list of elements owned by the dataset, adding Add New and Delete buttons to the
 * base list editor's toolbar. Callers pass typed callbacks to SetUp, which stores them as
 * Element-typed delegates. Each toolbar handler runs its callback, reloads the list with ShowData,
 * raises an element-changed event and marks the loaded dataset dirty. RefreshUI recomputes button
 * tooltips and enabled states from the item type name, the selection and AllowChanges.
 */
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Controls
{
	public class OwnedElementListEditorAND : OwnedElementListEditor
	{
		private bool m_bAllowNew = false;

		private readonly ToolStripButton tsbuAddNew;
		private readonly ToolStripButton tsbuDelete;

		private Func<Element> m_funcAddNewElement = null;
		private Action<IEnumerable<Element>> m_acDeleteElements = null;

		private IContainer components = null;

		public OwnedElementListEditorAND()
		{
			InitializeComponent();

			tsbuAddNew = AddToolStripButton(0, Resources.AddNew, string.Empty, true, null, DoAddNew);
			tsbuDelete = AddToolStripButton(2, Resources.Delete, string.Empty, true, GetIsEnabled_Any, DoDelete);

			// Set through the property, after both buttons exist, so that RefreshUI runs and can
			// update them.
			AllowAddNew = true;
		}

		internal void SetUp<T>(LoadedDataset lds, Func<IEnumerable<T>> funcGetElements, Func<Element> funcAddNewElement, Action<IEnumerable<T>> acDeleteElements, Func<T, Color>? funcGetTextColour = null)
			where T : Element
		{
			SetUp<T>(lds, funcGetElements, funcGetTextColour);

			m_funcAddNewElement = funcAddNewElement;

			// Wraps the typed delete callback; Cast<T> throws if a selected element is not a T.
			m_acDeleteElements = new Action<IEnumerable<Element>>(es =>
			{
				acDeleteElements(es.Cast<T>());
			});
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool AllowAddNew
		{
			get
			{
				return m_bAllowNew;
			}
			set
			{
				m_bAllowNew = value;
				RefreshUI();
			}
		}

		private protected override void RefreshUI()
		{
			base.RefreshUI();

			if (m_ityn != null)
			{
				tsbuAddNew.ToolTipText = "Add a new " + m_ityn.SingularFull.ToLower();
				tsbuEdit.ToolTipText = "Edit the selected " + (MultiSelect ? m_ityn.PluralFull : m_ityn.SingularFull).ToLower();
				tsbuDelete.ToolTipText = "Delete the selected " + (MultiSelect ? m_ityn.PluralFull : m_ityn.SingularFull).ToLower();
			}

			IEnumerable<Element> eList = GetSelectedElements();

			// Add New needs both this control's AllowAddNew and the base AllowChanges; Delete also
			// needs at least one selected element.
			tsbuAddNew.Enabled = AllowAddNew && AllowChanges;
			tsbuDelete.Enabled = eList.Any() && AllowChanges;
		}

		private bool GetIsEnabled_Any()
		{
			return GetSelectedElements().Any();
		}

		private void DoAddNew()
		{
			var e = m_funcAddNewElement();
			// A null result means the callback created nothing, so nothing is refreshed or marked
			// dirty.
			if (e == null)
				return;

			// The list is reloaded before selecting so that the new element is present to be
			// selected.
			ShowData();
			SetSelectedElements([e]);

			RaiseElementChanged(e, ElementChangeEventArgs.ChangeUpdateLevel.All);

			m_lds.IsDirty = true;
		}

		private void DoDelete()
		{
			var eList = GetSelectedElements();
			m_acDeleteElements(eList);

			ShowData();
			RaiseElementChanged(eList.First(), ElementChangeEventArgs.ChangeUpdateLevel.All);

			m_lds.IsDirty = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			SuspendLayout();
			// 
			// OwnedElementListEditorAND
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "ElementListEditorAND";
			Size = new Size(350, 250);
			ResumeLayout(false);
		}

		#endregion
	}
}
