using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs
{
	partial class DlgMergeItems
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.buCancel = new System.Windows.Forms.Button();
			this.buOk = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txTargetItem = new System.Windows.Forms.TextBox();
			this.grpSources = new System.Windows.Forms.GroupBox();
			this.itledSources = new Eldevia.LogosLink.Desktop.Controls.ItemListEditor();
			this.grpSources.SuspendLayout();
			this.SuspendLayout();
			// 
			// buCancel
			// 
			this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(399, 258);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(75, 23);
			this.buCancel.TabIndex = 1006;
			this.buCancel.Text = "Cancel";
			this.buCancel.UseVisualStyleBackColor = true;
			// 
			// buOk
			// 
			this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buOk.Location = new System.Drawing.Point(318, 258);
			this.buOk.Name = "buOk";
			this.buOk.Size = new System.Drawing.Size(75, 23);
			this.buOk.TabIndex = 1005;
			this.buOk.Text = "OK";
			this.buOk.UseVisualStyleBackColor = true;
			this.buOk.Click += new System.EventHandler(this.buOk_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 201);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "&Target:";
			// 
			// txTargetItem
			// 
			this.txTargetItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txTargetItem.Location = new System.Drawing.Point(12, 219);
			this.txTargetItem.Name = "txTargetItem";
			this.txTargetItem.ReadOnly = true;
			this.txTargetItem.Size = new System.Drawing.Size(462, 23);
			this.txTargetItem.TabIndex = 2;
			// 
			// grpSources
			// 
			this.grpSources.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpSources.Controls.Add(this.itledSources);
			this.grpSources.Location = new System.Drawing.Point(12, 12);
			this.grpSources.Name = "grpSources";
			this.grpSources.Size = new System.Drawing.Size(462, 186);
			this.grpSources.TabIndex = 0;
			this.grpSources.TabStop = false;
			this.grpSources.Text = "&Source";
			// 
			// itledSources
			// 
			this.itledSources.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itledSources.Location = new System.Drawing.Point(3, 19);
			this.itledSources.Name = "itledSources";
			this.itledSources.Size = new System.Drawing.Size(456, 164);
			this.itledSources.TabIndex = 0;
			// 
			// DlgMergeItems
			// 
			this.AcceptButton = this.buOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new System.Drawing.Size(486, 293);
			this.Controls.Add(this.grpSources);
			this.Controls.Add(this.txTargetItem);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgMergeItems";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "(DlgMergeItems)";
			this.grpSources.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.Button buOk;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txTargetItem;
		private System.Windows.Forms.GroupBox grpSources;
		private Eldevia.LogosLink.Desktop.Controls.ItemListEditor itledSources;
	}
}
