namespace Eldevia.Selsaria.ModelDesigner
{
    partial class UctlFullTextSearchResults
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label laValidationInfo;
        private System.Windows.Forms.SplitContainer splMain;
        private System.Windows.Forms.ListView lvMatches;
        private System.Windows.Forms.ColumnHeader chRelatedModelElement;
        private System.Windows.Forms.ImageList imglsModelElements;
        private System.Windows.Forms.ColumnHeader chSearchTarget;
        private Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox lktxModelElement;
        private System.Windows.Forms.TextBox txSearchTarget;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label laMatchCount;
        private System.Windows.Forms.Label laSearchInfo;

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
            this.laValidationInfo = new System.Windows.Forms.Label();
            this.splMain = new System.Windows.Forms.SplitContainer();
            this.lvMatches = new System.Windows.Forms.ListView();
            this.chRelatedModelElement = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chSearchTarget = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imglsModelElements = new System.Windows.Forms.ImageList(this.components);
            this.lktxModelElement = new Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox();
            this.txSearchTarget = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.laMatchCount = new System.Windows.Forms.Label();
            this.laSearchInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // laValidationInfo
            // 
            this.laValidationInfo.AutoSize = true;
            this.laValidationInfo.Location = new System.Drawing.Point(-28, -13);
            this.laValidationInfo.Name = "laValidationInfo";
            this.laValidationInfo.Size = new System.Drawing.Size(85, 13);
            this.laValidationInfo.TabIndex = 14;
            this.laValidationInfo.Text = "(laValidationInfo)";
            this.laValidationInfo.UseMnemonic = false;
            // 
            // splMain
            // 
            this.splMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splMain.IsSplitterFixed = true;
            this.splMain.Location = new System.Drawing.Point(3, 52);
            this.splMain.Name = "splMain";
            this.splMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add(this.lvMatches);
            // 
            // splMain.Panel2
            // 
            this.splMain.Panel2.Controls.Add(this.lktxModelElement);
            this.splMain.Panel2.Controls.Add(this.txSearchTarget);
            this.splMain.Panel2.Controls.Add(this.label5);
            this.splMain.Panel2.Controls.Add(this.label4);
            this.splMain.Size = new System.Drawing.Size(387, 204);
            this.splMain.SplitterDistance = 147;
            this.splMain.TabIndex = 3;
            // 
            // lvMatches
            // 
            this.lvMatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chRelatedModelElement,
            this.chSearchTarget});
            this.lvMatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMatches.FullRowSelect = true;
            this.lvMatches.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMatches.HideSelection = false;
            this.lvMatches.LargeImageList = this.imglsModelElements;
            this.lvMatches.Location = new System.Drawing.Point(0, 0);
            this.lvMatches.Name = "lvMatches";
            this.lvMatches.Size = new System.Drawing.Size(387, 147);
            this.lvMatches.SmallImageList = this.imglsModelElements;
            this.lvMatches.TabIndex = 0;
            this.lvMatches.UseCompatibleStateImageBehavior = false;
            this.lvMatches.View = System.Windows.Forms.View.Details;
            this.lvMatches.SelectedIndexChanged += new System.EventHandler(this.lvMatches_SelectedIndexChanged);
            this.lvMatches.DoubleClick += new System.EventHandler(this.lvMatches_DoubleClick);
            // 
            // chRelatedModelElement
            // 
            this.chRelatedModelElement.Text = "Model element";
            this.chRelatedModelElement.Width = 300;
            // 
            // chSearchTarget
            // 
            this.chSearchTarget.Text = "Search target";
            this.chSearchTarget.Width = 120;
            // 
            // imglsModelElements
            // 
            this.imglsModelElements.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imglsModelElements.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsModelElements.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lktxModelElement
            // 
            this.lktxModelElement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lktxModelElement.Location = new System.Drawing.Point(92, 3);
            this.lktxModelElement.Name = "lktxModelElement";
            this.lktxModelElement.Size = new System.Drawing.Size(295, 20);
            this.lktxModelElement.TabIndex = 1;
            this.lktxModelElement.LinkClick += new System.EventHandler(this.lktxModelElement_LinkClick);
            // 
            // txSearchTarget
            // 
            this.txSearchTarget.Location = new System.Drawing.Point(92, 29);
            this.txSearchTarget.Name = "txSearchTarget";
            this.txSearchTarget.ReadOnly = true;
            this.txSearchTarget.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txSearchTarget.Size = new System.Drawing.Size(100, 20);
            this.txSearchTarget.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Search target:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Model element:";
            // 
            // laMatchCount
            // 
            this.laMatchCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.laMatchCount.Location = new System.Drawing.Point(290, 36);
            this.laMatchCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.laMatchCount.Name = "laMatchCount";
            this.laMatchCount.Size = new System.Drawing.Size(100, 13);
            this.laMatchCount.TabIndex = 2;
            this.laMatchCount.Text = "(laMatchCount)";
            this.laMatchCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.laMatchCount.UseMnemonic = false;
            // 
            // laSearchInfo
            // 
            this.laSearchInfo.AutoSize = true;
            this.laSearchInfo.Location = new System.Drawing.Point(3, 36);
            this.laSearchInfo.Name = "laSearchInfo";
            this.laSearchInfo.Size = new System.Drawing.Size(73, 13);
            this.laSearchInfo.TabIndex = 1;
            this.laSearchInfo.Text = "(laSearchInfo)";
            this.laSearchInfo.UseMnemonic = false;
            // 
            // UctlFullTextSearchResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.laSearchInfo);
            this.Controls.Add(this.laValidationInfo);
            this.Controls.Add(this.laMatchCount);
            this.Name = "UctlFullTextSearchResults";
            this.Size = new System.Drawing.Size(393, 264);
            this.Controls.SetChildIndex(this.laMatchCount, 0);
            this.Controls.SetChildIndex(this.laValidationInfo, 0);
            this.Controls.SetChildIndex(this.laSearchInfo, 0);
            this.Controls.SetChildIndex(this.splMain, 0);
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            this.splMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
