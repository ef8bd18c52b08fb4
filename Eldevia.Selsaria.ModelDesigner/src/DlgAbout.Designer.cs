namespace Eldevia.Selsaria.ModelDesigner
{
    partial class DlgAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buOk = new System.Windows.Forms.Button();
            this.laProductName = new System.Windows.Forms.Label();
            this.laProductVersion = new System.Windows.Forms.Label();
            this.laProductCopyright = new System.Windows.Forms.Label();
            this.laProductCompany = new System.Windows.Forms.Label();
            this.lklaProductUrl = new System.Windows.Forms.LinkLabel();
            this.laConMLVersion = new System.Windows.Forms.Label();
            this.laConMLName = new System.Windows.Forms.Label();
            this.lklaConMLUrl = new System.Windows.Forms.LinkLabel();
            this.picProductIcon = new System.Windows.Forms.PictureBox();
            this.picConMLIcon = new System.Windows.Forms.PictureBox();
            this.laProductAuhors = new System.Windows.Forms.Label();
            this.laProductDate = new System.Windows.Forms.Label();
            this.laEngineVersion = new System.Windows.Forms.Label();
            this.laScriptingVersion = new System.Windows.Forms.Label();
            this.laDataExchangeVersion = new System.Windows.Forms.Label();
            this.laDataTypesVersion = new System.Windows.Forms.Label();
            this.laProductThanksTo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picProductIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConMLIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(297, 342);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(75, 23);
            this.buOk.TabIndex = 1001;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // laProductName
            // 
            this.laProductName.AutoSize = true;
            this.laProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.laProductName.Location = new System.Drawing.Point(60, 14);
            this.laProductName.Name = "laProductName";
            this.laProductName.Size = new System.Drawing.Size(130, 17);
            this.laProductName.TabIndex = 0;
            this.laProductName.Text = "(laProductName)";
            this.laProductName.UseMnemonic = false;
            // 
            // laProductVersion
            // 
            this.laProductVersion.AutoSize = true;
            this.laProductVersion.Location = new System.Drawing.Point(60, 34);
            this.laProductVersion.Name = "laProductVersion";
            this.laProductVersion.Size = new System.Drawing.Size(93, 13);
            this.laProductVersion.TabIndex = 1;
            this.laProductVersion.Text = "(laProductVersion)";
            this.laProductVersion.UseMnemonic = false;
            // 
            // laProductCopyright
            // 
            this.laProductCopyright.AutoSize = true;
            this.laProductCopyright.Location = new System.Drawing.Point(60, 205);
            this.laProductCopyright.Name = "laProductCopyright";
            this.laProductCopyright.Size = new System.Drawing.Size(102, 13);
            this.laProductCopyright.TabIndex = 10;
            this.laProductCopyright.Text = "(laProductCopyright)";
            this.laProductCopyright.UseMnemonic = false;
            // 
            // laProductCompany
            // 
            this.laProductCompany.AutoSize = true;
            this.laProductCompany.Location = new System.Drawing.Point(60, 143);
            this.laProductCompany.Name = "laProductCompany";
            this.laProductCompany.Size = new System.Drawing.Size(102, 13);
            this.laProductCompany.TabIndex = 7;
            this.laProductCompany.Text = "(laProductCompany)";
            this.laProductCompany.UseMnemonic = false;
            // 
            // lklaProductUrl
            // 
            this.lklaProductUrl.AutoSize = true;
            this.lklaProductUrl.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lklaProductUrl.Location = new System.Drawing.Point(60, 230);
            this.lklaProductUrl.Name = "lklaProductUrl";
            this.lklaProductUrl.Size = new System.Drawing.Size(79, 13);
            this.lklaProductUrl.TabIndex = 11;
            this.lklaProductUrl.TabStop = true;
            this.lklaProductUrl.Text = "(lklaProductUrl)";
            this.lklaProductUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklaProductUrl_LinkClicked);
            // 
            // laConMLVersion
            // 
            this.laConMLVersion.AutoSize = true;
            this.laConMLVersion.Location = new System.Drawing.Point(60, 286);
            this.laConMLVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.laConMLVersion.Name = "laConMLVersion";
            this.laConMLVersion.Size = new System.Drawing.Size(90, 13);
            this.laConMLVersion.TabIndex = 13;
            this.laConMLVersion.Text = "(laConMLVersion)";
            this.laConMLVersion.UseMnemonic = false;
            // 
            // laConMLName
            // 
            this.laConMLName.AutoSize = true;
            this.laConMLName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.laConMLName.Location = new System.Drawing.Point(60, 271);
            this.laConMLName.Name = "laConMLName";
            this.laConMLName.Size = new System.Drawing.Size(96, 13);
            this.laConMLName.TabIndex = 12;
            this.laConMLName.Text = "(laConMLName)";
            this.laConMLName.UseMnemonic = false;
            // 
            // lklaConMLUrl
            // 
            this.lklaConMLUrl.AutoSize = true;
            this.lklaConMLUrl.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lklaConMLUrl.Location = new System.Drawing.Point(60, 311);
            this.lklaConMLUrl.Name = "lklaConMLUrl";
            this.lklaConMLUrl.Size = new System.Drawing.Size(76, 13);
            this.lklaConMLUrl.TabIndex = 14;
            this.lklaConMLUrl.TabStop = true;
            this.lklaConMLUrl.Text = "(lklaConMLUrl)";
            this.lklaConMLUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklaConMLUrl_LinkClicked);
            // 
            // picProductIcon
            // 
            this.picProductIcon.Location = new System.Drawing.Point(12, 12);
            this.picProductIcon.Name = "picProductIcon";
            this.picProductIcon.Size = new System.Drawing.Size(32, 32);
            this.picProductIcon.TabIndex = 1002;
            this.picProductIcon.TabStop = false;
            // 
            // picConMLIcon
            // 
            this.picConMLIcon.Location = new System.Drawing.Point(12, 269);
            this.picConMLIcon.Name = "picConMLIcon";
            this.picConMLIcon.Size = new System.Drawing.Size(32, 32);
            this.picConMLIcon.TabIndex = 1002;
            this.picConMLIcon.TabStop = false;
            // 
            // laProductAuhors
            // 
            this.laProductAuhors.AutoSize = true;
            this.laProductAuhors.Location = new System.Drawing.Point(60, 128);
            this.laProductAuhors.Name = "laProductAuhors";
            this.laProductAuhors.Size = new System.Drawing.Size(91, 13);
            this.laProductAuhors.TabIndex = 6;
            this.laProductAuhors.Text = "(laProductAuhors)";
            this.laProductAuhors.UseMnemonic = false;
            // 
            // laProductDate
            // 
            this.laProductDate.AutoSize = true;
            this.laProductDate.Location = new System.Drawing.Point(60, 190);
            this.laProductDate.Name = "laProductDate";
            this.laProductDate.Size = new System.Drawing.Size(81, 13);
            this.laProductDate.TabIndex = 9;
            this.laProductDate.Text = "(laProductDate)";
            this.laProductDate.UseMnemonic = false;
            // 
            // laEngineVersion
            // 
            this.laEngineVersion.AutoSize = true;
            this.laEngineVersion.Location = new System.Drawing.Point(60, 58);
            this.laEngineVersion.Name = "laEngineVersion";
            this.laEngineVersion.Size = new System.Drawing.Size(89, 13);
            this.laEngineVersion.TabIndex = 2;
            this.laEngineVersion.Text = "(laEngineVersion)";
            this.laEngineVersion.UseMnemonic = false;
            // 
            // laScriptingVersion
            // 
            this.laScriptingVersion.AutoSize = true;
            this.laScriptingVersion.Location = new System.Drawing.Point(60, 103);
            this.laScriptingVersion.Name = "laScriptingVersion";
            this.laScriptingVersion.Size = new System.Drawing.Size(97, 13);
            this.laScriptingVersion.TabIndex = 5;
            this.laScriptingVersion.Text = "(laScriptingVersion)";
            this.laScriptingVersion.UseMnemonic = false;
            // 
            // laDataExchangeVersion
            // 
            this.laDataExchangeVersion.AutoSize = true;
            this.laDataExchangeVersion.Location = new System.Drawing.Point(60, 88);
            this.laDataExchangeVersion.Name = "laDataExchangeVersion";
            this.laDataExchangeVersion.Size = new System.Drawing.Size(127, 13);
            this.laDataExchangeVersion.TabIndex = 4;
            this.laDataExchangeVersion.Text = "(laDataExchangeVersion)";
            this.laDataExchangeVersion.UseMnemonic = false;
            // 
            // laDataTypesVersion
            // 
            this.laDataTypesVersion.AutoSize = true;
            this.laDataTypesVersion.Location = new System.Drawing.Point(60, 73);
            this.laDataTypesVersion.Name = "laDataTypesVersion";
            this.laDataTypesVersion.Size = new System.Drawing.Size(108, 13);
            this.laDataTypesVersion.TabIndex = 3;
            this.laDataTypesVersion.Text = "(laDataTypesVersion)";
            this.laDataTypesVersion.UseMnemonic = false;
            // 
            // laProductThanksTo
            // 
            this.laProductThanksTo.Location = new System.Drawing.Point(60, 159);
            this.laProductThanksTo.Name = "laProductThanksTo";
            this.laProductThanksTo.Size = new System.Drawing.Size(312, 26);
            this.laProductThanksTo.TabIndex = 8;
            this.laProductThanksTo.Text = "(laProductThanksTo)";
            this.laProductThanksTo.UseMnemonic = false;
            // 
            // DlgAbout
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buOk;
            this.ClientSize = new System.Drawing.Size(385, 377);
            this.Controls.Add(this.laProductThanksTo);
            this.Controls.Add(this.laDataTypesVersion);
            this.Controls.Add(this.laDataExchangeVersion);
            this.Controls.Add(this.laScriptingVersion);
            this.Controls.Add(this.laEngineVersion);
            this.Controls.Add(this.picConMLIcon);
            this.Controls.Add(this.picProductIcon);
            this.Controls.Add(this.lklaConMLUrl);
            this.Controls.Add(this.laConMLName);
            this.Controls.Add(this.laConMLVersion);
            this.Controls.Add(this.lklaProductUrl);
            this.Controls.Add(this.laProductDate);
            this.Controls.Add(this.laProductAuhors);
            this.Controls.Add(this.laProductCompany);
            this.Controls.Add(this.laProductCopyright);
            this.Controls.Add(this.laProductVersion);
            this.Controls.Add(this.laProductName);
            this.Controls.Add(this.buOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "(DlgAbout)";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgAbout_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgAbout_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.picProductIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConMLIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buOk;
        private System.Windows.Forms.Label laProductName;
        private System.Windows.Forms.Label laProductVersion;
        private System.Windows.Forms.Label laProductCopyright;
        private System.Windows.Forms.Label laProductCompany;
        private System.Windows.Forms.LinkLabel lklaProductUrl;
        private System.Windows.Forms.Label laConMLVersion;
        private System.Windows.Forms.Label laConMLName;
        private System.Windows.Forms.LinkLabel lklaConMLUrl;
        private System.Windows.Forms.PictureBox picProductIcon;
        private System.Windows.Forms.PictureBox picConMLIcon;
        private System.Windows.Forms.Label laProductAuhors;
        private System.Windows.Forms.Label laProductDate;
        private System.Windows.Forms.Label laEngineVersion;
        private System.Windows.Forms.Label laScriptingVersion;
        private System.Windows.Forms.Label laDataExchangeVersion;
        private System.Windows.Forms.Label laDataTypesVersion;
        private System.Windows.Forms.Label laProductThanksTo;
    }
}
