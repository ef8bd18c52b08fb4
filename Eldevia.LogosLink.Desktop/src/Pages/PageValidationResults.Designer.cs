namespace Eldevia.LogosLink.Desktop.Pages
{
    partial class PageValidationResults
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lvResults = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chElementKey = new System.Windows.Forms.ColumnHeader();
            this.chElementIdentifier = new System.Windows.Forms.ColumnHeader();
            this.chElementText = new System.Windows.Forms.ColumnHeader();
            this.chMessage = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txMessage = new System.Windows.Forms.TextBox();
            this.dnElement = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.tsMain2 = new System.Windows.Forms.ToolStrip();
            this.tsbuSync = new System.Windows.Forms.ToolStripButton();
            this.tsbuGoTo = new System.Windows.Forms.ToolStripButton();
            this.tsMain2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chElementKey,
            this.chElementIdentifier,
            this.chElementText,
            this.chMessage});
            this.lvResults.FullRowSelect = true;
            this.lvResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvResults.LargeImageList = this.imglsMain;
            this.lvResults.Location = new System.Drawing.Point(3, 28);
            this.lvResults.MultiSelect = false;
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(444, 165);
            this.lvResults.SmallImageList = this.imglsMain;
            this.lvResults.TabIndex = 1;
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.SelectedIndexChanged += new System.EventHandler(this.lvResults_SelectedIndexChanged);
            this.lvResults.DoubleClick += new System.EventHandler(this.lvResults_DoubleClick);
            // 
            // chElementKey
            // 
            this.chElementKey.Text = "Key";
            this.chElementKey.Width = 75;
            // 
            // chElementIdentifier
            // 
            this.chElementIdentifier.Text = "Identifier";
            this.chElementIdentifier.Width = 90;
            // 
            // chElementText
            // 
            this.chElementText.Text = "Text";
            this.chElementText.Width = 120;
            // 
            // chMessage
            // 
            this.chMessage.Text = "Message";
            this.chMessage.Width = 154;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 231);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Message:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 202);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Element:";
            // 
            // txMessage
            // 
            this.txMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txMessage.Location = new System.Drawing.Point(65, 228);
            this.txMessage.Multiline = true;
            this.txMessage.Name = "txMessage";
            this.txMessage.ReadOnly = true;
            this.txMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txMessage.Size = new System.Drawing.Size(382, 69);
            this.txMessage.TabIndex = 5;
            // 
            // dnElement
            // 
            this.dnElement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dnElement.Location = new System.Drawing.Point(65, 199);
            this.dnElement.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnElement.Name = "dnElement";
            this.dnElement.Size = new System.Drawing.Size(382, 23);
            this.dnElement.TabIndex = 3;
            this.dnElement.NavRequested += new System.EventHandler(this.dnElement_NavRequested);
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsMain2
            // 
            this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuSync,
            this.tsbuGoTo});
            this.tsMain2.Location = new System.Drawing.Point(-25, 138);
            this.tsMain2.Name = "tsMain2";
            this.tsMain2.Size = new System.Drawing.Size(500, 25);
            this.tsMain2.TabIndex = 6;
            this.tsMain2.Visible = false;
            // 
            // tsbuSync
            // 
            this.tsbuSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuSync.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Sync;
            this.tsbuSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuSync.Name = "tsbuSync";
            this.tsbuSync.Size = new System.Drawing.Size(23, 22);
            this.tsbuSync.ToolTipText = "Find the selected element in the tree or list";
            this.tsbuSync.Click += new System.EventHandler(this.tsbuSync_Click);
            // 
            // tsbuGoTo
            // 
            this.tsbuGoTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuGoTo.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
            this.tsbuGoTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuGoTo.Name = "tsbuGoTo";
            this.tsbuGoTo.Size = new System.Drawing.Size(23, 22);
            this.tsbuGoTo.ToolTipText = "Go to the selected element";
            this.tsbuGoTo.Click += new System.EventHandler(this.tsbuGoTo_Click);
            // 
            // PageValidationResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txMessage);
            this.Controls.Add(this.dnElement);
            this.Controls.Add(this.lvResults);
            this.Name = "PageValidationResults";
            this.Size = new System.Drawing.Size(450, 300);
            this.Controls.SetChildIndex(this.lvResults, 0);
            this.Controls.SetChildIndex(this.dnElement, 0);
            this.Controls.SetChildIndex(this.txMessage, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tsMain2, 0);
            this.tsMain2.ResumeLayout(false);
            this.tsMain2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Eldevia.Basics.WinForms.Controls.BetterListView lvResults;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txMessage;
        private Eldevia.Basics.WinForms.Controls.DisplayNav dnElement;
        private System.Windows.Forms.ColumnHeader chElementKey;
        private System.Windows.Forms.ColumnHeader chElementIdentifier;
        private System.Windows.Forms.ColumnHeader chElementText;
        private System.Windows.Forms.ColumnHeader chMessage;
        private System.Windows.Forms.ImageList imglsMain;
        private System.Windows.Forms.ToolStrip tsMain2;
        private System.Windows.Forms.ToolStripButton tsbuSync;
        private System.Windows.Forms.ToolStripButton tsbuGoTo;
    }
}
