namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    partial class PageAnalyserOntology
    {
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Disposes of the resources (other than memory) used by the instance.
        /// Called by the partial form class.
        /// </summary>
        /// <param name="disposing">If <c>true</c>, managed resources
        /// should be disposed; otherwise, only unmanaged resources should be
        /// released.</param>
        protected override void Dispose(bool disposing)
        {
            // Components is null when the designer added no component that needs it. With
            // disposing false, managed objects are not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases, after this level's components, so base resources are always
            // released.
            base.Dispose(disposing);
        }
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            SuspendLayout();
            // 
            // PageAnalyserOntology
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PageAnalyserOntology";
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }


        #endregion Vom Windows Form-Designer generierter Code
    }
}
