namespace Eldevia.LogosLink.Desktop.Pages.Context;

partial class PageContextProperties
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
        dsctxvMain = new LogosLink.Desktop.Controls.DatasetContextViewer();
        SuspendLayout();
        // 
        // dsctxvMain
        // 
        dsctxvMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        dsctxvMain.LabelWidth = 107;
        dsctxvMain.Location = new System.Drawing.Point(33, 241);
        dsctxvMain.Name = "dsctxvMain";
        dsctxvMain.Size = new System.Drawing.Size(508, 53);
        dsctxvMain.TabIndex = 15;
        // 
        // PageContextProperties
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(dsctxvMain);
        Name = "PageContextProperties";
        Controls.SetChildIndex(dsctxvMain, 0);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Controls.DatasetContextViewer dsctxvMain;
}
