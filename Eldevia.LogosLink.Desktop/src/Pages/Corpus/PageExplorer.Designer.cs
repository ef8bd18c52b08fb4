namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    partial class PageExplorer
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            diagedMain = new Desktop.Controls.Diagrams.Corpus.ExplorerCorpusDiagramEditor();
            SuspendLayout();
            // 
            // diagedMain
            // 
            diagedMain.Dock = System.Windows.Forms.DockStyle.Fill;
            diagedMain.Location = new System.Drawing.Point(0, 25);
            diagedMain.Name = "diagedMain";
            diagedMain.Size = new System.Drawing.Size(250, 125);
            diagedMain.TabIndex = 1;
            // 
            // PageExplorer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(diagedMain);
            Name = "PageExplorer";
            Controls.SetChildIndex(diagedMain, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Desktop.Controls.Diagrams.Corpus.ExplorerCorpusDiagramEditor diagedMain;
    }
}
