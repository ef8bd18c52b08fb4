/*
 * Manages the bookmarks dock panel. Its visibility is stored in the dataset options'
 * ShowBookmarks, and Show reloads the editor and writes the bookmark count into the panel caption.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Settings;
using DevExpress.XtraBars.Docking;

namespace Eldevia.LogosLink.Desktop.Managers
{
	internal class BookmarksViewManager : DockPanelViewManager
	{
		private readonly BookmarksEditor m_bmked;

		public BookmarksViewManager(DatasetOptions dsop, DockPanel dopa, CheckItemManager chkiman, BookmarksEditor bmed) :
			base(dsop, dopa, chkiman)
		{
			m_bmked = bmed;
			// Assigning through the property also writes the value back to the options and
			// refreshes the bound check item.
			IsVisible = m_dsop.ShowBookmarks;
		}

		internal override bool IsVisible
		{
			get
			{
				return base.IsVisible;
			}

			set
			{
				m_dsop.ShowBookmarks = value;
				base.IsVisible = value;
			}
		}

		internal override void Show()
		{
			if (!IsVisible)
			{
				return;
			}
			m_bmked.Reload();
			// With no bookmarks the caption has no count; with, say, 3 it becomes "Bookmarks ("
			// plus the formatted count plus ")".
			if (m_bmked.BookmarkCount == 0)
			{
				m_dopa.Text = "Bookmarks";
			}
			else
			{
				m_dopa.Text = "Bookmarks (" + DataConversion.Int32ToTextCount(m_bmked.BookmarkCount) + ")";
			}
		}
	}
}
