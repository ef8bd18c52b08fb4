namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
    partial class CriterionEditor
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbuNot = new System.Windows.Forms.ToolStripButton();
            this.tsbuDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbuClone = new System.Windows.Forms.ToolStripButton();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuNot,
            this.tsbuDelete,
            this.tsbuClone});
            this.tsMain.Location = new System.Drawing.Point(3, 172);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(394, 25);
            this.tsMain.TabIndex = 999;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbuNot
            // 
            this.tsbuNot.CheckOnClick = true;
            this.tsbuNot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuNot.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Not;
            this.tsbuNot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuNot.Name = "tsbuNot";
            this.tsbuNot.Size = new System.Drawing.Size(23, 22);
            this.tsbuNot.ToolTipText = "Negate this criterion";
            this.tsbuNot.Click += new System.EventHandler(this.tsbuNot_Click);
            // 
            // tsbuDelete
            // 
            this.tsbuDelete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Clear;
            this.tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuDelete.Name = "tsbuDelete";
            this.tsbuDelete.Size = new System.Drawing.Size(23, 22);
            this.tsbuDelete.ToolTipText = "Delete this criterion";
            this.tsbuDelete.Click += new System.EventHandler(this.tsbuDelete_Click);
            // 
            // tsbuClone
            // 
            this.tsbuClone.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbuClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuClone.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Clone;
            this.tsbuClone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuClone.Name = "tsbuClone";
            this.tsbuClone.Size = new System.Drawing.Size(23, 22);
            this.tsbuClone.ToolTipText = "Create a copy of this criterion";
            this.tsbuClone.Click += new System.EventHandler(this.tsbuClone_Click);
            // 
            // CriterionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain);
            this.Name = "CriterionEditor";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(400, 200);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbuNot;
        private System.Windows.Forms.ToolStripButton tsbuClone;
        private System.Windows.Forms.ToolStripButton tsbuDelete;
    }
}
