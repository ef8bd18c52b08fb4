using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    partial class PageAnalyserCentrality
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabMain = new TabControl();
            tapEntities = new TabPage();
            lvEntities = new BetterListView();
            chEntityKey = new ColumnHeader();
            chEntityIdentifier = new ColumnHeader();
            chEntityName = new ColumnHeader();
            chEntitySuperCount = new ColumnHeader();
            chEntitySubCount = new ColumnHeader();
            chEntitySuperAndSubCount = new ColumnHeader();
            chEntitySuperAndSubRelative = new ColumnHeader();
            chEntityTypeCount = new ColumnHeader();
            chEntityInstanceCount = new ColumnHeader();
            chEntityTypeAndInstanceCount = new ColumnHeader();
            chEntityTypeAndInstanceRelative = new ColumnHeader();
            chEntityConnectionCount = new ColumnHeader();
            chEntityConnectionRelative = new ColumnHeader();
            chEntityReferenceCount = new ColumnHeader();
            chEntityReferenceRelative = new ColumnHeader();
            chEntityOverallCount = new ColumnHeader();
            chEntityOverallRelative = new ColumnHeader();
            imglsMain = new ImageList(components);
            tapThemes = new TabPage();
            tlThemes = new DevExpress.XtraTreeList.TreeList();
            tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcThemeCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapPositions = new TabPage();
            tlPositions = new DevExpress.XtraTreeList.TreeList();
            tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcPositionCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapAgents = new TabPage();
            tlAgents = new DevExpress.XtraTreeList.TreeList();
            tlcAgentText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcAgentCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tsMain3 = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbuNav = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            paResults.SuspendLayout();
            tabMain.SuspendLayout();
            tapEntities.SuspendLayout();
            tapThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlThemes).BeginInit();
            tapPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlPositions).BeginInit();
            tapAgents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAgents).BeginInit();
            tsMain3.SuspendLayout();
            SuspendLayout();
            // 
            // paResults
            // 
            paResults.Controls.Add(tabMain);
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // tabMain
            // 
            tabMain.Controls.Add(tapEntities);
            tabMain.Controls.Add(tapThemes);
            tabMain.Controls.Add(tapPositions);
            tabMain.Controls.Add(tapAgents);
            tabMain.Dock = DockStyle.Fill;
            tabMain.Location = new Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new Size(794, 515);
            tabMain.TabIndex = 0;
            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
            // 
            // tapEntities
            // 
            tapEntities.Controls.Add(lvEntities);
            tapEntities.Location = new Point(4, 24);
            tapEntities.Name = "tapEntities";
            tapEntities.Padding = new Padding(3);
            tapEntities.Size = new Size(786, 487);
            tapEntities.TabIndex = 0;
            tapEntities.Text = "Entities";
            tapEntities.UseVisualStyleBackColor = true;
            // 
            // lvEntities
            // 
            lvEntities.Columns.AddRange(new ColumnHeader[] { chEntityKey, chEntityIdentifier, chEntityName, chEntitySuperCount, chEntitySubCount, chEntitySuperAndSubCount, chEntitySuperAndSubRelative, chEntityTypeCount, chEntityInstanceCount, chEntityTypeAndInstanceCount, chEntityTypeAndInstanceRelative, chEntityConnectionCount, chEntityConnectionRelative, chEntityReferenceCount, chEntityReferenceRelative, chEntityOverallCount, chEntityOverallRelative });
            lvEntities.Dock = DockStyle.Fill;
            lvEntities.FullRowSelect = true;
            lvEntities.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvEntities.LargeImageList = imglsMain;
            lvEntities.Location = new Point(3, 3);
            lvEntities.MultiSelect = false;
            lvEntities.Name = "lvEntities";
            lvEntities.Size = new Size(780, 481);
            lvEntities.SmallImageList = imglsMain;
            lvEntities.TabIndex = 0;
            lvEntities.UseCompatibleStateImageBehavior = false;
            lvEntities.View = View.Details;
            lvEntities.SelectedIndexChanged += lvEntities_SelectedIndexChanged;
            lvEntities.DoubleClick += lvEntities_DoubleClick;
            // 
            // chEntityKey
            // 
            chEntityKey.Text = "Key";
            // 
            // chEntityIdentifier
            // 
            chEntityIdentifier.Text = "Identifier";
            // 
            // chEntityName
            // 
            chEntityName.Text = "Name";
            // 
            // chEntitySuperCount
            // 
            chEntitySuperCount.Text = "Super";
            chEntitySuperCount.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntitySubCount
            // 
            chEntitySubCount.Text = "Sub";
            chEntitySubCount.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntitySuperAndSubCount
            // 
            chEntitySuperAndSubCount.Text = "Super+Sub";
            chEntitySuperAndSubCount.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntitySuperAndSubRelative
            // 
            chEntitySuperAndSubRelative.Text = "Relative";
            chEntitySuperAndSubRelative.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityTypeCount
            // 
            chEntityTypeCount.Text = "Types";
            chEntityTypeCount.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityInstanceCount
            // 
            chEntityInstanceCount.Text = "Instances";
            chEntityInstanceCount.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityTypeAndInstanceCount
            // 
            chEntityTypeAndInstanceCount.Text = "Types+Instances";
            chEntityTypeAndInstanceCount.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityTypeAndInstanceRelative
            // 
            chEntityTypeAndInstanceRelative.Text = "Relative";
            chEntityTypeAndInstanceRelative.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityConnectionCount
            // 
            chEntityConnectionCount.Text = "Connections";
            chEntityConnectionCount.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityConnectionRelative
            // 
            chEntityConnectionRelative.Text = "Relative";
            chEntityConnectionRelative.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityReferenceCount
            // 
            chEntityReferenceCount.Text = "References";
            chEntityReferenceCount.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityReferenceRelative
            // 
            chEntityReferenceRelative.Text = "Relative";
            chEntityReferenceRelative.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityOverallCount
            // 
            chEntityOverallCount.Text = "Overall";
            chEntityOverallCount.TextAlign = HorizontalAlignment.Right;
            // 
            // chEntityOverallRelative
            // 
            chEntityOverallRelative.Text = "Relative";
            chEntityOverallRelative.TextAlign = HorizontalAlignment.Right;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new Size(16, 16);
            imglsMain.TransparentColor = Color.Transparent;
            // 
            // tapThemes
            // 
            tapThemes.Controls.Add(tlThemes);
            tapThemes.Location = new Point(4, 24);
            tapThemes.Name = "tapThemes";
            tapThemes.Padding = new Padding(3);
            tapThemes.Size = new Size(786, 487);
            tapThemes.TabIndex = 1;
            tapThemes.Text = "Linked Themes";
            tapThemes.UseVisualStyleBackColor = true;
            // 
            // tlThemes
            // 
            tlThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcThemeText, tlcThemeCentrality });
            tlThemes.Dock = DockStyle.Fill;
            tlThemes.Location = new Point(3, 3);
            tlThemes.MenuManager = bmanMain;
            tlThemes.Name = "tlThemes";
            tlThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            tlThemes.OptionsBehavior.Editable = false;
            tlThemes.Size = new Size(780, 481);
            tlThemes.StateImageList = imglsMain;
            tlThemes.TabIndex = 0;
            tlThemes.SelectionChanged += tlThemes_SelectionChanged;
            tlThemes.DoubleClick += tlThemes_DoubleClick;
            // 
            // tlcThemeText
            // 
            tlcThemeText.Caption = "Theme";
            tlcThemeText.FieldName = "Theme";
            tlcThemeText.Name = "tlcThemeText";
            tlcThemeText.Visible = true;
            tlcThemeText.VisibleIndex = 0;
            // 
            // tlcThemeCentrality
            // 
            tlcThemeCentrality.Caption = "Centrality";
            tlcThemeCentrality.FieldName = "Centrality";
            tlcThemeCentrality.Format.FormatString = "P2";
            tlcThemeCentrality.Format.FormatType = FormatType.Numeric;
            tlcThemeCentrality.AppearanceHeader.Options.UseTextOptions = true;
            tlcThemeCentrality.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            tlcThemeCentrality.AppearanceCell.Options.UseTextOptions = true;
            tlcThemeCentrality.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            tlcThemeCentrality.Name = "tlcThemeCentrality";
            tlcThemeCentrality.Visible = true;
            tlcThemeCentrality.VisibleIndex = 1;
            // 
            // tapPositions
            // 
            tapPositions.Controls.Add(tlPositions);
            tapPositions.Location = new Point(4, 24);
            tapPositions.Name = "tapPositions";
            tapPositions.Padding = new Padding(3);
            tapPositions.Size = new Size(786, 487);
            tapPositions.TabIndex = 2;
            tapPositions.Text = "Linked Positions";
            tapPositions.UseVisualStyleBackColor = true;
            // 
            // tlPositions
            // 
            tlPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcPositionText, tlcPositionCentrality });
            tlPositions.Dock = DockStyle.Fill;
            tlPositions.Location = new Point(3, 3);
            tlPositions.MenuManager = bmanMain;
            tlPositions.Name = "tlPositions";
            tlPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            tlPositions.OptionsBehavior.Editable = false;
            tlPositions.Size = new Size(780, 481);
            tlPositions.StateImageList = imglsMain;
            tlPositions.TabIndex = 1;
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
            // tlcPositionCentrality
            // 
            tlcPositionCentrality.Caption = "Centrality";
            tlcPositionCentrality.FieldName = "Centrality";
            tlcPositionCentrality.Format.FormatString = "P2";
            tlcPositionCentrality.Format.FormatType = FormatType.Numeric;
            tlcPositionCentrality.AppearanceHeader.Options.UseTextOptions = true;
            tlcPositionCentrality.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            tlcPositionCentrality.AppearanceCell.Options.UseTextOptions = true;
            tlcPositionCentrality.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            tlcPositionCentrality.Name = "tlcPositionCentrality";
            tlcPositionCentrality.Visible = true;
            tlcPositionCentrality.VisibleIndex = 1;
            // 
            // tapAgents
            // 
            tapAgents.Controls.Add(tlAgents);
            tapAgents.Location = new Point(4, 24);
            tapAgents.Name = "tapAgents";
            tapAgents.Padding = new Padding(3);
            tapAgents.Size = new Size(786, 487);
            tapAgents.TabIndex = 3;
            tapAgents.Text = "Linked Agents";
            tapAgents.UseVisualStyleBackColor = true;
            // 
            // tlAgents
            // 
            tlAgents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcAgentText, tlcAgentCentrality });
            tlAgents.Dock = DockStyle.Fill;
            tlAgents.Location = new Point(3, 3);
            tlAgents.MenuManager = bmanMain;
            tlAgents.Name = "tlAgents";
            tlAgents.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAgents.OptionsBehavior.Editable = false;
            tlAgents.Size = new Size(780, 481);
            tlAgents.StateImageList = imglsMain;
            tlAgents.TabIndex = 2;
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
            // tlcAgentCentrality
            // 
            tlcAgentCentrality.Caption = "Centrality";
            tlcAgentCentrality.FieldName = "Centrality";
            tlcAgentCentrality.Format.FormatString = "P2";
            tlcAgentCentrality.Format.FormatType = FormatType.Numeric;
            tlcAgentCentrality.AppearanceHeader.Options.UseTextOptions = true;
            tlcAgentCentrality.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            tlcAgentCentrality.AppearanceCell.Options.UseTextOptions = true;
            tlcAgentCentrality.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            tlcAgentCentrality.Name = "tlcAgentCentrality";
            tlcAgentCentrality.Visible = true;
            tlcAgentCentrality.VisibleIndex = 1;
            // 
            // tsMain3
            // 
            tsMain3.GripStyle = ToolStripGripStyle.Hidden;
            tsMain3.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, tsbuNav });
            tsMain3.Location = new Point(0, 50);
            tsMain3.Name = "tsMain3";
            tsMain3.Size = new Size(800, 25);
            tsMain3.TabIndex = 0;
            tsMain3.Visible = false;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsbuNav
            // 
            tsbuNav.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuNav.Image = Properties.Resources.GoTo;
            tsbuNav.ImageTransparentColor = Color.Magenta;
            tsbuNav.Name = "tsbuNav";
            tsbuNav.Size = new Size(23, 22);
            tsbuNav.ToolTipText = "Navigate to the selected element";
            tsbuNav.Click += tsbuNav_Click;
            // 
            // PageAnalyserCentrality
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tsMain3);
            Name = "PageAnalyserCentrality";
            Controls.SetChildIndex(tsMain3, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            paResults.ResumeLayout(false);
            tabMain.ResumeLayout(false);
            tapEntities.ResumeLayout(false);
            tapThemes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlThemes).EndInit();
            tapPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlPositions).EndInit();
            tapAgents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlAgents).EndInit();
            tsMain3.ResumeLayout(false);
            tsMain3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TabControl tabMain;
        private TabPage tapEntities;
        private TabPage tapThemes;
        private TabPage tapPositions;
        private TabPage tapAgents;
        private ToolStrip tsMain3;
        private ToolStripButton tsbuNav;
        private ToolStripSeparator toolStripSeparator1;
        private ImageList imglsMain;
        private BetterListView lvEntities;
        private ColumnHeader chEntityKey;
        private ColumnHeader chEntityIdentifier;
        private ColumnHeader chEntityName;
        private ColumnHeader chEntitySuperCount;
        private ColumnHeader chEntitySubCount;
        private ColumnHeader chEntitySuperAndSubCount;
        private ColumnHeader chEntitySuperAndSubRelative;
        private ColumnHeader chEntityTypeCount;
        private ColumnHeader chEntityInstanceCount;
        private ColumnHeader chEntityTypeAndInstanceCount;
        private ColumnHeader chEntityTypeAndInstanceRelative;
        private ColumnHeader chEntityConnectionCount;
        private ColumnHeader chEntityConnectionRelative;
        private ColumnHeader chEntityReferenceCount;
        private ColumnHeader chEntityReferenceRelative;
        private ColumnHeader chEntityOverallCount;
        private ColumnHeader chEntityOverallRelative;
        private DevExpress.XtraTreeList.TreeList tlThemes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeCentrality;
        private DevExpress.XtraTreeList.TreeList tlPositions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionCentrality;
        private DevExpress.XtraTreeList.TreeList tlAgents;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentCentrality;
    }
}
