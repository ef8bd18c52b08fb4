using System.Windows.Forms;


namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel;


partial class ResponseEditor
{
  private System.ComponentModel.IContainer? components = null;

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
    tlpMain = new TableLayoutPanel();
    SuspendLayout();
    // 
    // tlpMain
    // 
    tlpMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
    tlpMain.ColumnCount = 1;
    tlpMain.ColumnStyles.Add(new ColumnStyle());
    tlpMain.Dock = DockStyle.Fill;
    tlpMain.Location = new System.Drawing.Point(0, 0);
    tlpMain.Name = "tlpMain";
    tlpMain.RowCount = 1;
    tlpMain.RowStyles.Add(new RowStyle());
    tlpMain.Size = new System.Drawing.Size(640, 480);
    tlpMain.TabIndex = 0;
    // 
    // ResponseEditor
    // 
    AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    AutoScaleMode = AutoScaleMode.Font;
    Controls.Add(tlpMain);
    Name = "ResponseEditor";
    Size = new System.Drawing.Size(640, 480);
    ResumeLayout(false);
  }

  private TableLayoutPanel tlpMain = null!;
}
