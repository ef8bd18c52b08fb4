namespace Eldevia.Selsaria.ModelDesigner
{
    partial class UctlModelElement
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Eldevia.Selsaria.ModelDesigner.Controls.TagEditor taedTagEditor;
        private System.Windows.Forms.ToolStrip tsMain2;
        private System.Windows.Forms.ToolStripButton tsbuShowInModelTree;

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
            this.taedTagEditor = new Eldevia.Selsaria.ModelDesigner.Controls.TagEditor();
            this.tsMain2 = new System.Windows.Forms.ToolStrip();
            this.tsbuShowInModelTree = new System.Windows.Forms.ToolStripButton();
            this.tsMain2.SuspendLayout();
            this.SuspendLayout();
            // 
            // taedTagEditor
            // 
            this.taedTagEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.taedTagEditor.Location = new System.Drawing.Point(222, 32);
            this.taedTagEditor.Name = "taedTagEditor";
            this.taedTagEditor.Size = new System.Drawing.Size(200, 20);
            this.taedTagEditor.TabIndex = 2;
            // 
            // tsMain2
            // 
            this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuShowInModelTree});
            this.tsMain2.Location = new System.Drawing.Point(0, 25);
            this.tsMain2.Name = "tsMain2";
            this.tsMain2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tsMain2.Size = new System.Drawing.Size(425, 25);
            this.tsMain2.TabIndex = 11;
            this.tsMain2.Visible = false;
            // 
            // tsbuShowInModelTree
            // 
            this.tsbuShowInModelTree.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuShowInModelTree.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Sync;
            this.tsbuShowInModelTree.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuShowInModelTree.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsbuShowInModelTree.MergeIndex = 1;
            this.tsbuShowInModelTree.Name = "tsbuShowInModelTree";
            this.tsbuShowInModelTree.Size = new System.Drawing.Size(23, 22);
            this.tsbuShowInModelTree.Text = "Show in Model Tree";
            this.tsbuShowInModelTree.Click += new System.EventHandler(this.tsbuShowInModelTree_Click);
            // 
            // UctlModelElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain2);
            this.Controls.Add(this.taedTagEditor);
            this.Name = "UctlModelElement";
            this.Size = new System.Drawing.Size(425, 195);
            this.Resize += new System.EventHandler(this.UctlModelElement_Resize);
            this.Controls.SetChildIndex(this.taedTagEditor, 0);
            this.Controls.SetChildIndex(this.tsMain2, 0);
            this.tsMain2.ResumeLayout(false);
            this.tsMain2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
