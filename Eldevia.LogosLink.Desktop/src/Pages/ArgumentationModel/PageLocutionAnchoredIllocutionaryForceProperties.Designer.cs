using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

partial class PageLocutionAnchoredIllocutionaryForceProperties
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
      dnAnchorLocution = new DisplayNav();
      label2 = new System.Windows.Forms.Label();
      dnContentProposition = new DisplayNav();
      label3 = new System.Windows.Forms.Label();
      SuspendLayout();
      // 
      // txKey
      // 
      txKey.Location = new System.Drawing.Point(121, 28);
      // 
      // dnAnchorLocution
      // 
      dnAnchorLocution.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      dnAnchorLocution.Location = new System.Drawing.Point(121, 57);
      dnAnchorLocution.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      dnAnchorLocution.Name = "dnAnchorLocution";
      dnAnchorLocution.Size = new System.Drawing.Size(899, 23);
      dnAnchorLocution.TabIndex = 5;
      dnAnchorLocution.NavRequested += dnAnchorLocution_NavRequested;
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(3, 60);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(96, 15);
      label2.TabIndex = 4;
      label2.Text = "&Anchor locution:";
      // 
      // dnContentProposition
      // 
      dnContentProposition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      dnContentProposition.Location = new System.Drawing.Point(121, 86);
      dnContentProposition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      dnContentProposition.Name = "dnContentProposition";
      dnContentProposition.Size = new System.Drawing.Size(899, 23);
      dnContentProposition.TabIndex = 7;
      dnContentProposition.NavRequested += dnContentProposition_NavRequested;
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(3, 89);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(117, 15);
      label3.TabIndex = 6;
      label3.Text = "&Content proposition:";
      // 
      // PageLocutionAnchoredIllocutionaryForceProperties
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(dnContentProposition);
      Controls.Add(label3);
      Controls.Add(dnAnchorLocution);
      Controls.Add(label2);
      Name = "PageLocutionAnchoredIllocutionaryForceProperties";
      Controls.SetChildIndex(txKey, 0);
      Controls.SetChildIndex(label2, 0);
      Controls.SetChildIndex(dnAnchorLocution, 0);
      Controls.SetChildIndex(label3, 0);
      Controls.SetChildIndex(dnContentProposition, 0);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    /// <summary>
    /// Beschriftung
    /// </summary>
    private System.Windows.Forms.Label label2;

    /// <summary>
    /// Der äußerungszeitpunktbezogene Sprechakt
    /// </summary>
    private DisplayNav dnAnchorLocution;

    /// <summary>
    /// Der geäußerte Sprechaktgehalt, welcher eine Proposition ist
    /// </summary>
    private DisplayNav dnContentProposition;

    /// <summary>
    /// Beschriftung
    /// </summary>
    private System.Windows.Forms.Label label3;
}
