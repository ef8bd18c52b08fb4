using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Die Seite mit den Eigenschaften eines Inferenzschritts des Argumentationsmodells
/// </summary>
/// <seealso cref="PageArgumentationRelationProperties"/>
partial class PageInferenceProperties
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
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
      components = new System.ComponentModel.Container();
      wecbType = new WizardEnumComboBox();
      dnConclusion = new DisplayNav();
      label4 = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      grpPremises = new System.Windows.Forms.GroupBox();
      eledPremises = new OwnedElementListEditorAR();
      imglsMain = new System.Windows.Forms.ImageList(components);
      ((System.ComponentModel.ISupportInitialize)splMain).BeginInit();
      splMain.Panel1.SuspendLayout();
      splMain.SuspendLayout();
      grpPremises.SuspendLayout();
      SuspendLayout();
      // 
      // txOrientation
      // 
      txOrientation.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      txOrientation.Location = new System.Drawing.Point(118, 420);
      txOrientation.TabIndex = 4;
      // 
      // laOrientation
      // 
      laOrientation.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      laOrientation.Location = new System.Drawing.Point(0, 423);
      laOrientation.TabIndex = 3;
      // 
      // splMain.Panel1
      // 
      splMain.Panel1.Controls.Add(wecbType);
      splMain.Panel1.Controls.Add(label4);
      splMain.Panel1.Controls.Add(grpPremises);
      splMain.Panel1.Controls.Add(dnConclusion);
      splMain.Panel1.Controls.Add(label3);
      splMain.Panel1MinSize = 150;
      // 
      // txKey
      // 
      txKey.Location = new System.Drawing.Point(121, 28);
      // 
      // wecbType
      // 
      wecbType.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      wecbType.Location = new System.Drawing.Point(118, 449);
      wecbType.Name = "wecbType";
      wecbType.Size = new System.Drawing.Size(275, 23);
      wecbType.TabIndex = 6;
      wecbType.Validating += wecbType_Validating;
      // 
      // dnConclusion
      // 
      dnConclusion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      dnConclusion.Location = new System.Drawing.Point(118, 391);
      dnConclusion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      dnConclusion.Name = "dnConclusion";
      dnConclusion.Size = new System.Drawing.Size(898, 23);
      dnConclusion.TabIndex = 2;
      dnConclusion.NavRequested += dnConclusion_NavRequested;
      // 
      // label4
      // 
      label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(0, 452);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(35, 15);
      label4.TabIndex = 5;
      label4.Text = "Typ&e:";
      // 
      // label3
      // 
      label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(0, 394);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(70, 15);
      label3.TabIndex = 1;
      label3.Text = "&Conclusion:";
      // 
      // grpPremises
      // 
      grpPremises.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      grpPremises.Controls.Add(eledPremises);
      grpPremises.Location = new System.Drawing.Point(0, 3);
      grpPremises.Name = "grpPremises";
      grpPremises.Size = new System.Drawing.Size(1018, 382);
      grpPremises.TabIndex = 0;
      grpPremises.TabStop = false;
      grpPremises.Text = "&Premises";
      // 
      // eledPremises
      //
      eledPremises.AutoWidthColumn = null;
      eledPremises.Dock = System.Windows.Forms.DockStyle.Fill;
      eledPremises.ImageList = imglsMain;
      eledPremises.Location = new System.Drawing.Point(3, 19);
      eledPremises.Name = "eledPremises";
      eledPremises.Size = new System.Drawing.Size(1012, 360);
      eledPremises.TabIndex = 0;
      // 
      // imglsMain
      // 
      imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      imglsMain.ImageSize = new System.Drawing.Size(16, 16);
      imglsMain.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // PageInferenceProperties
      //
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Name = "PageInferenceProperties";
      splMain.Panel1.ResumeLayout(false);
      splMain.Panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)splMain).EndInit();
      splMain.ResumeLayout(false);
      grpPremises.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    /// <summary>
    /// Beschriftung
    /// </summary>
    private System.Windows.Forms.Label label3;

    /// <summary>
    /// Typ/Modus
    /// </summary>
    private System.Windows.Forms.Label label4;

    /// <summary>
    /// Die Konklusion
    /// </summary>
    private DisplayNav dnConclusion;

    /// <summary>
    /// Für die Auswahl des Typs/Modus des Inferenzschritts
    /// </summary>
    private WizardEnumComboBox wecbType;

    /// <summary>
    /// Die Gruppe der Prämissen
    /// </summary>
    private System.Windows.Forms.GroupBox grpPremises;

    /// <summary>
    /// Die Prämissen
    /// </summary>
    private OwnedElementListEditorAR eledPremises;

    /// <summary>
    /// Die Ikonen des Elementenbereichs
    /// </summary>
    private System.Windows.Forms.ImageList imglsMain;
}
