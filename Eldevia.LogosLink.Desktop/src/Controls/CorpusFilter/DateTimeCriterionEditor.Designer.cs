namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
    partial class DateTimeCriterionEditor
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
            this.fdtxValue = new Eldevia.Basics.WinForms.Controls.FuzzyDateTimeBox();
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
            // fdtxValue
            // 
            this.fdtxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fdtxValue.Location = new System.Drawing.Point(159, 21);
            this.fdtxValue.Name = "fdtxValue";
            this.fdtxValue.Size = new System.Drawing.Size(238, 23);
            this.fdtxValue.TabIndex = 2;
            this.fdtxValue.Validating += new System.ComponentModel.CancelEventHandler(this.fdtxValue_Validating);
            // 
            // DateTimeCriterionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fdtxValue);
            this.Controls.Add(this.ecbRelOp);
            this.Name = "DateTimeCriterionEditor";
            this.Controls.SetChildIndex(this.laProperty, 0);
            this.Controls.SetChildIndex(this.ecbRelOp, 0);
            this.Controls.SetChildIndex(this.fdtxValue, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbRelOp;
        private Eldevia.Basics.WinForms.Controls.FuzzyDateTimeBox fdtxValue;
    }
}
