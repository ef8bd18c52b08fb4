namespace Eldevia.LogosLink.Desktop.Controls
{
    partial class ConceptPicker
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
            this.paMain = new System.Windows.Forms.Panel();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsddbuFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.miShowTypes = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowInstances = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miShowNonEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.itpkMain = new ItemPicker();
            this.paMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkMain.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.tsMain);
            this.paMain.Controls.Add(this.itpkMain);
            this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paMain.Location = new System.Drawing.Point(0, 0);
            this.paMain.Name = "paMain";
            this.paMain.Size = new System.Drawing.Size(279, 23);
            this.paMain.TabIndex = 0;
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbuFilter});
            this.tsMain.Location = new System.Drawing.Point(249, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMain.Size = new System.Drawing.Size(30, 23);
            this.tsMain.TabIndex = 1;
            // 
            // tsddbuFilter
            // 
            this.tsddbuFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddbuFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShowTypes,
            this.miShowInstances,
            this.toolStripMenuItem1,
            this.miShowNonEntities});
            this.tsddbuFilter.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Pick;
            this.tsddbuFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbuFilter.Name = "tsddbuFilter";
            this.tsddbuFilter.Size = new System.Drawing.Size(27, 20);
            this.tsddbuFilter.ToolTipText = "Filter kinds of elements to display";
            this.tsddbuFilter.DropDownOpening += new System.EventHandler(this.tsddbuFilter_DropDownOpening);
            // 
            // miShowTypes
            // 
            this.miShowTypes.CheckOnClick = true;
            this.miShowTypes.Name = "miShowTypes";
            this.miShowTypes.Size = new System.Drawing.Size(172, 22);
            this.miShowTypes.Text = "Show Types";
            this.miShowTypes.ToolTipText = "Show types such as categories or properties";
            this.miShowTypes.Click += new System.EventHandler(this.miShowTypes_Click);
            // 
            // miShowInstances
            // 
            this.miShowInstances.CheckOnClick = true;
            this.miShowInstances.Name = "miShowInstances";
            this.miShowInstances.Size = new System.Drawing.Size(172, 22);
            this.miShowInstances.Text = "Show Instances";
            this.miShowInstances.ToolTipText = "Show instances such as atoms or values";
            this.miShowInstances.Click += new System.EventHandler(this.miShowInstances_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(169, 6);
            // 
            // miShowNonEntities
            // 
            this.miShowNonEntities.CheckOnClick = true;
            this.miShowNonEntities.Name = "miShowNonEntities";
            this.miShowNonEntities.Size = new System.Drawing.Size(172, 22);
            this.miShowNonEntities.Text = "Show Non-Entities";
            this.miShowNonEntities.ToolTipText = "Show non-entities such as properties or links";
            this.miShowNonEntities.Click += new System.EventHandler(this.miShowNonEntities_Click);
            // 
            // itpkMain
            // 
            this.itpkMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itpkMain.Location = new System.Drawing.Point(0, 1);
            this.itpkMain.Name = "itpkMain";
            this.itpkMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkMain.Properties.NullText = "(none)";
            this.itpkMain.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkMain.Size = new System.Drawing.Size(246, 20);
            this.itpkMain.TabIndex = 0;
            this.itpkMain.EditValueChanged += new System.EventHandler(this.itpkMain_EditValueChanged);
            // 
            // ConceptPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paMain);
            this.Name = "ConceptPicker";
            this.Size = new System.Drawing.Size(279, 23);
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkMain.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel paMain;
        private ItemPicker itpkMain;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripDropDownButton tsddbuFilter;
        private System.Windows.Forms.ToolStripMenuItem miShowTypes;
        private System.Windows.Forms.ToolStripMenuItem miShowInstances;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem miShowNonEntities;
    }
}
