/*
 * Shows the open page: two browse buttons and a gallery of recent paths, either in one "All" group
 * or in one group per dataset kind. SetUp assigns button images, restores the grouping choice from
 * app settings, hides the shared-browse controls and fills the gallery. Toggling the checkbox
 * saves the choice and rebuilds the gallery. Each click handler raises OperationTriggered before
 * acting.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Pages;

internal partial class PageDatasetOpen : PageDatasetOperation
{
	private readonly BetterImageList m_bimglsMain;

	public PageDatasetOpen()
	{
		InitializeComponent();

		// Registers the button icons under the keys SetUp assigns; ProcessDpiScaling rescales this
		// wrapper.
		m_bimglsMain = new BetterImageList(imglsMain);
		m_bimglsMain.AddImage("Open32", Resources.Open32);
		m_bimglsMain.AddImage("OpenSharedCorpus32", Resources.OpenSharedCorpus32);
	}

	internal void SetUp()
	{
		buOpen.ImageKey = "Open32";
		buOpenShared.ImageKey = "OpenSharedCorpus32";
		// If this changes the value, CheckedChanged already runs ShowData, so the gallery may be
		// built twice; ShowData clears first.
		chkShowRecentPathsInGroups.Checked = ServiceFacade.AppSettings.Settings.ShowRecentFilesInGroups;
		buOpenShared.Visible = false;
		label14.Visible = false;
		label15.Visible = false;

		ShowData();
	}

	internal override void ProcessDpiScaling(DpiScaler dpisc)
	{
		base.ProcessDpiScaling(dpisc);

		dpisc.ScaleImageList(m_bimglsMain);
	}

	private void ShowData()
	{
		// Clearing first makes every rebuild replace the groups instead of appending to them.
		galRecentPaths.Gallery.Groups.Clear();

		if (chkShowRecentPathsInGroups.Checked)
		{
			LoadRecentPathsGrouped();
		}
		else
		{
			LoadRecentPathsUngrouped();
		}
	}

	private void LoadRecentPathsUngrouped()
	{
		GalleryItemGroup galitmgroAll = new() { Caption = "All" };
		galRecentPaths.Gallery.Groups.Add(galitmgroAll);

		foreach (RecentPath rpa in ServiceFacade.RecentPathManager.RecentPaths)
		{
			GalleryItem galitmRecentPath = CreateGalleryItem(rpa);
			galitmgroAll.Items.Add(galitmRecentPath);
		}
	}

	private void LoadRecentPathsGrouped()
	{
		Dictionary<DatasetKind, GalleryItemGroup> dicGroups = new();

		// Unknown gets no group; the others follow the order of their values.
		Enum.GetValues<DatasetKind>()
			.Where(dsk => dsk != DatasetKind.Unknown)
			.ForEach(dsk =>
			{
				GalleryItemGroup galitmgroDatasetKind =
					new() { Caption = BetterEnums.DatasetKindEnum.AllItems[dsk].Text };
				galRecentPaths.Gallery.Groups.Add(galitmgroDatasetKind);
				dicGroups.Add(dsk, galitmgroDatasetKind);
			});


		foreach (RecentPath rpa in ServiceFacade.RecentPathManager.RecentPaths)
		{
			// The dictionary indexer below throws for any kind without a group, so this must
			// return one of the kinds added above.
			DatasetKind dsk = UiUtils.GetDatasetKindFromFilename(rpa.Path);
			GalleryItem galitmRecentPath = CreateGalleryItem(rpa);
			dicGroups[dsk].Items.Add(galitmRecentPath);
		}
	}

	private static GalleryItem CreateGalleryItem(RecentPath rpa)
	{
		// The caption is the entry's tag, the description puts the path above its last access
		// text, and the item Tag keeps the path for the click handler.
		string strPathName = rpa.Tag;
		string strPathAndLastAccessTime = $"{rpa.Path}{Environment.NewLine}{DataConversion.DateTimeToLast(rpa.LastAccessTime)}";

		GalleryItem galitmRecentPath
			= new(UiUtils.GetDatasetImage32FromFilename(rpa.Path), strPathName, strPathAndLastAccessTime) { Tag = rpa.Path };
		return galitmRecentPath;
	}

	private void buOpen_Click(object sender, EventArgs e)
	{
		RaiseOperationTriggered();
		ServiceFacade.DoOpen();
	}

	private void buOpenShared_Click(object sender, EventArgs e)
	{
		RaiseOperationTriggered();
	}

	private void chkShowRecentPathsInGroups_CheckedChanged(object sender, EventArgs e)
	{
		ServiceFacade.AppSettings.Settings.ShowRecentFilesInGroups = chkShowRecentPathsInGroups.Checked;
		ShowData();
	}

	private void galRecentPaths_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
	{
		RaiseOperationTriggered();

		// Reads back the path CreateGalleryItem stored in the item's Tag.
		string strPathname = (string)e.Item.Tag;
		WndDataset? wndDataset = ServiceFacade.OpenDatasetWindow(strPathname);
		if (wndDataset != null)
		{
			ServiceFacade.RecentPathManager.AddPath(strPathname, wndDataset.LoadedDataset!.Dataset.Name);
		}
		else
		{
			// A null window means opening failed; the user decides whether the entry is dropped.
			if (CommonDialogs.GetDlgConfirmation
				("Open Recent",
				$"The file '{strPathname}' could not be opened.\nWould you like to remove it from the list?"))
			{
				ServiceFacade.RecentPathManager.RemovePath(strPathname);
			}
		}
	}
}
