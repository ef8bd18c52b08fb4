/*
 * Editor for a list of existing elements linked to an owner, optionally in a named role. Its
 * toolbar buttons pick an element from a dialog to add, and remove the selected ones. SetUp stores
 * the caller's typed callbacks as Element-typed delegates. DoAdd and DoRemove run them, and on
 * success reload the list, raise an element-changed event and mark the loaded dataset dirty. When
 * a role name is set, it takes the place of the item type name in the count and some labels.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Controls
{
	public class OwnedElementListEditorAR : OwnedElementListEditor
	{
		private readonly ToolStripButton tsbuAdd;
		private readonly ToolStripButton tsbuRemove;

		/// <summary>
		/// Optional role name; null means the plain item type name is used.
		/// </summary>
		private ItemTypeName? m_itynRole;
		private Func<IEnumerable<Element>> m_funcGetElementsToAdd = null;
		private Action<Element> m_acAddElement = null;
		private Action<Element> m_acRemoveElement = null;

		private IContainer components = null;

		public OwnedElementListEditorAR()
		{
			InitializeComponent();

			tsbuAdd = AddToolStripButton(0, Resources.Add, string.Empty, true, null, DoAdd);
			tsbuRemove = AddToolStripButton(2, Resources.Remove, string.Empty, true, GetIsEnabled_Any, DoRemove);
		}

		internal void SetUp<T>(LoadedDataset lds, ItemTypeName itynRole, Func<IEnumerable<T>> funcGetElements, Func<IEnumerable<T>> funcGetElementsToAdd, Action<T> acAddElement, Action<T> acRemoveElement, Func<T, Color>? funcGetTextColour = null)
			where T : Element
		{
			SetUp<T>(lds, funcGetElements, funcGetTextColour);

			m_itynRole = itynRole;

			m_funcGetElementsToAdd = funcGetElementsToAdd;
			// The casts to T throw if an element of another type is passed.
			m_acAddElement = new Action<Element>(e => { acAddElement((T)e); });
			m_acRemoveElement = new Action<Element>(e => { acRemoveElement((T)e); });
		}

		private ItemTypeName ItemTypeName
		{
			get
			{
				return m_itynRole ?? m_ityn;
			}
		}

		private protected override void RefreshUI()
		{
			base.RefreshUI();

			tsbuAdd.ToolTipText = "Pick and add a " + ItemTypeName.SingularFull.ToLower();
			// With role SingularFull "Author", item type SingularFull "Person" and no
			// multi-select, this gives "Edit the selected author person".
			tsbuEdit.ToolTipText = "Edit the selected " + (m_itynRole == null ? "" : m_itynRole.SingularFull.ToLower() + " ") + (MultiSelect ? m_ityn.PluralFull : m_ityn.SingularFull).ToLower();
			tsbuRemove.ToolTipText = "Remove the selected " + (m_itynRole == null ? "" : m_itynRole.SingularFull.ToLower() + " ") + (MultiSelect ? m_ityn.PluralFull : m_ityn.SingularFull).ToLower();

			IEnumerable<Element> eList = GetSelectedElements();

			tsbuAdd.Enabled = AllowChanges;
			tsbuRemove.Enabled = eList.Any() && AllowChanges;
		}

		private bool GetIsEnabled_Any()
		{
			return GetSelectedElements().Any();
		}

		private protected override string GetCountText()
		{
			// Counts list rows using the role's singular and plural names when a role is set,
			// otherwise the item type's.
			return DataConversion.Int32ToTextCount(lvMain.Items.Count, ItemTypeName.SingularFull.ToLower(), ItemTypeName.PluralFull.ToLower());
		}

		private void DoAdd()
		{
			DlgPickItem frm = new DlgPickItem();
			// The candidate list is fetched once, when the dialog opens.
			frm.SetUp<Element>("Add " + m_ityn.SingularFull,
				$"Select the {m_ityn.SingularFull.ToLower()} to add{(m_itynRole == null ? "" : " as " + m_itynRole.SingularFull.ToLower())}.",
				m_lds,
				m_funcGetElementsToAdd());
			if (frm.ShowDialog() != DialogResult.OK)
				return;

			// If the add callback throws, the error is shown and the list is neither reloaded nor
			// marked dirty.
			try
			{
				m_acAddElement((Element)frm.Data_Item);
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException(frm.Text, $"The selected {m_ityn.SingularFull.ToLower()} could not be added{(m_itynRole == null ? "" : " as " + m_itynRole.SingularFull.ToLower())}.", ex);
				return;
			}

			ShowData();
			RaiseElementChanged((Element)frm.Data_Item, ElementChangeEventArgs.ChangeUpdateLevel.All);

			m_lds.IsDirty = true;
		}

		private void DoRemove()
		{
			var elements = GetSelectedElements();

			try
			{
				// ToList takes the whole selection before the first removal callback runs; an
				// exception stops the loop at that element and skips the refresh below.
				elements.ToList().ForEach(e => m_acRemoveElement(e));
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException("Remove " + ItemTypeName.SingularFull, "The " + (m_itynRole == null ? "" : m_itynRole.SingularFull.ToLower() + " ") + m_ityn.SingularFull.ToLower() + " could not be removed.", ex);
				return;
			}

			ShowData();
			// The first removed element is reported as the change; the button is enabled only with
			// a selection, so the list is not empty here.
			RaiseElementChanged(elements.First(), ElementChangeEventArgs.ChangeUpdateLevel.All);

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
			// OwnedElementListEditorAR
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "ElementListEditorAR";
			Size = new Size(350, 250);
			ResumeLayout(false);
		}

		#endregion
	}
}
