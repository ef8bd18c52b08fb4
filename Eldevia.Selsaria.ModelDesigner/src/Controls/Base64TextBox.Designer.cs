namespace Eldevia.Selsaria.ModelDesigner.Controls {
	partial class Base64TextBox {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.txTextBox = new System.Windows.Forms.TextBox();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsbuBase64 = new System.Windows.Forms.ToolStripButton();
			this.tsbuHexadecimal = new System.Windows.Forms.ToolStripButton();
			this.tslaMessage = new System.Windows.Forms.ToolStripLabel();
			this.tsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// txTextBox
			// 
			this.txTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txTextBox.Location = new System.Drawing.Point(0, 0);
			this.txTextBox.Multiline = true;
			this.txTextBox.Name = "txTextBox";
			this.txTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txTextBox.Size = new System.Drawing.Size(200, 72);
			this.txTextBox.TabIndex = 0;
			this.txTextBox.TextChanged += new System.EventHandler(this.txTextBox_TextChanged);
			// 
			// tsMain
			// 
			this.tsMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbuBase64,
			this.tsbuHexadecimal,
			this.tslaMessage});
			this.tsMain.Location = new System.Drawing.Point(0, 75);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(200, 25);
			this.tsMain.TabIndex = 1;
			this.tsMain.Text = "toolStrip1";
			// 
			// tsbuBase64
			// 
			this.tsbuBase64.Checked = true;
			this.tsbuBase64.CheckOnClick = true;
			this.tsbuBase64.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbuBase64.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuBase64.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Base64;
			this.tsbuBase64.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuBase64.Name = "tsbuBase64";
			this.tsbuBase64.Size = new System.Drawing.Size(23, 22);
			this.tsbuBase64.ToolTipText = "Base64";
			this.tsbuBase64.Click += new System.EventHandler(this.tsbuBase64_Click);
			// 
			// tsbuHexadecimal
			// 
			this.tsbuHexadecimal.CheckOnClick = true;
			this.tsbuHexadecimal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuHexadecimal.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Hexadecimal;
			this.tsbuHexadecimal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuHexadecimal.Name = "tsbuHexadecimal";
			this.tsbuHexadecimal.Size = new System.Drawing.Size(23, 22);
			this.tsbuHexadecimal.ToolTipText = "Hexadecimal";
			this.tsbuHexadecimal.Click += new System.EventHandler(this.tsbuBytes_Click);
			// 
			// tslaMessage
			// 
			this.tslaMessage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tslaMessage.Name = "tslaMessage";
			this.tslaMessage.Size = new System.Drawing.Size(38, 22);
			this.tslaMessage.Text = "(msg)";
			// 
			// Base64TextBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tsMain);
			this.Controls.Add(this.txTextBox);
			this.Name = "Base64TextBox";
			this.Size = new System.Drawing.Size(200, 100);
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.TextBox txTextBox;
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripButton tsbuBase64;
		private System.Windows.Forms.ToolStripButton tsbuHexadecimal;
		private System.Windows.Forms.ToolStripLabel tslaMessage;
	}
}
