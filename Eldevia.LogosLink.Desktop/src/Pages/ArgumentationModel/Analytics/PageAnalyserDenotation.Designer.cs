using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    partial class PageAnalyserDenotation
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
            components = new System.ComponentModel.Container();
            itpkAgent = new Controls.ItemPicker();
            itpkSpeaker = new Controls.ItemPicker();
            chkIsCaseSensitive = new System.Windows.Forms.CheckBox();
            tabMain = new System.Windows.Forms.TabControl();
            tapDenotations = new System.Windows.Forms.TabPage();
            tlDenotations = new TreeList();
            tlcConceptLocutionDenotation = new TreeListColumn();
            tlcConceptCountDenotations = new TreeListColumn();
            tlcConceptCountLocutions = new TreeListColumn();
            imglsMain = new System.Windows.Forms.ImageList(components);
            tapCategories = new System.Windows.Forms.TabPage();
            tlCategories = new TreeList();
            tlcCategory = new TreeListColumn();
            tlcCategoryDirectDenotationCount = new TreeListColumn();
            tlcCategoryDirectLocutionCount = new TreeListColumn();
            tlcCategoryAccumulatedDenotationCount = new TreeListColumn();
            tlcCategoryAccumulatedLocutionCount = new TreeListColumn();
            tapTerms = new System.Windows.Forms.TabPage();
            tlTerms = new TreeList();
            tlcConceptTerm = new TreeListColumn();
            tlcConceptTermDenotationCount = new TreeListColumn();
            tlcConceptTermLocutionCount = new TreeListColumn();
            tsMain3 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbuShowEmpty = new System.Windows.Forms.ToolStripButton();
            tsbuShowTypes = new System.Windows.Forms.ToolStripButton();
            tsbuShowInstances = new System.Windows.Forms.ToolStripButton();
            tsbuShowNonEntities = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbuNav = new System.Windows.Forms.ToolStripButton();

            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();

            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).BeginInit();

            tabMain.SuspendLayout();
            tapDenotations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlDenotations).BeginInit();
            tapCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlCategories).BeginInit();
            tapTerms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlTerms).BeginInit();

            tsMain3.SuspendLayout();

            SuspendLayout();

            //
            // pupSecondaryParameters
            //
            pupSecondaryParameters.Controls.Add(chkIsCaseSensitive);
            pupSecondaryParameters.Size = new Size(101, 23);

            //
            // paResults
            //
            paResults.Controls.Add(tabMain);
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);

            //
            // paMainParameters
            //
            paMainParameters.Controls.Add(itpkAgent);
            paMainParameters.Controls.Add(itpkSpeaker);

            //
            // itpkAgent
            //
            itpkAgent.Location = new Point(163, 2);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange([new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)]);
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkAgent.Size = new Size(150, 20);
            itpkAgent.TabIndex = 1;
            itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;

            //
            // itpkSpeaker
            //
            itpkSpeaker.Location = new Point(7, 2);
            itpkSpeaker.MenuManager = bmanMain;
            itpkSpeaker.Name = "itpkSpeaker";
            itpkSpeaker.Properties.Buttons.AddRange([new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)]);
            itpkSpeaker.Properties.NullText = "(all speakers)";
            itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkSpeaker.Size = new Size(150, 20);
            itpkSpeaker.TabIndex = 0;
            itpkSpeaker.EditValueChanged += itpkSpeaker_EditValueChanged;

            //
            // chkIsCaseSensitive
            //
            chkIsCaseSensitive.AutoSize = true;
            chkIsCaseSensitive.Location = new Point(3, 3);
            chkIsCaseSensitive.Name = "chkIsCaseSensitive";
            chkIsCaseSensitive.Size = new Size(95, 17);
            chkIsCaseSensitive.TabIndex = 0;
            chkIsCaseSensitive.Text = "Case sensitive";
            chkIsCaseSensitive.UseVisualStyleBackColor = true;
            chkIsCaseSensitive.CheckedChanged += chkIsCaseSensitive_CheckedChanged;

            //
            // tabMain
            //
            tabMain.Controls.Add(tapDenotations);
            tabMain.Controls.Add(tapCategories);
            tabMain.Controls.Add(tapTerms);
            tabMain.Dock = DockStyle.Fill;
            tabMain.Location = new Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new Size(794, 515);
            tabMain.TabIndex = 1;
            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;

            //
            // tapDenotations
            //
            tapDenotations.Controls.Add(tlDenotations);
            tapDenotations.Location = new Point(4, 24);
            tapDenotations.Name = "tapDenotations";
            tapDenotations.Padding = new Padding(3);
            tapDenotations.Size = new Size(786, 487);
            tapDenotations.TabIndex = 0;
            tapDenotations.Text = "Denotations";
            tapDenotations.UseVisualStyleBackColor = true;

            //
            // tlDenotations
            //
            tlDenotations.Columns.AddRange([tlcConceptLocutionDenotation, tlcConceptCountDenotations, tlcConceptCountLocutions]);
            tlDenotations.Dock = DockStyle.Fill;
            tlDenotations.Location = new Point(3, 3);
            tlDenotations.MenuManager = bmanMain;
            tlDenotations.Name = "tlDenotations";
            tlDenotations.OptionsBehavior.AllowExpandOnDblClick = false;
            tlDenotations.OptionsBehavior.Editable = false;
            tlDenotations.Size = new Size(780, 481);
            tlDenotations.StateImageList = imglsMain;
            tlDenotations.TabIndex = 0;
            tlDenotations.NodeCellStyle += tlDenotations_NodeCellStyle;
            tlDenotations.SelectionChanged += tlDenotations_SelectionChanged;
            tlDenotations.DoubleClick += tlDenotations_DoubleClick;

            //
            // tlcConceptLocutionDenotation
            //
            tlcConceptLocutionDenotation.Caption = "Concept/Locution/Denotation";
            tlcConceptLocutionDenotation.FieldName = "Concept/Locution/Denotation";
            tlcConceptLocutionDenotation.Name = "tlcConceptLocutionDenotation";
            tlcConceptLocutionDenotation.Visible = true;
            tlcConceptLocutionDenotation.VisibleIndex = 0;

            //
            // tlcConceptCountDenotations
            //
            tlcConceptCountDenotations.AppearanceCell.Options.UseTextOptions = true;
            tlcConceptCountDenotations.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptCountDenotations.AppearanceHeader.Options.UseTextOptions = true;
            tlcConceptCountDenotations.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptCountDenotations.Caption = "Denotation count";
            tlcConceptCountDenotations.FieldName = "Denotation count";
            tlcConceptCountDenotations.Format.FormatString = "N0";
            tlcConceptCountDenotations.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcConceptCountDenotations.Name = "tlcConceptCountDenotations";
            tlcConceptCountDenotations.Visible = true;
            tlcConceptCountDenotations.VisibleIndex = 1;

            //
            // tlcConceptCountLocutions
            //
            tlcConceptCountLocutions.AppearanceCell.Options.UseTextOptions = true;
            tlcConceptCountLocutions.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptCountLocutions.AppearanceHeader.Options.UseTextOptions = true;
            tlcConceptCountLocutions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptCountLocutions.Caption = "Locution count";
            tlcConceptCountLocutions.FieldName = "Locution count";
            tlcConceptCountLocutions.Format.FormatString = "N0";
            tlcConceptCountLocutions.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcConceptCountLocutions.Name = "tlcConceptCountLocutions";
            tlcConceptCountLocutions.Visible = true;
            tlcConceptCountLocutions.VisibleIndex = 2;

            //
            // imglsMain
            //
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new Size(16, 16);
            imglsMain.TransparentColor = Color.Transparent;

            //
            // tapCategories
            //
            tapCategories.Controls.Add(tlCategories);
            tapCategories.Location = new Point(4, 24);
            tapCategories.Name = "tapCategories";
            tapCategories.Padding = new Padding(3);
            tapCategories.Size = new Size(786, 487);
            tapCategories.TabIndex = 1;
            tapCategories.Text = "Categories";
            tapCategories.UseVisualStyleBackColor = true;

            //
            // tlCategories
            //
            tlCategories.Columns.AddRange([tlcCategory, tlcCategoryDirectDenotationCount, tlcCategoryDirectLocutionCount, tlcCategoryAccumulatedDenotationCount, tlcCategoryAccumulatedLocutionCount]);
            tlCategories.Dock = DockStyle.Fill;
            tlCategories.Location = new Point(3, 3);
            tlCategories.MenuManager = bmanMain;
            tlCategories.Name = "tlCategories";
            tlCategories.OptionsBehavior.AllowExpandOnDblClick = false;
            tlCategories.OptionsBehavior.Editable = false;
            tlCategories.Size = new Size(780, 481);
            tlCategories.StateImageList = imglsMain;
            tlCategories.TabIndex = 0;
            tlCategories.NodeCellStyle += tlCategories_NodeCellStyle;
            tlCategories.SelectionChanged += tlCategories_SelectionChanged;
            tlCategories.DoubleClick += tlCategories_DoubleClick;

            //
            // tlcCategory
            //
            tlcCategory.Caption = "Category";
            tlcCategory.FieldName = "Category";
            tlcCategory.Name = "tlcCategory";
            tlcCategory.Visible = true;
            tlcCategory.VisibleIndex = 0;

            //
            // tlcCategoryDirectDenotationCount
            //
            tlcCategoryDirectDenotationCount.AppearanceCell.Options.UseTextOptions = true;
            tlcCategoryDirectDenotationCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryDirectDenotationCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcCategoryDirectDenotationCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryDirectDenotationCount.Caption = "Direct denotation count";
            tlcCategoryDirectDenotationCount.FieldName = "Direct denotation count";
            tlcCategoryDirectDenotationCount.Format.FormatString = "N0";
            tlcCategoryDirectDenotationCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCategoryDirectDenotationCount.Name = "tlcCategoryDirectDenotationCount";
            tlcCategoryDirectDenotationCount.Visible = true;
            tlcCategoryDirectDenotationCount.VisibleIndex = 1;

            //
            // tlcCategoryDirectLocutionCount
            //
            tlcCategoryDirectLocutionCount.AppearanceCell.Options.UseTextOptions = true;
            tlcCategoryDirectLocutionCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryDirectLocutionCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcCategoryDirectLocutionCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryDirectLocutionCount.Caption = "Direct locution count";
            tlcCategoryDirectLocutionCount.FieldName = "Direct locution count";
            tlcCategoryDirectLocutionCount.Format.FormatString = "N0";
            tlcCategoryDirectLocutionCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCategoryDirectLocutionCount.Name = "tlcCategoryDirectLocutionCount";
            tlcCategoryDirectLocutionCount.Visible = true;
            tlcCategoryDirectLocutionCount.VisibleIndex = 2;

            //
            // tlcCategoryAccumulatedDenotationCount
            //
            tlcCategoryAccumulatedDenotationCount.AppearanceCell.Options.UseTextOptions = true;
            tlcCategoryAccumulatedDenotationCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryAccumulatedDenotationCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcCategoryAccumulatedDenotationCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryAccumulatedDenotationCount.Caption = "Accumulated denotation count";
            tlcCategoryAccumulatedDenotationCount.FieldName = "Accumulated denotation count";
            tlcCategoryAccumulatedDenotationCount.Format.FormatString = "N0";
            tlcCategoryAccumulatedDenotationCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCategoryAccumulatedDenotationCount.Name = "tlcCategoryAccumulatedDenotationCount";
            tlcCategoryAccumulatedDenotationCount.Visible = true;
            tlcCategoryAccumulatedDenotationCount.VisibleIndex = 3;

            //
            // tlcCategoryAccumulatedLocutionCount
            //
            tlcCategoryAccumulatedLocutionCount.AppearanceCell.Options.UseTextOptions = true;
            tlcCategoryAccumulatedLocutionCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryAccumulatedLocutionCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcCategoryAccumulatedLocutionCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCategoryAccumulatedLocutionCount.Caption = "Accumulated locution count";
            tlcCategoryAccumulatedLocutionCount.FieldName = "Accumulated locution count";
            tlcCategoryAccumulatedLocutionCount.Format.FormatString = "N0";
            tlcCategoryAccumulatedLocutionCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCategoryAccumulatedLocutionCount.Name = "tlcCategoryAccumulatedLocutionCount";
            tlcCategoryAccumulatedLocutionCount.Visible = true;
            tlcCategoryAccumulatedLocutionCount.VisibleIndex = 4;

            //
            // tapTerms
            //
            tapTerms.Controls.Add(tlTerms);
            tapTerms.Location = new Point(4, 24);
            tapTerms.Name = "tapTerms";
            tapTerms.Padding = new Padding(3);
            tapTerms.Size = new Size(786, 487);
            tapTerms.TabIndex = 2;
            tapTerms.Text = "Terms";
            tapTerms.UseVisualStyleBackColor = true;

            //
            // tlTerms
            //
            tlTerms.Columns.AddRange([tlcConceptTerm, tlcConceptTermDenotationCount, tlcConceptTermLocutionCount]);
            tlTerms.Dock = DockStyle.Fill;
            tlTerms.Location = new Point(3, 3);
            tlTerms.MenuManager = bmanMain;
            tlTerms.Name = "tlTerms";
            tlTerms.OptionsBehavior.AllowExpandOnDblClick = false;
            tlTerms.OptionsBehavior.Editable = false;
            tlTerms.Size = new Size(780, 481);
            tlTerms.StateImageList = imglsMain;
            tlTerms.TabIndex = 0;
            tlTerms.NodeCellStyle += tlTerms_NodeCellStyle;
            tlTerms.SelectionChanged += tlTerms_SelectionChanged;
            tlTerms.DoubleClick += tlTerms_DoubleClick;

            //
            // tlcConceptTerm
            //
            tlcConceptTerm.Caption = "Concept/Term";
            tlcConceptTerm.FieldName = "Concept/Term";
            tlcConceptTerm.Name = "tlcConceptTerm";
            tlcConceptTerm.Visible = true;
            tlcConceptTerm.VisibleIndex = 0;

            //
            // tlcConceptTermDenotationCount
            //
            tlcConceptTermDenotationCount.AppearanceCell.Options.UseTextOptions = true;
            tlcConceptTermDenotationCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptTermDenotationCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcConceptTermDenotationCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptTermDenotationCount.Caption = "Denotation count";
            tlcConceptTermDenotationCount.FieldName = "Denotation count";
            tlcConceptTermDenotationCount.Format.FormatString = "N0";
            tlcConceptTermDenotationCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcConceptTermDenotationCount.Name = "tlcConceptTermDenotationCount";
            tlcConceptTermDenotationCount.Visible = true;
            tlcConceptTermDenotationCount.VisibleIndex = 1;

            //
            // tlcConceptTermLocutionCount
            //
            tlcConceptTermLocutionCount.AppearanceCell.Options.UseTextOptions = true;
            tlcConceptTermLocutionCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptTermLocutionCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcConceptTermLocutionCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcConceptTermLocutionCount.Caption = "Locution count";
            tlcConceptTermLocutionCount.FieldName = "Locution count";
            tlcConceptTermLocutionCount.Format.FormatString = "N0";
            tlcConceptTermLocutionCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcConceptTermLocutionCount.Name = "tlcConceptTermLocutionCount";
            tlcConceptTermLocutionCount.Visible = true;
            tlcConceptTermLocutionCount.VisibleIndex = 2;

            //
            // tsMain3
            //
            tsMain3.GripStyle = ToolStripGripStyle.Hidden;
            tsMain3.Items.AddRange([toolStripSeparator1, tsbuShowEmpty, tsbuShowTypes, tsbuShowInstances, tsbuShowNonEntities, toolStripSeparator2, tsbuNav]);
            tsMain3.Location = new Point(0, 288);
            tsMain3.Name = "tsMain3";
            tsMain3.Size = new Size(800, 25);
            tsMain3.TabIndex = 15;
            tsMain3.Visible = false;

            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);

            //
            // tsbuShowEmpty
            //
            tsbuShowEmpty.CheckOnClick = true;
            tsbuShowEmpty.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuShowEmpty.Image = Properties.Resources.ShowEmpty;
            tsbuShowEmpty.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowEmpty.Name = "tsbuShowEmpty";
            tsbuShowEmpty.Size = new Size(23, 22);
            tsbuShowEmpty.ToolTipText = "Show elements with no denotations";
            tsbuShowEmpty.Click += tsbuShowEmpty_Click;

            //
            // tsbuShowTypes
            //
            tsbuShowTypes.Checked = true;
            tsbuShowTypes.CheckOnClick = true;
            tsbuShowTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            tsbuShowTypes.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuShowTypes.Image = Properties.Resources.Type;
            tsbuShowTypes.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowTypes.Name = "tsbuShowTypes";
            tsbuShowTypes.Size = new Size(23, 22);
            tsbuShowTypes.ToolTipText = "Show types";
            tsbuShowTypes.Click += tsbuShowTypes_Click;

            //
            // tsbuShowInstances
            //
            tsbuShowInstances.Checked = true;
            tsbuShowInstances.CheckOnClick = true;
            tsbuShowInstances.CheckState = System.Windows.Forms.CheckState.Checked;
            tsbuShowInstances.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuShowInstances.Image = Properties.Resources.Instance;
            tsbuShowInstances.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowInstances.Name = "tsbuShowInstances";
            tsbuShowInstances.Size = new Size(23, 22);
            tsbuShowInstances.ToolTipText = "Show instances";
            tsbuShowInstances.Click += tsbuShowInstances_Click;

            //
            // tsbuShowNonEntities
            //
            tsbuShowNonEntities.CheckOnClick = true;
            tsbuShowNonEntities.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuShowNonEntities.Image = Properties.Resources.NonEntity;
            tsbuShowNonEntities.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowNonEntities.Name = "tsbuShowNonEntities";
            tsbuShowNonEntities.Size = new Size(23, 22);
            tsbuShowNonEntities.ToolTipText = "Show non-entities";
            tsbuShowNonEntities.Click += tsbuShowNonEntities_Click;

            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);

            //
            // tsbuNav
            //
            tsbuNav.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuNav.Image = Properties.Resources.GoTo;
            tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuNav.Name = "tsbuNav";
            tsbuNav.Size = new Size(23, 22);
            tsbuNav.ToolTipText = "Navigate to the selected element";
            tsbuNav.Click += tsbuNav_Click;

            //
            // PageAnalyserDenotation
            //
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain3);
            Name = "PageAnalyserDenotation";
            Controls.SetChildIndex(tsMain3, 0);

            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();

            paResults.ResumeLayout(false);
            paMainParameters.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).EndInit();

            tabMain.ResumeLayout(false);
            tapDenotations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlDenotations).EndInit();
            tapCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlCategories).EndInit();
            tapTerms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlTerms).EndInit();

            tsMain3.ResumeLayout(false);
            tsMain3.PerformLayout();

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Controls.ItemPicker itpkAgent;
        private Controls.ItemPicker itpkSpeaker;
        private System.Windows.Forms.CheckBox chkIsCaseSensitive;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapDenotations;
        private System.Windows.Forms.TabPage tapCategories;
        private System.Windows.Forms.TabPage tapTerms;
        private DevExpress.XtraTreeList.TreeList tlDenotations;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptLocutionDenotation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptCountDenotations;
        private DevExpress.XtraTreeList.TreeList tlCategories;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryDirectDenotationCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryAccumulatedDenotationCount;
        private DevExpress.XtraTreeList.TreeList tlTerms;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptTerm;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptTermDenotationCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptCountLocutions;
        private System.Windows.Forms.ImageList imglsMain;
        private System.Windows.Forms.ToolStrip tsMain3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuNav;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryDirectLocutionCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryAccumulatedLocutionCount;
        private System.Windows.Forms.ToolStripButton tsbuShowEmpty;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbuShowTypes;
        private System.Windows.Forms.ToolStripButton tsbuShowInstances;
        private System.Windows.Forms.ToolStripButton tsbuShowNonEntities;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcConceptTermLocutionCount;
    }
}
