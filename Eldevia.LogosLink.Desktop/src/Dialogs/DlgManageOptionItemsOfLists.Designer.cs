using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs
{
	partial class DlgManageOptionItemsOfLists
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.buClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.itpkOptionList = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
			this.lvItems = new Eldevia.Basics.WinForms.Controls.BetterListView();
			this.chName = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
			this.chCount = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
			this.tsItems = new System.Windows.Forms.ToolStrip();
			this.tsbuAddNew = new System.Windows.Forms.ToolStripButton();
			this.tsbuEdit = new System.Windows.Forms.ToolStripButton();
			this.tsbuMerge = new System.Windows.Forms.ToolStripButton();
			this.tsbuDelete = new System.Windows.Forms.ToolStripButton();
			this.grpItems = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.itpkOptionList.Properties)).BeginInit();
			this.tsItems.SuspendLayout();
			this.grpItems.SuspendLayout();
			this.SuspendLayout();
			// 
			// buClose
			// 
			this.buClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buClose.Location = new System.Drawing.Point(424, 346);
			this.buClose.Name = "buClose";
			this.buClose.Size = new System.Drawing.Size(75, 23);
			this.buClose.TabIndex = 1001;
			this.buClose.Text = "Close";
			this.buClose.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "&Option list:";
			// 
			// itpkOptionList
			// 
			this.itpkOptionList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.itpkOptionList.Location = new System.Drawing.Point(12, 27);
			this.itpkOptionList.Name = "itpkOptionList";
			this.itpkOptionList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.itpkOptionList.Properties.NullText = "(none)";
			this.itpkOptionList.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
			this.itpkOptionList.Size = new System.Drawing.Size(487, 20);
			this.itpkOptionList.TabIndex = 1;
			this.itpkOptionList.EditValueChanged += new System.EventHandler(this.itpkOptionList_EditValueChanged);
			// 
			// lvItems
			// 
			this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chCount});
			this.lvItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvItems.FullRowSelect = true;
			this.lvItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvItems.Location = new System.Drawing.Point(3, 44);
			this.lvItems.Name = "lvItems";
			this.lvItems.Size = new System.Drawing.Size(481, 230);
			this.lvItems.TabIndex = 1;
			this.lvItems.UseCompatibleStateImageBehavior = false;
			this.lvItems.View = System.Windows.Forms.View.Details;
			this.lvItems.SelectedIndexChanged += new System.EventHandler(this.lvItems_SelectedIndexChanged);
			this.lvItems.DoubleClick += new System.EventHandler(this.lvItems_DoubleClick);
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 390;
			// 
			// chCount
			// 
			this.chCount.Text = "Count";
			this.chCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tsItems
			// 
			this.tsItems.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuAddNew,
            this.tsbuEdit,
            this.tsbuMerge,
            this.tsbuDelete});
			this.tsItems.Location = new System.Drawing.Point(3, 19);
			this.tsItems.Name = "tsItems";
			this.tsItems.Size = new System.Drawing.Size(481, 25);
			this.tsItems.TabIndex = 0;
			this.tsItems.Text = "toolStrip1";
			// 
			// tsbuAddNew
			// 
			this.tsbuAddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuAddNew.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AddNew;
			this.tsbuAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuAddNew.Name = "tsbuAddNew";
			this.tsbuAddNew.Size = new System.Drawing.Size(23, 22);
			this.tsbuAddNew.ToolTipText = "Add a new item";
			this.tsbuAddNew.Click += new System.EventHandler(this.tsbuAddNew_Click);
			// 
			// tsbuEdit
			// 
			this.tsbuEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
			this.tsbuEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuEdit.Name = "tsbuEdit";
			this.tsbuEdit.Size = new System.Drawing.Size(23, 22);
			this.tsbuEdit.ToolTipText = "Edit the selected item";
			this.tsbuEdit.Click += new System.EventHandler(this.tsbuEdit_Click);
			// 
			// tsbuMerge
			// 
			this.tsbuMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuMerge.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Merge;
			this.tsbuMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuMerge.Name = "tsbuMerge";
			this.tsbuMerge.Size = new System.Drawing.Size(23, 22);
			this.tsbuMerge.ToolTipText = "Merge the selected items into one";
			this.tsbuMerge.Click += new System.EventHandler(this.tsbuMerge_Click);
			// 
			// tsbuDelete
			// 
			this.tsbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
			this.tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuDelete.Name = "tsbuDelete";
			this.tsbuDelete.Size = new System.Drawing.Size(23, 22);
			this.tsbuDelete.ToolTipText = "Delete the selected items";
			this.tsbuDelete.Click += new System.EventHandler(this.tsbuDelete_Click);
			// 
			// grpItems
			// 
			this.grpItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpItems.Controls.Add(this.lvItems);
			this.grpItems.Controls.Add(this.tsItems);
			this.grpItems.Location = new System.Drawing.Point(12, 53);
			this.grpItems.Name = "grpItems";
			this.grpItems.Size = new System.Drawing.Size(487, 277);
			this.grpItems.TabIndex = 2;
			this.grpItems.TabStop = false;
			this.grpItems.Text = "&Items";
			// 
			// DlgManageOptionItemsOfLists
			// 
			this.AcceptButton = this.buClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buClose;
			this.ClientSize = new System.Drawing.Size(511, 381);
			this.Controls.Add(this.grpItems);
			this.Controls.Add(this.itpkOptionList);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgManageOptionItemsOfLists";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Option Items";
			((System.ComponentModel.ISupportInitialize)(this.itpkOptionList.Properties)).EndInit();
			this.tsItems.ResumeLayout(false);
			this.tsItems.PerformLayout();
			this.grpItems.ResumeLayout(false);
			this.grpItems.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Button buClose;
		private System.Windows.Forms.Label label1;
		private ItemPicker itpkOptionList;
		private Eldevia.Basics.WinForms.Controls.BetterListView lvItems;
		private System.Windows.Forms.ToolStrip tsItems;
		private System.Windows.Forms.ToolStripButton tsbuAddNew;
		private System.Windows.Forms.ToolStripButton tsbuEdit;
		private System.Windows.Forms.ToolStripButton tsbuMerge;
		private System.Windows.Forms.ToolStripButton tsbuDelete;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chCount;
		private System.Windows.Forms.GroupBox grpItems;
	}
}
