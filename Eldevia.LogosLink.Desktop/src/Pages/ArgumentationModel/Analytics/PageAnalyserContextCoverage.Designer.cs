namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    partial class PageAnalyserContextCoverage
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
            this.label1 = new System.Windows.Forms.Label();
            this.nudBeta = new System.Windows.Forms.NumericUpDown();
            this.tlcElementKind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCoverCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTotalCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCoverage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.tsMain3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuNav = new System.Windows.Forms.ToolStripButton();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tapCoverage = new System.Windows.Forms.TabPage();
            this.tlMain = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.laOverallWeightedCoverage = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.laOverallCoverage = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tapThemes = new System.Windows.Forms.TabPage();
            this.tlThemes = new DevExpress.XtraTreeList.TreeList();
            this.tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcThemeArgumentationModelElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tapPositions = new System.Windows.Forms.TabPage();
            this.tlPositions = new DevExpress.XtraTreeList.TreeList();
            this.tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPositionArgumentationModelElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tapAgents = new System.Windows.Forms.TabPage();
            this.tlAgents = new DevExpress.XtraTreeList.TreeList();
            this.tlcAgentText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAgentArgumentationModelElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            this.pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBeta)).BeginInit();
            this.tsMain3.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tapCoverage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).BeginInit();
            this.tapThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlThemes)).BeginInit();
            this.tapPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlPositions)).BeginInit();
            this.tapAgents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlAgents)).BeginInit();
            this.SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            this.pupSecondaryParameters.Controls.Add(this.nudBeta);
            this.pupSecondaryParameters.Controls.Add(this.label1);
            this.pupSecondaryParameters.Size = new System.Drawing.Size(80, 28);
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.tabMain);
            this.paResults.Controls.SetChildIndex(this.tabMain, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "β:";
            // 
            // nudBeta
            // 
            this.nudBeta.DecimalPlaces = 2;
            this.nudBeta.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.nudBeta.Location = new System.Drawing.Point(26, 3);
            this.nudBeta.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudBeta.Name = "nudBeta";
            this.nudBeta.Size = new System.Drawing.Size(50, 21);
            this.nudBeta.TabIndex = 1;
            this.nudBeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBeta.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudBeta.ValueChanged += new System.EventHandler(this.nudBeta_ValueChanged);
            // 
            // tlcElementKind
            // 
            this.tlcElementKind.Caption = "Element kind";
            this.tlcElementKind.FieldName = "Element kind";
            this.tlcElementKind.Name = "tlcElementKind";
            this.tlcElementKind.Visible = true;
            this.tlcElementKind.VisibleIndex = 0;
            // 
            // tlcCoverCount
            // 
            this.tlcCoverCount.AppearanceCell.Options.UseTextOptions = true;
            this.tlcCoverCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcCoverCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcCoverCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcCoverCount.Caption = "Cover count";
            this.tlcCoverCount.FieldName = "Cover count";
            this.tlcCoverCount.Format.FormatString = "N0";
            this.tlcCoverCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcCoverCount.Name = "tlcCoverCount";
            this.tlcCoverCount.Visible = true;
            this.tlcCoverCount.VisibleIndex = 1;
            // 
            // tlcTotalCount
            // 
            this.tlcTotalCount.AppearanceCell.Options.UseTextOptions = true;
            this.tlcTotalCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcTotalCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcTotalCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcTotalCount.Caption = "Total count";
            this.tlcTotalCount.FieldName = "Total count";
            this.tlcTotalCount.Format.FormatString = "N0";
            this.tlcTotalCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcTotalCount.Name = "tlcTotalCount";
            this.tlcTotalCount.Visible = true;
            this.tlcTotalCount.VisibleIndex = 2;
            // 
            // tlcCoverage
            // 
            this.tlcCoverage.AppearanceCell.Options.UseTextOptions = true;
            this.tlcCoverage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcCoverage.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcCoverage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcCoverage.Caption = "Coverage";
            this.tlcCoverage.FieldName = "Coverage";
            this.tlcCoverage.Format.FormatString = "P2";
            this.tlcCoverage.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcCoverage.Name = "tlcCoverage";
            this.tlcCoverage.Visible = true;
            this.tlcCoverage.VisibleIndex = 3;
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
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
            this.tsMain3.TabIndex = 7;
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
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tapCoverage);
            this.tabMain.Controls.Add(this.tapThemes);
            this.tabMain.Controls.Add(this.tapPositions);
            this.tabMain.Controls.Add(this.tapAgents);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(794, 515);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tapCoverage
            // 
            this.tapCoverage.Controls.Add(this.tlMain);
            this.tapCoverage.Controls.Add(this.laOverallWeightedCoverage);
            this.tapCoverage.Controls.Add(this.label2);
            this.tapCoverage.Controls.Add(this.laOverallCoverage);
            this.tapCoverage.Controls.Add(this.label3);
            this.tapCoverage.Location = new System.Drawing.Point(4, 24);
            this.tapCoverage.Name = "tapCoverage";
            this.tapCoverage.Padding = new System.Windows.Forms.Padding(3);
            this.tapCoverage.Size = new System.Drawing.Size(786, 487);
            this.tapCoverage.TabIndex = 0;
            this.tapCoverage.Text = "Coverage";
            this.tapCoverage.UseVisualStyleBackColor = true;
            // 
            // tlMain
            // 
            this.tlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4});
            this.tlMain.Location = new System.Drawing.Point(9, 24);
            this.tlMain.MenuManager = this.bmanMain;
            this.tlMain.Name = "tlMain";
            this.tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlMain.OptionsBehavior.Editable = false;
            this.tlMain.Size = new System.Drawing.Size(771, 457);
            this.tlMain.TabIndex = 4;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Element kind";
            this.treeListColumn1.FieldName = "Element kind";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.Caption = "Cover count";
            this.treeListColumn2.FieldName = "Cover count";
            this.treeListColumn2.Format.FormatString = "N0";
            this.treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn3.Caption = "Total count";
            this.treeListColumn3.FieldName = "Total count";
            this.treeListColumn3.Format.FormatString = "N0";
            this.treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn4.Caption = "Coverage";
            this.treeListColumn4.FieldName = "Coverage";
            this.treeListColumn4.Format.FormatString = "P2";
            this.treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            // 
            // laOverallWeightedCoverage
            // 
            this.laOverallWeightedCoverage.AutoSize = true;
            this.laOverallWeightedCoverage.Location = new System.Drawing.Point(244, 6);
            this.laOverallWeightedCoverage.Name = "laOverallWeightedCoverage";
            this.laOverallWeightedCoverage.Size = new System.Drawing.Size(112, 15);
            this.laOverallWeightedCoverage.TabIndex = 3;
            this.laOverallWeightedCoverage.Text = "(laOverallWeighted)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Overall:";
            // 
            // laOverallCoverage
            // 
            this.laOverallCoverage.AutoSize = true;
            this.laOverallCoverage.Location = new System.Drawing.Point(62, 6);
            this.laOverallCoverage.Name = "laOverallCoverage";
            this.laOverallCoverage.Size = new System.Drawing.Size(61, 15);
            this.laOverallCoverage.TabIndex = 1;
            this.laOverallCoverage.Text = "(laOverall)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(139, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Overall weighted:";
            // 
            // tapThemes
            // 
            this.tapThemes.Controls.Add(this.tlThemes);
            this.tapThemes.Location = new System.Drawing.Point(4, 24);
            this.tapThemes.Name = "tapThemes";
            this.tapThemes.Padding = new System.Windows.Forms.Padding(3);
            this.tapThemes.Size = new System.Drawing.Size(786, 487);
            this.tapThemes.TabIndex = 1;
            this.tapThemes.Text = "Linked Themes";
            this.tapThemes.UseVisualStyleBackColor = true;
            // 
            // tlThemes
            // 
            this.tlThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcThemeText,
            this.tlcThemeArgumentationModelElementCount});
            this.tlThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlThemes.Location = new System.Drawing.Point(3, 3);
            this.tlThemes.MenuManager = this.bmanMain;
            this.tlThemes.Name = "tlThemes";
            this.tlThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlThemes.OptionsBehavior.Editable = false;
            this.tlThemes.Size = new System.Drawing.Size(780, 481);
            this.tlThemes.StateImageList = this.imglsMain;
            this.tlThemes.TabIndex = 1;
            this.tlThemes.SelectionChanged += new System.EventHandler(this.tlThemes_SelectionChanged);
            this.tlThemes.DoubleClick += new System.EventHandler(this.tlPositions_DoubleClick);
            // 
            // tlcThemeText
            // 
            this.tlcThemeText.Caption = "Theme";
            this.tlcThemeText.FieldName = "Theme";
            this.tlcThemeText.Name = "tlcThemeText";
            this.tlcThemeText.Visible = true;
            this.tlcThemeText.VisibleIndex = 0;
            // 
            // tlcThemeArgumentationModelElementCount
            // 
            this.tlcThemeArgumentationModelElementCount.AppearanceCell.Options.UseTextOptions = true;
            this.tlcThemeArgumentationModelElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcThemeArgumentationModelElementCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcThemeArgumentationModelElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcThemeArgumentationModelElementCount.Caption = "Argumentation Model Element Count";
            this.tlcThemeArgumentationModelElementCount.FieldName = "Argumentation Model Element Count";
            this.tlcThemeArgumentationModelElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcThemeArgumentationModelElementCount.Name = "tlcThemeArgumentationModelElementCount";
            this.tlcThemeArgumentationModelElementCount.Visible = true;
            this.tlcThemeArgumentationModelElementCount.VisibleIndex = 1;
            // 
            // tapPositions
            // 
            this.tapPositions.Controls.Add(this.tlPositions);
            this.tapPositions.Location = new System.Drawing.Point(4, 24);
            this.tapPositions.Name = "tapPositions";
            this.tapPositions.Padding = new System.Windows.Forms.Padding(3);
            this.tapPositions.Size = new System.Drawing.Size(786, 487);
            this.tapPositions.TabIndex = 2;
            this.tapPositions.Text = "Linked Positions";
            this.tapPositions.UseVisualStyleBackColor = true;
            // 
            // tlPositions
            // 
            this.tlPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPositionText,
            this.tlcPositionArgumentationModelElementCount});
            this.tlPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPositions.Location = new System.Drawing.Point(3, 3);
            this.tlPositions.MenuManager = this.bmanMain;
            this.tlPositions.Name = "tlPositions";
            this.tlPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlPositions.OptionsBehavior.Editable = false;
            this.tlPositions.Size = new System.Drawing.Size(780, 481);
            this.tlPositions.StateImageList = this.imglsMain;
            this.tlPositions.TabIndex = 2;
            this.tlPositions.SelectionChanged += new System.EventHandler(this.tlPositions_SelectionChanged);
            this.tlPositions.DoubleClick += new System.EventHandler(this.tlPositions_DoubleClick);
            // 
            // tlcPositionText
            // 
            this.tlcPositionText.Caption = "Position";
            this.tlcPositionText.FieldName = "Position";
            this.tlcPositionText.Name = "tlcPositionText";
            this.tlcPositionText.Visible = true;
            this.tlcPositionText.VisibleIndex = 0;
            // 
            // tlcPositionArgumentationModelElementCount
            // 
            this.tlcPositionArgumentationModelElementCount.AppearanceCell.Options.UseTextOptions = true;
            this.tlcPositionArgumentationModelElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcPositionArgumentationModelElementCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPositionArgumentationModelElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcPositionArgumentationModelElementCount.Caption = "Argumentation Model Element Count";
            this.tlcPositionArgumentationModelElementCount.FieldName = "Argumentation Model Element Count";
            this.tlcPositionArgumentationModelElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcPositionArgumentationModelElementCount.Name = "tlcPositionArgumentationModelElementCount";
            this.tlcPositionArgumentationModelElementCount.Visible = true;
            this.tlcPositionArgumentationModelElementCount.VisibleIndex = 1;
            // 
            // tapAgents
            // 
            this.tapAgents.Controls.Add(this.tlAgents);
            this.tapAgents.Location = new System.Drawing.Point(4, 24);
            this.tapAgents.Name = "tapAgents";
            this.tapAgents.Padding = new System.Windows.Forms.Padding(3);
            this.tapAgents.Size = new System.Drawing.Size(786, 487);
            this.tapAgents.TabIndex = 3;
            this.tapAgents.Text = "Linked Agents";
            this.tapAgents.UseVisualStyleBackColor = true;
            // 
            // tlAgents
            // 
            this.tlAgents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcAgentText,
            this.tlcAgentArgumentationModelElementCount});
            this.tlAgents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlAgents.Location = new System.Drawing.Point(3, 3);
            this.tlAgents.MenuManager = this.bmanMain;
            this.tlAgents.Name = "tlAgents";
            this.tlAgents.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlAgents.OptionsBehavior.Editable = false;
            this.tlAgents.Size = new System.Drawing.Size(780, 481);
            this.tlAgents.StateImageList = this.imglsMain;
            this.tlAgents.TabIndex = 3;
            this.tlAgents.SelectionChanged += new System.EventHandler(this.tlAgents_SelectionChanged);
            this.tlAgents.DoubleClick += new System.EventHandler(this.tlAgents_DoubleClick);
            // 
            // tlcAgentText
            // 
            this.tlcAgentText.Caption = "Agent";
            this.tlcAgentText.FieldName = "Agent";
            this.tlcAgentText.Name = "tlcAgentText";
            this.tlcAgentText.Visible = true;
            this.tlcAgentText.VisibleIndex = 0;
            // 
            // tlcAgentArgumentationModelElementCount
            // 
            this.tlcAgentArgumentationModelElementCount.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAgentArgumentationModelElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcAgentArgumentationModelElementCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAgentArgumentationModelElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcAgentArgumentationModelElementCount.Caption = "Argumentation Model Element Count";
            this.tlcAgentArgumentationModelElementCount.FieldName = "Argumentation Model Element Count";
            this.tlcAgentArgumentationModelElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAgentArgumentationModelElementCount.Name = "tlcAgentArgumentationModelElementCount";
            this.tlcAgentArgumentationModelElementCount.Visible = true;
            this.tlcAgentArgumentationModelElementCount.VisibleIndex = 1;
            // 
            // PageAnalyserContextCoverage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain3);
            this.Name = "PageAnalyserContextCoverage";
            this.Controls.SetChildIndex(this.tsMain3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            this.pupSecondaryParameters.ResumeLayout(false);
            this.pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudBeta)).EndInit();
            this.tsMain3.ResumeLayout(false);
            this.tsMain3.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tapCoverage.ResumeLayout(false);
            this.tapCoverage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).EndInit();
            this.tapThemes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlThemes)).EndInit();
            this.tapPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlPositions)).EndInit();
            this.tapAgents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlAgents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.NumericUpDown nudBeta;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcElementKind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCoverCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCoverage;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTotalCount;
        private System.Windows.Forms.ImageList imglsMain;
        private System.Windows.Forms.ToolStrip tsMain3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuNav;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapCoverage;
        private DevExpress.XtraTreeList.TreeList tlMain;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private System.Windows.Forms.Label laOverallWeightedCoverage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label laOverallCoverage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tapThemes;
        private DevExpress.XtraTreeList.TreeList tlThemes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeArgumentationModelElementCount;
        private System.Windows.Forms.TabPage tapPositions;
        private DevExpress.XtraTreeList.TreeList tlPositions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionArgumentationModelElementCount;
        private System.Windows.Forms.TabPage tapAgents;
        private DevExpress.XtraTreeList.TreeList tlAgents;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentArgumentationModelElementCount;
    }
}
