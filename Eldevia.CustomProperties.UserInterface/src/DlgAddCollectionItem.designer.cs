namespace Eldevia.CustomProperties.UserInterface;

partial class DlgAddCollectionItem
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

  #region Windows Form Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
    {
      this.cvpaItem = new Eldevia.CustomProperties.UserInterface.CustomValuePanel();
      this.buOk = new System.Windows.Forms.Button();
      this.buCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // cvpaItem
      // 
      this.cvpaItem.AllowNullReferences = false;
      this.cvpaItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cvpaItem.Location = new System.Drawing.Point(12, 12);
      this.cvpaItem.Name = "cvpaItem";
      this.cvpaItem.Size = new System.Drawing.Size(426, 21);
      this.cvpaItem.TabIndex = 0;
      // 
      // buOk
      // 
      this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buOk.Location = new System.Drawing.Point(282,63);
      this.buOk.Name = "buOk";
      this.buOk.Size = new System.Drawing.Size(75,23);
      this.buOk.TabIndex = 1001;
      this.buOk.Text = "OK";
      this.buOk.UseVisualStyleBackColor = true;
      this.buOk.Click += new System.EventHandler(this.buOK_Click);
      // 
      // buCancel
      // 
      this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buCancel.Location = new System.Drawing.Point(363,63);
      this.buCancel.Name = "buCancel";
      this.buCancel.Size = new System.Drawing.Size(75,23);
      this.buCancel.TabIndex = 1002;
      this.buCancel.Text = "Cancel";
      this.buCancel.UseVisualStyleBackColor = true;
      // 
      // DlgAddCollectionItem
      // 
      this.AcceptButton = this.buOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F,15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buCancel;
      this.ClientSize = new System.Drawing.Size(450,98);
      this.Controls.Add(this.buCancel);
      this.Controls.Add(this.buOk);
      this.Controls.Add(this.cvpaItem);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgAddCollectionItem";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "(DlgAddCollectionItem)";
      this.ResumeLayout(false);
      }

  #endregion

  private CustomValuePanel cvpaItem;
  private System.Windows.Forms.Button buOk;
  private System.Windows.Forms.Button buCancel;
  }
