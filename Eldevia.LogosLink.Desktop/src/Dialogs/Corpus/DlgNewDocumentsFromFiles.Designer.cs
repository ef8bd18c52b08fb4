using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	partial class DlgNewDocumentsFromFiles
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


		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsbuAddFiles = new System.Windows.Forms.ToolStripButton();
			this.tsbuRemoveFiles = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuOptions = new System.Windows.Forms.ToolStripButton();
			this.tslaCount = new System.Windows.Forms.ToolStripLabel();
			this.lvFiles = new Eldevia.Basics.WinForms.Controls.BetterListView();
			this.chFileName = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
			this.chDirectory = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
			this.chFileType = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
			this.imglsMain = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.itpkFolder.Properties)).BeginInit();
			this.tsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// itpkFolder
			// 
			this.itpkFolder.Size = new System.Drawing.Size(660, 20);
			// 
			// buCancel
			// 
			this.buCancel.Location = new System.Drawing.Point(597, 326);
			// 
			// buCreateAndEdit
			// 
			this.buCreateAndEdit.Location = new System.Drawing.Point(496, 326);
			// 
			// buCreate
			// 
			this.buCreate.Location = new System.Drawing.Point(415, 326);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "&Files:";
			// 
			// tsMain
			// 
			this.tsMain.AutoSize = false;
			this.tsMain.Dock = System.Windows.Forms.DockStyle.None;
			this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuAddFiles,
            this.tsbuRemoveFiles,
            this.toolStripSeparator1,
            this.tsbuOptions,
            this.tslaCount});
			this.tsMain.Location = new System.Drawing.Point(12, 29);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(660, 25);
			this.tsMain.TabIndex = 1;
			// 
			// tsbuAddFiles
			// 
			this.tsbuAddFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuAddFiles.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Add;
			this.tsbuAddFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuAddFiles.Name = "tsbuAddFiles";
			this.tsbuAddFiles.Size = new System.Drawing.Size(23, 22);
			this.tsbuAddFiles.ToolTipText = "Browse for files to add to the list";
			this.tsbuAddFiles.Click += new System.EventHandler(this.tsbuAddFiles_Click);
			// 
			// tsbuRemoveFiles
			// 
			this.tsbuRemoveFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuRemoveFiles.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Remove;
			this.tsbuRemoveFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuRemoveFiles.Name = "tsbuRemoveFiles";
			this.tsbuRemoveFiles.Size = new System.Drawing.Size(23, 22);
			this.tsbuRemoveFiles.ToolTipText = "Remove the selected files from the list";
			this.tsbuRemoveFiles.Click += new System.EventHandler(this.tsbuRemoveFiles_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuOptions
			// 
			this.tsbuOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Settings;
			this.tsbuOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuOptions.Name = "tsbuOptions";
			this.tsbuOptions.Size = new System.Drawing.Size(23, 22);
			this.tsbuOptions.ToolTipText = "Set options to create the new documents";
			this.tsbuOptions.Click += new System.EventHandler(this.tsbuOptions_Click);
			// 
			// tslaCount
			// 
			this.tslaCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tslaCount.Name = "tslaCount";
			this.tslaCount.Size = new System.Drawing.Size(66, 22);
			this.tslaCount.Text = "(tslaCount)";
			this.tslaCount.ToolTipText = "Number of files in the list";
			// 
			// lvFiles
			// 
			this.lvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFileName,
            this.chDirectory,
            this.chFileType});
			this.lvFiles.FullRowSelect = true;
			this.lvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvFiles.LargeImageList = this.imglsMain;
			this.lvFiles.Location = new System.Drawing.Point(12, 57);
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.Size = new System.Drawing.Size(660, 202);
			this.lvFiles.SmallImageList = this.imglsMain;
			this.lvFiles.TabIndex = 2;
			this.lvFiles.UseCompatibleStateImageBehavior = false;
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
			// 
			// chFileName
			// 
			this.chFileName.Text = "File name";
			// 
			// chDirectory
			// 
			this.chDirectory.Text = "Directory";
			// 
			// chFileType
			// 
			this.chFileType.Text = "Type";
			// 
			// imglsMain
			// 
			this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// DlgNewDocumentsFromFiles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 361);
			this.Controls.Add(this.lvFiles);
			this.Controls.Add(this.tsMain);
			this.Controls.Add(this.label1);
			this.Name = "DlgNewDocumentsFromFiles";
			this.Text = "Add New Documents from Files";
			this.Controls.SetChildIndex(this.itpkFolder, 0);
			this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
			this.Controls.SetChildIndex(this.buCreate, 0);
			this.Controls.SetChildIndex(this.buCancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.tsMain, 0);
			this.Controls.SetChildIndex(this.lvFiles, 0);
			((System.ComponentModel.ISupportInitialize)(this.itpkFolder.Properties)).EndInit();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Label label1;
        private ToolStrip tsMain;
		private Eldevia.Basics.WinForms.Controls.BetterListView lvFiles;
		private ToolStripButton tsbuAddFiles;
		private ToolStripButton tsbuRemoveFiles;
		private ColumnHeader chDirectory;
		private ColumnHeader chFileName;
		private ColumnHeader chFileType;
		private ImageList imglsMain;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tsbuOptions;
		private ToolStripLabel tslaCount;
	}
}
