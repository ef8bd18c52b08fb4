namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
  internal partial class DlgNewTransition : DlgNewArgumentationModelElement
  {
    private System.ComponentModel.IContainer components = null;

    private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkInitialLocution;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox grpFinalLocutions;
    private System.Windows.Forms.Label label2;
    private Controls.ItemListEditor itledFinalLocutions;
    private Controls.WizardEnumComboBox wecbType;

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
      itpkInitialLocution = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
      label1 = new System.Windows.Forms.Label();
      grpFinalLocutions = new System.Windows.Forms.GroupBox();
      itledFinalLocutions = new Controls.ItemListEditor();
      label2 = new Label();
      wecbType = new Controls.WizardEnumComboBox();
      ((System.ComponentModel.ISupportInitialize)itpkInitialLocution.Properties).BeginInit();
      grpFinalLocutions.SuspendLayout();
      SuspendLayout();
      // 
      // buCancel
      // 
      buCancel.Location = new System.Drawing.Point(439, 231);
      // 
      // buCreateAndEdit
      // 
      buCreateAndEdit.Location = new System.Drawing.Point(338, 231);
      // 
      // buCreate
      // 
      buCreate.Location = new System.Drawing.Point(257, 231);
      // 
      // itpkInitialLocution
      // 
      itpkInitialLocution.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      itpkInitialLocution.Location = new System.Drawing.Point(100, 12);
      itpkInitialLocution.Name = "itpkInitialLocution";
      itpkInitialLocution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
      itpkInitialLocution.Properties.NullText = "(none)";
      itpkInitialLocution.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
      itpkInitialLocution.Size = new System.Drawing.Size(411, 20);
      itpkInitialLocution.TabIndex = 1;
      itpkInitialLocution.EditValueChanged += new System.EventHandler(itpkInitialLocution_EditValueChanged);
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(12, 14);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(86, 15);
      label1.TabIndex = 0;
      label1.Text = "&Initial locution:";
      // 
      // grpFinalLocutions
      // 
      grpFinalLocutions.Controls.Add(itledFinalLocutions);
      grpFinalLocutions.Location = new System.Drawing.Point(12, 38);
      grpFinalLocutions.Name = "grpFinalLocutions";
      grpFinalLocutions.Size = new System.Drawing.Size(502, 144);
      grpFinalLocutions.TabIndex = 2;
      grpFinalLocutions.TabStop = false;
      grpFinalLocutions.Text = "&Final locutions";
      // 
      // itledFinalLocutions
      // 
      itledFinalLocutions.Dock = System.Windows.Forms.DockStyle.Fill;
      itledFinalLocutions.Location = new System.Drawing.Point(3, 19);
      itledFinalLocutions.Name = "itledFinalLocutions";
      itledFinalLocutions.Size = new System.Drawing.Size(496, 122);
      itledFinalLocutions.TabIndex = 0;
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(12, 191);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(34, 15);
      label2.TabIndex = 3;
      label2.Text = "&Type:";
      // 
      // wecbType
      // 
      wecbType.Location = new System.Drawing.Point(100, 188);
      wecbType.Name = "wecbType";
      wecbType.Size = new System.Drawing.Size(150, 23);
      wecbType.TabIndex = 4;
      // 
      // DlgNewTransition
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(526, 266);
      Controls.Add(wecbType);
      Controls.Add(grpFinalLocutions);
      Controls.Add(label2);
      Controls.Add(label1);
      Controls.Add(itpkInitialLocution);
      Name = "DlgNewTransition";
      Text = "Add New Transition";
      Controls.SetChildIndex(buCreate, 0);
      Controls.SetChildIndex(buCreateAndEdit, 0);
      Controls.SetChildIndex(buCancel, 0);
      Controls.SetChildIndex(itpkInitialLocution, 0);
      Controls.SetChildIndex(label1, 0);
      Controls.SetChildIndex(label2, 0);
      Controls.SetChildIndex(grpFinalLocutions, 0);
      Controls.SetChildIndex(wecbType, 0);
      ((System.ComponentModel.ISupportInitialize)itpkInitialLocution.Properties).EndInit();
      grpFinalLocutions.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
