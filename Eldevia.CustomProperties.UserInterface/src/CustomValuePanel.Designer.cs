namespace Eldevia.CustomProperties.UserInterface;

partial class CustomValuePanel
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
    this.laName = new System.Windows.Forms.Label();
    this.cvedMain = new Eldevia.CustomProperties.UserInterface.CustomValueEditor();
    this.paDpi = new System.Windows.Forms.Panel();
    this.splMain = new System.Windows.Forms.SplitContainer();
    this.paDpi.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
    this.splMain.Panel1.SuspendLayout();
    this.splMain.Panel2.SuspendLayout();
    this.splMain.SuspendLayout();
    this.SuspendLayout();
    // 
    // laName
    // 
    this.laName.AutoSize = true;
    this.laName.Location = new System.Drawing.Point(0,3);
    this.laName.Name = "laName";
    this.laName.Size = new System.Drawing.Size(56,15);
    this.laName.TabIndex = 0;
    this.laName.Text = "(laName)";
    this.laName.Click += new System.EventHandler(this.laName_Click);
    // 
    // cvedMain
    // 
    this.cvedMain.Content = null;
    this.cvedMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.cvedMain.Location = new System.Drawing.Point(0,0);
    this.cvedMain.Name = "cvedMain";
    this.cvedMain.Size = new System.Drawing.Size(196,21);
    this.cvedMain.TabIndex = 0;
    this.cvedMain.ContentChanged += new System.EventHandler(this.cvedMain_ContentChanged);
    // 
    // paDpi
    // 
    this.paDpi.Controls.Add(this.splMain);
    this.paDpi.Dock = System.Windows.Forms.DockStyle.Fill;
    this.paDpi.Location = new System.Drawing.Point(0,0);
    this.paDpi.Name = "paDpi";
    this.paDpi.Size = new System.Drawing.Size(300,21);
    this.paDpi.TabIndex = 2;
    // 
    // splMain
    // 
    this.splMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.splMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
    this.splMain.Location = new System.Drawing.Point(0,0);
    this.splMain.Name = "splMain";
    // 
    // splMain.Panel1
    // 
    this.splMain.Panel1.Controls.Add(this.laName);
    // 
    // splMain.Panel2
    // 
    this.splMain.Panel2.Controls.Add(this.cvedMain);
    this.splMain.Size = new System.Drawing.Size(300,21);
    this.splMain.SplitterDistance = 100;
    this.splMain.TabIndex = 0;
    this.splMain.TabStop = false;
    this.splMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splMain_SplitterMoved);
    // 
    // CustomValuePanel
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F,15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.paDpi);
    this.Name = "CustomValuePanel";
    this.Size = new System.Drawing.Size(300,21);
    this.paDpi.ResumeLayout(false);
    this.splMain.Panel1.ResumeLayout(false);
    this.splMain.Panel1.PerformLayout();
    this.splMain.Panel2.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
    this.splMain.ResumeLayout(false);
    this.ResumeLayout(false);
    }

  #endregion

  #region Fields

  private System.Windows.Forms.Label laName;
  private CustomValueEditor cvedMain;
  private System.Windows.Forms.Panel paDpi;
  private System.Windows.Forms.SplitContainer splMain;

  #endregion
  }
