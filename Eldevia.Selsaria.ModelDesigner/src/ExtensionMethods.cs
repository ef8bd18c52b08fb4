/*
 * Two small extension helpers: ForEach runs an action on each element of a sequence in enumeration
 * order, and SetAllItems checks or unchecks every item of a CheckedListBox by index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    internal static class ExtensionMethods
    {
        internal static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T element in source)
                action(element);
        }

        internal static void SetAllItems(this CheckedListBox chklb, bool bChecked)
        {
            for (int i = 0; i < chklb.Items.Count; i++)
                chklb.SetItemChecked(i, bChecked);
        }
    }
}
