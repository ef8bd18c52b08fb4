namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
    partial class DocumentReferenceCriterionEditor
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.ecbRelOp = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.itpkValue = new ItemPicker();
            ((System.ComponentModel.ISupportInitialize)(this.itpkValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ecbRelOp
            // 
            this.ecbRelOp.BackColor = System.Drawing.SystemColors.Window;
            this.ecbRelOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecbRelOp.FormattingEnabled = true;
            this.ecbRelOp.Location = new System.Drawing.Point(3, 21);
            this.ecbRelOp.Name = "ecbRelOp";
            this.ecbRelOp.SelectedEnumItem = null;
            this.ecbRelOp.Size = new System.Drawing.Size(150, 23);
            this.ecbRelOp.TabIndex = 1;
            this.ecbRelOp.SelectedIndexChanged += new System.EventHandler(this.ecbRelOp_SelectedIndexChanged);
            // 
            // itpkValue
            // 
            this.itpkValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itpkValue.Location = new System.Drawing.Point(159, 22);
            this.itpkValue.Name = "itpkValue";
            this.itpkValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkValue.Properties.NullText = "(none)";
            this.itpkValue.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkValue.Size = new System.Drawing.Size(238, 20);
            this.itpkValue.TabIndex = 2;
            this.itpkValue.Validating += new System.ComponentModel.CancelEventHandler(this.itpkValue_Validating);
            // 
            // DocumentReferenceCriterionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itpkValue);
            this.Controls.Add(this.ecbRelOp);
            this.Name = "DocumentReferenceCriterionEditor";
            this.Controls.SetChildIndex(this.laProperty, 0);
            this.Controls.SetChildIndex(this.ecbRelOp, 0);
            this.Controls.SetChildIndex(this.itpkValue, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbRelOp;
        private ItemPicker itpkValue;
    }
}
