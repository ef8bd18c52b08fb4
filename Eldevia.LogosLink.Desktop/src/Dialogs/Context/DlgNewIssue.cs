/*
 * Extends the identifier dialog with a multi-line question box; validation runs the base checks
 * first and then checks the question.
 */
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Dialogs.Context
{
    /// <summary>
    /// Gets the identifier and question of a new issue.
    /// </summary>
    internal class DlgNewIssue : DlgNewContextElement
    {
        private Label label1;
        private TextBox txQuestion;

        public DlgNewIssue()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txQuestion);
        }

        internal string Data_Question => txQuestion.Text.Trim();

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            // The question is checked only after the identifier passes, so only the first failing
            // field is reported.
            if (!txQuestion.ValidateTextBox("Question", 1, 1024, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// When identifiers are generated automatically, the identifier row needs no typing, so
        /// focus starts on the question instead.
        /// </summary>
        private void DlgNewIssue_Shown(object sender, EventArgs e)
        {
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                txQuestion.Focus();
            }
            else
            {
                idtxIdentifier.Focus();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txQuestion = new TextBox();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 128);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 128);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 128);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Question:";
            // 
            // txQuestion
            // 
            this.txQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txQuestion.Location = new Point(100, 41);
            this.txQuestion.Multiline = true;
            this.txQuestion.Name = "txQuestion";
            this.txQuestion.ScrollBars = ScrollBars.Vertical;
            this.txQuestion.Size = new Size(414, 69);
            this.txQuestion.TabIndex = 3;
            // 
            // DlgNewIssue
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 163);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txQuestion);
            this.Name = "DlgNewIssue";
            this.Text = "Add New Issue";
            this.Shown += new EventHandler(this.DlgNewIssue_Shown);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txQuestion, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
