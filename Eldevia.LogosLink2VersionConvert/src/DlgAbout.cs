/*
 * Shows an About dialog whose labels, icon and link are filled at construction from the
 * application's assembly information, with the link text opened in the shell when clicked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink2VersionConvert
{
    public class DlgAbout : Form
    {
        // public constructors

        public DlgAbout()
        {
            // Must run first: it creates the controls that the lines below fill, replacing their
            // placeholder texts.
            this.InitializeComponent();

            this.Text = "About " + Application.ProductName;

            WinFormsAssemblyInfo ai = new WinFormsAssemblyInfo(this);
            this.picIcon.Image = Properties.Resources.LogosLink2VersionConvert.ToBitmap();
            this.laProductName.Text = ai.Product;
            this.laProductVersion.Text = "version " + ai.FileVersion;
            this.laAuthor.Text = "by " + ai.Authors;
            this.laCompany.Text = ai.Company;
            this.llaCompanyLink.Text = ai.CompanyUrl;
            // The build time is converted to local time and shown as long date then long time.
            this.laBuildDateTime.Text = "Built on " + ai.BuildDateTime.LocalDateTime.ToLongDateString()  + " " + ai.BuildDateTime.LocalDateTime.ToLongTimeString();
            this.laLicense.Text = ai.LicenseDetails;
        }

        // event handling

        private void llaCompanyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's displayed text, set from CompanyUrl, is what gets opened.
            WindowsShell.ExploreToURL(this.llaCompanyLink.Text);
        }

        // methods: Dispose

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on explicit disposal, not from a finalizer.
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
            this.buClose = new Button();
            this.picIcon = new PictureBox();
            this.laProductName = new Label();
            this.laProductVersion = new Label();
            this.llaCompanyLink = new LinkLabel();
            this.laCompany = new Label();
            this.laLicense = new Label();
            this.laBuildDateTime = new Label();
            this.laAuthor = new Label();
            ((ISupportInitialize)this.picIcon).BeginInit();
            this.SuspendLayout();

            // buClose

            this.buClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buClose.Location = new System.Drawing.Point(402, 159);
            this.buClose.Name = "buClose";
            this.buClose.Size = new System.Drawing.Size(75, 23);
            this.buClose.TabIndex = 1001;
            this.buClose.Text = "Close";
            this.buClose.UseVisualStyleBackColor = true;

            // picIcon

            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;

            // laProductName

            this.laProductName.AutoSize = true;
            this.laProductName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.laProductName.Location = new System.Drawing.Point(50, 12);
            this.laProductName.Name = "laProductName";
            this.laProductName.Size = new System.Drawing.Size(101, 15);
            this.laProductName.TabIndex = 0;
            this.laProductName.Text = "(laProductName)";

            // laProductVersion

            this.laProductVersion.AutoSize = true;
            this.laProductVersion.Location = new System.Drawing.Point(50, 29);
            this.laProductVersion.Name = "laProductVersion";
            this.laProductVersion.Size = new System.Drawing.Size(104, 15);
            this.laProductVersion.TabIndex = 1;
            this.laProductVersion.Text = "(laProductVersion)";

            // llaCompanyLink

            this.llaCompanyLink.AutoSize = true;
            this.llaCompanyLink.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llaCompanyLink.Location = new System.Drawing.Point(50, 84);
            this.llaCompanyLink.Name = "llaCompanyLink";
            this.llaCompanyLink.Size = new System.Drawing.Size(101, 15);
            this.llaCompanyLink.TabIndex = 4;
            this.llaCompanyLink.TabStop = true;
            this.llaCompanyLink.Text = "(llaCompanyLink)";
            this.llaCompanyLink.LinkClicked += llaCompanyLink_LinkClicked;

            // laCompany

            this.laCompany.AutoSize = true;
            this.laCompany.Location = new System.Drawing.Point(50, 69);
            this.laCompany.Name = "laCompany";
            this.laCompany.Size = new System.Drawing.Size(76, 15);
            this.laCompany.TabIndex = 3;
            this.laCompany.Text = "(laCompany)";

            // laLicense

            this.laLicense.AutoSize = true;
            this.laLicense.Location = new System.Drawing.Point(50, 124);
            this.laLicense.Name = "laLicense";
            this.laLicense.Size = new System.Drawing.Size(63, 15);
            this.laLicense.TabIndex = 6;
            this.laLicense.Text = "(laLicense)";
        
            // laBuildDateTime

            this.laBuildDateTime.AutoSize = true;
            this.laBuildDateTime.Location = new System.Drawing.Point(50, 109);
            this.laBuildDateTime.Name = "laBuildDateTime";
            this.laBuildDateTime.Size = new System.Drawing.Size(101, 15);
            this.laBuildDateTime.TabIndex = 5;
            this.laBuildDateTime.Text = "(laBuildDateTime)";

            // laAuthor

            this.laAuthor.AutoSize = true;
            this.laAuthor.Location = new System.Drawing.Point(50, 54);
            this.laAuthor.Name = "laAuthor";
            this.laAuthor.Size = new System.Drawing.Size(61, 15);
            this.laAuthor.TabIndex = 2;
            this.laAuthor.Text = "(laAuthor)";

            // DlgAbout

            this.AcceptButton = this.buClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buClose;
            this.ClientSize = new System.Drawing.Size(489, 194);
            this.Controls.Add(this.llaCompanyLink);
            this.Controls.Add(this.laCompany);
            this.Controls.Add(this.laLicense);
            this.Controls.Add(this.laBuildDateTime);
            this.Controls.Add(this.laAuthor);
            this.Controls.Add(this.laProductVersion);
            this.Controls.Add(this.laProductName);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.buClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgAbout)";
            ((ISupportInitialize)this.picIcon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;

        private Button buClose;
        private PictureBox picIcon;
        private Label laProductName;
        private Label laProductVersion;
        private LinkLabel llaCompanyLink;
        private Label laCompany;
        private Label laLicense;
        private Label laBuildDateTime;
        private Label laAuthor;
    }
}
