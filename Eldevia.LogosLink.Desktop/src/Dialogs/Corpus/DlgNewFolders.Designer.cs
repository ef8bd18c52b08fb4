namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    partial class DlgNewFolders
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
            this.itpkParent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.txNames = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkCreateDirectories = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.itpkParent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(297, 266);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(196, 266);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(115, 266);
            // 
            // itpkParent
            // 
            this.itpkParent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.itpkParent.Location = new System.Drawing.Point(12, 27);
            this.itpkParent.Name = "itpkParent";
            this.itpkParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkParent.Properties.NullText = "(none)";
            this.itpkParent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkParent.Size = new System.Drawing.Size(360, 20);
            this.itpkParent.TabIndex = 1;
            // 
            // txNames
            // 
            this.txNames.AcceptsReturn = true;
            this.txNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txNames.Location = new System.Drawing.Point(12, 74);
            this.txNames.Multiline = true;
            this.txNames.Name = "txNames";
            this.txNames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txNames.Size = new System.Drawing.Size(360, 139);
            this.txNames.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "&Parent folder:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Names, one per line:";
            // 
            // chkCreateDirectories
            // 
            this.chkCreateDirectories.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkCreateDirectories.AutoSize = true;
            this.chkCreateDirectories.Location = new System.Drawing.Point(12, 229);
            this.chkCreateDirectories.Name = "chkCreateDirectories";
            this.chkCreateDirectories.Size = new System.Drawing.Size(139, 19);
            this.chkCreateDirectories.TabIndex = 4;
            this.chkCreateDirectories.Text = "Create &directories too";
            this.chkCreateDirectories.UseVisualStyleBackColor = true;
            // 
            // DlgNewFolders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 301);
            this.Controls.Add(this.chkCreateDirectories);
            this.Controls.Add(this.itpkParent);
            this.Controls.Add(this.txNames);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "DlgNewFolders";
            this.Text = "Add New Folders";
            this.Shown += new System.EventHandler(this.DlgNewFolders_Shown);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txNames, 0);
            this.Controls.SetChildIndex(this.itpkParent, 0);
            this.Controls.SetChildIndex(this.chkCreateDirectories, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkParent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Controls.ItemPicker itpkParent;
        private System.Windows.Forms.TextBox txNames;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkCreateDirectories;
    }
}
