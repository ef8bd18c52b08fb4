/*
 * A DevExpress splash form shown at startup, with a marquee progress bar under lines of product
 * details. The constructor builds the controls in InitializeComponent, then fills each label from
 * the assembly information read for this form. ProcessCommand passes every command to the base
 * splash screen, and Dispose releases the components container before the base disposal.
 */
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop
{
	/// <summary>A window that can display a splash screen at program startup</summary>
	public class WndSplash : SplashScreen
	{
		/// <summary>Manages and holds the components of the class</summary>
		private IContainer components = null;
        private MarqueeProgressBarControl mpbMain;
        private PictureBox picBackground;
        private PictureBox picLogo;
        private Label laCompany;
        private Label laLicense;
        private Label laBuildDateTime;
        private Label laAuthor;
        private Label laVersion;
        private Label laProductName;

        /// <summary>Initializes a new instance of the class</summary>
		public WndSplash()
		{
			// This must run first: it creates the labels, which are null until then, so setting
			// their Text earlier would throw.
			this.InitializeComponent();
			WinFormsAssemblyInfo assemblyInfo = new WinFormsAssemblyInfo(this);
			this.laProductName.Text = assemblyInfo.Product;
			this.laVersion.Text = "version " + assemblyInfo.FileVersion;
			this.laAuthor.Text = "by " + assemblyInfo.Authors;
			this.laCompany.Text = assemblyInfo.Company;
			// The build timestamp is converted to local time and shown as the long date, a space,
			// then the long time.
			this.laBuildDateTime.Text = "Built on " + assemblyInfo.BuildDateTime.LocalDateTime.ToLongDateString() + " " + assemblyInfo.BuildDateTime.LocalDateTime.ToLongTimeString();
			this.laLicense.Text = assemblyInfo.LicenseDetails;
		}

		/// <summary>Processes commands that can be passed from the child form (if any)</summary>
		/// <param name="cmd">The enumerated command to be executed</param>
		/// <param name="arg">An optional argument that contains information pertinent to the command</param>
		public override void ProcessCommand(Enum cmd, object arg)
		{ 
			base.ProcessCommand(cmd, arg);
		}

		/// <summary>Releases the unmanaged resources used by the object and optionally releases the managed resources</summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources</param>
		protected override void Dispose(bool disposing)
		{
			// This releases only the components container; the child controls belong to the
			// Controls collection and are disposed by the base form.
			if (disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		}

		/// <summary>
		/// Controls added later sit further back, so picBackground, added last and docked to fill,
		/// lies behind the labels, logo and progress bar.
		/// </summary>
		private void InitializeComponent()
		{
            mpbMain = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            picBackground = new PictureBox();
            picLogo = new PictureBox();
            laCompany = new Label();
            laLicense = new Label();
            laBuildDateTime = new Label();
            laAuthor = new Label();
            laVersion = new Label();
            laProductName = new Label();
            ((ISupportInitialize)mpbMain.Properties).BeginInit();
            ((ISupportInitialize)picBackground).BeginInit();
            ((ISupportInitialize)picLogo).BeginInit();
            SuspendLayout();
            //
            // mpbMain
            //
            mpbMain.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            mpbMain.EditValue = 0;
            mpbMain.Location = new System.Drawing.Point(24, 287);
            mpbMain.Name = "mpbMain";
            mpbMain.Size = new System.Drawing.Size(402, 12);
            mpbMain.TabIndex = 1001;
            //
            // picBackground
            //
            picBackground.Dock = DockStyle.Fill;
            picBackground.Location = new System.Drawing.Point(1, 1);
            picBackground.Name = "picBackground";
            picBackground.Size = new System.Drawing.Size(448, 258);
            picBackground.TabIndex = 11;
            picBackground.TabStop = false;
            //
            // picLogo
            //
            picLogo.Anchor = AnchorStyles.Top;
            picLogo.Image = Resources.LogosLinkLogo;
            picLogo.Location = new System.Drawing.Point(115, 33);
            picLogo.Name = "picLogo";
            picLogo.Size = new System.Drawing.Size(220, 71);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.TabIndex = 12;
            picLogo.TabStop = false;
            //
            // laCompany
            //
            laCompany.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            laCompany.Location = new System.Drawing.Point(24, 176);
            laCompany.Name = "laCompany";
            laCompany.Size = new System.Drawing.Size(402, 13);
            laCompany.TabIndex = 3;
            laCompany.Text = "(laCompany)";
            laCompany.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // laLicense
            //
            laLicense.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            laLicense.Location = new System.Drawing.Point(24, 217);
            laLicense.Name = "laLicense";
            laLicense.Size = new System.Drawing.Size(402, 13);
            laLicense.TabIndex = 5;
            laLicense.Text = "(laLicense)";
            laLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // laBuildDateTime
            //
            laBuildDateTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            laBuildDateTime.Location = new System.Drawing.Point(24, 199);
            laBuildDateTime.Name = "laBuildDateTime";
            laBuildDateTime.Size = new System.Drawing.Size(402, 13);
            laBuildDateTime.TabIndex = 4;
            laBuildDateTime.Text = "(laBuildDateTime)";
            laBuildDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // laAuthor
            //
            laAuthor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            laAuthor.Location = new System.Drawing.Point(24, 158);
            laAuthor.Name = "laAuthor";
            laAuthor.Size = new System.Drawing.Size(402, 13);
            laAuthor.TabIndex = 2;
            laAuthor.Text = "(laAuthor)";
            laAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // laVersion
            //
            laVersion.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            laVersion.Location = new System.Drawing.Point(24, 135);
            laVersion.Name = "laVersion";
            laVersion.Size = new System.Drawing.Size(402, 13);
            laVersion.TabIndex = 1;
            laVersion.Text = "(laVersion)";
            laVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // laProductName
            //
            laProductName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            laProductName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            laProductName.Location = new System.Drawing.Point(24, 117);
            laProductName.Name = "laProductName";
            laProductName.Size = new System.Drawing.Size(402, 13);
            laProductName.TabIndex = 0;
            laProductName.Text = "(laProductName)";
            laProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // WndSplash
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(450, 325);
            Controls.Add(laCompany);
            Controls.Add(laLicense);
            Controls.Add(laBuildDateTime);
            Controls.Add(laAuthor);
            Controls.Add(laVersion);
            Controls.Add(laProductName);
            Controls.Add(picLogo);
            Controls.Add(mpbMain);
            Controls.Add(picBackground);
            Name = "WndSplash";
            Padding = new Padding(1);
            ((ISupportInitialize)mpbMain.Properties).EndInit();
            ((ISupportInitialize)picBackground).EndInit();
            ((ISupportInitialize)picLogo).EndInit();
            ResumeLayout(false);
		}
	}
}
