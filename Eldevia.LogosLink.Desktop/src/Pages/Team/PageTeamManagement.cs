/*
 * Shows the analysts of one team as a list tab of a dataset, with toolbar buttons to add, edit,
 * merge and delete them. SetUp must run before the page is used: it stores the dataset and team,
 * builds the LoadedTeam for the merge dialog, sets up the list columns and fills the list. Every
 * editing handler works the same way: it changes the team objects, rebuilds the list with
 * ShowData, marks the owning dataset dirty and raises DataChanged. Selection changes call
 * RefreshUI, which enables or disables the buttons. Propagate only raises an event for the host to
 * handle.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Dialogs.Team;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Team;

internal class PageTeamManagement : PageDatasetTab
{
	internal const string FixedKey = "(Analysts)";
	/// <summary>
	/// Wraps the designer's imglsMain. The constructor fills it with the team images, and
	/// ProcessDpiScaling rescales it.
	/// </summary>
	private readonly BetterImageList m_bimglsMain;

	/// <summary>
	/// These three fields stay null until SetUp assigns them, so ShowData and every click handler
	/// depend on SetUp having run.
	/// </summary>
	private LoadedDataset m_ldsOwner;
	/// <summary>
	/// Built from m_tm in SetUp and used only by the merge dialog.
	/// </summary>
	private LoadedTeam m_ltm;
	private Eldevia.LogosLink.TeamEngine.Team m_tm;
	private IContainer components;
	private ToolStrip tsMain2;
	private BetterListView lvAnalysts;
	private ColumnHeader chKey;
	private ColumnHeader chIdentifier;
	private ColumnHeader chGivenName;
	private ColumnHeader chFamilyName;
	private ColumnHeader chEmail;
	private ColumnHeader chIsActive;
	private ImageList imglsMain;
	private ColumnHeader chWorkedTime;
	private ToolStripButton tsbuAddNew;
	private ToolStripButton tsbuEdit;
	private ToolStripButton tsbuDelete;
	private ToolStripButton tsbuMerge;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton tsbuPropagate;
	private ToolStripButton tsbuAddNewMyself;

	public PageTeamManagement()
	{
		InitializeComponent();
		// These widths replace the ones set in InitializeComponent, because they are assigned
		// after it runs.
		chKey.Width = UiUtils.ColumnWidth_Key;
		chIdentifier.Width = UiUtils.ColumnWidth_Identifier;
		chGivenName.Width = UiUtils.ColumnWidth_Name;
		chFamilyName.Width = UiUtils.ColumnWidth_Name;
		chEmail.Width = 150;
		chIsActive.Width = 75;
		m_bimglsMain = new BetterImageList(imglsMain);
		UiUtils.LoadImageList_Team(m_bimglsMain);
		MergeToolStrip(tsMain2);
	}

	/// <summary>
	/// bAllowPropagate is the only thing that sets the Propagate button's state, because RefreshUI
	/// never touches that button.
	/// </summary>
	internal void SetUp(LoadedDataset ldsOwner, Eldevia.LogosLink.TeamEngine.Team tm, bool bAllowPropagate)
	{
		// This key matches FixedKey.
		SetUp("(Analysts)", "Analysts");
		base.ImageKey = "Analyst";
		m_ldsOwner = ldsOwner;
		m_tm = tm;
		m_ltm = LoadedTeam.Create(m_tm, UiUtils.TeamElementToDisplay, UiUtils.SortTeamElements);
		// Each row is keyed by Analyst.Key, and every row uses the "Analyst" image.
		lvAnalysts.PrepareForEntities((Analyst ana) => ana.Key, (Analyst ana) => "Analyst");
		// Each column gets a text selector and a second selector that returns the raw value: Id
		// here, the TimeSpan and bool for the last two columns.
		lvAnalysts.SetColumnDetails(chKey, (Analyst ana) => ana.Key, (Analyst ana) => ana.Id);
		lvAnalysts.SetColumnDetails(chIdentifier, (Analyst ana) => ana.Identifier, null);
		lvAnalysts.SetColumnDetails(chGivenName, (Analyst ana) => ana.GivenName, null);
		lvAnalysts.SetColumnDetails(chFamilyName, (Analyst ana) => ana.FamilyName, null);
		lvAnalysts.SetColumnDetails(chEmail, (Analyst ana) => ana.Email, null);
		// Worked time is rounded to whole seconds before it is formatted as text.
		lvAnalysts.SetColumnDetails(chWorkedTime, (Analyst ana) => DataConversion.TimeSpanToText(DataConversion.RoundToSeconds(ana.WorkedTime), false), (Analyst ana) => ana.WorkedTime);
		lvAnalysts.SetColumnDetails(chIsActive, (Analyst ana) => DataConversion.BoolToText(ana.IsActive), (Analyst ana) => ana.IsActive);
		tsbuPropagate.Enabled = bAllowPropagate;
		ShowData();
	}

	/// <summary>
	/// Raised after each successful add, edit, merge or delete, always after IsDirty has been set.
	/// </summary>
	internal event EventHandler DataChanged;

	private void RaiseDataChanged()
	{
		this.DataChanged?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// The page does no propagation itself; only a listener of this event acts on the button.
	/// </summary>
	internal event EventHandler PropagateTeamRequested;

	private void RaisePropagateTeamRequested()
	{
		this.PropagateTeamRequested?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// The base class is scaled first, then the page's own image list and list view.
	/// </summary>
	internal override void ProcessDpiScaling(DpiScaler dpisc)
	{
		base.ProcessDpiScaling(dpisc);
		dpisc.ScaleImageList(m_bimglsMain);
		dpisc.ScaleListView(lvAnalysts);
	}

	protected internal override void ShowData()
	{
		// The selection is captured before the list is cleared and restored afterwards. Without
		// this, every refresh would drop it.
		IEnumerable<Analyst> ansSelected = GetSelectedAnalysts();
		lvAnalysts.BeginUpdate();
		lvAnalysts.ClearEntities();
		// Rows follow UiUtils.SortAnalysts, not the order of m_tm.Analysts.
		lvAnalysts.AddEntities(UiUtils.SortAnalysts(m_tm.Analysts));
		lvAnalysts.EndUpdate();
		// The selection is restored after EndUpdate, so it is applied to the rebuilt rows.
		SetSelectedAnalysts(ansSelected);
		base.ShowData();
	}

	/// <summary>
	/// Edit needs exactly one selected analyst, while Merge and Delete need at least one. For
	/// example, with two analysts selected, Edit is off and the other two buttons are on.
	/// </summary>
	protected internal override void RefreshUI()
	{
		IEnumerable<Analyst> ansSelected = GetSelectedAnalysts();
		tsbuEdit.Enabled = ansSelected.Count() == 1;
		tsbuMerge.Enabled = ansSelected.Any();
		tsbuDelete.Enabled = ansSelected.Any();
		base.RefreshUI();
	}

	private IEnumerable<Analyst> GetSelectedAnalysts()
	{
		return lvAnalysts.GetSelectedEntities<Analyst>();
	}

	private void SetSelectedAnalysts(IEnumerable<Analyst> ans)
	{
		// The current selection is not kept, so only the given analysts end up selected.
		lvAnalysts.SetSelectedEntities(ans, false);
	}

	/// <summary>
	/// Cancelling the dialog returns before the team is touched.
	/// </summary>
	private void tsbuAddNew_Click(object sender, EventArgs e)
	{
		DlgAnalyst dlg = new DlgAnalyst();
		dlg.SetUp(m_ldsOwner, DialogMode.AddNew);
		if (dlg.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		Analyst ana;
		try
		{
			ana = m_tm.AddNewAnalyst(dlg.Data_Identifier, dlg.Data_GivenName, dlg.Data_FamilyName, dlg.Data_Email);
			// AddNewAnalyst takes only four fields, so Comments is assigned afterwards.
			ana.Comments = dlg.Data_Comments;
		}
		catch (Exception x)
		{
			CommonDialogs.ShowDlgException(dlg.Text, "The new analyst could not be added.", x);
			return;
		}
		// The active analyst is updated before ShowData, and the new analyst is selected after it,
		// because ShowData only restores the old selection.
		m_ldsOwner.DatasetWindow.UpdateActiveAnalyst(false);
		ShowData();
		SetSelectedAnalysts([ana]);
		// The dataset is marked dirty and DataChanged is raised only on success, because every
		// failure path returns first.
		m_ldsOwner.IsDirty = true;
		RaiseDataChanged();
	}

	/// <summary>
	/// Unlike Add New, no dialog is shown and Comments is left unset.
	/// </summary>
	private void tsbuAddNewMyself_Click(object sender, EventArgs e)
	{
		DefaultAnalystOptions dan = ServiceFacade.AppSettings.Settings.DefaultAnalyst;
		Analyst ana;
		try
		{
			// The identifier comes from the user-name setting, and the other fields come from the
			// default analyst options.
			ana = m_tm.AddNewAnalyst(ServiceFacade.AppSettings.Settings.UserName, dan.GivenName, dan.FamilyName, dan.Email);
		}
		catch (Exception x)
		{
			CommonDialogs.ShowDlgException("Add Myself As New Analyst", "The new analyst for yourself could not be added.", x);
			return;
		}
		m_ldsOwner.DatasetWindow.UpdateActiveAnalyst(false);
		ShowData();
		SetSelectedAnalysts([ana]);
		m_ldsOwner.IsDirty = true;
		RaiseDataChanged();
	}

	private void tsbuEdit_Click(object sender, EventArgs e)
	{
		// RefreshUI enables Edit only for exactly one selection. A double-click goes through
		// PerformClick, which does nothing while the button is disabled, so First() always has an
		// element.
		Analyst ana = GetSelectedAnalysts().First();
		DlgAnalyst dlg = new DlgAnalyst();
		dlg.SetUp(m_ldsOwner, DialogMode.Edit, ana);
		if (dlg.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		// No rollback: if a setter throws, the fields assigned before it keep their new values.
		try
		{
			ana.Identifier = dlg.Data_Identifier;
			ana.GivenName = dlg.Data_GivenName;
			ana.FamilyName = dlg.Data_FamilyName;
			ana.Email = dlg.Data_Email;
			ana.Comments = dlg.Data_Comments;
		}
		catch (Exception x)
		{
			CommonDialogs.ShowDlgException(dlg.Text, "The analyst could not be modified.", x);
			return;
		}
		m_ldsOwner.DatasetWindow.UpdateActiveAnalyst(false);
		// The edited analyst is the same object that was selected, so ShowData's restore keeps it
		// selected and no SetSelectedAnalysts call is needed.
		ShowData();
		m_ldsOwner.IsDirty = true;
		RaiseDataChanged();
	}

	private void tsbuMerge_Click(object sender, EventArgs e)
	{
		List<Analyst> ans = GetSelectedAnalysts().ToList();
		// The last selected analyst is the merge target and any others are preselected as sources.
		// With one selected there are no preselected sources. RefreshUI enables the button only
		// when something is selected, which Last() needs.
		IEnumerable<Analyst> ansMerge = ((ans.Count > 1) ? ans.SkipLast(1) : Array.Empty<Analyst>());
		// For example, selecting A, B and C makes C the target, with A and B preselected.
		Analyst anTarget = ans.Last();
		DlgMergeItems dlg = new DlgMergeItems();
		// The target is left out of the candidate list so it cannot be merged into itself.
		dlg.SetUp(m_ltm, UiUtils.TeamElementTypeToDisplay(typeof(Analyst)), from an in m_tm.Analysts
			where an != anTarget
			select an, ansMerge, (Item an) => UiUtils.AnalystToDisplay((Analyst)an), anTarget);
		if (dlg.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		try
		{
			// The sources are whatever the user confirmed in the dialog, which may differ from the
			// preselected ones.
			anTarget.Merge(dlg.Data_SourceItems.Cast<Analyst>());
		}
		catch (Exception x)
		{
			CommonDialogs.ShowDlgException("Merge Analysts", "The analysts could not be merged.", x);
			return;
		}
		// The target keeps no special selection here; ShowData restores the selection captured
		// before the merge.
		ShowData();
		m_ldsOwner.IsDirty = true;
		RaiseDataChanged();
	}

	private void tsbuDelete_Click(object sender, EventArgs e)
	{
		IEnumerable<Analyst> ans = GetSelectedAnalysts();
		// This checks whether the active analyst is among those being deleted, which changes both
		// the message text and the stop step below.
		bool bAmAmongAnalysts = ans.Contains(m_tm.ActiveAnalyst);
		// For three analysts including yourself the message says it deletes three analysts, that
		// this includes yourself, then asks for confirmation.
		string sMessage = ((ans.Count() != 1) ? $"You are about to delete {DataConversion.Int32ToTextCount(ans.Count())} analysts." + (bAmAmongAnalysts ? "\nThis includes yourself as an analyst." : string.Empty) : (bAmAmongAnalysts ? ("You are about to delete yourself as an analyst.") : ("You are about to delete analyst '" + UiUtils.AnalystToDisplay(ans.ElementAt(0))) + "'."));
		sMessage += "\nAre you sure?";
		if (!CommonDialogs.GetDlgConfirmation("Delete Analyst", sMessage))
		{
			return;
		}
		// Stopped before the try block, so the active analyst stays stopped even if a deletion
		// then fails.
		if (bAmAmongAnalysts)
		{
			m_tm.ActiveAnalyst.StopActive();
		}
		try
		{
			// Copies the selection into a list first, so the deletions run over a fixed set.
			ans.ToList().ForEach(delegate(Analyst an)
			{
				// Deletions that ran before a failing one are not undone. The handler then returns
				// without refreshing the list or marking the dataset dirty.
				an.Delete();
			});
		}
		catch (Exception x)
		{
			CommonDialogs.ShowDlgException("Delete Analyst", "The analyst could not be deleted.", x);
			return;
		}
		ShowData();
		m_ldsOwner.IsDirty = true;
		RaiseDataChanged();
	}

	private void tsbuPropagate_Click(object sender, EventArgs e)
	{
		RaisePropagateTeamRequested();
	}

	/// <summary>
	/// Every selection change re-evaluates which buttons are enabled.
	/// </summary>
	private void lvAnalysts_SelectedIndexChanged(object sender, EventArgs e)
	{
		RefreshUI();
	}

	private void lvAnalysts_DoubleClick(object sender, EventArgs e)
	{
		tsbuEdit.PerformClick();
	}

	/// <summary>
	/// components owns imglsMain, so that image list is disposed here only when disposing is true.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out the toolbar and a details-view list that fills the page, and wires every click and
	/// selection handler. The constructor then overrides most column widths; the worked-time column
	/// keeps the 90 set here.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		tsMain2 = new System.Windows.Forms.ToolStrip();
		tsbuAddNew = new System.Windows.Forms.ToolStripButton();
		tsbuAddNewMyself = new System.Windows.Forms.ToolStripButton();
		tsbuEdit = new System.Windows.Forms.ToolStripButton();
		tsbuMerge = new System.Windows.Forms.ToolStripButton();
		tsbuDelete = new System.Windows.Forms.ToolStripButton();
		toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		tsbuPropagate = new System.Windows.Forms.ToolStripButton();
		lvAnalysts = new Eldevia.Basics.WinForms.Controls.BetterListView();
		chKey = new System.Windows.Forms.ColumnHeader();
		chIdentifier = new System.Windows.Forms.ColumnHeader();
		chGivenName = new System.Windows.Forms.ColumnHeader();
		chFamilyName = new System.Windows.Forms.ColumnHeader();
		chEmail = new System.Windows.Forms.ColumnHeader();
		chWorkedTime = new System.Windows.Forms.ColumnHeader();
		chIsActive = new System.Windows.Forms.ColumnHeader();
		imglsMain = new System.Windows.Forms.ImageList(components);
		tsMain2.SuspendLayout();
		SuspendLayout();
		tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[7] { tsbuAddNew, tsbuAddNewMyself, tsbuEdit, tsbuMerge, tsbuDelete, toolStripSeparator1, tsbuPropagate });
		tsMain2.Location = new System.Drawing.Point(0, 25);
		tsMain2.Name = "tsMain2";
		tsMain2.Size = new System.Drawing.Size(800, 25);
		tsMain2.TabIndex = 1;
		tsbuAddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuAddNew.Image = Eldevia.LogosLink.Desktop.Properties.Resources.AddNew;
		tsbuAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuAddNew.Name = "tsbuAddNew";
		tsbuAddNew.Size = new System.Drawing.Size(23, 22);
		tsbuAddNew.ToolTipText = "Add a new analyst";
		tsbuAddNew.Click += new System.EventHandler(tsbuAddNew_Click);
		tsbuAddNewMyself.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuAddNewMyself.Image = Eldevia.LogosLink.Desktop.Properties.Resources.AnalystMyself_New;
		tsbuAddNewMyself.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuAddNewMyself.Name = "tsbuAddNewMyself";
		tsbuAddNewMyself.Size = new System.Drawing.Size(23, 22);
		tsbuAddNewMyself.ToolTipText = "Add myself as a new analyst";
		tsbuAddNewMyself.Click += new System.EventHandler(tsbuAddNewMyself_Click);
		tsbuEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuEdit.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
		tsbuEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuEdit.Name = "tsbuEdit";
		tsbuEdit.Size = new System.Drawing.Size(23, 22);
		tsbuEdit.ToolTipText = "Edit the selected analyst";
		tsbuEdit.Click += new System.EventHandler(tsbuEdit_Click);
		tsbuMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuMerge.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Merge;
		tsbuMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuMerge.Name = "tsbuMerge";
		tsbuMerge.Size = new System.Drawing.Size(23, 22);
		tsbuMerge.ToolTipText = "Merge the selected analysts into one";
		tsbuMerge.Click += new System.EventHandler(tsbuMerge_Click);
		tsbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuDelete.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
		tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuDelete.Name = "tsbuDelete";
		tsbuDelete.Size = new System.Drawing.Size(23, 22);
		tsbuDelete.ToolTipText = "Delete the selected analysts";
		tsbuDelete.Click += new System.EventHandler(tsbuDelete_Click);
		toolStripSeparator1.Name = "toolStripSeparator1";
		toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		tsbuPropagate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuPropagate.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Propagate;
		tsbuPropagate.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuPropagate.Name = "tsbuPropagate";
		tsbuPropagate.Size = new System.Drawing.Size(23, 22);
		tsbuPropagate.ToolTipText = "Propagate the team to dependent datasets";
		tsbuPropagate.Click += new System.EventHandler(tsbuPropagate_Click);
		lvAnalysts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[7] { chKey, chIdentifier, chGivenName, chFamilyName, chEmail, chWorkedTime, chIsActive });
		lvAnalysts.Dock = System.Windows.Forms.DockStyle.Fill;
		lvAnalysts.FullRowSelect = true;
		lvAnalysts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		lvAnalysts.LargeImageList = imglsMain;
		lvAnalysts.Location = new System.Drawing.Point(0, 50);
		lvAnalysts.Name = "lvAnalysts";
		lvAnalysts.Size = new System.Drawing.Size(800, 350);
		lvAnalysts.SmallImageList = imglsMain;
		lvAnalysts.TabIndex = 2;
		lvAnalysts.UseCompatibleStateImageBehavior = false;
		lvAnalysts.View = System.Windows.Forms.View.Details;
		lvAnalysts.SelectedIndexChanged += new System.EventHandler(lvAnalysts_SelectedIndexChanged);
		lvAnalysts.DoubleClick += new System.EventHandler(lvAnalysts_DoubleClick);
		chKey.Text = "Key";
		chKey.Width = 75;
		chIdentifier.Text = "Identifier";
		chIdentifier.Width = 90;
		chGivenName.Text = "Given name";
		chGivenName.Width = 120;
		chFamilyName.Text = "Family name";
		chFamilyName.Width = 120;
		chEmail.Text = "Email";
		chEmail.Width = 180;
		chWorkedTime.Text = "Worked time";
		chWorkedTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		chWorkedTime.Width = 90;
		chIsActive.Text = "Is active";
		chIsActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
		imglsMain.ImageSize = new System.Drawing.Size(16, 16);
		imglsMain.TransparentColor = System.Drawing.Color.Transparent;
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(lvAnalysts);
		base.Controls.Add(tsMain2);
		base.Name = "PageTeamManagement";
		base.Size = new System.Drawing.Size(800, 400);
		base.Controls.SetChildIndex(tsMain2, 0);
		base.Controls.SetChildIndex(lvAnalysts, 0);
		tsMain2.ResumeLayout(performLayout: false);
		tsMain2.PerformLayout();
		ResumeLayout(performLayout: false);
		PerformLayout();
	}
}
