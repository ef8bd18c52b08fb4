namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics {
    partial class PageAnalyserDenotation {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.tsMain3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuShowEmpty = new System.Windows.Forms.ToolStripButton();
            this.tsbuShowTypes = new System.Windows.Forms.ToolStripButton();
            this.tsbuShowInstances = new System.Windows.Forms.ToolStripButton();
            this.tsbuShowNonEntities = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuNav = new System.Windows.Forms.ToolStripButton();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tapDenotations = new System.Windows.Forms.TabPage();
            this.tlDenotations = new DevExpress.XtraTreeList.TreeList();
            this.tlcConceptDenotation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcConceptCountDenotations = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tapCategories = new System.Windows.Forms.TabPage();
            this.tlCategories = new DevExpress.XtraTreeList.TreeList();
            this.tlcCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCategoryDirectDenotationCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCategoryAccumulatedDenotationCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tapTerms = new System.Windows.Forms.TabPage();
            this.tlTerms = new DevExpress.XtraTreeList.TreeList();
            this.tlcConceptTerm = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcConceptTermDenotationCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            this.pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.tsMain3.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tapDenotations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlDenotations)).BeginInit();
            this.tapCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlCategories)).BeginInit();
            this.tapTerms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlTerms)).BeginInit();
            this.SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            this.pupSecondaryParameters.Controls.Add(this.chkIsCaseSensitive);
            this.pupSecondaryParameters.Size = new System.Drawing.Size(101, 23);
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.tabMain);
            this.paResults.Controls.SetChildIndex(this.tabMain, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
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
            this.tsbuShowEmpty,
            this.tsbuShowTypes,
            this.tsbuShowInstances,
            this.tsbuShowNonEntities,
            this.toolStripSeparator2,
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
            // tsbuShowEmpty
            // 
            this.tsbuShowEmpty.CheckOnClick = true;
            this.tsbuShowEmpty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuShowEmpty.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowEmpty;
            this.tsbuShowEmpty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuShowEmpty.Name = "tsbuShowEmpty";
            this.tsbuShowEmpty.Size = new System.Drawing.Size(23, 22);
            this.tsbuShowEmpty.ToolTipText = "Show elements with no denotations";
            this.tsbuShowEmpty.Click += new System.EventHandler(this.tsbuShowEmpty_Click);
            // 
            // tsbuShowTypes
            // 
            this.tsbuShowTypes.Checked = true;
            this.tsbuShowTypes.CheckOnClick = true;
            this.tsbuShowTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbuShowTypes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuShowTypes.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Type;
            this.tsbuShowTypes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuShowTypes.Name = "tsbuShowTypes";
            this.tsbuShowTypes.Size = new System.Drawing.Size(23, 22);
            this.tsbuShowTypes.ToolTipText = "Show types";
            this.tsbuShowTypes.Click += new System.EventHandler(this.tsbuShowTypes_Click);
            // 
            // tsbuShowInstances
            // 
            this.tsbuShowInstances.Checked = true;
            this.tsbuShowInstances.CheckOnClick = true;
            this.tsbuShowInstances.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbuShowInstances.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuShowInstances.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Instance;
            this.tsbuShowInstances.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuShowInstances.Name = "tsbuShowInstances";
            this.tsbuShowInstances.Size = new System.Drawing.Size(23, 22);
            this.tsbuShowInstances.ToolTipText = "Show instances";
            this.tsbuShowInstances.Click += new System.EventHandler(this.tsbuShowInstances_Click);
            // 
            // tsbuShowNonEntities
            // 
            this.tsbuShowNonEntities.CheckOnClick = true;
            this.tsbuShowNonEntities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuShowNonEntities.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.NonEntity;
            this.tsbuShowNonEntities.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuShowNonEntities.Name = "tsbuShowNonEntities";
            this.tsbuShowNonEntities.Size = new System.Drawing.Size(23, 22);
            this.tsbuShowNonEntities.ToolTipText = "Show non-entities";
            this.tsbuShowNonEntities.Click += new System.EventHandler(this.tsbuShowNonEntities_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
            this.tabMain.Controls.Add(this.tapDenotations);
            this.tabMain.Controls.Add(this.tapCategories);
            this.tabMain.Controls.Add(this.tapTerms);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(794, 515);
            this.tabMain.TabIndex = 2;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tapDenotations
            // 
            this.tapDenotations.Controls.Add(this.tlDenotations);
            this.tapDenotations.Location = new System.Drawing.Point(4, 24);
            this.tapDenotations.Name = "tapDenotations";
            this.tapDenotations.Padding = new System.Windows.Forms.Padding(3);
            this.tapDenotations.Size = new System.Drawing.Size(786, 487);
            this.tapDenotations.TabIndex = 3;
            this.tapDenotations.Text = "Denotations";
            this.tapDenotations.UseVisualStyleBackColor = true;
            // 
            // tlDenotations
            // 
            this.tlDenotations.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcConceptDenotation,
            this.tlcConceptCountDenotations});
            this.tlDenotations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlDenotations.Location = new System.Drawing.Point(3, 3);
            this.tlDenotations.MenuManager = this.bmanMain;
            this.tlDenotations.Name = "tlDenotations";
            this.tlDenotations.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlDenotations.OptionsBehavior.Editable = false;
            this.tlDenotations.Size = new System.Drawing.Size(780, 481);
            this.tlDenotations.StateImageList = this.imglsMain;
            this.tlDenotations.TabIndex = 1;
            this.tlDenotations.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlDenotations_NodeCellStyle);
            this.tlDenotations.DoubleClick += new System.EventHandler(this.tlDenotations_DoubleClick);
            this.tlDenotations.SelectionChanged += new System.EventHandler(this.tlDenotations_SelectionChanged);
            // 
            // tlcConceptDenotation
            // 
            this.tlcConceptDenotation.Caption = "Concept/Denotation";
            this.tlcConceptDenotation.FieldName = "Concept/Denotation";
            this.tlcConceptDenotation.Name = "tlcConceptDenotation";
            this.tlcConceptDenotation.Visible = true;
            this.tlcConceptDenotation.VisibleIndex = 0;
            // 
            // tlcConceptCountDenotations
            // 
            this.tlcConceptCountDenotations.AppearanceCell.Options.UseTextOptions = true;
            this.tlcConceptCountDenotations.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcConceptCountDenotations.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcConceptCountDenotations.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcConceptCountDenotations.Caption = "Denotation count";
            this.tlcConceptCountDenotations.FieldName = "Denotation count";
            this.tlcConceptCountDenotations.Format.FormatString = "N0";
            this.tlcConceptCountDenotations.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcConceptCountDenotations.Name = "tlcConceptCountDenotations";
            this.tlcConceptCountDenotations.Visible = true;
            this.tlcConceptCountDenotations.VisibleIndex = 1;
            // 
            // tapCategories
            // 
            this.tapCategories.Controls.Add(this.tlCategories);
            this.tapCategories.Location = new System.Drawing.Point(4, 24);
            this.tapCategories.Name = "tapCategories";
            this.tapCategories.Padding = new System.Windows.Forms.Padding(3);
            this.tapCategories.Size = new System.Drawing.Size(786, 487);
            this.tapCategories.TabIndex = 1;
            this.tapCategories.Text = "Categories";
            this.tapCategories.UseVisualStyleBackColor = true;
            // 
            // tlCategories
            // 
            this.tlCategories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCategory,
            this.tlcCategoryDirectDenotationCount,
            this.tlcCategoryAccumulatedDenotationCount});
            this.tlCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlCategories.Location = new System.Drawing.Point(3, 3);
            this.tlCategories.MenuManager = this.bmanMain;
            this.tlCategories.Name = "tlCategories";
            this.tlCategories.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlCategories.OptionsBehavior.Editable = false;
            this.tlCategories.Size = new System.Drawing.Size(780, 481);
            this.tlCategories.StateImageList = this.imglsMain;
            this.tlCategories.TabIndex = 1;
            this.tlCategories.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlCategories_NodeCellStyle);
            this.tlCategories.DoubleClick += new System.EventHandler(this.tlCategories_DoubleClick);
            this.tlCategories.SelectionChanged += new System.EventHandler(this.tlCategories_SelectionChanged);
            // 
            // tlcCategory
            // 
            this.tlcCategory.Caption = "Category";
            this.tlcCategory.FieldName = "Category";
            this.tlcCategory.Name = "tlcCategory";
            this.tlcCategory.Visible = true;
            this.tlcCategory.VisibleIndex = 0;
            // 
            // tlcCategoryDirectDenotationCount
            // 
            this.tlcCategoryDirectDenotationCount.AppearanceCell.Options.UseTextOptions = true;
            this.tlcCategoryDirectDenotationCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcCategoryDirectDenotationCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcCategoryDirectDenotationCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcCategoryDirectDenotationCount.Caption = "Direct denotation count";
            this.tlcCategoryDirectDenotationCount.FieldName = "Direct denotation count";
            this.tlcCategoryDirectDenotationCount.Format.FormatString = "N0";
            this.tlcCategoryDirectDenotationCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcCategoryDirectDenotationCount.Name = "tlcCategoryDirectDenotationCount";
            this.tlcCategoryDirectDenotationCount.Visible = true;
            this.tlcCategoryDirectDenotationCount.VisibleIndex = 1;
            // 
            // tlcCategoryAccumulatedDenotationCount
            // 
            this.tlcCategoryAccumulatedDenotationCount.AppearanceCell.Options.UseTextOptions = true;
            this.tlcCategoryAccumulatedDenotationCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcCategoryAccumulatedDenotationCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcCategoryAccumulatedDenotationCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcCategoryAccumulatedDenotationCount.Caption = "Accumulated denotation count";
            this.tlcCategoryAccumulatedDenotationCount.FieldName = "Accumulated denotation count";
            this.tlcCategoryAccumulatedDenotationCount.Format.FormatString = "N0";
            this.tlcCategoryAccumulatedDenotationCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcCategoryAccumulatedDenotationCount.Name = "tlcCategoryAccumulatedDenotationCount";
            this.tlcCategoryAccumulatedDenotationCount.Visible = true;
            this.tlcCategoryAccumulatedDenotationCount.VisibleIndex = 2;
            // 
            // tapTerms
            // 
            this.tapTerms.Controls.Add(this.tlTerms);
            this.tapTerms.Location = new System.Drawing.Point(4, 24);
            this.tapTerms.Name = "tapTerms";
            this.tapTerms.Padding = new System.Windows.Forms.Padding(3);
            this.tapTerms.Size = new System.Drawing.Size(786, 487);
            this.tapTerms.TabIndex = 2;
            this.tapTerms.Text = "Terms";
            this.tapTerms.UseVisualStyleBackColor = true;
            // 
            // tlTerms
            // 
            this.tlTerms.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcConceptTerm,
            this.tlcConceptTermDenotationCount});
            this.tlTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlTerms.Location = new System.Drawing.Point(3, 3);
            this.tlTerms.MenuManager = this.bmanMain;
            this.tlTerms.Name = "tlTerms";
            this.tlTerms.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlTerms.OptionsBehavior.Editable = false;
            this.tlTerms.Size = new System.Drawing.Size(780, 481);
            this.tlTerms.StateImageList = this.imglsMain;
            this.tlTerms.TabIndex = 0;
            this.tlTerms.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlTerms_NodeCellStyle);
            this.tlTerms.DoubleClick += new System.EventHandler(this.tlTerms_DoubleClick);
            this.tlTerms.SelectionChanged += new System.EventHandler(this.tlTerms_SelectionChanged);
            // 
            // tlcConceptTerm
            // 
            this.tlcConceptTerm.Caption = "Concept/Term";
            this.tlcConceptTerm.FieldName = "Concept/Term";
            this.tlcConceptTerm.Name = "tlcConceptTerm";
            this.tlcConceptTerm.Visible = true;
            this.tlcConceptTerm.VisibleIndex = 0;
            // 
            // tlcConceptTermDenotationCount
            // 
            this.tlcConceptTermDenotationCount.AppearanceCell.Options.UseTextOptions = true;
            this.tlcConceptTermDenotationCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcConceptTermDenotationCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcConceptTermDenotationCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcConceptTermDenotationCount.Caption = "Denotation count";
            this.tlcConceptTermDenotationCount.FieldName = "Denotation count";
            this.tlcConceptTermDenotationCount.Format.FormatString = "N0";
            this.tlcConceptTermDenotationCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcConceptTermDenotationCount.Name = "tlcConceptTermDenotationCount";
            this.tlcConceptTermDenotationCount.Visible = true;
            this.tlcConceptTermDenotationCount.VisibleIndex = 1;
            // 
            // chkIsCaseSensitive
            // 
            this.chkIsCaseSensitive.AutoSize = true;
            this.chkIsCaseSensitive.Location = new System.Drawing.Point(3, 3);
            this.chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            this.chkIsCaseSensitive.Size = new System.Drawing.Size(95, 17);
            this.chkIsCaseSensitive.TabIndex = 1;
            this.chkIsCaseSensitive.Text = "Case sensitive";
            this.chkIsCaseSensitive.UseVisualStyleBackColor = true;
            this.chkIsCaseSensitive.CheckedChanged += new System.EventHandler(this.chkIsCaseSensitive_CheckedChanged);
            // 
            // PageAnalyserDenotation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain3);
            this.Name = "PageAnalyserDenotation";
            this.Controls.SetChildIndex(this.tsMain3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            this.pupSecondaryParameters.ResumeLayout(false);
            this.pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.tsMain3.ResumeLayout(false);
            this.tsMain3.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tapDenotations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlDenotations)).EndInit();
            this.tapCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlCategories)).EndInit();
            this.tapTerms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlTerms)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ImageList imglsMain;
        private System.Windows.Forms.ToolStrip tsMain3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuShowEmpty;
        private System.Windows.Forms.ToolStripButton tsbuShowTypes;
        private System.Windows.Forms.ToolStripButton tsbuShowInstances;
        private System.Windows.Forms.ToolStripButton tsbuShowNonEntities;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbuNav;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapCategories;
        private System.Windows.Forms.TabPage tapTerms;
        private DevExpress.XtraTreeList.TreeList tlTerms;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptTerm;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptTermDenotationCount;
        private System.Windows.Forms.CheckBox chkIsCaseSensitive;
        private System.Windows.Forms.TabPage tapDenotations;
        private DevExpress.XtraTreeList.TreeList tlDenotations;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptDenotation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptCountDenotations;
        private DevExpress.XtraTreeList.TreeList tlCategories;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryDirectDenotationCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryAccumulatedDenotationCount;
    }
}
