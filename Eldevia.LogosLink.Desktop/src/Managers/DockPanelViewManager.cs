/*
 * Base class for managers that link a dock panel to a check item. It maps a true or false
 * visibility onto the panel's DockVisibility, and it tells the check item to refresh whenever
 * visibility changes.
 */
using Eldevia.LogosLink.Desktop.Settings;
using DevExpress.XtraBars.Docking;

namespace Eldevia.LogosLink.Desktop.Managers
{
	internal abstract class DockPanelViewManager
	{
		protected readonly DatasetOptions m_dsop;
		protected readonly DockPanel m_dopa;
		private readonly CheckItemManager m_chkiman;

		internal DockPanelViewManager(DatasetOptions dsop, DockPanel dopa, CheckItemManager chkiman)
		{
			m_dsop = dsop;
			m_dopa = dopa;
			m_chkiman = chkiman;
		}

		internal virtual bool IsVisible
		{
			get
			{
				// Only the Visible state counts as visible; any other dock state reads as false.
				return m_dopa.Visibility == DockVisibility.Visible;
			}

			set
			{
				m_dopa.Visibility = value ? DockVisibility.Visible : DockVisibility.Hidden;
				// Refreshing here keeps the check item matched to the panel, whoever changed the
				// visibility.
				m_chkiman.RefreshUI();
			}
		}

		internal abstract void Show();
	}
}
