namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    partial class DlgNewLocutionAnchoredIllocutionaryForce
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
            itpkContentProposition = new Controls.ItemPicker();
            itpkAnchorLocution = new Controls.ItemPicker();
            label2 = new Label();
            label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)itpkContentProposition.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itpkAnchorLocution.Properties).BeginInit();
            SuspendLayout();
            // 
            // itpkContentProposition
            // 
            itpkContentProposition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            itpkContentProposition.Location = new System.Drawing.Point(135, 38);
            itpkContentProposition.Name = "itpkContentProposition";
            itpkContentProposition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkContentProposition.Properties.NullText = "(none)";
            itpkContentProposition.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkContentProposition.Size = new System.Drawing.Size(379, 20);
            itpkContentProposition.TabIndex = 3;
            // 
            // itpkAnchorLocution
            // 
            itpkAnchorLocution.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            itpkAnchorLocution.Location = new System.Drawing.Point(135, 12);
            itpkAnchorLocution.Name = "itpkAnchorLocution";
            itpkAnchorLocution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkAnchorLocution.Properties.NullText = "(none)";
            itpkAnchorLocution.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkAnchorLocution.Size = new System.Drawing.Size(379, 20);
            itpkAnchorLocution.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(117, 15);
            label2.TabIndex = 2;
            label2.Text = "&Content proposition:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(96, 15);
            label1.TabIndex = 0;
            label1.Text = "&Anchor locution:";
            // 
            // DlgNewLocutionAnchoredIllocutionaryForce
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(526, 217);
            Controls.Add(itpkContentProposition);
            Controls.Add(itpkAnchorLocution);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "DlgNewLocutionAnchoredIllocutionaryForce";
            Text = "(DlgNewLocutionAnchoredIllocutionaryForce)";
            Controls.SetChildIndex(buCreateAndEdit, 0);
            Controls.SetChildIndex(buCancel, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(itpkAnchorLocution, 0);
            Controls.SetChildIndex(itpkContentProposition, 0);
            ((System.ComponentModel.ISupportInitialize)itpkContentProposition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)itpkAnchorLocution.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Controls.ItemPicker itpkContentProposition;
        private Controls.ItemPicker itpkAnchorLocution;
        private Label label2;
        private Label label1;
    }
}
