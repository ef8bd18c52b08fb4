namespace Eldevia.LogosLink.Desktop.Pages.Ontology {
    partial class PageOntologyProperties {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            label10 = new System.Windows.Forms.Label();
            utxBaseUrl = new Basics.WinForms.Controls.UrlTextBox();
            dsctxvMain = new Controls.DatasetContextViewer();
            SuspendLayout();
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(33, 244);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(58, 15);
            label10.TabIndex = 15;
            label10.Text = "Base &URL:";
            // 
            // utxBaseUrl
            // 
            utxBaseUrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            utxBaseUrl.Location = new System.Drawing.Point(140, 241);
            utxBaseUrl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            utxBaseUrl.Name = "utxBaseUrl";
            utxBaseUrl.Size = new System.Drawing.Size(401, 23);
            utxBaseUrl.TabIndex = 16;
            utxBaseUrl.Validating += utxBaseUrl_Validating;
            // 
            // dsctxvMain
            // 
            dsctxvMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dsctxvMain.LabelWidth = 107;
            dsctxvMain.Location = new System.Drawing.Point(33, 280);
            dsctxvMain.Name = "dsctxvMain";
            dsctxvMain.Size = new System.Drawing.Size(508, 53);
            dsctxvMain.TabIndex = 17;
            // 
            // PageOntologyProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dsctxvMain);
            Controls.Add(utxBaseUrl);
            Controls.Add(label10);
            Name = "PageOntologyProperties";
            Controls.SetChildIndex(label10, 0);
            Controls.SetChildIndex(utxBaseUrl, 0);
            Controls.SetChildIndex(dsctxvMain, 0);
            ResumeLayout(false);
            PerformLayout();

            }

            #endregion

        private System.Windows.Forms.Label label10;
        private Basics.WinForms.Controls.UrlTextBox utxBaseUrl;
        private Controls.DatasetContextViewer dsctxvMain;
        }
    }
