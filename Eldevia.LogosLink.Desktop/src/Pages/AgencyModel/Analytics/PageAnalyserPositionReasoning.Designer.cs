namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics
{
    partial class PageAnalyserPositionReasoning
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.itpkSpeaker = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.tsMain3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuNav = new System.Windows.Forms.ToolStripButton();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.tlMain = new DevExpress.XtraTreeList.TreeList();
            this.tlcPositionResponseParts = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).BeginInit();
            this.tsMain3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).BeginInit();
            this.SuspendLayout();
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.tlMain);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            this.paResults.Controls.SetChildIndex(this.tlMain, 0);
            // 
            // paMainParameters
            // 
            this.paMainParameters.Controls.Add(this.itpkAgent);
            this.paMainParameters.Controls.Add(this.itpkSpeaker);
            // 
            // itpkAgent
            // 
            this.itpkAgent.Location = new System.Drawing.Point(163, 2);
            this.itpkAgent.MenuManager = this.bmanMain;
            this.itpkAgent.Name = "itpkAgent";
            this.itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkAgent.Properties.NullText = "(all agents)";
            this.itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkAgent.Size = new System.Drawing.Size(150, 20);
            this.itpkAgent.TabIndex = 1;
            this.itpkAgent.EditValueChanged += new System.EventHandler(this.itpkAgent_EditValueChanged);
            // 
            // itpkSpeaker
            // 
            this.itpkSpeaker.Location = new System.Drawing.Point(7, 2);
            this.itpkSpeaker.MenuManager = this.bmanMain;
            this.itpkSpeaker.Name = "itpkSpeaker";
            this.itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkSpeaker.Properties.NullText = "(all speakers)";
            this.itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkSpeaker.Size = new System.Drawing.Size(150, 20);
            this.itpkSpeaker.TabIndex = 0;
            this.itpkSpeaker.EditValueChanged += new System.EventHandler(this.itpkSpeaker_EditValueChanged);
            // 
            // tsMain3
            // 
            this.tsMain3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbuNav});
            this.tsMain3.Location = new System.Drawing.Point(0, 288);
            this.tsMain3.Name = "tsMain3";
            this.tsMain3.Size = new System.Drawing.Size(800, 25);
            this.tsMain3.TabIndex = 16;
            this.tsMain3.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuNav
            // 
            this.tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuNav.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
            this.tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuNav.Name = "tsbuNav";
            this.tsbuNav.Size = new System.Drawing.Size(23, 22);
            this.tsbuNav.ToolTipText = "Navigate to the selected element";
            this.tsbuNav.Click += new System.EventHandler(this.tsbuNav_Click);
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tlMain
            // 
            this.tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPositionResponseParts});
            this.tlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMain.Location = new System.Drawing.Point(0, 0);
            this.tlMain.MenuManager = this.bmanMain;
            this.tlMain.Name = "tlMain";
            this.tlMain.OptionsBehavior.Editable = false;
            this.tlMain.Size = new System.Drawing.Size(794, 515);
            this.tlMain.StateImageList = this.imglsMain;
            this.tlMain.TabIndex = 2;
            this.tlMain.DoubleClick += new System.EventHandler(this.tlMain_DoubleClick);
            this.tlMain.SelectionChanged += new System.EventHandler(this.tlMain_SelectionChanged);
            // 
            // tlcPositionResponseParts
            // 
            this.tlcPositionResponseParts.Caption = "Position/Response part";
            this.tlcPositionResponseParts.FieldName = "Position/Response part";
            this.tlcPositionResponseParts.Name = "tlcPositionResponseParts";
            this.tlcPositionResponseParts.Visible = true;
            this.tlcPositionResponseParts.VisibleIndex = 0;
            // 
            // PageAnalyserPositionReasoning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain3);
            this.Name = "PageAnalyserPositionReasoning";
            this.Controls.SetChildIndex(this.tsMain3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.paMainParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).EndInit();
            this.tsMain3.ResumeLayout(false);
            this.tsMain3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkSpeaker;
        private System.Windows.Forms.ToolStrip tsMain3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuNav;
        private System.Windows.Forms.ImageList imglsMain;
        private DevExpress.XtraTreeList.TreeList tlMain;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionResponseParts;
    }
}
