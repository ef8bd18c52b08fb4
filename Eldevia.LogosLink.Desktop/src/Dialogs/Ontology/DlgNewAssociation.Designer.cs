using DevExpress.XtraEditors;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    internal partial class DlgNewAssociation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpPrimary = new System.Windows.Forms.GroupBox();
            this.txPrimaryName = new System.Windows.Forms.TextBox();
            this.itpkPrimaryOwner = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.idtxPrimaryIdentifier = new Eldevia.LogosLink.Desktop.Controls.IdentifierEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpSecondary = new System.Windows.Forms.GroupBox();
            this.txSecondaryName = new System.Windows.Forms.TextBox();
            this.idtxSecondaryIdentifier = new Eldevia.LogosLink.Desktop.Controls.IdentifierEditor();
            this.itpkSecondaryOwner = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.paMain.SuspendLayout();
            this.grpPrimary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkPrimaryOwner.Properties)).BeginInit();
            this.grpSecondary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSecondaryOwner.Properties)).BeginInit();
            this.SuspendLayout();
            this.paMain.Controls.Add(this.grpSecondary);
            this.paMain.Controls.Add(this.grpPrimary);
            this.paMain.Size = new System.Drawing.Size(526, 245);
            this.buCancel.Location = new System.Drawing.Point(439, 286);
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 286);
            this.buCreate.Location = new System.Drawing.Point(257, 286);
            this.grpPrimary.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.grpPrimary.Controls.Add(this.txPrimaryName);
            this.grpPrimary.Controls.Add(this.itpkPrimaryOwner);
            this.grpPrimary.Controls.Add(this.idtxPrimaryIdentifier);
            this.grpPrimary.Controls.Add(this.label4);
            this.grpPrimary.Controls.Add(this.label3);
            this.grpPrimary.Controls.Add(this.label2);
            this.grpPrimary.Location = new System.Drawing.Point(12, 12);
            this.grpPrimary.Name = "grpPrimary";
            this.grpPrimary.Size = new System.Drawing.Size(502, 109);
            this.grpPrimary.TabIndex = 2;
            this.grpPrimary.TabStop = false;
            this.grpPrimary.Text = "Primary connection";
            this.txPrimaryName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txPrimaryName.Location = new System.Drawing.Point(88, 77);
            this.txPrimaryName.Name = "txPrimaryName";
            this.txPrimaryName.Size = new System.Drawing.Size(408, 23);
            this.txPrimaryName.TabIndex = 5;
            this.itpkPrimaryOwner.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.itpkPrimaryOwner.Location = new System.Drawing.Point(88, 51);
            this.itpkPrimaryOwner.Name = "itpkPrimaryOwner";
            this.itpkPrimaryOwner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkPrimaryOwner.Properties.NullText = "(none)";
            this.itpkPrimaryOwner.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkPrimaryOwner.Size = new System.Drawing.Size(408, 20);
            this.itpkPrimaryOwner.TabIndex = 3;
            this.idtxPrimaryIdentifier.Location = new System.Drawing.Point(88, 22);
            this.idtxPrimaryIdentifier.Name = "idtxPrimaryIdentifier";
            this.idtxPrimaryIdentifier.Size = new System.Drawing.Size(279, 23);
            this.idtxPrimaryIdentifier.TabIndex = 1;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "&Name:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "&Owner:";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "I&dentifier:";
            this.grpSecondary.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.grpSecondary.Controls.Add(this.txSecondaryName);
            this.grpSecondary.Controls.Add(this.idtxSecondaryIdentifier);
            this.grpSecondary.Controls.Add(this.itpkSecondaryOwner);
            this.grpSecondary.Controls.Add(this.label7);
            this.grpSecondary.Controls.Add(this.label5);
            this.grpSecondary.Controls.Add(this.label6);
            this.grpSecondary.Location = new System.Drawing.Point(12, 127);
            this.grpSecondary.Name = "grpSecondary";
            this.grpSecondary.Size = new System.Drawing.Size(502, 109);
            this.grpSecondary.TabIndex = 3;
            this.grpSecondary.TabStop = false;
            this.grpSecondary.Text = "Secondary connection";
            this.txSecondaryName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txSecondaryName.Location = new System.Drawing.Point(88, 77);
            this.txSecondaryName.Name = "txSecondaryName";
            this.txSecondaryName.Size = new System.Drawing.Size(408, 23);
            this.txSecondaryName.TabIndex = 5;
            this.idtxSecondaryIdentifier.Location = new System.Drawing.Point(88, 22);
            this.idtxSecondaryIdentifier.Name = "idtxSecondaryIdentifier";
            this.idtxSecondaryIdentifier.Size = new System.Drawing.Size(279, 23);
            this.idtxSecondaryIdentifier.TabIndex = 1;
            this.itpkSecondaryOwner.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.itpkSecondaryOwner.Location = new System.Drawing.Point(88, 51);
            this.itpkSecondaryOwner.Name = "itpkSecondaryOwner";
            this.itpkSecondaryOwner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkSecondaryOwner.Properties.NullText = "(none)";
            this.itpkSecondaryOwner.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkSecondaryOwner.Size = new System.Drawing.Size(408, 20);
            this.itpkSecondaryOwner.TabIndex = 3;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 15);
            this.label7.TabIndex = 4;
            this.label7.Text = "Na&me:";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Identi&fier:";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 15);
            this.label6.TabIndex = 2;
            this.label6.Text = "O&wner:";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 321);
            this.Name = "DlgNewAssociation";
            this.Text = "Add New Association";
            this.Shown += new System.EventHandler(this.DlgNewEntity_Shown);
            this.paMain.ResumeLayout(false);
            this.grpPrimary.ResumeLayout(false);
            this.grpPrimary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkPrimaryOwner.Properties)).EndInit();
            this.grpSecondary.ResumeLayout(false);
            this.grpSecondary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSecondaryOwner.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpPrimary;
        private IdentifierEditor idtxPrimaryIdentifier;
        private System.Windows.Forms.Label label2;
        private ItemPicker itpkPrimaryOwner;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txPrimaryName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpSecondary;
        private System.Windows.Forms.TextBox txSecondaryName;
        private IdentifierEditor idtxSecondaryIdentifier;
        private ItemPicker itpkSecondaryOwner;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
