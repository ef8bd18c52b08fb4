/*
 * Collects a term's name and description for a term list. In Edit mode the fields are filled from
 * an existing term; in AddNew mode the name may be taken from the text at a given range. The
 * caller calls SetUp before showing the dialog and reads the Data_ properties once it returns OK.
 * OK closes the dialog only after both text boxes pass validation, while Cancel closes it at once
 * through its own DialogResult.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>
    /// Adds or edits a term of a term list: its name and description. A new term may get a first
    /// occurrence at the text range it was taken from.
    /// </summary>
    internal class DlgTerm : Form
    {
        private Label label1;
        private TextBox txName;
        private Label label2;
        private TextBox txDescription;
        private CheckBox chkAddOccurrence;
        private Button buOk;
        private Button buCancel;

        public DlgTerm()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txName);
        }

        /// <summary>
        /// A new term is named after the text at trng; the occurrence option is offered only for a
        /// new term with a non-empty range.
        /// </summary>
        internal void SetUp(TermList tel, DialogMode dmo, Term? te, TextRange trng)
        {
            // A new term taken from a non-empty range is the only case that can get an occurrence.
            // In Edit mode, or with an empty range, the checkbox ends up disabled and unchecked.
            bool bCanAddOccurrence = dmo == DialogMode.AddNew && !trng.IsEmpty;
            if (dmo == DialogMode.Edit)
            {
                Text = "Edit Term";
                // In Edit mode te must not be null.
                txName.Text = te!.Name;
                txDescription.Text = te.Description;
            }
            else
            {
                Text = "Add New Term";
                if (bCanAddOccurrence)
                {
                    // The trimmed range text becomes the suggested name, so a selection of "
                    // entropy " gives "entropy". With an empty range the name box stays blank.
                    txName.Text = tel.Owner.TextContent.GetTextFromRange(trng).Trim();
                }
            }
            chkAddOccurrence.Enabled = bCanAddOccurrence;
            chkAddOccurrence.Checked = bCanAddOccurrence;
        }

        internal string Data_Name => txName.Text.Trim();

        internal string Data_Description => txDescription.Text.Trim();

        /// <summary>
        /// Requires Enabled as well as Checked, so Edit mode always reports false.
        /// </summary>
        internal bool Data_AddOccurrence => chkAddOccurrence.Enabled && chkAddOccurrence.Checked;

        private bool ValidateData()
        {
            if (!txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }
            if (!txDescription.ValidateTextBox("Description", 0, 4000, true))
            {
                return false;
            }
            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            // Setting DialogResult on a modal form closes it; after a failed validation the dialog
            // stays open.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txName = new TextBox();
            this.label2 = new Label();
            this.txDescription = new TextBox();
            this.chkAddOccurrence = new CheckBox();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Name:";
            // 
            // txName
            // 
            this.txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txName.Location = new Point(100, 12);
            this.txName.Name = "txName";
            this.txName.Size = new Size(332, 23);
            this.txName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Description:";
            // 
            // txDescription
            // 
            this.txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txDescription.Location = new Point(100, 41);
            this.txDescription.Multiline = true;
            this.txDescription.Name = "txDescription";
            this.txDescription.ScrollBars = ScrollBars.Vertical;
            this.txDescription.Size = new Size(332, 69);
            this.txDescription.TabIndex = 3;
            // 
            // chkAddOccurrence
            // 
            this.chkAddOccurrence.AutoSize = true;
            this.chkAddOccurrence.Location = new Point(100, 116);
            this.chkAddOccurrence.Name = "chkAddOccurrence";
            this.chkAddOccurrence.Size = new Size(220, 19);
            this.chkAddOccurrence.TabIndex = 4;
            this.chkAddOccurrence.Text = "Add the selected text as an &occurrence";
            this.chkAddOccurrence.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(276, 148);
            this.buOk.Name = "buOk";
            this.buOk.Size = new Size(75, 23);
            this.buOk.TabIndex = 1001;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new Point(357, 148);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgTerm
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(444, 183);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txDescription);
            this.Controls.Add(this.chkAddOccurrence);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgTerm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgTerm)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
