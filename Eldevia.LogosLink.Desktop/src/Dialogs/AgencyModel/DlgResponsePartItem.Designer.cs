namespace Eldevia.LogosLink.Desktop.Dialogs.AgencyModel {
    partial class DlgResponsePartItem {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            txText = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            buCancel = new System.Windows.Forms.Button();
            buOk = new System.Windows.Forms.Button();
            chkDivide = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txText
            // 
            this.txText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txText.Location = new System.Drawing.Point(12, 27);
            this.txText.MaxLength = int.MaxValue;
            this.txText.Name = "txText";
            this.txText.Size = new System.Drawing.Size(546, 23);
            this.txText.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Item text:";
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(483, 85);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(75, 23);
            this.buCancel.TabIndex = 1010;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            this.buOk.Location = new System.Drawing.Point(402, 85);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(75, 23);
            this.buOk.TabIndex = 1009;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += buOk_Click;
            // 
            // chkDivide
            // 
            this.chkDivide.AutoSize = true;
            this.chkDivide.Location = new System.Drawing.Point(12, 56);
            this.chkDivide.Name = "chkDivide";
            this.chkDivide.Size = new System.Drawing.Size(59, 19);
            this.chkDivide.TabIndex = 2;
            this.chkDivide.Text = "&Divide";
            this.chkDivide.UseVisualStyleBackColor = true;
            // 
            // DlgResponsePartItem
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(570, 120);
            this.Controls.Add(chkDivide);
            this.Controls.Add(this.txText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgResponsePartItem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "(DlgResponsePartItem)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.Button buOk;
        private System.Windows.Forms.CheckBox chkDivide;
    }
}
