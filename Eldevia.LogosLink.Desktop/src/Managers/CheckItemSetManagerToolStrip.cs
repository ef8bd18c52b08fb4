/*
 * Binds the menu items of a ToolStrip drop-down button to an enum value, like radio options. Each
 * item stands for one value, the getter decides which items are checked, and checking an item
 * sends its value to the setter. The checks are refreshed whenever the drop-down opens.
 */
using Eldevia.Basics.DataProcessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Managers
{
	internal class CheckItemSetManagerToolStrip<T> where T : Enum
	{
		private readonly ToolStripDropDownButton m_tsddbu;
		private readonly Func<T> m_funcGetValue;
		private readonly Action<T> m_acSetValue;
		private readonly Dictionary<ToolStripMenuItem, T> m_dicMappings;
		private bool m_bIsUpdating;

		internal CheckItemSetManagerToolStrip(ToolStripDropDownButton tsddbu, Func<T> funcGetValue, Action<T> acSetValue,
			params (ToolStripMenuItem tsmi, T value)[] tusMappings)
		{
			m_tsddbu = tsddbu;
			m_funcGetValue = funcGetValue;
			m_acSetValue = acSetValue;
			// Explicit pairs take priority; otherwise each ToolStripMenuItem directly under the
			// button is mapped by casting its Tag to T, so those tags must hold enum values.
			if (tusMappings.Length > 0)
			{
				m_dicMappings = tusMappings.ToDictionary(tu => tu.Item1, tu => tu.Item2);
			}
			else
			{
				m_dicMappings = m_tsddbu.DropDownItems.OfType<ToolStripMenuItem>().ToDictionary(tsmi => tsmi, tsmi => (T)tsmi.Tag);
			}
			m_tsddbu.DropDownOpening += tsddbu_DropDownOpening;
			m_dicMappings.Keys.ForEach(tsmi => tsmi.CheckedChanged += tsmi_CheckedChanged);
			RefreshUI();
		}

		internal void RefreshUI()
		{
			m_bIsUpdating = true;
			foreach (var kvp in m_dicMappings)
			{
				// The getter is called once per item; an item is checked only when its value
				// equals the current one.
				kvp.Key.Checked = m_funcGetValue().Equals(kvp.Value);
			}
			m_bIsUpdating = false;
		}

		private void tsddbu_DropDownOpening(object? sender, EventArgs e)
		{
			RefreshUI();
		}

		private void tsmi_CheckedChanged(object? sender, EventArgs e)
		{
			var tsmi = (ToolStripMenuItem)sender!;
			// The item that becomes unchecked also raises CheckedChanged; only the item that turns
			// checked is passed on. The refresh that follows unchecks the previous choice while
			// the guard is set, so no further setter calls occur.
			if (m_bIsUpdating || !tsmi.Checked)
			{
				return;
			}
			m_acSetValue(m_dicMappings[tsmi]);
			RefreshUI();
		}
	}
}
