namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    internal partial class DlgImportSelsariaModelOptions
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
            buCancel = new Button();
            buOk = new Button();
            label1 = new Label();
            ecbLanguage = new Basics.WinForms.Controls.EntityComboBox();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult = DialogResult.Cancel;
            buCancel.Location = new Point(226, 79);
            buCancel.Name = "buCancel";
            buCancel.Size = new Size(75, 23);
            buCancel.TabIndex = 1006;
            buCancel.Text = "Cancel";
            buCancel.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buOk.Location = new Point(145, 79);
            buOk.Name = "buOk";
            buOk.Size = new Size(75, 23);
            buOk.TabIndex = 1005;
            buOk.Text = "OK";
            buOk.UseVisualStyleBackColor = true;
            buOk.Click += buOk_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(201, 15);
            label1.TabIndex = 0;
            label1.Text = "Please select the &language to import:";
            // 
            // ecbLanguage
            // 
            ecbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            ecbLanguage.FormattingEnabled = true;
            ecbLanguage.Location = new Point(12, 33);
            ecbLanguage.Name = "ecbLanguage";
            ecbLanguage.SelectedEntity = null;
            ecbLanguage.Size = new Size(289, 23);
            ecbLanguage.TabIndex = 1;
            // 
            // DlgImportSelsariaModelOptions
            // 
            AcceptButton = buOk;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buCancel;
            ClientSize = new Size(313, 114);
            Controls.Add(ecbLanguage);
            Controls.Add(label1);
            Controls.Add(buCancel);
            Controls.Add(buOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgImportSelsariaModelOptions";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import Selsaria Model Options";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.Button buOk;
        private System.Windows.Forms.Label label1;
        private Basics.WinForms.Controls.EntityComboBox ecbLanguage;
    }
}
