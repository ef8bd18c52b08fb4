namespace Eldevia.Selsaria.ModelDesigner
{
	partial class DlgFullTextSearch
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buCancel = new System.Windows.Forms.Button();
			this.buOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txText = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbTextMatchMode = new System.Windows.Forms.ComboBox();
			this.grbSearchTargets = new System.Windows.Forms.GroupBox();
			this.buUncheckAllSearchTargets = new System.Windows.Forms.Button();
			this.buCheckAllSearchTargets = new System.Windows.Forms.Button();
			this.chkSearchTargetRole = new System.Windows.Forms.CheckBox();
			this.chkSearchTargetDiscriminant = new System.Windows.Forms.CheckBox();
			this.chkSearchTargetContent = new System.Windows.Forms.CheckBox();
			this.chkSearchTargetComments = new System.Windows.Forms.CheckBox();
			this.chkSearchTargetDescription = new System.Windows.Forms.CheckBox();
			this.chkSearchTargetDefinition = new System.Windows.Forms.CheckBox();
			this.chkSearchTargetIdentifier = new System.Windows.Forms.CheckBox();
			this.chkSearchTargetName = new System.Windows.Forms.CheckBox();
			this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.laContextModel = new System.Windows.Forms.Label();
			this.laContextLanguage = new System.Windows.Forms.Label();
			this.grbSearchTargets.SuspendLayout();
			this.SuspendLayout();
			// 
			// buCancel
			// 
			this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(288, 264);
			this.buCancel.Margin = new System.Windows.Forms.Padding(2);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(75, 23);
			this.buCancel.TabIndex = 1006;
			this.buCancel.Text = "Cancel";
			this.buCancel.UseVisualStyleBackColor = true;
			// 
			// buOk
			// 
			this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buOk.Location = new System.Drawing.Point(209, 264);
			this.buOk.Margin = new System.Windows.Forms.Padding(2);
			this.buOk.Name = "buOk";
			this.buOk.Size = new System.Drawing.Size(75, 23);
			this.buOk.TabIndex = 1005;
			this.buOk.Text = "OK";
			this.buOk.UseVisualStyleBackColor = true;
			this.buOk.Click += new System.EventHandler(this.buOk_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 59);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Search &text:";
			// 
			// txText
			// 
			this.txText.Location = new System.Drawing.Point(100, 56);
			this.txText.Name = "txText";
			this.txText.Size = new System.Drawing.Size(200, 20);
			this.txText.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 189);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "&Match mode:";
			// 
			// cbTextMatchMode
			// 
			this.cbTextMatchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTextMatchMode.FormattingEnabled = true;
			this.cbTextMatchMode.Location = new System.Drawing.Point(100, 186);
			this.cbTextMatchMode.Name = "cbTextMatchMode";
			this.cbTextMatchMode.Size = new System.Drawing.Size(161, 21);
			this.cbTextMatchMode.TabIndex = 8;
			// 
			// grbSearchTargets
			// 
			this.grbSearchTargets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grbSearchTargets.Controls.Add(this.buUncheckAllSearchTargets);
			this.grbSearchTargets.Controls.Add(this.buCheckAllSearchTargets);
			this.grbSearchTargets.Controls.Add(this.chkSearchTargetRole);
			this.grbSearchTargets.Controls.Add(this.chkSearchTargetDiscriminant);
			this.grbSearchTargets.Controls.Add(this.chkSearchTargetContent);
			this.grbSearchTargets.Controls.Add(this.chkSearchTargetComments);
			this.grbSearchTargets.Controls.Add(this.chkSearchTargetDescription);
			this.grbSearchTargets.Controls.Add(this.chkSearchTargetDefinition);
			this.grbSearchTargets.Controls.Add(this.chkSearchTargetIdentifier);
			this.grbSearchTargets.Controls.Add(this.chkSearchTargetName);
			this.grbSearchTargets.Location = new System.Drawing.Point(12, 87);
			this.grbSearchTargets.Name = "grbSearchTargets";
			this.grbSearchTargets.Size = new System.Drawing.Size(351, 88);
			this.grbSearchTargets.TabIndex = 6;
			this.grbSearchTargets.TabStop = false;
			this.grbSearchTargets.Text = "Search t&argets";
			// 
			// buUncheckAllSearchTargets
			// 
			this.buUncheckAllSearchTargets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buUncheckAllSearchTargets.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buUncheckAllSearchTargets.Location = new System.Drawing.Point(305, 48);
			this.buUncheckAllSearchTargets.Name = "buUncheckAllSearchTargets";
			this.buUncheckAllSearchTargets.Size = new System.Drawing.Size(40, 23);
			this.buUncheckAllSearchTargets.TabIndex = 9;
			this.buUncheckAllSearchTargets.Text = "None";
			this.buUncheckAllSearchTargets.UseVisualStyleBackColor = true;
			this.buUncheckAllSearchTargets.Click += new System.EventHandler(this.buUncheckAllSearchTargets_Click);
			// 
			// buCheckAllSearchTargets
			// 
			this.buCheckAllSearchTargets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buCheckAllSearchTargets.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buCheckAllSearchTargets.Location = new System.Drawing.Point(305, 19);
			this.buCheckAllSearchTargets.Name = "buCheckAllSearchTargets";
			this.buCheckAllSearchTargets.Size = new System.Drawing.Size(40, 23);
			this.buCheckAllSearchTargets.TabIndex = 8;
			this.buCheckAllSearchTargets.Text = "All";
			this.buCheckAllSearchTargets.UseVisualStyleBackColor = true;
			this.buCheckAllSearchTargets.Click += new System.EventHandler(this.buCheckAllSearchTargets_Click);
			// 
			// chkSearchTargetRole
			// 
			this.chkSearchTargetRole.AutoSize = true;
			this.chkSearchTargetRole.Location = new System.Drawing.Point(6, 65);
			this.chkSearchTargetRole.Name = "chkSearchTargetRole";
			this.chkSearchTargetRole.Size = new System.Drawing.Size(48, 17);
			this.chkSearchTargetRole.TabIndex = 2;
			this.chkSearchTargetRole.Text = "Role";
			this.chkSearchTargetRole.UseVisualStyleBackColor = true;
			// 
			// chkSearchTargetDiscriminant
			// 
			this.chkSearchTargetDiscriminant.AutoSize = true;
			this.chkSearchTargetDiscriminant.Location = new System.Drawing.Point(6, 42);
			this.chkSearchTargetDiscriminant.Name = "chkSearchTargetDiscriminant";
			this.chkSearchTargetDiscriminant.Size = new System.Drawing.Size(83, 17);
			this.chkSearchTargetDiscriminant.TabIndex = 1;
			this.chkSearchTargetDiscriminant.Text = "Discriminant";
			this.chkSearchTargetDiscriminant.UseVisualStyleBackColor = true;
			// 
			// chkSearchTargetContent
			// 
			this.chkSearchTargetContent.AutoSize = true;
			this.chkSearchTargetContent.Location = new System.Drawing.Point(105, 42);
			this.chkSearchTargetContent.Name = "chkSearchTargetContent";
			this.chkSearchTargetContent.Size = new System.Drawing.Size(63, 17);
			this.chkSearchTargetContent.TabIndex = 4;
			this.chkSearchTargetContent.Text = "Content";
			this.chkSearchTargetContent.UseVisualStyleBackColor = true;
			// 
			// chkSearchTargetComments
			// 
			this.chkSearchTargetComments.AutoSize = true;
			this.chkSearchTargetComments.Location = new System.Drawing.Point(204, 65);
			this.chkSearchTargetComments.Name = "chkSearchTargetComments";
			this.chkSearchTargetComments.Size = new System.Drawing.Size(75, 17);
			this.chkSearchTargetComments.TabIndex = 7;
			this.chkSearchTargetComments.Text = "Comments";
			this.chkSearchTargetComments.UseVisualStyleBackColor = true;
			// 
			// chkSearchTargetDescription
			// 
			this.chkSearchTargetDescription.AutoSize = true;
			this.chkSearchTargetDescription.Location = new System.Drawing.Point(204, 19);
			this.chkSearchTargetDescription.Name = "chkSearchTargetDescription";
			this.chkSearchTargetDescription.Size = new System.Drawing.Size(79, 17);
			this.chkSearchTargetDescription.TabIndex = 5;
			this.chkSearchTargetDescription.Text = "Description";
			this.chkSearchTargetDescription.UseVisualStyleBackColor = true;
			// 
			// chkSearchTargetDefinition
			// 
			this.chkSearchTargetDefinition.AutoSize = true;
			this.chkSearchTargetDefinition.Location = new System.Drawing.Point(204, 42);
			this.chkSearchTargetDefinition.Name = "chkSearchTargetDefinition";
			this.chkSearchTargetDefinition.Size = new System.Drawing.Size(70, 17);
			this.chkSearchTargetDefinition.TabIndex = 6;
			this.chkSearchTargetDefinition.Text = "Definition";
			this.chkSearchTargetDefinition.UseVisualStyleBackColor = true;
			// 
			// chkSearchTargetIdentifier
			// 
			this.chkSearchTargetIdentifier.AutoSize = true;
			this.chkSearchTargetIdentifier.Location = new System.Drawing.Point(105, 19);
			this.chkSearchTargetIdentifier.Name = "chkSearchTargetIdentifier";
			this.chkSearchTargetIdentifier.Size = new System.Drawing.Size(66, 17);
			this.chkSearchTargetIdentifier.TabIndex = 3;
			this.chkSearchTargetIdentifier.Text = "Identifier";
			this.chkSearchTargetIdentifier.UseVisualStyleBackColor = true;
			// 
			// chkSearchTargetName
			// 
			this.chkSearchTargetName.AutoSize = true;
			this.chkSearchTargetName.Location = new System.Drawing.Point(6, 19);
			this.chkSearchTargetName.Name = "chkSearchTargetName";
			this.chkSearchTargetName.Size = new System.Drawing.Size(54, 17);
			this.chkSearchTargetName.TabIndex = 0;
			this.chkSearchTargetName.Text = "Name";
			this.chkSearchTargetName.UseVisualStyleBackColor = true;
			// 
			// chkCaseSensitive
			// 
			this.chkCaseSensitive.AutoSize = true;
			this.chkCaseSensitive.Location = new System.Drawing.Point(100, 213);
			this.chkCaseSensitive.Name = "chkCaseSensitive";
			this.chkCaseSensitive.Size = new System.Drawing.Size(94, 17);
			this.chkCaseSensitive.TabIndex = 9;
			this.chkCaseSensitive.Text = "&Case sensitive";
			this.chkCaseSensitive.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(39, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Model:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 26);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Language:";
			// 
			// laContextModel
			// 
			this.laContextModel.AutoSize = true;
			this.laContextModel.Location = new System.Drawing.Point(97, 9);
			this.laContextModel.Name = "laContextModel";
			this.laContextModel.Size = new System.Drawing.Size(86, 13);
			this.laContextModel.TabIndex = 1;
			this.laContextModel.Text = "(lContextaModel)";
			// 
			// laContextLanguage
			// 
			this.laContextLanguage.AutoSize = true;
			this.laContextLanguage.Location = new System.Drawing.Point(97, 26);
			this.laContextLanguage.Name = "laContextLanguage";
			this.laContextLanguage.Size = new System.Drawing.Size(105, 13);
			this.laContextLanguage.TabIndex = 3;
			this.laContextLanguage.Text = "(laContextLanguage)";
			// 
			// DlgFullTextSearch
			// 
			this.AcceptButton = this.buOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new System.Drawing.Size(374, 298);
			this.Controls.Add(this.chkCaseSensitive);
			this.Controls.Add(this.grbSearchTargets);
			this.Controls.Add(this.cbTextMatchMode);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txText);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.laContextLanguage);
			this.Controls.Add(this.laContextModel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgFullTextSearch";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Full-Text Search";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgFullTextSearch_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgFullTextSearch_HelpRequested);
			this.grbSearchTargets.ResumeLayout(false);
			this.grbSearchTargets.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.Button buOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbTextMatchMode;
		private System.Windows.Forms.GroupBox grbSearchTargets;
		private System.Windows.Forms.CheckBox chkSearchTargetRole;
		private System.Windows.Forms.CheckBox chkSearchTargetDiscriminant;
		private System.Windows.Forms.CheckBox chkSearchTargetName;
		private System.Windows.Forms.CheckBox chkSearchTargetContent;
		private System.Windows.Forms.CheckBox chkSearchTargetIdentifier;
		private System.Windows.Forms.CheckBox chkSearchTargetComments;
		private System.Windows.Forms.CheckBox chkSearchTargetDefinition;
		private System.Windows.Forms.CheckBox chkCaseSensitive;
		private System.Windows.Forms.CheckBox chkSearchTargetDescription;
		private System.Windows.Forms.Button buUncheckAllSearchTargets;
		private System.Windows.Forms.Button buCheckAllSearchTargets;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label laContextModel;
		private System.Windows.Forms.Label laContextLanguage;
	}
}
