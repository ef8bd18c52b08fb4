/*
 * Collects a new question group's parent, code and name on top of the common element dialog. SetUp
 * runs the inherited one-argument SetUp, then fills the parent picker with all groups of the
 * question set and preselects qugParent, which may be null. Validation runs the base checks, then
 * parent, code and name, stopping at the first failure.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    /// <summary>
    /// Gets the identifier, parent group, code and name of a new question group. Without a parent
    /// the group is a root group.
    /// </summary>
    internal class DlgNewQuestionGroup : DlgNewQuestionSetElement
    {
        private Label label1;
        private ItemPicker itpkParentQuestionGroup;
        private Label label2;
        private TextBox txCode;
        private Label label3;
        private TextBox txName;

        public DlgNewQuestionGroup()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txName);
        }

        internal void SetUp(LoadedQuestionSet lqst, QuestionGroup qugParent)
        {
            SetUp(lqst);
            // Setup and validation of this picker both pass true, the opposite of the required
            // owner-group picker in DlgNewQuestion.
            itpkParentQuestionGroup.SetUp(lqst, true, lqst.QuestionSet.QuestionGroups, qugParent);
        }

        /// <summary>
        /// Uses as, so when no parent is selected this yields null, and the new group is a root
        /// group.
        /// </summary>
        internal QuestionGroup Data_ParentQuestionGroup => itpkParentQuestionGroup.SelectedItem as QuestionGroup;

        internal string Data_Code => txCode.Text.Trim();

        internal string Data_Name => txName.Text.Trim();

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkParentQuestionGroup.ValidatePicker("Parent Group", true))
            {
                return false;
            }
            // The code is bounded by 1 and 8, far shorter than the name's 128, which matches its
            // narrow 120-pixel box.
            if (!txCode.ValidateTextBox("Code", 1, 8, true))
            {
                return false;
            }
            if (!txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }
            return true;
        }

        private void DlgNewQuestionGroup_Shown(object sender, EventArgs e)
        {
            // With generated identifiers, the code is the first field to fill, so it gets focus
            // ahead of the parent picker.
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                txCode.Focus();
            }
            else
            {
                idtxIdentifier.Focus();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.itpkParentQuestionGroup = new ItemPicker();
            this.label2 = new Label();
            this.txCode = new TextBox();
            this.label3 = new Label();
            this.txName = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.itpkParentQuestionGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 149);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 149);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 149);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Parent group:";
            // 
            // itpkParentQuestionGroup
            // 
            this.itpkParentQuestionGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkParentQuestionGroup.Location = new Point(100, 41);
            this.itpkParentQuestionGroup.Name = "itpkParentQuestionGroup";
            this.itpkParentQuestionGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkParentQuestionGroup.Properties.NullText = "(none)";
            this.itpkParentQuestionGroup.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkParentQuestionGroup.Size = new Size(414, 20);
            this.itpkParentQuestionGroup.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(38, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "&Code:";
            // 
            // txCode
            // 
            this.txCode.Location = new Point(100, 67);
            this.txCode.Name = "txCode";
            this.txCode.Size = new Size(120, 23);
            this.txCode.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 99);
            this.label3.Name = "label3";
            this.label3.Size = new Size(42, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "&Name:";
            // 
            // txName
            // 
            this.txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txName.Location = new Point(100, 96);
            this.txName.Name = "txName";
            this.txName.Size = new Size(414, 23);
            this.txName.TabIndex = 7;
            // 
            // DlgNewQuestionGroup
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 184);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.itpkParentQuestionGroup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txName);
            this.Name = "DlgNewQuestionGroup";
            this.Text = "Add New Question Group";
            this.Shown += new EventHandler(this.DlgNewQuestionGroup_Shown);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.itpkParentQuestionGroup, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txCode, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkParentQuestionGroup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
