namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter {
    partial class BooleanCriterionEditor {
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
            chkValue = new System.Windows.Forms.CheckBox();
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
            // chkValue
            // 
            chkValue.AutoSize = true;
            chkValue.Location = new System.Drawing.Point(159, 25);
            chkValue.Name = "chkValue";
            chkValue.Size = new System.Drawing.Size(15, 14);
            chkValue.TabIndex = 2;
            chkValue.UseVisualStyleBackColor = true;
            chkValue.Validating += chkValue_Validating;
            // 
            // BooleanCriterionEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(chkValue);
            Controls.Add(ecbRelOp);
            Name = "BooleanCriterionEditor";
            Controls.SetChildIndex(laProperty, 0);
            Controls.SetChildIndex(ecbRelOp, 0);
            Controls.SetChildIndex(chkValue, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbRelOp;
        private System.Windows.Forms.CheckBox chkValue;
    }
}
