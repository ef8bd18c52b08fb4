namespace Eldevia.LogosLink.Desktop.Controls
{
    partial class DlgPickLinkedContextElements
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buCancel = new System.Windows.Forms.Button();
            this.buOk = new System.Windows.Forms.Button();
            this.laMessage = new System.Windows.Forms.Label();
            this.tvMain = new Eldevia.Basics.WinForms.Controls.BetterTreeView();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(392, 346);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(75, 23);
            this.buCancel.TabIndex = 1006;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buOk.Location = new System.Drawing.Point(311, 346);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(75, 23);
            this.buOk.TabIndex = 1005;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // laMessage
            // 
            this.laMessage.AutoSize = true;
            this.laMessage.Location = new System.Drawing.Point(12, 9);
            this.laMessage.Name = "laMessage";
            this.laMessage.Size = new System.Drawing.Size(70, 15);
            this.laMessage.TabIndex = 0;
            this.laMessage.Text = "(laMessage)";
            // 
            // tvMain
            // 
            this.tvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvMain.CheckBoxes = true;
            this.tvMain.CollapseOrExpandOnDoubleClickMode = Eldevia.Basics.WinForms.Controls.CollapseOrExpandOnDoubleClickMode.None;
            this.tvMain.DisableDoubleClick = true;
            this.tvMain.HideSelection = false;
            this.tvMain.ImageIndex = 0;
            this.tvMain.ImageList = this.imglsMain;
            this.tvMain.Location = new System.Drawing.Point(12, 27);
            this.tvMain.Name = "tvMain";
            this.tvMain.SelectedImageIndex = 0;
            this.tvMain.Size = new System.Drawing.Size(455, 300);
            this.tvMain.TabIndex = 1007;
            this.tvMain.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvMain_BeforeCheck);
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DlgPickLinkedContextElements
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(479, 381);
            this.ControlBox = false;
            this.Controls.Add(this.tvMain);
            this.Controls.Add(this.laMessage);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPickLinkedContextElements";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "(DlgPickLinkedContextElements)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.Button buOk;
        private System.Windows.Forms.Label laMessage;
        private Eldevia.Basics.WinForms.Controls.BetterTreeView tvMain;
        private System.Windows.Forms.ImageList imglsMain;
    }
}
