/*
 * Adds a required name field to the common new-element dialog. Validation runs the base checks
 * first and then the name check, stopping at the first failure.
 */
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    /// <summary>
    /// Gets the identifier and name of a new entity list.
    /// </summary>
    internal class DlgNewEntityList : DlgNewQuestionSetElement
    {
        private Label label1;
        private TextBox txName;

        public DlgNewEntityList()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txName);
        }

        /// <summary>
        /// Trimmed, so surrounding spaces never reach the caller.
        /// </summary>
        internal string Data_Name => txName.Text.Trim();

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }
            return true;
        }

        private void DlgNewEntityList_Shown(object sender, EventArgs e)
        {
            // With generated identifiers, focus goes straight to the name. Otherwise it goes to
            // the inherited identifier box.
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                txName.Focus();
            }
            else
            {
                idtxIdentifier.Focus();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txName = new TextBox();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 84);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 84);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 84);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Name:";
            // 
            // txName
            // 
            this.txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txName.Location = new Point(100, 41);
            this.txName.Name = "txName";
            this.txName.Size = new Size(414, 23);
            this.txName.TabIndex = 3;
            // 
            // DlgNewEntityList
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 119);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txName);
            this.Name = "DlgNewEntityList";
            this.Text = "Add New Entity List";
            this.Shown += new EventHandler(this.DlgNewEntityList_Shown);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
