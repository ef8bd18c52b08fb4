/*
 * Property page for a single link. It shows the link's type and its primary and secondary
 * references in navigable displays. ShowData fills these displays before the base page shows its
 * own data. Clicking to navigate on any display raises a request for the element that display
 * shows.
 */
using System;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
	class PageLinkProperties: PageConceptProperties
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label3;
		private Basics.WinForms.Controls.DisplayNav dnPrimary;
		private System.Windows.Forms.Label label4;
		private Basics.WinForms.Controls.DisplayNav dnSecondary;
		private System.Windows.Forms.Label label5;
		private Basics.WinForms.Controls.DisplayNav dnType;

		public PageLinkProperties()
		{
			InitializeComponent();
			// The type display receives focus when the page is shown.
			FocusOnShown = dnType;
		}

		internal void SetUp(LoadedOntology lon, Link lk)
		{
			// Link is assigned before the base SetUp call, so the Concept override returns this
			// link rather than null during that call.
			Link = lk;
			SetUp(lon, OntologyEngine.Ontology.GetSuggestedTermKinds(lk.ElementKind), lk);
		}

		internal Link Link
		{
			get;
			private set;
		}

		protected internal override Concept Concept
		{
			get
			{
				return Link;
			}
		}

		protected internal override void ShowData()
		{
			dnType.Text = m_lon.OntologyElementToDisplay(Link.Type);
			dnPrimary.Text = m_lon.OntologyElementToDisplay(Link.PrimaryReference);
			dnSecondary.Text = m_lon.OntologyElementToDisplay(Link.SecondaryReference);
			base.ShowData();
		}

		void dnType_NavRequested(object sender, EventArgs e)
		{
			RaiseNavRequested(Link.Type, Panel);
		}

		void dnPrimary_NavRequested(object sender, EventArgs e)
		{
			RaiseNavRequested(Link.PrimaryReference, Panel);
		}

		void dnSecondary_NavRequested(object sender, EventArgs e)
		{
			RaiseNavRequested(Link.SecondaryReference, Panel);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			label3 = new System.Windows.Forms.Label();
			dnPrimary = new Basics.WinForms.Controls.DisplayNav();
			label4 = new System.Windows.Forms.Label();
			dnSecondary = new Basics.WinForms.Controls.DisplayNav();
			label5 = new System.Windows.Forms.Label();
			dnType = new Basics.WinForms.Controls.DisplayNav();
			tabRelated.SuspendLayout();
			SuspendLayout();
			tabRelated.Location = new System.Drawing.Point(3, 212);
			tabRelated.Size = new System.Drawing.Size(1018, 553);
			tapDenotations.Size = new System.Drawing.Size(1010, 525);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(3, 147);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(51, 15);
			label3.TabIndex = 10;
			label3.Text = "&Primary:";
			dnPrimary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dnPrimary.Location = new System.Drawing.Point(119, 144);
			dnPrimary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			dnPrimary.Name = "dnPrimary";
			dnPrimary.Size = new System.Drawing.Size(901, 23);
			dnPrimary.TabIndex = 11;
			dnPrimary.NavRequested += new System.EventHandler(dnPrimary_NavRequested);
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(3, 176);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(65, 15);
			label4.TabIndex = 12;
			label4.Text = "&Secondary:";
			dnSecondary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dnSecondary.Location = new System.Drawing.Point(119, 173);
			dnSecondary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			dnSecondary.Name = "dnSecondary";
			dnSecondary.Size = new System.Drawing.Size(901, 23);
			dnSecondary.TabIndex = 13;
			dnSecondary.NavRequested += new System.EventHandler(dnSecondary_NavRequested);
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(3, 118);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(35, 15);
			label5.TabIndex = 8;
			label5.Text = "&Type:";
			dnType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dnType.Location = new System.Drawing.Point(119, 115);
			dnType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			dnType.Name = "dnType";
			dnType.Size = new System.Drawing.Size(901, 23);
			dnType.TabIndex = 9;
			dnType.NavRequested += new System.EventHandler(dnType_NavRequested);
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(dnSecondary);
			Controls.Add(label4);
			Controls.Add(dnType);
			Controls.Add(label5);
			Controls.Add(dnPrimary);
			Controls.Add(label3);
			Name = "PageLinkProperties";
			Controls.SetChildIndex(tabRelated, 0);
			Controls.SetChildIndex(txKey, 0);
			Controls.SetChildIndex(label3, 0);
			Controls.SetChildIndex(dnPrimary, 0);
			Controls.SetChildIndex(label5, 0);
			Controls.SetChildIndex(dnType, 0);
			Controls.SetChildIndex(label4, 0);
			Controls.SetChildIndex(dnSecondary, 0);
			tabRelated.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
