/*
 * Shows an association's read-only name and its primary and secondary connections. SetUp stores
 * the association, then passes the base concept page the term kinds suggested for its element
 * kind. ShowData fills the name and both navigation displays through m_lon. Clicking either
 * display raises a navigation request for that connection in this page's Panel.
 */
using System;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
	/// <summary>
	/// Shows the association's name and its two connections. Name and definition belong to the
	/// primary connection, so they are shown read-only here and edited on the connection's page.
	/// </summary>
	internal class PageAssociationProperties: PageConceptProperties
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txName;
		private System.Windows.Forms.Label label4;
		private Basics.WinForms.Controls.DisplayNav dnPrimary;
		private System.Windows.Forms.Label label5;
		private Basics.WinForms.Controls.DisplayNav dnSecondary;

		public PageAssociationProperties()
		{
			InitializeComponent();
			FocusOnShown = dnPrimary;
		}

		internal void SetUp(LoadedOntology lon, Association an)
		{
			// Assigned before the base SetUp, since Concept returns Association and is read during
			// it.
			Association = an;
			// The term kinds come from OntologyEngine.Ontology.GetSuggestedTermKinds, based on the
			// association's element kind.
			SetUp(lon, OntologyEngine.Ontology.GetSuggestedTermKinds(an.ElementKind), an);
		}

		internal Association Association
		{
			get;
			private set;
		}

		protected internal override Concept Concept => Association;

		protected internal override void ShowData()
		{
			txName.Text = Association.Name;
			// Both connections are turned into display text by m_lon.OntologyElementToDisplay.
			dnPrimary.Text = m_lon.OntologyElementToDisplay(Association.PrimaryConnection);
			dnSecondary.Text = m_lon.OntologyElementToDisplay(Association.SecondaryConnection);
			base.ShowData();
		}

		/// <summary>
		/// Leads to the primary connection's own page, which is where its name can be changed.
		/// </summary>
		void dnPrimary_NavRequested(object sender, EventArgs e)
		{
			RaiseNavRequested(Association.PrimaryConnection, Panel);
		}

		void dnSecondary_NavRequested(object sender, EventArgs e)
		{
			RaiseNavRequested(Association.SecondaryConnection, Panel);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Moves and resizes the inherited tabRelated below the added fields. SetChildIndex then
		/// puts the new controls and txKey ahead of it in the control order.
		/// </summary>
		private void InitializeComponent()
		{
			label3 = new System.Windows.Forms.Label();
			txName = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			dnPrimary = new Basics.WinForms.Controls.DisplayNav();
			label5 = new System.Windows.Forms.Label();
			dnSecondary = new Basics.WinForms.Controls.DisplayNav();
			tabRelated.SuspendLayout();
			SuspendLayout();
			tabRelated.Location = new System.Drawing.Point(3, 212);
			tabRelated.Size = new System.Drawing.Size(1018, 553);
			tapDenotations.Size = new System.Drawing.Size(1010, 525);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(3, 118);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(42, 15);
			label3.TabIndex = 8;
			label3.Text = "Name:";
			txName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txName.Location = new System.Drawing.Point(119, 115);
			txName.Name = "txName";
			txName.ReadOnly = true;
			txName.Size = new System.Drawing.Size(901, 23);
			txName.TabIndex = 9;
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(3, 147);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(51, 15);
			label4.TabIndex = 10;
			label4.Text = "&Primary:";
			dnPrimary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dnPrimary.Location = new System.Drawing.Point(119, 144);
			dnPrimary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			dnPrimary.Name = "dnPrimary";
			dnPrimary.Size = new System.Drawing.Size(901, 23);
			dnPrimary.TabIndex = 11;
			dnPrimary.NavRequested += new System.EventHandler(dnPrimary_NavRequested);
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(3, 176);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(65, 15);
			label5.TabIndex = 12;
			label5.Text = "&Secondary:";
			dnSecondary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dnSecondary.Location = new System.Drawing.Point(119, 173);
			dnSecondary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			dnSecondary.Name = "dnSecondary";
			dnSecondary.Size = new System.Drawing.Size(901, 23);
			dnSecondary.TabIndex = 13;
			dnSecondary.NavRequested += new System.EventHandler(dnSecondary_NavRequested);
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(dnSecondary);
			Controls.Add(label5);
			Controls.Add(dnPrimary);
			Controls.Add(label4);
			Controls.Add(txName);
			Controls.Add(label3);
			Name = "PageAssociationProperties";
			Controls.SetChildIndex(tabRelated, 0);
			Controls.SetChildIndex(txKey, 0);
			Controls.SetChildIndex(label3, 0);
			Controls.SetChildIndex(txName, 0);
			Controls.SetChildIndex(label4, 0);
			Controls.SetChildIndex(dnPrimary, 0);
			Controls.SetChildIndex(label5, 0);
			Controls.SetChildIndex(dnSecondary, 0);
			tabRelated.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
