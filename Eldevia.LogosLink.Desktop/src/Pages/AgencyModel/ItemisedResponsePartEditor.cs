/*
 * Edits an itemised response part whose answers are a list of strings. The list view shows
 * ResponseTexts in stored order, and toolbar buttons add, edit, delete and reorder them. The
 * handlers index ResponseTexts with list-view row positions, relying on ShowData adding the texts
 * unsorted so row i shows ResponseTexts[i]. Every change is followed by ShowData,
 * RaiseElementChanged and marking the loaded model dirty. Selection changes re-run RefreshUI,
 * which enables edit and the move buttons only for a single selection; double-click reuses the
 * edit button.
 */
namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel;


using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Desktop.Dialogs.AgencyModel;
using SysCollGen = System.Collections.Generic;

using Eldevia.Basics.WinForms;
using Eldevia.Basics.DataProcessing;


class ItemisedResponsePartEditor : ResponsePartEditor
{
	// Lifecycle

	public ItemisedResponsePartEditor()
	{
		InitializeComponent();
	}



	// Internal properties

	internal ItemisedResponsePart ItemisedResponsePart { get; private set; }
			// Data item represented in the page
	protected internal override ResponsePart ResponsePart => this.ItemisedResponsePart;



	// Internal methods

	internal void SetUp(LoadedAgencyModel laym, ItemisedResponsePart irep)
	{
		this.ItemisedResponsePart = irep;

		this.lvResponseItems.PrepareForEntities<string>
			(null, null, null, null, null);
		this.lvResponseItems.SetColumnDetails<string>
			(this.chResponseItem, str => str, null, true, true);
		this.lvResponseItems.HeaderStyle = ColumnHeaderStyle.Nonclickable;

		base.SetUp(laym, irep);
	}

	internal override void RefreshOptions()
	{
		UiUtils.SetPrincipalTextColour(this.lvResponseItems);
	}



	// Protected methods

	protected override void ShowData()
	{
		// Collect the response items currently selected

		var strsSelected = this.GetSelectedResponseItemIndices()
		 .Select(i => this.lvResponseItems.Items[i].Text).ToList();


		// Repopulate the list of response items
	
		this.lvResponseItems.BeginUpdate();

		// Selection is captured by text, not index, so after a rebuild the same texts are
		// reselected wherever they now sit.
		this.lvResponseItems.ClearEntities();
		this.lvResponseItems.AddEntities(this.ItemisedResponsePart.ResponseTexts);

		this.lvResponseItems.EndUpdate();


		// Reselect the response items that were selected before

		SetSelectedResponseItems(strsSelected);

		base.ShowData();
	}

	protected override void RefreshUI()
	{
		base.RefreshUI();

		var iiesSelected = this.GetSelectedResponseItemIndices();

		// Edit and both moves act on one row through First(), so they need exactly one selection;
		// delete handles any non-zero count.
		this.tsbuEditItem.Enabled = iiesSelected.Count() == 1;
		this.tsbuDeleteItems.Enabled = iiesSelected.Any();
		this.tsbuMoveItemUp.Enabled = iiesSelected.Count() == 1;
		this.tsbuMoveItemDown.Enabled = iiesSelected.Count() == 1;
	}




	#region Private methods

	private IEnumerable<int> GetSelectedResponseItemIndices()
	{
		// SelectedIndices is non-generic, so Cast<int> yields its indices as ints; the sequence
		// reads the current selection each time it is enumerated.
		return lvResponseItems.SelectedIndices.Cast<int>();
	}

	private void SetSelectedResponseItems(IEnumerable<string> strsSelected)
	{
		this.lvResponseItems.SetSelectedEntities(strsSelected, false);
	}
        #endregion

    #region Event handling

    private void tsbuAddNewItem_Click(object sender, EventArgs e)
	{
		// Prepare the modal dialog for entering the new item

		DlgResponsePartItem dp = new DlgResponsePartItem();

		// AddNew opens the dialog empty; it may return several items, each appended to the end of
		// ResponseTexts in the order given.
		dp.SetUp(DialogMode.AddNew, string.Empty);

		if (dp.ShowDialog() != DialogResult.OK)
			return;


		// Add the response as dictated by the user

		foreach (string strItem in dp.Data_Items)
			this.ItemisedResponsePart.ResponseTexts.Add(strItem);

		this.ShowData();
		this.RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.Element);
		this.SetSelectedResponseItems(dp.Data_Items);

		this.m_laym.IsDirty = true;
	}	


	private void tsbuEditItem_Click(object sender, EventArgs e)
	{
		// First() has a row to return here: the button is only enabled with exactly one row
		// selected, and double-click goes through the same check.
		int iSelected = this.GetSelectedResponseItemIndices().First();


		// Prepare the modal dialog for editing the response item

		DlgResponsePartItem dp = new DlgResponsePartItem();
		// Edit mode opens with the current text; on OK only the first returned item replaces it,
		// keeping its position.
		dp.SetUp(DialogMode.Edit, this.ItemisedResponsePart.ResponseTexts[iSelected]);

		if (dp.ShowDialog() != DialogResult.OK)
			return;



		// Modify the item as the user dictated

		this.ItemisedResponsePart.ResponseTexts[iSelected] = dp.Data_Items.ElementAt(0);

		this.ShowData();
		this.RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.Element);
		this.SetSelectedResponseItems(dp.Data_Items);

		this.m_laym.IsDirty = true;
	}


	private void tsbuDeleteItems_Click(object sender, EventArgs e)
	{
		IEnumerable<int> iiesSelected = this.GetSelectedResponseItemIndices();

		// The prompt quotes each selected text, comma-separated, before anything is removed;
		// answering no leaves the list unchanged.
		if (!CommonDialogs.GetDlgConfirmation("Delete Response Items",
		 "You are about to delete response items "
		 + iiesSelected.Select(i => this.ItemisedResponsePart.ResponseTexts[i])
		 .MakeList(", ", false, "'")
		 + ".\nAre you sure?", MessageBoxDefaultButton.Button1))
			return;



		// Delete the selected response items, going from highest to lowest position
		// so that lower positions are not impacted

		iiesSelected.OrderByDescending(i => i).ToList()
		 .ForEach(this.ItemisedResponsePart.ResponseTexts.RemoveAt);

		// Deleting rows 1 and 3 of [a,b,c,d] removes d and then b, leaving [a,c], which ShowData
		// now redisplays.
		this.ShowData();
		this.RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.Element);

		this.m_laym.IsDirty = true;
	}


	private void tsbuMoveItemUp_Click(object sender, EventArgs e)
	{
		int iSelected = this.GetSelectedResponseItemIndices().First();

		// The moved row stays selected because ShowData reselects by text: with b selected, moving
		// it up in [a,b,c] gives [b,a,c] and b is reselected at row 0.
		this.ItemisedResponsePart.ResponseTexts.MoveUp(iSelected);

		this.ShowData();
		this.RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.Element);

		this.m_laym.IsDirty = true;
	}


	private void tsbuMoveItemDown_Click(object sender, EventArgs e)
	{
		int iSelected = this.GetSelectedResponseItemIndices().First();

		// As with moving up, ShowData keeps the moved text selected at its new row.
		this.ItemisedResponsePart.ResponseTexts.MoveDown(iSelected);

		this.ShowData();
		this.RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.Element);

		this.m_laym.IsDirty = true;
	}


	private void lvResponseItems_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.RefreshUI();
	}


	/// <summary>
	/// Double-click only edits when the edit button is enabled, so it shares that button's
	/// single-selection guard.
	/// </summary>
	private void lvResponseItems_DoubleClick(object sender, EventArgs e)
	{
		// Check whether the user has double clicked on a response item

		if (this.tsbuEditItem.Enabled)
			// User has double clicked on a response item: launch the modal editing dialog
			this.tsbuEditItem.PerformClick();
	}
	#endregion




	// Protected methods

	protected override void Dispose(bool disposing)
	{
		if ((disposing) && (this.components != null))
		    this.components.Dispose();

		base.Dispose(disposing);
	}



    #region Windows Form Designer generated code


    private System.ComponentModel.IContainer components;

    private Eldevia.Basics.WinForms.Controls.BetterListView lvResponseItems;
    private System.Windows.Forms.ColumnHeader chResponseItem;
    private System.Windows.Forms.ToolStrip tsItems;
    private System.Windows.Forms.ToolStripButton tsbuAddNewItem;
    private System.Windows.Forms.ToolStripButton tsbuDeleteItems;
    private System.Windows.Forms.ToolStripButton tsbuEditItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton tsbuMoveItemUp;
    private System.Windows.Forms.ToolStripButton tsbuMoveItemDown;



    /// <summary>
    /// The toolbar holds add, edit, delete, a separator, then the two move buttons; it docks right
    /// beside the fill-docked list in splMain's first panel, in the same way as the agent editor.
    /// </summary>
    private void InitializeComponent()
    {
              this.tsItems = new System.Windows.Forms.ToolStrip();
       this.tsbuAddNewItem = new System.Windows.Forms.ToolStripButton();
       this.tsbuEditItem = new System.Windows.Forms.ToolStripButton();
       this.tsbuDeleteItems = new System.Windows.Forms.ToolStripButton();
       this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
       this.tsbuMoveItemUp = new System.Windows.Forms.ToolStripButton();
       this.tsbuMoveItemDown = new System.Windows.Forms.ToolStripButton();
       this.lvResponseItems = new Eldevia.Basics.WinForms.Controls.BetterListView();
       this.chResponseItem = new System.Windows.Forms.ColumnHeader();
       ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
       this.splMain.Panel1.SuspendLayout();
       this.splMain.SuspendLayout();
       this.tsItems.SuspendLayout();
       this.SuspendLayout();

       this.splMain.Panel1.Controls.Add(this.lvResponseItems);
       this.splMain.Panel1.Controls.Add(this.tsItems);

       this.tsItems.Dock = System.Windows.Forms.DockStyle.Right;
       this.tsItems.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
       this.tsItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.tsbuAddNewItem, this.tsbuEditItem, this.tsbuDeleteItems, this.toolStripSeparator1, this.tsbuMoveItemUp, this.tsbuMoveItemDown});
       this.tsItems.Location = new System.Drawing.Point(201, 0);
       this.tsItems.Name = "tsItems";
       this.tsItems.Size = new System.Drawing.Size(24, 250);
       this.tsItems.TabIndex = 1;

       this.tsbuAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       this.tsbuAddNewItem.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AddNew;
       this.tsbuAddNewItem.ImageTransparentColor = System.Drawing.Color.Magenta;
       this.tsbuAddNewItem.Name = "tsbuAddNewItem";
       this.tsbuAddNewItem.Size = new System.Drawing.Size(29, 20);
       this.tsbuAddNewItem.ToolTipText = "Add a new response item";
       this.tsbuAddNewItem.Click += new System.EventHandler(this.tsbuAddNewItem_Click);

       this.tsbuEditItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       this.tsbuEditItem.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
       this.tsbuEditItem.ImageTransparentColor = System.Drawing.Color.Magenta;
       this.tsbuEditItem.Name = "tsbuEditItem";
       this.tsbuEditItem.Size = new System.Drawing.Size(29, 20);
       this.tsbuEditItem.ToolTipText = "Edit the selected response item";
       this.tsbuEditItem.Click += new System.EventHandler(this.tsbuEditItem_Click);

       this.tsbuDeleteItems.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       this.tsbuDeleteItems.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
       this.tsbuDeleteItems.ImageTransparentColor = System.Drawing.Color.Magenta;
       this.tsbuDeleteItems.Name = "tsbuDeleteItems";
       this.tsbuDeleteItems.Size = new System.Drawing.Size(29, 20);
       this.tsbuDeleteItems.ToolTipText = "Delete the selected response items";
       this.tsbuDeleteItems.Click += new System.EventHandler(this.tsbuDeleteItems_Click);

       this.toolStripSeparator1.Name = "toolStripSeparator1";
       this.toolStripSeparator1.Size = new System.Drawing.Size(29, 6);

       this.tsbuMoveItemUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       this.tsbuMoveItemUp.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.MoveUp;
       this.tsbuMoveItemUp.ImageTransparentColor = System.Drawing.Color.Magenta;
       this.tsbuMoveItemUp.Name = "tsbuMoveItemUp";
       this.tsbuMoveItemUp.Size = new System.Drawing.Size(29, 20);
       this.tsbuMoveItemUp.ToolTipText = "Move the selected item up in the list";
       this.tsbuMoveItemUp.Click += new System.EventHandler(this.tsbuMoveItemUp_Click);

       this.tsbuMoveItemDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       this.tsbuMoveItemDown.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.MoveDown;
       this.tsbuMoveItemDown.ImageTransparentColor = System.Drawing.Color.Magenta;
       this.tsbuMoveItemDown.Name = "tsbuMoveItemDown";
       this.tsbuMoveItemDown.Size = new System.Drawing.Size(29, 20);
       this.tsbuMoveItemDown.ToolTipText = "Move the selected item down in the list";
       this.tsbuMoveItemDown.Click += new System.EventHandler(this.tsbuMoveItemDown_Click);

       this.lvResponseItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chResponseItem});
       this.lvResponseItems.Dock = System.Windows.Forms.DockStyle.Fill;
       this.lvResponseItems.FullRowSelect = true;
       this.lvResponseItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
       this.lvResponseItems.Location = new System.Drawing.Point(0, 0);
       this.lvResponseItems.Name = "lvResponseItems";
       this.lvResponseItems.Size = new System.Drawing.Size(201, 250);
       this.lvResponseItems.TabIndex = 0;
       this.lvResponseItems.UseCompatibleStateImageBehavior = false;
       this.lvResponseItems.View = System.Windows.Forms.View.Details;
       this.lvResponseItems.SelectedIndexChanged += new System.EventHandler(this.lvResponseItems_SelectedIndexChanged);
       this.lvResponseItems.DoubleClick += new System.EventHandler(this.lvResponseItems_DoubleClick);

       this.chResponseItem.Text = "Item";

       this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

       this.Name = "ItemisedResponsePartEditor";
       this.splMain.Panel1.ResumeLayout(false);
       this.splMain.Panel1.PerformLayout();
       ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
       this.splMain.ResumeLayout(false);
       this.tsItems.ResumeLayout(false);
       this.tsItems.PerformLayout();
       this.ResumeLayout(false);
    }
    #endregion
}
