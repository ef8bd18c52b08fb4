/*
 * Builds a conflict from three pickers: a source proposition, a target element and an optional
 * anchor transition. SetUp fills them in that order, because the target list leaves out whichever
 * proposition the source picker holds, and then guesses an anchor from the source's locution. When
 * the source changes, the handler rebuilds the target list, clears the target if it just became
 * the source, and guesses the anchor again. ValidateData requires source and target and lets the
 * anchor stay empty.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using Eldevia.LogosLink.ArgumentationEngine;
    using Eldevia.LogosLink.Desktop.Controls;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Creates a conflict from a source proposition to a different argumentation element. The
    /// anchor transition is optional; when one is chosen, the caller also adds a disagreeing on it.
    /// </summary>
    internal class DlgNewConflict : DlgNewArgumentationModelElement
    {
        //---------------------------------------------------------------

        private System.ComponentModel.IContainer components;
        private ItemPicker itpkSourceProposition;
        private ItemPicker itpkTargetArgumentationElement;
        private ItemPicker itpkAnchorTransition;
        private Label label1;
        private Label label2;
        private Label label3;

        //---------------------------------------------------------------

        public DlgNewConflict()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------

        internal void SetUp(LoadedArgumentationModel larm, Proposition propSource, ArgumentationElement areTarget)
        {
            // The base SetUp must run before the pickers, which read from the model it receives.
            SetUp(larm);

            itpkSourceProposition.SetUp(larm, false, larm.ArgumentationModel.Propositions, propSource);
            // Reads Data_SourceProposition, so the source picker must already be set up; if
            // propSource equals areTarget, the target is left out of its own list.
            itpkTargetArgumentationElement.SetUp(larm, false, larm.ArgumentationModel.ArgumentationElements.Where(are => are != Data_SourceProposition), areTarget);
            // The anchor picker allows none and starts empty, so the anchor comes only from
            // InferAnchorTransition or the user.
            itpkAnchorTransition.SetUp(larm, true, larm.ArgumentationModel.Transitions, null);
            // Runs last so that it sees the source that has just been set.
            InferAnchorTransition();
        }

        //---------------------------------------------------------------

        internal Proposition Data_SourceProposition => (Proposition)itpkSourceProposition.SelectedItem;

        internal ArgumentationElement Data_TargetArgumentationElement => (ArgumentationElement)itpkTargetArgumentationElement.SelectedItem;

        internal Transition Data_AnchorTransition => (Transition)itpkAnchorTransition.SelectedItem;

        //---------------------------------------------------------------

        /// <summary>
        /// Takes the transition into the source's locution. If there is none, the current anchor
        /// selection is left unchanged.
        /// </summary>
        private void InferAnchorTransition()
        {
            // Gives null if there is no source, the source has no associated locution, or that
            // locution has no incoming transition.
            Transition traIncoming = Data_SourceProposition?.AssociatedLocution?.IncomingTransition;
            if (traIncoming != null)
            {
                // Overwrites any anchor the user chose earlier whenever the new source offers one.
                itpkAnchorTransition.SelectedItem = traIncoming;
            }
        }

        //---------------------------------------------------------------

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkSourceProposition.ValidatePicker("Source Proposition", false))
            {
                return false;
            }
            if (!itpkTargetArgumentationElement.ValidatePicker("Target Element", false))
            {
                return false;
            }
            // The true flag matches the optional anchor set up in SetUp, so an empty anchor
            // passes.
            if (!itpkAnchorTransition.ValidatePicker("Anchor Transition", true))
            {
                return false;
            }
            return true;
        }

        //---------------------------------------------------------------

        private void itpkSourceProposition_EditValueChanged(object sender, System.EventArgs e)
        {
            // The target list is rebuilt so that the new source disappears from it.
            ArgumentationElement areTarget = Data_TargetArgumentationElement;
            // The Where is lazy and compares against Data_SourceProposition, so it reads the
            // source picker each time the list is enumerated.
            itpkTargetArgumentationElement.Items = m_larm.ArgumentationModel.ArgumentationElements.Where(are => are != Data_SourceProposition);
            // Example: with target P2 selected, switching the source to P2 clears the target,
            // while switching it to P3 keeps P2.
            itpkTargetArgumentationElement.SelectedItem = areTarget != Data_SourceProposition ? areTarget : null;
            // A new source without an incoming transition leaves the previous anchor in place.
            InferAnchorTransition();
        }

        //---------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it exists and the call is an explicit
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------

        private void InitializeComponent()
        {
            this.itpkSourceProposition = new ItemPicker();
            this.itpkTargetArgumentationElement = new ItemPicker();
            this.itpkAnchorTransition = new ItemPicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSourceProposition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTargetArgumentationElement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkAnchorTransition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(439, 110);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 110);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(257, 110);
            // 
            // itpkSourceProposition
            // 
            this.itpkSourceProposition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkSourceProposition.Location = new System.Drawing.Point(135, 12);
            this.itpkSourceProposition.Name = "itpkSourceProposition";
            this.itpkSourceProposition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkSourceProposition.Properties.NullText = "(none)";
            this.itpkSourceProposition.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkSourceProposition.Size = new System.Drawing.Size(379, 20);
            this.itpkSourceProposition.TabIndex = 1;
            this.itpkSourceProposition.EditValueChanged += new System.EventHandler(this.itpkSourceProposition_EditValueChanged);
            // 
            // itpkTargetArgumentationElement
            // 
            this.itpkTargetArgumentationElement.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkTargetArgumentationElement.Location = new System.Drawing.Point(135, 38);
            this.itpkTargetArgumentationElement.Name = "itpkTargetArgumentationElement";
            this.itpkTargetArgumentationElement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkTargetArgumentationElement.Properties.NullText = "(none)";
            this.itpkTargetArgumentationElement.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkTargetArgumentationElement.Size = new System.Drawing.Size(379, 20);
            this.itpkTargetArgumentationElement.TabIndex = 3;
            // 
            // itpkAnchorTransition
            // 
            this.itpkAnchorTransition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkAnchorTransition.Location = new System.Drawing.Point(135, 64);
            this.itpkAnchorTransition.Name = "itpkAnchorTransition";
            this.itpkAnchorTransition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkAnchorTransition.Properties.NullText = "(none)";
            this.itpkAnchorTransition.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkAnchorTransition.Size = new System.Drawing.Size(379, 20);
            this.itpkAnchorTransition.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Source proposition:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Target element:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Anchor transition:";
            // 
            // DlgNewConflict
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 145);
            this.Controls.Add(this.itpkSourceProposition);
            this.Controls.Add(this.itpkTargetArgumentationElement);
            this.Controls.Add(this.itpkAnchorTransition);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Name = "DlgNewConflict";
            this.Text = "Add New Conflict";
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.itpkSourceProposition, 0);
            this.Controls.SetChildIndex(this.itpkTargetArgumentationElement, 0);
            this.Controls.SetChildIndex(this.itpkAnchorTransition, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkSourceProposition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTargetArgumentationElement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkAnchorTransition.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------------------------------------
    }
}
