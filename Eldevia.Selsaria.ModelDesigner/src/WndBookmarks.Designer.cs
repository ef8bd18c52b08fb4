using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    partial class WndBookmarks
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.buDelete = new System.Windows.Forms.Button();
            this.buShowInTree = new System.Windows.Forms.Button();
            this.buOpen = new System.Windows.Forms.Button();
            this.lvBookmarks = new System.Windows.Forms.ListView();
            this.chkModelElement = new System.Windows.Forms.ColumnHeader();
            this.imglsModelElements = new System.Windows.Forms.ImageList(this.components);
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // buDelete
            // 
            this.buDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buDelete.FlatAppearance.BorderSize = 0;
            this.buDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
            this.buDelete.Location = new System.Drawing.Point(160, 137);
            this.buDelete.Name = "buDelete";
            this.buDelete.Size = new System.Drawing.Size(20, 20);
            this.buDelete.TabIndex = 3;
            this.buDelete.UseVisualStyleBackColor = true;
            this.buDelete.Click += new System.EventHandler(this.buDelete_Click);
            // 
            // buShowInTree
            // 
            this.buShowInTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buShowInTree.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buShowInTree.FlatAppearance.BorderSize = 0;
            this.buShowInTree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buShowInTree.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Sync;
            this.buShowInTree.Location = new System.Drawing.Point(4, 137);
            this.buShowInTree.Name = "buShowInTree";
            this.buShowInTree.Size = new System.Drawing.Size(20, 20);
            this.buShowInTree.TabIndex = 1;
            this.buShowInTree.UseVisualStyleBackColor = true;
            this.buShowInTree.Click += new System.EventHandler(this.buShowInTree_Click);
            // 
            // buOpen
            // 
            this.buOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOpen.FlatAppearance.BorderSize = 0;
            this.buOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buOpen.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.NavigateForward;
            this.buOpen.Location = new System.Drawing.Point(26, 137);
            this.buOpen.Name = "buOpen";
            this.buOpen.Size = new System.Drawing.Size(20, 20);
            this.buOpen.TabIndex = 2;
            this.buOpen.UseVisualStyleBackColor = true;
            this.buOpen.Click += new System.EventHandler(this.buOpen_Click);
            // 
            // lvBookmarks
            // 
            this.lvBookmarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvBookmarks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chkModelElement});
            this.lvBookmarks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvBookmarks.HideSelection = false;
            this.lvBookmarks.Location = new System.Drawing.Point(4, 4);
            this.lvBookmarks.MultiSelect = false;
            this.lvBookmarks.Name = "lvBookmarks";
            this.lvBookmarks.Size = new System.Drawing.Size(176, 127);
            this.lvBookmarks.SmallImageList = this.imglsModelElements;
            this.lvBookmarks.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvBookmarks.TabIndex = 4;
            this.lvBookmarks.UseCompatibleStateImageBehavior = false;
            this.lvBookmarks.View = System.Windows.Forms.View.Details;
            this.lvBookmarks.SelectedIndexChanged += new System.EventHandler(this.lvBookmarks_SelectedIndexChanged);
            this.lvBookmarks.DoubleClick += new System.EventHandler(this.lvBookmarks_DoubleClick);
            this.lvBookmarks.Resize += new System.EventHandler(this.lvBookmarks_Resize);
            // 
            // chkModelElement
            // 
            this.chkModelElement.Text = "Model Element";
            this.chkModelElement.Width = 120;
            // 
            // imglsModelElements
            // 
            this.imglsModelElements.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imglsModelElements.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsModelElements.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // WndBookmarks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 161);
            this.Controls.Add(this.lvBookmarks);
            this.Controls.Add(this.buOpen);
            this.Controls.Add(this.buShowInTree);
            this.Controls.Add(this.buDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(110, 100);
            this.Name = "WndBookmarks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Bookmarks";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.WndBookmarks_HelpRequested);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buDelete;
        private System.Windows.Forms.Button buShowInTree;
        private System.Windows.Forms.Button buOpen;
        private System.Windows.Forms.ListView lvBookmarks;
        private System.Windows.Forms.ColumnHeader chkModelElement;
        private System.Windows.Forms.ImageList imglsModelElements;
        private System.Windows.Forms.ToolTip ttMain;
    }
}
