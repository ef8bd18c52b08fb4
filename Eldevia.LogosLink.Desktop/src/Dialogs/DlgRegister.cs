// Stand-in: the registration of a copy of LogosLink goes through its maker's registration
// service, which is not part of this build. This dialog only asks the user to register and lets
// the start-up reminder be switched off; it registers nothing and checks no key.

namespace Eldevia.LogosLink.Desktop.Dialogs
{
    /// <summary>
    /// The registration reminder shown at start-up while the settings ask for it.
    /// </summary>
    internal class DlgRegister : Form
    {
        private Label laMessage;
        private CheckBox chkDoNotShowAgain;
        private Button buClose;

        public DlgRegister()
        {
            InitializeComponent();
        }

        private void buClose_Click(object sender, EventArgs e)
        {
            // The setting is saved with the others when the main window closes.
            if (chkDoNotShowAgain.Checked)
            {
                ServiceFacade.AppSettings.ShowRegisterDialog = false;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.laMessage = new Label();
            this.chkDoNotShowAgain = new CheckBox();
            this.buClose = new Button();
            this.SuspendLayout();
            // 
            // laMessage
            // 
            this.laMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laMessage.Location = new Point(12, 12);
            this.laMessage.Name = "laMessage";
            this.laMessage.Size = new Size(360, 60);
            this.laMessage.TabIndex = 0;
            this.laMessage.Text = "Please register your copy of LogosLink 2. Registration is not available in this build.";
            // 
            // chkDoNotShowAgain
            // 
            this.chkDoNotShowAgain.AutoSize = true;
            this.chkDoNotShowAgain.Location = new Point(12, 82);
            this.chkDoNotShowAgain.Name = "chkDoNotShowAgain";
            this.chkDoNotShowAgain.Size = new Size(170, 19);
            this.chkDoNotShowAgain.TabIndex = 1;
            this.chkDoNotShowAgain.Text = "&Do not show this again";
            this.chkDoNotShowAgain.UseVisualStyleBackColor = true;
            // 
            // buClose
            // 
            this.buClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buClose.Location = new Point(297, 113);
            this.buClose.Name = "buClose";
            this.buClose.Size = new Size(75, 23);
            this.buClose.TabIndex = 2;
            this.buClose.Text = "Close";
            this.buClose.UseVisualStyleBackColor = true;
            this.buClose.Click += new EventHandler(this.buClose_Click);
            // 
            // DlgRegister
            // 
            this.AcceptButton = this.buClose;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 148);
            this.Controls.Add(this.laMessage);
            this.Controls.Add(this.chkDoNotShowAgain);
            this.Controls.Add(this.buClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRegister";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Register LogosLink 2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
