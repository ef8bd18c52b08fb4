namespace Eldevia.LogosLink.Desktop.Dialogs.AgencyModel {
    partial class DlgNewSpeaker {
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
            txName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(439, 55);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 55);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(257, 55);
            // 
            // txName
            // 
            this.txName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txName.Location = new System.Drawing.Point(100, 12);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(414, 23);
            this.txName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Name:";
            // 
            // DlgAddNewSpeaker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 90);
            this.Controls.Add(txName);
            this.Controls.Add(label1);
            this.Name = "DlgAddNewSpeaker";
            this.Text = "Add New Speaker";
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.Label label1;
    }
}
