using System.Drawing;
using System.Windows.Forms;

using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Dialogs;

partial class DlgAbout
{
	private System.ComponentModel.IContainer components;

	private Button buClose;
	private LinkLabel llaIatMl;
	private Label label10;
	private Label laThanks;
	private Label laSpecialThanks;
	private Label label9;
	private LinkLabel llaCompanyLink;
	private Label laCompany;
	private Label laLicense;
	private Label laBuildDateTime;
	private Label laAuthor;
	private Label laVersion;
	private PictureBox pictureBox5;
	private PictureBox pictureBox4;
	private Label laProductName;
	private Label laVersionCommon;
	private Label laVersionTeamEngine;
	private Label laVersionContextEngine;
	private Label laVersionOntologyEngine;
	private Label laVersionArgumentationEngine;
	private Label laVersionAgencyEngine;
	private Label laVersionCorpusEngine;
	private LinkLabel llaProductLink;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		buClose = new Button();
		llaIatMl = new LinkLabel();
		label10 = new Label();
		laThanks = new Label();
		laSpecialThanks = new Label();
		label9 = new Label();
		llaCompanyLink = new LinkLabel();
		laCompany = new Label();
		laLicense = new Label();
		laBuildDateTime = new Label();
		laAuthor = new Label();
		laVersion = new Label();
		pictureBox5 = new PictureBox();
		pictureBox4 = new PictureBox();
		laProductName = new Label();
		laVersionCommon = new Label();
		laVersionTeamEngine = new Label();
		laVersionContextEngine = new Label();
		laVersionOntologyEngine = new Label();
		laVersionArgumentationEngine = new Label();
		laVersionAgencyEngine = new Label();
		laVersionCorpusEngine = new Label();
		llaProductLink = new LinkLabel();
		((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
		SuspendLayout();
		// 
		// buClose
		// 
		buClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buClose.DialogResult = DialogResult.Cancel;
		buClose.Location = new Point(483, 523);
		buClose.Name = "buClose";
		buClose.Size = new Size(75, 23);
		buClose.TabIndex = 1001;
		buClose.Text = "Close";
		buClose.UseVisualStyleBackColor = true;
		// 
		// llaIatMl
		// 
		llaIatMl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		llaIatMl.AutoSize = true;
		llaIatMl.LinkBehavior = LinkBehavior.HoverUnderline;
		llaIatMl.Location = new Point(50, 500);
		llaIatMl.Name = "llaIatMl";
		llaIatMl.Size = new Size(54, 15);
		llaIatMl.TabIndex = 19;
		llaIatMl.TabStop = true;
		llaIatMl.Text = "(llaIatMl)";
		llaIatMl.LinkClicked += llaIatMl_LinkClicked;
		// 
		// label10
		// 
		label10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		label10.AutoSize = true;
		label10.Location = new Point(50, 484);
		label10.Name = "label10";
		label10.Size = new Size(96, 15);
		label10.TabIndex = 18;
		label10.Text = "Based on IAT/ML";
		// 
		// laThanks
		// 
		laThanks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		laThanks.Location = new Point(50, 312);
		laThanks.Name = "laThanks";
		laThanks.Size = new Size(508, 90);
		laThanks.TabIndex = 15;
		laThanks.Text = "(laThanks)";
		// 
		// laSpecialThanks
		// 
		laSpecialThanks.AutoSize = true;
		laSpecialThanks.Location = new Point(50, 294);
		laSpecialThanks.Name = "laSpecialThanks";
		laSpecialThanks.Size = new Size(98, 15);
		laSpecialThanks.TabIndex = 14;
		laSpecialThanks.Text = "(laSpecialThanks)";
		// 
		// label9
		// 
		label9.AutoSize = true;
		label9.Location = new Point(50, 276);
		label9.Name = "label9";
		label9.Size = new Size(146, 15);
		label9.TabIndex = 13;
		label9.Text = "Using Examplecorp technologies.";
		// 
		// llaCompanyLink
		// 
		llaCompanyLink.AutoSize = true;
		llaCompanyLink.LinkBehavior = LinkBehavior.HoverUnderline;
		llaCompanyLink.Location = new Point(50, 243);
		llaCompanyLink.Name = "llaCompanyLink";
		llaCompanyLink.Size = new Size(101, 15);
		llaCompanyLink.TabIndex = 12;
		llaCompanyLink.TabStop = true;
		llaCompanyLink.Text = "(llaCompanyLink)";
		llaCompanyLink.LinkClicked += llaCompanyLink_LinkClicked;
		// 
		// laCompany
		// 
		laCompany.AutoSize = true;
		laCompany.Location = new Point(50, 228);
		laCompany.Name = "laCompany";
		laCompany.Size = new Size(76, 15);
		laCompany.TabIndex = 11;
		laCompany.Text = "(laCompany)";
		// 
		// laLicense
		// 
		laLicense.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		laLicense.AutoSize = true;
		laLicense.Location = new Point(50, 440);
		laLicense.Name = "laLicense";
		laLicense.Size = new Size(63, 15);
		laLicense.TabIndex = 17;
		laLicense.Text = "(laLicense)";
		// 
		// laBuildDateTime
		// 
		laBuildDateTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		laBuildDateTime.AutoSize = true;
		laBuildDateTime.Location = new Point(50, 425);
		laBuildDateTime.Name = "laBuildDateTime";
		laBuildDateTime.Size = new Size(101, 15);
		laBuildDateTime.TabIndex = 16;
		laBuildDateTime.Text = "(laBuildDateTime)";
		// 
		// laAuthor
		// 
		laAuthor.AutoSize = true;
		laAuthor.Location = new Point(50, 213);
		laAuthor.Name = "laAuthor";
		laAuthor.Size = new Size(61, 15);
		laAuthor.TabIndex = 10;
		laAuthor.Text = "(laAuthor)";
		// 
		// laVersion
		// 
		laVersion.AutoSize = true;
		laVersion.Location = new Point(50, 28);
		laVersion.Name = "laVersion";
		laVersion.Size = new Size(62, 15);
		laVersion.TabIndex = 1;
		laVersion.Text = "(laVersion)";
		// 
		// pictureBox5
		// 
		pictureBox5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		pictureBox5.Image = Resources.IATML32;
		pictureBox5.Location = new Point(12, 484);
		pictureBox5.Name = "pictureBox5";
		pictureBox5.Size = new Size(32, 32);
		pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
		pictureBox5.TabIndex = 18;
		pictureBox5.TabStop = false;
		// 
		// pictureBox4
		// 
		pictureBox4.Image = Resources.LogosLinkIcon;
		pictureBox4.Location = new Point(12, 12);
		pictureBox4.Name = "pictureBox4";
		pictureBox4.Size = new Size(32, 32);
		pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
		pictureBox4.TabIndex = 19;
		pictureBox4.TabStop = false;
		// 
		// laProductName
		// 
		laProductName.AutoSize = true;
		laProductName.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
		laProductName.Location = new Point(50, 12);
		laProductName.Name = "laProductName";
		laProductName.Size = new Size(103, 13);
		laProductName.TabIndex = 0;
		laProductName.Text = "(laProductName)";
		// 
		// laVersionCommon
		// 
		laVersionCommon.AutoSize = true;
		laVersionCommon.Location = new Point(50, 94);
		laVersionCommon.Name = "laVersionCommon";
		laVersionCommon.Size = new Size(113, 15);
		laVersionCommon.TabIndex = 3;
		laVersionCommon.Text = "(laVersionCommon)";
		// 
		// laVersionTeamEngine
		// 
		laVersionTeamEngine.AutoSize = true;
		laVersionTeamEngine.Location = new Point(50, 109);
		laVersionTeamEngine.Name = "laVersionTeamEngine";
		laVersionTeamEngine.Size = new Size(126, 15);
		laVersionTeamEngine.TabIndex = 4;
		laVersionTeamEngine.Text = "(laVersionTeamEngine)";
		// 
		// laVersionContextEngine
		// 
		laVersionContextEngine.AutoSize = true;
		laVersionContextEngine.Location = new Point(50, 124);
		laVersionContextEngine.Name = "laVersionContextEngine";
		laVersionContextEngine.Size = new Size(140, 15);
		laVersionContextEngine.TabIndex = 5;
		laVersionContextEngine.Text = "(laVersionContextEngine)";
		// 
		// laVersionOntologyEngine
		// 
		laVersionOntologyEngine.AutoSize = true;
		laVersionOntologyEngine.Location = new Point(50, 139);
		laVersionOntologyEngine.Name = "laVersionOntologyEngine";
		laVersionOntologyEngine.Size = new Size(148, 15);
		laVersionOntologyEngine.TabIndex = 6;
		laVersionOntologyEngine.Text = "(laVersionOntologyEngine)";
		// 
		// laVersionArgumentationEngine
		// 
		laVersionArgumentationEngine.AutoSize = true;
		laVersionArgumentationEngine.Location = new Point(50, 154);
		laVersionArgumentationEngine.Name = "laVersionArgumentationEngine";
		laVersionArgumentationEngine.Size = new Size(179, 15);
		laVersionArgumentationEngine.TabIndex = 7;
		laVersionArgumentationEngine.Text = "(laVersionArgumentationEngine)";
		// 
		// laVersionAgencyEngine
		// 
		laVersionAgencyEngine.AutoSize = true;
		laVersionAgencyEngine.Location = new Point(50, 169);
		laVersionAgencyEngine.Name = "laVersionAgencyEngine";
		laVersionAgencyEngine.Size = new Size(138, 15);
		laVersionAgencyEngine.TabIndex = 8;
		laVersionAgencyEngine.Text = "(laVersionAgencyEngine)";
		// 
		// laVersionCorpusEngine
		// 
		laVersionCorpusEngine.AutoSize = true;
		laVersionCorpusEngine.Location = new Point(50, 184);
		laVersionCorpusEngine.Name = "laVersionCorpusEngine";
		laVersionCorpusEngine.Size = new Size(136, 15);
		laVersionCorpusEngine.TabIndex = 9;
		laVersionCorpusEngine.Text = "(laVersionCorpusEngine)";
		// 
		// llaProductLink
		// 
		llaProductLink.AutoSize = true;
		llaProductLink.LinkBehavior = LinkBehavior.HoverUnderline;
		llaProductLink.Location = new Point(50, 61);
		llaProductLink.Name = "llaProductLink";
		llaProductLink.Size = new Size(91, 15);
		llaProductLink.TabIndex = 2;
		llaProductLink.TabStop = true;
		llaProductLink.Text = "(llaProductLink)";
		llaProductLink.LinkClicked += llaProductLink_LinkClicked;
		// 
		// DlgAbout
		// 
		AcceptButton = buClose;
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = buClose;
		ClientSize = new Size(570, 558);
		Controls.Add(llaProductLink);
		Controls.Add(llaIatMl);
		Controls.Add(label10);
		Controls.Add(laThanks);
		Controls.Add(laSpecialThanks);
		Controls.Add(label9);
		Controls.Add(llaCompanyLink);
		Controls.Add(laCompany);
		Controls.Add(laLicense);
		Controls.Add(laBuildDateTime);
		Controls.Add(laAuthor);
		Controls.Add(laVersionCorpusEngine);
		Controls.Add(laVersionAgencyEngine);
		Controls.Add(laVersionArgumentationEngine);
		Controls.Add(laVersionOntologyEngine);
		Controls.Add(laVersionContextEngine);
		Controls.Add(laVersionTeamEngine);
		Controls.Add(laVersionCommon);
		Controls.Add(laVersion);
		Controls.Add(pictureBox5);
		Controls.Add(pictureBox4);
		Controls.Add(laProductName);
		Controls.Add(buClose);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "DlgAbout";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "(DlgAbout)";
		((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
