namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation {
    partial class MainArgumentationDiagramEditor {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            diagcMain = new MainArgumentationDiagramCanvas();
            ((System.ComponentModel.ISupportInitialize)diagcMain).BeginInit();
            SuspendLayout();
            // 
            // diagcMain
            // 
            diagcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            diagcMain.Location = new System.Drawing.Point(0, 25);
            diagcMain.Name = "diagcMain";
            diagcMain.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] { "BasicShapes", "BasicFlowchartShapes" });
            diagcMain.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            diagcMain.Size = new System.Drawing.Size(400, 225);
            diagcMain.TabIndex = 1;
            // 
            // MainArgumentationDiagramEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(diagcMain);
            Name = "MainArgumentationDiagramEditor";
            Controls.SetChildIndex(diagcMain, 0);
            ((System.ComponentModel.ISupportInitialize)diagcMain).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private MainArgumentationDiagramCanvas diagcMain;
    }
}
