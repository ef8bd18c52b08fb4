using Eldevia.LogosLink.OntologyEngine;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
  {
  partial class PageReferenceProperties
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
            this.dnLink = new Basics.WinForms.Controls.DisplayNav();
            this.label8 = new System.Windows.Forms.Label();
            this.dnInverse = new Basics.WinForms.Controls.DisplayNav();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dnTarget = new Basics.WinForms.Controls.DisplayNav();
            this.tabRelated.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabRelated
            // 
            this.tabRelated.Location = new System.Drawing.Point(3, 299);
            this.tabRelated.Size = new System.Drawing.Size(1018, 466);
            // 
            // tapDenotations
            // 
            this.tapDenotations.Size = new System.Drawing.Size(1010, 438);
            // 
            // dnLink
            // 
            this.dnLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dnLink.Location = new System.Drawing.Point(119, 260);
            this.dnLink.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnLink.Name = "dnLink";
            this.dnLink.Size = new System.Drawing.Size(901, 23);
            this.dnLink.TabIndex = 19;
            this.dnLink.NavRequested += new System.EventHandler(this.dnLink_NavRequested);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 263);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 15);
            this.label8.TabIndex = 18;
            this.label8.Text = "&Link:";
            // 
            // dnInverse
            // 
            this.dnInverse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dnInverse.Location = new System.Drawing.Point(119, 231);
            this.dnInverse.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnInverse.Name = "dnInverse";
            this.dnInverse.Size = new System.Drawing.Size(901, 23);
            this.dnInverse.TabIndex = 17;
            this.dnInverse.NavRequested += new System.EventHandler(this.dnInverse_NavRequested);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 234);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 15);
            this.label7.TabIndex = 16;
            this.label7.Text = "&Inverse:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 15);
            this.label9.TabIndex = 10;
            this.label9.Text = "&Target:";
            // 
            // dnTarget
            // 
            this.dnTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dnTarget.Location = new System.Drawing.Point(119, 144);
            this.dnTarget.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnTarget.Name = "dnTarget";
            this.dnTarget.Size = new System.Drawing.Size(901, 23);
            this.dnTarget.TabIndex = 11;
            this.dnTarget.NavRequested += new System.EventHandler(this.dnTarget_NavRequested);
            // 
            // PageReferenceProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dnLink);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dnTarget);
            this.Controls.Add(this.dnInverse);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label9);
            this.Name = "PageReferenceProperties";
            this.Controls.SetChildIndex(this.tabRelated, 0);
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txPredicationTemporalQualifier, 0);
            this.Controls.SetChildIndex(this.txPredicationSubjectiveQualifier, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.dnInverse, 0);
            this.Controls.SetChildIndex(this.dnTarget, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.dnLink, 0);
            this.tabRelated.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

      }

    #endregion

    Basics.WinForms.Controls.DisplayNav dnLink;
    Label label8;
    Basics.WinForms.Controls.DisplayNav dnInverse;
    Label label7;
    Label label9;
    Basics.WinForms.Controls.DisplayNav dnTarget;
    }
  }
