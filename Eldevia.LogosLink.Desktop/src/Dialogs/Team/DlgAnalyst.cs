/*
 * Modal dialog that collects an analyst's identifier, names, email and comments. The caller runs
 * SetUp to pick the title and, in Edit mode, fill the fields, then shows the dialog and reads the
 * trimmed Data_ properties once it returns OK. OK sets the result only after every field has
 * passed its check, and Cancel closes through the form's CancelButton.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Team
{
    /// <summary>
    /// Gets the identifier, names, email and comments of a new analyst, or of an analyst being
    /// edited.
    /// </summary>
    internal class DlgAnalyst : Form
    {
        private Label label1;
        private TextBox txIdentifier;
        private Label label2;
        private TextBox txGivenName;
        private Label label3;
        private TextBox txFamilyName;
        private Label label4;
        private TextBox txEmail;
        private Label label5;
        private TextBox txComments;
        private Button buOk;
        private Button buCancel;

        public DlgAnalyst()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txGivenName);
        }

        /// <summary>
        /// In Edit mode the fields start from the given analyst; a new analyst starts empty.
        /// </summary>
        internal void SetUp(LoadedDataset lds, DialogMode dmo, Analyst? ana = null)
        {
            Text = dmo == DialogMode.AddNew ? "Add New Analyst" : "Edit Analyst";
            // Edit mode with a null analyst leaves the fields empty, as AddNew does; only the
            // title differs.
            if (dmo == DialogMode.Edit && ana != null)
            {
                txIdentifier.Text = ana.Identifier;
                txGivenName.Text = ana.GivenName;
                txFamilyName.Text = ana.FamilyName;
                txEmail.Text = ana.Email;
                txComments.Text = ana.Comments;
            }
        }

        /// <summary>
        /// Every Data_ value is trimmed, so surrounding spaces are never returned.
        /// </summary>
        internal string Data_Identifier => txIdentifier.Text.Trim();

        internal string Data_GivenName => txGivenName.Text.Trim();

        internal string Data_FamilyName => txFamilyName.Text.Trim();

        internal string Data_Email => txEmail.Text.Trim();

        internal string Data_Comments => txComments.Text.Trim();

        /// <summary>
        /// Checks run in field order and stop at the first failure. Family name and comments are
        /// given 0 as their lower bound, while identifier, given name and email are given 1. The
        /// identifier's upper bound comes from Globals.IdentifierMaxLength and the others are fixed
        /// here.
        /// </summary>
        private bool ValidateData()
        {
            if (!txIdentifier.ValidateTextBox("Identifier", 1, Globals.IdentifierMaxLength, true))
            {
                return false;
            }
            if (!txGivenName.ValidateTextBox("Given Name", 1, 128, true))
            {
                return false;
            }
            if (!txFamilyName.ValidateTextBox("Family Name", 0, 128, true))
            {
                return false;
            }
            if (!txEmail.ValidateTextBox("Email", 1, 128, true))
            {
                return false;
            }
            if (!txComments.ValidateTextBox("Comments", 0, 4000, true))
            {
                return false;
            }
            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // On a failed check DialogResult stays unset, so the modal dialog stays open for
            // correction.
            if (!ValidateData())
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txIdentifier = new TextBox();
            this.label2 = new Label();
            this.txGivenName = new TextBox();
            this.label3 = new Label();
            this.txFamilyName = new TextBox();
            this.label4 = new Label();
            this.txEmail = new TextBox();
            this.label5 = new Label();
            this.txComments = new TextBox();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Identifier:";
            // 
            // txIdentifier
            // 
            this.txIdentifier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txIdentifier.Location = new Point(100, 12);
            this.txIdentifier.Name = "txIdentifier";
            this.txIdentifier.Size = new Size(332, 23);
            this.txIdentifier.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(73, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Given name:";
            // 
            // txGivenName
            // 
            this.txGivenName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txGivenName.Location = new Point(100, 41);
            this.txGivenName.Name = "txGivenName";
            this.txGivenName.Size = new Size(332, 23);
            this.txGivenName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 73);
            this.label3.Name = "label3";
            this.label3.Size = new Size(78, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Family name:";
            // 
            // txFamilyName
            // 
            this.txFamilyName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txFamilyName.Location = new Point(100, 70);
            this.txFamilyName.Name = "txFamilyName";
            this.txFamilyName.Size = new Size(332, 23);
            this.txFamilyName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 102);
            this.label4.Name = "label4";
            this.label4.Size = new Size(39, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "&Email:";
            // 
            // txEmail
            // 
            this.txEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txEmail.Location = new Point(100, 99);
            this.txEmail.Name = "txEmail";
            this.txEmail.Size = new Size(332, 23);
            this.txEmail.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 131);
            this.label5.Name = "label5";
            this.label5.Size = new Size(69, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "&Comments:";
            // 
            // txComments
            // 
            this.txComments.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txComments.Location = new Point(100, 128);
            this.txComments.Multiline = true;
            this.txComments.Name = "txComments";
            this.txComments.ScrollBars = ScrollBars.Vertical;
            this.txComments.Size = new Size(332, 69);
            this.txComments.TabIndex = 9;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(276, 215);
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
            this.buCancel.Location = new Point(357, 215);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgAnalyst
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(444, 250);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txIdentifier);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txGivenName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txFamilyName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txEmail);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txComments);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAnalyst";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgAnalyst)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
