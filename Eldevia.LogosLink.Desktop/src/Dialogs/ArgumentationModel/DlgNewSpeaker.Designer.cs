namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
  internal partial class DlgNewSpeaker : DlgNewArgumentationModelElement
  {
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txName;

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
      label1 = new Label();
      txName = new TextBox();
      SuspendLayout();
      // 
      // buCancel
      // 
      buCancel.Location = new Point(439, 55);
      // 
      // buCreateAndEdit
      // 
      buCreateAndEdit.Location = new Point(338, 55);
      // 
      // buCreate
      // 
      buCreate.Location = new Point(257, 55);
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new Point(12, 15);
      label1.Name = "label1";
      label1.Size = new Size(42, 15);
      label1.TabIndex = 0;
      label1.Text = "&Name:";
      // 
      // txName
      // 
      txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txName.Location = new Point(100, 12);
      txName.Name = "txName";
      txName.Size = new Size(414, 23);
      txName.TabIndex = 1;
      // 
      // DlgNewSpeaker
      // 
      AutoScaleDimensions = new SizeF(7F, 15F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(526, 90);
      Controls.Add(txName);
      Controls.Add(label1);
      Name = "DlgNewSpeaker";
      Text = "Add New Speaker";
      Controls.SetChildIndex(buCreate, 0);
      Controls.SetChildIndex(buCreateAndEdit, 0);
      Controls.SetChildIndex(buCancel, 0);
      Controls.SetChildIndex(label1, 0);
      Controls.SetChildIndex(txName, 0);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
