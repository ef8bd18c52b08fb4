namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    partial class PageDocumentReferenceProperties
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
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            dnOwnerDocument = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            dnTargetDocument = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            opltokedKinds = new Controls.OptionListTokenEditor();
            label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(opltokedKinds.Properties)).BeginInit();
            SuspendLayout();
            // 
            // txKey
            // 
            txKey.Location = new System.Drawing.Point(113, 28);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 60);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(103, 15);
            label2.TabIndex = 4;
            label2.Text = "&Owner document:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 89);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(100, 15);
            label3.TabIndex = 6;
            label3.Text = "&Target document:";
            // 
            // dnOwnerDocument
            // 
            dnOwnerDocument.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dnOwnerDocument.Location = new System.Drawing.Point(113, 57);
            dnOwnerDocument.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnOwnerDocument.Name = "dnOwnerDocument";
            dnOwnerDocument.Size = new System.Drawing.Size(907, 23);
            dnOwnerDocument.TabIndex = 5;
            dnOwnerDocument.NavRequested += dnOwnerDocument_NavRequested;
            // 
            // dnTargetDocument
            // 
            dnTargetDocument.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dnTargetDocument.Location = new System.Drawing.Point(113, 86);
            dnTargetDocument.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnTargetDocument.Name = "dnTargetDocument";
            dnTargetDocument.Size = new System.Drawing.Size(907, 23);
            dnTargetDocument.TabIndex = 7;
            dnTargetDocument.NavRequested += dnTargetDocument_NavRequested;
            // 
            // opltokedKinds
            // 
            opltokedKinds.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            opltokedKinds.Location = new System.Drawing.Point(113, 115);
            opltokedKinds.Name = "opltokedKinds";
            opltokedKinds.Properties.AutoHeightMode = DevExpress.XtraEditors.TokenEditAutoHeightMode.Scroll;
            opltokedKinds.Properties.Separators.AddRange(new string[] { "," });
            opltokedKinds.Properties.TokenGlyphLocation = DevExpress.XtraEditors.TokenEditGlyphLocation.RightBottom;
            opltokedKinds.Size = new System.Drawing.Size(907, 20);
            opltokedKinds.TabIndex = 9;
            opltokedKinds.Validating += opltokedKinds_Validating;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 117);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(39, 15);
            label4.TabIndex = 8;
            label4.Text = "&Kinds:";
            // 
            // PageDocumentReferenceProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(opltokedKinds);
            Controls.Add(dnTargetDocument);
            Controls.Add(dnOwnerDocument);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Name = "PageDocumentReferenceProperties";
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(dnOwnerDocument, 0);
            Controls.SetChildIndex(dnTargetDocument, 0);
            Controls.SetChildIndex(opltokedKinds, 0);
            ((System.ComponentModel.ISupportInitialize)(opltokedKinds.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Basics.WinForms.Controls.DisplayNav dnOwnerDocument;
        private Basics.WinForms.Controls.DisplayNav dnTargetDocument;
        private Controls.OptionListTokenEditor opltokedKinds;
        private System.Windows.Forms.Label label4;
    }
}
