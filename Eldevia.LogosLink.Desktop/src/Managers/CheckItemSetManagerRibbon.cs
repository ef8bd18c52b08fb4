/*
 * Makes a popup menu's check items behave like radio options for an enum value. Each item maps to
 * one value, the getter decides which items show as checked, and checking an item passes its value
 * to the setter. The menu is refreshed every time it pops up.
 */
using DevExpress.XtraBars;
using Eldevia.Basics.DataProcessing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Eldevia.LogosLink.Desktop.Managers
{
	internal class CheckItemSetManagerRibbon<T> where T : Enum
	{
		private readonly PopupMenu m_pmu;
		private readonly Func<T> m_funcGetValue;
		private readonly Action<T> m_acSetValue;
		private readonly Dictionary<BarCheckItem, T> m_dicMappings;
		private bool m_bIsUpdating;

		internal CheckItemSetManagerRibbon(PopupMenu pmu, Func<T> funcGetValue, Action<T> acSetValue, 
			params (BarCheckItem barchk, T value)[] tusMappings)
		{
			m_pmu = pmu;
			m_funcGetValue = funcGetValue;
			m_acSetValue = acSetValue;
			// With no explicit mappings, each check item in the menu is mapped by its Tag, which
			// must hold a T; items of other types are ignored.
			if (tusMappings.Length > 0)
			{
				m_dicMappings = tusMappings.ToDictionary(tu => tu.Item1, tu => tu.Item2);
			}
			else
			{
				m_dicMappings = m_pmu.ItemLinks.Select(bil => bil.Item).OfType<BarCheckItem>().ToDictionary(bchk => bchk, bchk => (T)bchk.Tag);
			}
			m_pmu.BeforePopup += pmu_BeforePopup;
			m_dicMappings.Keys.ForEach(bchk => bchk.CheckedChanged += bchk_CheckedChanged);
			RefreshUI();
		}
		
		internal void RefreshUI()
		{
			m_bIsUpdating = true;
			foreach (var kvp in m_dicMappings)
			{
				// Every item whose mapped value equals the current value is checked, and all the
				// others are unchecked.
				kvp.Key.Checked = m_funcGetValue().Equals(kvp.Value);
			}
			m_bIsUpdating = false;
		}

		private void pmu_BeforePopup(object? sender, CancelEventArgs e)
		{
			RefreshUI();
		}

		private void bchk_CheckedChanged(object? sender, ItemClickEventArgs e)
		{
			var bchk = (BarCheckItem)sender!;
			// Unchecking also raises this event, so only the newly checked item acts. For example,
			// checking B while A was current sets B, and the refresh then unchecks A inside the
			// guard.
			if (m_bIsUpdating || !bchk.Checked)
			{
				return;
			}
			m_acSetValue(m_dicMappings[bchk]);
			RefreshUI();
		}
	}
}
