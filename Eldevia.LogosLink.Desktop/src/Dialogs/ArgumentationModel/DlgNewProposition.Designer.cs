namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    partial class DlgNewProposition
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
            label1 = new Label();
            itpkAnchorLocution = new Controls.ItemPicker();
            itpkSpeaker = new Controls.ItemPicker();
            label2 = new Label();
            label3 = new Label();
            txContent = new TextBox();
            label4 = new Label();
            ecbIllocutionaryForceKind = new Basics.WinForms.Controls.EnumComboBox();
            ((System.ComponentModel.ISupportInitialize)itpkAnchorLocution.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).BeginInit();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Location = new System.Drawing.Point(439, 187);
            // 
            // buCreateAndEdit
            // 
            buCreateAndEdit.Location = new System.Drawing.Point(338, 187);
            // 
            // buCreate
            // 
            buCreate.Location = new System.Drawing.Point(257, 187);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(96, 15);
            label1.TabIndex = 0;
            label1.Text = "Anchor &locution:";
            // 
            // itpkAnchorLocution
            // 
            itpkAnchorLocution.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            itpkAnchorLocution.Location = new System.Drawing.Point(149, 12);
            itpkAnchorLocution.Name = "itpkAnchorLocution";
            itpkAnchorLocution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkAnchorLocution.Properties.NullText = "(none)";
            itpkAnchorLocution.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkAnchorLocution.Size = new System.Drawing.Size(365, 20);
            itpkAnchorLocution.TabIndex = 1;
            itpkAnchorLocution.EditValueChanged += itpkAnchorLocution_EditValueChanged;
            // 
            // itpkSpeaker
            // 
            itpkSpeaker.Location = new System.Drawing.Point(149, 38);
            itpkSpeaker.Name = "itpkSpeaker";
            itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkSpeaker.Properties.NullText = "(none)";
            itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkSpeaker.Size = new System.Drawing.Size(250, 20);
            itpkSpeaker.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(51, 15);
            label2.TabIndex = 2;
            label2.Text = "&Speaker:";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 67);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(53, 15);
            label3.TabIndex = 4;
            label3.Text = "&Content:";
            // 
            // txContent
            // 
            txContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txContent.Location = new System.Drawing.Point(149, 64);
            txContent.Multiline = true;
            txContent.Name = "txContent";
            txContent.ScrollBars = ScrollBars.Vertical;
            txContent.Size = new System.Drawing.Size(365, 69);
            txContent.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 152);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(131, 15);
            label4.TabIndex = 6;
            label4.Text = "&Add illocutionary force:";
            // 
            // ecbIllocutionaryForceKind
            // 
            ecbIllocutionaryForceKind.BackColor = System.Drawing.SystemColors.Window;
            ecbIllocutionaryForceKind.DropDownStyle = ComboBoxStyle.DropDownList;
            ecbIllocutionaryForceKind.FormattingEnabled = true;
            ecbIllocutionaryForceKind.Location = new System.Drawing.Point(149, 149);
            ecbIllocutionaryForceKind.Name = "ecbIllocutionaryForceKind";
            ecbIllocutionaryForceKind.SelectedEnumItem = null;
            ecbIllocutionaryForceKind.Size = new System.Drawing.Size(150, 23);
            ecbIllocutionaryForceKind.TabIndex = 7;
            ecbIllocutionaryForceKind.UseNone = true;
            // 
            // DlgNewProposition
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(526, 222);
            Controls.Add(ecbIllocutionaryForceKind);
            Controls.Add(label4);
            Controls.Add(txContent);
            Controls.Add(label3);
            Controls.Add(itpkSpeaker);
            Controls.Add(itpkAnchorLocution);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "DlgNewProposition";
            Text = "Add New Proposition";
            Shown += DlgNewProposition_Shown;
            Controls.SetChildIndex(buCreate, 0);
            Controls.SetChildIndex(buCreateAndEdit, 0);
            Controls.SetChildIndex(buCancel, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(itpkAnchorLocution, 0);
            Controls.SetChildIndex(itpkSpeaker, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(txContent, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(ecbIllocutionaryForceKind, 0);
            ((System.ComponentModel.ISupportInitialize)itpkAnchorLocution.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private Controls.ItemPicker itpkAnchorLocution;
        private Controls.ItemPicker itpkSpeaker;
        private Label label2;
        private Label label3;
        private TextBox txContent;
        private Label label4;
        private Basics.WinForms.Controls.EnumComboBox ecbIllocutionaryForceKind;
    }
}
