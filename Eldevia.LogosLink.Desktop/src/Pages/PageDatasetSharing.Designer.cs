using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages;

internal partial class PageDatasetSharing
{
    private System.ComponentModel.IContainer components = null;

    private Label laTitle;

    private Label laInfo;

    private void InitializeComponent()
    {
        this.laTitle = new Label();
        this.laInfo = new Label();
        this.SuspendLayout();
        // 
        // laTitle
        // 
        this.laTitle.AutoSize = true;
        this.laTitle.Font = new System.Drawing.Font
        (
            "Segoe UI",
            9F,
            System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point
        );
        this.laTitle.Location = new System.Drawing.Point(33, 6);
        this.laTitle.Name = "laTitle";
        this.laTitle.Size = new System.Drawing.Size(49, 15);
        this.laTitle.TabIndex = 0;
        this.laTitle.Text = "(laTitle)";
        // 
        // laInfo
        // 
        this.laInfo.AutoSize = true;
        this.laInfo.Location = new System.Drawing.Point(33, 21);
        this.laInfo.Name = "laInfo";
        this.laInfo.Size = new System.Drawing.Size(45, 15);
        this.laInfo.TabIndex = 1;
        this.laInfo.Text = "(laInfo)";
        // 
        // PageDatasetSharing
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.laInfo);
        this.Controls.Add(this.laTitle);
        this.Name = "PageDatasetSharing";
        this.Padding = new System.Windows.Forms.Padding(30, 6, 6, 6);
        this.Size = new System.Drawing.Size(500, 350);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
