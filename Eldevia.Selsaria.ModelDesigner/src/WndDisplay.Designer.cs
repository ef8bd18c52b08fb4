using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Presents diagnostic messages.
    /// </summary>
    internal partial class WndDisplay
    {
        #region designed components
        private System.ComponentModel.IContainer components;
        #endregion


        #region designed methods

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
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndDisplay));
                this.SuspendLayout();
                // 
                // WndDisplay
                // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")))
                ;
                this.Name = "WndDisplay";
                this.ShowInTaskbar = false;
                this.Text = "(WndDisplay)";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.WndDisplay_HelpRequested);
                this.ResumeLayout(false);

            }

            #endregion
        #endregion
    }
}
