namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
	partial class PageManageLabels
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			tsMain2 = new System.Windows.Forms.ToolStrip();
			tsbuSync = new System.Windows.Forms.ToolStripButton();
			tsbuReload = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			tsbuAddNew = new System.Windows.Forms.ToolStripButton();
			tsbuProperties = new System.Windows.Forms.ToolStripButton();
			tsbuDelete = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			tsbuMerge = new System.Windows.Forms.ToolStripButton();
			tsbuFindDuplicates = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			tsddbuFilter = new System.Windows.Forms.ToolStripDropDownButton();
			tsmiFilterHavingThis = new System.Windows.Forms.ToolStripMenuItem();
			tsmiFilterHavingThisOnly = new System.Windows.Forms.ToolStripMenuItem();
			tsmiFilterNotHavingThis = new System.Windows.Forms.ToolStripMenuItem();
			tslaCount = new System.Windows.Forms.ToolStripLabel();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			imglsMain = new System.Windows.Forms.ImageList(components);
			lvMain = new Eldevia.Basics.WinForms.Controls.BetterListView();
			chKey = new System.Windows.Forms.ColumnHeader();
			chName = new System.Windows.Forms.ColumnHeader();
			chDescription = new System.Windows.Forms.ColumnHeader();
			chIsActive = new System.Windows.Forms.ColumnHeader();
			txFind = new System.Windows.Forms.TextBox();
			tsMain2.SuspendLayout();
			SuspendLayout();
			// 
			// tsMain2
			// 
			tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuSync, tsbuReload, toolStripSeparator1, tsbuAddNew, tsbuProperties, tsbuDelete, toolStripSeparator2, tsbuMerge, tsbuFindDuplicates, toolStripSeparator3, tsddbuFilter, toolStripSeparator4, tslaCount });
			tsMain2.Location = new System.Drawing.Point(0, 25);
			tsMain2.Name = "tsMain2";
			tsMain2.Size = new System.Drawing.Size(480, 25);
			tsMain2.TabIndex = 1;
			tsMain2.Visible = false;
			// 
			// tsbuSync
			// 
			tsbuSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbuSync.Image = Properties.Resources.Sync;
			tsbuSync.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuSync.Name = "tsbuSync";
			tsbuSync.Size = new System.Drawing.Size(23, 22);
			tsbuSync.ToolTipText = "Find the selected label in the tree or list";
			tsbuSync.Click += tsbuSync_Click;
			// 
			// tsbuReload
			// 
			tsbuReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbuReload.Image = Properties.Resources.Reload;
			tsbuReload.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuReload.Name = "tsbuReload";
			tsbuReload.Size = new System.Drawing.Size(23, 22);
			tsbuReload.ToolTipText = "Reload the labels in the corpus";
			tsbuReload.Click += tsbuReload_Click;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuAddNew
			// 
			tsbuAddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbuAddNew.Image = Properties.Resources.AddNew;
			tsbuAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuAddNew.Name = "tsbuAddNew";
			tsbuAddNew.Size = new System.Drawing.Size(23, 22);
			tsbuAddNew.ToolTipText = "Add new labels";
			tsbuAddNew.Click += tsbuAddNew_Click;
			// 
			// tsbuProperties
			// 
			tsbuProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbuProperties.Image = Properties.Resources.Properties;
			tsbuProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuProperties.Name = "tsbuProperties";
			tsbuProperties.Size = new System.Drawing.Size(23, 22);
			tsbuProperties.ToolTipText = "Edit the selected labels";
			tsbuProperties.Click += tsbuProperties_Click;
			// 
			// tsbuDelete
			// 
			tsbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbuDelete.Image = Properties.Resources.Delete;
			tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuDelete.Name = "tsbuDelete";
			tsbuDelete.Size = new System.Drawing.Size(23, 22);
			tsbuDelete.ToolTipText = "Delete the selected labels";
			tsbuDelete.Click += tsbuDelete_Click;
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuMerge
			// 
			tsbuMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbuMerge.Image = Properties.Resources.Merge;
			tsbuMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuMerge.Name = "tsbuMerge";
			tsbuMerge.Size = new System.Drawing.Size(23, 22);
			tsbuMerge.ToolTipText = "Merge the selected labels into one";
			tsbuMerge.Click += tsbuMerge_Click;
			// 
			// tsbuFindDuplicates
			// 
			tsbuFindDuplicates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbuFindDuplicates.Image = Properties.Resources.FindDuplicates;
			tsbuFindDuplicates.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuFindDuplicates.Name = "tsbuFindDuplicates";
			tsbuFindDuplicates.Size = new System.Drawing.Size(23, 22);
			tsbuFindDuplicates.ToolTipText = "Find potential duplicates of the selected label";
			tsbuFindDuplicates.Click += tsbuFindDuplicates_Click;
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tsddbuFilter
			// 
			tsddbuFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsddbuFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiFilterHavingThis, tsmiFilterHavingThisOnly, tsmiFilterNotHavingThis });
			tsddbuFilter.Image = Properties.Resources.Filter;
			tsddbuFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsddbuFilter.Name = "tsddbuFilter";
			tsddbuFilter.Size = new System.Drawing.Size(29, 22);
			tsddbuFilter.ToolTipText = "Filter";
			// 
			// tsmiFilterHavingThis
			// 
			tsmiFilterHavingThis.Name = "tsmiFilterHavingThis";
			tsmiFilterHavingThis.Size = new System.Drawing.Size(243, 22);
			tsmiFilterHavingThis.Text = "Having the Selected Labels";
			tsmiFilterHavingThis.Click += tsmiFilterHavingThis_Click;
			// 
			// tsmiFilterHavingThisOnly
			// 
			tsmiFilterHavingThisOnly.Name = "tsmiFilterHavingThisOnly";
			tsmiFilterHavingThisOnly.Size = new System.Drawing.Size(243, 22);
			tsmiFilterHavingThisOnly.Text = "Having the Selected Labels Only";
			tsmiFilterHavingThisOnly.Click += tsmiFilterHavingThisOnly_Click;
			// 
			// tsmiFilterNotHavingThis
			// 
			tsmiFilterNotHavingThis.Name = "tsmiFilterNotHavingThis";
			tsmiFilterNotHavingThis.Size = new System.Drawing.Size(243, 22);
			tsmiFilterNotHavingThis.Text = "Not Having the Selected Labels";
			tsmiFilterNotHavingThis.Click += tsmiFilterNotHavingThis_Click;
			// 
			// tslaCount
			// 
			tslaCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			tslaCount.Name = "tslaCount";
			tslaCount.Size = new System.Drawing.Size(66, 22);
			tslaCount.Text = "(tslaCount)";
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// imglsMain
			// 
			imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lvMain
			// 
			lvMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lvMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chKey, chName, chDescription, chIsActive });
			lvMain.FullRowSelect = true;
			lvMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			lvMain.LargeImageList = imglsMain;
			lvMain.Location = new System.Drawing.Point(3, 57);
			lvMain.Name = "lvMain";
			lvMain.Size = new System.Drawing.Size(474, 290);
			lvMain.SmallImageList = imglsMain;
			lvMain.TabIndex = 3;
			lvMain.UseCompatibleStateImageBehavior = false;
			lvMain.View = System.Windows.Forms.View.Details;
			lvMain.SelectedIndexChanged += lvMain_SelectedIndexChanged;
			lvMain.DoubleClick += lvMain_DoubleClick;
			// 
			// chKey
			// 
			chKey.Text = "Key";
			chKey.Width = 75;
			// 
			// chName
			// 
			chName.Text = "Name";
			chName.Width = 120;
			// 
			// chDescription
			// 
			chDescription.Text = "Description";
			chDescription.Width = 120;
			// 
			// chIsActive
			// 
			chIsActive.Text = "Active";
			chIsActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txFind
			// 
			txFind.Location = new System.Drawing.Point(3, 28);
			txFind.Name = "txFind";
			txFind.Size = new System.Drawing.Size(250, 23);
			txFind.TabIndex = 2;
			txFind.TextChanged += txFind_TextChanged;
			// 
			// PageManageLabels
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(txFind);
			Controls.Add(lvMain);
			Controls.Add(tsMain2);
			Name = "PageManageLabels";
			Size = new System.Drawing.Size(480, 350);
			Controls.SetChildIndex(tsMain2, 0);
			Controls.SetChildIndex(lvMain, 0);
			Controls.SetChildIndex(txFind, 0);
			tsMain2.ResumeLayout(false);
			tsMain2.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip tsMain2;
		private System.Windows.Forms.ImageList imglsMain;
		private Eldevia.Basics.WinForms.Controls.BetterListView lvMain;
		private System.Windows.Forms.TextBox txFind;
		private System.Windows.Forms.ColumnHeader chKey;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chDescription;
		private System.Windows.Forms.ToolStripButton tsbuSync;
		private System.Windows.Forms.ToolStripButton tsbuProperties;
		private System.Windows.Forms.ToolStripButton tsbuMerge;
		private System.Windows.Forms.ToolStripButton tsbuDelete;
		private System.Windows.Forms.ToolStripButton tsbuReload;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbuAddNew;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbuFindDuplicates;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripDropDownButton tsddbuFilter;
		private System.Windows.Forms.ToolStripMenuItem tsmiFilterHavingThis;
		private System.Windows.Forms.ToolStripMenuItem tsmiFilterHavingThisOnly;
		private System.Windows.Forms.ToolStripMenuItem tsmiFilterNotHavingThis;
		private System.Windows.Forms.ColumnHeader chIsActive;
		private System.Windows.Forms.ToolStripLabel tslaCount;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	}
}
