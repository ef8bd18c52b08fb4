namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    internal partial class DlgPruneQuestionSetOptions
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            chkPruneQuestionGroups = new CheckBox();
            chkPruneEntityLists = new CheckBox();
            chkPruneOptionLists = new CheckBox();
            buCancel = new Button();
            buOk = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(296, 15);
            label1.TabIndex = 0;
            label1.Text = "Pruning the question set deletes items that are unused.";
            // 
            // chkPruneQuestionGroups
            // 
            chkPruneQuestionGroups.AutoSize = true;
            chkPruneQuestionGroups.Location = new Point(32, 87);
            chkPruneQuestionGroups.Name = "chkPruneQuestionGroups";
            chkPruneQuestionGroups.Size = new Size(183, 19);
            chkPruneQuestionGroups.TabIndex = 3;
            chkPruneQuestionGroups.Text = "Prune empty q&uestion groups";
            chkPruneQuestionGroups.UseVisualStyleBackColor = true;
            // 
            // chkPruneEntityLists
            // 
            chkPruneEntityLists.AutoSize = true;
            chkPruneEntityLists.Location = new Point(32, 62);
            chkPruneEntityLists.Name = "chkPruneEntityLists";
            chkPruneEntityLists.Size = new Size(251, 19);
            chkPruneEntityLists.TabIndex = 2;
            chkPruneEntityLists.Text = "Prune &entity lists with no scoped questions";
            chkPruneEntityLists.UseVisualStyleBackColor = true;
            // 
            // chkPruneOptionLists
            // 
            chkPruneOptionLists.AutoSize = true;
            chkPruneOptionLists.Location = new Point(32, 37);
            chkPruneOptionLists.Name = "chkPruneOptionLists";
            chkPruneOptionLists.Size = new Size(215, 19);
            chkPruneOptionLists.TabIndex = 1;
            chkPruneOptionLists.Text = "Prune &option lists with no questions";
            chkPruneOptionLists.UseVisualStyleBackColor = true;
            // 
            // buCancel
            // 
            buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult = DialogResult.Cancel;
            buCancel.Location = new Point(263, 118);
            buCancel.Name = "buCancel";
            buCancel.Size = new Size(75, 23);
            buCancel.TabIndex = 1014;
            buCancel.Text = "Cancel";
            buCancel.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buOk.Location = new Point(182, 118);
            buOk.Name = "buOk";
            buOk.Size = new Size(75, 23);
            buOk.TabIndex = 1013;
            buOk.Text = "OK";
            buOk.UseVisualStyleBackColor = true;
            buOk.Click += buOk_Click;
            // 
            // DlgPruneQuestionSetOptions
            // 
            AcceptButton = buOk;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buCancel;
            ClientSize = new Size(350, 153);
            Controls.Add(label1);
            Controls.Add(chkPruneQuestionGroups);
            Controls.Add(chkPruneEntityLists);
            Controls.Add(chkPruneOptionLists);
            Controls.Add(buCancel);
            Controls.Add(buOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgPruneQuestionSetOptions";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Prune Question Set Options";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkPruneQuestionGroups;
        private System.Windows.Forms.CheckBox chkPruneEntityLists;
        private System.Windows.Forms.CheckBox chkPruneOptionLists;
        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.Button buOk;
    }
}
