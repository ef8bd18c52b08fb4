namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology
{
    partial class OntologyInstanceDiagramEditor
    {
        private System.ComponentModel.IContainer components = null;

        private OntologyInstanceDiagramCanvas diagcMain;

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
            this.diagcMain = new OntologyInstanceDiagramCanvas();
            ((System.ComponentModel.ISupportInitialize)(this.diagcMain)).BeginInit();
            this.SuspendLayout();
            // 
            // diagcMain
            // 
            this.diagcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagcMain.Location = new System.Drawing.Point(0, 25);
            this.diagcMain.Name = "diagcMain";
            this.diagcMain.OptionsBehavior.ScrollMode = DevExpress.Diagram.Core.DiagramScrollMode.Content;
            this.diagcMain.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "BasicShapes",
            "BasicFlowchartShapes"});
            this.diagcMain.OptionsProtection.AllowAddRemoveItems = false;
            this.diagcMain.OptionsProtection.AllowAttachDetachConnectors = false;
            this.diagcMain.OptionsProtection.AllowChangeConnectorsArrowSettings = false;
            this.diagcMain.OptionsProtection.AllowChangeConnectorsRoute = true;
            this.diagcMain.OptionsProtection.AllowChangeConnectorsType = false;
            this.diagcMain.OptionsProtection.AllowChangeShapesParameter = false;
            this.diagcMain.OptionsProtection.AllowEditItems = false;
            this.diagcMain.OptionsProtection.AllowResizeItems = false;
            this.diagcMain.OptionsProtection.AllowRotateItems = false;
            this.diagcMain.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            this.diagcMain.OptionsView.Landscape = false;
            this.diagcMain.OptionsView.PageSize = new System.Drawing.SizeF(794F, 1123F);
            this.diagcMain.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.diagcMain.OptionsView.ShowPageBreaks = false;
            this.diagcMain.OptionsView.ShowRulers = false;
            this.diagcMain.OptionsView.Theme = DevExpress.Diagram.Core.DiagramThemes.Office;
            this.diagcMain.Size = new System.Drawing.Size(400, 225);
            this.diagcMain.TabIndex = 1;
            this.diagcMain.Text = "ontologyInstanceDiagramCanvas1";
            // 
            // OntologyInstanceDiagramEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.diagcMain);
            this.Name = "OntologyInstanceDiagramEditor";
            this.Controls.SetChildIndex(this.diagcMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.diagcMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
