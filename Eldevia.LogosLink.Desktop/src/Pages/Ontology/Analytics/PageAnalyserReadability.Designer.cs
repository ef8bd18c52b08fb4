
namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    partial class PageAnalyserReadability
    {

        /// <summary>
        /// The base class has its own private field of the same name, which is disposed by the base
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent and filling paResults. It is read-only, with no word
        /// wrap.
        /// </summary>
        private ReadabilityAnalyserReportViewer rarevMain;




        /// <summary>
        /// Disposes of the resources (other than memory) used by the instance.
        /// Called by the partial form class.
        /// </summary>
        /// <param name="disposing">If <c>true</c>, managed resources
        /// should be disposed; otherwise, only unmanaged resources should be
        /// released.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Also disposes the base page's own components.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            rarevMain = new ReadabilityAnalyserReportViewer();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            SuspendLayout();
            // 
            // paResults
            // 
            paResults.Controls.Add(rarevMain);
            paResults.Controls.SetChildIndex(rarevMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // rarevMain
            // 
            rarevMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            rarevMain.Dock = System.Windows.Forms.DockStyle.Fill;
            rarevMain.Font = new System.Drawing.Font("Consolas", 9F);
            rarevMain.HideSelection = false;
            rarevMain.Location = new System.Drawing.Point(0, 0);
            rarevMain.Name = "rarevMain";
            rarevMain.ReadOnly = true;
            rarevMain.ShowSelectionMargin = true;
            rarevMain.Size = new System.Drawing.Size(794, 515);
            rarevMain.TabIndex = 0;
            rarevMain.Text = "";
            rarevMain.WordWrap = false;
            // 
            // PageAnalyserReadability
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PageAnalyserReadability";
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Vom Windows Form-Designer generierter Code
    } // PageAnalyserReadability
} // Namespace
