/*
 * Asks the user how to persist a folder structure as directories, using two check boxes that both
 * start checked. OK closes the dialog through its click handler, and Cancel closes it through the
 * button's own DialogResult. The caller then reads the user's choices from the options property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    internal class DlgPersistStructure: Form
    {
        private IContainer components = null;

        private Button buCancel;
        private Button buOk;
        private CheckBox chkCreateNew;
        private CheckBox chkDeleteEmpty;

        public DlgPersistStructure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new options object from the current check box states on every read, so read it
        /// after the dialog closes with OK.
        /// </summary>
        internal PersistFolderStructureOptions Data_PersistFolderStructureOptions
        {
            get
            {
                return new PersistFolderStructureOptions
                {
                    CreateNewDirectories = chkCreateNew.Checked,
                    DeleteEmptyDirectories = chkDeleteEmpty.Checked
                };
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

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
            buCancel = new Button();
            buOk = new Button();
            chkCreateNew = new CheckBox();
            chkDeleteEmpty = new CheckBox();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult = DialogResult.Cancel;
            buCancel.Location = new Point(311, 85);
            buCancel.Name = "buCancel";
            buCancel.Size = new Size(75, 23);
            buCancel.TabIndex = 1008;
            buCancel.Text = "Cancel";
            buCancel.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buOk.Location = new Point(230, 85);
            buOk.Name = "buOk";
            buOk.Size = new Size(75, 23);
            buOk.TabIndex = 1007;
            buOk.Text = "OK";
            buOk.UseVisualStyleBackColor = true;
            buOk.Click += buOk_Click;
            // 
            // chkCreateNew
            // 
            chkCreateNew.AutoSize = true;
            chkCreateNew.Checked = true;
            chkCreateNew.CheckState = CheckState.Checked;
            chkCreateNew.Location = new Point(12, 12);
            chkCreateNew.Name = "chkCreateNew";
            chkCreateNew.Size = new Size(294, 19);
            chkCreateNew.TabIndex = 0;
            chkCreateNew.Text = "&Create new directories for folders if they don't exist";
            chkCreateNew.UseVisualStyleBackColor = true;
            // 
            // chkDeleteEmpty
            // 
            chkDeleteEmpty.AutoSize = true;
            chkDeleteEmpty.Checked = true;
            chkDeleteEmpty.CheckState = CheckState.Checked;
            chkDeleteEmpty.Location = new Point(12, 37);
            chkDeleteEmpty.Name = "chkDeleteEmpty";
            chkDeleteEmpty.Size = new Size(290, 19);
            chkDeleteEmpty.TabIndex = 1;
            chkDeleteEmpty.Text = "&Delete empty directories with no matching folders";
            chkDeleteEmpty.UseVisualStyleBackColor = true;
            // 
            // DlgPersistStructure
            // 
            AcceptButton = buOk;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buCancel;
            ClientSize = new Size(398, 120);
            Controls.Add(chkDeleteEmpty);
            Controls.Add(chkCreateNew);
            Controls.Add(buCancel);
            Controls.Add(buOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgPersistStructure";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Persist Folder Structure";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
