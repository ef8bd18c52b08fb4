namespace Eldevia.LogosLink.Desktop.Pages.Context;

partial class PageContextElementProperties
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
        label2 = new System.Windows.Forms.Label();
        idtxIdentifier = new LogosLink.Desktop.Controls.IdentifierEditor();
        SuspendLayout();
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(3, 60);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(57, 15);
        label2.TabIndex = 4;
        label2.Text = "&Identifier:";
        // 
        // idtxIdentifier
        // 
        idtxIdentifier.Location = new System.Drawing.Point(100, 57);
        idtxIdentifier.Name = "idtxIdentifier";
        idtxIdentifier.Size = new System.Drawing.Size(279, 23);
        idtxIdentifier.TabIndex = 5;
        idtxIdentifier.Validating += idtxIdentifier_Validating;
        // 
        // PageContextElementProperties
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(idtxIdentifier);
        Controls.Add(label2);
        Name = "PageContextElementProperties";
        Controls.SetChildIndex(label2, 0);
        Controls.SetChildIndex(idtxIdentifier, 0);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label2;
    private LogosLink.Desktop.Controls.IdentifierEditor idtxIdentifier;
}
