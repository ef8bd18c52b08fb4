namespace Eldevia.LogosLink.Desktop.Controls
{
    partial class DatasetContextViewer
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
            this.paDpiFix = new System.Windows.Forms.Panel();
            this.txSample = new System.Windows.Forms.TextBox();
            this.laSample = new System.Windows.Forms.Label();
            this.paDpiFix.SuspendLayout();
            this.SuspendLayout();
            // 
            // paDpiFix
            // 
            this.paDpiFix.Controls.Add(this.txSample);
            this.paDpiFix.Controls.Add(this.laSample);
            this.paDpiFix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paDpiFix.Location = new System.Drawing.Point(0, 0);
            this.paDpiFix.Name = "paDpiFix";
            this.paDpiFix.Size = new System.Drawing.Size(350, 53);
            this.paDpiFix.TabIndex = 0;
            // 
            // txSample
            // 
            this.txSample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txSample.Location = new System.Drawing.Point(122, 0);
            this.txSample.Name = "txSample";
            this.txSample.Size = new System.Drawing.Size(228, 23);
            this.txSample.TabIndex = 1;
            // 
            // laSample
            // 
            this.laSample.AutoSize = true;
            this.laSample.Location = new System.Drawing.Point(0, 3);
            this.laSample.Name = "laSample";
            this.laSample.Size = new System.Drawing.Size(49, 15);
            this.laSample.TabIndex = 0;
            this.laSample.Text = "Sample:";
            // 
            // DatasetContextViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paDpiFix);
            this.Name = "DatasetContextViewer";
            this.Size = new System.Drawing.Size(350, 53);
            this.paDpiFix.ResumeLayout(false);
            this.paDpiFix.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel paDpiFix;
        private System.Windows.Forms.TextBox txSample;
        private System.Windows.Forms.Label laSample;
    }
}
