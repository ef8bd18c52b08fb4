namespace Eldevia.Selsaria.ModelDesigner.Controls
{
	partial class PopUpMultilingualText
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.paContainer = new System.Windows.Forms.Panel();
			this.buOK = new System.Windows.Forms.Button();
			this.buCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// paContainer
			// 
			this.paContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.paContainer.AutoScroll = true;
			this.paContainer.Location = new System.Drawing.Point(12, 12);
			this.paContainer.Name = "paContainer";
			this.paContainer.Size = new System.Drawing.Size(412, 136);
			this.paContainer.TabIndex = 0;
			// 
			// buOK
			// 
			this.buOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buOK.Location = new System.Drawing.Point(268, 154);
			this.buOK.Name = "buOK";
			this.buOK.Size = new System.Drawing.Size(75, 23);
			this.buOK.TabIndex = 1;
			this.buOK.Text = "OK";
			this.buOK.UseVisualStyleBackColor = true;
			this.buOK.Click += new System.EventHandler(this.buOK_Click);
			// 
			// buCancel
			// 
			this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(349, 154);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(75, 23);
			this.buCancel.TabIndex = 2;
			this.buCancel.Text = "Cancel";
			this.buCancel.UseVisualStyleBackColor = true;
			// 
			// PopUpMultilingualText
			// 
			this.AcceptButton = this.buOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new System.Drawing.Size(436, 189);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOK);
			this.Controls.Add(this.paContainer);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PopUpMultilingualText";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "(PopUpMultilingualText)";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel paContainer;
		private System.Windows.Forms.Button buOK;
		private System.Windows.Forms.Button buCancel;
	}
}
