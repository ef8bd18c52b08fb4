namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    partial class DlgNewAgreeing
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
            this.itpkContentRephrase = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.label2 = new System.Windows.Forms.Label();
            this.wecbType = new Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.itpkAnchorTransition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkContentRephrase.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // itpkAnchorTransition
            // 
            this.itpkAnchorTransition.Location = new System.Drawing.Point(120, 12);
            this.itpkAnchorTransition.Size = new System.Drawing.Size(394, 20);
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(439, 116);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 116);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(257, 116);
            // 
            // itpkContentRephrase
            // 
            this.itpkContentRephrase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itpkContentRephrase.Location = new System.Drawing.Point(120, 38);
            this.itpkContentRephrase.Name = "itpkContentRephrase";
            this.itpkContentRephrase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkContentRephrase.Properties.NullText = "(none)";
            this.itpkContentRephrase.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkContentRephrase.Size = new System.Drawing.Size(394, 20);
            this.itpkContentRephrase.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Content rephrase:";
            // 
            // wecbType
            // 
            this.wecbType.Location = new System.Drawing.Point(120, 64);
            this.wecbType.Name = "wecbType";
            this.wecbType.Size = new System.Drawing.Size(150, 23);
            this.wecbType.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Typ&e:";
            // 
            // DlgNewAgreeing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 151);
            this.Controls.Add(this.wecbType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.itpkContentRephrase);
            this.Controls.Add(this.label2);
            this.Name = "DlgNewAgreeing";
            this.Text = "Add New Agreeing";
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.itpkAnchorTransition, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.itpkContentRephrase, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.wecbType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkAnchorTransition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkContentRephrase.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkContentRephrase;
        private System.Windows.Forms.Label label2;
        private Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox wecbType;
        private System.Windows.Forms.Label label3;
    }
}
