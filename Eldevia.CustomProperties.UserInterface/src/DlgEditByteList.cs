/*
 * Modal dialog for editing the byte list value of a simple custom property in a ByteListEditor.
 * The constructor puts the property name in the caption and label and loads the list, and after an
 * OK result the caller reads Data_ByteList. OK closes the dialog only when the editor content is
 * well formed.
 */
using System;
using System.Drawing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.DataTypes;
using Eldevia.CustomProperties.Engine;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.CustomProperties.UserInterface
{
   internal class DlgEditByteList : Form
   {
      #region Form Code
      private IContainer components = null;

      private Label laMessage;
      private ByteListEditor byledMain;
      private Button buCancel;
      private Button buOk;
      public DlgEditByteList(SimpleCustomProperty scp, ByteList byl) : base()
      {
         InitializeComponent();
         Text = $"Edit {scp.Name} Byte List";
         laMessage.Text = scp.Name + ":";
         byledMain.BytesValue = byl;
      }
      internal ByteList Data_ByteList => byledMain.BytesValue;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      // This method is required by the Form Designer...
      private void InitializeComponent()
      {
         laMessage = new Label();
         byledMain = new ByteListEditor();
         buCancel = new Button();
         buOk = new Button();
         SuspendLayout();
         // 
         // laMessage
         // 
         laMessage.AutoSize = true;
         laMessage.Location = new Point(12, 9);
         laMessage.Name = "laMessage";
         laMessage.Size = new Size(70, 15);
         laMessage.TabIndex = 0;
         laMessage.Text = "(laMessage)";
         // 
         // byledMain
         // 
         byledMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         byledMain.Location = new Point(12, 27);
         byledMain.Margin = new Padding(4, 3, 4, 3);
         byledMain.Name = "byledMain";
         byledMain.Size = new Size(359, 143);
         byledMain.TabIndex = 1;
         // 
         // buCancel
         // 
         buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         buCancel.DialogResult = DialogResult.Cancel;
         buCancel.Location = new Point(297, 176);
         buCancel.Name = "buCancel";
         buCancel.Size = new Size(75, 23);
         buCancel.TabIndex = 1004;
         buCancel.Text = "Cancel";
         buCancel.UseVisualStyleBackColor = true;
         // 
         // buOk
         // 
         buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         buOk.Location = new Point(216, 176);
         buOk.Name = "buOk";
         buOk.Size = new Size(75, 23);
         buOk.TabIndex = 1003;
         buOk.Text = "OK";
         buOk.UseVisualStyleBackColor = true;
         buOk.Click += new EventHandler(buOK_Click);
         // 
         // DlgEditByteList
         // 
         AcceptButton = buOk;
         AutoScaleDimensions = new SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = buCancel;
         ClientSize = new Size(384, 211);
         Controls.Add(buCancel);
         Controls.Add(buOk);
         Controls.Add(byledMain);
         Controls.Add(laMessage);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "DlgEditByteList";
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         Text = "(DlgEditByteList)";
         ResumeLayout(false);
         PerformLayout();
      }
      #endregion

      // ValidateData
      private bool ValidateData()
      {
         // A malformed entry shows a warning titled with the dialog caption and returns focus to
         // the editor so the user can correct it.
         if (!byledMain.IsWellFormed)
         {
            CommonDialogs.ShowDlgExclamation(Text, "The byte list content is not well formed.");
            byledMain.Focus();
            return false;
         }
         return true;
      }
      private void buOK_Click(object sender, EventArgs e)
      {
         if (!ValidateData()) return;
         DialogResult = DialogResult.OK;
      }
   }
}
