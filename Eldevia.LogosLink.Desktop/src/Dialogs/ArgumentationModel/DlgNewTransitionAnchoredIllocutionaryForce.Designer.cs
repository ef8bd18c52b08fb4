using DevExpress.XtraEditors.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
  internal partial class DlgNewTransitionAnchoredIllocutionaryForce : DlgNewArgumentationModelElement
  {
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label1;
    protected Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAnchorTransition;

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
      itpkAnchorTransition = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
      label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)itpkAnchorTransition.Properties).BeginInit();
      SuspendLayout();
      // 
      // itpkAnchorTransition
      // 
      itpkAnchorTransition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      itpkAnchorTransition.Location = new System.Drawing.Point(135, 12);
      itpkAnchorTransition.Name = "itpkAnchorTransition";
      itpkAnchorTransition.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
      itpkAnchorTransition.Properties.NullText = "(none)";
      itpkAnchorTransition.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
      itpkAnchorTransition.Size = new System.Drawing.Size(379, 20);
      itpkAnchorTransition.TabIndex = 1;
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(12, 14);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(102, 15);
      label1.TabIndex = 0;
      label1.Text = "&Anchor transition:";
      // 
      // DlgNewTransitionAnchoredIllocutionaryForce
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(526, 217);
      Controls.Add(itpkAnchorTransition);
      Controls.Add(label1);
      Name = "DlgNewTransitionAnchoredIllocutionaryForce";
      Text = "(DlgNewTransitionAnchoredIllocutionaryForce)";
      Controls.SetChildIndex(buCreateAndEdit, 0);
      Controls.SetChildIndex(buCancel, 0);
      Controls.SetChildIndex(label1, 0);
      Controls.SetChildIndex(itpkAnchorTransition, 0);
      ((System.ComponentModel.ISupportInitialize)itpkAnchorTransition.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
