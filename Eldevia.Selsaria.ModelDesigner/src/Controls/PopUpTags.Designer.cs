namespace Eldevia.Selsaria.ModelDesigner.Controls
{
	partial class PopUpTags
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chklbTags = new System.Windows.Forms.CheckedListBox();
			this.buOK = new System.Windows.Forms.Button();
			this.buCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chklbTags
			// 
			this.chklbTags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.chklbTags.CheckOnClick = true;
			this.chklbTags.FormattingEnabled = true;
			this.chklbTags.IntegralHeight = false;
			this.chklbTags.Location = new System.Drawing.Point(4, 4);
			this.chklbTags.Name = "chklbTags";
			this.chklbTags.Size = new System.Drawing.Size(171, 146);
			this.chklbTags.TabIndex = 0;
			// 
			// buOK
			// 
			this.buOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buOK.FlatAppearance.BorderSize = 0;
			this.buOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buOK.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Accept;
			this.buOK.Location = new System.Drawing.Point(131, 154);
			this.buOK.Name = "buOK";
			this.buOK.Size = new System.Drawing.Size(20, 20);
			this.buOK.TabIndex = 1;
			this.buOK.UseVisualStyleBackColor = true;
			// 
			// buCancel
			// 
			this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.FlatAppearance.BorderSize = 0;
			this.buCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buCancel.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Cancel;
			this.buCancel.Location = new System.Drawing.Point(153, 154);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(20, 20);
			this.buCancel.TabIndex = 2;
			this.buCancel.UseVisualStyleBackColor = true;
			// 
			// PopUpTags
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new System.Drawing.Size(178, 178);
			this.ControlBox = false;
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOK);
			this.Controls.Add(this.chklbTags);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PopUpTags";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PopUpTags_KeyDown);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.CheckedListBox chklbTags;
		private System.Windows.Forms.Button buOK;
		private System.Windows.Forms.Button buCancel;
	}
}
