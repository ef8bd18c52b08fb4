/*
 * Manages a docked diagram editor. Each operation does nothing while the view is hidden; otherwise
 * it reloads, updates or deletes diagram elements in the editor.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls.Diagrams;
using DevExpress.XtraBars.Docking;
using System;

namespace Eldevia.LogosLink.Desktop.Managers
{
	internal class DiagramViewManager : SingularViewManager
	{
		private readonly DiagramEditor m_diaged;

		internal DiagramViewManager(bool bIsVisible, Action<bool> acSetIsVisible, DockPanel dopa, CheckItemManager chkiman,
			DiagramEditor diaged) :
			base(bIsVisible, acSetIsVisible, dopa, chkiman)
		{
			m_diaged = diaged;
		}

		internal void Reload()
		{
			if (!IsVisible)
			{
				return;
			}
			m_diaged.ReloadData();
			// After a full reload the zoom is reset to 100 percent.
			m_diaged.ZoomTo100();
		}

		internal void UpdateElement(Element e)
		{
			if (!IsVisible)
			{
				return;
			}
			// The element is marked dirty before the redraw so the redraw picks up its changes,
			// and it is selected afterwards.
			m_diaged.SetDirty(e);
			m_diaged.ShowData();
			m_diaged.SelectElement(e);
		}

		internal void DeleteElement(Element e, bool bShowData = true)
		{
			if (!IsVisible)
			{
				return;
			}
			m_diaged.DeleteElement(e);
			// Passing false skips the redraw, so several deletions can be made before the data is
			// shown once.
			if (bShowData)
			{
				m_diaged.ShowData();
			}
		}

		protected override void ShowImpl()
		{
			m_diaged.ShowData();
		}
	}
}
