namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	public partial class DlgGetNewDocumentsOptions
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.Button buOk;
		private NewDocumentsOptionsEditor csopaedMain;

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
			csopaedMain = new NewDocumentsOptionsEditor();
			SuspendLayout();
			// 
			// buCancel
			// 
			buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buCancel.Location = new System.Drawing.Point(230, 205);
			buCancel.Name = "buCancel";
			buCancel.Size = new System.Drawing.Size(75, 23);
			buCancel.TabIndex = 1008;
			buCancel.Text = "Cancel";
			buCancel.UseVisualStyleBackColor = true;
			// 
			// buOk
			// 
			buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buOk.Location = new System.Drawing.Point(149, 205);
			buOk.Name = "buOk";
			buOk.Size = new System.Drawing.Size(75, 23);
			buOk.TabIndex = 1007;
			buOk.Text = "OK";
			buOk.UseVisualStyleBackColor = true;
			buOk.Click += buOk_Click;
			// 
			// csopaedMain
			// 
			csopaedMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			csopaedMain.Location = new System.Drawing.Point(12, 12);
			csopaedMain.Name = "csopaedMain";
			csopaedMain.Size = new System.Drawing.Size(293, 174);
			csopaedMain.TabIndex = 0;
			// 
			// DlgGetNewDocumentsOptions
			// 
			AcceptButton = buOk;
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buCancel;
			ClientSize = new System.Drawing.Size(317, 240);
			Controls.Add(csopaedMain);
			Controls.Add(buCancel);
			Controls.Add(buOk);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DlgGetSyncOptionsAdd";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "New Document Options";
			ResumeLayout(false);
		}

		#endregion
	}
}
