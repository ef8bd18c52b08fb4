/*
 * Lets the user pick one option list and add, edit, merge or delete its items, with a column
 * showing how many elements use each item. Every change goes through a child dialog, writes to the
 * item or list, sets the loaded dataset's dirty flag and then calls ShowItems, which rebuilds the
 * list view and restores the selection. RefreshUI enables the toolbar buttons from the current
 * selection and runs after every rebuild and every selection change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Dialogs
{
	/// <summary>
	/// Manages the items in the option lists
	/// </summary>
	internal partial class DlgManageOptionItemsOfLists : Form
	{
		/// <summary>
		/// Dataset given to SetUp; each successful add, edit, merge or delete sets its IsDirty
		/// flag.
		/// </summary>
		private LoadedDataset m_lds;

		public DlgManageOptionItemsOfLists()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Call before showing the dialog, since the click handlers use m_lds and the list view
		/// needs the entity and column setup made here; the picker starts on the first of opls, or
		/// on none if opls is empty.
		/// </summary>
		internal void SetUp(LoadedDataset lds, IEnumerable<OptionList> opls)
		{
			m_lds = lds;

			lvItems.PrepareForEntities<OptionItem>(opi => opi.Id.ToString());
			lvItems.SetColumnDetails<OptionItem>(chName, opi => opi.Name);
			// The Count text is the number of elements holding this item, formatted by
			// Int32ToTextCount; the second function supplies the plain number.
			lvItems.SetColumnDetails<OptionItem>(chCount, opi => DataConversion.Int32ToTextCount(opi.GetElementsWithThisValue().Count()), opi => opi.GetElementsWithThisValue().Count(), true);

			itpkOptionList.SetUp(lds, false, opls, opls.FirstOrDefault());
		}

		private OptionList GetSelectedOptionList()
		{
			return (OptionList)itpkOptionList.SelectedItem;
		}
		
		private IEnumerable<OptionItem> GetSelectedOptionItems()
		{
			return lvItems.GetSelectedEntities<OptionItem>();
		}
		
		private void SetSelectedOptionItems(IEnumerable<OptionItem> opis)
		{
			lvItems.SetSelectedEntities(opis);
		}
		
		private void ShowItems()
		{
			var opl = GetSelectedOptionList();
			var opisSelected = GetSelectedOptionItems();//Save the selection of the items because it will be destroyed while adding the items to the list.
			lvItems.BeginUpdate();
			lvItems.ClearEntities();
			lvItems.AddEntities(UiUtils.SortItems(opl.Items));
			lvItems.EndUpdate();
			SetSelectedOptionItems(opisSelected);
			
			RefreshUI();
		}

		private void RefreshUI()
		{
			var opisSelected = GetSelectedOptionItems();
			// Edit needs exactly one selected item because tsbuEdit_Click takes only the first;
			// Merge and Delete need at least one.
			tsbuEdit.Enabled = opisSelected.Count() == 1;
			tsbuMerge.Enabled = opisSelected.Any();
			tsbuDelete.Enabled = opisSelected.Any();
		}

		private void itpkOptionList_EditValueChanged(object sender, EventArgs e)
		{
			this.ShowItems();
		}

		private void tsbuAddNew_Click(object sender, EventArgs e)
		{
			var opl = GetSelectedOptionList();
			var dlg = new Dialogs.DlgOptionItem();
			dlg.SetUp(DialogMode.AddNew, opl, null);
			if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

			OptionItem opiAdded;
			try { opiAdded = opl.AddNewItem(dlg.Data_Name); opiAdded.Description = dlg.Data_Description; }
			catch (Exception ex) { CommonDialogs.ShowDlgException(dlg.Text, $"The option item could not be added.", ex); return; }
			// Reached only when the add did not throw, so a failed add leaves the dirty flag
			// alone.
			this.m_lds.IsDirty = true;
			this.ShowItems();
			// Set after ShowItems, which would otherwise restore the selection from before the
			// add.
			this.SetSelectedOptionItems(new[] { opiAdded });
		}

		private void tsbuEdit_Click(object sender, EventArgs e)
		{
			var opl = GetSelectedOptionList();
			var opi = GetSelectedOptionItems().ElementAt(0);
			var dlg = new Dialogs.DlgOptionItem();
			dlg.SetUp(DialogMode.Edit, opl, opi);
			if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
			try
			{
				opi.Name = dlg.Data_Name; opi.Description = dlg.Data_Description;
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException(dlg.Text, $"The option item could not be modified.", ex);
				return;
			}
			this.m_lds.IsDirty = true;
			this.ShowItems();
		}

		private void tsbuMerge_Click(object sender, EventArgs e)
		{
			var opl = GetSelectedOptionList();
			var opisSelected = GetSelectedOptionItems().ToList();
			// The last selected item becomes the target and the others the preselected sources:
			// selecting A, B and C gives sources A and B and target C, while a single selected
			// item gives no preselected sources.
			var optsSource = opisSelected.Count <= 1 ? Array.Empty<OptionItem>() : opisSelected.SkipLast(1);
			var opiTarget = opisSelected.Last();
			var dlg = new DlgMergeItems();
			// Every item of the list except the target is offered as a candidate source.
			dlg.SetUp(m_lds, UiUtils.CommonItemTypeToDisplay(opiTarget),
				opl.Items.Where(opi => opi != opiTarget), optsSource,
				opi => UiUtils.OptionItemToDisplay((OptionItem)opi),
				opiTarget);

			if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

			try
			{
				// Merges the sources left in the dialog, which may differ from the preselection.
				opiTarget.Merge(dlg.Data_SourceItems.Cast<OptionItem>());
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException("Merge Option Items", $"The option items could not be merged.", ex);
				return;
			}
			this.m_lds.IsDirty = true;
			this.ShowItems();
		}

		private void tsbuDelete_Click(object sender, EventArgs e)
		{
			var opis = this.GetSelectedOptionItems();
			// Names the item when one is selected; otherwise states how many will be deleted.
			var text = opis.Count() == 1 ? $"option item '{UiUtils.ItemToDisplay(opis.ElementAt(0))}'" : $"{DataConversion.Int32ToTextCount(opis.Count())} option items";
			if (!CommonDialogs.GetDlgConfirmation("Delete Option Items", $"You are about to delete {text}.\nAre you sure?")) return;

			// A throwing Delete stops the loop, and items deleted before it stay deleted. The
			// dataset is still marked dirty and the list refreshed afterwards.
			try { opis.ToList().ForEach(opi => opi.Delete()); }
			catch (Exception ex) { CommonDialogs.ShowDlgException("Delete Option Items", $"Some option items could not be deleted.", ex); }
			this.m_lds.IsDirty = true;
			this.ShowItems();
		}
		
		private void lvItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.RefreshUI();
		}
		
		private void lvItems_DoubleClick(object sender, EventArgs e)
		{
			// Sends a double-click to the Edit button's click, so it opens the same dialog as the
			// toolbar.
			tsbuEdit.PerformClick();
		}
	}
}
