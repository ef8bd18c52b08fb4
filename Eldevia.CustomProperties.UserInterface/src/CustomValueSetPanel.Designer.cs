namespace Eldevia.CustomProperties.UserInterface;

partial class CustomValueSetPanel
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
      this.laDesignModeMessage = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // laDesignModeMessage
      // 
      this.laDesignModeMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.laDesignModeMessage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.laDesignModeMessage.Location = new System.Drawing.Point(0,0);
      this.laDesignModeMessage.Name = "laDesignModeMessage";
      this.laDesignModeMessage.Size = new System.Drawing.Size(250,100);
      this.laDesignModeMessage.TabIndex = 0;
      this.laDesignModeMessage.Text = "<CustomValueSetPanel>";
      this.laDesignModeMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // CustomValueSetPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F,15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.laDesignModeMessage);
      this.Name = "CustomValueSetPanel";
      this.Size = new System.Drawing.Size(250,100);
      this.ResumeLayout(false);
      }

  #endregion

  private System.Windows.Forms.Label laDesignModeMessage;
  }
