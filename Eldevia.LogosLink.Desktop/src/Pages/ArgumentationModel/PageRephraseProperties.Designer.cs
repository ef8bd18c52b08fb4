using System.Windows.Forms;

using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Desktop.Controls;


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    partial class PageRephraseProperties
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
            components = new System.ComponentModel.Container();
            dnTargetProposition = new DisplayNav();
            dnSourceProposition = new DisplayNav();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            wecbType = new WizardEnumComboBox();
            imglsMain = new System.Windows.Forms.ImageList(components);
            ((System.ComponentModel.ISupportInitialize)splMain).BeginInit();
            splMain.Panel1.SuspendLayout();
            splMain.SuspendLayout();
            SuspendLayout();
            // 
            // txOrientation
            // 
            txOrientation.Location = new System.Drawing.Point(119, 58);
            txOrientation.TabIndex = 5;
            // 
            // laOrientation
            // 
            laOrientation.Location = new System.Drawing.Point(0, 61);
            laOrientation.TabIndex = 4;
            // 
            // splMain.Panel1
            // 
            splMain.Panel1.Controls.Add(dnTargetProposition);
            splMain.Panel1.Controls.Add(wecbType);
            splMain.Panel1.Controls.Add(dnSourceProposition);
            splMain.Panel1.Controls.Add(label3);
            splMain.Panel1.Controls.Add(label2);
            splMain.Panel1.Controls.Add(label4);
            // 
            // txKey
            // 
            txKey.Location = new System.Drawing.Point(122, 28);
            // 
            // dnTargetProposition
            // 
            dnTargetProposition.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            dnTargetProposition.Location = new System.Drawing.Point(119, 32);
            dnTargetProposition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnTargetProposition.Name = "dnTargetProposition";
            dnTargetProposition.Size = new System.Drawing.Size(898, 23);
            dnTargetProposition.TabIndex = 3;
            dnTargetProposition.NavRequested += dnTargetProposition_NavRequested;
            // 
            // dnSourceProposition
            // 
            dnSourceProposition.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            dnSourceProposition.Location = new System.Drawing.Point(119, 3);
            dnSourceProposition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnSourceProposition.Name = "dnSourceProposition";
            dnSourceProposition.Size = new System.Drawing.Size(898, 23);
            dnSourceProposition.TabIndex = 1;
            dnSourceProposition.NavRequested += dnSourceProposition_NavRequested;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(0, 35);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(106, 15);
            label3.TabIndex = 2;
            label3.Text = "&Target proposition:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(0, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(110, 15);
            label2.TabIndex = 0;
            label2.Text = "&Source proposition:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(0, 90);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(34, 15);
            label4.TabIndex = 6;
            label4.Text = "Typ&e:";
            // 
            // wecbType
            // 
            wecbType.Location = new System.Drawing.Point(119, 87);
            wecbType.Name = "wecbType";
            wecbType.Size = new System.Drawing.Size(185, 23);
            wecbType.TabIndex = 7;
            wecbType.Validating += wecbType_Validating;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // PageRephraseProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PageRephraseProperties";
            splMain.Panel1.ResumeLayout(false);
            splMain.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splMain).EndInit();
            splMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private Eldevia.Basics.WinForms.Controls.DisplayNav dnTargetProposition;
        private Eldevia.Basics.WinForms.Controls.DisplayNav dnSourceProposition;
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.Label label2;
        private WizardEnumComboBox wecbType;
        private global::System.Windows.Forms.Label label4;
        private ImageList imglsMain;
    }
}
