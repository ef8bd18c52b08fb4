using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Desktop.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs.Common
{
    partial class DlgManageOptionLists
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buClose = new Button();
            this.tsItems = new ToolStrip();
            this.tsbuAddNew = new ToolStripButton();
            this.tsbuEdit = new ToolStripButton();
            this.tsbuDelete = new ToolStripButton();
            this.lvItems = new BetterListView();
            this.chName = new ColumnHeader();
            this.chItemCount = new ColumnHeader();
            this.tsItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // buClose
            // 
            this.buClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buClose.DialogResult = DialogResult.OK;
            this.buClose.Location = new Point(424, 273);
            this.buClose.Name = "buClose";
            this.buClose.Size = new Size(75, 23);
            this.buClose.TabIndex = 1001;
            this.buClose.Text = "Close";
            this.buClose.UseVisualStyleBackColor = true;
            // 
            // tsItems
            // 
            this.tsItems.Dock = DockStyle.None;
            this.tsItems.GripStyle = ToolStripGripStyle.Hidden;
            this.tsItems.Items.AddRange(new ToolStripItem[] { this.tsbuAddNew, this.tsbuEdit, this.tsbuDelete });
            this.tsItems.Location = new Point(9, 9);
            this.tsItems.Name = "tsItems";
            this.tsItems.Size = new Size(103, 25);
            this.tsItems.TabIndex = 0;
            this.tsItems.Text = "toolStrip1";
            // 
            // tsbuAddNew
            // 
            this.tsbuAddNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuAddNew.Image = Resources.AddNew;
            this.tsbuAddNew.ImageTransparentColor = Color.Magenta;
            this.tsbuAddNew.Name = "tsbuAddNew";
            this.tsbuAddNew.Size = new Size(23, 22);
            this.tsbuAddNew.ToolTipText = "Add a new item";
            this.tsbuAddNew.Click += new System.EventHandler(this.tsbuAddNew_Click);
            // 
            // tsbuEdit
            // 
            this.tsbuEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuEdit.Image = Resources.Properties;
            this.tsbuEdit.ImageTransparentColor = Color.Magenta;
            this.tsbuEdit.Name = "tsbuEdit";
            this.tsbuEdit.Size = new Size(23, 22);
            this.tsbuEdit.ToolTipText = "Edit the selected item";
            this.tsbuEdit.Click += new System.EventHandler(this.tsbuEdit_Click);
            // 
            // tsbuDelete
            // 
            this.tsbuDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuDelete.Image = Resources.Delete;
            this.tsbuDelete.ImageTransparentColor = Color.Magenta;
            this.tsbuDelete.Name = "tsbuDelete";
            this.tsbuDelete.Size = new Size(23, 22);
            this.tsbuDelete.ToolTipText = "Delete the selected items";
            this.tsbuDelete.Click += new System.EventHandler(this.tsbuDelete_Click);
            // 
            // lvItems
            // 
            this.lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvItems.Columns.AddRange(new ColumnHeader[] { this.chName, this.chItemCount });
            this.lvItems.FullRowSelect = true;
            this.lvItems.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvItems.Location = new Point(9, 37);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new Size(490, 222);
            this.lvItems.TabIndex = 1;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = View.Details;
            this.lvItems.SelectedIndexChanged += new System.EventHandler(this.lvItems_SelectedIndexChanged);
            this.lvItems.DoubleClick += new System.EventHandler(this.lvItems_DoubleClick);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 390;
            // 
            // chItemCount
            // 
            this.chItemCount.Text = "Items";
            this.chItemCount.TextAlign = HorizontalAlignment.Right;
            // 
            // DlgManageOptionLists
            // 
            this.AcceptButton = this.buClose;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buClose;
            this.ClientSize = new Size(511, 308);
            this.Controls.Add(this.tsItems);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.buClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgManageOptionLists";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Option Lists";
            this.tsItems.ResumeLayout(false);
            this.tsItems.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button buClose;
        private ToolStrip tsItems;
        private ToolStripButton tsbuAddNew;
        private ToolStripButton tsbuEdit;
        private ToolStripButton tsbuDelete;
        private BetterListView lvItems;
        private ColumnHeader chName;
        private ColumnHeader chItemCount;
    }
}
