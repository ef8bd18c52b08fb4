/*
 * Adds a question picker to the new-element dialog for agency models, filled in SetUp from the
 * embedded question set with the given question preselected. ValidateData requires a question
 * after the base checks pass, and Data_TargetQuestion then returns it.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.AgencyModel
{
    /// <summary>
    /// Gets the question that a new response of an agency model answers. The questions are those
    /// of the embedded question set.
    /// </summary>
    internal class DlgNewResponse : DlgNewAgencyModelElement
    {
        private Label label1;
        private ItemPicker itpkTargetQuestion;

        public DlgNewResponse()
        {
            InitializeComponent();
            // Gives the picker the principal text colour.
            UiUtils.SetPrincipalTextColour(itpkTargetQuestion);
        }

        internal void SetUp(LoadedAgencyModel laym, Question quTarget)
        {
            SetUp(laym);
            itpkTargetQuestion.SetUp(LoadedQuestionSet.FromEmbedded(laym.AgencyModel.EmbeddedQuestionSet), false, laym.AgencyModel.EmbeddedQuestionSet.Questions, quTarget);
        }

        /// <summary>
        /// The cast assumes the picker holds only questions, which holds because SetUp fills it
        /// from the Questions collection.
        /// </summary>
        internal Question Data_TargetQuestion => (Question)itpkTargetQuestion.SelectedItem;

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkTargetQuestion.ValidatePicker("Question", false))
            {
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.itpkTargetQuestion = new ItemPicker();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTargetQuestion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 52);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 52);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 52);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Question:";
            // 
            // itpkTargetQuestion
            // 
            this.itpkTargetQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkTargetQuestion.Location = new Point(100, 12);
            this.itpkTargetQuestion.Name = "itpkTargetQuestion";
            this.itpkTargetQuestion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkTargetQuestion.Properties.NullText = "(none)";
            this.itpkTargetQuestion.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkTargetQuestion.Size = new Size(414, 20);
            this.itpkTargetQuestion.TabIndex = 1;
            // 
            // DlgNewResponse
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 87);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.itpkTargetQuestion);
            this.Name = "DlgNewResponse";
            this.Text = "Add New Response";
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.itpkTargetQuestion, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkTargetQuestion.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
