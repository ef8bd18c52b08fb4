/*
 * Shows a merge target in a read-only box and lets the user edit which items will be merged into
 * it, chosen from a given pool of candidates. SetUp must run before the dialog is shown; it titles
 * the form from the item type and loads the source editor. OK closes the dialog only when the
 * source list validates, and the caller then reads Data_SourceItems.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs
{
	/// <summary>
	/// Merges a (single) target item with (one or more) source items (into the target item)
	/// </summary>
	internal partial class DlgMergeItems : Form
	{
		private LoadedDataset m_lds;
		private IEnumerable<Item> m_itsAll;

		public DlgMergeItems()
		{
			InitializeComponent();
		}

		internal void SetUp(LoadedDataset lds, ItemTypeName ittyn, IEnumerable<Item> itsAll, IEnumerable<Item> itsSource, Func<Item, string> funcGetText, Item itTarget)
		{
			m_lds = lds;
			m_itsAll = itsAll;
			this.Text = $"Merge {ittyn.PluralFull}";
			itledSources.AddColumn("Text", 120, funcGetText, null, true);

			this.ShowData(ittyn, itsSource, itTarget);
		}
		
		internal IEnumerable<Item> Data_SourceItems
		{
			get { return itledSources.GetItems<Item>(); }
		}

		private void ShowData(ItemTypeName ittyn, IEnumerable<Item> itsSource, Item itTarget)
		{
			// Elements get the detailed display form; other items get the generic one.
			txTargetItem.Text = itTarget is Element el ? UiUtils.ElementToDisplay(el, true, true, true) : UiUtils.ItemToDisplay(itTarget);
			itledSources.SetUp(m_lds, ittyn, m_itsAll, itsSource);
		}

		private bool ValidateData()
		{
			if (!itledSources.ValidateItemList("Sources", false)) return false;
			return true;
		}
		#region Buttons

		private void buOk_Click(object sender, EventArgs e)
		{
			if (!this.ValidateData()) return;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		#endregion
	}
}
