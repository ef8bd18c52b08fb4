namespace Eldevia.Selsaria.ModelDesigner.Controls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;

	using Eldevia.Selsaria.ModellingEngine;

	/// <summary>
	/// UI for pop-up tag chooser.
	/// </summary>
	internal partial class PopUpTags : Form
	{
		IEnumerable<Tag> m_tasShown;

		/// <summary>
		/// Constructor.
		/// </summary>
		public PopUpTags(Model mo)
		{
			InitializeComponent();
			LoadTags(mo);
			AdjustHeight();
		}

		/// <summary>
		/// Retrieve what <see cref="Tag"/> objects are selected, if any.
		/// </summary>
		internal IEnumerable<Tag> SelectedTags
		{
			get
			{
				// Returned in list order, which is by name.
				return chklbTags.CheckedItems.Cast<Tag>();
			}
			set
			{
				for (int i = 0; i < chklbTags.Items.Count; ++i)
				{
					// value must not be null. Tags not in the list are ignored.
					chklbTags.SetItemChecked(i, value.Contains((Tag)chklbTags.Items[i]));
				}
			}
		}

		/// <summary>
		/// Load from the model and select as chosen, if any.
		/// </summary>
		/// <param name="mo">Model object.</param>
		private void LoadTags(Model mo)
		{
			chklbTags.Items.Clear();

			chklbTags.DisplayMember = "Name";
			// Sorted by Name, which DisplayMember shows.
			m_tasShown = from ta in mo.Tags
						 orderby ta.Name
						 select ta;
			foreach (var ta in m_tasShown)
			{
				chklbTags.Items.Add(ta);
			}
		}

		/// <summary>
		/// Auto-size. (Rough estimate; requires tweaking in the Designer to make sure path still fits resizable area.
		/// </summary>
		private void AdjustHeight()
		{
			int i = chklbTags.Items.Count;
			// An empty list gets a fixed 90 px form.
			if (i == 0)
			{
				this.Height = 90;
				return;
			}
			if (i <= 12)
			{
				// Keeps the form's chrome (Height minus list height) and sizes the list to 1.2 ×
				// its preferred height, +2.
				this.Height = Convert.ToInt32(chklbTags.PreferredHeight * 1.2) + this.Height - chklbTags.Height + 2;
				return;
			}
			// Beyond 12 items the list shows about 12 rows and scrolls. Example: 13 px items give
			// 187 px.
			this.Height = Convert.ToInt32(chklbTags.GetItemHeight(0) * 12 * 1.2) + this.Height - chklbTags.Height + 2;
		}

		private void PopUpTags_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				// KeyPreview lets the form see Enter first. Suppressing it keeps the list from
				// acting on it too.
				e.Handled = e.SuppressKeyPress = true;
				// buOK carries DialogResult.OK, so this closes the dialog with OK.
				buOK.PerformClick();
			}
		}
	}
}
