namespace Eldevia.LogosLink.Desktop.Dialogs.Highlights
{
	partial class DlgHighlights<T>
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buOk = new System.Windows.Forms.Button();
			this.buCancel = new System.Windows.Forms.Button();
			this.lvMain = new Eldevia.Basics.WinForms.Controls.BetterListView();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsbuAddNew = new System.Windows.Forms.ToolStripButton();
			this.tssep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuEdit = new System.Windows.Forms.ToolStripButton();
			this.tsbuMoveUp = new System.Windows.Forms.ToolStripButton();
			this.tsbuMoveDown = new System.Windows.Forms.ToolStripButton();
			this.tssep2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuDelete = new System.Windows.Forms.ToolStripButton();
			this.chElementKind = new System.Windows.Forms.ColumnHeader();
			this.chTexts = new System.Windows.Forms.ColumnHeader();
			this.chTextColour = new System.Windows.Forms.ColumnHeader();
			this.chBackgroundColour = new System.Windows.Forms.ColumnHeader();
			this.imglsMain = new System.Windows.Forms.ImageList(this.components);
			this.tsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// buOk
			// 
			this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buOk.Location = new System.Drawing.Point(578, 385);
			this.buOk.Name = "buOk";
			this.buOk.Size = new System.Drawing.Size(75, 23);
			this.buOk.TabIndex = 1001;
			this.buOk.Text = "OK";
			this.buOk.UseVisualStyleBackColor = true;
			this.buOk.Click += new System.EventHandler(this.buOk_Click);
			// 
			// buCancel
			// 
			this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(659, 385);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(75, 23);
			this.buCancel.TabIndex = 1002;
			this.buCancel.Text = "Cancel";
			this.buCancel.UseVisualStyleBackColor = true;
			// 
			// lvMain
			// 
			this.lvMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chElementKind,
			this.chTexts,
			this.chTextColour,
			this.chBackgroundColour});
			this.lvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvMain.FullRowSelect = true;
			this.lvMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvMain.LargeImageList = this.imglsMain;
			this.lvMain.Location = new System.Drawing.Point(12, 37);
			this.lvMain.Name = "lvMain";
			this.lvMain.Size = new System.Drawing.Size(722, 342);
			this.lvMain.SmallImageList = this.imglsMain;
			this.lvMain.TabIndex = 1;
			this.lvMain.UseCompatibleStateImageBehavior = false;
			this.lvMain.View = System.Windows.Forms.View.Details;
			this.lvMain.SelectedIndexChanged += new System.EventHandler(this.lvMain_SelectedIndexChanged);
			this.lvMain.DoubleClick += new System.EventHandler(this.lvMain_DoubleClick);
			// 
			// chElementKind
			// 
			this.chElementKind.Text = "Element kind";
			this.chElementKind.Width = 180;
			// 
			// chTexts
			// 
			this.chTexts.Text = "Texts";
			this.chTexts.Width = 210;
			// 
			// chTextColour
			// 
			this.chTextColour.Text = "Text colour";
			this.chTextColour.Width = 150;
			// 
			// chBackgroundColour
			// 
			this.chBackgroundColour.Text = "Background colour";
			this.chBackgroundColour.Width = 150;
			// 
			// tsMain
			// 
			this.tsMain.Dock = System.Windows.Forms.DockStyle.None;
			this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbuAddNew,
			this.tssep1,
			this.tsbuEdit,
			this.tsbuMoveUp,
			this.tsbuMoveDown,
			this.tssep2,
			this.tsbuDelete});
			this.tsMain.Location = new System.Drawing.Point(12, 9);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(126, 25);
			this.tsMain.TabIndex = 0;
			// 
			// tsbuAddNew
			// 
			this.tsbuAddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuAddNew.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AddNew;
			this.tsbuAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuAddNew.Name = "tsbuAddNew";
			this.tsbuAddNew.Size = new System.Drawing.Size(23, 22);
			this.tsbuAddNew.ToolTipText = "Add a new highlight";
			this.tsbuAddNew.Click += new System.EventHandler(this.tsbuAddNew_Click);
			// 
			// tssep1
			// 
			this.tssep1.Name = "tssep1";
			// 
			// tsbuEdit
			// 
			this.tsbuEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
			this.tsbuEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuEdit.Name = "tsbuEdit";
			this.tsbuEdit.Size = new System.Drawing.Size(23, 22);
			this.tsbuEdit.ToolTipText = "Edit the selected highlight";
			this.tsbuEdit.Click += new System.EventHandler(this.tsbuEdit_Click);
			// 
			// tsbuMoveUp
			// 
			this.tsbuMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuMoveUp.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.MoveUp;
			this.tsbuMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuMoveUp.Name = "tsbuMoveUp";
			this.tsbuMoveUp.Size = new System.Drawing.Size(23, 22);
			this.tsbuMoveUp.ToolTipText = "Move the selected highlight up in the list";
			this.tsbuMoveUp.Click += new System.EventHandler(this.tsbuMoveUp_Click);
			// 
			// tsbuMoveDown
			// 
			this.tsbuMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuMoveDown.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.MoveDown;
			this.tsbuMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuMoveDown.Name = "tsbuMoveDown";
			this.tsbuMoveDown.Size = new System.Drawing.Size(23, 22);
			this.tsbuMoveDown.ToolTipText = "Move the selected highlight down in the list";
			this.tsbuMoveDown.Click += new System.EventHandler(this.tsbuMoveDown_Click);
			// 
			// tssep2
			// 
			this.tssep2.Name = "tssep2";
			// 
			// tsbuDelete
			// 
			this.tsbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
			this.tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuDelete.Name = "tsbuDelete";
			this.tsbuDelete.Size = new System.Drawing.Size(23, 22);
			this.tsbuDelete.ToolTipText = "Delete the selected highlights";
			this.tsbuDelete.Click += new System.EventHandler(this.tsbuDelete_Click);
			// 
			// imglsMain
			// 
			this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// DlgHighlights
			// 
			this.AcceptButton = this.buOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new System.Drawing.Size(746, 420);
			this.Controls.Add(this.tsMain);
			this.Controls.Add(this.lvMain);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgHighlights";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Highlights";
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button buOk;
		private System.Windows.Forms.Button buCancel;
		private Eldevia.Basics.WinForms.Controls.BetterListView lvMain;
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripButton tsbuAddNew;
		private System.Windows.Forms.ToolStripSeparator tssep1;
		private System.Windows.Forms.ToolStripButton tsbuEdit;
		private System.Windows.Forms.ToolStripButton tsbuMoveUp;
		private System.Windows.Forms.ToolStripButton tsbuMoveDown;
		private System.Windows.Forms.ToolStripSeparator tssep2;
		private System.Windows.Forms.ToolStripButton tsbuDelete;
		private System.Windows.Forms.ColumnHeader chElementKind;
		private System.Windows.Forms.ColumnHeader chTexts;
		private System.Windows.Forms.ColumnHeader chTextColour;
		private System.Windows.Forms.ColumnHeader chBackgroundColour;
		private System.Windows.Forms.ImageList imglsMain;
	}
}
