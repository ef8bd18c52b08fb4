/*
 * Base page for the properties of ontology elements. SetUp keeps the loaded ontology in m_lon for
 * derived pages and then passes the element on. Element is routed through OntologyElement, which
 * derived pages must override.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
	class PageOntologyElementProperties: PageElementProperties
	{
		protected LoadedOntology m_lon;
		private System.ComponentModel.IContainer components;

		public PageOntologyElementProperties()
		{
			InitializeComponent();
		}

		protected void SetUp(LoadedOntology lon, OntologyElement one)
		{
			m_lon = lon;
			SetUp(one);
		}

		protected internal virtual OntologyElement OntologyElement
		{
			get
			{
				// Reaching this means a derived page did not override the property.
				throw ExceptionUtils.NewNotImplementedException_Derived();
			}
		}

		protected internal override Element Element
		{
			get
			{
				return OntologyElement;
			}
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
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "PageOntologyElementProperties";
			ResumeLayout(false);
			PerformLayout();
		}
	}	
}
