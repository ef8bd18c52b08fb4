namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    partial class DlgGetCreateDatasetOfCorpusModeOptions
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
            rbCreateBlank = new System.Windows.Forms.RadioButton();
            grpCreateMode = new System.Windows.Forms.GroupBox();
            rbCreateMergeFromDocuments = new System.Windows.Forms.RadioButton();
            rbCreateMergeFromRootTopics = new System.Windows.Forms.RadioButton();
            grpPropagateMode = new System.Windows.Forms.GroupBox();
            ecbPropagateModeContext = new Basics.WinForms.Controls.EnumComboBox();
            label1 = new System.Windows.Forms.Label();
            grpCreateMode.SuspendLayout();
            grpPropagateMode.SuspendLayout();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Location = new System.Drawing.Point(297, 228);
            // 
            // buOk
            // 
            buOk.Location = new System.Drawing.Point(216, 228);
            // 
            // rbCreateBlank
            // 
            rbCreateBlank.AutoSize = true;
            rbCreateBlank.Checked = true;
            rbCreateBlank.Location = new System.Drawing.Point(6, 22);
            rbCreateBlank.Name = "rbCreateBlank";
            rbCreateBlank.Size = new System.Drawing.Size(91, 19);
            rbCreateBlank.TabIndex = 0;
            rbCreateBlank.TabStop = true;
            rbCreateBlank.Text = "Create &blank";
            rbCreateBlank.UseVisualStyleBackColor = true;
            // 
            // grpCreateMode
            // 
            grpCreateMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grpCreateMode.Controls.Add(rbCreateMergeFromDocuments);
            grpCreateMode.Controls.Add(rbCreateMergeFromRootTopics);
            grpCreateMode.Controls.Add(rbCreateBlank);
            grpCreateMode.Location = new System.Drawing.Point(12, 52);
            grpCreateMode.Name = "grpCreateMode";
            grpCreateMode.Size = new System.Drawing.Size(360, 100);
            grpCreateMode.TabIndex = 1;
            grpCreateMode.TabStop = false;
            grpCreateMode.Text = "Create mode";
            // 
            // rbCreateMergeFromDocuments
            // 
            rbCreateMergeFromDocuments.AutoSize = true;
            rbCreateMergeFromDocuments.Location = new System.Drawing.Point(6, 72);
            rbCreateMergeFromDocuments.Name = "rbCreateMergeFromDocuments";
            rbCreateMergeFromDocuments.Size = new System.Drawing.Size(167, 19);
            rbCreateMergeFromDocuments.TabIndex = 2;
            rbCreateMergeFromDocuments.Text = "(rbMergeFromDocuments)";
            rbCreateMergeFromDocuments.UseVisualStyleBackColor = true;
            // 
            // rbCreateMergeFromRootTopics
            // 
            rbCreateMergeFromRootTopics.AutoSize = true;
            rbCreateMergeFromRootTopics.Location = new System.Drawing.Point(6, 47);
            rbCreateMergeFromRootTopics.Name = "rbCreateMergeFromRootTopics";
            rbCreateMergeFromRootTopics.Size = new System.Drawing.Size(165, 19);
            rbCreateMergeFromRootTopics.TabIndex = 1;
            rbCreateMergeFromRootTopics.Text = "(rbMergeFromRootTopics)";
            rbCreateMergeFromRootTopics.UseVisualStyleBackColor = true;
            // 
            // grpPropagateMode
            // 
            grpPropagateMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grpPropagateMode.Controls.Add(ecbPropagateModeContext);
            grpPropagateMode.Controls.Add(label1);
            grpPropagateMode.Location = new System.Drawing.Point(12, 158);
            grpPropagateMode.Name = "grpPropagateMode";
            grpPropagateMode.Size = new System.Drawing.Size(360, 53);
            grpPropagateMode.TabIndex = 2;
            grpPropagateMode.TabStop = false;
            grpPropagateMode.Text = "Propagate mode";
            // 
            // ecbPropagateModeContext
            // 
            ecbPropagateModeContext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ecbPropagateModeContext.BackColor = System.Drawing.SystemColors.Window;
            ecbPropagateModeContext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ecbPropagateModeContext.FormattingEnabled = true;
            ecbPropagateModeContext.Location = new System.Drawing.Point(140, 22);
            ecbPropagateModeContext.Name = "ecbPropagateModeContext";
            ecbPropagateModeContext.SelectedEnumItem = null;
            ecbPropagateModeContext.Size = new System.Drawing.Size(214, 23);
            ecbPropagateModeContext.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(51, 15);
            label1.TabIndex = 0;
            label1.Text = "&Context:";
            // 
            // DlgGetCreateDatasetOfCorpusModeOptions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(384, 263);
            Controls.Add(grpPropagateMode);
            Controls.Add(grpCreateMode);
            Name = "DlgGetCreateDatasetOfCorpusModeOptions";
            Text = "(DlgGetCreateDatasetOfCorpusModeOptions)";
            Controls.SetChildIndex(laMessage, 0);
            Controls.SetChildIndex(buOk, 0);
            Controls.SetChildIndex(buCancel, 0);
            Controls.SetChildIndex(grpCreateMode, 0);
            Controls.SetChildIndex(grpPropagateMode, 0);
            grpCreateMode.ResumeLayout(false);
            grpCreateMode.PerformLayout();
            grpPropagateMode.ResumeLayout(false);
            grpPropagateMode.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton rbCreateBlank;
        private System.Windows.Forms.GroupBox grpCreateMode;
        private System.Windows.Forms.RadioButton rbCreateMergeFromDocuments;
        private System.Windows.Forms.RadioButton rbCreateMergeFromRootTopics;
        private System.Windows.Forms.GroupBox grpPropagateMode;
        private Basics.WinForms.Controls.EnumComboBox ecbPropagateModeContext;
        private System.Windows.Forms.Label label1;
    }
}
