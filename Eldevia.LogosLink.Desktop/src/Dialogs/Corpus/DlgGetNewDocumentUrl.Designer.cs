namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	partial class DlgGetNewDocumentUrl
	{
		private System.ComponentModel.IContainer components = null;

		protected System.Windows.Forms.Button buCancel;
		protected System.Windows.Forms.Button buOk;
		private System.Windows.Forms.Label label1;
		private Eldevia.Basics.WinForms.Controls.UrlTextBox urltxUrl;
		private System.Windows.Forms.Label laMessage;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			buCancel = new System.Windows.Forms.Button();
			buOk = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			urltxUrl = new Eldevia.Basics.WinForms.Controls.UrlTextBox();
			laMessage = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// buCancel
			// 
			buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buCancel.Location = new System.Drawing.Point(501, 102);
			buCancel.Name = "buCancel";
			buCancel.Size = new System.Drawing.Size(75, 23);
			buCancel.TabIndex = 1014;
			buCancel.Text = "Cancel";
			buCancel.UseVisualStyleBackColor = true;
			// 
			// buOk
			// 
			buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buOk.Location = new System.Drawing.Point(420, 102);
			buOk.Name = "buOk";
			buOk.Size = new System.Drawing.Size(75, 23);
			buOk.TabIndex = 1013;
			buOk.Text = "OK";
			buOk.UseVisualStyleBackColor = true;
			buOk.Click += buOk_Click;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(31, 15);
			label1.TabIndex = 0;
			label1.Text = "&URL:";
			// 
			// urltxUrl
			// 
			urltxUrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			urltxUrl.Location = new System.Drawing.Point(13, 27);
			urltxUrl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			urltxUrl.Name = "urltxUrl";
			urltxUrl.Size = new System.Drawing.Size(562, 23);
			urltxUrl.TabIndex = 1;
			// 
			// laMessage
			// 
			laMessage.AutoSize = true;
			laMessage.Location = new System.Drawing.Point(13, 68);
			laMessage.Name = "laMessage";
			laMessage.Size = new System.Drawing.Size(70, 15);
			laMessage.TabIndex = 2;
			laMessage.Text = "(laMessage)";
			// 
			// DlgGetNewDocumentUrl
			// 
			AcceptButton = buOk;
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buCancel;
			ClientSize = new System.Drawing.Size(588, 137);
			Controls.Add(laMessage);
			Controls.Add(urltxUrl);
			Controls.Add(label1);
			Controls.Add(buCancel);
			Controls.Add(buOk);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DlgGetNewDocumentUrl";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "New Document from Web";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
