using Eldevia.LogosLink.Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs;

partial class DlgOptionItem
{
    private IContainer  components;
    private Button      buCancel;
    private Button      buOk;
    private Label       label1;
    private TextBox     txOptionList;
    private TextBox     txName;
    private Label       label2;
    private TextBox     txDescription;
    private Label       label3;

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
        this.buOk = new Button();
        this.label1 = new Label();
        this.txOptionList = new TextBox();
        this.txName = new TextBox();
        this.label2 = new Label();
        this.txDescription = new TextBox();
        this.label3 = new Label();
        this.SuspendLayout();
        // 
        // buCancel
        // 
        buCancel.Anchor                 = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
        buCancel.DialogResult           = DialogResult.Cancel;
        buCancel.Location               = new Point(361, 168);
        buCancel.Name                   = "buCancel";
        buCancel.Size                   = new Size(75, 23);
        buCancel.TabIndex               = 1006;
        buCancel.Text                   = "Cancel";
        buCancel.UseVisualStyleBackColor = true;
        // 
        // buOk
        // 
        buOk.Anchor                     = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
        buOk.Location                   = new Point(280, 168);
        buOk.Name                       = "buOk";
        buOk.Size                       = new Size(75, 23);
        buOk.TabIndex                   = 1005;
        buOk.Text                       = "OK";
        buOk.UseVisualStyleBackColor    = true;
        buOk.Click                      += this.buOk_Click;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(12, 15);
        label1.Name = "label1";
        label1.Size = new Size(65, 15);
        label1.TabIndex = 0;
        label1.Text = "Option &list:";
        // 
        // txOptionList
        // 
        txOptionList.Anchor         = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
        txOptionList.Location       = new Point(100, 12);
        txOptionList.Name           = "txOptionList";
        txOptionList.ReadOnly       = true;
        txOptionList.Size           = new Size(336, 23);
        txOptionList.TabIndex       = 1;
        // 
        // txName
        // 
        txName.Anchor               = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
        txName.Location             = new Point(100, 51);
        txName.Name                 = "txName";
        txName.Size                 = new Size(336, 23);
        txName.TabIndex             = 3;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(12, 54);
        label2.Name = "label2";
        label2.Size = new Size(42, 15);
        label2.TabIndex = 2;
        label2.Text = "&Name:";
        // 
        // txDescription
        // 
        txDescription.Anchor        = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
        txDescription.Location      = new Point(100, 80);
        txDescription.Multiline     = true;
        txDescription.Name          = "txDescription";
        txDescription.ScrollBars    = ScrollBars.Vertical;
        txDescription.Size          = new Size(336, 69);
        txDescription.TabIndex      = 5;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(12, 83);
        label3.Name = "label3";
        label3.Size = new Size(70, 15);
        label3.TabIndex = 4;
        label3.Text = "&Description:";
        // 
        // DlgOptionItem
        // 
        AcceptButton                = buOk;
        AutoScaleDimensions         = new SizeF(7F, 15F);
        AutoScaleMode               = AutoScaleMode.Font;
        CancelButton                = buCancel;
        ClientSize                  = new Size(448, 203);
        Controls.Add(txDescription);
        Controls.Add(txName);
        Controls.Add(txOptionList);
        Controls.Add(label3);
        Controls.Add(label2);
        Controls.Add(label1);
        Controls.Add(buCancel);
        Controls.Add(buOk);
        FormBorderStyle             = FormBorderStyle.FixedDialog;
        MaximizeBox                 = false;
        MinimizeBox                 = false;
        Name                        = "DlgOptionItem";
        ShowInTaskbar               = false;
        StartPosition               = FormStartPosition.CenterParent;
        Text                        = "(DlgOptionItem)";
        Shown                       += DlgOptionItem_Shown;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
