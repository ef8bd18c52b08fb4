namespace Eldevia.LogosLink.Desktop.Controls;

partial class DatasetStructureViewer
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
		this.components = new System.ComponentModel.Container();
		this.tvMain = new Eldevia.Basics.WinForms.Controls.BetterTreeView();
		this.imglsMain = new System.Windows.Forms.ImageList(this.components);
		this.paMain = new System.Windows.Forms.Panel();
		this.tsMain = new System.Windows.Forms.ToolStrip();
		this.tsbuGoTo = new System.Windows.Forms.ToolStripButton();
		this.paMain.SuspendLayout();
		this.tsMain.SuspendLayout();
		this.SuspendLayout();
		// 
		// tvMain
		// 
		this.tvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.tvMain.CollapseOrExpandOnDoubleClickMode = Eldevia.Basics.WinForms.Controls.CollapseOrExpandOnDoubleClickMode.All;
		this.tvMain.HideSelection = false;
		this.tvMain.HorizontalScroll = false;
		this.tvMain.ImageIndex = 0;
		this.tvMain.ImageList = this.imglsMain;
		this.tvMain.Location = new System.Drawing.Point(0, 0);
		this.tvMain.Name = "tvMain";
		this.tvMain.SelectedImageIndex = 0;
		this.tvMain.Size = new System.Drawing.Size(421, 350);
		this.tvMain.TabIndex = 0;
		this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
		this.tvMain.DoubleClick += new System.EventHandler(this.tvMain_DoubleClick);
		// 
		// imglsMain
		// 
		this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
		this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
		this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// paMain
		// 
		this.paMain.Controls.Add(this.tsMain);
		this.paMain.Controls.Add(this.tvMain);
		this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.paMain.Location = new System.Drawing.Point(0, 0);
		this.paMain.Name = "paMain";
		this.paMain.Size = new System.Drawing.Size(450, 350);
		this.paMain.TabIndex = 0;
		// 
		// tsMain
		// 
		this.tsMain.Dock = System.Windows.Forms.DockStyle.Right;
		this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuGoTo});
		this.tsMain.Location = new System.Drawing.Point(426, 0);
		this.tsMain.Name = "tsMain";
		this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.tsMain.Size = new System.Drawing.Size(24, 350);
		this.tsMain.TabIndex = 1;
		// 
		// tsbuGoTo
		// 
		this.tsbuGoTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsbuGoTo.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
		this.tsbuGoTo.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbuGoTo.Name = "tsbuGoTo";
		this.tsbuGoTo.Size = new System.Drawing.Size(21, 20);
		this.tsbuGoTo.ToolTipText = "Navigate to the selected dataset";
		this.tsbuGoTo.Click += new System.EventHandler(this.tsbuGoTo_Click);
		// 
		// DatasetStructureViewer
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.paMain);
		this.Name = "DatasetStructureViewer";
		this.Size = new System.Drawing.Size(450, 350);
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		this.tsMain.ResumeLayout(false);
		this.tsMain.PerformLayout();
		this.ResumeLayout(false);
	}

	#endregion
	private Eldevia.Basics.WinForms.Controls.BetterTreeView tvMain;
	private System.Windows.Forms.Panel paMain;
	private System.Windows.Forms.ToolStrip tsMain;
	private System.Windows.Forms.ToolStripButton tsbuGoTo;
    private System.Windows.Forms.ImageList imglsMain;
}
