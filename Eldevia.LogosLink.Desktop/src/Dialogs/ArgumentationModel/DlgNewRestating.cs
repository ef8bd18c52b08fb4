/*
 * Collects input for a new restating: an anchor transition, which the base dialog handles, plus a
 * content rephrase chosen from a picker. SetUp must run before the dialog is shown, because it
 * sets up the anchor through the base and then fills the rephrase picker. ValidateData runs the
 * base checks and then checks the picker, and callers read the chosen rephrase through
 * Data_ContentRephrase.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using DevExpress.XtraEditors;
    using Eldevia.LogosLink.ArgumentationEngine;
    using Eldevia.LogosLink.Common;
    using Eldevia.LogosLink.Desktop.Controls;
    using System.Linq;
    using System.Windows.Forms;

    internal class DlgNewRestating : DlgNewTransitionAnchoredIllocutionaryForce
    {
        //---------------------------------------------------------------

        private System.ComponentModel.IContainer components;
        private ItemPicker itpkContentRephrase;
        private Label label2;

        //---------------------------------------------------------------

        public DlgNewRestating()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------

        internal void SetUp(LoadedArgumentationModel larm, Transition traAnchor, Rephrase rphContent)
        {
            SetUp(larm, traAnchor);
            // Only rephrases with no incoming illocutionary force are offered, and rphContent is
            // passed as the starting selection.
            itpkContentRephrase.SetUp(larm, false, larm.ArgumentationModel.Rephrases.Where(rph => rph.IncomingIllocutionaryForce == null), rphContent);
            if (rphContent== null)
            {
                // With no rephrase given, the first candidate is selected. If there are no
                // candidates, FirstOrDefault gives null and the picker shows "(none)".
                itpkContentRephrase.SelectedItem = itpkContentRephrase.Items.FirstOrDefault();
            }
        }

        //---------------------------------------------------------------

        internal Rephrase Data_ContentRephrase
        {
            // This is null when nothing is selected.
            get { return (Rephrase)itpkContentRephrase.SelectedItem; }
        }

        //---------------------------------------------------------------

        protected override bool ValidateData()
        {
            // The content picker is checked only after the base checks pass.
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkContentRephrase.ValidatePicker("Content Rephrase", false))
            {
                return false;
            }
            return true;
        }

        //---------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------

        private void InitializeComponent()
        {
            this.itpkContentRephrase = new ItemPicker();
            this.label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.itpkAnchorTransition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkContentRephrase.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // itpkAnchorTransition
            // 
            this.itpkAnchorTransition.Location = new System.Drawing.Point(119, 12);
            this.itpkAnchorTransition.Size = new System.Drawing.Size(395, 20);
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(439, 80);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 80);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(257, 80);
            // 
            // itpkContentRephrase
            // 
            this.itpkContentRephrase.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.itpkContentRephrase.Location = new System.Drawing.Point(119, 38);
            this.itpkContentRephrase.Name = "itpkContentRephrase";
            this.itpkContentRephrase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkContentRephrase.Properties.NullText = "(none)";
            this.itpkContentRephrase.Properties.PopupFilterMode = PopupFilterMode.Contains;
            this.itpkContentRephrase.Size = new System.Drawing.Size(395, 20);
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
            // DlgNewRestating
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 115);
            this.Controls.Add(this.itpkContentRephrase);
            this.Controls.Add(this.label2);
            this.Name = "DlgNewRestating";
            this.Text = "Add New Restating";
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.itpkAnchorTransition, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.itpkContentRephrase, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkAnchorTransition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkContentRephrase.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------------------------------------
    }
}
