using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs;

partial class DlgNewElement
{
    private IContainer  components;
    protected Button    buCancel;
    protected Button    buCreateAndEdit;
    protected Button    buCreate;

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
        this.buCancel = new Button();
        this.buCreateAndEdit = new Button();
        this.buCreate = new Button();
        this.SuspendLayout();
        // 
        // buCancel
        // 
        buCancel.Anchor                 = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
        buCancel.DialogResult = DialogResult.Cancel;
        buCancel.Location               = new Point(439, 182);
        buCancel.Name                   = "buCancel";
        buCancel.Size                   = new Size(75, 23);
        buCancel.TabIndex               = 1003;
        buCancel.Text                   = "Cancel";
        buCancel.UseVisualStyleBackColor = true;
        // 
        // buCreateAndEdit
        // 
        buCreateAndEdit.Anchor          = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
        buCreateAndEdit.Location        = new Point(338, 182);
        buCreateAndEdit.Name            = "buCreateAndEdit";
        buCreateAndEdit.Size            = new Size(95, 23);
        buCreateAndEdit.TabIndex        = 1002;
        buCreateAndEdit.Text            = "Create && Edit";
        buCreateAndEdit.UseVisualStyleBackColor = true;
        buCreateAndEdit.Click           += this.buCreateAndEdit_Click;
        // 
        // buCreate
        // 
        buCreate.Anchor                 = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
        buCreate.Location               = new Point(257, 182);
        buCreate.Name                   = "buCreate";
        buCreate.Size                   = new Size(75, 23);
        buCreate.TabIndex               = 1001;
        buCreate.Text                   = "Create";
        buCreate.UseVisualStyleBackColor = true;
        buCreate.Click                  += this.buCreate_Click;
        // 
        // DlgNewElement
        // 
        AcceptButton                = buCreate;
        AutoScaleDimensions         = new SizeF(7F, 15F);
        AutoScaleMode               = AutoScaleMode.Font;
        CancelButton                = buCancel;
        ClientSize                  = new Size(526, 217);
        Controls.Add(buCancel);
        Controls.Add(buCreate);
        Controls.Add(buCreateAndEdit);
        FormBorderStyle             = FormBorderStyle.FixedDialog;
        MaximizeBox                 = false;
        MinimizeBox                 = false;
        Name                        = "DlgNewElement";
        ShowInTaskbar               = false;
        StartPosition               = FormStartPosition.CenterParent;
        Text                        = "(DlgNewElement)";
        this.ResumeLayout(false);
    }
}
