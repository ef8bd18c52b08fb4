using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    partial class PageCorpusExport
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
            this.imglsMain = new ImageList(this.components);
            this.label2 = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.buDocumentContents = new Button();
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
            // imglsMain
            // 
            this.imglsMain.ColorDepth = ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new Size(32, 32);
            this.imglsMain.TransparentColor = Color.Transparent;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(87, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(283, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Export the active documents as a single-file package";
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label3.Location = new Point(87, 104);
            this.label3.Name = "label3";
            this.label3.Size = new Size(119, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Document Contents";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(87, 121);
            this.label4.Name = "label4";
            this.label4.Size = new Size(247, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Export the text contents of active documents.";
            // 
            // buDocumentContents
            // 
            this.buDocumentContents.ImageList = this.imglsMain;
            this.buDocumentContents.Location = new Point(33, 97);
            this.buDocumentContents.Name = "buDocumentContents";
            this.buDocumentContents.Size = new Size(48, 48);
            this.buDocumentContents.TabIndex = 4;
            this.buDocumentContents.UseVisualStyleBackColor = true;
            this.buDocumentContents.Click += new EventHandler(this.buDocumentContents_Click);
            // 
            // PageCorpusExport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buDocumentContents);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buPackage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PageCorpusExport";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.buPackage, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.buDocumentContents, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected Button buPackage;
        private Label label2;
        private Label label1;
        private ImageList imglsMain;
        private Label label3;
        private Label label4;
        protected Button buDocumentContents;
    }
}
