using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    partial class PageCorpusImport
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
            this.components = new Container();
            this.buPackage = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.imglsMain = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // buPackage
            // 
            this.buPackage.ImageList = this.imglsMain;
            this.buPackage.Location = new Point(33, 43);
            this.buPackage.Name = "buPackage";
            this.buPackage.Size = new Size(48, 48);
            this.buPackage.TabIndex = 1;
            this.buPackage.UseVisualStyleBackColor = true;
            this.buPackage.Click += new EventHandler(this.buPackage_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(87, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(182, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Import a package into the corpus";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label1.Location = new Point(87, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(55, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Package";
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new Size(32, 32);
            this.imglsMain.TransparentColor = Color.Transparent;
            // 
            // PageCorpusImport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buPackage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PageCorpusImport";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.buPackage, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected Button buPackage;
        private Label label2;
        private Label label1;
        private ImageList imglsMain;
    }
}
