using System.Windows.Forms;

using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    partial class PageRestatingProperties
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
            dnContentRephrase = new DisplayNav();
            label4 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // dnContentRephrase
            // 
            dnContentRephrase.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            dnContentRephrase.Location = new System.Drawing.Point(121, 86);
            dnContentRephrase.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnContentRephrase.Name = "dnContentRephrase";
            dnContentRephrase.Size = new System.Drawing.Size(899, 23);
            dnContentRephrase.TabIndex = 7;
            dnContentRephrase.NavRequested += dnContentRephrase_NavRequested;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 89);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(101, 15);
            label4.TabIndex = 6;
            label4.Text = "&Content rephrase:";
            // 
            // PageRestatingProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dnContentRephrase);
            Controls.Add(label4);
            Name = "PageRestatingProperties";
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(dnContentRephrase, 0);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private DisplayNav dnContentRephrase;
        private global::System.Windows.Forms.Label label4;
    }
}
