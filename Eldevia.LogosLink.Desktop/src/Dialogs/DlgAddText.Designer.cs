using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs;

partial class DlgAddText
{
	private System.ComponentModel.IContainer components;

	private Button buCancel;
	private Button buOk;
	private Label laMessage;
	private TextBox txText;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		buCancel = new Button();
		buOk = new Button();
		laMessage = new Label();
		txText = new TextBox();
		SuspendLayout();
		// 
		// buCancel
		// 
		buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		buCancel.Location = new Point(429, 236);
		buCancel.Name = "buCancel";
		buCancel.Size = new Size(75, 23);
		buCancel.TabIndex = 1006;
		buCancel.Text = "Cancel";
		buCancel.UseVisualStyleBackColor = true;
		// 
		// buOk
		// 
		buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buOk.Location = new Point(348, 236);
		buOk.Name = "buOk";
		buOk.Size = new Size(75, 23);
		buOk.TabIndex = 1005;
		buOk.Text = "OK";
		buOk.UseVisualStyleBackColor = true;
		buOk.Click += buOk_Click;
		// 
		// laMessage
		// 
		laMessage.AutoSize = true;
		laMessage.Location = new Point(12, 9);
		laMessage.Name = "laMessage";
		laMessage.Size = new Size(70, 15);
		laMessage.TabIndex = 0;
		laMessage.Text = "(laMessage)";
		// 
		// txText
		// 
		txText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		txText.Location = new Point(12, 27);
		txText.MaxLength = int.MaxValue;
		txText.Multiline = true;
		txText.Name = "txText";
		txText.ScrollBars = ScrollBars.Vertical;
		txText.Size = new Size(492, 192);
		txText.TabIndex = 1;
		// 
		// DlgAddText
		// 
		AcceptButton = buOk;
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = buCancel;
		ClientSize = new Size(516, 271);
		Controls.Add(txText);
		Controls.Add(laMessage);
		Controls.Add(buCancel);
		Controls.Add(buOk);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "DlgAddText";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "(DlgAddText)";
		ResumeLayout(false);
		PerformLayout();
	}
}
