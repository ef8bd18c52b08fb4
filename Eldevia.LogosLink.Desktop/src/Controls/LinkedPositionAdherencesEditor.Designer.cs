using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Controls
{
    partial class LinkedPositionAdherencesEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //// <summary>
        //// Clean up any resources being used.
        //// </summary>
        //// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        //// <summary>
        //// Required method for Designer support - do not modify
        //// the contents of this method with the code editor.
        //// </summary>
        private void InitializeComponent()
        {
            this.txMain = new System.Windows.Forms.TextBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbuEdit = new System.Windows.Forms.ToolStripButton();
            this.paMain = new System.Windows.Forms.Panel();
            this.tsMain.SuspendLayout();
            this.paMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // txMain
            // 
            this.txMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txMain.Location = new System.Drawing.Point(0, 0);
            this.txMain.Name = "txMain";
            this.txMain.ReadOnly = true;
            this.txMain.Size = new System.Drawing.Size(246, 23);
            this.txMain.TabIndex = 1;
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuEdit});
            this.tsMain.Location = new System.Drawing.Point(247, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMain.Size = new System.Drawing.Size(32, 23);
            this.tsMain.TabIndex = 2;
            // 
            // tsbuEdit
            // 
            this.tsbuEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Pick;
            this.tsbuEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuEdit.Name = "tsbuEdit";
            this.tsbuEdit.Size = new System.Drawing.Size(23, 20);
            this.tsbuEdit.ToolTipText = "Edit linked position adherences";
            this.tsbuEdit.Click += new System.EventHandler(this.tsbuEdit_Click);
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.txMain);
            this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paMain.Location = new System.Drawing.Point(0, 0);
            this.paMain.Name = "paMain";
            this.paMain.Size = new System.Drawing.Size(279, 23);
            this.paMain.TabIndex = 3;
            // 
            // LinkedPositionAdherencesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.paMain);
            this.Name = "LinkedPositionAdherencesEditor";
            this.Size = new System.Drawing.Size(279, 23);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txMain;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbuEdit;
        private System.Windows.Forms.Panel paMain;
    }
}
