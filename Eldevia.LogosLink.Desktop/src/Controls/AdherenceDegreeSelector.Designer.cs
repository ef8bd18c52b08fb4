namespace Eldevia.LogosLink.Desktop.Controls {
    partial class AdherenceDegreeSelector {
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
            trabMain = new System.Windows.Forms.TrackBar();
            laText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)trabMain).BeginInit();
            this.SuspendLayout();
            // 
            // trabMain
            // 
            this.trabMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.trabMain.LargeChange = 1;
            this.trabMain.Location = new System.Drawing.Point(0, 0);
            this.trabMain.Name = "trabMain";
            this.trabMain.Size = new System.Drawing.Size(200, 45);
            this.trabMain.TabIndex = 0;
            this.trabMain.ValueChanged += trabMain_ValueChanged;
            // 
            // laText
            // 
            this.laText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.laText.Location = new System.Drawing.Point(0, 29);
            this.laText.Name = "laText";
            this.laText.Size = new System.Drawing.Size(200, 15);
            this.laText.TabIndex = 1;
            this.laText.Text = "(laText)";
            this.laText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AdherenceDegreeSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laText);
            this.Controls.Add(this.trabMain);
            this.Name = "AdherenceDegreeSelector";
            this.Size = new System.Drawing.Size(200, 44);
            ((System.ComponentModel.ISupportInitialize)trabMain).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TrackBar trabMain;
        private System.Windows.Forms.Label laText;
    }
}
