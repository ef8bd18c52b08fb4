namespace Eldevia.LogosLink.Desktop.Controls.Diagrams;

partial class DiagramEditor
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)  {
		if (disposing && (components != null))  {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Component Designer generated code

	/// <summary>
	/// Initialize the component.
	/// </summary>
	private void InitializeComponent()  {
		tsMain = new System.Windows.Forms.ToolStrip();
		tsbuSync = new System.Windows.Forms.ToolStripButton();
		tsbuRedraw = new System.Windows.Forms.ToolStripButton();
		tssepBeforeFont = new System.Windows.Forms.ToolStripSeparator();
		tsbuMakeTextLarger = new System.Windows.Forms.ToolStripButton();
		tsbuMakeTextSmaller = new System.Windows.Forms.ToolStripButton();
		tssepBeforeTrack = new System.Windows.Forms.ToolStripSeparator();
		tsbuTrackSelection = new System.Windows.Forms.ToolStripButton();
		tssepBeforeZoom = new System.Windows.Forms.ToolStripSeparator();
		tsbuZoomToAll = new System.Windows.Forms.ToolStripButton();
		tsbuZoomToWidth = new System.Windows.Forms.ToolStripButton();
		tsbuZoom100 = new System.Windows.Forms.ToolStripButton();
		tsbuZoomIn = new System.Windows.Forms.ToolStripButton();
		tsbuZoomOut = new System.Windows.Forms.ToolStripButton();
		tssepBeforeExport = new System.Windows.Forms.ToolStripSeparator();
		tsbuExport = new System.Windows.Forms.ToolStripButton();
		tsMain.SuspendLayout();
		SuspendLayout();
		// 
		// tsMain
		// 
		tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuSync, tsbuRedraw, tssepBeforeFont, tsbuMakeTextLarger, tsbuMakeTextSmaller, tssepBeforeTrack, tsbuTrackSelection, tssepBeforeZoom, tsbuZoomToAll, tsbuZoomToWidth, tsbuZoom100, tsbuZoomIn, tsbuZoomOut, tssepBeforeExport, tsbuExport });
		tsMain.Location = new System.Drawing.Point(0, 0);
		tsMain.Name = "tsMain";
		tsMain.Size = new System.Drawing.Size(400, 25);
		tsMain.TabIndex = 0;
		// 
		// tsbuSync
		// 
		tsbuSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuSync.Image = Properties.Resources.Sync;
		tsbuSync.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuSync.Name = "tsbuSync";
		tsbuSync.Size = new System.Drawing.Size(23, 22);
		tsbuSync.ToolTipText = "Find the selected element in the list or tree";
		tsbuSync.Click += tsbuSync_Click;
		// 
		// tsbuRedraw
		// 
		tsbuRedraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuRedraw.Image = Properties.Resources.Reload;
		tsbuRedraw.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuRedraw.Name = "tsbuRedraw";
		tsbuRedraw.Size = new System.Drawing.Size(23, 22);
		tsbuRedraw.ToolTipText = "Redraw the diagram";
		tsbuRedraw.Click += tsbuRedraw_Click;
		// 
		// tssepBeforeFont
		// 
		tssepBeforeFont.Name = "tssepBeforeFont";
		tssepBeforeFont.Size = new System.Drawing.Size(6, 25);
		// 
		// tsbuMakeTextLarger
		// 
		tsbuMakeTextLarger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuMakeTextLarger.Image = Properties.Resources.TextLarger;
		tsbuMakeTextLarger.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuMakeTextLarger.Name = "tsbuMakeTextLarger";
		tsbuMakeTextLarger.Size = new System.Drawing.Size(23, 22);
		tsbuMakeTextLarger.ToolTipText = "Make the text larger";
		tsbuMakeTextLarger.Click += tsbuMakeTextLarger_Click;
		// 
		// tsbuMakeTextSmaller
		// 
		tsbuMakeTextSmaller.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuMakeTextSmaller.Image = Properties.Resources.TextSmaller;
		tsbuMakeTextSmaller.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuMakeTextSmaller.Name = "tsbuMakeTextSmaller";
		tsbuMakeTextSmaller.Size = new System.Drawing.Size(23, 22);
		tsbuMakeTextSmaller.ToolTipText = "Make the text smaller";
		tsbuMakeTextSmaller.Click += tsbuMakeTextSmaller_Click;
		// 
		// tssepBeforeTrack
		// 
		tssepBeforeTrack.Name = "tssepBeforeTrack";
		tssepBeforeTrack.Size = new System.Drawing.Size(6, 25);
		// 
		// tsbuTrackSelection
		// 
		tsbuTrackSelection.Checked = true;
		tsbuTrackSelection.CheckOnClick = true;
		tsbuTrackSelection.CheckState = System.Windows.Forms.CheckState.Checked;
		tsbuTrackSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuTrackSelection.Image = Properties.Resources.TrackDiagramElement;
		tsbuTrackSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuTrackSelection.Name = "tsbuTrackSelection";
		tsbuTrackSelection.Size = new System.Drawing.Size(23, 22);
		tsbuTrackSelection.ToolTipText = "Automatically pan and zoom the diagram to show the selected elements";
		tsbuTrackSelection.Click += tsbuTrackSelection_Click;
		// 
		// tssepBeforeZoom
		// 
		tssepBeforeZoom.Name = "tssepBeforeZoom";
		tssepBeforeZoom.Size = new System.Drawing.Size(6, 25);
		// 
		// tsbuZoomToAll
		// 
		tsbuZoomToAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuZoomToAll.Image = Properties.Resources.ZoomAll;
		tsbuZoomToAll.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuZoomToAll.Name = "tsbuZoomToAll";
		tsbuZoomToAll.Size = new System.Drawing.Size(23, 22);
		tsbuZoomToAll.ToolTipText = "Zoom to fit the whole diagram in the canvas";
		tsbuZoomToAll.Click += tsbuZoomToAll_Click;
		// 
		// tsbuZoomToWidth
		// 
		tsbuZoomToWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuZoomToWidth.Image = Properties.Resources.ZoomWidth;
		tsbuZoomToWidth.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuZoomToWidth.Name = "tsbuZoomToWidth";
		tsbuZoomToWidth.Size = new System.Drawing.Size(23, 22);
		tsbuZoomToWidth.ToolTipText = "Zoom to fit the width of the diagram in the canvas";
		tsbuZoomToWidth.Click += tsbuZoomToWidth_Click;
		// 
		// tsbuZoom100
		// 
		tsbuZoom100.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuZoom100.Image = Properties.Resources.Zoom100;
		tsbuZoom100.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuZoom100.Name = "tsbuZoom100";
		tsbuZoom100.Size = new System.Drawing.Size(23, 22);
		tsbuZoom100.ToolTipText = "Zoom to 100%";
		tsbuZoom100.Click += tsbuZoom100_Click;
		// 
		// tsbuZoomIn
		// 
		tsbuZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuZoomIn.Image = Properties.Resources.ZoomIn;
		tsbuZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuZoomIn.Name = "tsbuZoomIn";
		tsbuZoomIn.Size = new System.Drawing.Size(23, 22);
		tsbuZoomIn.ToolTipText = "Zoom in";
		tsbuZoomIn.Click += tsbuZoomIn_Click;
		// 
		// tsbuZoomOut
		// 
		tsbuZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuZoomOut.Image = Properties.Resources.ZoomOut;
		tsbuZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuZoomOut.Name = "tsbuZoomOut";
		tsbuZoomOut.Size = new System.Drawing.Size(23, 22);
		tsbuZoomOut.ToolTipText = "Zom out";
		tsbuZoomOut.Click += tsbuZoomOut_Click;
		// 
		// tssepBeforeExport
		// 
		tssepBeforeExport.Name = "tssepBeforeExport";
		tssepBeforeExport.Size = new System.Drawing.Size(6, 25);
		// 
		// tsbuExport
		// 
		tsbuExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		tsbuExport.Image = Properties.Resources.Export;
		tsbuExport.ImageTransparentColor = System.Drawing.Color.Magenta;
		tsbuExport.Name = "tsbuExport";
		tsbuExport.Size = new System.Drawing.Size(23, 22);
		tsbuExport.ToolTipText = "Export the diagram as an image";
		tsbuExport.Click += tsbuExport_Click;
		// 
		// DiagramEditor
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(tsMain);
		Name = "DiagramEditor";
		Size = new System.Drawing.Size(400, 250);
		tsMain.ResumeLayout(false);
		tsMain.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	#endregion

	private System.Windows.Forms.ToolStripButton tsbuMakeTextLarger;
	private System.Windows.Forms.ToolStripButton tsbuMakeTextSmaller;
	private System.Windows.Forms.ToolStripButton tsbuZoomToAll;
	private System.Windows.Forms.ToolStripButton tsbuZoomIn;
	private System.Windows.Forms.ToolStripButton tsbuZoomOut;
	private System.Windows.Forms.ToolStrip tsMain;
	private System.Windows.Forms.ToolStripButton tsbuZoomToWidth;
	private System.Windows.Forms.ToolStripButton tsbuRedraw;
	private System.Windows.Forms.ToolStripSeparator tssepBeforeTrack;
	private System.Windows.Forms.ToolStripButton tsbuZoom100;
	private System.Windows.Forms.ToolStripSeparator tssepBeforeFont;
	private System.Windows.Forms.ToolStripButton tsbuSync;
	private System.Windows.Forms.ToolStripButton tsbuTrackSelection;
	private System.Windows.Forms.ToolStripSeparator tssepBeforeZoom;
	private System.Windows.Forms.ToolStripSeparator tssepBeforeExport;
	private System.Windows.Forms.ToolStripButton tsbuExport;
}
