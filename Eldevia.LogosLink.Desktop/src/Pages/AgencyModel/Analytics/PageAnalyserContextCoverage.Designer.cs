#region assembly Eldevia.LogosLink.Desktop, version 2.3.1.1
// Eldevia.LogosLink.Desktop/Pages/AgencyModel/Analytics/PageAnalyserContextCoverage.Designer.cs
#endregion
using Eldevia.LogosLink.Desktop.Properties;

using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics {
    partial class PageAnalyserContextCoverage {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeAgencyModelElementCount;
        private System.Windows.Forms.TabPage tapPositions;
        private DevExpress.XtraTreeList.TreeList tlPositions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionAgencyModelElementCount;
        private System.Windows.Forms.TabPage tapAgents;
        private DevExpress.XtraTreeList.TreeList tlAgents;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentAgencyModelElementCount;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            label1 = new System.Windows.Forms.Label();
            nudBeta = new System.Windows.Forms.NumericUpDown();
            tlcElementKind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcCoverCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcTotalCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcCoverage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            imglsMain = new System.Windows.Forms.ImageList(components);
            tsMain3 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbuNav = new System.Windows.Forms.ToolStripButton();
            tabMain = new System.Windows.Forms.TabControl();
            tapCoverage = new System.Windows.Forms.TabPage();
            tlMain = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            laOverallWeightedCoverage = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            laOverallCoverage = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcThemeAgencyModelElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapPositions = new System.Windows.Forms.TabPage();
            tlPositions = new DevExpress.XtraTreeList.TreeList();
            tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcPositionAgencyModelElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapAgents = new System.Windows.Forms.TabPage();
            tlAgents = new DevExpress.XtraTreeList.TreeList();
            tlcAgentText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcAgentAgencyModelElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudBeta).BeginInit();
            tsMain3.SuspendLayout();
            tabMain.SuspendLayout();
            tapCoverage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlMain).BeginInit();
            tapPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlPositions).BeginInit();
            tapAgents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAgents).BeginInit();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(nudBeta);
            pupSecondaryParameters.Controls.Add(label1);
            pupSecondaryParameters.Size = new System.Drawing.Size(81, 28);
            // 
            // paResults
            // 
            paResults.Controls.Add(tabMain);
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 5);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(17, 13);
            label1.TabIndex = 0;
            label1.Text = "β:";
            // 
            // nudBeta
            // 
            nudBeta.DecimalPlaces = 2;
            nudBeta.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            nudBeta.Location = new System.Drawing.Point(26, 3);
            nudBeta.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudBeta.Name = "nudBeta";
            nudBeta.Size = new System.Drawing.Size(50, 21);
            nudBeta.TabIndex = 1;
            nudBeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudBeta.Value = new decimal(new int[] { 2, 0, 0, 0 });
            nudBeta.ValueChanged += nudBeta_ValueChanged;
            // 
            // tlcElementKind
            // 
            tlcElementKind.Caption = "Element kind";
            tlcElementKind.FieldName = "Element kind";
            tlcElementKind.Name = "tlcElementKind";
            tlcElementKind.Visible = true;
            tlcElementKind.VisibleIndex = 0;
            // 
            // tlcCoverCount
            // 
            tlcCoverCount.AppearanceCell.Options.UseTextOptions = true;
            tlcCoverCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCoverCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcCoverCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCoverCount.Caption = "Cover count";
            tlcCoverCount.FieldName = "Cover count";
            tlcCoverCount.Format.FormatString = "N0";
            tlcCoverCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCoverCount.Name = "tlcCoverCount";
            tlcCoverCount.Visible = true;
            tlcCoverCount.VisibleIndex = 1;
            // 
            // tlcTotalCount
            // 
            tlcTotalCount.AppearanceCell.Options.UseTextOptions = true;
            tlcTotalCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcTotalCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcTotalCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcTotalCount.Caption = "Total count";
            tlcTotalCount.FieldName = "Total count";
            tlcTotalCount.Format.FormatString = "N0";
            tlcTotalCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcTotalCount.Name = "tlcTotalCount";
            tlcTotalCount.Visible = true;
            tlcTotalCount.VisibleIndex = 2;
            // 
            // tlcCoverage
            // 
            tlcCoverage.AppearanceCell.Options.UseTextOptions = true;
            tlcCoverage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCoverage.AppearanceHeader.Options.UseTextOptions = true;
            tlcCoverage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCoverage.Caption = "Coverage";
            tlcCoverage.FieldName = "Coverage";
            tlcCoverage.Format.FormatString = "P2";
            tlcCoverage.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCoverage.Name = "tlcCoverage";
            tlcCoverage.Visible = true;
            tlcCoverage.VisibleIndex = 3;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsMain3
            // 
            tsMain3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsbuNav });
            tsMain3.Location = new System.Drawing.Point(0, 288);
            tsMain3.Name = "tsMain3";
            tsMain3.Size = new System.Drawing.Size(800, 25);
            tsMain3.TabIndex = 8;
            tsMain3.Visible = false;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuNav
            // 
            tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuNav.Image = Resources.GoTo;
            tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuNav.Name = "tsbuNav";
            tsbuNav.Size = new System.Drawing.Size(23, 22);
            tsbuNav.ToolTipText = "Navigate to the selected element";
            tsbuNav.Click += tsbuNav_Click;
            // 
            // tabMain
            // 
            tabMain.Controls.Add(tapCoverage);
            tabMain.Controls.Add(tapPositions);
            tabMain.Controls.Add(tapAgents);
            tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain.Location = new System.Drawing.Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new System.Drawing.Size(794, 515);
            tabMain.TabIndex = 0;
            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
            // 
            // tapCoverage
            // 
            tapCoverage.Controls.Add(tlMain);
            tapCoverage.Controls.Add(laOverallWeightedCoverage);
            tapCoverage.Controls.Add(label2);
            tapCoverage.Controls.Add(laOverallCoverage);
            tapCoverage.Controls.Add(label3);
            tapCoverage.Location = new System.Drawing.Point(4, 24);
            tapCoverage.Name = "tapCoverage";
            tapCoverage.Padding = new System.Windows.Forms.Padding(3);
            tapCoverage.Size = new System.Drawing.Size(786, 487);
            tapCoverage.TabIndex = 0;
            tapCoverage.Text = "Coverage";
            tapCoverage.UseVisualStyleBackColor = true;
            // 
            // tlMain
            // 
            tlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1, treeListColumn2, treeListColumn3, treeListColumn4 });
            tlMain.Location = new System.Drawing.Point(12, 27);
            tlMain.MenuManager = bmanMain;
            tlMain.Name = "tlMain";
            tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
            tlMain.OptionsBehavior.Editable = false;
            tlMain.Size = new System.Drawing.Size(768, 454);
            tlMain.TabIndex = 4;
            // 
            // treeListColumn1
            // 
            treeListColumn1.Caption = "Element kind";
            treeListColumn1.FieldName = "Element kind";
            treeListColumn1.Name = "treeListColumn1";
            treeListColumn1.Visible = true;
            treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn2.Caption = "Cover count";
            treeListColumn2.FieldName = "Cover count";
            treeListColumn2.Format.FormatString = "N0";
            treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn2.Name = "treeListColumn2";
            treeListColumn2.Visible = true;
            treeListColumn2.VisibleIndex = 1;
            // 
            // treeListColumn3
            // 
            treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn3.Caption = "Total count";
            treeListColumn3.FieldName = "Total count";
            treeListColumn3.Format.FormatString = "N0";
            treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn3.Name = "treeListColumn3";
            treeListColumn3.Visible = true;
            treeListColumn3.VisibleIndex = 2;
            // 
            // treeListColumn4
            // 
            treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn4.Caption = "Coverage";
            treeListColumn4.FieldName = "Coverage";
            treeListColumn4.Format.FormatString = "P2";
            treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn4.Name = "treeListColumn4";
            treeListColumn4.Visible = true;
            treeListColumn4.VisibleIndex = 3;
            // 
            // laOverallWeightedCoverage
            // 
            laOverallWeightedCoverage.AutoSize = true;
            laOverallWeightedCoverage.Location = new System.Drawing.Point(247, 9);
            laOverallWeightedCoverage.Name = "laOverallWeightedCoverage";
            laOverallWeightedCoverage.Size = new System.Drawing.Size(112, 15);
            laOverallWeightedCoverage.TabIndex = 3;
            laOverallWeightedCoverage.Text = "(laOverallWeighted)";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(47, 15);
            label2.TabIndex = 0;
            label2.Text = "Overall:";
            // 
            // laOverallCoverage
            // 
            laOverallCoverage.AutoSize = true;
            laOverallCoverage.Location = new System.Drawing.Point(65, 9);
            laOverallCoverage.Name = "laOverallCoverage";
            laOverallCoverage.Size = new System.Drawing.Size(61, 15);
            laOverallCoverage.TabIndex = 1;
            laOverallCoverage.Text = "(laOverall)";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(142, 9);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(99, 15);
            label3.TabIndex = 2;
            label3.Text = "Overall weighted:";
            // 
            // tlcThemeText
            // 
            tlcThemeText.Caption = "Theme";
            tlcThemeText.FieldName = "Theme";
            tlcThemeText.Name = "tlcThemeText";
            tlcThemeText.Visible = true;
            tlcThemeText.VisibleIndex = 0;
            // 
            // tlcThemeAgencyModelElementCount
            // 
            tlcThemeAgencyModelElementCount.AppearanceCell.Options.UseTextOptions = true;
            tlcThemeAgencyModelElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcThemeAgencyModelElementCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcThemeAgencyModelElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcThemeAgencyModelElementCount.Caption = "Agency Model Element Count";
            tlcThemeAgencyModelElementCount.FieldName = "Agency Model Element Count";
            tlcThemeAgencyModelElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcThemeAgencyModelElementCount.Name = "tlcThemeAgencyModelElementCount";
            tlcThemeAgencyModelElementCount.Visible = true;
            tlcThemeAgencyModelElementCount.VisibleIndex = 1;
            // 
            // tapPositions
            // 
            tapPositions.Controls.Add(tlPositions);
            tapPositions.Location = new System.Drawing.Point(4, 24);
            tapPositions.Name = "tapPositions";
            tapPositions.Padding = new System.Windows.Forms.Padding(3);
            tapPositions.Size = new System.Drawing.Size(786, 487);
            tapPositions.TabIndex = 2;
            tapPositions.Text = "Linked Positions";
            tapPositions.UseVisualStyleBackColor = true;
            // 
            // tlPositions
            // 
            tlPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcPositionText, tlcPositionAgencyModelElementCount });
            tlPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            tlPositions.Location = new System.Drawing.Point(3, 3);
            tlPositions.MenuManager = bmanMain;
            tlPositions.Name = "tlPositions";
            tlPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            tlPositions.OptionsBehavior.Editable = false;
            tlPositions.Size = new System.Drawing.Size(780, 481);
            tlPositions.StateImageList = imglsMain;
            tlPositions.TabIndex = 2;
            tlPositions.SelectionChanged += tlPositions_SelectionChanged;
            tlPositions.DoubleClick += tlPositions_DoubleClick;
            // 
            // tlcPositionText
            // 
            tlcPositionText.Caption = "Position";
            tlcPositionText.FieldName = "Position";
            tlcPositionText.Name = "tlcPositionText";
            tlcPositionText.Visible = true;
            tlcPositionText.VisibleIndex = 0;
            // 
            // tlcPositionAgencyModelElementCount
            // 
            tlcPositionAgencyModelElementCount.AppearanceCell.Options.UseTextOptions = true;
            tlcPositionAgencyModelElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcPositionAgencyModelElementCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcPositionAgencyModelElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcPositionAgencyModelElementCount.Caption = "Agency Model Element Count";
            tlcPositionAgencyModelElementCount.FieldName = "Agency Model Element Count";
            tlcPositionAgencyModelElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcPositionAgencyModelElementCount.Name = "tlcPositionAgencyModelElementCount";
            tlcPositionAgencyModelElementCount.Visible = true;
            tlcPositionAgencyModelElementCount.VisibleIndex = 1;
            // 
            // tapAgents
            // 
            tapAgents.Controls.Add(tlAgents);
            tapAgents.Location = new System.Drawing.Point(4, 24);
            tapAgents.Name = "tapAgents";
            tapAgents.Padding = new System.Windows.Forms.Padding(3);
            tapAgents.Size = new System.Drawing.Size(786, 487);
            tapAgents.TabIndex = 3;
            tapAgents.Text = "Linked Agents";
            tapAgents.UseVisualStyleBackColor = true;
            // 
            // tlAgents
            // 
            tlAgents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcAgentText, tlcAgentAgencyModelElementCount });
            tlAgents.Dock = System.Windows.Forms.DockStyle.Fill;
            tlAgents.Location = new System.Drawing.Point(3, 3);
            tlAgents.MenuManager = bmanMain;
            tlAgents.Name = "tlAgents";
            tlAgents.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAgents.OptionsBehavior.Editable = false;
            tlAgents.Size = new System.Drawing.Size(780, 481);
            tlAgents.StateImageList = imglsMain;
            tlAgents.TabIndex = 3;
            tlAgents.SelectionChanged += tlAgents_SelectionChanged;
            tlAgents.DoubleClick += tlAgents_DoubleClick;
            // 
            // tlcAgentText
            // 
            tlcAgentText.Caption = "Agent";
            tlcAgentText.FieldName = "Agent";
            tlcAgentText.Name = "tlcAgentText";
            tlcAgentText.Visible = true;
            tlcAgentText.VisibleIndex = 0;
            // 
            // tlcAgentAgencyModelElementCount
            // 
            tlcAgentAgencyModelElementCount.AppearanceCell.Options.UseTextOptions = true;
            tlcAgentAgencyModelElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcAgentAgencyModelElementCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcAgentAgencyModelElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcAgentAgencyModelElementCount.Caption = "Agency Model Element Count";
            tlcAgentAgencyModelElementCount.FieldName = "Agency Model Element Count";
            tlcAgentAgencyModelElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcAgentAgencyModelElementCount.Name = "tlcAgentAgencyModelElementCount";
            tlcAgentAgencyModelElementCount.Visible = true;
            tlcAgentAgencyModelElementCount.VisibleIndex = 1;
            // 
            // PageAnalyserContextCoverage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain3);
            Name = "PageAnalyserContextCoverage";
            Controls.SetChildIndex(tsMain3, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudBeta).EndInit();
            tsMain3.ResumeLayout(false);
            tsMain3.PerformLayout();
            tabMain.ResumeLayout(false);
            tapCoverage.ResumeLayout(false);
            tapCoverage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tlMain).EndInit();
            tapPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlPositions).EndInit();
            tapAgents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlAgents).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
