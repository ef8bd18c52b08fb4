using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Base class for ModelDesigner MDI child forms.
    /// </summary>
    internal partial class WndChildBase
    {
        #region designed components

            private System.ComponentModel.IContainer components;
        #endregion


        #region designed methods
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    RevertMenuMerge();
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
                this.components = new System.ComponentModel.Container();
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(800, 450);
                this.Text = "WndChildBase";
            }

            #endregion
        #endregion
    }
}
