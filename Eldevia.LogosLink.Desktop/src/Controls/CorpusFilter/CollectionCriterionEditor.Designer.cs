namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter {
    partial class CollectionCriterionEditor {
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
            itpkValue = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            ((System.ComponentModel.ISupportInitialize)itpkValue.Properties).BeginInit();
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
            // itpkValue
            // 
            itpkValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            itpkValue.Location = new System.Drawing.Point(159, 22);
            itpkValue.Name = "itpkValue";
            itpkValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkValue.Properties.NullText = "(none)";
            itpkValue.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkValue.Size = new System.Drawing.Size(238, 20);
            itpkValue.TabIndex = 2;
            itpkValue.Validating += itpkValue_Validating;
            // 
            // CollectionCriterionEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(itpkValue);
            Controls.Add(ecbRelOp);
            Name = "CollectionCriterionEditor";
            Controls.SetChildIndex(laProperty, 0);
            Controls.SetChildIndex(ecbRelOp, 0);
            Controls.SetChildIndex(itpkValue, 0);
            ((System.ComponentModel.ISupportInitialize)itpkValue.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbRelOp;
        private ItemPicker itpkValue;
    }
}
