using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Eldevia.Selsaria.ModelDesigner.Controls {
	/// <summary>
	/// A better CheckedListBox.
	/// </summary>
	internal partial class BetterCheckedListBox : CheckedListBox {
		#region Private fields
		/// <summary>
		/// Holds indices of locked items, keyed by position, so the entries do not follow items
		/// that are inserted or removed.
		/// </summary>
		private List<int> m_isDisabled;
		#endregion

		#region Constructors & initializers
		public BetterCheckedListBox() {
			InitializeComponent();

			m_isDisabled = new List<int>();
		}
		#endregion

		#region Public functions
		/// <summary>
		/// Sets the disabled/enabled state of the item at the specified index.
		/// </summary>
		/// <param name="iIndex">index of the item to be changed</param>
		/// <param name="bEnabled">enabled/disabled state to set for the item</param>
		public void SetItemEnabledState(int iIndex, bool bEnabled) {
			if (bEnabled) {
				EnableItem(iIndex);
			} else {
				DisableItem(iIndex);
			}
		}
		/// <summary>
		/// Indicates whether the item at the specified index is enabled
		/// </summary>
		/// <param name="iIndex">the index of the item in question</param>
		/// <returns>whether the item is enabled</returns>
		public bool GetItemEnabledState(int iIndex) {
			return !m_isDisabled.Contains(iIndex);
		}
		/// <summary>
		/// Forces the specified check state for the item at the specified index.
		/// </summary>
		/// <param name="iIndex">index of the item to be changed</param>
		/// <param name="bChecked">check state to set for the item</param>
		public void SetItemCheckedForce(int iIndex, bool bChecked) {
			// A locked item rejects check changes, so it is unlocked for the change and then given
			// back its earlier state.
			bool bEnabled = GetItemEnabledState(iIndex);
			SetItemEnabledState(iIndex, true);
			SetItemChecked(iIndex, bChecked);
			SetItemEnabledState(iIndex, bEnabled);
		}
		#endregion

		#region Private functions
		/// <summary>
		/// Enables the item at the specified index
		/// </summary>
		/// <param name="iIndex">index of the item to be enabled</param>
		private void EnableItem(int iIndex) {
			if (m_isDisabled.Contains(iIndex)) {
				m_isDisabled.Remove(iIndex);
			}
		}
		/// <summary>
		/// Disables the item at the specified index
		/// </summary>
		/// <param name="iIndex">index of the item to be disabled</param>
		private void DisableItem(int iIndex) {
			if (!m_isDisabled.Contains(iIndex)) {
				m_isDisabled.Add(iIndex);
			}
		}
		#endregion

		#region Protected functions
		protected override void OnDrawItem(DrawItemEventArgs e) {
			base.OnDrawItem(e);

			// if the item is disabled, draw a disabled checkbox over the normal one
			if (m_isDisabled.Contains(e.Index)) {
				Size szGlyph = CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.MixedNormal);
				// The same value is used as left margin and top offset, centring the glyph
				// vertically in a square area at the row's left edge.
				int x = (e.Bounds.Height - szGlyph.Height) / 2;
				// The disabled glyph is painted over the one the base class already drew, showing
				// the current check state.
				CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(x, e.Bounds.Top + x), GetItemChecked(e.Index) ? CheckBoxState.CheckedDisabled : CheckBoxState.UncheckedDisabled);
			}
		}
		protected override void OnItemCheck(ItemCheckEventArgs e) {
			// if the item is disabled, reset the new check state to the current
			if (m_isDisabled.Contains(e.Index)) {
				// Restoring the current value cancels every check change to a locked item, whether
				// by mouse, keyboard or SetItemChecked. It is done before base raises ItemCheck, so
				// subscribers see the state that the item keeps.
				e.NewValue = e.CurrentValue;
			}

			base.OnItemCheck(e);
		}
		#endregion
	}
}
