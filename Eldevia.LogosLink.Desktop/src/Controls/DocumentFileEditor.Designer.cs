namespace Eldevia.LogosLink.Desktop.Controls
{
    partial class DocumentFileEditor
    {
        private System.ComponentModel.IContainer components = null;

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
            this.paMain = new System.Windows.Forms.Panel();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbuBrowse = new System.Windows.Forms.ToolStripButton();
            this.tsbuClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuExplore = new System.Windows.Forms.ToolStripButton();
            this.txMain = new System.Windows.Forms.TextBox();
            this.paMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.tsMain);
            this.paMain.Controls.Add(this.txMain);
            this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paMain.Location = new System.Drawing.Point(0, 0);
            this.paMain.Name = "paMain";
            this.paMain.Size = new System.Drawing.Size(279, 23);
            this.paMain.TabIndex = 0;
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuBrowse,
            this.tsbuClear,
            this.toolStripSeparator1,
            this.tsbuExplore});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point(201, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMain.Size = new System.Drawing.Size(78, 23);
            this.tsMain.TabIndex = 1;
            // 
            // tsbuBrowse
            // 
            this.tsbuBrowse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuBrowse.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Pick;
            this.tsbuBrowse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuBrowse.Name = "tsbuBrowse";
            this.tsbuBrowse.Size = new System.Drawing.Size(23, 20);
            this.tsbuBrowse.ToolTipText = "Browse for a file to assign";
            this.tsbuBrowse.Click += new System.EventHandler(this.tsbuBrowse_Click);
            // 
            // tsbuClear
            // 
            this.tsbuClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuClear.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Clear;
            this.tsbuClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuClear.Name = "tsbuClear";
            this.tsbuClear.Size = new System.Drawing.Size(23, 20);
            this.tsbuClear.ToolTipText = "Clear the assigned file";
            this.tsbuClear.Click += new System.EventHandler(this.tsbuClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tsbuExplore
            // 
            this.tsbuExplore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuExplore.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Explore;
            this.tsbuExplore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuExplore.Name = "tsbuExplore";
            this.tsbuExplore.Size = new System.Drawing.Size(23, 20);
            this.tsbuExplore.ToolTipText = "Explore to the assigned file";
            this.tsbuExplore.Click += new System.EventHandler(this.tsbuExplore_Click);
            // 
            // txMain
            // 
            this.txMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txMain.Location = new System.Drawing.Point(0, 0);
            this.txMain.Name = "txMain";
            this.txMain.ReadOnly = true;
            this.txMain.Size = new System.Drawing.Size(198, 23);
            this.txMain.TabIndex = 0;
            // 
            // DocumentFileEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paMain);
            this.Name = "DocumentFileEditor";
            this.Size = new System.Drawing.Size(279, 23);
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel paMain;
        private System.Windows.Forms.TextBox txMain;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbuBrowse;
        private System.Windows.Forms.ToolStripButton tsbuClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuExplore;
    }
}
