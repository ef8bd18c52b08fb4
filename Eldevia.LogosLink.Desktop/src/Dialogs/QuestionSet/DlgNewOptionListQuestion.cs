/*
 * Extends the new-question dialog with an option list picker and a checkbox. SetUp runs the base
 * version first and then fills the picker with the question set's option lists. Validation adds
 * the picker check after all the inherited checks.
 */
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    /// <summary>
    /// Adds an option list question, answered with items of one of the question set's option
    /// lists; it may allow several items.
    /// </summary>
    internal class DlgNewOptionListQuestion : DlgNewQuestion
    {
        private Label label1;
        private ItemPicker itpkOptionList;
        private CheckBox chkAllowMultiple;

        public DlgNewOptionListQuestion()
        {
            InitializeComponent();
        }

        internal override void SetUp(LoadedQuestionSet lqst, QuestionGroup qugOwner)
        {
            base.SetUp(lqst, qugOwner);
            // The first option list is preselected. For a question set with no option lists,
            // FirstOrDefault yields null, and null is passed as the preselection.
            itpkOptionList.SetUp(lqst, false, lqst.QuestionSet.OptionLists, lqst.QuestionSet.OptionLists.FirstOrDefault());
        }

        internal OptionList Data_OptionList => (OptionList)itpkOptionList.SelectedItem;

        internal bool Data_AllowMultiple => chkAllowMultiple.Checked;

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            // Passes false here, where the optional parent-group picker in DlgNewQuestionGroup
            // passes true.
            if (!itpkOptionList.ValidatePicker("Option List", false))
            {
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.itpkOptionList = new ItemPicker();
            this.chkAllowMultiple = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOptionList.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 200);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 200);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 200);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 145);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "&Option list:";
            // 
            // itpkOptionList
            // 
            this.itpkOptionList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkOptionList.Location = new Point(100, 142);
            this.itpkOptionList.Name = "itpkOptionList";
            this.itpkOptionList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkOptionList.Properties.NullText = "(none)";
            this.itpkOptionList.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkOptionList.Size = new Size(414, 20);
            this.itpkOptionList.TabIndex = 7;
            // 
            // chkAllowMultiple
            // 
            this.chkAllowMultiple.AutoSize = true;
            this.chkAllowMultiple.Location = new Point(100, 168);
            this.chkAllowMultiple.Name = "chkAllowMultiple";
            this.chkAllowMultiple.Size = new Size(152, 19);
            this.chkAllowMultiple.TabIndex = 8;
            this.chkAllowMultiple.Text = "Allow &multiple items";
            this.chkAllowMultiple.UseVisualStyleBackColor = true;
            // 
            // DlgNewOptionListQuestion
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 235);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.itpkOptionList);
            this.Controls.Add(this.chkAllowMultiple);
            this.Name = "DlgNewOptionListQuestion";
            this.Text = "Add New Option List Question";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.itpkOptionList, 0);
            this.Controls.SetChildIndex(this.chkAllowMultiple, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkOptionList.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
