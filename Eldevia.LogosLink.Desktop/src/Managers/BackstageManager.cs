/*
 * Connects a DevExpress backstage view to a dataset window. The constructor subscribes to the
 * backstage's showing and tab-change events and attaches click handlers to buttons found by their
 * tags. When the backstage opens, or a tab is selected while it is visible, that tab's content is
 * cleared and refilled with a page chosen by the tab's tag. The page is docked to fill and scaled
 * to the window's DPI. Most button handlers close the backstage and then run a save, settings or
 * shell action. The Properties, Sharing, Import and Export pages are taken from the window cast to
 * WndDataset.
 */
using DevExpress.XtraBars.Ribbon;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Properties;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Managers
{
	/// <summary>
	/// The dataset argument may be omitted, but the Save, Save All and Save As handlers read it
	/// when their buttons are clicked.
	/// </summary>
	internal class BackstageManager<T> where T : LoadedDataset
	{
		private readonly WndBase m_wnd;
		private readonly BackstageViewControl m_bvc;
		private readonly T m_lds;

		internal BackstageManager(WndBase wnd, BackstageViewControl bvc, T lds = default)
		{
			m_wnd = wnd;
			m_bvc = bvc;
			m_lds = lds;
			m_bvc.Showing += m_bvc_Showing;
			m_bvc.SelectedTabChanged += m_bvc_SelectedTabChanged;
			MaySetHandler_ItemClick("Save", m_bvbuSave_ItemClick);
			MaySetHandler_ItemClick("SaveAll", m_bvbuSaveAll_ItemClick);
			MaySetHandler_ItemClick("SaveAs", m_bvbuSaveAs_ItemClick);
			MaySetHandler_ItemClick("Close", m_bvbuClose_ItemClick);
			MaySetHandler_ItemClick("Settings", m_bvbuSettings_ItemClick);
			MaySetHandler_ItemClick("Registration", m_bvbuRegistration_ItemClick);
			MaySetHandler_ItemClick("Feedback", m_bvbuFeedback_ItemClick);
		}

		/// <summary>
		/// Matches on the text of each item's Tag, so a tag of any type matches by its ToString
		/// value; returns null when no button carries the tag.
		/// </summary>
		private BackstageViewButtonItem? FindButtonItem(string strTag)
		{
			return m_bvc.Items.OfType<BackstageViewButtonItem>().FirstOrDefault(bvbu => bvbu.Tag.ToString() == strTag);
		}

		private BackstageViewTabItem? FindTabItem(string strTag)
		{
			return m_bvc.Items.OfType<BackstageViewTabItem>().FirstOrDefault(bvt => bvt.Tag.ToString() == strTag);
		}

		/// <summary>
		/// A backstage without a given button simply lacks that action, because a missing tag is
		/// skipped instead of raising an error.
		/// </summary>
		private void MaySetHandler_ItemClick(string strTag, BackstageViewItemEventHandler bvieh)
		{
			var bvbu = FindButtonItem(strTag);
			if (bvbu != null)
			{
				bvbu.ItemClick += bvieh;
			}
		}

		/// <summary>
		/// Tabs whose tag is not listed here keep whatever content they already have.
		/// </summary>
		private void SetUpSelectedBackstageTab(BackstageViewTabItem bvt)
		{
			switch (bvt.Tag.ToString())
			{
				case "Properties":
					SetUpBackstageTab_Properties();
					break;

				case "New":
					SetUpBackstageTab_New();
					break;

				case "Open":
					SetUpBackstageTab_Open();
					break;

				case "Sharing":
					SetUpBackstageTab_Sharing();
					break;

				case "Import":
					SetUpBackstageTab_Import();
					break;

				case "Export":
					SetUpBackstageTab_Export();
					break;
			}
		}

		private void SetUpBackstageTab_Properties()
		{
			var tab = FindTabItem("Properties")!;
			// Clearing first means reopening the backstage replaces the page instead of stacking a
			// second one on top of it.
			tab.ContentControl.Controls.Clear();
			var pag = ((WndDataset)m_wnd).GetPageDatasetProperties();
			pag.Dock = DockStyle.Fill;
			var dsc = new DpiScaler(0, m_wnd.DeviceDpi);
			pag.ProcessDpiScaling(dsc);
			tab.ContentControl.Controls.Add(pag);
		}

		private void SetUpBackstageTab_New()
		{
			var tab = FindTabItem("New")!;
			tab.ContentControl.Controls.Clear();
			// Unlike Properties, Sharing, Import and Export, the New and Open pages are built
			// fresh on every setup, so their handlers belong only to that instance.
			var pag = new PageDatasetNew();
			pag.SetUp();
			// Once the page reports that it has run its operation, the backstage is dismissed so
			// the user returns to the window.
			pag.OperationTriggered +=
				(_, _) =>
				{
					m_bvc.Close();
				};
			pag.Dock = DockStyle.Fill;
			var dsc = new DpiScaler(0, m_wnd.DeviceDpi);
			pag.ProcessDpiScaling(dsc);
			tab.ContentControl.Controls.Add(pag);
		}

		private void SetUpBackstageTab_Open()
		{
			var tab = FindTabItem("Open")!;
			tab.ContentControl.Controls.Clear();
			var pag = new PageDatasetOpen();
			pag.SetUp();
			pag.OperationTriggered +=
				(_, _) =>
				{
					m_bvc.Close();
					// NOTE: DevExpress strangely has problems with closing the BackstageViewControl, 
					// causing the control box buttons to remain blocked. Hence, try to force processing 
					// pending messages. 
					Application.DoEvents();
				};
			pag.Dock = DockStyle.Fill;
			var dsc = new DpiScaler(0, m_wnd.DeviceDpi);
			pag.ProcessDpiScaling(dsc);
			tab.ContentControl.Controls.Add(pag);
		}

		private void SetUpBackstageTab_Sharing()
		{
			var tab = FindTabItem("Sharing")!;
			tab.ContentControl.Controls.Clear();
			var pag = ((WndDataset)m_wnd).GetPageDatasetSharing();
			pag.Dock = DockStyle.Fill;
			var dsc = new DpiScaler(0, m_wnd.DeviceDpi);
			pag.ProcessDpiScaling(dsc);
			tab.ContentControl.Controls.Add(pag);
		}

		private void SetUpBackstageTab_Import()
		{
			var tab = FindTabItem("Import")!;
			tab.ContentControl.Controls.Clear();
			var pag = ((WndDataset)m_wnd).GetPageDatasetImport();
			pag.Dock = DockStyle.Fill;
			var dsc = new DpiScaler(0, m_wnd.DeviceDpi);
			pag.ProcessDpiScaling(dsc);
			tab.ContentControl.Controls.Add(pag);
		}

		private void SetUpBackstageTab_Export()
		{
			var tab = FindTabItem("Export")!;
			tab.ContentControl.Controls.Clear();
			var pag = ((WndDataset)m_wnd).GetPageDatasetExport();
			pag.Dock = DockStyle.Fill;
			var dsc = new DpiScaler(0, m_wnd.DeviceDpi);
			pag.ProcessDpiScaling(dsc);
			tab.ContentControl.Controls.Add(pag);
		}

		/// <summary>
		/// The tab-change handler ignores events while the backstage is hidden, so the tab that is
		/// already selected when it opens is built here.
		/// </summary>
		private void m_bvc_Showing(object? sender, EventArgs e)
		{
			SetUpSelectedBackstageTab(m_bvc.SelectedTab);
		}

		private void m_bvc_SelectedTabChanged(object? sender, BackstageViewItemEventArgs e)
		{
			var bvt = (BackstageViewTabItem)e.Item;
			// Skips changes made while hidden, because Showing covers those, and skips events
			// whose item is not the selected tab.
			if (m_bvc.Visible && bvt.Selected)
			{
				SetUpSelectedBackstageTab(bvt);
			}
		}

		private void m_bvbuSave_ItemClick(object? sender, BackstageViewItemEventArgs e)
		{
			// The backstage is closed before the save check, so it stays closed even when the save
			// is refused.
			m_bvc.Close();
			if (!m_lds.DatasetWindow!.CheckCanSave())
			{
				return;
			}
			ServiceFacade.DoSaveDataset(m_lds);
		}

		private void m_bvbuSaveAll_ItemClick(object? sender, BackstageViewItemEventArgs e)
		{
			m_bvc.Close();
			// Only this dataset's window is asked whether saving is allowed, yet every dataset is
			// then saved.
			if (!m_lds.DatasetWindow!.CheckCanSave())
			{
				return;
			}
			ServiceFacade.DoSaveAllDatasets();
		}

		private void m_bvbuSaveAs_ItemClick(object? sender, BackstageViewItemEventArgs e)
		{
			m_bvc.Close();
			ServiceFacade.DoSaveDatasetAs(m_lds);
		}

		/// <summary>
		/// Marks the window as soft-closing before closing it, so the window's own closing code can
		/// see the flag; the backstage is not closed separately here.
		/// </summary>
		private void m_bvbuClose_ItemClick(object? sender, BackstageViewItemEventArgs e)
		{
			m_wnd.IsSoftClose = true;
			m_wnd.Close();
		}

#pragma warning disable IDE0060
		private void m_bvbuSettings_ItemClick(object? sender, BackstageViewItemEventArgs e)
#pragma warning restore IDE0060
		{
			m_bvc.Close();
			ServiceFacade.DoSettings(false);
		}

#pragma warning disable IDE0060
		private void m_bvbuRegistration_ItemClick(object? sender, BackstageViewItemEventArgs e)
#pragma warning restore IDE0060
		{
			m_bvc.Close();
			WindowsShell.ExploreToURL(Resources.URL_Registration);
		}

#pragma warning disable IDE0060
		private void m_bvbuFeedback_ItemClick(object? sender, BackstageViewItemEventArgs e)
#pragma warning restore IDE0060
		{
			m_bvc.Close();
			WindowsShell.ExploreToURL(Resources.URL_Feedback);
		}
	}
}
