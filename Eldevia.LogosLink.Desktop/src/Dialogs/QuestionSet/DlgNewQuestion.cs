/*
 * Holds the fields shared by every dialog that adds a question: an owner question group picker and
 * a wording box, built on top of the element dialog it derives from. Derived dialogs override
 * SetUp and ValidateData and call the base versions first, so these fields are set up and checked
 * before their own. The Shown handler focuses the wording when identifiers are generated
 * automatically and the identifier box otherwise.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    /// <summary>
    /// Base of the dialogs that add a question: the identifier, the owner question group and the
    /// wording that every kind of question has.
    /// </summary>
    internal class DlgNewQuestion : DlgNewQuestionSetElement
    {
        private Label laOwnerQuestionGroup;
        private ItemPicker itpkOwnerQuestionGroup;
        private Label laWording;
        private TextBox txWording;

        public DlgNewQuestion()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txWording);
        }

        /// <summary>
        /// Without a given group, the first group of the question set is preselected.
        /// </summary>
        internal virtual void SetUp(LoadedQuestionSet lqst, QuestionGroup qugOwner)
        {
            // Runs the inherited one-argument SetUp before the group picker is filled.
            SetUp(lqst);
            // If qugOwner is null, the first group is preselected. If the question set has no
            // groups, null is preselected.
            itpkOwnerQuestionGroup.SetUp(lqst, false, lqst.QuestionSet.QuestionGroups, qugOwner ?? lqst.QuestionSet.QuestionGroups.FirstOrDefault());
        }

        internal QuestionGroup Data_OwnerQuestionGroup => (QuestionGroup)itpkOwnerQuestionGroup.SelectedItem;

        internal string Data_Wording => txWording.Text.Trim();

        /// <summary>
        /// Checks run in a fixed order: base, then group, then wording. The first failing check
        /// stops validation.
        /// </summary>
        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            // Setup and validation of this picker both pass false, the opposite of the
            // parent-group picker in DlgNewQuestionGroup.
            if (!itpkOwnerQuestionGroup.ValidatePicker("Question Group", false))
            {
                return false;
            }
            if (!txWording.ValidateTextBox("Wording", 1, 1024, true))
            {
                return false;
            }
            return true;
        }

        private void DlgNewQuestion_Shown(object sender, EventArgs e)
        {
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                txWording.Focus();
            }
            else
            {
                idtxIdentifier.Focus();
            }
        }

        private void InitializeComponent()
        {
            this.laOwnerQuestionGroup = new Label();
            this.itpkOwnerQuestionGroup = new ItemPicker();
            this.laWording = new Label();
            this.txWording = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerQuestionGroup.Properties)).BeginInit();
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
            // laOwnerQuestionGroup
            // 
            this.laOwnerQuestionGroup.AutoSize = true;
            this.laOwnerQuestionGroup.Location = new Point(12, 44);
            this.laOwnerQuestionGroup.Name = "laOwnerQuestionGroup";
            this.laOwnerQuestionGroup.Size = new Size(43, 15);
            this.laOwnerQuestionGroup.TabIndex = 2;
            this.laOwnerQuestionGroup.Text = "&Group:";
            // 
            // itpkOwnerQuestionGroup
            // 
            this.itpkOwnerQuestionGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkOwnerQuestionGroup.Location = new Point(100, 41);
            this.itpkOwnerQuestionGroup.Name = "itpkOwnerQuestionGroup";
            this.itpkOwnerQuestionGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkOwnerQuestionGroup.Properties.NullText = "(none)";
            this.itpkOwnerQuestionGroup.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkOwnerQuestionGroup.Size = new Size(414, 20);
            this.itpkOwnerQuestionGroup.TabIndex = 3;
            // 
            // laWording
            // 
            this.laWording.AutoSize = true;
            this.laWording.Location = new Point(12, 70);
            this.laWording.Name = "laWording";
            this.laWording.Size = new Size(55, 15);
            this.laWording.TabIndex = 4;
            this.laWording.Text = "&Wording:";
            // 
            // txWording
            // 
            this.txWording.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txWording.Location = new Point(100, 67);
            this.txWording.Multiline = true;
            this.txWording.Name = "txWording";
            this.txWording.ScrollBars = ScrollBars.Vertical;
            this.txWording.Size = new Size(414, 69);
            this.txWording.TabIndex = 5;
            // 
            // DlgNewQuestion
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 184);
            this.Controls.Add(this.laOwnerQuestionGroup);
            this.Controls.Add(this.itpkOwnerQuestionGroup);
            this.Controls.Add(this.laWording);
            this.Controls.Add(this.txWording);
            this.Name = "DlgNewQuestion";
            this.Shown += new EventHandler(this.DlgNewQuestion_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerQuestionGroup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
