namespace Eldevia.CustomProperties.UserInterface
{
	internal partial class DlgCustomProperties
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
			this.laMessage = new System.Windows.Forms.Label();
			this.buClose = new System.Windows.Forms.Button();
			this.lvMain = new Eldevia.Basics.WinForms.Controls.BetterListView();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chKind = new System.Windows.Forms.ColumnHeader();
			this.chType = new System.Windows.Forms.ColumnHeader();
			this.chDescription = new System.Windows.Forms.ColumnHeader();
			this.chkIsSorted = new System.Windows.Forms.CheckBox();
			this.buAddSimple = new System.Windows.Forms.Button();
			this.buAddOptionList = new System.Windows.Forms.Button();
			this.buAddCollection = new System.Windows.Forms.Button();
			this.buEdit = new System.Windows.Forms.Button();
			this.buMoveUp = new System.Windows.Forms.Button();
			this.buMoveDown = new System.Windows.Forms.Button();
			this.buDelete = new System.Windows.Forms.Button();
			this.buDeleteAll = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// laMessage
			// 
			this.laMessage.AutoSize = true;
			this.laMessage.Location = new System.Drawing.Point(12, 9);
			this.laMessage.Name = "laMessage";
			this.laMessage.Size = new System.Drawing.Size(70, 15);
			this.laMessage.TabIndex = 0;
			this.laMessage.Text = "(laMessage)";
			// 
			// buClose
			// 
			this.buClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buClose.Location = new System.Drawing.Point(649, 389);
			this.buClose.Name = "buClose";
			this.buClose.Size = new System.Drawing.Size(110, 23);
			this.buClose.TabIndex = 1001;
			this.buClose.Text = "Close";
			this.buClose.UseVisualStyleBackColor = true;
			// 
			// lvMain
			// 
			this.lvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chName,
			this.chKind,
			this.chType,
			this.chDescription});
			this.lvMain.FullRowSelect = true;
			this.lvMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvMain.Location = new System.Drawing.Point(12, 27);
			this.lvMain.MultiSelect = false;
			this.lvMain.Name = "lvMain";
			this.lvMain.Size = new System.Drawing.Size(631, 356);
			this.lvMain.TabIndex = 1;
			this.lvMain.UseCompatibleStateImageBehavior = false;
			this.lvMain.View = System.Windows.Forms.View.Details;
			this.lvMain.SelectedIndexChanged += new System.EventHandler(this.lvMain_SelectedIndexChanged);
			this.lvMain.DoubleClick += new System.EventHandler(this.lvMain_DoubleClick);
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 120;
			// 
			// chKind
			// 
			this.chKind.Text = "Kind";
			this.chKind.Width = 75;
			// 
			// chType
			// 
			this.chType.Text = "Type";
			this.chType.Width = 180;
			// 
			// chDescription
			// 
			this.chDescription.Text = "Description";
			this.chDescription.Width = 210;
			// 
			// chkIsSorted
			// 
			this.chkIsSorted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkIsSorted.AutoSize = true;
			this.chkIsSorted.Location = new System.Drawing.Point(12, 389);
			this.chkIsSorted.Name = "chkIsSorted";
			this.chkIsSorted.Size = new System.Drawing.Size(70, 19);
			this.chkIsSorted.TabIndex = 10;
			this.chkIsSorted.Text = "&Is sorted";
			this.chkIsSorted.UseVisualStyleBackColor = true;
			this.chkIsSorted.CheckedChanged += new System.EventHandler(this.chkIsSorted_CheckedChanged);
			// 
			// buAddSimple
			// 
			this.buAddSimple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buAddSimple.Location = new System.Drawing.Point(649, 27);
			this.buAddSimple.Name = "buAddSimple";
			this.buAddSimple.Size = new System.Drawing.Size(110, 23);
			this.buAddSimple.TabIndex = 2;
			this.buAddSimple.Text = "Add &Simple...";
			this.buAddSimple.UseVisualStyleBackColor = true;
			this.buAddSimple.Click += new System.EventHandler(this.buAddSimple_Click);
			// 
			// buAddOptionList
			// 
			this.buAddOptionList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buAddOptionList.Location = new System.Drawing.Point(649, 56);
			this.buAddOptionList.Name = "buAddOptionList";
			this.buAddOptionList.Size = new System.Drawing.Size(110, 23);
			this.buAddOptionList.TabIndex = 3;
			this.buAddOptionList.Text = "Add &Option List...";
			this.buAddOptionList.UseVisualStyleBackColor = true;
			this.buAddOptionList.Click += new System.EventHandler(this.buAddOptionList_Click);
			// 
			// buAddCollection
			// 
			this.buAddCollection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buAddCollection.Location = new System.Drawing.Point(649, 85);
			this.buAddCollection.Name = "buAddCollection";
			this.buAddCollection.Size = new System.Drawing.Size(110, 23);
			this.buAddCollection.TabIndex = 4;
			this.buAddCollection.Text = "Add &Collection...";
			this.buAddCollection.UseVisualStyleBackColor = true;
			this.buAddCollection.Click += new System.EventHandler(this.buAddCollection_Click);
			// 
			// buEdit
			// 
			this.buEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buEdit.Location = new System.Drawing.Point(649, 124);
			this.buEdit.Name = "buEdit";
			this.buEdit.Size = new System.Drawing.Size(110, 23);
			this.buEdit.TabIndex = 5;
			this.buEdit.Text = "&Edit";
			this.buEdit.UseVisualStyleBackColor = true;
			this.buEdit.Click += new System.EventHandler(this.buEdit_Click);
			// 
			// buMoveUp
			// 
			this.buMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buMoveUp.Location = new System.Drawing.Point(649, 163);
			this.buMoveUp.Name = "buMoveUp";
			this.buMoveUp.Size = new System.Drawing.Size(110, 23);
			this.buMoveUp.TabIndex = 6;
			this.buMoveUp.Text = "Move &Up";
			this.buMoveUp.UseVisualStyleBackColor = true;
			this.buMoveUp.Click += new System.EventHandler(this.buMoveUp_Click);
			// 
			// buMoveDown
			// 
			this.buMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buMoveDown.Location = new System.Drawing.Point(649, 192);
			this.buMoveDown.Name = "buMoveDown";
			this.buMoveDown.Size = new System.Drawing.Size(110, 23);
			this.buMoveDown.TabIndex = 7;
			this.buMoveDown.Text = "Move Do&wn";
			this.buMoveDown.UseVisualStyleBackColor = true;
			this.buMoveDown.Click += new System.EventHandler(this.buMoveDown_Click);
			// 
			// buDelete
			// 
			this.buDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buDelete.Location = new System.Drawing.Point(649, 231);
			this.buDelete.Name = "buDelete";
			this.buDelete.Size = new System.Drawing.Size(110, 23);
			this.buDelete.TabIndex = 8;
			this.buDelete.Text = "&Delete";
			this.buDelete.UseVisualStyleBackColor = true;
			this.buDelete.Click += new System.EventHandler(this.buDelete_Click);
			// 
			// buDeleteAll
			// 
			this.buDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buDeleteAll.Location = new System.Drawing.Point(649, 260);
			this.buDeleteAll.Name = "buDeleteAll";
			this.buDeleteAll.Size = new System.Drawing.Size(110, 23);
			this.buDeleteAll.TabIndex = 9;
			this.buDeleteAll.Text = "Delete &All";
			this.buDeleteAll.UseVisualStyleBackColor = true;
			this.buDeleteAll.Click += new System.EventHandler(this.buDeleteAll_Click);
			// 
			// DlgCustomProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buClose;
			this.ClientSize = new System.Drawing.Size(771, 424);
			this.Controls.Add(this.buDeleteAll);
			this.Controls.Add(this.buDelete);
			this.Controls.Add(this.buMoveDown);
			this.Controls.Add(this.buMoveUp);
			this.Controls.Add(this.buEdit);
			this.Controls.Add(this.buAddCollection);
			this.Controls.Add(this.buAddOptionList);
			this.Controls.Add(this.buAddSimple);
			this.Controls.Add(this.chkIsSorted);
			this.Controls.Add(this.lvMain);
			this.Controls.Add(this.buClose);
			this.Controls.Add(this.laMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgCustomProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "(DlgCustomProperties)";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label laMessage;
		private System.Windows.Forms.Button buClose;
		private Eldevia.Basics.WinForms.Controls.BetterListView lvMain;
		private System.Windows.Forms.CheckBox chkIsSorted;
		private System.Windows.Forms.Button buAddSimple;
		private System.Windows.Forms.Button buAddOptionList;
		private System.Windows.Forms.Button buAddCollection;
		private System.Windows.Forms.Button buEdit;
		private System.Windows.Forms.Button buMoveUp;
		private System.Windows.Forms.Button buMoveDown;
		private System.Windows.Forms.Button buDelete;
		private System.Windows.Forms.Button buDeleteAll;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chKind;
		private System.Windows.Forms.ColumnHeader chType;
		private System.Windows.Forms.ColumnHeader chDescription;
	}
}
