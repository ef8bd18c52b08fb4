namespace Eldevia.Selsaria.ModelDesigner
{
    partial class UctlCompareResults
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvMessages = new System.Windows.Forms.ListView();
            this.chRelatedModelPart1 = new System.Windows.Forms.ColumnHeader();
            this.chRelatedModelPart2 = new System.Windows.Forms.ColumnHeader();
            this.chCompareResult = new System.Windows.Forms.ColumnHeader();
            this.imglsModelParts = new System.Windows.Forms.ImageList(this.components);
            this.laCompareInfo = new System.Windows.Forms.Label();
            this.lktxModel1 = new Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lktxModel2 = new Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.laMessageCount = new System.Windows.Forms.Label();
            this.splMain = new System.Windows.Forms.SplitContainer();
            this.lktxModelPart2 = new Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox();
            this.lktxModelPart1 = new Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox();
            this.txCompareResult = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvMessages
            // 
            this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chRelatedModelPart1,
            this.chRelatedModelPart2,
            this.chCompareResult});
            this.lvMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMessages.HideSelection = false;
            this.lvMessages.Location = new System.Drawing.Point(0, 0);
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.Size = new System.Drawing.Size(494, 57);
            this.lvMessages.SmallImageList = this.imglsModelParts;
            this.lvMessages.TabIndex = 0;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            this.lvMessages.SelectedIndexChanged += new System.EventHandler(this.lvMessages_SelectedIndexChanged);
            // 
            // chRelatedModelPart1
            // 
            this.chRelatedModelPart1.Text = "(chRelatedModelPart1)";
            this.chRelatedModelPart1.Width = 180;
            // 
            // chRelatedModelPart2
            // 
            this.chRelatedModelPart2.Text = "(chRelatedModelPart2)";
            this.chRelatedModelPart2.Width = 180;
            // 
            // chCompareResult
            // 
            this.chCompareResult.Text = "Compare result";
            this.chCompareResult.Width = 300;
            // 
            // imglsModelParts
            // 
            this.imglsModelParts.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imglsModelParts.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsModelParts.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // laCompareInfo
            // 
            this.laCompareInfo.AutoSize = true;
            this.laCompareInfo.Location = new System.Drawing.Point(3, 93);
            this.laCompareInfo.Name = "laCompareInfo";
            this.laCompareInfo.Size = new System.Drawing.Size(81, 13);
            this.laCompareInfo.TabIndex = 5;
            this.laCompareInfo.Text = "(laCompareInfo)";
            this.laCompareInfo.UseMnemonic = false;
            // 
            // lktxModel1
            // 
            this.lktxModel1.Location = new System.Drawing.Point(95, 32);
            this.lktxModel1.Name = "lktxModel1";
            this.lktxModel1.Size = new System.Drawing.Size(285, 20);
            this.lktxModel1.TabIndex = 2;
            this.lktxModel1.LinkClick += new System.EventHandler(this.lktxModel1_LinkClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Model 1:";
            // 
            // lktxModel2
            // 
            this.lktxModel2.Location = new System.Drawing.Point(95, 58);
            this.lktxModel2.Name = "lktxModel2";
            this.lktxModel2.Size = new System.Drawing.Size(285, 20);
            this.lktxModel2.TabIndex = 4;
            this.lktxModel2.LinkClick += new System.EventHandler(this.lktxModel2_LinkClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Model 2:";
            // 
            // laMessageCount
            // 
            this.laMessageCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.laMessageCount.Location = new System.Drawing.Point(397, 93);
            this.laMessageCount.Name = "laMessageCount";
            this.laMessageCount.Size = new System.Drawing.Size(100, 13);
            this.laMessageCount.TabIndex = 6;
            this.laMessageCount.Text = "(laMessageCount)";
            this.laMessageCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.laMessageCount.UseMnemonic = false;
            // 
            // splMain
            // 
            this.splMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splMain.Location = new System.Drawing.Point(3, 109);
            this.splMain.Name = "splMain";
            this.splMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add(this.lvMessages);
            // 
            // splMain.Panel2
            // 
            this.splMain.Panel2.Controls.Add(this.lktxModelPart2);
            this.splMain.Panel2.Controls.Add(this.lktxModelPart1);
            this.splMain.Panel2.Controls.Add(this.txCompareResult);
            this.splMain.Panel2.Controls.Add(this.label5);
            this.splMain.Panel2.Controls.Add(this.label4);
            this.splMain.Panel2.Controls.Add(this.label3);
            this.splMain.Panel2MinSize = 78;
            this.splMain.Size = new System.Drawing.Size(494, 159);
            this.splMain.SplitterDistance = 57;
            this.splMain.TabIndex = 14;
            // 
            // lktxModelPart2
            // 
            this.lktxModelPart2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lktxModelPart2.Location = new System.Drawing.Point(92, 29);
            this.lktxModelPart2.Name = "lktxModelPart2";
            this.lktxModelPart2.Size = new System.Drawing.Size(402, 20);
            this.lktxModelPart2.TabIndex = 3;
            this.lktxModelPart2.LinkClick += new System.EventHandler(this.lktxModelPart2_LinkClick);
            // 
            // lktxModelPart1
            // 
            this.lktxModelPart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lktxModelPart1.Location = new System.Drawing.Point(92, 3);
            this.lktxModelPart1.Name = "lktxModelPart1";
            this.lktxModelPart1.Size = new System.Drawing.Size(402, 20);
            this.lktxModelPart1.TabIndex = 1;
            this.lktxModelPart1.LinkClick += new System.EventHandler(this.lktxModelPart1_LinkClick);
            // 
            // txCompareResult
            // 
            this.txCompareResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txCompareResult.Location = new System.Drawing.Point(92, 55);
            this.txCompareResult.Multiline = true;
            this.txCompareResult.Name = "txCompareResult";
            this.txCompareResult.ReadOnly = true;
            this.txCompareResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txCompareResult.Size = new System.Drawing.Size(402, 40);
            this.txCompareResult.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Compare result:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Model part 2:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Model part 1:";
            // 
            // UctlCompareResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.laMessageCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lktxModel2);
            this.Controls.Add(this.lktxModel1);
            this.Controls.Add(this.laCompareInfo);
            this.Name = "UctlCompareResults";
            this.Size = new System.Drawing.Size(500, 276);
            this.Controls.SetChildIndex(this.laCompareInfo, 0);
            this.Controls.SetChildIndex(this.lktxModel1, 0);
            this.Controls.SetChildIndex(this.lktxModel2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.laMessageCount, 0);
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

        private System.Windows.Forms.ListView lvMessages;
        private System.Windows.Forms.ColumnHeader chRelatedModelPart1;
        private System.Windows.Forms.ColumnHeader chCompareResult;
        private System.Windows.Forms.Label laCompareInfo;
        private System.Windows.Forms.ColumnHeader chRelatedModelPart2;
        private Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox lktxModel1;
        private System.Windows.Forms.Label label1;
        private Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox lktxModel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label laMessageCount;
        private System.Windows.Forms.ImageList imglsModelParts;
        private System.Windows.Forms.SplitContainer splMain;
        private System.Windows.Forms.TextBox txCompareResult;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox lktxModelPart2;
        private Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox lktxModelPart1;
    }
}
