namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    partial class DlgNewLocution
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
            tredRange = new Controls.TextRangeEditor();
            txContent = new TextBox();
            label5 = new Label();
            label7 = new Label();
            label6 = new Label();
            itpkSpeaker = new Controls.ItemPicker();
            ((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).BeginInit();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Location = new System.Drawing.Point(439, 160);
            // 
            // buCreateAndEdit
            // 
            buCreateAndEdit.Location = new System.Drawing.Point(338, 160);
            // 
            // buCreate
            // 
            buCreate.Location = new System.Drawing.Point(257, 160);
            // 
            // tredRange
            // 
            tredRange.AllowTextEdit = false;
            tredRange.Location = new System.Drawing.Point(100, 38);
            tredRange.Name = "tredRange";
            tredRange.Size = new System.Drawing.Size(195, 23);
            tredRange.TabIndex = 3;
            // 
            // txContent
            // 
            txContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txContent.Location = new System.Drawing.Point(100, 67);
            txContent.Multiline = true;
            txContent.Name = "txContent";
            txContent.Size = new System.Drawing.Size(414, 69);
            txContent.TabIndex = 5;
            txContent.Text = "\r\n";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(12, 70);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 15);
            label5.TabIndex = 4;
            label5.Text = "&Content:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(12, 14);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(51, 15);
            label7.TabIndex = 0;
            label7.Text = "&Speaker:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(12, 41);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(43, 15);
            label6.TabIndex = 2;
            label6.Text = "&Range:";
            // 
            // itpkSpeaker
            // 
            itpkSpeaker.Location = new System.Drawing.Point(100, 12);
            itpkSpeaker.Name = "itpkSpeaker";
            itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkSpeaker.Properties.NullText = "(none)";
            itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkSpeaker.Size = new System.Drawing.Size(250, 20);
            itpkSpeaker.TabIndex = 1;
            // 
            // DlgNewLocution
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(526, 195);
            Controls.Add(itpkSpeaker);
            Controls.Add(tredRange);
            Controls.Add(txContent);
            Controls.Add(label5);
            Controls.Add(label7);
            Controls.Add(label6);
            Name = "DlgNewLocution";
            Text = "Add New Locution";
            Controls.SetChildIndex(buCreate, 0);
            Controls.SetChildIndex(buCreateAndEdit, 0);
            Controls.SetChildIndex(buCancel, 0);
            Controls.SetChildIndex(label6, 0);
            Controls.SetChildIndex(label7, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(txContent, 0);
            Controls.SetChildIndex(tredRange, 0);
            Controls.SetChildIndex(itpkSpeaker, 0);
            ((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Controls.TextRangeEditor tredRange;
        private TextBox txContent;
        private Label label5;
        private Label label7;
        private Label label6;
        private Controls.ItemPicker itpkSpeaker;
    }
}
