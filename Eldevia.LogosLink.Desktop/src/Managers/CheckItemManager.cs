/*
 * Binds a ribbon check item to a boolean getter and setter. A user toggle is passed to the setter,
 * and the item is then reset from the getter.
 */
using DevExpress.XtraBars;
using System;

namespace Eldevia.LogosLink.Desktop.Managers
{
	internal class CheckItemManager
	{
		private readonly BarCheckItem m_bchk;
		private readonly Func<bool> m_funcGetValue;
		private readonly Action<bool> m_acSetValue;
		/// <summary>
		/// Set while the code itself changes Checked, so the CheckedChanged event it raises is not
		/// sent back to the setter.
		/// </summary>
		private bool m_bIsUpdating;

		internal CheckItemManager(BarCheckItem bchk, Func<bool> funcGetValue, Action<bool> acSetValue)
		{
			m_bchk = bchk;
			m_funcGetValue = funcGetValue;
			m_acSetValue = acSetValue;
			m_bchk.CheckedChanged += bchk_CheckedChanged;
			RefreshUI();
		}

		internal void RefreshUI()
		{
			m_bIsUpdating = true;
			m_bchk.Checked = m_funcGetValue();
			m_bIsUpdating = false;
		}

		private void bchk_CheckedChanged(object? sender, ItemClickEventArgs e)
		{
			if (m_bIsUpdating)
			{
				return;
			}
			m_acSetValue(m_bchk.Checked);
			// Reading the value back shows what the setter actually kept, which may differ from
			// the state the user clicked.
			RefreshUI();
		}
	}
}
