namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;

partial class PageAnalyserCorpus
    {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose (bool disposing)
        {
        if (disposing && (this.components != null))
            {
            this.components.Dispose ();
            } // if
        base.Dispose (disposing);
        } // method
    
    private void InitializeComponent ()
        {
        this.tsMain3 = new System.Windows.Forms.ToolStrip ();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator ();
        this.tslaReferenceInfo = new System.Windows.Forms.ToolStripLabel ();
        this.tslaFilterInfo = new System.Windows.Forms.ToolStripLabel ();
        ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
        this.paResults.SuspendLayout();
        this.tsMain3.SuspendLayout();
        this.SuspendLayout();
        //
        // tsMain3
        //
        this.tsMain3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tsMain3.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {this.toolStripSeparator1, this.tslaReferenceInfo, this.tslaFilterInfo});
        this.tsMain3.Location = new System.Drawing.Point (0, 350);
        this.tsMain3.Name = "tsMain3";
        this.tsMain3.Size = new System.Drawing.Size (800, 25);
        this.tsMain3.TabIndex = 6;
        this.tsMain3.Visible = false;
        //
        // toolStripSeparator1
        //
        this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size (6, 25);
        //
        // tslaReferenceInfo
        //
        this.tslaReferenceInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.tslaReferenceInfo.Image = Eldevia.LogosLink.Desktop.Properties.Resources.InfoGrey;
        this.tslaReferenceInfo.Name = "tslaReferenceInfo";
        this.tslaReferenceInfo.Size = new System.Drawing.Size (16, 22);
        //
        // tslaFilterInfo
        //
        this.tslaFilterInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.tslaFilterInfo.Name = "tslaFilterInfo";
        this.tslaFilterInfo.Size = new System.Drawing.Size (0, 22);
        //
        // PageAnalyserCorpus
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF (7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add (this.tsMain3);
        this.Name = "PageAnalyserCorpus";
        this.Controls.SetChildIndex (this.tsMain3, 0);
        ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
        this.paResults.ResumeLayout (false);
        this.tsMain3.ResumeLayout (false);
        this.tsMain3.PerformLayout ();
        this.ResumeLayout (false);
        this.PerformLayout ();
        } // method

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStrip tsMain3;
    private System.Windows.Forms.ToolStripLabel tslaReferenceInfo;
    private System.Windows.Forms.ToolStripLabel tslaFilterInfo;
    } // class
