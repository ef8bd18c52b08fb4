using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls
{
    partial class BookmarksEditor
    {
        private System.ComponentModel.IContainer components = null;

        private ToolStrip tsMain;

        private BetterListView lvMain;
        private ColumnHeader chElementKey;
        private ColumnHeader chElementIdentifier;
        private ColumnHeader chElementText;
        private ColumnHeader chCreatorName;
        private ToolStripButton tsbuDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbuShowOnlyMine;
        private ToolStripButton tsbuShowOnlySelected;
        private ToolStripButton tsbuGoTo;
        private ToolStripSeparator toolStripSeparator2;


        private void InitializeComponent()
        {
            tsMain = new System.Windows.Forms.ToolStrip();
            tsbuGoTo = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbuDelete = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbuShowOnlyMine = new System.Windows.Forms.ToolStripButton();
            tsbuShowOnlySelected = new System.Windows.Forms.ToolStripButton();
            lvMain = new BetterListView();
            chElementKey = new System.Windows.Forms.ColumnHeader();
            chElementIdentifier = new System.Windows.Forms.ColumnHeader();
            chElementText = new System.Windows.Forms.ColumnHeader();
            chCreatorName = new System.Windows.Forms.ColumnHeader();
            tsMain.SuspendLayout();
            SuspendLayout();
            // 
            // tsMain
            // 
            tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain.Items.AddRange(new ToolStripItem[] { tsbuGoTo, toolStripSeparator1, tsbuDelete, toolStripSeparator2, tsbuShowOnlyMine, tsbuShowOnlySelected });
            tsMain.Location = new System.Drawing.Point(0, 0);
            tsMain.Name = "tsMain";
            tsMain.Size = new System.Drawing.Size(300, 25);
            tsMain.TabIndex = 0;
            tsMain.Text = "toolStrip1";
            // 
            // tsbuGoTo
            // 
            tsbuGoTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuGoTo.Image = Properties.Resources.GoTo;
            tsbuGoTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuGoTo.Name = "tsbuGoTo";
            tsbuGoTo.Size = new System.Drawing.Size(23, 22);
            tsbuGoTo.ToolTipText = "Go to the selected element";
            tsbuGoTo.Click += tsbuGoTo_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuDelete
            // 
            tsbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuDelete.Image = Properties.Resources.Delete;
            tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuDelete.Name = "tsbuDelete";
            tsbuDelete.Size = new System.Drawing.Size(23, 22);
            tsbuDelete.ToolTipText = "Delete the selected bookmarks";
            tsbuDelete.Click += tsbuDelete_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuShowOnlyMine
            // 
            tsbuShowOnlyMine.CheckOnClick = true;
            tsbuShowOnlyMine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuShowOnlyMine.Image = Properties.Resources.User;
            tsbuShowOnlyMine.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowOnlyMine.Name = "tsbuShowOnlyMine";
            tsbuShowOnlyMine.Size = new System.Drawing.Size(23, 22);
            tsbuShowOnlyMine.ToolTipText = "Show only my own bookmarks";
            tsbuShowOnlyMine.Click += tsbuShowOnlyMine_Click;
            // 
            // tsbuShowOnlySelected
            // 
            tsbuShowOnlySelected.CheckOnClick = true;
            tsbuShowOnlySelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuShowOnlySelected.Image = Properties.Resources.Selected;
            tsbuShowOnlySelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuShowOnlySelected.Name = "tsbuShowOnlySelected";
            tsbuShowOnlySelected.Size = new System.Drawing.Size(23, 22);
            tsbuShowOnlySelected.ToolTipText = "Show only the bookmarks for the selected element";
            tsbuShowOnlySelected.Click += tsbuShowOnlySelected_Click;
            // 
            // lvMain
            // 
            lvMain.Columns.AddRange(new ColumnHeader[] { chElementKey, chElementIdentifier, chElementText, chCreatorName });
            lvMain.Dock = DockStyle.Fill;
            lvMain.FullRowSelect = true;
            lvMain.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvMain.Location = new System.Drawing.Point(0, 25);
            lvMain.Name = "lvMain";
            lvMain.Size = new System.Drawing.Size(300, 475);
            lvMain.TabIndex = 1;
            lvMain.UseCompatibleStateImageBehavior = false;
            lvMain.View = View.Details;
            lvMain.SelectedIndexChanged += lvMain_SelectedIndexChanged;
            lvMain.DoubleClick += lvMain_DoubleClick;
            // 
            // chElementKey
            // 
            chElementKey.Text = "Key";
            chElementKey.Width = 75;
            // 
            // chElementIdentifier
            // 
            chElementIdentifier.Text = "Identifier";
            chElementIdentifier.Width = 90;
            // 
            // chElementText
            // 
            chElementText.Text = "Text";
            chElementText.Width = 150;
            // 
            // chCreatorName
            // 
            chCreatorName.Text = "Creator";
            chCreatorName.Width = 90;
            // 
            // BookmarksEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lvMain);
            Controls.Add(tsMain);
            Name = "BookmarksEditor";
            Size = new System.Drawing.Size(300, 500);
            tsMain.ResumeLayout(false);
            tsMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
