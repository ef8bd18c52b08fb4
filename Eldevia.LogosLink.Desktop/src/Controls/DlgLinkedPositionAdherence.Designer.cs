namespace Eldevia.LogosLink.Desktop.Controls
{
    partial class DlgLinkedPositionAdherence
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

        #region Código gerado automaticamente pelo Windows Form Designer
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            buCancel = new System.Windows.Forms.Button();
            buOk = new System.Windows.Forms.Button();
            txOwnerElement = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            tvMain = new Eldevia.Basics.WinForms.Controls.BetterTreeView();
            imglsMain = new System.Windows.Forms.ImageList(components);
            Label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            adseAdherenceDegree = new AdherenceDegreeSelector();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buCancel.Location = new System.Drawing.Point(447, 322);
            buCancel.Name = "buCancel";
            buCancel.Size = new System.Drawing.Size(75, 23);
            buCancel.TabIndex = 1010;
            buCancel.Text = "Cancel";
            buCancel.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buOk.Location = new System.Drawing.Point(366, 322);
            buOk.Name = "buOk";
            buOk.Size = new System.Drawing.Size(75, 23);
            buOk.TabIndex = 1009;
            buOk.Text = "OK";
            buOk.UseVisualStyleBackColor = true;
            buOk.Click += buOk_Click;
            // 
            // txOwnerElement
            // 
            txOwnerElement.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txOwnerElement.Location = new System.Drawing.Point(12, 27);
            txOwnerElement.Name = "txOwnerElement";
            txOwnerElement.ReadOnly = true;
            txOwnerElement.Size = new System.Drawing.Size(510, 23);
            txOwnerElement.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(45, 15);
            label1.TabIndex = 0;
            label1.Text = "&Owner:";
            // 
            // tvMain
            // 
            tvMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tvMain.CollapseOrExpandOnDoubleClickMode = Eldevia.Basics.WinForms.Controls.CollapseOrExpandOnDoubleClickMode.None;
            tvMain.DisableDoubleClick = true;
            tvMain.HideSelection = false;
            tvMain.ImageIndex = 0;
            tvMain.ImageList = imglsMain;
            tvMain.Location = new System.Drawing.Point(12, 81);
            tvMain.Name = "tvMain";
            tvMain.SelectedImageIndex = 0;
            tvMain.Size = new System.Drawing.Size(510, 174);
            tvMain.TabIndex = 3;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(12, 63);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(53, 15);
            Label3.TabIndex = 2;
            Label3.Text = "&Position:";
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 268);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(47, 15);
            label2.TabIndex = 4;
            label2.Text = "&Degree:";
            // 
            // adseAdherenceDegree
            // 
            adseAdherenceDegree.Location = new System.Drawing.Point(12, 286);
            adseAdherenceDegree.Name = "adseAdherenceDegree";
            adseAdherenceDegree.Size = new System.Drawing.Size(200, 44);
            adseAdherenceDegree.TabIndex = 5;
            // 
            // DlgLinkedPositionAdherence
            // 
            AcceptButton = buOk;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buCancel;
            ClientSize = new System.Drawing.Size(534, 357);
            Controls.Add(adseAdherenceDegree);
            Controls.Add(tvMain);
            Controls.Add(label2);
            Controls.Add(Label3);
            Controls.Add(txOwnerElement);
            Controls.Add(label1);
            Controls.Add(buCancel);
            Controls.Add(buOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgLinkedPositionAdherence";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "(DlgLinkedPositionAdherence)";
            Shown += DlgAddLinkedPositionAdherence_Shown;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.Button buOk;
        private System.Windows.Forms.TextBox txOwnerElement;
        private System.Windows.Forms.Label label1;
        private Eldevia.Basics.WinForms.Controls.BetterTreeView tvMain;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imglsMain;
        private AdherenceDegreeSelector adseAdherenceDegree;
    }
}
