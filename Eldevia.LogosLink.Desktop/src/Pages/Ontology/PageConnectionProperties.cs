/*
 * Shows a connection's properties on a feature page. SetUp records the connection and gives the
 * base page the term kinds suggested for its element kind. ShowData writes the display text of the
 * connection's target category, inverse and owning association into three navigation fields, then
 * lets the base page show its own data. Clicking one of those fields raises a navigation request
 * for that element with this page's Panel.
 */
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
    internal class PageConnectionProperties : PageFeatureProperties
    {
        private System.ComponentModel.IContainer components = null;
        private Label label4;
        private DisplayNav dnTarget;
        private DisplayNav dnInverse;
        private Label label5;
        private Label label8;
        private DisplayNav dnAssociation;


        public PageConnectionProperties()
        {
            this.InitializeComponent();
        }

        internal void SetUp(LoadedOntology lon, Connection cn)
        {
            // Set before the base SetUp call so that Feature already returns this connection
            // during that call.
            this.Connection = cn;
            this.SetUp(lon, OntologyEngine.Ontology.GetSuggestedTermKinds(cn.ElementKind), cn);
        }

        internal Connection Connection { get; private set; }
        protected internal override Feature Feature => this.Connection;

        protected internal override void ShowData()
        {
            // m_lon turns each related element into the text its field shows; the base ShowData
            // runs only after all three are filled.
            dnTarget.Text = m_lon.OntologyElementToDisplay(Connection.TargetCategory);
            dnInverse.Text = m_lon.OntologyElementToDisplay(Connection.Inverse);
            dnAssociation.Text = m_lon.OntologyElementToDisplay(Connection.OwnerAssociation);
            base.ShowData();
        }


        private void dnTarget_NavRequested(object sender, EventArgs e) => this.RaiseNavRequested(this.Connection.TargetCategory, Panel);

        private void dnInverse_NavRequested(object sender, EventArgs e) => this.RaiseNavRequested(this.Connection.Inverse, Panel);

        private void dnAssociation_NavRequested(object sender, EventArgs e) => this.RaiseNavRequested(this.Connection.OwnerAssociation, Panel);

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose, and only if
            // one was created.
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
            this.label4 = new System.Windows.Forms.Label();
            this.dnTarget = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.dnInverse = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dnAssociation = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.tabRelated.SuspendLayout();
            this.SuspendLayout();
            // 
            // txDefinition
            // 
            this.txDefinition.Location = new System.Drawing.Point(119, 257);
            this.txDefinition.Size = new System.Drawing.Size(883, 69);
            this.txDefinition.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 260);
            this.label7.TabIndex = 18;
            // 
            // tabRelated
            // 
            this.tabRelated.Location = new System.Drawing.Point(3, 342);
            this.tabRelated.Size = new System.Drawing.Size(1018, 423);
            // 
            // tapDenotations
            // 
            this.tapDenotations.Size = new System.Drawing.Size(1010, 395);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 173);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 15);
            this.label4.TabIndex = 12;
            this.label4.Text = "&Target:";
            // 
            // dnTarget
            // 
            this.dnTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.dnTarget.Location = new System.Drawing.Point(119, 170);
            this.dnTarget.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnTarget.Name = "dnTarget";
            this.dnTarget.Size = new System.Drawing.Size(901, 23);
            this.dnTarget.TabIndex = 13;
            this.dnTarget.NavRequested += new System.EventHandler(this.dnTarget_NavRequested);
            // 
            // dnInverse
            // 
            this.dnInverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.dnInverse.Location = new System.Drawing.Point(119, 199);
            this.dnInverse.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnInverse.Name = "dnInverse";
            this.dnInverse.Size = new System.Drawing.Size(901, 23);
            this.dnInverse.TabIndex = 15;
            this.dnInverse.NavRequested += new System.EventHandler(this.dnInverse_NavRequested);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 15);
            this.label5.TabIndex = 14;
            this.label5.Text = "&Inverse:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 231);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 15);
            this.label8.TabIndex = 16;
            this.label8.Text = "&Association:";
            // 
            // dnAssociation
            // 
            this.dnAssociation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.dnAssociation.Location = new System.Drawing.Point(119, 228);
            this.dnAssociation.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnAssociation.Name = "dnAssociation";
            this.dnAssociation.Size = new System.Drawing.Size(901, 23);
            this.dnAssociation.TabIndex = 17;
            this.dnAssociation.NavRequested += new System.EventHandler(this.dnAssociation_NavRequested);
            // 
            // PageConnectionProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dnAssociation);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dnInverse);
            this.Controls.Add(this.dnTarget);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Name = "PageConnectionProperties";
            this.Controls.SetChildIndex(this.tabRelated, 0);
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txDefinition, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.dnTarget, 0);
            this.Controls.SetChildIndex(this.dnInverse, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.dnAssociation, 0);
            this.tabRelated.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
