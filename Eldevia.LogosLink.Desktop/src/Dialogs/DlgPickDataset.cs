/*
 * Lets the user choose one dataset from a supplied list through a picker control, and can
 * optionally allow choosing none. SetUp fills the title, message and picker and preselects the
 * first dataset. OK validates the choice before closing, and the caller then reads it through
 * Data_LoadedDataset.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.Desktop.Dialogs;


/// <summary>
/// A dialog for selecting dataset from a list
/// </summary>
internal class DlgPickDataset : Form
{
  // friends //

  /// <summary>
  /// Constructor
  /// </summary>
  public DlgPickDataset() { InitializeComponent(); }

  /// <summary>
  /// Provides data access to the data within this dialog box, and sets up
  /// the user interface.
  /// </summary>
  internal void SetUp(string strTitle, string strMessage, IEnumerable<LoadedDataset> ldss, bool bAllowNull = false)
  {
    Text= strTitle;
    laMessage.Text= strMessage;
    m_bAllowNull= bAllowNull;
    // The first dataset is preselected, or none when the sequence is empty. The flag tells the
    // picker whether an empty choice is offered.
    dspkMain.SetUp(ldss, ldss.FirstOrDefault(), m_bAllowNull);
  }
  
  /// <summary>
  /// Readback of the selected dataset on this dialog box
  /// </summary>
  internal LoadedDataset Data_LoadedDataset => dspkMain.SelectedDataset!;

  /// <summary>
  /// Validates the information on this form
  /// </summary>
  bool ValidateData()
  {
    // An empty choice is rejected unless null was allowed, and focus returns to the picker so the
    // user can choose at once.
    if (!m_bAllowNull && dspkMain.SelectedDataset==null)
    {
      CommonDialogs.ShowDlgExclamation(Text, "Please select a dataset from the list.");
      dspkMain.Focus();
      return false;
    }
    return true;
  }

  // handlers //

  /// <summary>
  /// Handles a click to the "Ok" button
  /// </summary>
  void buOk_Click(object? sender, EventArgs e)
  {
    if (!ValidateData())
      return;

    // Reached only after validation has passed.
    DialogResult= DialogResult.OK;
  }

  // general //

  /// <summary>
  /// Clean-up of any resources being used
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
      components.Dispose();
    base.Dispose(disposing);
  }


  #region Windows Form Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
            buCancel= new Button();
            buOk= new Button();
            laMessage= new Label();
            dspkMain= new Desktop.Controls.DatasetPicker();
            ((ISupportInitialize) dspkMain.Properties).BeginInit();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Anchor=  AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult=  DialogResult.Cancel;
            buCancel.Location=  new Point(357, 68);
            buCancel.Name= "buCancel";
            buCancel.Size=  new Size(75, 23);
            buCancel.TabIndex=  1004;
            buCancel.Text= "Cancel";
            buCancel.UseVisualStyleBackColor= true;
            // 
            // buOk
            // 
            buOk.Anchor=  AnchorStyles.Bottom | AnchorStyles.Right;
            buOk.Location=  new Point(276, 68);
            buOk.Name= "buOk";
            buOk.Size=  new Size(75, 23);
            buOk.TabIndex=  1003;
            buOk.Text= "OK";
            buOk.UseVisualStyleBackColor= true;
            buOk.Click+= buOk_Click;
            // 
            // laMessage
            // 
            laMessage.AutoSize= true;
            laMessage.Location=  new Point(12, 9);
            laMessage.Name= "laMessage";
            laMessage.Size=  new Size(70, 15);
            laMessage.TabIndex=  0;
            laMessage.Text= "(laMessage)";
            // 
            // dspkMain
            // 
            dspkMain.Anchor=  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dspkMain.Location=  new Point(12, 27);
            dspkMain.Name= "dspkMain";
            dspkMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dspkMain.Properties.NullText= "(none)";
            dspkMain.Properties.PopupFilterMode= DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            dspkMain.Size=  new Size(420, 20);
            dspkMain.TabIndex=  1;
            // 
            // DlgPickDataset
            // 
            AcceptButton=  buOk;
            AutoScaleDimensions=  new SizeF(7F, 15F);
            AutoScaleMode=  AutoScaleMode.Font;
            CancelButton=  buCancel;
            ClientSize=  new Size(444, 103);
            Controls.Add(dspkMain);
            Controls.Add(laMessage);
            Controls.Add(buCancel);
            Controls.Add(buOk);
            FormBorderStyle=  FormBorderStyle.FixedDialog;
            MaximizeBox= false;
            MinimizeBox= false;
            Name= "DlgPickDataset";
            ShowInTaskbar= false;
            StartPosition=  FormStartPosition.CenterParent;
            Text= "(DlgPickElement)";
            ((ISupportInitialize) dspkMain.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
  }

  #endregion

  /// <summary>
  /// Kept from SetUp so validation applies the same rule the picker was given.
  /// </summary>
  private bool m_bAllowNull;

  private IContainer? components;
  private Button      buCancel;
  private Button      buOk;
  private Label       laMessage;
  private Controls.DatasetPicker dspkMain;
}
