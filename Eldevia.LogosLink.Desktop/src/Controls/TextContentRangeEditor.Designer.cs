using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls
{
    partial class TextContentRangeEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.paMain = new System.Windows.Forms.Panel();
            this.laLength = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudEnd = new System.Windows.Forms.NumericUpDown();
            this.nudStart = new System.Windows.Forms.NumericUpDown();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.paMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).BeginInit();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.laLength);
            this.paMain.Controls.Add(this.label1);
            this.paMain.Controls.Add(this.nudEnd);
            this.paMain.Controls.Add(this.nudStart);
            this.paMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.paMain.Location = new System.Drawing.Point(0, 0);
            this.paMain.Name = "paMain";
            this.paMain.Size = new System.Drawing.Size(195, 23);
            this.paMain.TabIndex = 0;
            // 
            // laLength
            // 
            this.laLength.AutoSize = true;
            this.laLength.Location = new System.Drawing.Point(141, 2);
            this.laLength.Name = "laLength";
            this.laLength.Size = new System.Drawing.Size(49, 15);
            this.laLength.TabIndex = 3;
            this.laLength.Text = "(length)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(61, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "..";
            // 
            // nudEnd
            // 
            this.nudEnd.Location = new System.Drawing.Point(80, 0);
            this.nudEnd.Name = "nudEnd";
            this.nudEnd.Size = new System.Drawing.Size(55, 23);
            this.nudEnd.TabIndex = 2;
            this.nudEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudEnd.ValueChanged += new System.EventHandler(this.nudEnd_ValueChanged);
            // 
            // nudStart
            // 
            this.nudStart.Location = new System.Drawing.Point(0, 0);
            this.nudStart.Name = "nudStart";
            this.nudStart.Size = new System.Drawing.Size(55, 23);
            this.nudStart.TabIndex = 0;
            this.nudStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudStart.ValueChanged += new System.EventHandler(this.nudStart_ValueChanged);
            // 
            // TextContentRangeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paMain);
            this.Name = "TextRangeEditor";
            this.Size = new System.Drawing.Size(195, 23);
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel paMain;
        private System.Windows.Forms.Label laLength;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudEnd;
        private System.Windows.Forms.NumericUpDown nudStart;
        private System.Windows.Forms.ToolTip ttMain;
    }
}
