/*
 * Edits application settings in a modal dialog: the constructor copies an AppSettings into the
 * controls, OK validates the four analyst text boxes before closing, and the caller then reads
 * Data_AppSettings to get a new AppSettings built from the current control values. Cancel closes
 * through the button's preset DialogResult without validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.LogosLink2VersionConvert.Settings;
using Eldevia.Basics.WinForms;


namespace Eldevia.LogosLink2VersionConvert
{
    internal class DlgOptions : Form
    {
        // constructors

        public DlgOptions(AppSettings ast)
        {
            InitializeComponent();

            this.chkUseAssociationAutoPairUp.Checked = ast.UseAssociationAutoPairUp;
            this.txUserName.Text = ast.AnalystOptions.UserName;
            this.txAnalystGivenName.Text = ast.AnalystOptions.AnalystGivenName;
            this.txAnalystFamilyName.Text = ast.AnalystOptions.AnalystFamilyName;
            this.txAnalystEmail.Text = ast.AnalystOptions.AnalystEmail;
        }

        // properties

        internal AppSettings Data_AppSettings
        {
            get
            {
                // Builds a fresh object on every read, with each text trimmed; the AppSettings
                // given to the constructor is only read, never written back.
                return new AppSettings()
                {
                    UseAssociationAutoPairUp = this.chkUseAssociationAutoPairUp.Checked,
                    AnalystOptions = new AnalystOptions()
                    {
                        UserName = this.txUserName.Text.Trim(),
                        AnalystGivenName = this.txAnalystGivenName.Text.Trim(),
                        AnalystFamilyName = this.txAnalystFamilyName.Text.Trim(),
                        AnalystEmail = this.txAnalystEmail.Text.Trim()
                    }
                };
            }
        }

        // event handlers

        private void buOk_Click(object sender, EventArgs e)
        {
            // buOk has no DialogResult of its own, so on failure the dialog stays open; Enter also
            // lands here because buOk is the AcceptButton.
            if (!this.ValidateData())
            {
                return;
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        // auxiliary methods

        private bool ValidateData()
        {
            // Fields are checked in tab order and the first failure stops the check; user name is
            // passed bounds 1 and 32, the other three 1 and 64.
            if (!this.txUserName.ValidateTextBox("User Name", 1, 32, true))
            {
                return false;
            }
            if (!this.txAnalystGivenName.ValidateTextBox("Analyst Given Name", 1, 64, true))
            {
                return false;
            }
            if (!this.txAnalystFamilyName.ValidateTextBox("Analyst Family Name", 1, 64, true))
            {
                return false;
            }
            if (!this.txAnalystEmail.ValidateTextBox("Analyst Email", 1, 64, true))
            {
                return false;
            }
            return true;
        }

        // methods: Dispose

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when disposing explicitly.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // methods: Windows Forms

        private void InitializeComponent()
        {
            this.buOk = new Button();
            this.buCancel = new Button();
            this.laUserName = new Label();
            this.txUserName = new TextBox();
            this.laAnalystGivenName = new Label();
            this.txAnalystGivenName = new TextBox();
            this.txAnalystFamilyName = new TextBox();
            this.laAnalystFamilyName = new Label();
            this.laAnalystEmail = new Label();
            this.txAnalystEmail = new TextBox();
            this.grpAnalyst = new GroupBox();
            this.chkUseAssociationAutoPairUp = new CheckBox();
            this.grpAnalyst.SuspendLayout();
            this.SuspendLayout();

            // buOk

            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new System.Drawing.Point(214, 220);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(75, 23);
            this.buOk.TabIndex = 1001;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += buOk_Click;

            // buCancel

            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(295, 220);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;

            // laUserName

            this.laUserName.AutoSize = true;
            this.laUserName.Location = new System.Drawing.Point(10, 25);
            this.laUserName.Name = "laUserName";
            this.laUserName.Size = new System.Drawing.Size(66, 15);
            this.laUserName.TabIndex = 0;
            this.laUserName.Text = "&User name:"; // "&" is interpreted as mnemonic naming next control in tab sequence

            // txUserName

            this.txUserName.Location = new System.Drawing.Point(98, 22);
            this.txUserName.Name = "txUserName";
            this.txUserName.Size = new System.Drawing.Size(100, 23);
            this.txUserName.TabIndex = 1;

            // laAnalystGivenName

            this.laAnalystGivenName.AutoSize = true;
            this.laAnalystGivenName.Location = new System.Drawing.Point(10, 59);
            this.laAnalystGivenName.Name = "laAnalystGivenName";
            this.laAnalystGivenName.Size = new System.Drawing.Size(73, 15);
            this.laAnalystGivenName.TabIndex = 2;
            this.laAnalystGivenName.Text = "&Given name:"; // "&" is interpreted as mnemonic naming next control in tab sequence

            // txAnalystGivenName

            this.txAnalystGivenName.Location = new System.Drawing.Point(98, 56);
            this.txAnalystGivenName.Name = "txAnalystGivenName";
            this.txAnalystGivenName.Size = new System.Drawing.Size(250, 23);
            this.txAnalystGivenName.TabIndex = 3;

            // txAnalystFamilyName

            this.txAnalystFamilyName.Location = new System.Drawing.Point(98, 85);
            this.txAnalystFamilyName.Name = "txAnalystFamilyName";
            this.txAnalystFamilyName.Size = new System.Drawing.Size(250, 23);
            this.txAnalystFamilyName.TabIndex = 5;

            // laAnalystFamilyName

            this.laAnalystFamilyName.AutoSize = true;
            this.laAnalystFamilyName.Location = new System.Drawing.Point(10, 88);
            this.laAnalystFamilyName.Name = "laAnalystFamilyName";
            this.laAnalystFamilyName.Size = new System.Drawing.Size(78, 15);
            this.laAnalystFamilyName.TabIndex = 4;
            this.laAnalystFamilyName.Text = "&Family name:";

            // laAnalystEmail

            this.laAnalystEmail.AutoSize = true;
            this.laAnalystEmail.Location = new System.Drawing.Point(10, 122);
            this.laAnalystEmail.Name = "laAnalystEmail";
            this.laAnalystEmail.Size = new System.Drawing.Size(39, 15);
            this.laAnalystEmail.TabIndex = 6;
            this.laAnalystEmail.Text = "&Email:";

            // txAnalystEmail

            this.txAnalystEmail.Location = new System.Drawing.Point(98, 119);
            this.txAnalystEmail.Name = "txAnalystEmail";
            this.txAnalystEmail.Size = new System.Drawing.Size(250, 23);
            this.txAnalystEmail.TabIndex = 7;

            // grpAnalyst

            this.grpAnalyst.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpAnalyst.Controls.Add(this.txAnalystGivenName);
            this.grpAnalyst.Controls.Add(this.txUserName);
            this.grpAnalyst.Controls.Add(this.laUserName);
            this.grpAnalyst.Controls.Add(this.txAnalystEmail);
            this.grpAnalyst.Controls.Add(this.laAnalystGivenName);
            this.grpAnalyst.Controls.Add(this.txAnalystFamilyName);
            this.grpAnalyst.Controls.Add(this.laAnalystFamilyName);
            this.grpAnalyst.Controls.Add(this.laAnalystEmail);
            this.grpAnalyst.Location = new System.Drawing.Point(12, 47);
            this.grpAnalyst.Name = "grpAnalyst";
            this.grpAnalyst.Size = new System.Drawing.Size(358, 153);
            this.grpAnalyst.TabIndex = 1;
            this.grpAnalyst.TabStop = false;
            this.grpAnalyst.Text = "Analyst";

            // chkUseAssociationAutoPairUp

            this.chkUseAssociationAutoPairUp.AutoSize = true;
            this.chkUseAssociationAutoPairUp.Location = new System.Drawing.Point(22, 17);
            this.chkUseAssociationAutoPairUp.Name = "chkUseAssociationAutoPairUp";
            this.chkUseAssociationAutoPairUp.Size = new System.Drawing.Size(176, 19);
            this.chkUseAssociationAutoPairUp.TabIndex = 0;
            this.chkUseAssociationAutoPairUp.Text = "Use association &auto-pair up";

            // DlgOptions

            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(382, 255);
            this.Controls.Add(this.chkUseAssociationAutoPairUp);
            this.Controls.Add(this.grpAnalyst);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.grpAnalyst.ResumeLayout(false);
            this.grpAnalyst.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;

        private Button buOk;
        private Button buCancel;
        private Label laUserName;
        private TextBox txUserName;
        private Label laAnalystGivenName;
        private TextBox txAnalystGivenName;
        private TextBox txAnalystFamilyName;
        private Label laAnalystFamilyName;
        private Label laAnalystEmail;
        private TextBox txAnalystEmail;
        private GroupBox grpAnalyst;
        private CheckBox chkUseAssociationAutoPairUp;
    }
}
