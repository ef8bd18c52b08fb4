namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter {
    partial class CollectionCustomPropertyCriterionEditor {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ecbRelOp = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            cveValue = new Eldevia.CustomProperties.UserInterface.CustomValueEditor();
            SuspendLayout();
            // 
            // ecbRelOp
            // 
            ecbRelOp.BackColor = System.Drawing.SystemColors.Window;
            ecbRelOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ecbRelOp.FormattingEnabled = true;
            ecbRelOp.Location = new System.Drawing.Point(3, 21);
            ecbRelOp.Name = "ecbRelOp";
            ecbRelOp.SelectedEnumItem = null;
            ecbRelOp.Size = new System.Drawing.Size(150, 23);
            ecbRelOp.TabIndex = 1;
            ecbRelOp.SelectedIndexChanged += ecbRelOp_SelectedIndexChanged;
            // 
            // cveValue
            // 
            cveValue.Content = null;
            cveValue.Location = new System.Drawing.Point(159, 21);
            cveValue.Name = "cveValue";
            cveValue.Size = new System.Drawing.Size(167, 21);
            cveValue.TabIndex = 2;
            cveValue.Validating += cveValue_Validating;
            // 
            // CollectionCustomPropertyCriterionEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cveValue);
            Controls.Add(ecbRelOp);
            Name = "CollectionCustomPropertyCriterionEditor";
            Resize += CollectionCustomPropertyCriterionEditor_Resize;
            Controls.SetChildIndex(laProperty, 0);
            Controls.SetChildIndex(ecbRelOp, 0);
            Controls.SetChildIndex(cveValue, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbRelOp;
        private Eldevia.CustomProperties.UserInterface.CustomValueEditor cveValue;
    }
}
