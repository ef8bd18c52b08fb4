namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics
{
    partial class PageAnalyserReadability
    {
        private System.ComponentModel.IContainer components;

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
            this.rarevMain = new ReadabilityAnalyserReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.rarevMain);
            this.paResults.Controls.SetChildIndex(this.rarevMain, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // rarevMain
            // 
            this.rarevMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rarevMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rarevMain.Font = new System.Drawing.Font("Consolas", 9F);
            this.rarevMain.HideSelection = false;
            this.rarevMain.Location = new System.Drawing.Point(0, 0);
            this.rarevMain.Name = "rarevMain";
            this.rarevMain.ReadOnly = true;
            this.rarevMain.ShowSelectionMargin = true;
            this.rarevMain.Size = new System.Drawing.Size(794, 515);
            this.rarevMain.TabIndex = 0;
            this.rarevMain.Text = "";
            this.rarevMain.WordWrap = false;
            // 
            // PageAnalyserReadability
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PageAnalyserReadability";
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ReadabilityAnalyserReportViewer rarevMain;
    }
}
