namespace Eldevia.DecisionKeyWizard.UserInterface
{
    partial class DlgDecisionPath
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
            buClose = new System.Windows.Forms.Button();
            txHistory = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // buClose
            // 
            buClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buClose.Location = new System.Drawing.Point(388, 256);
            buClose.Name = "buClose";
            buClose.Size = new System.Drawing.Size(75, 23);
            buClose.TabIndex = 1004;
            buClose.Text = "Close";
            buClose.UseVisualStyleBackColor = true;
            // 
            // txHistory
            // 
            txHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txHistory.Location = new System.Drawing.Point(12, 12);
            txHistory.Multiline = true;
            txHistory.Name = "txHistory";
            txHistory.ReadOnly = true;
            txHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txHistory.Size = new System.Drawing.Size(451, 238);
            txHistory.TabIndex = 1005;
            // 
            // DlgDecisionPath
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buClose;
            ClientSize = new System.Drawing.Size(475, 291);
            Controls.Add(txHistory);
            Controls.Add(buClose);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgDecisionPath";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "History";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buClose;
        private System.Windows.Forms.TextBox txHistory;
    }
}
